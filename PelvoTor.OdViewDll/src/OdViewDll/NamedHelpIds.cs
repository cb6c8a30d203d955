/*
 * Declares one int-backed enum that gives a symbolic name to each of a large set of help id
 * numbers, loosely grouped as dialogs, plug-in help pages, commands, option pages and framework
 * commands. Every member has an explicit value, so the order in which members are listed has no
 * effect on their numbers. Values are neither sorted nor contiguous across groups. Any int can be
 * cast to this enum, but a number not listed here gives an unnamed value: Enum.IsDefined returns
 * false for it and ToString returns only its digits. Exactly one number, 123206, is shared by two
 * names.
 */
namespace PelvoTor.OdViewDll
{
    /// <summary>
    /// Represents all the names of the help ids used in the applications.
    /// </summary>
    public enum NamedHelpIds
    {
        /// <summary>
        /// Each value is given by hand. A member added without "= value" takes the previous
        /// member's value plus one. Placed after this line, it would get 144205, which already
        /// belongs to dlg_ELEMENTRECORD_OPTIONS at the end of the enum, and the two names would
        /// then compare equal.
        /// </summary>
        dlg_MEASURE_OPTIONS = 144204,  //IDD_OM_MEASURE_OPTIONS,
        /// <summary>
        /// The trailing comments name a second identifier for each member. They are plain text, so
        /// the compiler does nothing to keep them in step with the number on the left.
        /// </summary>
        dlg_LINK_OPT_DLG = 144197,  //IDD_LINK_OPT_DLG,
        dlg_REDLINE = 144192,  //IDD_REDLINE,
        dlg_FIND_PLUGINS = 144186,  //IDD_FIND_PLUGINS,
        dlg_NWF = 144184,  //IDD_NWF,
        dlg_NWD = 144183,  //IDD_NWD,
        dlg_SELECTION_SETS = 144181,  //IDD_SELECTION_SETS,
        dlg_FIND_DATE = 144178,  //IDD_FIND_DATE,
        dlg_FIND_NAME = 144177,  //IDD_FIND_NAME,
        dlg_FIND = 144176,  //IDD_FIND,
        dlg_EDIT_BOX = 144174,  //IDD_EDIT_BOX,
        dlg_LICENCE_ADVANCED_NEW = 144164,  //IDD_LICENCE_ADVANCED_NEW,
        dlg_MESSAGES = 144163,  //IDD_MESSAGES,
        dlg_EDIT_ANIM_CUT = 144162,  //IDD_EDIT_ANIM_CUT,
        dlg_UNDO = 144161,  //IDD_UNDO,
        dlg_FIND_PROPERTIES = 144159,  //IDD_FIND_PROPERTIES,
        dlg_FIND_CLASS_USER_NAME = 144158,  //IDD_FIND_CLASS_USER_NAME,
        dlg_FIND_OBJECT = 144157,  //IDD_FIND_OBJECT,
        dlg_EPIX_EXPORT = 144155,  //IDD_EPIX_EXPORT,
        dlg_ANIM_EDIT = 144154,  //IDD_ANIM_EDIT,
        dlg_AVI_FILEDLG = 144149,  //IDD_AVI_FILEDLG,
        dlg_MEASURE = 144128,  //IDD_OM_MEASURE,
        dlg_TRANSPARENCY = 144127,  //IDD_TRANSPARENCY,
        dlg_LICENSE = 144126,  //IDD_LICENSE,
        dlg_SCENELIGHT = 144125,  //IDD_WND_SCENELIGHT,
        dlg_HEADLIGHT = 144124,  //IDD_WND_HEADLIGHT,
        dlg_CACHING = 144111,  // IDD_OM_CACHING,
        dlg_CULLING = 144100,  // IDD_WND_CULLING,
        dlg_SELECTION = 144093,  //IDD_SELECTION,
        dlg_SELECTIONTREE = 144092,  //IDD_SELECTIONTREE,
        dlg_VIEWPOINT_EDIT = 144090,  //IDD_VIEWPOINT_EDIT,
        dlg_VIEWPOINT_RENAME = 144088,  //IDD_VIEWPOINT_RENAME,
        dlg_SECTIONBAR = 144082,  // IDD_OM_SECTIONBAR,
        dlg_VIEWPOINT_ORG = 144079,  // IDD_VIEWPOINT_ORGANIZE,
        dlg_TILTBAR = 144075,  //IDD_OM_TILTBAR,
        /// <summary>
        /// From here the dialog group moves out of the 144xxx band into 131xxx, and further on into
        /// 78xxx, 65xxx and 108xxx values. A range test on the number alone therefore cannot tell a
        /// dialog entry from a command entry.
        /// </summary>
        dlg_MESSAGE_BOARD = 131312,  //IDD_OM_MESSAGE_BOARD,
        dlg_MAIN_WINDOW = 131200,  //IDD_OM_MAIN_WINDOW,
        dlg_COMPARE_TOOL = 131177,  //IDD_OM_COMPARE_TOOL,
        dlg_DB_READ_LINK = 131176,  // IDD_OM_DB_READ_LINK,
        dlg_SCENE_STATS = 131175,  // IDD_OM_SCENE_STATS,
        dlg_ANIMATIONBAR = 131173,  //IDD_OM_ANIMATIONBAR,
        dlg_ABOUTBOX = 131172,  //IDD_OM_HELP_ABOUT,
        dlg_EDIT_TRANSFORM = 78624,  //IDD_EDIT_TRANSFORM
        dlg_SELECTION_SET_DLG = 78564,  //IDD_SELECTION_SET_DLG
        dlg_THUMBNAIL = 78563,  //IDD_THUMBNAIL
        dlg_VIEWPOINTS_DLG = 78552,  //IDD_VIEWPOINTS_DLG
        dlg_TEXT_ATTRIBUTE = 65642,  //IDD_TEXT_ATTRIBUTE
        /// <summary>
        /// These four dialog entries use 108xxx values, the same band as many cmd_ and cxt_ members
        /// below. For example, 108699 here lies near cxt_OM_THUMBNAIL_UPDATE_VIEW at 108718.
        /// </summary>
        dlg_PROPERTIES_WND = 108691,  //IDD_PROPERTIES_WND
        dlg_COMMENTS = 108793,  //IDD_COMMENTS
        dlg_VIEW_XSECT_THUMBNAIL = 108699,  //IDD_VIEW_XSECT_THUMBNAIL
        dlg_VIEW_PLAN_THUMBNAIL = 108698,  //IDD_VIEW_PLAN_THUMBNAIL

