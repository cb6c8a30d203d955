// Stand-in for the user32 window calls the bridge makes, acting on the Windows Forms controls behind the handles.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelvoTor.Core
{
    public static unsafe partial class User32
    {
        public const int GWL_EXSTYLE = -20, WS_EX_APPWINDOW = 0x40000;

        private static readonly Dictionary<long, long> s_longs = new Dictionary<long, long>();

        private static long Key(void* hwnd, int index) { return ((long)hwnd << 8) ^ (index & 0xff); }

        /// <summary>
        /// Returns only values stored by SetWindowLongPtrW, or 0, not the window's real styles as
        /// user32 does.
        /// </summary>
        public static int GetWindowLongW(void* hwnd, int index)
        {
            long v;
            return s_longs.TryGetValue(Key(hwnd, index), out v) ? (int)v : 0;
        }

        // The extended style's app-window bit gives a form its taskbar button.
        public static long SetWindowLongPtrW(void* hwnd, int index, long value)
        {
            long old = GetWindowLongW(hwnd, index);
            s_longs[Key(hwnd, index)] = value;
            Form form = Control.FromHandle((IntPtr)hwnd) as Form;
            if (form != null && index == GWL_EXSTYLE && form.ShowInTaskbar != ((value & WS_EX_APPWINDOW) != 0))
                form.ShowInTaskbar = (value & WS_EX_APPWINDOW) != 0;
            return old;
        }

        public static int SetForegroundWindow(void* hwnd)
        {
            Form form = Control.FromHandle((IntPtr)hwnd) as Form;
            if (form == null || !form.Visible) return 0;
            form.BringToFront();
            form.Activate();
            return 1;
        }

        /// <summary>
        /// Ignores rect and erase and invalidates the whole control, where user32 invalidates only
        /// the given rectangle.
        /// </summary>
        public static int InvalidateRect(void* hwnd, void* rect, int erase)
        {
            Control c = Control.FromHandle((IntPtr)hwnd);
            if (c == null) return 0;
            c.Invalidate();
            return 1;
        }

        public static void* GetParent(void* hwnd)
        {
            Control c = Control.FromHandle((IntPtr)hwnd);
            return c != null && c.Parent != null ? (void*)c.Parent.Handle : null;
        }
    }
}
