/*
 * Moves or reorients the gizmo tool of the document at index 0, and initialises that tool with a
 * target handler and three gizmo types. Both setters return false without any native call when the
 * argument or Module1.df is null. They also return false when the document has no gizmo tool. True
 * means the native update call was made. Handler only stores an interface for other code to read.
 */
using System.Runtime.InteropServices;

using PelvoTor.clr;

// Provides .NET binding for ObjManipUpdate dot Net binding.
namespace PelvoTor.OdViewDll
{
    public class ObjManipUpdate
    {
        static private IObjManipUpdate s_handler;
        public static IObjManipUpdate Handler
        {
            get
            {
                return s_handler;
            }
            set
            {
                s_handler = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool SetToolCenter(PelvoTor.clr.LcLVec3f trans)
        {
            if (trans == null)
            {
                return false;
            }
            if (Module1.df == null)
            {
                return false;
            }
            LcOpGizmoTool* tool;
            LcLPos3f* pos;

            unsafe
            {
                
                
                    // The vector's native pointer goes through Module1.sr, and that result is the
                    // position later handed to Module1.tl.
                    pos = Module1.sr((LcLVec3f*)trans.Handle.ToPointer());
                    // The lookup takes document 0 of the application's document collection, so
                    // only that document's tool is changed.
                    tool = Module1.GetGizmoTool((LcOpKernelEx*)Module1.GetDocument((ResultRecord*)Module1.GetDocuments(Module1.GetApplication()), 0));
                    if (tool == null)
                    {
                        return false;
                    }
                    Module1.tl(tool, pos);
                
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool SetToolTransform(PelvoTor.clr.LcLTransform3f trans)
        {
            if (trans == null)
            {
                return false;
            }
            if (Module1.df == null)
            {
                return false;
            }
            LcOpGizmoTool* tool;
            LcLTransform3f* transform;

            unsafe
            {
            
                // The transform's raw native pointer is handed on as it is, with no intermediate
                // call as in SetToolCenter.
                transform = (LcLTransform3f*)trans.Handle.ToPointer();
                tool = Module1.GetGizmoTool((LcOpKernelEx*)Module1.GetDocument((ResultRecord*)Module1.GetDocuments(Module1.GetApplication()), 0));
                if (tool == null)
                {
                    return false;
                }
                Module1.tm(tool, transform);
            }
            return true;
        }
        public static void Init(PelvoTor.clr.LcOpTargetHandler handler, LcOpKernelTool.GizmoType trans, LcOpKernelTool.GizmoType rot, LcOpKernelTool.GizmoType  scale)
        {
            unsafe
            {
                // Unlike the setters, Init checks nothing: a null handler throws
                // NullReferenceException at handler.Handle.
                LcOwDocument*doc = Module1.GetDocument((ResultRecord*)Module1.GetDocuments(Module1.GetApplication()), 0);
                Module1.Init((LcOpTargetHandler*)handler.Handle.ToPointer(), doc, trans, rot, scale);
            }
        }
    }
}
