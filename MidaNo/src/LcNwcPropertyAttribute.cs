/// <summary>
/// Holds one native attribute handle in an 8-byte struct, the holder that PropertyAttribute
/// allocates. Copy construction stores the handle LiNwcAttributeCreateRef returns for the source's
/// handle, and Destroy passes the held handle to LiNwcAttributeDestroy.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[global::Microsoft.VisualC.DebugInfoInPDB]
[global::Microsoft.VisualC.MiscellaneousBits(64)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct LcNwcPropertyAttribute {
  [global::System.Runtime.CompilerServices.SpecialName]
  public static unsafe void CopyConstruct(global::LcNwcPropertyAttribute* destination, global::LcNwcPropertyAttribute* source) {
    // The first slot of the struct is the handle, so the struct pointer is read as a handle
    // pointer.
    global::LcNwcAttribute__Handle* handle = *(global::LcNwcAttribute__Handle**)source;
    *(global::LcNwcAttribute__Handle**)destination = global::Module1.LiNwcAttributeCreateRef(handle);
  }
  [global::System.Runtime.CompilerServices.SpecialName]
  public static unsafe void Destroy(global::LcNwcPropertyAttribute* attribute) {
    global::Module1.LiNwcAttributeDestroy(*(global::LcNwcAttribute__Handle**)attribute);
  }
}