        //plugins
        plugin_HELP_NWNAVIGATOR = 109008,  //IDH_HELP_NWNAVIGATOR_OPTIONS
        /// <summary>
        /// Most plug-in values fall between 108969 and 109139. The exception is
        /// plugin_HELP_TIMELINER_OPTIONS, two lines down, at 90681.
        /// </summary>
        plugin_HELP_EXPORT_TIMELINER_CSV = 109039,  //IDH_HELP_EXPORT_TIMELINER_CSV
        plugin_HELP_EXPORT_REVIT = 108994,  //IDH_HELP_EXPORT_REVIT
        plugin_HELP_EXPORT_AVI = 108993,  //IDH_HELP_EXPORT_AVI
        plugin_HELP_EXPORT_EPIX = 108992,  //IDH_HELP_EXPORT_EPIX
        plugin_HELP_PUBLISHER_HELP = 108988,  //IDH_HELP_PUBLISHER_HELP
        plugin_HELP_PUBLISHER = 108987,  //IDH_HELP_PUBLISHER
        /// <summary>
        /// 90681 is one below cmd_TIMELINER_USER_COLUMN_MNU_ADD (90682). This entry therefore sits
        /// directly against the Timeliner menu command values, not next to the other plug-in
        /// entries.
        /// </summary>
        plugin_HELP_TIMELINER_OPTIONS = 90681,  //IDH_HELP_TIMELINER_OPTIONS
        plugin_HELP_JTOPEN_PARAMS = 109139,  //IDH_HELP_JTOPEN_PARAMS
        plugin_HELP_LCODPDS_PARAMS = 109138,  //IDH_HELP_LCODPDS_PARAMS
        plugin_HELP_EXPORT_AVI_OPTIONS = 108997,  //IDH_HELP_EXPORT_AVI_OPTIONS
        plugin_HELP_EXPORT_EPIX_OPTIONS = 108996,  //IDH_HELP_EXPORT_EPIX_OPTIONS
        plugin_HELP_PRESENTER_OPTIONS = 108989,  //IDH_HELP_PRESENTER_OPTIONS
        /// <summary>
        /// The run from 109022 to 109031 uses every value exactly once. It is shared between this
        /// entry at 109024 and the LCLD entries around it, so no free value is left inside that
        /// span.
        /// </summary>
        plugin_HELP_LCODP3DXWARE_PARAMS = 109024,  //IDH_HELP_LCODP3DXWARE_PARAMS
        plugin_HELP_LCLDIFC_PARAMS = 109031,  //IDH_HELP_LCLDIFC_PARAMS
        plugin_HELP_LCLDASCIISCAN_PARAMS = 109030,  //IDH_HELP_LCLDASCIISCAN_PARAMS
        plugin_HELP_LCLDSTL_PARAMS = 109029,  //IDH_HELP_LCLDSTL_PARAMS
        plugin_HELP_LCLDZF_PARAMS = 109028,  //IDH_HELP_LCLDZF_PARAMS
        plugin_HELP_LCLDLEICA_PARAMS = 109027,  //IDH_HELP_LCLDLEICA_PARAMS
        plugin_HELP_LCLDIQV_PARAMS = 109026,  //IDH_HELP_LCLDIQV_PARAMS
        plugin_HELP_LCLDRIEGL_PARAMS = 109025,  //IDH_HELP_LCLDRIEGL_PARAMS
        plugin_HELP_LCLDVRML_PARAMS = 109023,  //IDH_HELP_LCLDVRML_PARAMS
        plugin_HELP_LCLDMENSI_PARAMS = 109022,  //IDH_HELP_LCLDMENSI_PARAMS
        plugin_HELP_LCLDSKP_PARAMS = 108995,  //IDH_HELP_LCLDSKP_PARAMS
        plugin_HELP_LCLDDWF_PARAMS = 108991,  //IDH_HELP_LCLDDWF_PARAMS
        plugin_HELP_LCLDISI_PARAMS = 108990,  //IDH_HELP_LCLDISI_PARAMS
        plugin_HELP_LCLDSOLIDEDGE_PARAMS = 108986,  //IDH_HELP_LCLDSOLIDEDGE_PARAMS
        plugin_HELP_LCLDRVM_PARAMS = 108984,  //IDH_HELP_LCLDRVM_PARAMS
        plugin_HELP_ARCHICAD_EXPORT_PARAMS = 108979,  //IDH_HELP_ARCHICAD_EXPORT_PARAMS
        plugin_HELP_MS_EXPORT_PARAMS = 108978,  //IDH_HELP_MS_EXPORT_PARAMS
        plugin_HELP_ACAD_EXPORT_PARAMS = 108977,  //IDH_HELP_ACAD_EXPORT_PARAMS
        plugin_HELP_VIZ_EXPORT_PARAMS = 108976,  //IDH_HELP_VIZ_EXPORT_PARAMS
        plugin_HELP_LCLDINV_PARAMS = 108975,  //IDH_HELP_LCLDINV_PARAMS
        plugin_HELP_LCLDSTEP_PARAMS = 108974,  //IDH_HELP_LCLDSTEP_PARAMS
        plugin_HELP_LCLDIGES_PARAMS = 108973,  //IDH_HELP_LCLDIGES_PARAMS
        plugin_HELP_LCLDDGN_PARAMS = 108972,  //IDH_HELP_LCLDDGN_PARAMS
        plugin_HELP_LCODP3DS_PARAMS = 108970,  //IDH_HELP_LCODP3DS_PARAMS
        plugin_HELP_LCODPDBX_PARAMS = 108969,  //IDH_HELP_LCODPDBX_PARAMS

