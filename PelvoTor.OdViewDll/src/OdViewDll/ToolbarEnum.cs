using System;

namespace PelvoTor.OdViewDll
{
    /// <summary>
    /// Represents a definition of the command IDs associated with the various user interface components.
    /// </summary>
    [CLSCompliant(true)]
    public enum ToolbarEnum
    {
        /// <summary>
        /// Selection Sets toolbar IDs.
        /// </summary>
        eBAR_SELECTIONSETS_ID = 59398,

        /// <summary>
        /// Find toolbar IDs.
        /// </summary>
        eBAR_FIND_ID = 59397,
        
        /// <summary>
        /// Messages toolbar IDs.
        /// </summary>
        eBAR_MESSAGE_ID = 59396,
        
        /// <summary>
        /// Controllers toolbar IDs.
        /// </summary>
        eBAR_CTRL_ID = 59395,
        
        /// <summary>
        /// The ID of the first plug-in specific toolbar.
        /// </summary>
        eBAR_FIRST_PLUGIN_ID = 59492,

        /// <summary>
        /// Attributes toolbar IDs.
        /// </summary>
        eBAR_ATTRIB_ID = 59422,

        /// <summary>
        /// Timeliner toolbar.
        /// </summary>
        eBAR_PLUGIN_TIMELINER_ID = 59421,
 
        /// <summary>
        /// Presenter toolbar.
        /// </summary>
        eBAR_PLUGIN_PRESENTER_ID = 59420,

        /// <summary>
        /// Clash Detective toolbar.
        /// </summary>
        eBAR_PLUGIN_CLASH_ID = 59419,

        /// <summary>
        /// Tilt Bar toolbar IDs.
        /// </summary>
        eBAR_TILT_ID = 59418,

        /// <summary>
        /// Tree Bar toolbar IDs.
        /// </summary>
        eBAR_TREE_ID = 59405,

        /// <summary>
        /// Viewpoints toolbar IDs.
        /// </summary>
        eBAR_VIEWPOINTS_ID = 59404,

        /// <summary>
        /// Cross Section thumbnail toolbar IDs.
        /// </summary>
        eBAR_XSECTHUMB_ID = 59403,

        /// <summary>
        /// Plan thumbnail viewpoints toolbar IDs.
        /// </summary>
        eBAR_PLANTHUMB_ID = 59402,

        /// <summary>
        /// Find Object toolbar IDs.
        /// </summary>
        eBAR_FINDOBJECT_ID = 59401,

        /// <summary>
        /// Measure toolbar IDs.
        /// </summary>
        eBAR_MEASURE_ID = 59400,

        /// <summary>
        /// Redline toolbar IDs.
        /// </summary>
        eBAR_REDLINE_ID = 59399
    }
}
