using PelvoTor.clr;

namespace PelvoTor.OdViewDll
{
    public class MruState
    {
        /// <summary>
        /// Number of entries in the recent-file list.
        /// </summary>
        public static unsafe int FileCount
        {
            get
            {
                return NWInterop.ur(NWInterop.eh);
            }
        }
    }
}
