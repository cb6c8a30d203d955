/*
 * Gives Module1 access to the viewer core and hands the core native objects whose slots call back
 * into managed functions. The readonly pointers np, no, nq and nr are read from NativeCore once,
 * when Module1's static fields are initialised, while eh and df are fetched on every access. The
 * framework hn, the page-out object and observer, and the initialise callbacks are built at that
 * same point, from arrays of function pointers passed to NativeCore. The section bar and
 * manipulator target objects are built only when NewSectionBarImpl or Init is called, and
 * ManipToolEvent, one of the target's slots, passes gizmo events on to the managed ObjManipUpdate
 * handler. The one-line methods at the end each forward a single call to NativeCore or User32,
 * casting the result to the caller's pointer type.
 */
using PelvoTor.Core;
using PelvoTor.OdViewDll;

/// <summary>
/// The core's globals and functions this module imports, each a call into the core, and the native objects this
/// module hands to the core: its framework (with the functions the core imports from this module), its page-out
/// objects, its initialise callbacks and its manipulator target handler.
/// </summary>
internal partial class Module1
{
    internal static bool es;
    /// <summary>
    /// MakeFrameModal casts np to Frame** and dereferences it at each use. Only the address is
    /// fixed at initialisation, so the frame pointer stored there is read fresh every time.
    /// </summary>
    internal static unsafe readonly void* np = NativeCore.CurrentFrame;
    internal static unsafe readonly void* no = NativeCore.CurrentDocument;
    internal static unsafe readonly void* nq = NativeCore.InAppEnableWindowCode;
    internal static unsafe readonly void* nr = NativeCore.CurrentSectionBar;
    /// <summary>
    /// eh and df are properties, not readonly fields, so each access asks NativeCore again and sees
    /// any change made after Module1's statics are initialised.
    /// </summary>
    internal static unsafe void* eh { get { return NativeCore.RecentFileList; } }
    internal static unsafe void* df { get { return NativeCore.RegisteredFramework; } }

