/*
 * Exposes the native flag Module1.es as a read-only bool, marshalled to native callers as one
 * byte.
 */
using System.Runtime.InteropServices;

namespace PelvoTor.OdViewDll
{
    public class HiddenState
    {
        public static bool StartHidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.es;
            }
        }
    }
}