        // commands
        cxt_dynamic_ExportPlugins   = 98381,
        /// <summary>
        /// Commands, context-menu items and a button are mixed here. The cmd_, cxt_ and button_
        /// prefixes are only part of each name and have no effect on the value or on lookups.
        /// </summary>
        cmd_dynamic_SelectionSets   = 109106,
        cmd_dynamic_EDIT_SELECT_PROPERTY    = 124930,
        cmd_dynamic_FILE_IMPORT     = 109059,
        cmd_dynamic_FILE_EXPORT     = 109040,
        cmd_dynamic_EDIT_TOOL       = 109115,
        cmd_dynamic_Hyperlinks      = 108870,
        cmd_dynamic_SavedViewpoints = 108575,
        button_cmd_OM_MEASURE_OPTIONS   = 108817,
        /// <summary>
        /// The find-condition flags lie between 108950 and 108963, but the numbers are not
        /// contiguous. 108955 to 108957 and 108961 to 108962 are not declared. 108959 and 108960
        /// belong to the hyperlink entries, so casting 108956 gives an undefined value.
        /// </summary>
        cxt_FIND_CONDITION_FLAG_START_GROUP = 108963,
        cxt_EDIT_HYPERLINK_MENU_ADD_ATTACH_POINT    = 108960,
        cxt_EDIT_HYPERLINK_MENU_CLEAR_ATTACH_POINTS = 108959,
        cxt_FIND_CONDITION_FLAG_IGNORE_ATTRIB_INTERNAL_NAME = 108958,
        cxt_FIND_CONDITION_FLAG_NEGATE_CONDITION    = 108954,
        cxt_FIND_CONDITION_FLAG_IGNORE_STRING_VALUE_CASE    = 108953,
        cxt_FIND_CONDITION_FLAG_IGNORE_PROP_INTERNAL_NAME   = 108952,
        cxt_FIND_CONDITION_FLAG_IGNORE_PROP_USER_NAME   = 108951,
        cxt_FIND_CONDITION_FLAG_IGNORE_ATTRIB_USER_NAME = 108950,
        /// <summary>
        /// The seven hyperlink menu entries fill 108862 to 108868, from EDIT at 108862 up to
        /// MOVE_DOWN at 108868. 108869 is not declared, and cmd_dynamic_Hyperlinks follows at
        /// 108870.
        /// </summary>
        cxt_EDIT_HYPERLINK_MENU_MOVE_DOWN   = 108868,
        cxt_EDIT_HYPERLINK_MENU_MOVE_UP = 108867,
        cxt_EDIT_HYPERLINK_MENU_MAKE_DEFAULT    = 108866,
        cxt_EDIT_HYPERLINK_MENU_DELETE  = 108865,
        cxt_EDIT_HYPERLINK_MENU_ADD = 108864,
        cxt_EDIT_HYPERLINK_MENU_FOLLOW  = 108863,
        cxt_EDIT_HYPERLINK_MENU_EDIT    = 108862,
        cxt_SET_AS_CURRENT_SEL  = 108854,
        cxt_IMPORT_CURRENT_SELECTION    = 108853,
        cxt_DELETE_ALL_CONDITIONS   = 108850,
        cxt_DELETE_CONDITION    = 108849,
        /// <summary>
        /// The thumbnail entries fill 108705 to 108714 in one run, from REFRESH at 108705 to
        /// EDIT_VIEW at 108714. UPDATE_VIEW stands apart at 108718, leaving 108715 to 108717
        /// undeclared.
        /// </summary>
        cxt_OM_THUMBNAIL_UPDATE_VIEW        = 108718,
        cxt_OM_THUMBNAIL_EDIT_VIEW      = 108714,
        cxt_OM_THUMBNAIL_LOCK_ASPECT        = 108713,
        cxt_THUMBNAIL_LOOK_FROM_RIGHT       = 108712,
        cxt_THUMBNAIL_LOOK_FROM_LEFT        = 108711,
        cxt_THUMBNAIL_LOOK_FROM_BACK        = 108710,
        cxt_THUMBNAIL_LOOK_FROM_FRONT       = 108709,
        cxt_THUMBNAIL_LOOK_FROM_BOTTOM      = 108708,
        cxt_THUMBNAIL_LOOK_FROM_TOP     = 108707,
        cxt_OM_THUMBNAIL_USE_CURRENT        = 108706,
        cxt_OM_THUMBNAIL_REFRESH        = 108705,
        /// <summary>
        /// MEM_USAGE is at 108635, while its three statusbar neighbours below take the adjacent
        /// values 124946 to 124948. Being in the same group therefore says nothing about value
        /// closeness.
        /// </summary>
        cmd_statusbar_MEM_USAGE     = 108635,
        cmd_statusbar_FILEURL_RENDER    = 124948,
        cmd_statusbar_FILEURL_WORKER    = 124947,
        cmd_statusbar_FILEURL_DISK      = 124946,
        cmd_comapi_OM_SPEED_USE_HARDWARE    = 108694,
        /// <summary>
        /// The nine OM_FRAME_RATE entries fill 108607 to 108615 in rising order 1, 2, 3, 4, 5, 7H,
        /// 10, 15, 20. The rate in a name cannot be computed from the value: 7H is 108612 and 10 is
        /// the very next value, 108613.
        /// </summary>
        cmd_comapi_OM_FRAME_RATE_20     = 108615,
        cmd_comapi_OM_FRAME_RATE_15     = 108614,
        cmd_comapi_OM_FRAME_RATE_10     = 108613,
        cmd_comapi_OM_FRAME_RATE_7H     = 108612,
        cmd_comapi_OM_FRAME_RATE_5      = 108611,
        cmd_comapi_OM_FRAME_RATE_4      = 108610,
        cmd_comapi_OM_FRAME_RATE_3      = 108609,
        cmd_comapi_OM_FRAME_RATE_2      = 108608,
        cmd_comapi_OM_FRAME_RATE_1      = 108607,
        /// <summary>
        /// The FRAME_RATE entries without OM fill 98353 to 98357 for rates 6, 7, 8, 9 and 12. Rate
        /// 12 is just one above rate 9, so subtracting a base value does not give the rate.
        /// </summary>
        cmd_comapi_FRAME_RATE_12        = 98357,
        cmd_comapi_FRAME_RATE_9     = 98356,
        cmd_comapi_FRAME_RATE_8     = 98355,
        cmd_comapi_FRAME_RATE_7     = 98354,
        cmd_comapi_FRAME_RATE_6     = 98353,
        /// <summary>
        /// 0 is the default of every enum, so an unassigned field, a new array element or
        /// default(NamedHelpIds) reads as None. A literal 0 also converts to this type without a
        /// cast. The lowest other value is 65642, far from this one.
        /// </summary>
        None = 0,
        /// <summary>
        /// eMANAGEDLAST and eMANAGEDFIRST, fifteen lines down, bracket the fifteen entries between
        /// them, which fill every value from 1048577 to 1048591 in descending order. A new entry
        /// inside the bracket has no free value left below 1048592. Both bracket members are
        /// themselves enum values, so Enum.GetValues returns them alongside real help ids.
        /// </summary>
        eMANAGEDLAST = 1048592,
        plugin_HELP_ANIMATOR_OPTIONS = 1048591,
        plugin_HELP_SCRIPTER_OPTIONS = 1048590,
        option_GENERAL_ENVIRONMENT = 1048589,
        option_AUTOSAVE = 1048588,
        option_COMM_CENTER = 1048587,
        cmd_saved_workspace = 1048586,
        autocam_VIEWCUBE = 1048585,
        autocam_STEERING_WHEEL = 1048584,
        dlg_EXPORT_OPTIONS = 1048583,
        dlg_animator_keyframe = 1048582,
        dlg_COMM_CENTER = 1048581,
        dlg_BACKGROUND_SETTINGS = 1048580,
        dlg_OPTIONS_EDITOR = 1048579,
        dlg_HELP_CIP = 1048578,
        dlg_SCENE_VIEW = 1048577,
        /// <summary>
        /// Every member outside the bracket is below 1048576; the largest is option_TOOLS_CLASH at
        /// 786433. The test FIRST &lt; id &lt; LAST therefore holds only for the fifteen entries
        /// listed between the two bracket members.
        /// </summary>
        eMANAGEDFIRST = 1048576,
        /// <summary>
        /// These option entries are separate values from the autocam_VIEWCUBE (1048585) and
        /// autocam_STEERING_WHEEL (1048584) members above. Names that differ only in prefix never
        /// compare equal.
        /// </summary>
        option_VIEWCUBE = 573442,
        option_STEERING_WHEEL = 573441,
        plugin_HELP_CLASH_OPTIONS = 589825,   //IDH_HELP_CLASH_OPTIONS
        option_TOOLS_CLASH = 786433,
        /// <summary>
        /// The fourteen option entries from 524289 to 524302 use each value once, from
        /// option_GENERAL_UNDO at 524289 to option_INTERFACE_DEVELOPER at 524302. Their listed
        /// order does not follow their values.
        /// </summary>
        option_INTERFACE_DEVELOPER = 524302,
        option_GENERAL_LOCATIONS = 524290,
        option_GENERAL_UNDO = 524289,
        option_MODEL_NWD = 524292,
        option_MODEL_NWC = 524291,
        option_INTERFACE_SMARTTAGS_DEFINITION = 524301,
        option_INTERFACE_SMARTTAGS = 524300,
        option_INTERFACE_HYPERLINKS = 524297,
        option_INTERFACE_HYPERLINKS_USERDEFINED = 524299,
        option_INTERFACE_HYPERLINKS_STANDARD = 524298,
        option_INTERFACE_SNAPPING = 524295,
        option_INTERFACE_MEASURE = 524294,
        option_INTERFACE_VIEWPOINTS = 524296,
        option_INTERFACE_SELECTION = 524293,
        /// <summary>
        /// DISPLAY at 557057, DISPLAYUNITS at 540674 and MODEL_PERFORMANCE at 540673 lie outside
        /// the 524289 to 524302 run, although they share the option_ prefix.
        /// </summary>
        option_INTERFACE_DISPLAY = 557057,
        option_INTERFACE_DISPLAYUNITS = 540674,
        option_MODEL_PERFORMANCE = 540673,
        /// <summary>
        /// The clash dialogs lie between 131576 and 131587, with 131577, 131579 and 131582
        /// undeclared. The listed order differs from the numeric order: RESULTS at 131578 is listed
        /// before SELECT at 131580.
        /// </summary>
        dlg_CLASH_RULEPARAM_DLG = 131587,   //IDD_CLASH_RULEPARAM_DLG
        dlg_CLASH_RULEEDIT_DLG = 131586,   //IDD_CLASH_RULEEDIT_DLG
        dlg_CLASH_SORT = 131584,   //IDD_CLASH_SORT
        dlg_CLASH_REPORT_TAB = 131583,   //IDD_CLASH_REPORT_TAB
        dlg_CLASH_RESULTS_TAB = 131578,   //IDD_CLASH_RESULTS_TAB
        dlg_CLASH_SELECT_TAB = 131580,   //IDD_CLASH_SELECT_TAB
        dlg_CLASH_RULES_TAB = 131581,   //IDD_CLASH_RULES_TAB
        dlg_CLASH_BATCH_TAB = 131585,   //IDD_CLASH_BATCH_TAB
        dlg_CLASH_WND = 131576,   //IDD_CLASH_WND
        /// <summary>
        /// The three clash commands sit far apart from one another and from the clash dialogs, at
        /// 106540, 76674 and 76673.
        /// </summary>
        cmd_CLASH_RESULT_RENAME = 106540,  //CLASH_RESULT_RENAME
        cmd_CLASH_TOOL = 76674,  //CLASH_TOOL
        cmd_CLASH_HELP = 76673,  //CLASH_HELP
        /// <summary>
        /// These four presenter dialogs fill 132047 to 132050. The remaining presenter dialogs,
        /// from the next block down, lie between 131975 and 131997, plus BACKGROUND at 131693.
        /// </summary>
        dlg_PRESENTER_MATERIAL_PROPERTIES = 132050,   //IDD_PRESENTER_MATERIAL_PROPERTIES
        dlg_PRESENTER_WND = 132049,   //IDD_PRESENTER_WND
        dlg_PRESENTER_RULEPARAM_DLG = 132048,   //IDD_PRESENTER_RULEPARAM_DLG
        dlg_PRESENTER_RULEEDIT_DLG = 132047,   //IDD_PRESENTER_RULEEDIT_DLG

