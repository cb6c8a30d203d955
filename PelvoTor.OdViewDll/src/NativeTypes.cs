// The native classes of the viewer's core and of this module, seen only through pointers. LcOmViewer and LcOaUnit
// are public because public members return them; the others stay internal so no managed class of PelvoTor.clr is hidden.
internal struct HWND__ { }
internal struct tagRECT { }
internal struct CWnd { }
internal struct IFrameworkImpl { }
internal struct ILcOmSectionBarImpl { }
internal struct OdViewManipTargetHandler { }
internal struct DocState { }
internal struct ResultRecord { }
internal struct LcOpGizmoTool { }
internal struct LcOpGizmo { }
internal struct LcOpKernelEx { }
internal struct LcOwApplication { }
internal struct LcOwDocument { }
internal struct LcOwDocumentPtrVec { }
internal struct LcLTransform3f { }
internal struct LcLVec3f { }
internal struct LcLPos3f { }
internal struct LcOpTargetHandler { }
internal struct LcOaFragment { }
internal struct LcOaPartition { }
internal struct LcUPageOut { }
internal struct LcUPageOutObserver { }
internal struct LcUPageOutProgress { }
internal struct Frame { }
internal struct App { }
internal struct Doc { }
internal struct View { }
internal struct LcOmDoc { }
internal struct LcOmView { }
internal struct LcOglMaterial { }
internal struct LcOglVec3f { }
internal struct LcOmSectionBar { }
internal struct LcOmResizableControlBar { }
public struct LcOmViewer { }

public struct LcOaUnit
{
    public enum Linear { Meters, Centimeters, Millimeters, Feet, Inches, Yards, Kilometers, Miles, Micrometers, Mils, Microinches }
}

internal struct IFramework
{
    public enum eOptionsMode { eNORMAL = 0, eADVANCED = 1, eADVANCED_IF_SHIFT = 2 }

    // The values of the toolkit's dialog result, buttons and icon.
    public enum IDialogResult { None = 0, OK = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }
    public enum IDialogButtons { OK = 0, OKCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5 }
    public enum IMessageBoxIcon { None = 0, Error = 16, Question = 32, Warning = 48, Information = 64 }
}

internal struct LcUPage
{
    public enum Context { Default }
    public enum Action { PageOut }
    public enum Priority { Normal }
    public enum PageOutStatus { Idle, PagingOut }
}

internal struct LcOmFrame
{
    // Panes 0 to 2 are the fixed ones.
    public enum Pane { SELTREE = 3, TIMLINER = 4, PRODUCTION = 5, CLASH = 6, CLASH_RESULTS = 7 }
}

namespace c
{
    internal struct GCPageOut { }
    internal struct GCPageOutObserver { }
    internal struct InitialiseCB { }
}

namespace ATL
{
    internal struct CommandInfo { }
}
