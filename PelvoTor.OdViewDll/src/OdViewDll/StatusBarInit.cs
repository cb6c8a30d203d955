using System.Drawing;
using System.Windows.Forms;

using PelvoTor.Gui.Logic;
using PelvoTor.Gui.ToolkitWrappers;

namespace PelvoTor.OdViewDll
{
    public partial class StatusBar
    {
        /// <summary>
        /// Gives the status bar its form and its eight panes, each a progress bar under a row of icons, and shows the
        /// active panes on the form.
        /// </summary>
        public static void Init(Form form)
        {
            ms_form = form as NWForm;
            ms_controls = new Control[8];
            for (int pane = 0; pane < ms_controls.Length; pane++)
            {
                NWImageList images = new NWImageList(4, new Size(16, 16));
                ProgressCustom bar = new ProgressCustom(images);
                bar.Size = new Size(100, images.Height + 8);
                bar.Name = "pane" + pane;
                ms_controls[pane] = bar;
            }
            RefreshActiveStatusBarControls();
        }
    }
}
