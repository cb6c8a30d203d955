/// <summary>
/// Holds one native node handle in a 4-byte struct. Copy construction stores the handle that
/// LiNwcNodeCreateRef returns for the source's handle, and Destroy passes the held handle to
/// LiNwcNodeDestroy.
/// </summary>
[global::Microsoft.VisualC.DebugInfoInPDB]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[global::Microsoft.VisualC.MiscellaneousBits(64)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct LcNwcNode {
  [global::System.Runtime.CompilerServices.SpecialName]
  public static unsafe void CopyConstruct(global::LcNwcNode* destination, global::LcNwcNode* source) {
    // The handle is the struct's only content, so the struct pointer is read directly as a handle
    // pointer.
    global::LcNwcNode__Handle* handle = *(global::LcNwcNode__Handle**)source;
    *(global::LcNwcNode__Handle**)destination = global::Module1.LiNwcNodeCreateRef(handle);
  }
  [global::System.Runtime.CompilerServices.SpecialName]
  public static unsafe void Destroy(global::LcNwcNode* node) {
    global::Module1.LiNwcNodeDestroy(*(global::LcNwcNode__Handle**)node);
  }
}
