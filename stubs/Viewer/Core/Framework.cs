// Stand-in for the viewer's native core: what it calls through the objects the bridge registers (framework, exports, initialise callbacks, page-out objects).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelvoTor.Core
{
    public static unsafe partial class NativeCore
    {
        // The slots of the framework object's table, in the order the bridge declares them.
        public enum Framework
        {
            IsMainWindowShowPending, SetCollaborationActive, ResetHelpRequest, GetRecentFileCount, ExecuteCommand, LaunchOptions,
            ShowMessage, SetStatusText = ShowMessage + 14, CreateOptionalStatusBar, SetProgress, InvalidateProgress, SetProgressBaseImage
        }

        // The slots of the bridge's exported functions, the framework object's second table.
        public enum Export
        {
            GetFullScreen, SetFullScreen, RequestMainWindowShow, IsMainWindowShowPending, ShowMainWindow, AddRecentFile,
            SetLoadingState, DeleteObject, RaiseIdle, RunStartup
        }

        private static void* s_framework;
        private static readonly List<IntPtr> s_initialise = new List<IntPtr>();
        private static readonly List<IntPtr> s_page_outs = new List<IntPtr>();
        private static readonly List<IntPtr> s_observers = new List<IntPtr>();

        public static void RegisterFramework(void* framework) { s_framework = framework; }
        public static void* RegisteredFramework { get { return s_framework; } }

        private static void* F(Framework slot) { return Fn(s_framework, 0, (int)slot); }
        private static void* E(Export slot) { return Fn(s_framework, 1, (int)slot); }

        private static void Call(Export slot) { if (s_framework != null) ((delegate*<void>)E(slot))(); }
        private static void Call(Export slot, void* arg) { if (s_framework != null) ((delegate*<void*, void>)E(slot))(arg); }

        // The application's start: the initialise callbacks in their three rounds; false when one fails.
        public static bool StartApp(void* app)
        {
            foreach (int round in new[] { 0, 1, 2 })
                foreach (IntPtr cb in s_initialise.ToArray())
                    if (!((delegate*<void*, bool>)Fn((void*)cb, 0, round))((void*)cb))
                        return false;
            return true;
        }

        public static void* NewInitialiseCallback(void*[] table)
        {
            void* cb = NewObject(table);
            s_initialise.Add((IntPtr)cb);
            return cb;
        }

        // The last step of the start: the edit document is shown in the frame and the main window is asked for.
        public static void CompleteInitialise()
        {
            Doc doc = TheApp.Document;
            if (doc.View == null)
            {
                doc.View = New(doc, 16);
                doc.Viewer = New(doc, 16);
            }
            *CurrentDocument = doc.Ptr;
            Call(Export.RequestMainWindowShow);
        }

        // The managed application's start: the main window is shown on the first idle pass that finds the request pending;
        // the page-out objects are destroyed when the application exits.
        public static void InitApp()
        {
            Application.Idle -= OnIdle;
            Application.Idle += OnIdle;
            Application.ApplicationExit += (s, e) => ReleasePageOut();
        }

        private static void OnIdle(object sender, EventArgs e)
        {
            if (s_framework != null && ((delegate*<void*, bool>)F(Framework.IsMainWindowShowPending))(s_framework))
                Call(Export.ShowMainWindow);
        }

        // The stack-overflow-protected start runs the bridge's startup callback.
        public static void ProtectedStartup()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            Call(Export.RunStartup);
        }

        public static bool FullScreen
        {
            get { return ((delegate*<bool>)E(Export.GetFullScreen))(); }
            set { ((delegate*<bool, void>)E(Export.SetFullScreen))(value); }
        }

        public static void SetLoadingState(bool loading) { if (s_framework != null) ((delegate*<bool, void>)E(Export.SetLoadingState))(loading); }
        public static void RaiseIdle(void* doc) { Call(Export.RaiseIdle, doc); }

        // Releases an object the bridge made, through the bridge.
        public static void DeleteObject(void* p) { Call(Export.DeleteObject, p); }

        public static void SetStatusText(string text)
        {
            if (s_framework == null) return;
            fixed (char* t = text)
                ((delegate*<void*, char*, void>)F(Framework.SetStatusText))(s_framework, t);
        }

        public static void CreateOptionalStatusBar(int pane) { ((delegate*<void*, int, void>)F(Framework.CreateOptionalStatusBar))(s_framework, pane); }

        public static void SetProgress(int pane, double progress, int stateOffset, bool redrawNow)
        {
            if (s_framework != null)
                ((delegate*<void*, int, double, int, int, void>)F(Framework.SetProgress))(s_framework, pane, progress, stateOffset, redrawNow ? 1 : 0);
        }

        public static void InvalidateProgress(int pane) { if (s_framework != null) ((delegate*<void*, int, void>)F(Framework.InvalidateProgress))(s_framework, pane); }
        public static void SetProgressBaseImage(int pane, int index) { ((delegate*<void*, int, int, void>)F(Framework.SetProgressBaseImage))(s_framework, pane, index); }

        public static void SetCollaborationActive(bool active) { ((delegate*<void*, bool, void>)F(Framework.SetCollaborationActive))(s_framework, active); }
        public static void ResetHelpRequest() { ((delegate*<void*, void>)F(Framework.ResetHelpRequest))(s_framework); }
        public static uint GetRecentFileCount() { return ((delegate*<void*, uint>)F(Framework.GetRecentFileCount))(s_framework); }

        public static void ExecuteCommand(string name)
        {
            fixed (char* n = name)
                ((delegate*<void*, char*, void>)F(Framework.ExecuteCommand))(s_framework, n);
        }

        // The options dialog; the path is passed as 8-bit characters, or null.
        public static void LaunchOptions(string path, int mode)
        {
            byte[] bytes = path == null ? null : System.Text.Encoding.UTF8.GetBytes(path + "\0");
            fixed (byte* p = bytes)
                ((delegate*<void*, sbyte*, int, void>)F(Framework.LaunchOptions))(s_framework, (sbyte*)p, mode);
        }

        // Shows a message through one of the framework's fourteen ShowMessage overloads (0-13, in the bridge's order);
        // buttons and icon take the toolkit's values.
        public static int ShowMessage(int overload, string message, string caption, int buttons, int icon, string details, string help, string b1, string b2, string b3)
        {
            if (s_framework == null) return 0;
            void* f = F(Framework.ShowMessage + overload), o = s_framework;
            fixed (char* m = message, c = caption, d = details, h = help, t1 = b1, t2 = b2, t3 = b3)
                switch (overload)
                {
                    case 0: return ((delegate*<void*, char*, char*, int>)f)(o, m, c);
                    case 1: return ((delegate*<void*, char*, char*, char*, char*, int>)f)(o, m, c, d, h);
                    case 2: return ((delegate*<void*, char*, int, char*, char*, int>)f)(o, m, buttons, d, h);
                    case 3: return ((delegate*<void*, char*, int, char*, char*, int>)f)(o, m, icon, d, h);
                    case 4: return ((delegate*<void*, char*, int, int, char*, char*, int>)f)(o, m, buttons, icon, d, h);
                    case 5: return ((delegate*<void*, char*, char*, int, char*, char*, int>)f)(o, m, c, buttons, d, h);
                    case 6: return ((delegate*<void*, char*, char*, int, char*, char*, int>)f)(o, m, c, icon, d, h);
                    case 7: return ((delegate*<void*, char*, char*, int, int, char*, char*, int>)f)(o, m, c, buttons, icon, d, h);
                    case 8: return ((delegate*<void*, char*, char*, int, char*, char*, char*, char*, int>)f)(o, m, c, buttons, t1, t2, t3, h);
                    case 9: return ((delegate*<void*, char*, char*, int, char*, char*, char*, char*, int>)f)(o, m, c, icon, t1, t2, t3, h);
                    case 10: return ((delegate*<void*, char*, char*, int, int, char*, char*, char*, char*, int>)f)(o, m, c, buttons, icon, t1, t2, t3, h);
                    case 11: return ((delegate*<void*, char*, char*, int, char*, char*, char*, char*, char*, int>)f)(o, m, c, buttons, t1, t2, t3, d, h);
                    case 12: return ((delegate*<void*, char*, char*, int, char*, char*, char*, char*, char*, int>)f)(o, m, c, icon, t1, t2, t3, d, h);
                    default: return ((delegate*<void*, char*, char*, int, int, char*, char*, char*, char*, char*, int>)f)(o, m, c, buttons, icon, t1, t2, t3, d, h);
                }
        }

        // Page-out: one pass of the registered objects; the observers' status is set while it runs.
        public static void* NewPageOut(void*[] table) { void* p = NewObject(table); s_page_outs.Add((IntPtr)p); return p; }
        public static void* NewPageOutObserver(void*[] table) { void* p = NewObject(table); s_observers.Add((IntPtr)p); return p; }
        public static int PageOutObjectCount { get { return s_page_outs.Count + s_observers.Count; } }

        public static int PageOut(int pass)
        {
            int ran = 0;
            foreach (IntPtr o in s_observers)
                ((delegate*<void*, int, void>)Fn((void*)o, 0, 1))((void*)o, 1);
            foreach (IntPtr p in s_page_outs)
                ran += ((delegate*<void*, int, int, int, int, void*, int>)Fn((void*)p, 0, 0))((void*)p, 0, 0, 0, pass, null);
            foreach (IntPtr o in s_observers)
                ((delegate*<void*, int, void>)Fn((void*)o, 0, 1))((void*)o, 0);
            return ran;
        }

        public static int GetPageOutStatus()
        {
            int status = 0;
            foreach (IntPtr o in s_observers)
                status |= ((delegate*<void*, int>)Fn((void*)o, 0, 0))((void*)o);
            return status;
        }

        // The core's shutdown: each page-out object is destroyed through its own destroy function.
        public static void ReleasePageOut()
        {
            foreach (IntPtr p in s_page_outs.ToArray())
                ((delegate*<void*, void>)Fn((void*)p, 0, 1))((void*)p);
            foreach (IntPtr o in s_observers.ToArray())
                ((delegate*<void*, void>)Fn((void*)o, 0, 2))((void*)o);
        }

        public static void DestroyPageOut(void* p) { s_page_outs.Remove((IntPtr)p); Delete(p); }
        public static void DestroyPageOutObserver(void* p) { s_observers.Remove((IntPtr)p); Delete(p); }
    }
}
