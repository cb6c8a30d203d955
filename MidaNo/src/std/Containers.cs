namespace std {
  /// <summary>
  /// Level id to the level's group tree: a singly linked list of heap nodes, freed by the command.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal unsafe struct LevelGroupMap {
    public global::std.LevelGroupMap._Node* m_head;
    internal struct _Node {
      public int m_level_id;
      public global::MidaNo.GroupTree* m_tree;
      public global::std.LevelGroupMap._Node* m_next;
    }
  }
  /// <summary>
  /// Material element id to its scene material, one reference each; freed by FreeNative.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal unsafe struct MaterialIdMap {
    public global::std.MaterialIdMap._Node* m_head;
    internal struct _Node {
      public int m_id;
      public global::LcNwcMaterial m_material;
      public global::std.MaterialIdMap._Node* m_next;
    }
  }
  /// <summary>
  /// Holds one material handle, laid out as LcNwcMaterial.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal unsafe struct MaterialHandle {
    public global::LcNwcMaterial__Handle* m_handle;
  }
  /// <summary>
  /// One warning: its message, a heap copy owned by the record.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass]
  internal unsafe struct WarningRecord {
    public char* m_message;
  }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct InstanceIdMap { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct DataIdMap { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct NamedDataIdMap { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct UrlIdMap { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ViewList { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ViewFolderList { }
}