        dlg_PRESENTER_RPC_TAB = 131997,   //IDD_PRESENTER_RPC_TAB
        dlg_PRESENTER_IMAGE_EXPORT = 131996,   //IDD_PRESENTER_IMAGE_EXPORT
        dlg_PRESENTER_EDIT_LIGHT_DIALOG = 131994,   //IDD_PRESENTER_EDIT_LIGHT_DIALOG
        dlg_PRESENTER_ST_LAYOUT_PROPERTIES = 131989,   //IDD_PRESENTER_ST_LAYOUT_PROPERTIES
        dlg_PRESENTER_TEXTURE_SPACE_TAB = 131988,   //IDD_PRESENTER_TEXTURE_SPACE_TAB
        dlg_PRESENTER_RENDER_TAB = 131987,   //IDD_PRESENTER_RENDER_TAB
        dlg_PRESENTER_RULES_TAB = 131985,   //IDD_PRESENTER_RULES_TAB
        dlg_PRESENTER_SCENERY_TAB = 131983,   //IDD_PRESENTER_SCENERY_TAB
        dlg_PRESENTER_LIGHTING_TAB = 131982,   //IDD_PRESENTER_LIGHTING_TAB
        dlg_PRESENTER_EDIT_MATERIAL_DIALOG = 131981,   //IDD_PRESENTER_EDIT_MATERIAL_DIALOG
        dlg_PRESENTER_EDIT_TEXTURE_SPACE_DIALOG = 131980,   //IDD_PRESENTER_EDIT_TEXTURE_SPACE_DIALOG
        dlg_PRESENTER_MATERIALS_TAB = 131975,   //IDD_PRESENTER_MATERIALS_TAB
        dlg_PRESENTER_BACKGROUND = 131693,   //IDD_PRESENTER_BACKGROUND