    /// <summary>
    /// The framework table follows the order of the IFrameworkImpl methods in Module1.cs; the second table holds the
    /// functions without a native this.
    /// </summary>
    internal static unsafe readonly IFrameworkImpl* hn = (IFrameworkImpl*)NativeCore.NewObject(new void*[] {
        (delegate*<IFrameworkImpl*, bool>)&IsMainWindowShowPending,
        (delegate*<IFrameworkImpl*, bool, void>)&SetCollaborationActive,
        (delegate*<IFrameworkImpl*, void>)&ResetHelpRequest,
        (delegate*<IFrameworkImpl*, uint>)&GetRecentFileCount,
        (delegate*<IFrameworkImpl*, char*, void>)&ExecuteCommand,
        (delegate*<IFrameworkImpl*, sbyte*, IFramework.eOptionsMode, void>)&LaunchOptions,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, IFramework.IDialogButtons, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, IFramework.IMessageBoxIcon, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, IFramework.IDialogButtons, IFramework.IMessageBoxIcon, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogButtons, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IMessageBoxIcon, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogButtons, IFramework.IMessageBoxIcon, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogButtons, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IMessageBoxIcon, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogButtons, IFramework.IMessageBoxIcon, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogButtons, char*, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IMessageBoxIcon, char*, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, char*, IFramework.IDialogButtons, IFramework.IMessageBoxIcon, char*, char*, char*, char*, char*, IFramework.IDialogResult>)&ShowMessage,
        (delegate*<IFrameworkImpl*, char*, void>)&SetStatusText,
        (delegate*<IFrameworkImpl*, int, void>)&CreateOptionalStatusBar,
        (delegate*<IFrameworkImpl*, int, double, int, int, void>)&SetProgress,
        (delegate*<IFrameworkImpl*, int, void>)&InvalidateProgress,
        (delegate*<IFrameworkImpl*, int, int, void>)&SetProgressBaseImage
    }, new void*[] {
        (delegate*<bool>)&GetFullScreen,
        (delegate*<bool, void>)&SetFullScreen,
        (delegate*<void>)&RequestMainWindowShow,
        (delegate*<bool>)&IsMainWindowShowPending,
        (delegate*<void>)&ShowMainWindow,
        (delegate*<char*, void>)&AddRecentFile,
        (delegate*<bool, void>)&SetLoadingState,
        (delegate*<void*, void>)&DeleteObject,
        (delegate*<DocState*, void>)&RaiseIdle,
        (delegate*<void>)&RunStartup
    });

    /// <summary>
    /// The function pointers are passed by array position with nothing naming them, so the order
    /// here is what pairs each managed function with its native slot. Each function takes the
    /// native object as its first argument, and the destroy entry comes last both here and in the
    /// observer's array.
    /// </summary>
    internal static unsafe readonly c.GCPageOut* s_page_out = (c.GCPageOut*)NativeCore.NewPageOut(new void*[] {
        (delegate*<c.GCPageOut*, LcUPage.Context, LcUPage.Action, LcUPage.Priority, int, LcUPageOutProgress*, int>)&PageOut,
        (delegate*<c.GCPageOut*, void>)&DestroyGCPageOut
    });

    internal static unsafe readonly c.GCPageOutObserver* s_page_out_observer = (c.GCPageOutObserver*)NativeCore.NewPageOutObserver(new void*[] {
        (delegate*<c.GCPageOutObserver*, LcUPage.PageOutStatus>)&GetPageOutStatus,
        (delegate*<c.GCPageOutObserver*, LcUPage.PageOutStatus, void>)&SetPageOutStatus,
        (delegate*<c.GCPageOutObserver*, void>)&DestroyGCPageOutObserver
    });

    /// <summary>
    /// All three callbacks return bool and take only the callback object; the object is created
    /// together with the other static fields, before any of its slots can be called.
    /// </summary>
    internal static unsafe readonly c.InitialiseCB* s_initialise = (c.InitialiseCB*)NativeCore.NewInitialiseCallback(new void*[] {
        (delegate*<c.InitialiseCB*, bool>)&PreInitialise,
        (delegate*<c.InitialiseCB*, bool>)&Initialise,
        (delegate*<c.InitialiseCB*, bool>)&PostInitialise
    });

    /// <summary>
    /// Unlike the static objects above, each call builds a new section-bar object with 11 slots in
    /// the order listed, so calling it twice gives two separate objects. SectionBarBridge.Init
    /// keeps the result and registers it through CreateSectionBar.
    /// </summary>
    internal static unsafe ILcOmSectionBarImpl* NewSectionBarImpl() {
        return (ILcOmSectionBarImpl*)NativeCore.NewObject(new void*[] {
            (delegate*<ILcOmSectionBarImpl*, void>)&ClearSectionList,
            (delegate*<ILcOmSectionBarImpl*, char*, void>)&AddSectionListItem,
            (delegate*<ILcOmSectionBarImpl*, int, void>)&SetSectionListSelection,
            (delegate*<ILcOmSectionBarImpl*, int>)&GetSectionListSelection,
            (delegate*<ILcOmSectionBarImpl*, int>)&GetSectionListCount,
            (delegate*<ILcOmSectionBarImpl*, int, void>)&RemoveSectionListItem,
            (delegate*<ILcOmSectionBarImpl*, int>)&GetSectionSliderValue,
            (delegate*<ILcOmSectionBarImpl*, int, void>)&SetSectionSliderValue,
            (delegate*<ILcOmSectionBarImpl*, int, int, int, void>)&SetSectionSliderRange,
            (delegate*<ILcOmSectionBarImpl*, int*, int*, void>)&GetSectionSliderRange,
            (delegate*<ILcOmSectionBarImpl*, char*, void>)&SetSectionText
        });
    }

    internal static unsafe void CreateSectionBar(ILcOmSectionBarImpl* impl) { NativeCore.CreateSectionBar(impl); }

    /// <summary>
    /// The three gizmo types are passed on as ints, so their numeric enum values, not their names,
    /// reach InstallGizmoTool.
    /// </summary>
    internal static unsafe void Init(LcOpTargetHandler* handler, LcOwDocument* doc, PelvoTor.clr.LcOpKernelTool.GizmoType trans, PelvoTor.clr.LcOpKernelTool.GizmoType rot, PelvoTor.clr.LcOpKernelTool.GizmoType scale) {
        // A new target object is built on every call and stored in no managed field; the only
        // pointer to it is the one passed to InstallGizmoTool.
        OdViewManipTargetHandler* target = (OdViewManipTargetHandler*)NativeCore.NewObject(new void*[] {
            (delegate*<OdViewManipTargetHandler*, bool>)&IsManipEnabled,
            (delegate*<OdViewManipTargetHandler*, LcLTransform3f*>)&GetManipTransform,
            (delegate*<OdViewManipTargetHandler*, int, LcLTransform3f*, void>)&ManipToolEvent
        });
        NativeCore.InstallGizmoTool(doc, target, handler, (int)trans, (int)rot, (int)scale);
    }

    /// <summary>
    /// The tool events the core raises while its gizmo is dragged reach the managed handler, if one is set.
    /// </summary>
    internal static unsafe void ManipToolEvent(OdViewManipTargetHandler* e, int toolEvent, LcLTransform3f* transform) {
        // Handler is read once into a local, so the null test and the Update call see the same
        // object even if Handler is replaced in between.
        IObjManipUpdate handler = ObjManipUpdate.Handler;
        if ((handler != null)) {
            // The int is cast to eToolEvent without a range check, so a number the enum doesn't
            // name still arrives as a value; the transform pointer is wrapped through IntPtr for
            // the managed LcLTransform3f.
            handler.Update((eToolEvent)toolEvent, new PelvoTor.clr.LcLTransform3f((System.IntPtr)transform));
        }
    }

    internal static unsafe void ym(HWND__* hwnd) { NativeCore.AttachMainWindow(hwnd); }
    internal static unsafe void yn(IFrameworkImpl* framework) { NativeCore.RegisterFramework(framework); }
    internal static unsafe bool xu(App* app) { return NativeCore.StartApp(app); }
    internal static bool xl() { return NativeCore.IsAutomated(); }
    internal static unsafe App* xk() { return (App*)NativeCore.GetApplication(); }
    internal static unsafe void xo(App* app) { NativeCore.RemoveSplash(app); }
    internal static unsafe bool xn(App* app) { return NativeCore.IsSplashDisplayed(app); }
    internal static unsafe bool xw(App* app) { return NativeCore.CanAutoRecover(app); }
    internal static unsafe void xx(App* app) { NativeCore.ChangeCommandLineForAutoRecover(app); }
    internal static unsafe void wm(LcOwApplication* app, bool active) { NativeCore.OnActivateApp(app, active); }
    internal static unsafe void ys(Frame* frame) { NativeCore.HideProgress(frame); }
    internal static unsafe void yt(Frame* frame) { NativeCore.ShowProgress(frame); }
    internal static unsafe void yq(Frame* frame, bool force) { NativeCore.DisplayCIPDialog(frame, force); }
    internal static unsafe LcOmView* yd(LcOmDoc* doc) { return (LcOmView*)NativeCore.GetView(doc); }
    internal static unsafe LcOmViewer* yk(LcOmView* view) { return (LcOmViewer*)NativeCore.GetViewer(view); }
    internal static unsafe LcOglMaterial* yi(Doc* doc, LcOaFragment* fragment) { return (LcOglMaterial*)NativeCore.GetMaterial(doc, fragment); }
    internal static unsafe LcOglMaterial* yh(Doc* doc) { return (LcOglMaterial*)NativeCore.GetCurrentMaterial(doc); }
    /// <summary>
    /// vl returns transparency as a float while xz takes a double; a float widens to double without
    /// loss.
    /// </summary>
    internal static unsafe float vl(LcOglMaterial* material) { return NativeCore.GetTransparency(material); }
    internal static unsafe LcOglVec3f* vk(LcOglMaterial* material) { return (LcOglVec3f*)NativeCore.GetDiffuse(material); }
    /// <summary>
    /// vj hands back a component's address, so the caller can store through it; vi on the next line
    /// reads the value at that address immediately. The index is passed on unchecked in both.
    /// </summary>
    internal static unsafe float* vj(LcOglVec3f* vec, int index) { return NativeCore.At(vec, index); }
    internal static unsafe float vi(LcOglVec3f* vec, int index) { return *NativeCore.At(vec, index); }
    internal static unsafe LcOpKernelEx* ye(LcOmDoc* doc) { return (LcOpKernelEx*)NativeCore.GetKernel(doc); }
    internal static unsafe void* wu(DocState* doc) { return NativeCore.GetSelection(doc); }
    internal static unsafe void xz(LcOpKernelEx* kernel, void* selection, double transparency) { NativeCore.SetTransparency(kernel, selection, transparency); }
    internal static unsafe LcOaPartition* wv(DocState* doc) { return (LcOaPartition*)NativeCore.GetPartition(doc); }
    /// <summary>
    /// The native integer is cast straight to Linear, whose members count from 0 in declaration
    /// order: 0 is Meters, 3 is Feet and 10 is Microinches. A number above 10 is still cast but has
    /// no named member.
    /// </summary>
    internal static unsafe LcOaUnit.Linear vf(LcOaPartition* partition) { return (LcOaUnit.Linear)NativeCore.GetLinearUnits(partition); }
    internal static void vp() { NativeCore.ProtectedStartup(); }
    internal static unsafe void yx(LcOmSectionBar* bar) { NativeCore.SectionMenuDown(bar); }
    internal static unsafe void yy(LcOmSectionBar* bar) { NativeCore.SectionMenuUp(bar); }
    internal static unsafe void yw(LcOmSectionBar* bar, int code, int pos, int scrollBar) { NativeCore.SectionSliderScrolled(bar, code, pos, scrollBar); }
    internal static unsafe void za(LcOmSectionBar* bar) { NativeCore.SectionDropdownChanged(bar); }
    internal static unsafe void yz(LcOmSectionBar* bar) { NativeCore.SectionEditUpdated(bar); }
    internal static unsafe int ur(void* list) { return NativeCore.GetRecentFileCount(list); }
    internal static unsafe LcOmResizableControlBar* wh(int id) { return (LcOmResizableControlBar*)NativeCore.GetBar(id); }
    internal static unsafe int wj(LcOmResizableControlBar* bar) { return NativeCore.GetBarId(bar); }
    internal static unsafe void we(CWnd* wnd) { NativeCore.DestroyBarWindow(wnd); }
    internal static unsafe void wd(CWnd* wnd, HWND__* parent) { NativeCore.SetBarParent(wnd, parent); }
    /// <summary>
    /// Unlike its neighbours, this calls Win32 GetParent directly; for a pop-up window it returns
    /// the owner, and it returns null when there is neither a parent nor an owner.
    /// </summary>
    internal static unsafe HWND__* GetParent(HWND__* hwnd) { return (HWND__*)User32.GetParent(hwnd); }
    /// <summary>
    /// BeginModalState and EndModalState are used as a pair. MakeFrameModal calls Begin in its
    /// constructor and End only once, guarded by its m_disposed flag, so each object releases the
    /// frame a single time.
    /// </summary>
    internal static unsafe void BeginModalState(Frame* frame) { NativeCore.BeginModalState(frame); }
    internal static unsafe void EndModalState(Frame* frame) { NativeCore.EndModalState(frame); }
    /// <summary>
    /// sr reinterprets what ToPosition returns as a position pointer; tl and tm take such pointers
    /// to set a gizmo tool's centre and transform.
    /// </summary>
    internal static unsafe LcLPos3f* sr(LcLVec3f* vec) { return (LcLPos3f*)NativeCore.ToPosition(vec); }
    internal static unsafe void tl(LcOpGizmoTool* tool, LcLPos3f* pos) { NativeCore.SetToolCenter(tool, pos); }
    internal static unsafe void tm(LcOpGizmoTool* tool, LcLTransform3f* transform) { NativeCore.SetToolTransform(tool, transform); }
}
