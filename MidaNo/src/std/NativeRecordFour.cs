/*
 * Declares NativeRecordFour, a std-namespace native C++ class struct exposing a static Assign
 * operator over destination and source pointers.
 */
namespace std {
  [global::Microsoft.VisualC.DebugInfoInPDB]
  [global::System.Runtime.CompilerServices.NativeCppClass]
  [global::Microsoft.VisualC.MiscellaneousBits(64)]
  internal struct NativeRecordFour {
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Assign(global::std.NativeRecordFour* destination, global::std.NativeRecordFour* source) {
    }
  }
}
