/*
 * Forwards the full-screen state to a main window registered through InitMainWindow. Until a
 * non-null window is registered, reads return false and writes are dropped.
 */
using System.Runtime.InteropServices;

namespace PelvoTor.OdViewDll
{
    public class MainWindowBridge
    {
        public static void InitMainWindow(IMainWindow wnd)
        {
            m_mainWnd = wnd;
        }

        public static bool FullScreen
        {
            // U1 marshals the bool as a single byte for native callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_mainWnd != null)
                {
                    return m_mainWnd.FullScreen;
                }
                return false;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_mainWnd != null)
                {
                    m_mainWnd.FullScreen = value;
                }
            }
        }

        private static IMainWindow m_mainWnd = null;
    }
}
