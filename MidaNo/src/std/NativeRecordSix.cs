/*
 * Declares NativeRecordSix, a native C++ class struct in the std namespace with a static Assign
 * operator on destination and source pointers.
 */
namespace std {
  [global::Microsoft.VisualC.DebugInfoInPDB]
  [global::Microsoft.VisualC.MiscellaneousBits(64)]
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal struct NativeRecordSix {
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Assign(global::std.NativeRecordSix* destination, global::std.NativeRecordSix* source) {
    }
  }
}