        // general
        cmd_PRESENTER_RPC_REFRESH           = 105602,   //cmd_PRESENTER_RPC_REFRESH
        /// <summary>
        /// Most presenter commands lie between 105538 and 105602. The three shadow entries at the
        /// end of this block use the much lower 66437 to 66439.
        /// </summary>
        cmd_PRESENTER_RPC_REMOVE            = 105601,   //cmd_PRESENTER_RPC_REMOVE
        cmd_PRESENTER_RPC_PICK              = 105600,   //cmd_PRESENTER_RPC_PICK
        cmd_PRESENTER_CUSTOM_RENDER_UPDATE_LIGHTING      = 105597,   //cmd_PRESENTER_CUSTOM_RENDER_UPDATE_LIGHTING
        cmd_PRESENTER_PREVIEW_ACTIVE            = 105583,   //cmd_PRESENTER_PREVIEW_ACTIVE
        cmd_PRESENTER_NEW_SPOT_LIGHT            = 105582,   //cmd_PRESENTER_NEW_SPOT_LIGHT
        cmd_PRESENTER_PREVIEW_USEMAINWINDOW     = 105581,   //cmd_PRESENTER_PREVIEW_USEMAINWINDOW
        cmd_PRESENTER_PREVIEW_STANDARD          = 105580,   //cmd_PRESENTER_PREVIEW_STANDARD
        cmd_PRESENTER_PRESENTER_RENDER_FULL     = 105573,   //cmd_PRESENTER_PRESENTER_RENDER_FULL
        cmd_PRESENTER_CONTEXT_TS_EXPLICIT                = 105571,   //cmd_PRESENTER_CONTEXT_TS_EXPLICIT
        cmd_PRESENTER_CONTEXT_TS_CYLINDER                = 105570,   //cmd_PRESENTER_CONTEXT_TS_CYLINDER
        cmd_PRESENTER_CONTEXT_TS_PLANE                   = 105569,   //cmd_PRESENTER_CONTEXT_TS_PLANE
        /// <summary>
        /// The five texture-space entries fill 105567 to 105571 (BOX, SPHERE, PLANE, CYLINDER,
        /// EXPLICIT in rising order). The four material entries directly below take 105563 to
        /// 105566.
        /// </summary>
        cmd_PRESENTER_CONTEXT_TS_SPHERE                  = 105568,   //cmd_PRESENTER_CONTEXT_TS_SPHERE
        cmd_PRESENTER_CONTEXT_TS_BOX                     = 105567,   //cmd_PRESENTER_CONTEXT_TS_BOX
        cmd_PRESENTER_CONTEXT_REMOVE_MATERIAL_ALL        = 105566,   //cmd_PRESENTER_CONTEXT_REMOVE_MATERIAL_ALL
        cmd_PRESENTER_CONTEXT_REMOVE_MATERIAL            = 105565,   //cmd_PRESENTER_CONTEXT_REMOVE_MATERIAL
        cmd_PRESENTER_CONTEXT_ADD_MATERIAL_ALL           = 105564,   //cmd_PRESENTER_CONTEXT_ADD_MATERIAL_ALL
        cmd_PRESENTER_CONTEXT_ADD_MATERIAL               = 105563,   //cmd_PRESENTER_CONTEXT_ADD_MATERIAL
        cmd_PRESENTER_HELP                  = 105562,   //cmd_PRESENTER_HELP
        cmd_PRESENTER_TOOL                  = 105561,   //cmd_PRESENTER_TOOL
        cmd_PRESENTER_EXPORT_VIEWS          = 105559,   //cmd_PRESENTER_EXPORT_VIEWS
        cmd_PRESENTER_APPLY_TO_ALL_INSTANCES    = 105556,   //cmd_PRESENTER_APPLY_TO_ALL_INSTANCES
        cmd_PRESENTER_APPLY_TO_SELECTED         = 105542,   //cmd_PRESENTER_APPLY_TO_SELECTED
        cmd_PRESENTER_RENDER                    = 105538,   //cmd_PRESENTER_RENDER
        /// <summary>
        /// The shadow entries run ON 66437, OFF 66438, INHERIT 66439, in reverse of the order they
        /// are listed.
        /// </summary>
        cmd_PRESENTER_CONTEXT_SHADOWS_INHERIT       = 66439,   //cmd_PRESENTER_CONTEXT_SHADOWS_INHERIT
        cmd_PRESENTER_CONTEXT_SHADOWS_OFF           = 66438,   //cmd_PRESENTER_CONTEXT_SHADOWS_OFF
        cmd_PRESENTER_CONTEXT_SHADOWS_ON            = 66437,   //cmd_PRESENTER_CONTEXT_SHADOWS_ON

        /// <summary>
        /// The Timeliner dialogs fill 131775 to 131788 except 131781, which is undeclared between
        /// PROPPAGE_REPORT (131780) and PROPPAGE_CONFIGURE (131782).
        /// </summary>
        dlg_TIMELINER_RULEPARAM_DLG  = 131788,   //IDD_TIMELINER_RULEPARAM_DLG
        dlg_TIMELINER_RULEEDIT_DLG   = 131787,   //IDD_TIMELINER_RULEEDIT_DLG
        dlg_TIMELINER_SELECT_LINK    = 131786,   //IDD_TIMELINER_SELECT_LINK
        dlg_TIMELINER_OVERLAY_SETTINGS = 131785,   //IDD_TIMELINER_OVERLAY_SETTINGS
        dlg_TIMELINER_SIMULATE_SETTINGS = 131784,   //IDD_TIMELINER_SIMULATE_SETTINGS
        dlg_TIMELINER_SELECT_FIELD   = 131783,  //IDD_TIMELINER_SELECT_FIELD
        dlg_TIMELINER_PROPPAGE_CONFIGURE  = 131782,   //IDD_TIMELINER_PROPPAGE_CONFIGURE
        dlg_TIMELINER_PROPPAGE_REPORT = 131780,   //IDD_TIMELINER_PROPPAGE_REPORT
        dlg_TIMELINER_PROPPAGE_RULES = 131779,   //IDD_TIMELINER_PROPPAGE_RULES
        dlg_TIMELINER_PROPPAGE_SIMULATE = 131778,   //IDD_TIMELINER_PROPPAGE_SIMULATE
        dlg_TIMELINER_PROPPAGE_LINKS = 131777,   //IDD_TIMELINER_PROPPAGE_LINKS
        dlg_TIMELINER_PROPPAGE_TASKS = 131776,   //IDD_TIMELINER_PROPPAGE_TASKS
        dlg_TIMELINER_WND            = 131775,   //IDD_TIMELINER_WND

        // general
        cmd_TIMELINER_HELP           = 123206,   //cmd_TIMELINER_HELP

