/*
 * Reports a file count by passing Module1.eh to Module1.ur.
 */
namespace PelvoTor.OdViewDll
{
    public class MruState
    {
        public static unsafe int FileCount
        {
            get
            {
                return Module1.ur(Module1.eh);
            }
        }
    }
}
