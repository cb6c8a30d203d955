/*
 * Declares NativeRecordTwo, a std-namespace native C++ class struct with a static Assign operator
 * that takes destination and source pointers.
 */
namespace std {
  [global::Microsoft.VisualC.MiscellaneousBits(64)]
  [global::System.Runtime.CompilerServices.NativeCppClass]
  [global::Microsoft.VisualC.DebugInfoInPDB]
  internal struct NativeRecordTwo {
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Assign(global::std.NativeRecordTwo* destination, global::std.NativeRecordTwo* source) {
    }
  }
}
