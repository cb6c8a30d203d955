/*
 * Declares NativeRecordThree in the std namespace as a native C++ class struct offering a static
 * Assign operator for destination and source pointers.
 */
namespace std {
  [global::Microsoft.VisualC.MiscellaneousBits(64)]
  [global::Microsoft.VisualC.DebugInfoInPDB]
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal struct NativeRecordThree {
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Assign(global::std.NativeRecordThree* destination, global::std.NativeRecordThree* source) {
    }
  }
}
