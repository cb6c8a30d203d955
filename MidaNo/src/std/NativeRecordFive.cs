/*
 * Declares NativeRecordFive in the std namespace as a native C++ class struct with a static Assign
 * operator taking destination and source pointers.
 */
namespace std {
  [global::System.Runtime.CompilerServices.NativeCppClass]
  [global::Microsoft.VisualC.MiscellaneousBits(64)]
  [global::Microsoft.VisualC.DebugInfoInPDB]
  internal struct NativeRecordFive {
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Assign(global::std.NativeRecordFive* destination, global::std.NativeRecordFive* source) {
    }
  }
}
