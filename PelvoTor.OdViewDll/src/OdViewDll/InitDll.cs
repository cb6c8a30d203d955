/*
 * Runs the start-up sequence once the main window exists: native calls with the window handle,
 * then an app check. Only if that check passes does it look up the managed form, set up the status
 * bar and initialise the app, after which IsInit reports true.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using PelvoTor.clr;

namespace PelvoTor.OdViewDll
{
    public class InitDll
    {
        private unsafe static CWnd* s_top_frame = null;
        private static bool s_init = false;

        // dummy function to make dll loadable
        public static void DummyInit()
        {
            
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool PostCreateMainWindow(IntPtr topHandle)
        {
            Module1.ym((HWND__*)topHandle.ToPointer());

            Module1.yn(Module1.hn);
            App* app = Module1.xk();
            // If Module1.xu fails, the method returns false before any managed setup, so s_init
            // stays false and MainForm stays unset.
            if (Module1.xu(app) == false)
                return false;

            OdViewFrame.MainForm = (Form)Control.FromHandle(topHandle);
            StatusBar.Init(OdViewFrame.MainForm);

            LcOwApp.InitApp();

            s_init = true;

            return true;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public static bool IsInit()
        {
            return s_init;
        }
    }
}
