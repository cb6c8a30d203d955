namespace PelvoTor.OdViewDll
{
    /// <summary>
    /// Represents the stages of an interactive tool operation.
    /// </summary>
    public enum eToolEvent
    {
        /// <summary>
        /// Values follow the drag sequence: START_DRAG 0, IN_DRAG 1, END_DRAG 2, COMMIT_TRANSFORM
        /// 3.
        /// </summary>
        COMMIT_TRANSFORM = 3,
        END_DRAG = 2,
        IN_DRAG = 1,
        START_DRAG = 0
    }
}