        /// <summary>
        /// 90836 is far above the other link menu entries, which lie between 90545 and 90577.
        /// </summary>
        cmd_TIMELINER_LINKSMNU_ADD_BASE = 90836,   //cmd_TIMELINER_LINKSMNU_ADD_BASE
        cmd_TIMELINER_MNU_COLUMN_SORT_HIERARCHY = 90697,   //cmd_TIMELINER_MNU_COLUMN_SORT_HIERARCHY
        cmd_TIMELINER_MNU_COLUMN_SORT_DES = 90696,   //cmd_TIMELINER_MNU_COLUMN_SORT_DES
        cmd_TIMELINER_MNU_COLUMN_SORT_ASC = 90695,   //cmd_TIMELINER_MNU_COLUMN_SORT_ASC
        /// <summary>
        /// Each user column entry is 90685 plus its digit; for example USER7 is 90685 + 7 = 90692.
        /// USER0 sits directly above DELETE at 90684.
        /// </summary>
        cmd_TIMELINER_USER_COLUMN_MNU_USER9 = 90694,   //cmd_TIMELINER_USER_COLUMN_MNU_USER9
        cmd_TIMELINER_USER_COLUMN_MNU_USER8 = 90693,   //cmd_TIMELINER_USER_COLUMN_MNU_USER8
        cmd_TIMELINER_USER_COLUMN_MNU_USER7 = 90692,   //cmd_TIMELINER_USER_COLUMN_MNU_USER7
        cmd_TIMELINER_USER_COLUMN_MNU_USER6 = 90691,   //cmd_TIMELINER_USER_COLUMN_MNU_USER6
        cmd_TIMELINER_USER_COLUMN_MNU_USER5 = 90690,   //cmd_TIMELINER_USER_COLUMN_MNU_USER5
        cmd_TIMELINER_USER_COLUMN_MNU_USER4 = 90689,   //cmd_TIMELINER_USER_COLUMN_MNU_USER4
        cmd_TIMELINER_USER_COLUMN_MNU_USER3 = 90688,   //cmd_TIMELINER_USER_COLUMN_MNU_USER3
        cmd_TIMELINER_USER_COLUMN_MNU_USER2 = 90687,   //cmd_TIMELINER_USER_COLUMN_MNU_USER2
        cmd_TIMELINER_USER_COLUMN_MNU_USER1 = 90686,   //cmd_TIMELINER_USER_COLUMN_MNU_USER1
        cmd_TIMELINER_USER_COLUMN_MNU_USER0 = 90685,   //cmd_TIMELINER_USER_COLUMN_MNU_USER0
        cmd_TIMELINER_USER_COLUMN_MNU_DELETE = 90684,   //cmd_TIMELINER_USER_COLUMN_MNU_DELETE
        cmd_TIMELINER_USER_COLUMN_MNU_RENAME = 90683,   //cmd_TIMELINER_USER_COLUMN_MNU_RENAME
        cmd_TIMELINER_USER_COLUMN_MNU_ADD = 90682,   //cmd_TIMELINER_USER_COLUMN_MNU_ADD
        /// <summary>
        /// Each PLUGIN_HELP entry is 90636 plus its two-digit index; for example _14 is 90636 + 14
        /// = 90650. The fifteen entries from _00 to _14 fill the range with no gaps.
        /// </summary>
        cmd_TIMELINER_PLUGIN_HELP_14 = 90650,   //cmd_TIMELINER_PLUGIN_HELP_14
        cmd_TIMELINER_PLUGIN_HELP_13 = 90649,   //cmd_TIMELINER_PLUGIN_HELP_13
        cmd_TIMELINER_PLUGIN_HELP_12 = 90648,   //cmd_TIMELINER_PLUGIN_HELP_12
        cmd_TIMELINER_PLUGIN_HELP_11 = 90647,   //cmd_TIMELINER_PLUGIN_HELP_11
        cmd_TIMELINER_PLUGIN_HELP_10 = 90646,   //cmd_TIMELINER_PLUGIN_HELP_10
        cmd_TIMELINER_PLUGIN_HELP_09 = 90645,   //cmd_TIMELINER_PLUGIN_HELP_09
        cmd_TIMELINER_PLUGIN_HELP_08 = 90644,   //cmd_TIMELINER_PLUGIN_HELP_08
        cmd_TIMELINER_PLUGIN_HELP_07 = 90643,   //cmd_TIMELINER_PLUGIN_HELP_07
        cmd_TIMELINER_PLUGIN_HELP_06 = 90642,   //cmd_TIMELINER_PLUGIN_HELP_06
        cmd_TIMELINER_PLUGIN_HELP_05 = 90641,   //cmd_TIMELINER_PLUGIN_HELP_05
        cmd_TIMELINER_PLUGIN_HELP_04 = 90640,   //cmd_TIMELINER_PLUGIN_HELP_04
        cmd_TIMELINER_PLUGIN_HELP_03 = 90639,   //cmd_TIMELINER_PLUGIN_HELP_03
        /// <summary>
        /// Lookups by name, such as Enum.Parse or nameof, must use this member's name exactly as it
        /// is written here. Its value still follows the 90636 + index pattern.
        /// </summary>
        cmd_TIMELINERL_PLUGIN_HELP_02 = 90638,
        cmd_TIMELINER_PLUGIN_HELP_01 = 90637,   //cmd_TIMELINER_PLUGIN_HELP_01
        cmd_TIMELINER_PLUGIN_HELP_00 = 90636,   //cmd_TIMELINER_PLUGIN_HELP_00
        /// <summary>
        /// The task and link menu entries span 90536 to 90579. 90544, 90548, 90551 to 90554, 90557,
        /// 90561, 90562 and 90570 are undeclared. CHECK1 to CHECK4 are 90566 to 90569, but CHECK5
        /// jumps to 90572, so CHECKn is not one base plus n.
        /// </summary>
        cmd_TIMELINER_TASKSMNU_XMPX = 90579,   //cmd_TIMELINER_TASKSMNU_XMPX
        cmd_TIMELINER_TASKSMNU_TOOL3 = 90578,   //cmd_TIMELINER_TASKSMNU_TOOL3
        cmd_TIMELINER_LINKSMNU_MODIFY = 90577,   //cmd_TIMELINER_LINKSMNU_MODIFY
        cmd_TIMELINER_TASKSMNU_TOOL2 = 90576,   //cmd_TIMELINER_TASKSMNU_TOOL2
        cmd_TIMELINER_TASKSMNU_OPT_DISPLAY_PROPS = 90575,   //cmd_TIMELINER_TASKSMNU_OPT_DISPLAY_PROPS
        cmd_TIMELINER_TASKSMNU_CHECK7 = 90574,   //cmd_TIMELINER_TASKSMNU_CHECK7
        cmd_TIMELINER_TASKSMNU_CHECK6 = 90573,   //cmd_TIMELINER_TASKSMNU_CHECK6
        cmd_TIMELINER_TASKSMNU_CHECK5 = 90572,   //cmd_TIMELINER_TASKSMNU_CHECK5
        cmd_TIMELINER_TASKSMNU_TOOL1 = 90571,   //cmd_TIMELINER_TASKSMNU_TOOL1
        cmd_TIMELINER_TASKSMNU_CHECK4 = 90569,   //cmd_TIMELINER_TASKSMNU_CHECK4
        cmd_TIMELINER_TASKSMNU_CHECK3 = 90568,   //cmd_TIMELINER_TASKSMNU_CHECK3
        cmd_TIMELINER_TASKSMNU_CHECK2 = 90567,   //cmd_TIMELINER_TASKSMNU_CHECK2
        cmd_TIMELINER_TASKSMNU_CHECK1 = 90566,   //cmd_TIMELINER_TASKSMNU_CHECK1
        cmd_TIMELINER_TASKSMNU_SORT = 90565,   //cmd_TIMELINER_TASKSMNU_SORT
        cmd_TIMELINER_HELP_EXPORT_TIMELINER_AVI_OPTIONS = 90564,   //cmd_TIMELINER_HELP_EXPORT_TIMELINER_AVI_OPTIONS
        cmd_TIMELINER_HELP_EXPORT_TIMELINER_AVI = 90563,   //cmd_TIMELINER_HELP_EXPORT_TIMELINER_AVI
        cmd_TIMELINER_LINKSMNU_RENAME = 90560,   //cmd_TIMELINER_LINKSMNU_RENAME
        cmd_TIMELINER_TASKSMNU_RENAME = 90559,   //cmd_TIMELINER_TASKSMNU_RENAME
        cmd_TIMELINER_TIMELINER_TOOL = 90558,   //cmd_TIMELINER_TIMELINER_TOOL
        cmd_TIMELINER_TASKSMNU_ADD = 90556,   //cmd_TIMELINER_TASKSMNU_ADD
        cmd_TIMELINER_TASKSMNU_APPEND_SELECTION = 90555,   //cmd_TIMELINER_TASKSMNU_APPEND_SELECTION
        cmd_TIMELINER_LINKSMNU_SYCHRONISEALL = 90550,   //cmd_TIMELINER_LINKSMNU_SYCHRONISEALL
        cmd_TIMELINER_LINKSMNU_SYCHRONISE = 90549,   //cmd_TIMELINER_LINKSMNU_SYCHRONISE
        cmd_TIMELINER_LINKSMNU_DELETE = 90547,   //cmd_TIMELINER_LINKSMNU_DELETE
        cmd_TIMELINER_LINKSMNU_ADD = 90546,   //cmd_TIMELINER_LINKSMNU_ADD
        cmd_TIMELINER_LINKSMNU_REBUILDTASKS = 90545,   //cmd_TIMELINER_LINKSMNU_REBUILDTASKS
        cmd_TIMELINER_TASKSMNU_UNLINK = 90543,   //cmd_TIMELINER_TASKSMNU_UNLINK
        cmd_TIMELINER_TASKSMNU_DISPLAY = 90542,   //cmd_TIMELINER_TASKSMNU_DISPLAY
        cmd_TIMELINER_TASKSMNU_LINK = 90541,  //cmd_TIMELINER_TASKSMNU_LINK
        cmd_TIMELINER_TASKSMNU_ATTACH_NAMED_SEARCH = 90540,   //cmd_TIMELINER_TASKSMNU_ATTACH_NAMED_SEARCH
        cmd_TIMELINER_TASKSMNU_ATTACH_SEARCH = 90539,   //cmd_TIMELINER_TASKSMNU_ATTACH_SEARCH
        cmd_TIMELINER_TASKSMNU_ATTACH_SELECTION = 90538,   //cmd_TIMELINER_TASKSMNU_ATTACH_SELECTION
        cmd_TIMELINER_TASKSMNU_DETACH = 90537,   //cmd_TIMELINER_TASKSMNU_DETACH
        cmd_TIMELINER_TASKSMNU_DELETE = 90536,   //cmd_TIMELINER_TASKSMNU_DELETE
        /// <summary>
        /// The three OVSET base values are exactly 100 apart (88836, 88936, 89036). No member is
        /// declared between them, so casting a number such as 88837 gives an undefined value.
        /// </summary>
        cmd_TIMELINER_OVSET_XTRAS_BASE = 89036,   //cmd_TIMELINER_OVSET_XTRAS_BASE
        cmd_TIMELINER_OVSET_DATETIME_BASE = 88936,   //cmd_TIMELINER_OVSET_DATETIME_BASE
        cmd_TIMELINER_OVSET_COLORS_BASE = 88836,   //cmd_TIMELINER_OVSET_COLORS_BASE
        /// <summary>
        /// The seven preview entries fill 123648 to 123654 with no gaps, from CLOSE at 123648 to
        /// ZOOMOUT at 123654.
        /// </summary>
        cmd_AFX_PREVIEW_ZOOMOUT = 123654,   //cmd_AFX_PREVIEW_ZOOMOUT
        cmd_AFX_PREVIEW_ZOOMIN = 123653,   //cmd_AFX_PREVIEW_ZOOMIN
        cmd_AFX_PREVIEW_PRINT = 123652,   //cmd_AFX_PREVIEW_PRINT
        cmd_AFX_PREVIEW_PREV = 123651,   //cmd_AFX_PREVIEW_PREV
        cmd_AFX_PREVIEW_NEXT = 123650,   //cmd_AFX_PREVIEW_NEXT
        cmd_AFX_PREVIEW_NUMPAGE = 123649,   //cmd_AFX_PREVIEW_NUMPAGE
        cmd_AFX_PREVIEW_CLOSE = 123648,   //cmd_AFX_PREVIEW_CLOSE
        cmd_AFX_DEFAULT_HELP = 123207,   //cmd_AFX_DEFAULT_HELP
        /// <summary>
        /// 123206 is also the value of cmd_TIMELINER_HELP, so the two names compare equal and
        /// Enum.Parse of either yields the same value. A switch cannot list both as case labels.
        /// ToString or Enum.GetName on 123206 returns one of the two names, and which one is not
        /// fixed.
        /// </summary>
        cmd_AFX_HELP = 123206,   //cmd_AFX_HELP
        cmd_AFX_CONTEXT_HELP = 123205,   //cmd_AFX_CONTEXT_HELP
        cmd_AFX_HELP_USING = 123204,   //cmd_AFX_HELP_USING
        cmd_AFX_HELP_FINDER = 123203,   //cmd_AFX_HELP_FINDER
        cmd_AFX_HELP_INDEX = 123202,   //cmd_AFX_HELP_INDEX
        cmd_AFX_APP_EXIT = 123201,   //cmd_AFX_APP_EXIT
        cmd_AFX_APP_ABOUT = 123200,   //cmd_AFX_APP_ABOUT
        cmd_AFX_WINDOW_SPLIT = 123189,   //cmd_AFX_WINDOW_SPLIT
        /// <summary>
        /// The edit entries fill 123168 to 123180, from CLEAR at 123168 to REDO at 123180. The file
        /// entries below fill 123136 to 123148 without a gap.
        /// </summary>
        cmd_AFX_EDIT_REDO = 123180,   //cmd_AFX_EDIT_REDO
        cmd_AFX_EDIT_UNDO = 123179,   //cmd_AFX_EDIT_UNDO
        cmd_AFX_EDIT_SELECT_ALL = 123178,   //cmd_AFX_EDIT_SELECT_ALL
        cmd_AFX_EDIT_REPLACE = 123177,   //cmd_AFX_EDIT_REPLACE
        cmd_AFX_EDIT_REPEAT = 123176,   //cmd_AFX_EDIT_REPEAT
        cmd_AFX_EDIT_PASTE_SPECIAL = 123175,   //cmd_AFX_EDIT_PASTE_SPECIAL
        cmd_AFX_EDIT_PASTE_LINK = 123174,   //cmd_AFX_EDIT_PASTE_LINK
        cmd_AFX_EDIT_PASTE = 123173,   //cmd_AFX_EDIT_PASTE
        cmd_AFX_EDIT_FIND = 123172,   //cmd_AFX_EDIT_FIND
        cmd_AFX_EDIT_CUT = 123171,   //cmd_AFX_EDIT_CUT
        cmd_AFX_EDIT_COPY = 123170,   //cmd_AFX_EDIT_COPY
        cmd_AFX_EDIT_CLEAR_ALL = 123169,   //cmd_AFX_EDIT_CLEAR_ALL
        cmd_AFX_EDIT_CLEAR = 123168,   //cmd_AFX_EDIT_CLEAR
        cmd_AFX_FILE_SEND_MAIL = 123148,   //cmd_AFX_FILE_SEND_MAIL
        cmd_AFX_FILE_SAVE_COPY_AS = 123147,   //cmd_AFX_FILE_SAVE_COPY_AS
        cmd_AFX_FILE_UPDATE = 123146,   //cmd_AFX_FILE_UPDATE
        cmd_AFX_FILE_PRINT_PREVIEW = 123145,   //cmd_AFX_FILE_PRINT_PREVIEW
        cmd_AFX_FILE_PRINT_DIRECT = 123144,   //cmd_AFX_FILE_PRINT_DIRECT
        cmd_AFX_FILE_PRINT = 123143,   //cmd_AFX_FILE_PRINT
        cmd_AFX_FILE_PRINT_SETUP = 123142,   //cmd_AFX_FILE_PRINT_SETUP
        cmd_AFX_FILE_PAGE_SETUP = 123141,   //cmd_AFX_FILE_PAGE_SETUP
        cmd_AFX_FILE_SAVE_AS = 123140,   //cmd_AFX_FILE_SAVE_AS
        cmd_AFX_FILE_SAVE = 123139,   //cmd_AFX_FILE_SAVE
        cmd_AFX_FILE_CLOSE = 123138,   //cmd_AFX_FILE_CLOSE
        cmd_AFX_FILE_OPEN = 123137,   //cmd_AFX_FILE_OPEN
        cmd_AFX_FILE_NEW = 123136,   //cmd_AFX_FILE_NEW
        /// <summary>
        /// The dock bar entries take 190491 to 190495, and the bar entries below take 190464 to
        /// 190469. 190470 to 190490 are not declared.
        /// </summary>
        dlg_AFX_DOCKBAR_FLOAT = 190495,   //AFX_IDW_DOCKBAR_FLOAT
        dlg_AFX_DOCKBAR_BOTTOM = 190494,   //AFX_IDW_DOCKBAR_BOTTOM
        dlg_AFX_DOCKBAR_RIGHT = 190493,   //AFX_IDW_DOCKBAR_RIGHT
        dlg_AFX_DOCKBAR_LEFT = 190492,   //AFX_IDW_DOCKBAR_LEFT
        dlg_AFX_DOCKBAR_TOP = 190491,   //AFX_IDW_DOCKBAR_TOP
        dlg_AFX_DIALOGBAR = 190469,   // AFX_IDW_DIALOGBAR
        dlg_AFX_REBAR = 190468,   // AFX_IDW_REBAR
        dlg_AFX_RESIZE_BAR = 190467,   // AFX_IDW_RESIZE_BAR
        dlg_AFX_PREVIEW_BAR = 190466,   // AFX_IDW_PREVIEW_BAR
        dlg_AFX_STATUS_BAR = 190465,   // AFX_IDW_STATUS_BAR
        dlg_AFX_TOOLBAR = 190464,   // AFX_IDW_TOOLBAR
        /// <summary>
        /// This block continues the 144xxx band of the first dialog block, so the two blocks share
        /// one range. Before adding a 144xxx value, check it against both blocks; for example,
        /// 144204 at the top of the enum and 144205 at the bottom are neighbours.
        /// </summary>
        dlg_STEREO_OPTIONS = 144539,   //IDD_STEREO_OPTIONS
        dlg_RULEPARAM_DLG = 144538,   //IDD_RULEPARAM_DLG
        dlg_RULEEDIT_DLG = 144537,   //IDD_RULEEDIT_DLG
        dlg_SELECTION_LIST = 144310,   //IDD_SELECTION_LIST
        dlg_KML_OPTIONS = 144247,   //IDD_KML_OPTIONS
        dlg_SECTION_STEP_DLG = 144245,   //IDD_SECTION_STEP_DLG
        dlg_DB_OPTIONS = 144242,   //IDD_DB_OPTIONS
        dlg_RENDERWND_OPTS = 144240,   //IDD_RENDERWND_OPTS
        dlg_OVERRIDE_TRANSFORM = 144239,   //IDD_OVERRIDE_TRANSFORM
        dlg_HELP_EDIT_BACKGROUND = 144237,   //IDD_HELP_EDIT_BACKGROUND
        dlg_PNG_OPTIONS = 144236,   //IDD_PNG_OPTIONS
        dlg_JPG_OPTIONS = 144235,   //IDD_JPG_OPTIONS
        dlg_IMAGE_EXPORT = 144234,   //IDD_IMAGE_EXPORT
        dlg_ANIM_EXPORT = 144233,   //IDD_ANIM_EXPORT
        dlg_ORIENTATION = 144231,   //IDD_ORIENTATION
        dlg_FIND_TAG = 144230,   //IDD_FIND_TAG
        dlg_NWD_CACHING = 144228,   //IDD_NWD_CACHING
        dlg_COLLISION_OPTS = 144227,   //IDD_COLLISION_OPTS
        dlg_PERFORMANCE_OPTS = 144226,   //IDD_PERFORMANCE_OPTS
        dlg_OPEN_URL_DLG = 144225,   //IDD_OPEN_URL_DLG
        dlg_QUICK_FIND = 144223,   //IDD_QUICK_FIND
        dlg_SMART_TAGS = 144221,   //IDD_SMART_TAGS
        dlg_ODPROP_FORM = 144220,   //IDD_ODPROP_FORM
        dlg_PROFILES = 144219,   //IDD_PROFILES
        dlg_ADD_EDIT_URL_DIALOG = 144218,   //IDD_ADD_EDIT_URL_DIALOG
        dlg_SCENE_SPEED = 144217,   //IDD_SCENE_SPEED
        dlg_SPEED = 144216,   //IDD_SPEED
        dlg_UNITS = 144215,   //IDD_UNITS
        dlg_SELECTION_TREE_TAB_BLANK_PROPPAGE = 144214,   //IDD_SELECTION_TREE_TAB_BLANK_PROPPAGE
        dlg_EDIT_TRANSFORM_DIALOG = 144213,   //IDD_EDIT_TRANSFORM_DIALOG
        dlg_EDIT_URL = 144212,   //IDD_EDIT_URL
        dlg_NAME_VALUE_ATTRIBUTES = 144208,   //IDD_NAME_VALUE_ATTRIBUTES
        dlg_ENABLE_LIST_DIALOG = 144206,   //IDD_ENABLE_LIST_DIALOG
        /// <summary>
        /// The final trailing comma is allowed in a C# enum. A member appended after this one still
        /// needs an explicit value, because the implicit 144206 is already used by
        /// dlg_ENABLE_LIST_DIALOG.
        /// </summary>
        dlg_ELEMENTRECORD_OPTIONS = 144205,   //IDD_ELEMENTRECORD_OPTIONS
    }
}
