// Stand-in for the viewer's managed core (PelvoTor.clr): application, edit documents, partition, fragments, vectors, transforms, target handlers.
using System;
using System.Runtime.InteropServices;
using PelvoTor.Core;

namespace PelvoTor.clr
{
    public partial class LcOpKernel
    {
    }

    public unsafe partial class LcOwApplication
    {
        private static LcOwApplication s_app;
        private readonly void* m_app;

        private LcOwApplication() { m_app = NativeCore.GetApplication(); }

        public static LcOwApplication Application() { return s_app ?? (s_app = new LcOwApplication()); }

        public LcOwDocumentPtrVec EditDocuments() { return new LcOwDocumentPtrVec(NativeCore.GetDocuments(m_app)); }
    }

    public unsafe partial class LcOwDocumentPtrVec
    {
        private readonly void* m_vec;

        internal LcOwDocumentPtrVec(void* vec) { m_vec = vec; }

        public int Size() { return NativeCore.GetDocumentCount(m_vec); }

        public LcOwDocument ItemAt(int index) { return new LcOwDocument(NativeCore.GetDocument(m_vec, index)); }
    }

    public unsafe partial class LcOwDocument : LcOpKernel
    {
        private readonly void* m_doc;

        internal LcOwDocument(void* doc) { m_doc = doc; }

        public bool IsEmpty() { return NativeCore.IsEmpty(m_doc); }

        public LcOaPartition GetPartition()
        {
            void* p = NativeCore.GetPartition(m_doc);
            return p == null ? null : new LcOaPartition(p);
        }
    }

    public unsafe partial class LcOaPartition
    {
        private readonly void* m_partition;

        internal LcOaPartition(void* partition) { m_partition = partition; }

        public LcOaFragment GetFragment(int index) { return new LcOaFragment((IntPtr)NativeCore.GetFragment(m_partition, index)); }
    }

    public partial class LcOaFragment
    {
        internal LcOaFragment(IntPtr handle) { Handle = handle; }

        public IntPtr Handle { get; }
    }

    // Three floats in native memory.
    public unsafe partial class LcLVec3f
    {
        public LcLVec3f() { Handle = (IntPtr)NativeCore.New(this, 12); }

        public LcLVec3f(double x, double y, double z) : this() { SetValue(x, y, z); }

        public IntPtr Handle { get; }

        public void SetValue(double x, double y, double z)
        {
            float* v = (float*)Handle;
            v[0] = (float)x; v[1] = (float)y; v[2] = (float)z;
        }

        public double this[int i] { get { return ((float*)Handle)[i]; } }
    }

    // A 4x4 matrix of floats in native memory, translation in elements 12 to 14.
    public unsafe partial class LcLTransform3f
    {
        public LcLTransform3f()
        {
            Handle = (IntPtr)NativeCore.New(this, 64);
            float* m = (float*)Handle;
            m[0] = m[5] = m[10] = m[15] = 1;
        }

        public LcLTransform3f(IntPtr handle) { Handle = handle; }

        public IntPtr Handle { get; }

        public LcLVec3f GetTranslation()
        {
            float* m = (float*)Handle;
            return new LcLVec3f(m[12], m[13], m[14]);
        }

        public void SetTranslation(double x, double y, double z)
        {
            float* m = (float*)Handle;
            m[12] = (float)x; m[13] = (float)y; m[14] = (float)z;
        }
    }

    public unsafe partial class LcOpTargetHandler
    {
        public LcOpTargetHandler() { Handle = (IntPtr)NativeCore.New(this, 16); }

        public IntPtr Handle { get; }
    }

    public partial class LcOpKernelTool
    {
        public enum GizmoType { NONE, TRANSLATE, ROTATE, SCALE }
    }

    public partial class LcOwApp
    {
        public static void InitApp() { NativeCore.InitApp(); }
    }
}
