/// <summary>
/// Declares a 128-byte native matrix struct. Its Assign operator copies one matrix into another by
/// passing both pointers to Module1.CopyMatrix.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 128)]
[global::Microsoft.VisualC.DebugInfoInPDB]
[global::Microsoft.VisualC.MiscellaneousBits(64)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct LcLMatrix4f {
  [global::System.Runtime.CompilerServices.SpecialName]
  public static unsafe void Assign(global::LcLMatrix4f* destination, global::LcLMatrix4f* source) {
    global::Module1.CopyMatrix(destination, source);
  }
}
