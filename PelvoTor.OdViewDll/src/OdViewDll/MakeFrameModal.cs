namespace PelvoTor
{
    /// <summary>
    /// The main frame is modal for the object's lifetime: it is made modal when the object is created and released
    /// again on Dispose (or by the finalizer, if Dispose is never called).
    /// </summary>
    public partial class MakeFrameModal
    {
        private bool m_disposed;

        public unsafe MakeFrameModal()
        {
            Module1.BeginModalState(*((Frame**)Module1.np));
        }

        ~MakeFrameModal()
        {
            Dispose(false);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                m_disposed = true;
                Module1.EndModalState(*((Frame**)Module1.np));
            }
        }
    }
}
