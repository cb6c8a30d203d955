/*
 * Wraps native application state in static managed calls. Most Bridge members either read a
 * pointer stored at a Module1 address or ask Module1.xk for the application pointer. They check it
 * for null where the code does so, forward it to a Module1 call, and turn the result into a
 * managed bool, double, LcLVec3f or document wrapper. MFCHelp gives override handlers the first
 * chance at a help request and otherwise hands it to NWHelp. NetMeetCommandOverride disables
 * commands during a command update, except the two collaboration ids. SectionBarBridge forwards
 * slider, dropdown and edit-box events to the native section bar, with per-control static flags so
 * a handler re-entered during its own native call returns at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using PelvoTor.Gui.Interface;
using PelvoTor.Gui.Events;
using PelvoTor.Gui.Logic;

using PelvoTor.clr;


namespace PelvoTor.OdViewDll
{
	using LcOwApplication = PelvoTor.clr.LcOwApplication;
	using LcOwDocument = PelvoTor.clr.LcOwDocument;
	using LcOwDocumentPtrVec = PelvoTor.clr.LcOwDocumentPtrVec;
	using LcLVec3f = PelvoTor.clr.LcLVec3f;

	/// <summary>
	/// Holds only static members and keeps no per-instance state. The unsafe members get at native
	/// objects by casting a Module1 address to a pointer-to-pointer and dereferencing it, so a null
	/// there means that object does not exist at the moment of the call.
	/// </summary>
	public class Bridge
	{

		/// <summary>
		/// MarshalAs U1 makes the bool cross the interop boundary as a single byte. The value is
		/// whatever Module1.xl returns.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
			public static bool IsAutomated()
		{
			return Module1.xl();
		}

		/// <summary>
		/// Takes one of two branches. If the pointer stored at Module1.np is non-null, it calls
		/// Module1.ys on that frame and returns without touching the application. Only when there
		/// is no frame does it fall back to the same application path as RemoveSplashScreen. With
		/// neither a frame nor an application, nothing is called.
		/// </summary>
		public unsafe static void HideProgress()
		{
			{
				Frame* f = *((Frame**)Module1.np);
				if (f != null)
				{
					Module1.ys(f);
					return;
				}
			}
			{
				App* app = Module1.xk();
				if (app != null)
					Module1.xo(app);
			}
		}

		/// <summary>
		/// Acts only when a frame pointer is stored at Module1.np; with none the call does nothing.
		/// </summary>
		public unsafe static void ShowProgress()
		{
			Frame* f = *((Frame**)Module1.np);
			if (f != null)
				Module1.yt(f);
		}

		/// <summary>
		/// Does nothing when Module1.xk returns null.
		/// </summary>
		public unsafe static void RemoveSplashScreen()
		{
			App* app = Module1.xk();
			if (app != null)
				Module1.xo(app);
		}

		/// <summary>
		/// Returns false when there is no application pointer, so callers get a definite answer
		/// even before the application exists.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
			public unsafe static bool IsSplashScreenDisplayed()
		{
			App* app = Module1.xk();
			if (app != null)
				return Module1.xn(app);
			return false;
		}

		/// <summary>
		/// Passes the stored frame pointer straight through, null included, with false as the
		/// second argument.
		/// </summary>
		public unsafe static void DisplayCIPDialog()
		{
			Module1.yq(*((Frame**)Module1.np), false);
		}

		/// <summary>
		/// Returns the first entry of the application's edit-document list. It returns null when
		/// that list is null or empty, so a caller must handle null.
		/// </summary>
		public static LcOwDocument GetRoamerState()
		{
			LcOwDocumentPtrVec DocVec = LcOwApplication.Application().EditDocuments();
			if (DocVec != null && DocVec.Size() > 0)
				return DocVec.ItemAt(0);
			return null;
		}

		/// <summary>
		/// Repeats GetRoamerState's lookup, then asks that document for its partition. For example,
		/// with no edit documents Doc is null and the method returns null without calling
		/// GetPartition.
		/// </summary>
		public static PelvoTor.clr.LcOaPartition GetPartition()
		{
			LcOwDocumentPtrVec DocVec = LcOwApplication.Application().EditDocuments();
			LcOwDocument Doc = ((DocVec != null && DocVec.Size() > 0) ? DocVec.ItemAt(0) : null);
			return ((Doc != null) ? Doc.GetPartition() : null);
		}

		/// <summary>
		/// Follows a chain of two lookups, document then view, and returns null as soon as either
		/// link is missing. A viewer pointer is returned only when both exist.
		/// </summary>
		public unsafe static LcOmViewer* EditViewer()
		{
			Doc* doc = *((Doc**)Module1.no);
			if (doc == null)
				return null;
			View* v = (View*)Module1.yd((LcOmDoc*)doc);
			if (v != null)
				return Module1.yk((LcOmView*)v);
			else
				return null;
		}

		/// <summary>
		/// Stores a process-wide flag in s_closing, which starts false. The getter and setter
		/// marshal it as one byte.
		/// </summary>
		public static bool Closing { [return: MarshalAs(UnmanagedType.U1)] get { return s_closing; } [param: MarshalAs(UnmanagedType.U1)] set { s_closing = value; } }

		/// <summary>
		/// The result comes from Module1.xw, applied to the application pointer from Module1.xk.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
			public unsafe static bool CanAutoRecover()
		{
			return (Module1.xw(Module1.xk()));
		}

		/// <summary>
		/// Passes Module1.xk's application pointer to Module1.xx with no null check of its own.
		/// </summary>
		public unsafe static void ChangeCommandLineForAutoRecover()
		{
			Module1.xx(Module1.xk());
		}

		/// <summary>
		/// Uses Module1.GetApplication rather than Module1.xk to get the application, and forwards
		/// the active flag unchanged.
		/// </summary>
		public unsafe static void OnActivateApp([MarshalAs(UnmanagedType.U1)] bool active)
		{
			Module1.wm(Module1.GetApplication(), active);
		}

		/// <summary>
		/// Reads a single byte at the address Module1.nq; any non-zero value gives true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
			public unsafe static bool IsInAppEnableWindowCode()
		{
			return (*((byte*)Module1.nq) != 0);
		}

		/// <summary>
		/// Returns 0.0 in two cases: when frag is null, or when Module1.yi finds no material for it
		/// in the current document. The fragment goes across as the raw native pointer from its
		/// Handle.
		/// </summary>
		public unsafe static double GetTransparency(PelvoTor.clr.LcOaFragment frag)
		{
			if (frag != null)
			{
				LcOglMaterial* mat = Module1.yi(*((Doc**)Module1.no), (LcOaFragment*)frag.Handle.ToPointer());
				if (mat != null)
					return (double)Module1.vl(mat);
			}
			return 0.0;
		}

		/// <summary>
		/// Works on the current document as a whole rather than one fragment; the getter yields 0
		/// when Module1.yh finds no material.
		/// </summary>
		public unsafe static double CurrentTransparency
		{
			get
			{
				LcOglMaterial* mat = Module1.yh(*((Doc**)Module1.no));
				return (mat != null) ? Module1.vl(mat) : 0.0f;
			}
			// Hands the value to Module1.xz together with two objects derived from the document
			// pointer stored at Module1.no: one from Module1.ye and one from Module1.wu.
			set
			{
				Doc* doc = *((Doc**)Module1.no);
				Module1.xz((LcOpKernelEx*)Module1.ye((LcOmDoc*)doc), Module1.wu((DocState*)doc), value);
			}
		}

		/// <summary>
		/// Read-only property. It returns null when there is no material, so callers must tell "no
		/// material" apart from a black colour.
		/// </summary>
		public unsafe static LcLVec3f CurrentDiffuse
		{
			get
			{
				LcOglMaterial* mat = Module1.yh(*((Doc**)Module1.no));
				if (mat == null)
					return null;
				else
				{
					// Builds the vector from components 0, 1 and 2. Each component is read by
					// dereferencing the pointer Module1.vj returns for that index and widening it
					// to double.
					LcLVec3f vec = new LcLVec3f();
					LcOglVec3f* value = Module1.vk(mat);
					vec.SetValue((double)(*(Module1.vj(value, 0))),
							(double)(*(Module1.vj(value, 1))),
							(double)(*(Module1.vj(value, 2))));
					return vec;
				}
			}
		}

		/// <summary>
		/// Returns null when frag is null or no material is found for it. Otherwise it builds a new
		/// vector through the constructor from components 0, 1 and 2 returned by Module1.vi,
		/// without the pointer dereference that CurrentDiffuse uses.
		/// </summary>
		public unsafe static LcLVec3f GetDiffuse(PelvoTor.clr.LcOaFragment frag)
		{
			if (frag != null)
			{
				LcOglMaterial* mat = Module1.yi(*((Doc**)Module1.no), (LcOaFragment*)frag.Handle.ToPointer());
				if (mat != null)
				{
					LcOglVec3f* value = Module1.vk(mat);
					return new LcLVec3f((double)Module1.vi(value, 0),
							(double)Module1.vi(value, 1),
							(double)Module1.vi(value, 2));
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the partition straight from the document pointer stored at Module1.no and passes
		/// it to Module1.vf. GetPartitionLinearUnitsSafe below does the same lookup with null
		/// checks.
		/// </summary>
		public unsafe static LcOaUnit.Linear GetPartitionLinearUnits()
		{
			return Module1.vf(Module1.wv((DocState*)*((Doc**)Module1.no)));
		}

		[return: MarshalAs(UnmanagedType.U1)]
			public unsafe static bool GetPartitionLinearUnitsSafe(out LcOaUnit.Linear into)
		{
			Doc* doc = *((Doc**)Module1.no);
			// Assigns the out parameter before any early return, as C# requires on every path, so
			// callers always get at least the default value.
			into = default(LcOaUnit.Linear);
			if (doc == null)
				return false;
			LcOaPartition* partition = Module1.wv((DocState*)doc);
			if (partition == null)
				return false;
			else
			{
				into = Module1.vf(partition);
				return true;
			}
		}

		/// <summary>
		/// Plain get/set over s_globalopts_hook, which starts null.
		/// </summary>
		public static GlobalOptionsHook GlobalOptionsHookFunc { get { return s_globalopts_hook; } set { s_globalopts_hook = value; } }

		/// <summary>
		/// Numeric command ids. Some are written in hex and some in decimal; only the value
		/// matters. Two member names are the same strings that NetMeetCommandOverride compares
		/// against: RoamerGUI_OM_COLLAB_START and RoamerGUI_OM_COLLAB_DRIVE.
		/// </summary>
		public enum ECmdId
		{
			RoamerGUI_OM_STATS_MEM_USAGE_GRAPH = 43476,
			RoamerGUI_OM_STATS_MEM_USAGE_CALC = 43475,
			RoamerGUI_OM_STATS_MEM_ALLOC_GRAPH = 43474,
			RoamerGUI_OM_STATS_MEM_ALLOC_CALC = 43473,
			RoamerGUI_OM_STATS_RATE_GRAPH = 0xa84f,
			RoamerGUI_OM_STATS_TIME_GRAPH = 0xa84e,
			RoamerGUI_OM_STATS_RATE_AVG = 0xa854,
			RoamerGUI_OM_STATS_TIME_AVG = 0xa850,
			RoamerGUI_OM_STATS_FRAME_AVG = 43094,
			RoamerGUI_WINDOW_SPLIT = 57653,
			RoamerGUI_FRAME_SPLIT_HORIZ = 43179,
			RoamerGUI_FRAME_SPLIT_VERT = 43180,
			RoamerGUI_OM_FIND_ITEM = 43290,
			RoamerGUI_OM_FIND_BAR = 0xa8e0,
			RoamerGUI_OM_SELECTIONSETS_BAR = 0xa8e1,
			RoamerGUI_OM_VIEW_TREE = 43168,
			RoamerGUI_OM_ATTRIB_BAR = 43301,
			RoamerGUI_OM_MESSAGE_BOARD = 43227,
			RoamerGUI_OM_VP_ORG = 43038,
			RoamerGUI_OM_VIEW_XSECT_THUMBNAIL = 43163,
			RoamerGUI_OM_VIEW_PLAN_THUMBNAIL = 43162,
			RoamerGUI_OM_VIEW_SECTION_BAR = 43105,
			RoamerGUI_OM_VIEW_TILT = 43083,
			RoamerGUI_APP_ABOUT = 57664,
			RoamerGUI_SPEED_TIME_ANIM = 43225,
			RoamerGUI_SPEED_BENCHMARK = 43224,
			RoamerGUI_SPEED_SYSTEM_INFO = 43226,
			RoamerGUI_HELP_LICENSE = 43145,
			RoamerGUI_HELP_WEB = 0xa9c7,
			RoamerGUI_CONTEXT_HELP = 57669,
			RoamerGUI_HELP_FINDER = 57667,
			RoamerGUI_HELP = 57670,
			RoamerGUI_DataTools = 43601,
			RoamerGUI_EDIT_LIGHTING = 32835,
			RoamerGUI_OM_SMARTTAGS = 43449,
			RoamerGUI_OM_HYPERLINK = 43256,
			RoamerGUI_MODE_DIMENSION = 43157,
			RoamerGUI_OM_REDLINE = 43247,
			RoamerGUI_MSG_DELETE_COMMENT = 43246,
			RoamerGUI_MSG_EDIT_COMMENT = 43502,
			RoamerGUI_MSG_ADD_COMMENT = 43245,
			RoamerGUI_OM_COLLAB_REFRESH = 43481,
			RoamerGUI_OM_COLLAB_DRIVE = 43480,
			RoamerGUI_OM_COLLAB_START = 43479,
			RoamerGUI_OM_TRACKBACK = 43575,
			RoamerGUI_REVIEW_RENUMBER_TAG_IDS = 43574,
			RoamerGUI_REVIEW_RENUMBER_IDS = 43569,
			RoamerGUI_TAGS_MNU_NEXT = 43498,
			RoamerGUI_TAGS_MNU_PREV = 43497,
			RoamerGUI_TAGS_MNU_FIND_LAST = 43501,
			RoamerGUI_TAGS_MNU_FIND_FIRST = 43500,
			RoamerGUI_TAGS_MNU_CURRENT = 43499,
			RoamerGUI_TAGS_MNU_FIND = 43496,
			RoamerGUI_OM_HYPERLINKS_EDIT = 43333,
			RoamerGUI_REVIEW_LINKS_ADDLINKS = 43368,
			RoamerGUI_OM_MEASURE_TOREDLINE = 43579,
			RoamerGUI_MEASURE_SHORTESTDIST = 43565,
			RoamerGUI_OM_MEASURE_NAV = 43279,
			RoamerGUI_OM_MEASURE_TRANSFORM = 43562,
			RoamerGUI_OM_MEASURE_AREA = 43466,
			RoamerGUI_OM_MEASURE_ANGLE = 43465,
			RoamerGUI_OM_MEASURE_ACCUM_PT = 43276,
			RoamerGUI_OM_MEASURE_PT_STRING = 43275,
			RoamerGUI_OM_MEASURE_PT_TO_MANY_PT = 43277,
			RoamerGUI_OM_MEASURE_PT_TO_PT = 43273,
			RoamerGUI_REDLINE_ERASE = 43254,
			RoamerGUI_REDLINE_TEXT = 43255,
			RoamerGUI_REDLINE_TAG = 43249,
			RoamerGUI_REDLINE_CLOUD = 43252,
			RoamerGUI_REDLINE_ELLIPSE = 43251,
			RoamerGUI_REDLINE_LINE_STRING = 43287,
			RoamerGUI_REDLINE_LINE = 43248,
			RoamerGUI_REDLINE_PEN = 43259,
			RoamerGUI_OM_VP_SORT = 43577,
			RoamerGUI_OM_VP_RENAME = 43471,
			RoamerGUI_OM_VP_DELETE = 43183,
			RoamerGUI_OM_VP_TRANSFORM = 43600,
			RoamerGUI_OM_VP_ORG_UPDATE = 43166,
			RoamerGUI_OM_VP_ORG_EDIT = 43167,
			RoamerGUI_OM_COPY_VIEW = 43221,
			RoamerGUI_OM_SHOW_SELECTION_SET = 43570,
			RoamerGUI_OM_VP_ADD_CUT = 43220,
			RoamerGUI_OM_VP_ADD_ANIM = 43184,
			RoamerGUI_OM_VP_ORG_NEW_FOLDER = 43355,
			RoamerGUI_OM_VP_ORG_NEW = 43165,
			RoamerGUI_OM_ANIM_SLIDER = 43323,
			RoamerGUI_OM_ANIM_DROPDOWN = 43325,
			RoamerGUI_OM_ANIM_EDIT = 43324,
			RoamerGUI_OM_ANIM_STEP_FORWARD = 43201,
			RoamerGUI_OM_ANIM_FFORWARD = 43196,
			RoamerGUI_OM_ANIM_PLAY = 43188,
			RoamerGUI_OM_ANIM_RECORD = 43193,
			RoamerGUI_OM_ANIM_PAUSE = 43187,
			RoamerGUI_OM_ANIM_STOP = 43195,
			RoamerGUI_OM_ANIM_REWIND = 43185,
			RoamerGUI_OM_ANIM_STEP_BACK = 43202,
			RoamerGUI_OM_ANIM_REVERSE_PLAY = 43186,
			RoamerGUI_OM_SECTION_DROPDOWN = 43409,
			RoamerGUI_OM_SECTION_EDIT = 43136,
			RoamerGUI_OM_SECTION_SLIDER = 43129,
			RoamerGUI_OM_SECTION_STEP = 43578,
			RoamerGUI_OM_SECTION_SET_RANGE = 43464,
			RoamerGUI_OM_SECTION_LINK_PLANES = 43410,
			RoamerGUI_OM_SECTION_DELETE = 43425,
			RoamerGUI_OM_SECTION_FROMPLANE = 43142,
			RoamerGUI_OM_SECTION_FROMLINE = 43141,
			RoamerGUI_OM_SECTION_RIGHT = 43135,
			RoamerGUI_OM_SECTION_LEFT = 43134,
			RoamerGUI_OM_SECTION_BACK = 43133,
			RoamerGUI_OM_SECTION_FRONT = 43132,
			RoamerGUI_OM_SECTION_BOTTOM = 43131,
			RoamerGUI_OM_SECTION_TOP = 43130,
			RoamerGUI_OM_SECTION_ALIGN = 43106,
			RoamerGUI_OM_SECTION_ENABLE = 43138,
			RoamerGUI_OM_ALIGN_Z = 43004,
			RoamerGUI_OM_ALIGN_Y = 43002,
			RoamerGUI_OM_ALIGN_X = 43001,
			RoamerGUI_OM_STRAIGHTEN = 43023,
			RoamerGUI_OM_THIRD_PERSON = 0xa9dd,
			RoamerGUI_OM_GRAVITY = 0xa9dc,
			RoamerGUI_OM_AUTO_CROUCH = 43556,
			RoamerGUI_OM_COLLISION_DETECTION = 0xa9db,
			RoamerGUI_OM_PRIMITIVE_TEXT = 43605,
			RoamerGUI_OM_PRIMITIVE_SNAP_POINTS = 43444,
			RoamerGUI_OM_PRIMITIVE_POINTS = 43430,
			RoamerGUI_OM_PRIMITIVE_LINES = 43429,
			RoamerGUI_OM_PRIMITIVE_TRIANGLES = 43428,
			RoamerGUI_OM_RENDER_WIRE = 43018,
			RoamerGUI_OM_RENDER_SHADED = 43017,
			RoamerGUI_OM_RENDER_HLINE = 43013,
			RoamerGUI_OM_RENDER_FULL = 43015,
			RoamerGUI_OM_LIGHT_FULL = 43467,
			RoamerGUI_OM_LIGHT_USER = 43021,
			RoamerGUI_OM_LIGHT_HEAD = 43020,
			RoamerGUI_OM_LIGHT_NO = 43019,
			RoamerGUI_OM_VP_EDIT = 43117,
			RoamerGUI_SET_UP_PLUS_Z = 32813,
			RoamerGUI_SET_UP_PLUS_Y = 32811,
			RoamerGUI_SET_UP_PLUS_X = 32809,
			RoamerGUI_SET_UP_MINUS_Z = 32814,
			RoamerGUI_SET_UP_MINUS_Y = 32812,
			RoamerGUI_SET_UP_MINUS_X = 32810,
			RoamerGUI_OM_SET_UP = 43036,
			RoamerGUI_VIEW_SCENE_STATS = 32787,
			RoamerGUI_VIEW_STEREO_OPTIONS = 43573,
			RoamerGUI_VIEW_STEREO = 43572,
			RoamerGUI_VIEW_RENDERWND_OPTS = 43567,
			RoamerGUI_VIEW_FULLSCREEN = 43571,
			RoamerGUI_OM_CAMERA_ORTHOGRAPHIC = 43026,
			RoamerGUI_OM_CAMERA_PERSPECTIVE = 43025,
			RoamerGUI_OM_HOLD_OBJECT = 43215,
			RoamerGUI_OM_FOCUS = 43116,
			RoamerGUI_VIEW_SELECTED = 32798,
			RoamerGUI_OM_VIEW_ALL = 43000,
			RoamerGUI_LOOK_FROM_TOP = 32802,
			RoamerGUI_LOOK_FROM_RIGHT = 32805,
			RoamerGUI_LOOK_FROM_LEFT = 32804,
			RoamerGUI_LOOK_FROM_FRONT = 32806,
			RoamerGUI_LOOK_FROM_BOTTOM = 32803,
			RoamerGUI_LOOK_FROM_BACK = 32807,
			RoamerGUI_MODE_SELECT_BOX = 43408,
			RoamerGUI_MODE_SELECT = 32790,
			RoamerGUI_OM_MODE_ZOOM_BOX = 43128,
			RoamerGUI_OM_MODE_ZOOM = 43126,
			RoamerGUI_OM_MODE_ORBIT = 43127,
			RoamerGUI_OM_MODE_TURNTABLE = 43034,
			RoamerGUI_OM_MODE_SWIVEL = 43029,
			RoamerGUI_OM_MODE_FLY = 43031,
			RoamerGUI_OM_MODE_PAN = 43125,
			RoamerGUI_OM_MODE_EXAMINE = 43011,
			RoamerGUI_OM_MODE_WALK = 43012,
			RoamerGUI_OM_EDIT_OVERRIDE_TRANSFORM = 43563,
			RoamerGUI_EDIT_RESET_ALL_MOVED = 43217,
			RoamerGUI_EDIT_RESET_ALL_HYPERLINKS = 32898,
			RoamerGUI_EDIT_RESET_ALL_COLOURS = 32834,
			RoamerGUI_EDIT_RESET_MOVED = 43218,
			RoamerGUI_EDIT_RESET_HYPERLINKS = 32897,
			RoamerGUI_EDIT_RESET_COLOUR = 32833,
			RoamerGUI_EDIT_OVERRIDE_TRANSFORM = 43564,
			RoamerGUI_EDIT_OVERRIDE_TRANSPARENCY = 43156,
			RoamerGUI_EDIT_OVERRIDE_COLOUR = 32832,
			RoamerGUI_SET_SELECTION_RESOLUTION_GEOMETRY = 43404,
			RoamerGUI_SET_SELECTION_RESOLUTION_LAST_OBJECT = 43407,
			RoamerGUI_SET_SELECTION_RESOLUTION_FIRST_OBJECT = 43405,
			RoamerGUI_SET_SELECTION_RESOLUTION_LAYER = 43401,
			RoamerGUI_SET_SELECTION_RESOLUTION_FILE = 43400,
			RoamerGUI_CONTEXT_FOCUS = 43568,
			RoamerGUI_CONTEXT_SELECT = 43320,
			RoamerGUI_EDIT_FILE_TRANSFORM = 43322,
			RoamerGUI_EDIT_SORT = 43576,
			RoamerGUI_EDIT_SELECT_CLASS_NAME = 43211,
			RoamerGUI_EDIT_SELECT_USER_NAME = 43210,
			RoamerGUI_EDIT_SELECT_INSTANCES = 43209,
			RoamerGUI_EDIT_SELECT_INVERT = 43208,
			RoamerGUI_EDIT_SELECT_NONE = 32800,
			RoamerGUI_EDIT_SELECT_ALL = 57642,
			RoamerGUI_EDIT_UNHIDE = 32795,
			RoamerGUI_EDIT_UNFORCE = 32796,
			RoamerGUI_EDIT_HIDE_UNSELECTED = 43288,
			RoamerGUI_EDIT_FORCE = 32791,
			RoamerGUI_EDIT_HIDE = 32794,
			RoamerGUI_OM_ADD_IMPLICIT_SELECTION = 43399,
			RoamerGUI_OM_ADD_SELECTION = 43235,
			RoamerGUI_QUICK_FIND_NEXT = 0xa9cd,
			RoamerGUI_QUICK_FIND = 0xa9cc,
			RoamerGUI_EDIT_REDO = 57644,
			RoamerGUI_EDIT_UNDO = 57643,
			RoamerGUI_EDIT_DELETE = 32797,
			RoamerGUI_APP_EXIT = 57665,
			RoamerGUI_FILE_PUBLISH = 32895,
			RoamerGUI_FILE_MERGE = 43558,
			RoamerGUI_FILE_APPEND = 32788,
			RoamerGUI_FILE_OPEN_URL = 32896,
			RoamerGUI_FILE_REFRESH = 43557,
			RoamerGUI_FILE_SAVE_AS = 0xe104,
			RoamerGUI_FILE_SAVE = 0xe103,
			RoamerGUI_FILE_SEND_MAIL = 0xe10c,
			RoamerGUI_FILE_OPEN = 0xe101,
			RoamerGUI_FILE_NEW = 0xe100,
			RoamerGUI_FILE_PRINT_SETUP = 0xe106,
			RoamerGUI_FILE_PRINT_PREVIEW = 0xe109,
			RoamerGUI_FILE_PRINT = 0xe107
		}

		/// <summary>
		/// Backing fields for the static properties above. Being static, they are shared by every
		/// caller in the process.
		/// </summary>
		private static bool s_closing = false;
		private static ITooltipCB s_tooltip_cb = null;
		private static long s_last_tooltip_time = 0L;
		private unsafe static ATL.CommandInfo* s_last_string = null;
		private static GlobalOptionsHook s_globalopts_hook = null;

	}

}


//Disable MFC help and use NWHelp instead
namespace PelvoTor.OdViewDll
{

	/// <summary>
	/// Implements IHelp. Each instance carries its own help id, help file and override handler
	/// list, while IgnoreHelpRequest is shared.
	/// </summary>
	public class MFCHelp : PelvoTor.Gui.Interface.IHelp
	{

		/// <summary>
		/// Starts with an empty help id and no handlers. The help file comes from
		/// ms_default_helpfile, which every instance shares until HelpFile is set.
		/// </summary>
		public MFCHelp()
		{
			m_override_handlers = null;
			m_id = string.Empty;
			m_helpfile = ms_default_helpfile;
		}

		public MFCHelp(string help_id)
		{
			m_override_handlers = null;
			m_id = help_id;
			m_helpfile = ms_default_helpfile;
		}

		/// <summary>
		/// The add and remove accessors route to AddOverrideHelpHandler and
		/// RemoveOverrideHelpHandler. Event subscriptions and direct method calls therefore change
		/// the same delegate list.
		/// </summary>
		public virtual event PelvoTor.Gui.Interface.OverrideHelpHandler OverrideHelpEvent
		{
			add { AddOverrideHelpHandler(value); }
			remove { RemoveOverrideHelpHandler(value); }
		}

		protected virtual void raise_OverrideHelpEvent(PelvoTor.Gui.Interface.IHelp sender, PelvoTor.Gui.Interface.OverrideHelpArgs args)
		{
			// The handler list is copied to a local before the null check, so a handler removed
			// concurrently cannot cause a null call.
			PelvoTor.Gui.Interface.OverrideHelpHandler handler = m_override_handlers;
			if (handler != null)
				handler(sender, args);
		}

		public void AddOverrideHelpHandler(PelvoTor.Gui.Interface.OverrideHelpHandler handler)
		{
			// Delegate.Combine returns the handler itself when the list is still null, so the
			// first subscription needs no special case.
			m_override_handlers = (PelvoTor.Gui.Interface.OverrideHelpHandler)Delegate.Combine(m_override_handlers, handler);
		}

		public void RemoveOverrideHelpHandler(PelvoTor.Gui.Interface.OverrideHelpHandler handler)
		{
			// Delegate.Remove returns null once the last handler is removed, and leaves the list
			// unchanged if the handler was never added.
			m_override_handlers = (PelvoTor.Gui.Interface.OverrideHelpHandler)Delegate.Remove(m_override_handlers, handler);
		}

		public virtual string HelpID { get { return m_id; } set { m_id = value; } }

		/// <summary>
		/// Creates one fresh args object per request, so a Handled flag set during an earlier
		/// request cannot carry over.
		/// </summary>
		public virtual void ShowHelp()
		{
			// Handlers added through AddOverrideHelpHandler or OverrideHelpEvent run here.
			PelvoTor.Gui.Interface.OverrideHelpArgs args = new PelvoTor.Gui.Interface.OverrideHelpArgs();
			PelvoTor.Gui.Interface.OverrideHelpHandler handlers = m_override_handlers;
			if (handlers != null)
				handlers(this, args);
			// Any handler that sets Handled stops the NWHelp fallback. With no handlers
			// registered, the outcome depends only on the args' Handled value.
			if (!args.Handled)
				PelvoTor.Gui.NWHelp.ShowHelp(this);
		}

		/// <summary>
		/// Static and forwarded to NWHelp.IgnoreHelpRequest, so setting it through any instance or
		/// the class affects every MFCHelp.
		/// </summary>
		public static bool IgnoreHelpRequest { [return: MarshalAs(UnmanagedType.U1)]
            get { return PelvoTor.Gui.NWHelp.IgnoreHelpRequest; } [param: MarshalAs(UnmanagedType.U1)]
            set { PelvoTor.Gui.NWHelp.IgnoreHelpRequest = value; } }

		public virtual string HelpFile { get { return m_helpfile; } set { m_helpfile = value; } }

		private PelvoTor.Gui.Interface.OverrideHelpHandler m_override_handlers;
		private string m_id;
		private string m_helpfile;
		private static string ms_default_helpfile = "placeholder.hlp";

	}

	// MFCHelp
}


namespace PelvoTor
{

	// Disables every command that has an update handler, except the
	// collaboration start and drive commands, which are updated normally.
	class NetMeetCommandOverride : IOverrideCommandUpdate
	{
		// This method is called when the NWGui is updating the commands. 
		public virtual void UpdateCommands(IList<ICommand> commands)
		{

			// Iterate through the commands in the list and disable all commands other 
			// than those related to NetMeeting

			foreach (ICommand command in commands)
			{
				// Commands without an update handler are skipped and keep whatever enabled state
				// they already had.
				if (command.UpdateHandler != null)
				{
					string command_id = command.Id;
					// string.Compare with no options is case-sensitive, so an id differing only in
					// letter case counts as a different command and is disabled.
					if ((string.Compare(command_id, s_collab_start_id) == 0)
							|| (string.Compare(command_id, s_collab_drive_id) == 0))
						command.UpdateHandler(command);
					else
						command.Enabled = false;
				}
			}
		}

		private static string s_collab_start_id = "RoamerGUI_OM_COLLAB_START";
		private static string s_collab_drive_id = "RoamerGUI_OM_COLLAB_DRIVE";
	}

	public partial class MakeFrameModal : IDisposable
	{
		/// <summary>
		/// Calls the Dispose(bool) overload with true, then tells the garbage collector not to call
		/// this object's finalizer.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}


namespace PelvoTor.OdViewDll
{

	public abstract class StackOverflowProtectedStartup
	{
		/// <summary>
		/// Public and static, so code running during the native call can reach the startup object
		/// through this field.
		/// </summary>
		public static StackOverflowProtectedStartup m_startup;

		public abstract void Run();

		/// <summary>
		/// The startup object is set in m_startup only for the span of the Module1.vp call and
		/// reset to null afterwards. If that call throws, the reset line is skipped and the field
		/// keeps the object.
		/// </summary>
		public static void CallStartup(StackOverflowProtectedStartup startup)
		{
			m_startup = startup;
			Module1.vp();
			m_startup = null;
		}
	};

}

namespace PelvoTor.OdViewDll {

	/****************************************************************************************************/
	// SectionBar
	/****************************************************************************************************/

	public partial class SectionBarBridge
	{

		public unsafe static void Slider_MouseDown(object sender, NWMouseArgs e)
		{
			// Right button only; other buttons are ignored here.
			if (e.Button == NWMouseButton.Right) // open context menu
				Module1.yx(*((LcOmSectionBar**)Module1.nr));
		}

		public unsafe static void Slider_MouseUp(object sender, NWMouseArgs e)
		{
			if (e.Button == NWMouseButton.Right) // invoke context menu if we're still on it
				Module1.yy(*((LcOmSectionBar**)Module1.nr));
		}

		/// <summary>
		/// The guard makes a nested call that arrives while Module1.yw is still running return at
		/// once. The incoming value is not passed on; the call always sends zeros.
		/// </summary>
		public unsafe static void Slider_ValueChanged(double val)
		{
			if (s_slider_guard)
				return;
			s_slider_guard = true;
			Module1.yw(*((LcOmSectionBar**)Module1.nr), 0, 0, 0);
			s_slider_guard = false;
		}

		/// <summary>
		/// The listItem and selected arguments are not used. Every outside change leads to one
		/// Module1.za call, with the same guard pattern as the slider.
		/// </summary>
		public unsafe static void Dropdown_SelectionUpdated(IListItem listItem, [MarshalAs(UnmanagedType.U1)] bool selected)
		{
			if (s_dropdown_guard)
				return;
			s_dropdown_guard = true;
			Module1.za(*((LcOmSectionBar**)Module1.nr));
			s_dropdown_guard = false;
		}

		/// <summary>
		/// Shares s_edit_guard with Edit_EnterPressed, so a focus change raised while Enter is
		/// being handled is ignored, and the reverse. The section plane is updated only when focus
		/// leaves the box, not when it arrives.
		/// </summary>
		public unsafe static void Edit_FocusChanged(object sender, System.EventArgs e)
		{
			if (s_edit_guard)
				return;
			s_edit_guard = true;
			if (!s_edit.HasFocus()) // update section plane as focus is lost
			{
				LcOmSectionBar* sb = *((LcOmSectionBar**)Module1.nr);
				if (sb != null)
					Module1.yz(sb);
			}
			s_edit_guard = false;
		}

		/// <summary>
		/// The typed string is not used here. Module1.yz is called with the section bar pointer
		/// only, and only when that pointer is non-null.
		/// </summary>
		public unsafe static void Edit_EnterPressed(string str)
		{
			if (s_edit_guard)
				return;
			s_edit_guard = true;
			LcOmSectionBar* sb = *((LcOmSectionBar**)Module1.nr);
			if (sb != null)
				Module1.yz(sb); // update section plane
			s_edit_guard = false;
		}

		/// <summary>
		/// Frees the native interface object through Module1.delete and then nulls the pointer.
		/// After Term, GetSlider, GetEdit and GetDropdown return null.
		/// </summary>
		public unsafe static void Term()
		{
			Module1.delete((void*)m_iface_impl);
			m_iface_impl = null;
			s_slider = null;
			s_edit = null;
			s_dropdown = null;
		}

		public static LogSlider GetSlider() { return s_slider; }
		public static LogNumericTextBox GetEdit() { return s_edit; }
		public static LogCombo GetDropdown() { return s_dropdown; }

		/// <summary>
		/// Static control references shared by all handlers in this class. They are cleared by
		/// Term.
		/// </summary>
		private static LogSlider s_slider = null;
		private static LogNumericTextBox s_edit = null;
		private static LogCombo s_dropdown = null;
		private unsafe static ILcOmSectionBarImpl* m_iface_impl = null;
		/// <summary>
		/// One reentrancy flag per control. Each is set just before the native call and cleared
		/// right after it.
		/// </summary>
		private static bool s_slider_guard = false;
		private static bool s_edit_guard = false;
		private static bool s_dropdown_guard = false;
	}

}

namespace PelvoTor.OdViewDll
{

	/// <summary>
	/// Declares no members, so instances carry no state.
	/// </summary>
	public class SessionSettings
	{
	}
}
