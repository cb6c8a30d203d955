/*
 * Wraps a native resizable control bar pointer and caches each wrapper in a static dictionary, so
 * repeated lookups return the same instance. GetById checks the cache first and, on a miss, asks
 * Module1.wh for a bar. The private constructor then registers the new wrapper. Destroy passes the
 * stored bar to two native calls in a fixed order.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PelvoTor.OdViewDll
{
    public class DialogHandle
    {
        private static readonly Dictionary<int, DialogHandle> DialogHandlesById = new Dictionary<int, DialogHandle>();

        public unsafe static DialogHandle GetById(ToolbarEnum id)
        {
            LcOmResizableControlBar* bar;
            DialogHandle handle = null;
            if (!DialogHandlesById.TryGetValue((int)id, out handle))
            {
                bar = Module1.wh((int)id);
                if (bar == null)
                {
                    return null;
                }
                handle = new DialogHandle(bar);
            }
            return handle;
        }

        public unsafe void Destroy()
        {
            Module1.we((CWnd*)m_bar);
            Module1.wd((CWnd*)m_bar, m_old_hwnd);
        }
        unsafe private DialogHandle(LcOmResizableControlBar* bar)
        {
            m_bar = bar;
            m_old_hwnd = null;
            // Dictionary.Add throws ArgumentException if the key is already present. The key is
            // whatever Module1.wj returns for the bar, not the id passed to GetById, so GetById
            // finds the entry in the cache only when the two match.
            DialogHandlesById.Add(Module1.wj(m_bar), this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool IsChildOf(HWND__* wnd, HWND__* from)
        {
            if (wnd != null)
            {
                do
                {
                    // The starting window counts as well, so passing the same handle twice returns
                    // true on the first pass before any GetParent call.
                    if (wnd == from)
                    {
                        return true;
                    }
                    wnd = Module1.GetParent(wnd);
                }
                while (wnd != null);
            }
            return false;
        }

        unsafe private LcOmResizableControlBar* m_bar;
        unsafe private HWND__* m_old_hwnd;
    }
}
