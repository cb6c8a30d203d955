// Opaque native types of the scene API, its C++ wrappers, the C/C++ runtime and Win32, as Module1 uses them through pointers.
// Handles are never dereferenced; a wrapper holds its one handle pointer.
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcAttribute__Handle { }
/// <summary>
/// Every __Handle struct is declared empty, so managed code knows neither its size nor its fields.
/// It appears only as the target of an m_handle pointer in the wrapper structs further down.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcNode__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcPropertyAttribute__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcNat64Attribute__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcGroup__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcGeomStream__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcData__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcTransform__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcScene__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcSavedView__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcView__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcGeometry__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcMaterial__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcFolderView__Handle { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcNwcURLAttribute__Handle { }
/// <summary>
/// Each wrapper's single field is a handle pointer, so on x64 a wrapper is 8 bytes. Assigning or
/// passing one by value copies only that pointer: two copies then refer to the same native object,
/// and neither copy records anything the other does to it.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcScene { public global::LcNwcScene__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcURLAttribute { public global::LcNwcURLAttribute__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcMaterial { public global::LcNwcMaterial__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcData { public global::LcNwcData__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcAttribute { public global::LcNwcAttribute__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcTransform { public global::LcNwcTransform__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcGroup { public global::LcNwcGroup__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcNat64Attribute { public global::LcNwcNat64Attribute__Handle* m_handle; }
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcGeometry { public global::LcNwcGeometry__Handle* m_handle; }
/// <summary>
/// This wrapper is named GeometryStream while its handle type is LcNwcGeomStream__Handle; only the
/// field type pairs them, so searching for one name will not find the other.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcNwcGeometryStream { public global::LcNwcGeomStream__Handle* m_handle; }
/// <summary>
/// The geometry and buffer types from here on have no handle field and no members at all, so a
/// value of them can't be built or inspected from C#; only pointers to them carry meaning.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcLTransform3f { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUData { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUInt32Vector { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUWideStringBuffer { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUVoidPtrVector { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcOaBase { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUStringBuffer { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcLLine3f { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcLPos3f { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcLUnitVec3f { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcLVec3f { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUErrorLogStream { }
/// <summary>
/// _iobuf is the C runtime's FILE structure, and HWND__, HINSTANCE__ and HICON__ are the structs
/// behind the Win32 window, instance and icon handle types. All are empty here, so only their
/// addresses can be handled.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct _iobuf { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct HWND__ { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct HINSTANCE__ { }
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct HICON__ { }
/// <summary>
/// _s__ThrowInfo is the Microsoft C++ runtime's description of a thrown exception type; like its
/// neighbours it is opaque here.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct _s__ThrowInfo { }
/// <summary>
/// m_string is a char pointer, and a C# char is a 16-bit UTF-16 unit, matching wchar_t on Windows.
/// No length field is declared, so the text's end can't be found from this struct alone.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal unsafe struct LcUWideString { public char* m_string; }
/// <summary>
/// Default is the only Alignment member and, with no initializer, has the value 0; any other
/// alignment would have to be cast from an integer.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUMemory { public enum Alignment { Default } }
/// <summary>
/// Mode declares no members, so every value of it is a cast integer, and default(Mode) is 0.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass] internal struct LcUSysRegistry { public enum Mode { } }
/// <summary>
/// The two exception-pointer fields are kept as void* rather than typed records, so the struct is
/// two pointers (16 bytes on x64), and the record and context can be passed along but not read.
/// </summary>
internal unsafe struct _EXCEPTION_POINTERS { public void* ExceptionRecord; public void* ContextRecord; }
/// <summary>Holds a GCHandle (stored as an integer) to a managed object.</summary>
internal struct ho { public long m_handle; }
/// <summary>
/// __uninitialized is the only named state and equals 0, so a zero-initialised field of this type
/// reads as __uninitialized.
/// </summary>
internal enum __enative_startup_state { __uninitialized }
/// <summary>The scene API's C enums; their values are those of the scene-API library (stubs/SceneApi).</summary>
internal enum LtNwcDataType__tag { LI_NWC_DATA_NONE = 0, LI_NWC_DATA_BOOL = 1, LI_NWC_DATA_INT32 = 2, LI_NWC_DATA_DOUBLE = 3, LI_NWC_DATA_WSTRING = 5, LI_NWC_DATA_ENUM = 7 }
/// <summary>
/// Only the feet unit is named, with value 3. Any other unit number still casts to this enum, but
/// it has no name, so a switch over it reaches only its default branch for such values.
/// </summary>
internal enum LtNwcLinearUnits__tag { LI_NWC_LINEAR_UNITS_FEET = 3 }
/// <summary>
/// OK is 0 in both status enums and no failure values are named, so a result is checked by
/// comparing it with the OK member; any non-zero number means something other than OK.
/// </summary>
internal enum LtNwcWriteStatus__tag { LI_NWC_WRITE_OK = 0 }
internal enum LtNwcApiStatus__tag { LI_NWC_API_OK = 0 }
/// <summary>
/// No projection values are named; a value of this type is an integer cast, with 0 as its default.
/// </summary>
internal enum LtNwcProjection__tag { }
namespace a {
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct bi { }
}
namespace c {
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct Progress { public enum State { Uninitialized } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hs { }
  /// <summary>
  /// Because m_message is an ho, the struct carries a GCHandle's integer value instead of a managed
  /// reference, which a native struct can't hold. The message object is reached by turning that
  /// long back into a GCHandle.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct LanguageSupport { public global::ho m_message; }
}
namespace std {
  /// <summary>
  /// The structs from here through ha declare no members, so only pointers to them carry meaning on
  /// the managed side.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ah { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ag { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ac { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct exception { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ios_base { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct dd { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct aj { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ai { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ak { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct bd { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ba { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct bh { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct cz { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct da { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct db { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct df { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct dj { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct di { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct dk { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ey { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct de { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct fo { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct fp { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct fi { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct em { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ew { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ex { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct bj { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct gf { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct gn { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hi { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hj { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hk { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hl { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hm { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hn { }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ha { }
  /// <summary>
  /// ea is the only struct in this block with a field: one signed 64-bit m_position, which makes it
  /// 8 bytes.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ea { public long m_position; }
  /// <summary>
  /// Each nested _Node is empty, so both the outer struct and its node type are opaque; the _Node
  /// names differ only by their enclosing struct.
  /// </summary>
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct bg { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct ev { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct fn { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct eu { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hc { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hd { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct he { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hf { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hg { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
  [global::System.Runtime.CompilerServices.NativeCppClass] internal struct hh { [global::System.Runtime.CompilerServices.NativeCppClass] internal struct _Node { } }
}
/// <summary>The save dialog's parameter block (x64 layout).</summary>
internal unsafe struct tagOFNW {
  /// <summary>
  /// Fields use sequential layout, so with x64 pointer alignment the struct is 152 bytes.
  /// lStructSize sits at 0, followed by 4 bytes of padding before hwndOwner at 8, and there is
  /// padding again after nMaxFile and after nMaxFileTitle; FlagsEx ends at 152. lStructSize is
  /// expected to hold that size before the dialog call.
  /// </summary>
  public uint lStructSize; public global::HWND__* hwndOwner; public global::HINSTANCE__* hInstance; public char* lpstrFilter;
  /// <summary>
  /// nMaxFile and nMaxCustFilter count characters, not bytes. Since a char is 2 bytes, a
  /// 260-character lpstrFile buffer takes 520 bytes while nMaxFile stays 260.
  /// </summary>
  public char* lpstrCustomFilter; public uint nMaxCustFilter; public uint nFilterIndex; public char* lpstrFile; public uint nMaxFile;
  public char* lpstrFileTitle; public uint nMaxFileTitle; public char* lpstrInitialDir; public char* lpstrTitle; public uint Flags;
  /// <summary>
  /// nFileOffset and nFileExtension are character offsets into lpstrFile that the dialog fills in;
  /// lCustData is a long because LPARAM is 64 bits on x64.
  /// </summary>
  public ushort nFileOffset; public ushort nFileExtension; public char* lpstrDefExt; public long lCustData; public void* lpfnHook;
  public char* lpTemplateName; public void* pvReserved; public uint dwReserved; public uint FlagsEx;
}
