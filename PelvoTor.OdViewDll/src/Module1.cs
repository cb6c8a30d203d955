/*
 * Module1 links the native viewer core to the managed WinForms shell in two directions. Thin
 * unsafe wrappers forward to NativeCore and User32 and cast the untyped results to typed pointers.
 * Internal static callbacks that take native pointers answer requests from the native side: the
 * gizmo transform, showing the main window, message boxes, section bar controls, status bar
 * progress, page-out and initialisation. Most callbacks ignore their pointer argument and reach
 * the UI through static accessors such as OdViewFrame.MainForm, NWForm.ApplicationMainWnd,
 * SectionBarBridge and StatusBar. A static flag es holds a pending main-window show:
 * RequestMainWindowShow sets it, both IsMainWindowShowPending overloads read it, and
 * ShowMainWindow clears it.
 */
using PelvoTor.Gui;
using PelvoTor.Gui.Interface;
using PelvoTor.Gui.Logic;
using PelvoTor.Gui.ToolkitWrappers;
using PelvoTor.Core;
using PelvoTor.OdViewDll;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Each NativeCore wrapper returns the native pointer with only a cast and no null check, so
    /// callers such as GetManipTransform must test the result themselves.
    /// </summary>
    public unsafe static LcOpGizmoTool* GetGizmoTool(LcOpKernelEx* kernel) { return (LcOpGizmoTool*)NativeCore.GetGizmoTool(kernel); }
    public unsafe static LcOwDocumentPtrVec* GetDocuments(LcOwApplication* app) { return (LcOwDocumentPtrVec*)NativeCore.GetDocuments(app); }
    public unsafe static LcOwDocument* GetDocument(ResultRecord* documents, int index) { return (LcOwDocument*)NativeCore.GetDocument(documents, index); }
    public unsafe static LcOpGizmo* GetGizmo(LcOpGizmoTool* tool) { return (LcOpGizmo*)NativeCore.GetGizmo(tool); }
    public unsafe static LcOwApplication* GetApplication() { return (LcOwApplication*)NativeCore.GetApplication(); }
    /// <summary>
    /// delete frees native memory through NativeCore.Delete, and DeleteObject routes its callback
    /// through here.
    /// </summary>
    public unsafe static void delete(void* p) { NativeCore.Delete(p); }
    public unsafe static LcLTransform3f* GetGizmoTransform(LcOpGizmo* gizmo) { return (LcLTransform3f*)NativeCore.GetGizmoTransform(gizmo); }
    /// <summary>
    /// The User32 wrappers return the Win32 result unchanged, so a zero from SetForegroundWindow or
    /// InvalidateRect is passed back to the caller as is.
    /// </summary>
    public unsafe static int SetForegroundWindow(HWND__* hwnd) { return User32.SetForegroundWindow(hwnd); }
    public unsafe static int GetWindowLongW(HWND__* hwnd, int index) { return User32.GetWindowLongW(hwnd, index); }
    /// <summary>
    /// SetWindowLongPtrW takes a 64-bit value, so ShowMainWindow widens the 32-bit style it read
    /// with GetWindowLongW before writing it back.
    /// </summary>
    public unsafe static long SetWindowLongPtrW(HWND__* hwnd, int index, long value) { return User32.SetWindowLongPtrW(hwnd, index, value); }
    public unsafe static void DestroyPageOut(LcUPageOut* pageOut) { NativeCore.DestroyPageOut(pageOut); }
    public unsafe static void DestroyPageOutObserver(LcUPageOutObserver* observer) { NativeCore.DestroyPageOutObserver(observer); }
    public static void CompleteInitialise() { NativeCore.CompleteInitialise(); }
    public unsafe static int InvalidateRect(HWND__* hwnd, tagRECT* rect, int erase) { return User32.InvalidateRect(hwnd, rect, erase); }

    /// <summary>
    /// U1 marshals the bool as a single byte, giving the native caller 0 or 1 rather than a
    /// four-byte Win32 BOOL; the other callbacks marked U1 work the same way.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool GetFullScreen() {
        return MainWindowBridge.FullScreen;
    }
    
    /// <summary>
    /// The flag goes straight into MainWindowBridge.FullScreen, the same property that
    /// GetFullScreen reads.
    /// </summary>
    internal static void SetFullScreen([MarshalAs(UnmanagedType.U1)] bool active) {
        MainWindowBridge.FullScreen = active;
    }
    
    /// <summary>
    /// Manipulation is reported as enabled for every handler, because the pointer is never
    /// examined.
    /// </summary>
    [ return : MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsManipEnabled(OdViewManipTargetHandler* e) {
        return true;
    }
    
    /// <summary>
    /// Walks from the application to its document list, then to document 0, then to that document's
    /// gizmo tool, its gizmo and finally the gizmo's transform.
    /// </summary>
    internal static unsafe LcLTransform3f* GetManipTransform(OdViewManipTargetHandler* e) {
        LcOpGizmo* gizmo;
        // Only the first document, index 0, is consulted, and its pointer is cast to LcOpKernelEx*
        // before the gizmo tool is looked up.
        LcOpGizmoTool* gizmoTool = GetGizmoTool((LcOpKernelEx*)GetDocument((ResultRecord*)GetDocuments(GetApplication()), 0));
        // A missing tool or gizmo ends the walk with null, so the native caller must treat null as
        // having no transform.
        if (gizmoTool == null) {
            return null;
        }
        gizmo = GetGizmo(gizmoTool);
        if (gizmo == null) {
            return null;
        }
        return GetGizmoTransform(gizmo);
    }
    
    /// <summary>
    /// Only records the request; the form is actually shown later, when ShowMainWindow runs.
    /// </summary>
    internal static void RequestMainWindowShow() {
        es = true;
    }
    
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsMainWindowShowPending() {
        return es;
    }
    
    /// <summary>
    /// Brings up the main form: it gives the window a taskbar presence, loads the starting layout,
    /// makes the form visible and brings it to the front, then clears the pending flag.
    /// </summary>
    internal static unsafe void ShowMainWindow() {
        // The as cast yields null when MainForm is not an NWForm, and in that case nothing is
        // shown.
        NWForm mainForm = (OdViewFrame.MainForm as NWForm);
        if ((mainForm != null)) {
            HWND__* hwnd = (HWND__*)OdViewFrame.MainForm.Handle.ToPointer();
            // The existing extended style is read, WS_EX_APPWINDOW is added with OR, and the
            // result is written back, so all other style bits are kept.
            int exStyle = (GetWindowLongW(hwnd, User32.GWL_EXSTYLE) | User32.WS_EX_APPWINDOW);
            SetWindowLongPtrW(hwnd, User32.GWL_EXSTYLE, ((long)exStyle));
            // The layout is loaded before the form becomes visible, so the form first appears with
            // that layout already in place.
            mainForm.LoadStartingLayout();
            ((System.Windows.Forms.Control)mainForm).Visible = true;
            SetForegroundWindow(hwnd);
        }
        
        // The flag is cleared outside the if, so a pending request is dropped even when no NWForm
        // exists.
        es = false;
    }
    
    [return : MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMainWindowShowPending(IFrameworkImpl* e) {
        return es;
    }
    
    /// <summary>
    /// new string copies the null-terminated UTF-16 path into a managed string before it is added
    /// to the MRU list.
    /// </summary>
    internal static unsafe void AddRecentFile(char* path) {
        MRUFileList.GetMRUFileList().Add(new string(path));
    }
    
    /// <summary>
    /// Commands are disabled while loading is in progress and enabled again once it finishes; when
    /// MainForm is not an NWForm, the call does nothing.
    /// </summary>
    internal static void SetLoadingState([MarshalAs(UnmanagedType.U1)] bool isLoading) {
        NWForm mainForm = (OdViewFrame.MainForm as NWForm);
        if ((mainForm != null)) {
            if (isLoading) {
                mainForm.CommandManager.Enabled = false;
            }
            else {
                mainForm.CommandManager.Enabled = true;
            }
        }
    }
    
    internal static unsafe void DeleteObject(void* p) {
        delete(p);
    }
    
    /// <summary>
    /// Only pass 8 does any work, and returns 1 after a full managed collection; every other pass
    /// returns 0 without collecting.
    /// </summary>
    internal static unsafe int PageOut(c.GCPageOut* e, LcUPage.Context context, LcUPage.Action action, LcUPage.Priority priority, int pass, LcUPageOutProgress* progress) {
        if ((pass == 8)) {
            System.GC.Collect();
            // Waiting for finalizers and then collecting a second time also reclaims objects that
            // were only released by the finalizers which just ran.
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
            return 1;
        }
        return 0;
    }
    
    /// <summary>
    /// The observer keeps no state: the getter always returns the default status, and
    /// SetPageOutStatus ignores the value it is given.
    /// </summary>
    internal static unsafe LcUPage.PageOutStatus GetPageOutStatus(c.GCPageOutObserver* e) {
        return default(LcUPage.PageOutStatus);
    }
    
    internal static unsafe void SetPageOutStatus(c.GCPageOutObserver* e, LcUPage.PageOutStatus status) {
    }
    
    [ return : MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PreInitialise(c.InitialiseCB* e) {
        return true;
    }
    
    [ return : MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Initialise(c.InitialiseCB* e) {
        return true;
    }
    
    [ return : MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PostInitialise(c.InitialiseCB* e) {
        CompleteInitialise();
        return true;
    }
    
    /// <summary>
    /// The GC page-out wrapper pointer is cast to the native LcUPageOut type and destroyed by
    /// NativeCore; the observer below is handled the same way.
    /// </summary>
    internal static unsafe void DestroyGCPageOut(c.GCPageOut* e) {
        DestroyPageOut((LcUPageOut*)e);
    }
    
    internal static unsafe void DestroyGCPageOutObserver(c.GCPageOutObserver* e) {
        DestroyPageOutObserver((LcUPageOutObserver*)e);
    }
    
    /// <summary>
    /// When set is true, this installs a NetMeetCommandOverride on the command manager and disables
    /// dock windows and floating windows; when it is false, the override is removed and those
    /// windows are enabled again.
    /// </summary>
    internal static unsafe void SetCollaborationActive(IFrameworkImpl* e, [MarshalAs(UnmanagedType.U1)] bool @set) {
        NWForm mainForm = NWForm.ApplicationMainWnd;
        if (@set) {
            mainForm.CommandManager.OverrideUpdates = new PelvoTor.NetMeetCommandOverride();
        }
        else {
            mainForm.CommandManager.OverrideUpdates = null;
        }
        {
            // The enumerator is disposed in finally, so it is released even when changing a
            // control's Enabled state throws.
            System.Collections.Generic.IEnumerator<IDockWindow> dockWindows = mainForm.DockWindows.GetEnumerator();
            try {
                while (dockWindows.MoveNext()) {
                    // Dock windows that are not WinForms Controls are skipped, and their state is
                    // left unchanged.
                    System.Windows.Forms.Control dockControl = (dockWindows.Current as System.Windows.Forms.Control);
                    if ((dockControl != null)) {
                        dockControl.Enabled = !@set;
                    }
                }
            } finally {
                if ((dockWindows != null)) {
                    dockWindows.Dispose();
                }
            }
        }
        System.Windows.Forms.Form[] ownedForms = ((System.Windows.Forms.Form)mainForm).OwnedForms;
        {
            for (int index = 0; (index < ownedForms.Length); index = (index + 1)) {
                System.Windows.Forms.Form ownedForm = ownedForms[index];
                // The match is on the exact short type name, without a namespace, so owned forms
                // of any other type, including subclasses with different names, are left alone.
                if (((string.Compare(ownedForm.GetType().Name, "UIFloatingWindow") == 0))) {
                    ownedForm.Enabled = !@set;
                }
            }
        }
    }
    
    /// <summary>
    /// Clears NWHelp.IgnoreHelpRequest, so that later help requests are handled again.
    /// </summary>
    internal static unsafe void ResetHelpRequest(IFrameworkImpl* e) {
        NWHelp.IgnoreHelpRequest = false;
    }
    
    /// <summary>
    /// The MRU count is cast to uint for the native caller.
    /// </summary>
    internal static unsafe uint GetRecentFileCount(IFrameworkImpl* e) {
        return ((uint)MRUFileList.GetMRUFileList().Count);
    }
    
    /// <summary>
    /// The command is looked up by name; an unknown name does nothing, and a known one has its
    /// click handler invoked with the command itself as the argument.
    /// </summary>
    internal static unsafe void ExecuteCommand(IFrameworkImpl* e, char* name) {
        ICommand command = NWForm.ApplicationMainWnd.CommandManager.GetCommand(new string(name));
        if ((command != null)) {
            command.ClickHandler.Invoke(command);
        }
    }
    
    /// <summary>
    /// The options path arrives as an 8-bit sbyte* string, unlike the char* strings elsewhere, and
    /// a null pointer is passed on as null rather than as an empty string.
    /// </summary>
    internal static unsafe void LaunchOptions(IFrameworkImpl* e, sbyte* path, IFramework.eOptionsMode optmode) {
        GlobalOptionsHook optionsHook = Bridge.GlobalOptionsHookFunc;
        if ((optionsHook != null)) {
            string optionsPath;
            if ((path != null)) {
                optionsPath = new string(path);
            }
            else {
                optionsPath = null;
            }
            // The options mode is converted by numeric value, so both enums must keep matching
            // values.
            optionsHook.Launch(optionsPath, (GlobalOptionsHook.eOptionsMode)optmode);
        }
    }
    
    /// <summary>
    /// Every ShowMessage overload copies its strings and forwards them to NWMessageBox.Show,
    /// casting the button, icon and result enums by numeric value; an omitted caption becomes "",
    /// omitted buttons become OK, and an omitted icon becomes None.
    /// </summary>
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption));
    }
    
    /// <summary>
    /// The details and help topic go into the later argument positions, after the empty strings; a
    /// null char* produces an empty string, so unused fields show nothing.
    /// </summary>
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), DialogButtons.OK, NWMessageBox.Icon.None, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, IFramework.IDialogButtons buttons, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), "", (DialogButtons)buttons, NWMessageBox.Icon.None, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, IFramework.IMessageBoxIcon icon, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), "", DialogButtons.OK, (NWMessageBox.Icon)icon, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, IFramework.IDialogButtons buttons, IFramework.IMessageBoxIcon icon, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), "", (DialogButtons)buttons, (NWMessageBox.Icon)icon, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IDialogButtons buttons, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), (DialogButtons)buttons, NWMessageBox.Icon.None, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IMessageBoxIcon icon, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), DialogButtons.OK, (NWMessageBox.Icon)icon, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IDialogButtons buttons, IFramework.IMessageBoxIcon icon, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), (DialogButtons)buttons, (NWMessageBox.Icon)icon, DialogButtonID.None, "", new string(details), "", new string(helpTopic));
    }
    
    /// <summary>
    /// The custom-button overloads without details call a different Show overload: the help topic
    /// comes right after an empty string, followed by the three button texts.
    /// </summary>
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IDialogButtons buttons, char* button1Text, char* button2Text, char* button3Text, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), (DialogButtons)buttons, NWMessageBox.Icon.None, "", new string(helpTopic), new string(button1Text), new string(button2Text), new string(button3Text));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IMessageBoxIcon icon, char* button1Text, char* button2Text, char* button3Text, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), DialogButtons.OK, (NWMessageBox.Icon)icon, "", new string(helpTopic), new string(button1Text), new string(button2Text), new string(button3Text));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IDialogButtons buttons, IFramework.IMessageBoxIcon icon, char* button1Text, char* button2Text, char* button3Text, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), (DialogButtons)buttons, (NWMessageBox.Icon)icon, "", new string(helpTopic), new string(button1Text), new string(button2Text), new string(button3Text));
    }
    
    /// <summary>
    /// This overload carries both details and custom button texts, so the three button texts are
    /// appended after the help topic in the longer Show overload.
    /// </summary>
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IDialogButtons buttons, char* button1Text, char* button2Text, char* button3Text, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), (DialogButtons)buttons, NWMessageBox.Icon.None, DialogButtonID.None, "", new string(details), "", new string(helpTopic), new string(button1Text), new string(button2Text), new string(button3Text));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IMessageBoxIcon icon, char* button1Text, char* button2Text, char* button3Text, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), DialogButtons.OK, (NWMessageBox.Icon)icon, DialogButtonID.None, "", new string(details), "", new string(helpTopic), new string(button1Text), new string(button2Text), new string(button3Text));
    }
    
    internal static unsafe IFramework.IDialogResult ShowMessage(IFrameworkImpl* e, char* message, char* caption, IFramework.IDialogButtons buttons, IFramework.IMessageBoxIcon icon, char* button1Text, char* button2Text, char* button3Text, char* details, char* helpTopic) {
        return (IFramework.IDialogResult)NWMessageBox.Show(new string(message), new string(caption), (DialogButtons)buttons, (NWMessageBox.Icon)icon, DialogButtonID.None, "", new string(details), "", new string(helpTopic), new string(button1Text), new string(button2Text), new string(button3Text));
    }
    
    /// <summary>
    /// Runs the startup object held in StackOverflowProtectedStartup.m_startup.
    /// </summary>
    internal static void RunStartup() {
        StackOverflowProtectedStartup.m_startup.Run();
    }
    
    /// <summary>
    /// Raises the WinForms Application.Idle event on demand, so its handlers run when the native
    /// side asks for it, not only when the message loop goes idle.
    /// </summary>
    internal static unsafe void RaiseIdle(DocState* e) {
        System.Windows.Forms.Application.RaiseIdle(EventArgs.Empty);
    }
    
    /// <summary>
    /// Each section-bar callback first checks that the control exists and then casts it; when the
    /// control is absent, setters do nothing and getters return a fallback value.
    /// </summary>
    internal static unsafe void ClearSectionList(ILcOmSectionBarImpl* e) {
        if ((SectionBarBridge.GetDropdown() != null)) {
            ((LogListControl)SectionBarBridge.GetDropdown()).Clear();
        }
    }
    
    internal static unsafe void AddSectionListItem(ILcOmSectionBarImpl* e, char* item) {
        if ((SectionBarBridge.GetDropdown() != null)) {
            ((LogListControl)SectionBarBridge.GetDropdown()).AddItem(new string(item));
        }
    }
    
    internal static unsafe void SetSectionListSelection(ILcOmSectionBarImpl* e, int ndx) {
        if ((SectionBarBridge.GetDropdown() != null)) {
            ((LogListControl)SectionBarBridge.GetDropdown()).SelectedIndex = ndx;
        }
    }
    
    internal static unsafe int GetSectionListSelection(ILcOmSectionBarImpl* e) {
        // Without a dropdown this returns -1; otherwise it returns the list's own SelectedIndex.
        if ((SectionBarBridge.GetDropdown() == null)) {
            return -1;
        }
        return ((LogListControl)SectionBarBridge.GetDropdown()).SelectedIndex;
    }
    
    internal static unsafe int GetSectionListCount(ILcOmSectionBarImpl* e) {
        // Without a dropdown the count is 0, so a native loop over the items runs no iterations.
        if ((SectionBarBridge.GetDropdown() == null)) {
            return 0;
        }
        return ((LogListControl)SectionBarBridge.GetDropdown()).ListItems.Count;
    }
    
    internal static unsafe void RemoveSectionListItem(ILcOmSectionBarImpl* e, int ndx) {
        if ((SectionBarBridge.GetDropdown() != null)) {
            ((LogListControl)SectionBarBridge.GetDropdown()).RemoveItem(ndx);
        }
    }
    
    /// <summary>
    /// The slider stores a double, and the cast truncates it toward zero: a value of 3.7 comes back
    /// as 3.
    /// </summary>
    internal static unsafe int GetSectionSliderValue(ILcOmSectionBarImpl* e) {
        if ((SectionBarBridge.GetSlider() == null)) {
            return 0;
        }
        return ((int)((LogRangeControl)SectionBarBridge.GetSlider()).Value);
    }
    
    internal static unsafe void SetSectionSliderValue(ILcOmSectionBarImpl* e, int value) {
        if ((SectionBarBridge.GetSlider() != null)) {
            ((LogRangeControl)SectionBarBridge.GetSlider()).Value = ((double)value);
        }
    }
    
    /// <summary>
    /// The single step value is used both as the step in SetRange and as LargeStepSize: a step of 5
    /// makes both the small and the large step 5.
    /// </summary>
    internal static unsafe void SetSectionSliderRange(ILcOmSectionBarImpl* e, int min, int max, int step) {
        if ((SectionBarBridge.GetSlider() != null)) {
            double stepSize = ((double)step);
            ((LogRangeControl)SectionBarBridge.GetSlider()).SetRange(((double)min), ((double)max), stepSize, 0);
            SectionBarBridge.GetSlider().LargeStepSize = stepSize;
        }
    }
    
    /// <summary>
    /// When there is no slider, *min and *max are left untouched, so the caller must initialise
    /// them first.
    /// </summary>
    internal static unsafe void GetSectionSliderRange(ILcOmSectionBarImpl* e, int* min, int* max) {
        if ((SectionBarBridge.GetSlider() != null)) {
            *min = ((int)((LogRangeControl)SectionBarBridge.GetSlider()).Minimum);
            *max = ((int)((LogRangeControl)SectionBarBridge.GetSlider()).Maximum);
        }
    }
    
    /// <summary>
    /// The text is copied into a managed string; when there is no edit box, the call does nothing.
    /// </summary>
    internal static unsafe void SetSectionText(ILcOmSectionBarImpl* e, char* text) {
        if ((SectionBarBridge.GetEdit() != null)) {
            ((LogTextBox)SectionBarBridge.GetEdit()).Text = new string(text);
        }
    }
    
    /// <summary>
    /// The native string is copied and passed to the status bar.
    /// </summary>
    internal static unsafe void SetStatusText(IFrameworkImpl* e, char* text) {
        PelvoTor.OdViewDll.StatusBar.SetStatusBarText(new string(text));
    }
    
    /// <summary>
    /// The active controls are refreshed right after the optional pane is created, so the new pane
    /// is included.
    /// </summary>
    internal static unsafe void CreateOptionalStatusBar(IFrameworkImpl* e, int pane) {
        PelvoTor.OdViewDll.StatusBar.CreateOptionalBar(pane);
        PelvoTor.OdViewDll.StatusBar.RefreshActiveStatusBarControls();
    }
    
    /// <summary>
    /// The fraction is scaled by the bar's Maximum and truncated: with Maximum 100, a progress of
    /// 0.456 sets the value to 45.
    /// </summary>
    internal static unsafe void SetProgress(IFrameworkImpl* e, int pane, double progress, int state_offset, int redraw_now) {
        ProgressCustom bar = PelvoTor.OdViewDll.StatusBar.GetBar(pane);
        if ((bar != null)) {
            int oldValue = bar.Value;
            int newValue = ((int)(bar.Maximum * progress));
            bar.Value = newValue;
            // IconOffset takes state_offset directly, without any scaling.
            bar.IconOffset = state_offset;
            HWND__* hwnd = (HWND__*)bar.Handle.ToPointer();
            // An immediate paint happens only when redraw_now is nonzero and the value did not go
            // down; otherwise, with a null rectangle and erase set to 0, the whole bar is
            // invalidated and repainted on the next paint cycle.
            if (((redraw_now != 0) && (newValue >= oldValue))) {
                bar.ForcePaint();
            }
            else {
                InvalidateRect(hwnd, null, 0);
            }
        }
    }
    
    /// <summary>
    /// Invalidate only marks the bar for repainting; panes that have no bar are ignored.
    /// </summary>
    internal static unsafe void InvalidateProgress(IFrameworkImpl* e, int pane) {
        ProgressCustom bar = PelvoTor.OdViewDll.StatusBar.GetBar(pane);
        if ((bar != null)) {
            bar.Invalidate();
        }
    }
    
    /// <summary>
    /// Sets the bar's base image index; the call does nothing when the pane has no bar.
    /// </summary>
    internal static unsafe void SetProgressBaseImage(IFrameworkImpl* e, int pane, int index) {
        ProgressCustom bar = PelvoTor.OdViewDll.StatusBar.GetBar(pane);
        if ((bar != null)) {
            bar.BaseImageIndex = index;
        }
    }
}
