/// <summary>
/// Progress shared by the export loop and the progress form; the cancel button sets m_cancelled.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct ProgressState {
  public int m_current;
  public int m_cancelled;
}
/// <summary>
/// Which part of the model is extracted.
/// </summary>
internal enum eExtractSection {
}
namespace MidaNo {
  /// <summary>
  /// One group of the scene being built, with the number of nodes added to it. ReleaseGroup
  /// releases the group; the caller frees the tree's memory afterwards.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal struct GroupTree {
    public global::LcNwcGroup m_group;
    public int m_num_children;
  }
  /// <summary>
  /// The warnings of one export run, in the order they were added, each with its element id.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal unsafe struct RevitWarnings {
    public global::MidaNo.RevitWarnings._Node* m_head;
    public global::MidaNo.RevitWarnings._Node* m_tail;
    public int m_count;
    internal struct _Node {
      public global::std.WarningRecord m_record;
      public int m_elem_id;
      public global::MidaNo.RevitWarnings._Node* m_next;
    }
  }
  /// <summary>
  /// A geometry node of the scene; it starts with the geometry wrapper.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal struct NwGeom {
    public global::LcNwcGeometry m_geometry;
  }
  internal struct NwProperties {
    /// <summary>
    /// A named property value.
    /// </summary>
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct NamedData {
      public global::LcNwcData m_data;
    }
  }
  /// <summary>
  /// An error that ends the export; its message is reported to the user.
  /// </summary>
  internal class LcRevitException : global::System.Exception {
    public LcRevitException(string message) : base(message) {
    }
  }
}
