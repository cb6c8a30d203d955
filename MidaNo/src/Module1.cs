/*
 * Connects managed export code to a native scene library and the C runtime. Most members are
 * unmanaged entry points, and the managed methods wrap objects whose first pointer-sized field
 * holds a native handle, passing that handle to the matching create, reference, set or destroy
 * call. Container helpers construct, copy and free element storage through the libc-bound delete,
 * and call an empty two-argument delete when construction throws. AddGeometry routes each geometry
 * object by its runtime type, and StreamMesh sends mesh triangles to a geometry stream between
 * Begin and End. The remaining methods track module start-up and shutdown through static state
 * fields, an interlocked domain counter and a failure message held by a GCHandle.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for its
    /// whole lifetime. Of the methods here, only ResetVtablesState writes vtablesState, and it sets
    /// it back to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress.State vtablesState;

    /// <summary>
    /// The only write to this flag among the methods here is ResetInitialized, which sets it to
    /// false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool initialized;

    /// <summary>
    /// Written here only by ResetNativeState, which returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress.State nativeState;

    /// <summary>
    /// Written here only by ResetPerProcessState, which returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress.State perProcessState;

    /// <summary>
    /// This is the one-shot guard for OnDomainUnload. Interlocked.Exchange stores 1 and returns the
    /// old value, so after each reset only the first unload that finds 0 runs the teardown.
    /// ResetUninitializing sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializing;

    /// <summary>
    /// OnDomainUnload does nothing while this is 0, whatever uninitializing holds.
    /// ResetDomainInitialized clears it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainInitialized;

    /// <summary>
    /// Written here only by ResetPerDomainState, which returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress.State perDomainState;

    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static c.hs moduleUninitializer;

    /// <summary>
    /// From here on, each DllImport fixes the library, the export name and the Cdecl convention.
    /// With SetLastError set, Marshal.GetLastWin32Error can read the native error code after the
    /// call. SuppressUnmanagedCodeSecurity skips the per-call permission stack walk.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?createRef@GroupTreePtr@NwProject@BridgeHead@SOLTEVEX_Revit_Exporter@@SAPEAU123@PEAU123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ag* CreateRef(std.ag* p0, std.ag* p1);

    [DllImport("mscoree.dll", EntryPoint = "?destroy@GroupTreePtr@NwProject@BridgeHead@SOLTEVEX_Revit_Exporter@@SAXPEAU123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Destroy(std.ag* p0);

    [DllImport("mscoree.dll", EntryPoint = "?as_c_str@?$LWideStringT@U_lock@@$00@std@@AEAAQEBGXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* AsCString(std.ag* p0);

    [DllImport("mscoree.dll", EntryPoint = "??4LWideString@std@@QEAAAEAU01@AEBU01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Assign(std.ah* p0);

    [DllImport("mscoree.dll", EntryPoint = "??4LWideString@std@@QEAAAEAU01@PEBG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Assign(std.ah* p0, char* p1);

    [DllImport("mscoree.dll", EntryPoint = "??4LWideString@std@@QEAAAEAU01@$$QEAU01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Assign(std.ah* p0, std.ah* p1);

    /// <summary>
    /// DestroyString runs in ScalarDeletingDestructor(LcRevitException*), Destruct(std.de*) and
    /// Destruct(std.gn*). Each of them casts its own object pointer to std.ah* first.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?clear@?$LWideStringT@U_lock@@$00@std@@QEAAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyString(std.ah* p0);

    [DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* ConstructString(std.ah* p0, std.ah* p1);

    [DllImport("mscoree.dll", EntryPoint = "?compare@?$LWideStringT@U_lock@@$00@std@@QEBAHPEBG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ac* Compare(std.ah* p0, std.ac* p1);

    [DllImport("mscoree.dll", EntryPoint = "?copy@?$LWideStringT@U_lock@@$00@std@@QEBA?AU12@I@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ac* Copy(std.ah* p0, std.ac* p1);

    [DllImport("mscoree.dll", EntryPoint = "?copy@?$LWideStringT@U_lock@@$00@std@@QEAAPEATMoveConstructor@@PEBGPEAT2@011@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Concat(std.ah* p0, char* p1, std.ah* p2);

    [DllImport("mscoree.dll", EntryPoint = "?copy@?$LWideStringT@U_lock@@$00@std@@QEAAPEAT12@PEBU12@011@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Concat(std.ah* p0, std.ah* p1, std.ah* p2);

    [DllImport("mscoree.dll", EntryPoint = "?_invalid_parameter@@YAXPEBG00III@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("mscoree.dll", EntryPoint = "??4exception@std@@QEAAAEAV01@AEBV01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, std.exception* p1);

    [DllImport("mscoree.dll", EntryPoint = "??1exception@std@@UEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* p0);

    [DllImport("mscoree.dll", EntryPoint = "?destroy@PropertyAttributePtr@NwProject@BridgeHead@SOLTEVEX_Revit_Exporter@@SAXPEAU123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseObject(void* p0);

    [DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ag* CreateRef(std.ag* p0, sbyte* p1);

    [DllImport("mscoree.dll", EntryPoint = "?as_c_str@?$LWideStringT@U_lock@@$00@std@@AEBAPEBGXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* AsWideCString(std.ah* p0);

    [DllImport("mscoree.dll", EntryPoint = "?copy@?$LStringT@U_lock@@$00@std@@QEBAPEADPEAD_J1@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, sbyte** p1);

    /// <summary>
    /// The copy constructors, Assign overloads and Construct overloads for attribute wrappers store
    /// the handle this returns for the source's handle. The source keeps its own handle, and each
    /// wrapper later passes its own stored handle to LiNwcAttributeDestroy.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcAttribute__Handle* LiNwcAttributeCreateRef(LcNwcAttribute__Handle* p0);

    /// <summary>
    /// The property, material, transform, URL and Nat64 attribute wrappers all release through this
    /// call. Each one reads its first field as an LcNwcAttribute__Handle*, whatever the wrapper's
    /// declared handle type.
    /// </summary>
    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcAttributeDestroy(LcNwcAttribute__Handle* p0);

    /// <summary>
    /// Construct(LcNwcPropertyAttribute*) writes the handle returned here straight into the
    /// object's first field, with no CreateRef step in between.
    /// </summary>
    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcPropertyAttribute__Handle* LiNwcPropertyAttributeCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Invert(LcLTransform3f* p0, LcLTransform3f* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MatrixNull(LcLMatrix4f* p0, a.bi* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AssignData(LcUData* p0, LcUData* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseWideString(char* p0);

    [DllImport("mscoree.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("mscoree.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("mscoree.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("mscoree.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("mscoree.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Bound to malloc in libc, the same library that delete binds to. Malloc returns null when it
    /// cannot allocate, so the result must be checked before it is written through.
    /// </summary>
    [DllImport("libc", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(ulong p0);

    /// <summary>
    /// The C++ runtime throw primitive raises the object at p0 as described by the throw
    /// information at p1, and it does not return to the caller.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("mscoree.dll", EntryPoint = "?exception@std@@QEAAAEAV01@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0);

    [DllImport("mscoree.dll", EntryPoint = "??0LWideString@std@@QEAA@PEBG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* ConstructString(std.ah* p0, char* p1);

    /// <summary>
    /// MarshalAs U1 reads the native return as a single byte, as for a C++ bool. Without it, the
    /// default four-byte BOOL marshalling would read extra bytes.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?empty@?$LWideStringT@U_lock@@$00@std@@QEBA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsEmpty(std.ah* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcNodeSetClassName(LcNwcNode__Handle* p0, char* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcNat64AttributeSetStableId(LcNwcNat64Attribute__Handle* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcNat64AttributeSetValue(LcNwcNat64Attribute__Handle* p0, ulong p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcNat64Attribute__Handle* LiNwcNat64AttributeCreate();

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGroupAddNode(LcNwcGroup__Handle* p0, LcNwcNode__Handle* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcNodeSetName(LcNwcNode__Handle* p0, char* p1);

    /// <summary>
    /// CopyConstruct(LcNwcNode*) and ConstructElement(std.dj*, ...) use this to give a new node
    /// slot its own handle based on the source node's handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcNode__Handle* LiNwcNodeCreateRef(LcNwcNode__Handle* p0);

    /// <summary>
    /// Nodes, groups and geometry are all released through this call. Each of them reads its first
    /// field as an LcNwcNode__Handle*.
    /// </summary>
    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcNodeDestroy(LcNwcNode__Handle* p0);

    /// <summary>
    /// Takes the same three coordinates as TriangleVertex. StreamMesh sends only triangle vertices
    /// and does not call this.
    /// </summary>
    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGeometryStreamLineVertex(LcNwcGeomStream__Handle* p0, double p1, double p2, double p3);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGeometryStreamEnd(LcNwcGeomStream__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGeometryStreamTriangleVertex(LcNwcGeomStream__Handle* p0, double p1, double p2, double p3);

    /// <summary>
    /// StreamMesh calls Begin with a flags word of 0u, then the vertex calls, then End. The
    /// vertices must come between those two calls.
    /// </summary>
    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGeometryStreamBegin(LcNwcGeomStream__Handle* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetAt(LcUInt32Vector* p0, int p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AssignBuffer(LcUWideStringBuffer* p0, char* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetNameEnum(LcNwcData__Handle* p0, char* p1, sbyte* p2, int p3);

    /// <summary>
    /// LogAnsi, LogWide and LogInt back the three Write overloads for LcUErrorLogStream. They take
    /// a narrow string, a wide string and an int respectively.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LogAnsi(sbyte* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LogWide(char* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LogInt(int p0);

    /// <summary>
    /// This Win32 call sends a null-terminated wide string to an attached debugger. It has no
    /// visible effect when no debugger is listening.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "OutputDebugStringW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OutputDebugStringW(char* p0);

    /// <summary>
    /// The MarshalAs U2 on the char argument passes it as a two-byte unsigned value, matching a
    /// native wide character.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?copy@?$LWideStringT@U_lock@@$00@std@@QEAAPEG_KPEBGNI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Concat(std.ah* p0, std.ah* p1, [MarshalAs(UnmanagedType.U2)] char p2);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcPropertyAttributeAddProperty(LcNwcPropertyAttribute__Handle* p0, char* p1, sbyte* p2, LcNwcData__Handle* p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LtNwcDataType__tag LiNwcDataGetType(LcNwcData__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetWideString(LcNwcData__Handle* p0, char* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetBoolean(LcNwcData__Handle* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetInt32(LcNwcData__Handle* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetFloat(LcNwcData__Handle* p0, double p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataDestroy(LcNwcData__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcData__Handle* LiNwcDataCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcAttributeSetClassName(LcNwcAttribute__Handle* p0, char* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void InitializeBuffer(LcUWideStringBuffer* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBuffer(LcUWideStringBuffer* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ResizeVector(LcUInt32Vector* p0, int p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyVector(LcUInt32Vector* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* LiNwcApiFindName(sbyte* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcGroup__Handle* LiNwcGroupCreate();

    [DllImport("mscoree.dll", EntryPoint = "??0LWideString@std@@QEAA@PEAD0009@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Concat(std.ah* p0, std.ah* p1, char* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGroupSetComposite(LcNwcGroup__Handle* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGroupSetInsert(LcNwcGroup__Handle* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGroupSetLayer(LcNwcGroup__Handle* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcNodeAddAttribute(LcNwcNode__Handle* p0, LcNwcAttribute__Handle* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LiNwcPropertyAttributeSize(LcNwcPropertyAttribute__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcTransform__Handle* LiNwcTransformCreateAffine(double* p0, int p1);

    /// <summary>
    /// The C runtime memmove_s takes the destination, the destination size in bytes, the source and
    /// a byte count. It copies correctly when the ranges overlap, and returns zero on success or a
    /// nonzero error code when the count exceeds the destination size.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memmove_s(void* p0, ulong p1, void* p2, ulong p3);

    /// <summary>
    /// Bound to wcslen, which counts the wide characters before the terminator, not bytes. For
    /// example, L"abc" gives 3; doubling the result gives the byte count without the terminator.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "wcslen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong WideLength(char* p0);

    [DllImport("mscoree.dll", EntryPoint = "compare", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool WideEquals(ushort* p0, ushort* p1);

    [DllImport("mscoree.dll", EntryPoint = "?_Tidy@?$basic_ios@DU?$char_traits@D@std@@@std@@IEAAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StreamFailed(std.ios_base* p0);

    [DllImport("mscoree.dll", EntryPoint = "?pcount@?$basic_ios@DU?$char_traits@D@std@@@std@@QEBAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StreamCount(std.ios_base* p0);

    [DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long StreamPosition(std.ios_base* p0);

    [DllImport("mscoree.dll", EntryPoint = "?pos_type@?$basic_ios@DU?$char_traits@D@std@@@std@@QEAAJJ@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long StreamPosition(std.ios_base* p0, long p1);

    [DllImport("mscoree.dll", EntryPoint = "?lfwd@?$RevertibleT@Ulock_type@?$StlAllocT@_JV?$StlLockT@$0A@@fpos@stdext@@D@stdext@@V12@@stdext@@AEAA?AETypeName@std@@Vlock_type@std@@Ulock_pos_type@2@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStream(std.dd* p0);

    [DllImport("mscoree.dll", EntryPoint = "?copy@?$LWideStringT@U_lock@@$00@std@@QEBA?AU12@I@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Append(std.ah* p0, std.ah* p1);

    [DllImport("mscoree.dll", EntryPoint = "??4LWideString@std@@QEAAAEAU01@AEBU01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Append(std.ah* p0, char* p1);

    [DllImport("mscoree.dll", EntryPoint = "?take@?$LWideStringT@U_lock@@$00@std@@QEAAEAU12@PEAG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* Append(std.ah* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("mscoree.dll", EntryPoint = "?grow@?$StlVectorT@_JV?$StlAllocT@_J$0A@U_lock@@_N@stdext@@@std@@AEAA_N_K_N@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ea* Replace(std.ah* p0, std.ea* p1, std.ea p2, std.ea p3);

    [DllImport("mscoree.dll", EntryPoint = "?release@?$RevertibleT@Ulock_type@?$StlAllocT@_JV?$StlLockT@$0A@@fpos@stdext@@D@stdext@@V12@@stdext@@AEAAXAETypeName@std@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Reset(std.ah* p0);

    [DllImport("mscoree.dll", EntryPoint = "?assign@?$RevertibleT@Ulock_type@?$StlAllocT@_JV?$StlLockT@$0A@@fpos@stdext@@D@stdext@@V12@@stdext@@QEAAXAEBV12@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ea* Compare(std.ah* p0, std.ea* p1);

    [DllImport("mscoree.dll", EntryPoint = "??1LWideString@std@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ea* Copy(std.ah* p0, std.ea* p1);

    [DllImport("mscoree.dll", EntryPoint = "?size@?$LWideStringT@U_lock@@$00@std@@QEBA_KXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong Size(std.ah* p0);

    [DllImport("mscoree.dll", EntryPoint = "?length@?$LWideStringT@U_lock@@$00@std@@QEBA_KXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong Length(std.ah* p0);

    [DllImport("mscoree.dll", EntryPoint = "?reserve@?$LWideStringT@U_lock@@$00@std@@QEAAX_K@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Reserve(std.ah* p0, ulong p1);

    [DllImport("mscoree.dll", EntryPoint = "?find_first_of@?$LWideStringT@U_lock@@$00@std@@QEBA_KG_K@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong FindFirstOf(std.ah* p0, [MarshalAs(UnmanagedType.U2)] char p1, ulong p2);

    [DllImport("mscoree.dll", EntryPoint = "?init_handler@Init@NwExport@@CAXPEAVlcNwcErrorHandler@FbxPluginSDK@@_N@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void InitHandler(std.aj* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("mscoree.dll", EntryPoint = "?instance@LErrorFilter@FbxPluginSDK@@SAPEAV12@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ai* GetInstance(std.aj* p0);

    [DllImport("mscoree.dll", EntryPoint = "??0LWideString@std@@QEAA@AEBU01@_K0@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ak* ConstructBuffer(std.ak* p0, int p1);

    [DllImport("mscoree.dll", EntryPoint = "??0fposn@stdext@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ak* ConstructEmptyBuffer(std.ak* p0);

    [DllImport("mscoree.dll", EntryPoint = "??2@YAPEAX_J@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.dd* ConstructStream(std.dd* p0, int p1, int p2);

    [DllImport("mscoree.dll", EntryPoint = "?StlAlloc@T@_lock@stdext@@SA?APETypeName@12@AEAV2312@V2312@1@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ah* ReadString(std.dd* p0, std.ah* p1);

    [DllImport("mscoree.dll", EntryPoint = "?m2cstr@LcStrUtils@FbxPluginSDK@@SAPEBGGPEAU_cvt_wstring@std@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* ToWideCString(std.ah* p0);

    [DllImport("mscoree.dll", EntryPoint = "?convert_to_byte@_cvt_wstring@std@@QEBAGG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort ConvertToByte(std.ai* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("mscoree.dll", EntryPoint = "?Tidy@_cvt_wstring@std@@IEAAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Tidy(std.ai* p0);

    [DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    public static extern unsafe char GetChar(std.aj* p0);

    [DllImport("mscoree.dll", EntryPoint = "?release@fpos@stdext@@QEAAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Release(std.ai* p0);

    [DllImport("mscoree.dll", EntryPoint = "?get_ptr@fpos@stdext@@QEBAPEADXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ak* GetPointer(std.aj* p0);

    [DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleasePosition(std.ak* p0);

    [DllImport("mscoree.dll", EntryPoint = "?to_bytes@_cvt_wstring@std@@QEBAPEADGPEBG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long ToBytes(std.ai* p0, char* p1, long p2);

    [DllImport("mscoree.dll", EntryPoint = "?IsGetPersistenceCachingSet@LcNwcApi@FbxPluginSDK@@SA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IsGetPersistenceCachingSet();

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneDestroy(LcNwcScene__Handle* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSavedViewDestroy(LcNwcSavedView__Handle* p0);

    /// <summary>
    /// The CRT _itow writes value p0 in radix p2 into buffer p1, with a terminator, and returns the
    /// buffer. For example, (255, buf, 16) gives "ff". The buffer must hold up to 33 wide
    /// characters for radix 2.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "_itow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* _itow(int p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewSetWorldUpVector(LcNwcView__Handle* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcView__Handle* LiNwcViewCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewDestroy(LcNwcView__Handle* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneSetCurrentView(LcNwcScene__Handle* p0, LcNwcView__Handle* p1);

    [DllImport("mscoree.dll", EntryPoint = "?reset@TempWString@std@@QEAAPEBGAEAV_cvt_wstring@2@PEBG@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ak* ResetBuffer(std.ak* p0, std.ah* p1);

    /// <summary>
    /// The C clock call returns processor time since process start in CLOCKS_PER_SEC units, or -1
    /// when that is unavailable. The difference between two calls gives an elapsed interval.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "clock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int clock();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double Determinant(LcLMatrix4f* p0);

    /// <summary>
    /// The standard C fclose returns 0 on success and EOF on failure. The stream pointer must not
    /// be used after the call in either case.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// The standard C fwrite returns how many whole items of size p1 were written. Any result below
    /// p2 means a write error or a full device.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "fwrite", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

    /// <summary>
    /// The standard C fopen takes a narrow path and a mode string, and returns null when the file
    /// cannot be opened.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "fopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LiNwcApiTerminate();

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* LiNwcSceneGetWriteStatusErrorMessage(LtNwcWriteStatus__tag p0, char* p1);

    /// <summary>
    /// LiNwcSceneWrite takes a scene handle and a wide path and returns a write status.
    /// LiNwcSceneGetWriteStatusErrorMessage takes such a status and a wide buffer and returns a
    /// wide string pointer.
    /// </summary>
    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LtNwcWriteStatus__tag LiNwcSceneWrite(LcNwcScene__Handle* p0, char* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LiNwcSceneGetNumChildren(LcNwcScene__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneSetLinearUnits(LcNwcScene__Handle* p0, LtNwcLinearUnits__tag p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneSetWorldUpVector(LcNwcScene__Handle* p0, double p1, double p2, double p3);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcScene__Handle* LiNwcSceneCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Attach(LcUWideString* p0, char* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern LtNwcApiStatus__tag LiNwcApiInitialise();

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcApiSetExporterName(sbyte* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcApiSetLicenseData(byte* p0, int p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LiNwcApiErrorInitialiseEx(int p0);

    /// <summary>
    /// Win32 GetSaveFileNameW fills the structure and returns nonzero when a file name was chosen,
    /// or zero on cancel or error. It is imported here from the library named win32stub.
    /// </summary>
    [DllImport("win32stub", EntryPoint = "GetSaveFileNameW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetSaveFileNameW(tagOFNW* p0);

    /// <summary>
    /// GetWindowLongW reads the window value at index p1. A zero result can be a real value or a
    /// failure; SetLastError lets the caller tell these apart.
    /// </summary>
    [DllImport("USER32.dll", EntryPoint = "GetWindowLongW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowLongW(HWND__* p0, int p1);

    /// <summary>
    /// SetWindowLongW returns the previous value at the index. As with GetWindowLongW, a zero
    /// return is told apart from failure only by the last error.
    /// </summary>
    [DllImport("USER32.dll", EntryPoint = "SetWindowLongW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetWindowLongW(HWND__* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LiNwcViewAlignFitAndUp();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LiNwcViewAlignUpDefault();

    /// <summary>
    /// Win32 MessageBoxW returns the identifier of the button pressed, or zero when the box could
    /// not be created. It is imported here from win32stub.
    /// </summary>
    [DllImport("win32stub", EntryPoint = "MessageBoxW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int LiNwcApiInvokeParameterEditorEx(int p0);

    /// <summary>
    /// Win32 GetKeyState sets the high bit when the key is down, so a negative short means pressed.
    /// The low bit reports the toggle state of keys such as Caps Lock.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetKeyState", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern short GetKeyState(int p0);

    /// <summary>
    /// Win32 GetDlgItem returns null when the dialog has no control with that identifier.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetDlgItem", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);

    [DllImport("user32.dll", EntryPoint = "LoadIconW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* LoadIconW(HINSTANCE__* p0, char* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneAddNode(LcNwcScene__Handle* p0, LcNwcNode__Handle* p1);

    [DllImport("user32.dll", EntryPoint = "SetWindowTextW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetWindowTextW(HWND__* p0, char* p1);

    /// <summary>
    /// WPARAM travels as ulong and LPARAM as long. What the long result means depends on the
    /// message sent.
    /// </summary>
    [DllImport("USER32.dll", EntryPoint = "SendMessageW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* LiNwcApiGetName(sbyte* p0, char* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneAddAttribute(LcNwcScene__Handle* p0, LcNwcAttribute__Handle* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcAttributeSetName(LcNwcAttribute__Handle* p0, char* p1);

    /// <summary>
    /// myFree and myMalloc are reached only through Free and Allocate. Both of those always pass
    /// LcUMemory.Alignment.Default, and Free also passes a fixed size of 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void myFree(void* p0, ulong p1, LcUMemory.Alignment p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* myMalloc(ulong p0, LcUMemory.Alignment p1);

    [DllImport("msvcrt.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* NativeAlloc(ulong p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcGeometryCloseStream(LcNwcGeometry__Handle* p0, LcNwcGeomStream__Handle* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcGeomStream__Handle* LiNwcGeometryOpenStream(LcNwcGeometry__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcGeometry__Handle* LiNwcGeometryCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcUVoidPtrVector* Add(LcUVoidPtrVector* p0, LcUVoidPtrVector* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Clear(LcUVoidPtrVector* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void Destroy(LcOaBase* p0);

    [DllImport("mscoree.dll", EntryPoint = "?createRef@NodePtr@NwProject@BridgeHead@SOLTEVEX_Revit_Exporter@@SAPEAU123@PEAU123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ag* CreateRef(std.ag* p0);

    [DllImport("mscoree.dll", EntryPoint = "?assign@NodePtr@NwProject@BridgeHead@SOLTEVEX_Revit_Exporter@@SAAEAPEAUNode@123@AEAPEAU4123@PEAU123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ag* AssignNode(std.ag* p0, std.ag* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcData__Handle* LiNwcDataCreateCopy(LcNwcData__Handle* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReadRegistry(sbyte* p0, sbyte* p1, int p2, LcUSysRegistry.Mode p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* LiNwcDataGetWideString(LcNwcData__Handle* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AppendToBuffer(LcUWideStringBuffer* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AppendToBuffer(LcUWideStringBuffer* p0, char* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double LiNwcDataGetFloat(LcNwcData__Handle* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetLinearFloat(LcNwcData__Handle* p0, double p1);

    [DllImport("mscoree.dll", EntryPoint = "?createCopy@NodePtr@NwProject@BridgeHead@SOLTEVEX_Revit_Exporter@@SA?AU123@AEBU123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ag* CreateCopy(std.ag* p0, std.ag* p1, std.ag* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcDataSetName(LcNwcData__Handle* p0, char* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AssignBuffer(LcUWideStringBuffer* p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CopyToBuffer(LcUStringBuffer* p0, sbyte* p1, int p2);

    [DllImport("mscoree.dll", EntryPoint = "?compare@?$LWideStringT@U_lock@@$00@std@@QEBAHPEAD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringEquals(std.ah* p0, std.ah* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcMaterial__Handle* LiNwcMaterialCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSceneAddSavedView(LcNwcScene__Handle* p0, LcNwcSavedView__Handle* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcFolderViewAddSavedView(LcNwcFolderView__Handle* p0, LcNwcSavedView__Handle* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcSavedViewSetName(LcNwcSavedView__Handle* p0, char* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcFolderView__Handle* LiNwcFolderViewCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewAlignUp(LcNwcView__Handle* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewPointAt(LcNwcView__Handle* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewSetPosition(LcNwcView__Handle* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewSetHeightField(LcNwcView__Handle* p0, double p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcViewSetProjection(LcNwcView__Handle* p0, LtNwcProjection__tag p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* LiNwcSceneGetLinearUnitAbbreviation(LtNwcLinearUnits__tag p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double LiNwcSceneConvertLinearUnit(double p0, LtNwcLinearUnits__tag p1, LtNwcLinearUnits__tag p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcURLAttributeAddURL(LcNwcURLAttribute__Handle* p0, char* p1, char* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcNwcURLAttribute__Handle* LiNwcURLAttributeCreate();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcFolderViewDestroy(LcNwcFolderView__Handle* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MatrixReset(LcLMatrix4f* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LiNwcDataGetNameEnum(LcNwcData__Handle* p0, sbyte* p1, char** p2, int* p3);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LiNwcDataGetBoolean(LcNwcData__Handle* p0);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LiNwcApiGetParameter(int p0, LcNwcData__Handle* p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcMaterialSetTransparency(LcNwcMaterial__Handle* p0, double p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcMaterialSetShininess(LcNwcMaterial__Handle* p0, double p1);

    [DllImport("sceneapi", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcMaterialSetDiffuseColor(LcNwcMaterial__Handle* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LiNwcMaterialSetEmissiveColor(LcNwcMaterial__Handle* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetLine(LcLLine3f* p0, LcLPos3f* p1, LcLUnitVec3f* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LcLPos3f* Premultiply(LcLPos3f* p0, LcLPos3f* p1, LcLMatrix4f* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double LengthSquared(LcLVec3f* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double SetUnitVector(LcLUnitVec3f* p0, double p1, double p2, double p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    [DllImport("msvcrt.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Win32 Sleep suspends the calling thread for at least the given number of milliseconds.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Initialize calls this two-argument form with the message from GetMessage and the caught
    /// exception, or null. Under DllImport's default character set, the string is passed as a
    /// narrow string.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?fatal@LicenseException@DMU@NwExport@@SAXPEBDPEAV?$exception@XZ@std@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Fatal(string p0, Exception p1);

    [DllImport("mscoree.dll", EntryPoint = "?fatal@LicenseException@DMU@NwExport@@SAXPEBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Fatal(string p0);

    [DllImport("mscoree.dll", EntryPoint = "?throw_bad_alloc@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseError();

    /// <summary>
    /// CleanupOnFailure calls this to pair the original failure with one raised during cleanup. The
    /// second argument is null when cleanup threw an object that is not an Exception.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?_set_new_mode@@YA?AW4_PNH_MODE@@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChainException(Exception p0, Exception p1);

    /// <summary>
    /// The delegate is marshalled as a native function pointer, which the garbage collector does
    /// not track. It must stay referenced from managed code for as long as native code can call it.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "?set_terminate@@YAP6AXXZP6AXXZ@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterHandler(EventHandler p0);

    /// <summary>
    /// The CRT _cexit runs registered exit processing without ending the process. OnModuleExit
    /// calls it before resetting the startup state.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("mscoree.dll", EntryPoint = "?__FrameUnwindFilter@std@@YAHPEAU_EXCEPTION_POINTERS@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("mscoree.dll", EntryPoint = "?terminate@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// _encode_pointer and _decode_pointer are inverses, so a stored value must be decoded before
    /// it is called or dereferenced. _encoded_null gives the encoded form of null for comparisons.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("msvcrt.dll", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("msvcrt.dll", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Returns b in both cases. After a call with bit 0 set, that address refers to freed storage
    /// and must not be dereferenced.
    /// </summary>
    internal unsafe static void* ScalarDeletingDestructor(LcNwcPropertyAttribute* b, uint flags)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
        // Bit 0 of flags says whether the memory is freed as well. With it clear, only the native
        // handle is released and the storage stays with the caller, as for objects embedded in
        // arrays or on the stack.
        if ((flags & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Performs the same handle release as the scalar deleting destructor without the free. It
    /// suits wrappers whose storage belongs to a container or a stack frame.
    /// </summary>
    internal unsafe static void Destruct(LcNwcPropertyAttribute* b)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
    }

    /// <summary>
    /// Delegates the whole teardown to abi, passing the object as a std.ba*.
    /// </summary>
    internal unsafe static void Destruct(std.bd* b)
    {
        abi((std.ba*)b);
    }

    /// <summary>
    /// b is uninitialised storage here, so no earlier handle is destroyed. Assign(LcNwcMaterial*)
    /// differs: it releases b's old handle first.
    /// </summary>
    [SpecialName]
    internal unsafe static LcNwcMaterial* CopyConstruct(LcNwcMaterial* b, LcNwcMaterial* other)
    {
        LcNwcAttribute__Handle* handle = *(LcNwcAttribute__Handle**)other;
        *(LcNwcAttribute__Handle**)b = LiNwcAttributeCreateRef(handle);
        return b;
    }

    internal unsafe static void Destruct(LcNwcMaterial* b)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
    }

    /// <summary>
    /// Returns the node's own address retyped, so the result equals _Pnode. The node's first field
    /// is then read and written as a pointer to another node.
    /// </summary>
    internal unsafe static std.bg._Node** GetNodeAddress(std.bg._Node* _Pnode)
    {
        return (std.bg._Node**)_Pnode;
    }

    /// <summary>
    /// Frees one block through delete. The container b and the count are ignored, so any count
    /// releases the same single allocation.
    /// </summary>
    internal unsafe static void Deallocate(std.bh* b, std.bg._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// This overload ignores both pointers. The ConstructElement methods call it with the same slot
    /// twice when construction throws.
    /// </summary>
    internal unsafe static void delete(void* b, void* d)
    {
    }

    /// <summary>
    /// Starts a new property attribute from a fresh native handle. The handle goes into the same
    /// first field that Destruct later reads as an attribute handle.
    /// </summary>
    internal unsafe static LcNwcPropertyAttribute* Construct(LcNwcPropertyAttribute* b)
    {
        *(LcNwcPropertyAttribute__Handle**)b = LiNwcPropertyAttributeCreate();
        return b;
    }

    /// <summary>
    /// Passes the wide-string pointer stored in the first field to ReleaseWideString. That field
    /// was set by Attach in Construct(LcUWideString*, char*).
    /// </summary>
    internal unsafe static void Destruct(LcUWideString* b)
    {
        ReleaseWideString(*(char**)b);
    }

    /// <summary>
    /// A transform is released as an attribute: its first field is read as an
    /// LcNwcAttribute__Handle*.
    /// </summary>
    internal unsafe static void Destruct(LcNwcTransform* b)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
    }

    /// <summary>
    /// A group is released as a node: its first field is read as an LcNwcNode__Handle* for
    /// LiNwcNodeDestroy.
    /// </summary>
    internal unsafe static void Destruct(LcNwcGroup* b)
    {
        LiNwcNodeDestroy(*(LcNwcNode__Handle**)b);
    }

    /// <summary>
    /// A URL attribute is released as an attribute, through the same call used for every other
    /// attribute wrapper.
    /// </summary>
    internal unsafe static void Destruct(LcNwcURLAttribute* b)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
    }

    /// <summary>
    /// Dispatches on runtime type, testing Element, Solid, Curve, Instance and Mesh in that order,
    /// and the first successful cast wins. For example, a Mesh fails four casts and then goes to
    /// AddMesh. A null pGeom fails every cast and the final null check, so it adds nothing and
    /// throws nothing.
    /// </summary>
    internal unsafe static void AddGeometry(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.GeometryObject pGeom, MidaNo.StateDictionary states)
    {
        Autodesk.Revit.Geometry.Element element = pGeom as Autodesk.Revit.Geometry.Element;
        if (element != null)
        {
            AddGeometryElement(tree, element, states);
        }
        else
        {
            Autodesk.Revit.Geometry.Solid solid = pGeom as Autodesk.Revit.Geometry.Solid;
            if (solid != null)
            {
                AddSolid(tree, solid, states);
            }
            else
            {
                Autodesk.Revit.Geometry.Curve curve = pGeom as Autodesk.Revit.Geometry.Curve;
                if (curve != null)
                {
                    AddCurve(tree, curve, states);
                }
                else
                {
                    Autodesk.Revit.Geometry.Instance instance = pGeom as Autodesk.Revit.Geometry.Instance;
                    if (instance != null)
                    {
                        AddInstance(tree, instance, states);
                    }
                    else
                    {
                        Autodesk.Revit.Geometry.Mesh mesh = pGeom as Autodesk.Revit.Geometry.Mesh;
                        if (mesh != null)
                        {
                            AddMesh(tree, mesh, states);
                        }
                        else if (pGeom != null)
                        {
                            // Reached only for a non-null object of any other type. The message
                            // ends with the runtime type's short name; for a type named X it reads
                            // "Unrecognised geometry type: X".
                            throw new Exception("Unrecognised geometry type: " + pGeom.GetType().Name);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Releases b's current handle before storing one based on other's handle, so the handle b held
    /// is not left behind. b must therefore already hold a valid handle, unlike in Construct.
    /// </summary>
    internal unsafe static LcNwcPropertyAttribute* Assign(LcNwcPropertyAttribute* b, LcNwcPropertyAttribute* other)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
        LcNwcAttribute__Handle* handle = *(LcNwcAttribute__Handle**)other;
        *(LcNwcAttribute__Handle**)b = LiNwcAttributeCreateRef(handle);
        return b;
    }

    internal unsafe static LcNwcMaterial* Assign(LcNwcMaterial* b, LcNwcMaterial* other)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
        LcNwcAttribute__Handle* handle = *(LcNwcAttribute__Handle**)other;
        *(LcNwcAttribute__Handle**)b = LiNwcAttributeCreateRef(handle);
        return b;
    }

    /// <summary>
    /// This is the copy-construction counterpart of Assign. b is fresh storage, so nothing is
    /// released before the new handle is stored.
    /// </summary>
    [SpecialName]
    internal unsafe static LcNwcPropertyAttribute* Construct(LcNwcPropertyAttribute* b, LcNwcPropertyAttribute* other)
    {
        LcNwcAttribute__Handle* handle = *(LcNwcAttribute__Handle**)other;
        *(LcNwcAttribute__Handle**)b = LiNwcAttributeCreateRef(handle);
        return b;
    }

    /// <summary>
    /// Emits every triangle of the mesh as a triangle vertex triple, in mesh order, with vertices
    /// 0, 1 and 2. For example, a mesh with 2 triangles makes 6 TriangleVertex calls between one
    /// Begin and one End. Coordinates pass through unchanged, with no transform applied. A mesh
    /// with 0 triangles still produces a Begin followed straight by an End.
    /// </summary>
    internal unsafe static void StreamMesh(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Mesh mesh, LcNwcGeometryStream* stream)
    {
        // The stream handle is read again from the wrapper's first field on each call, rather than
        // kept in a local.
        LiNwcGeometryStreamBegin(*(LcNwcGeomStream__Handle**)stream, 0u);
        int triangleCount = mesh.NumTriangles;
        for (int triangleIndex = 0; triangleIndex < triangleCount; triangleIndex++)
        {
            Autodesk.Revit.Geometry.MeshTriangle triangle = mesh.get_Triangle(triangleIndex);
            // The three vertex calls for one triangle are consecutive, so each group of three
            // calls forms one triangle and the order must not be split or reordered.
            for (int vertexIndex = 0; vertexIndex < 3; vertexIndex++)
            {
                Autodesk.Revit.Geometry.XYZ vertex = triangle.get_Vertex(vertexIndex);
                LiNwcGeometryStreamTriangleVertex(*(LcNwcGeomStream__Handle**)stream, vertex.X, vertex.Y, vertex.Z);
            }
        }
        LiNwcGeometryStreamEnd(*(LcNwcGeomStream__Handle**)stream);
    }

    /// <summary>
    /// A Nat64 attribute is released through the generic attribute destroy, like the other
    /// attribute wrappers.
    /// </summary>
    internal unsafe static void Destruct(LcNwcNat64Attribute* b)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
    }

    /// <summary>
    /// Delegates the whole teardown to aec.
    /// </summary>
    internal unsafe static void Destruct(std.cz* b)
    {
        aec(b);
    }

    /// <summary>
    /// Delegates the whole teardown to aej.
    /// </summary>
    internal unsafe static void Destruct(std.da* b)
    {
        aej(b);
    }

    /// <summary>
    /// Owns at most one heap GroupTree, whose pointer is stored in the first field. When that
    /// pointer is null, the call does nothing.
    /// </summary>
    internal unsafe static void Destruct(std.df* b)
    {
        MidaNo.GroupTree* tree = *(MidaNo.GroupTree**)b;
        if (tree != null)
        {
            // ReleaseGroup tears down the tree's contents before its memory is freed, and the order must
            // stay this way.
            ReleaseGroup(tree);
            delete((void*)tree);
        }
    }

    /// <summary>
    /// Frees a node block through delete. It does not call LiNwcNodeDestroy, so element handles
    /// must already have been released.
    /// </summary>
    internal unsafe static void Deallocate(std.dj* b, LcNwcNode* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Frees only the array of GroupTree pointers. The trees they point to are not torn down here.
    /// </summary>
    internal unsafe static void Deallocate(std.di* b, MidaNo.GroupTree** _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Frees a block of property attribute slots. DestroyElement is what releases each slot's
    /// handle, so that must happen before this call.
    /// </summary>
    internal unsafe static void Deallocate(std.dk* b, LcNwcPropertyAttribute* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void ConstructElement(std.dj* b, LcNwcNode* _Ptr, LcNwcNode* _Val)
    {
        void* pointer = (void*)_Ptr;
        LcNwcNode* target = _Ptr;
        // constructed is set only after construction succeeds. If LiNwcNodeCreateRef throws, the finally
        // block passes the slot to the two-argument delete, which has an empty body, so the
        // storage stays owned by the container.
        bool constructed = false;
        try
        {
            // A null _Ptr constructs nothing yet still counts as success, so the failure path does
            // not run.
            if (_Ptr != null)
            {
                LcNwcNode__Handle* handle = *(LcNwcNode__Handle**)_Val;
                *(LcNwcNode__Handle**)_Ptr = LiNwcNodeCreateRef(handle);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, pointer);
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the node overload, for property attributes. The slot gets its
    /// own handle from LiNwcAttributeCreateRef, based on _Val's handle, and _Val is not changed.
    /// </summary>
    internal unsafe static void ConstructElement(std.dk* b, LcNwcPropertyAttribute* _Ptr, LcNwcPropertyAttribute* _Val)
    {
        void* pointer = (void*)_Ptr;
        LcNwcPropertyAttribute* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                LcNwcAttribute__Handle* handle = *(LcNwcAttribute__Handle**)_Val;
                *(LcNwcAttribute__Handle**)_Ptr = LiNwcAttributeCreateRef(handle);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, pointer);
            }
        }
    }

    /// <summary>
    /// Releases the element's handle but not its storage. The container frees that storage
    /// separately through Deallocate(std.dk*).
    /// </summary>
    internal unsafe static void DestroyElement(std.dk* b, LcNwcPropertyAttribute* _Ptr)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)_Ptr);
    }

    /// <summary>
    /// The node copy constructor: fresh storage b receives a handle created from other's handle,
    /// and other keeps its own.
    /// </summary>
    [SpecialName]
    internal unsafe static LcNwcNode* CopyConstruct(LcNwcNode* b, LcNwcNode* other)
    {
        LcNwcNode__Handle* handle = *(LcNwcNode__Handle**)other;
        *(LcNwcNode__Handle**)b = LiNwcNodeCreateRef(handle);
        return b;
    }

    /// <summary>
    /// Returns b so Write calls can be chained. b is neither read nor written; the text goes
    /// straight to LogAnsi.
    /// </summary>
    internal unsafe static LcUErrorLogStream* Write(LcUErrorLogStream* b, sbyte* s)
    {
        LogAnsi(s);
        return b;
    }

    /// <summary>
    /// The wide-string form of Write, forwarding to LogWide and returning b for chaining.
    /// </summary>
    internal unsafe static LcUErrorLogStream* Write(LcUErrorLogStream* b, char* s)
    {
        LogWide(s);
        return b;
    }

    /// <summary>
    /// The integer form of Write, forwarding d to LogInt unchanged and returning b.
    /// </summary>
    internal unsafe static LcUErrorLogStream* Write(LcUErrorLogStream* b, int d)
    {
        LogInt(d);
        return b;
    }

    /// <summary>
    /// Forwards both names and the data handle unchanged. The data is passed as a raw handle, not
    /// as an LcNwcData wrapper.
    /// </summary>
    internal unsafe static void AddProperty(LcNwcPropertyAttribute* b, char* user_name, sbyte* internal_name, LcNwcData__Handle* property)
    {
        LiNwcPropertyAttributeAddProperty(*(LcNwcPropertyAttribute__Handle**)b, user_name, internal_name, property);
    }

    /// <summary>
    /// This group of LcNwcData helpers reads the first field as the data handle and forwards it to
    /// the matching call. They add no checks of their own.
    /// </summary>
    internal unsafe static LtNwcDataType__tag GetDataType(LcNwcData* b)
    {
        return LiNwcDataGetType(*(LcNwcData__Handle**)b);
    }

    internal unsafe static void SetWideString(LcNwcData* b, char* value)
    {
        LiNwcDataSetWideString(*(LcNwcData__Handle**)b, value);
    }

    /// <summary>
    /// Passes value on as given. It is SetData(bool, ...) that maps true and false to 1 and 0.
    /// </summary>
    internal unsafe static void SetBoolean(LcNwcData* b, int value)
    {
        LiNwcDataSetBoolean(*(LcNwcData__Handle**)b, value);
    }

    internal unsafe static void SetInt32(LcNwcData* b, int value)
    {
        LiNwcDataSetInt32(*(LcNwcData__Handle**)b, value);
    }

    internal unsafe static void SetFloat(LcNwcData* b, double value)
    {
        LiNwcDataSetFloat(*(LcNwcData__Handle**)b, value);
    }

    /// <summary>
    /// Forwards the user-visible name and the internal name unchanged to the class-name setter.
    /// </summary>
    internal unsafe static void SetClassName(LcNwcAttribute* b, char* user_name, sbyte* internal_name)
    {
        LiNwcAttributeSetClassName(*(LcNwcAttribute__Handle**)b, user_name, internal_name);
    }

    /// <summary>
    /// Stores the handle returned by LiNwcAttributeCreateRef on the caller's handle, not the
    /// caller's handle itself. Later destruction therefore passes that returned handle, not the one
    /// the caller supplied.
    /// </summary>
    internal unsafe static LcNwcPropertyAttribute* Construct(LcNwcPropertyAttribute* b, LcNwcPropertyAttribute__Handle* handle)
    {
        *(LcNwcAttribute__Handle**)b = LiNwcAttributeCreateRef((LcNwcAttribute__Handle*)handle);
        return b;
    }

    /// <summary>
    /// The int is forwarded as given and not normalised, so for example 2 reaches the native call
    /// as 2, not 1. The same holds for SetInsert and SetLayer.
    /// </summary>
    internal unsafe static void SetComposite(LcNwcGroup* group, int on)
    {
        LiNwcGroupSetComposite(*(LcNwcGroup__Handle**)group, on);
    }

    internal unsafe static void SetInsert(LcNwcGroup* group, int on)
    {
        LiNwcGroupSetInsert(*(LcNwcGroup__Handle**)group, on);
    }

    internal unsafe static void SetLayer(LcNwcGroup* group, int on)
    {
        LiNwcGroupSetLayer(*(LcNwcGroup__Handle**)group, on);
    }

    /// <summary>
    /// Returns the native size result unchanged. The wrapper does no caching.
    /// </summary>
    internal unsafe static int GetSize(LcNwcPropertyAttribute* b)
    {
        return LiNwcPropertyAttributeSize(*(LcNwcPropertyAttribute__Handle**)b);
    }

    /// <summary>
    /// Releases a plain node's handle. Groups and geometry use the same call through their own
    /// Destruct overloads.
    /// </summary>
    internal unsafe static void Destruct(LcNwcNode* b)
    {
        LiNwcNodeDestroy(*(LcNwcNode__Handle**)b);
    }

    /// <summary>
    /// Overwrites the first field with a new transform handle without releasing any earlier one, so
    /// b should be fresh storage. The matrix pointer and the reverses flag pass through unchanged.
    /// </summary>
    internal unsafe static LcNwcTransform* CreateAffine(LcNwcTransform* b, double* matrix, int reverses)
    {
        *(LcNwcTransform__Handle**)b = LiNwcTransformCreateAffine(matrix, reverses);
        return b;
    }

    /// <summary>
    /// Treats the start of the exception object as the string it holds: DestroyString runs on it
    /// before the optional free chosen by bit 0 of flags. It returns b either way.
    /// </summary>
    internal unsafe static void* ScalarDeletingDestructor(MidaNo.LcRevitException* b, uint flags)
    {
        DestroyString((std.ah*)b);
        if ((flags & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Uses the same retyping as the other GetNodeAddress overloads: the result equals _Pnode.
    /// </summary>
    internal unsafe static std.ev._Node** GetNodeAddress(std.ev._Node* _Pnode)
    {
        return (std.ev._Node**)_Pnode;
    }

    /// <summary>
    /// Frees a single list node. The count argument is ignored.
    /// </summary>
    internal unsafe static void Deallocate(std.ey* b, std.ev._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Returns 1 for a null pointer or an empty string, and 0 otherwise. Only the first character
    /// is read: for example, "" gives 1 and "a" gives 0, and no length is computed.
    /// </summary>
    internal unsafe static int IsNullOrEmpty(char* s)
    {
        int result;
        if (s != null && *s != '\0')
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Reads the scene handle from the first field and returns the native child count as is.
    /// </summary>
    internal unsafe static int GetNumChildren(LcNwcScene* b)
    {
        return LiNwcSceneGetNumChildren(*(LcNwcScene__Handle**)b);
    }

    /// <summary>
    /// Returns the stored handle itself. No reference is created, unlike the CreateRef-based
    /// copies, so the result stays tied to this scene object.
    /// </summary>
    internal unsafe static LcNwcScene__Handle* GetHandle(LcNwcScene* b)
    {
        return *(LcNwcScene__Handle**)b;
    }

    /// <summary>
    /// Passes the three components through as given, without normalising them.
    /// </summary>
    internal unsafe static void SetWorldUpVector(LcNwcScene* b, double x, double y, double z)
    {
        LiNwcSceneSetWorldUpVector(*(LcNwcScene__Handle**)b, x, y, z);
    }

    /// <summary>
    /// Zeroes the pointer-sized first field before Attach. That way Attach starts from an empty
    /// pointer rather than leftover bytes in fresh storage.
    /// </summary>
    internal unsafe static LcUWideString* Construct(LcUWideString* b, char* s)
    {
        *(long*)b = 0L;
        Attach(b, s);
        return b;
    }

    /// <summary>
    /// Always passes 8 as the size with Default alignment, whatever was allocated. For example, a
    /// block from Allocate(64) is still released with size 8.
    /// </summary>
    internal unsafe static void Free(void* p)
    {
        myFree(p, 8ul, LcUMemory.Alignment.Default);
    }

    /// <summary>
    /// Pairs with Free, not with delete. Both go through the myMalloc/myFree pair with Default
    /// alignment.
    /// </summary>
    internal unsafe static void* Allocate(ulong size)
    {
        return myMalloc(size, LcUMemory.Alignment.Default);
    }

    /// <summary>
    /// Forwards the wide name to the attribute's handle. The wrapper does not copy or keep the
    /// string.
    /// </summary>
    internal unsafe static void SetName(LcNwcAttribute* b, char* name)
    {
        LiNwcAttributeSetName(*(LcNwcAttribute__Handle**)b, name);
    }

    /// <summary>
    /// Geometry is released as a node: its first field is read as an LcNwcNode__Handle*.
    /// </summary>
    internal unsafe static void Destruct(LcNwcGeometry* b)
    {
        LiNwcNodeDestroy(*(LcNwcNode__Handle**)b);
    }

    /// <summary>
    /// This is a pure reinterpretation that returns the same address. NwGeom must therefore begin
    /// with the LcNwcGeometry layout, a handle in its first field.
    /// </summary>
    internal unsafe static LcNwcGeometry* AsGeometry(MidaNo.NwGeom* b)
    {
        return (LcNwcGeometry*)b;
    }

    /// <summary>
    /// Delegates to DestroyString with the object cast to std.ah*.
    /// </summary>
    internal unsafe static void Destruct(std.de* b)
    {
        DestroyString((std.ah*)b);
    }

    /// <summary>
    /// Delegates the whole teardown to aiy.
    /// </summary>
    internal unsafe static void Destruct(std.db* b)
    {
        aiy(b);
    }

    /// <summary>
    /// Frees one list node through delete. The container and the count are not used.
    /// </summary>
    internal unsafe static void Deallocate(std.fo* b, std.fn._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the node pointer itself, so both slots then point at the same node. A null _Ptr skips
    /// the write, leaving _Val unread.
    /// </summary>
    internal unsafe static void ConstructElement(std.fp* b, std.fn._Node** _Ptr, std.fn._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal unsafe static void ConstructElement(std.fi* b, MidaNo.NwProperties.NamedData* _Ptr, MidaNo.NwProperties.NamedData* _Val)
    {
        void* pointer = (void*)_Ptr;
        MidaNo.NwProperties.NamedData* target = _Ptr;
        bool constructed = false;
        // CopyNamedData copies _Val into the slot. If it throws, constructed stays false and the slot goes to
        // the no-op delete.
        try
        {
            // A null _Ptr leaves _Val unread and still marks construction as done.
            if (_Ptr != null)
            {
                CopyNamedData(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, pointer);
            }
        }
    }

    /// <summary>
    /// A pure reinterpretation: the returned pointer has the same address as b.
    /// </summary>
    internal unsafe static std.em* AsWarnings(MidaNo.RevitWarnings* b)
    {
        return (std.em*)b;
    }

    /// <summary>
    /// Frees one list node through delete. The count is ignored.
    /// </summary>
    internal unsafe static void Deallocate(std.ew* b, std.eu._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the pointer value only. The two slots then share one node.
    /// </summary>
    internal unsafe static void ConstructElement(std.ex* b, std.eu._Node** _Ptr, std.eu._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Always returns true. The result carries no status from the native call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetData(int value, LcNwcData* pData)
    {
        LiNwcDataSetInt32(*(LcNwcData__Handle**)pData, value);
        return true;
    }

    /// <summary>
    /// Maps true to 1 and false to 0 before the call; for example, SetData(false, d) sends 0.
    /// Always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetData([MarshalAs(UnmanagedType.U1)] bool value, LcNwcData* pData)
    {
        LiNwcDataSetBoolean(*(LcNwcData__Handle**)pData, value ? 1 : 0);
        return true;
    }

    /// <summary>
    /// Forwards the double unchanged and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetData(double value, LcNwcData* pData)
    {
        LiNwcDataSetFloat(*(LcNwcData__Handle**)pData, value);
        return true;
    }

    /// <summary>
    /// Releases the URL attribute's handle, then frees the storage only when bit 0 of flags is set.
    /// Returns b either way.
    /// </summary>
    internal unsafe static void* ScalarDeletingDestructor(LcNwcURLAttribute* b, uint flags)
    {
        LiNwcAttributeDestroy(*(LcNwcAttribute__Handle**)b);
        if ((flags & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    internal unsafe static void* ScalarDeletingDestructor(std.bj* b, uint flags)
    {
        // The object is torn down through alh before the optional free selected by bit 0 of flags.
        alh((std.gf*)b);
        if ((flags & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Delegates to DestroyString with the object cast to std.ah*.
    /// </summary>
    internal unsafe static void Destruct(std.gn* b)
    {
        DestroyString((std.ah*)b);
    }

    /// <summary>
    /// This and the GetNodeAddress overloads after it each return their argument retyped, one for
    /// each list node type.
    /// </summary>
    internal unsafe static std.hc._Node** GetNodeAddress(std.hc._Node* _Pnode)
    {
        return (std.hc._Node**)_Pnode;
    }

    internal unsafe static std.hd._Node** GetNodeAddress(std.hd._Node* _Pnode)
    {
        return (std.hd._Node**)_Pnode;
    }

    internal unsafe static std.he._Node** GetNodeAddress(std.he._Node* _Pnode)
    {
        return (std.he._Node**)_Pnode;
    }

    internal unsafe static std.hf._Node** GetNodeAddress(std.hf._Node* _Pnode)
    {
        return (std.hf._Node**)_Pnode;
    }

    internal unsafe static std.hg._Node** GetNodeAddress(std.hg._Node* _Pnode)
    {
        return (std.hg._Node**)_Pnode;
    }

    internal unsafe static std.hh._Node** GetNodeAddress(std.hh._Node* _Pnode)
    {
        return (std.hh._Node**)_Pnode;
    }

    /// <summary>
    /// The Deallocate overloads that follow each free one node block through delete and ignore the
    /// count argument.
    /// </summary>
    internal unsafe static void Deallocate(std.hi* b, std.hc._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void Deallocate(std.hj* b, std.hd._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void Deallocate(std.hk* b, std.he._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void Deallocate(std.hl* b, std.hf._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void Deallocate(std.hm* b, std.hg._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Frees only the array storage. The view handles held in it are not destroyed here.
    /// </summary>
    internal unsafe static void Deallocate(std.ha* b, LcNwcView__Handle** _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void Deallocate(std.hn* b, std.hh._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Returns the native int as is, so any nonzero value counts as true and it is not normalised
    /// to 1.
    /// </summary>
    internal unsafe static int GetBoolean(LcNwcData* b)
    {
        return LiNwcDataGetBoolean(*(LcNwcData__Handle**)b);
    }

    internal unsafe static void SetTransparency(LcNwcMaterial* b, double transparency)
    {
        LiNwcMaterialSetTransparency(*(LcNwcMaterial__Handle**)b, transparency);
    }

    internal unsafe static void SetShininess(LcNwcMaterial* b, double shininess)
    {
        LiNwcMaterialSetShininess(*(LcNwcMaterial__Handle**)b, shininess);
    }

    /// <summary>
    /// Here b is the blue component and material is the wrapper, unlike the other helpers, where b
    /// names the wrapper itself.
    /// </summary>
    internal unsafe static void SetDiffuseColor(LcNwcMaterial* material, double r, double g, double b)
    {
        LiNwcMaterialSetDiffuseColor(*(LcNwcMaterial__Handle**)material, r, g, b);
    }

    internal unsafe static void SetEmissiveColor(LcNwcMaterial* material, double r, double g, double b)
    {
        LiNwcMaterialSetEmissiveColor(*(LcNwcMaterial__Handle**)material, r, g, b);
    }

    /// <summary>
    /// Returns true when __native_dllmain_reason is uint.MaxValue, or when __native_vcclrit_reason
    /// is not uint.MaxValue. Otherwise it returns true only for a dllmain reason other than 1 or 0.
    /// For example, with vcclrit at MaxValue, a reason of 1 gives false and a reason of 2 gives
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CanInitialize()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Returns 0 whatever cookie is passed; the cookie is not read.
    /// </summary>
    internal unsafe static int HandleExitCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldInitialize()
    {
        // && binds tighter than ||, so the result is true when aqh() holds and zh is false. It is
        // also true when aqi() holds, zk is false and the native startup state is still
        // __uninitialized.
        return aqh() && !zh || aqi() && !zk && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    /// <summary>
    /// Each Reset method writes one field back to its starting value and does nothing else. These
    /// are plain stores, not Interlocked operations.
    /// </summary>
    internal static void ResetDomainInitialized()
    {
        domainInitialized = 0;
    }

    /// <summary>
    /// Sets the field to 0, which lets the Interlocked.Exchange guard in OnDomainUnload pass once
    /// more.
    /// </summary>
    internal static void ResetUninitializing()
    {
        uninitializing = 0;
    }

    internal static void ResetInitialized()
    {
        initialized = false;
    }

    internal static void ResetVtablesState()
    {
        vtablesState = c.Progress.State.Uninitialized;
    }

    internal static void ResetPerProcessState()
    {
        perProcessState = c.Progress.State.Uninitialized;
    }

    internal static void ResetPerDomainState()
    {
        perDomainState = c.Progress.State.Uninitialized;
    }

    internal static void ResetNativeState()
    {
        nativeState = c.Progress.State.Uninitialized;
    }

    /// <summary>
    /// Wraps _app_exit_callback. CleanupOnFailure calls this wrapper, while OnDomainUnload calls
    /// the callback directly.
    /// </summary>
    internal static void OnApplicationExit()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback, then clears zh. When zo is set, it calls _cexit before marking the
    /// native startup state as __uninitialized and clearing zo. zk is cleared in every case, and
    /// the result is always 0.
    /// </summary>
    internal unsafe static int OnModuleExit(void* cookie)
    {
        _exit_callback();
        zh = false;
        if (zo)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            zo = false;
        }
        zk = false;
        return 0;
    }

    /// <summary>
    /// The signature matches EventHandler, so it can be attached to a domain-unload event. The
    /// reliability contract promises the method will not corrupt state.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        // Both conditions must hold. With domainInitialized at 0, uninitializing is not even
        // touched, and a second event after the guard has been set finds 1 and skips the body.
        if (domainInitialized != 0 && Interlocked.Exchange(ref uninitializing, 1) == 0)
        {
            // appDomainCount counts the domains that have registered. Only the unload that drops it to zero
            // runs aqw, so process-wide teardown happens exactly once, after the last domain.
            bool lastAppDomainUnloaded = Interlocked.Decrement(ref appDomainCount) == 0;
            // Runs for every domain that passes the guard, before the last-domain check acts on
            // the count already taken.
            _app_exit_callback();
            if (lastAppDomainUnloaded)
            {
                aqw();
            }
        }
    }

    /// <summary>
    /// Undoes the registration made in Initialize after a failure: it decrements the counter, runs
    /// the exit callback and, for the last domain, aqw. A failure inside this cleanup is chained to
    /// innerException rather than replacing it.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void CleanupOnFailure(c.LanguageSupport* b, Exception innerException)
    {
        try
        {
            // For example, with a count of 1 the decrement gives 0 and aqw runs; with a count of 2
            // it gives 1 and aqw is skipped.
            bool lastAppDomainUnloaded = Interlocked.Decrement(ref appDomainCount) == 0;
            OnApplicationExit();
            if (lastAppDomainUnloaded)
            {
                aqw();
            }
        }
        catch (Exception exception)
        {
            // Passes the cleanup exception together with the original one, so neither failure is
            // lost.
            ChainException(innerException, exception);
        }
        catch
        {
            // A thrown object that is not an Exception has no reference to pass, so null is
            // chained in its place.
            ChainException(innerException, null);
        }
    }

    /// <summary>
    /// Stores a failure message, records the domain in appDomainCount and then runs aqt. On any
    /// exception it undoes the count, if it was taken, and reports the stored message through
    /// Fatal. The registered flag keeps CleanupOnFailure from decrementing a count that was never
    /// incremented.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Initialize(c.LanguageSupport* b)
    {
        bool registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message is stored before any other step, so a failure anywhere later still finds
            // text for Fatal to report through GetMessage.
            SetMessage((ho*)b, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and the registered flag sit together in the finally block of a
                // constrained region, so a thread abort cannot separate them. CleanupOnFailure
                // then decrements appDomainCount exactly when it was incremented.
                Interlocked.Increment(ref appDomainCount);
                registered = true;
            }
            // aqt runs only after the count is recorded, so any failure inside it is followed by
            // CleanupOnFailure.
            aqt(b);
        }
        catch (Exception exc)
        {
            if (registered)
            {
                CleanupOnFailure(b, exc);
            }
            // Fatal receives the message stored by SetMessage and the caught exception. A thrown
            // object that is not an Exception is reported with null instead.
            Fatal(GetMessage((ho*)b), exc);
        }
        catch
        {
            if (registered)
            {
                CleanupOnFailure(b, null);
            }
            Fatal(GetMessage((ho*)b), null);
        }
    }

    /// <summary>
    /// Frees the GCHandle whose value is stored in b's first eight bytes, then zeroes that slot.
    /// SetMessage and GetMessage read the same slot, so they must not run after this call.
    /// </summary>
    internal unsafe static void Uninitialize(c.LanguageSupport* b)
    {
        GCHandle gchandle = (GCHandle)new IntPtr(*((long*)b));
        gchandle.Free();
        *((long*)b) = 0L;
    }

    /// <summary>
    /// Reads the GCHandle from b's first eight bytes and replaces its target with message. None of
    /// these methods allocates that handle, so the slot must already hold one. Returns b.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ho* SetMessage(ho* b, string message)
    {
        GCHandle gchandle = (GCHandle)new IntPtr(*((long*)b));
        gchandle.Target = message;
        return b;
    }

    /// <summary>
    /// Reads the same GCHandle slot and casts its target to string. The target is whatever
    /// SetMessage last stored, and a target that is not a string would make the cast throw.
    /// </summary>
    internal unsafe static string GetMessage(ho* b)
    {
        GCHandle gchandle = (GCHandle)new IntPtr(*((long*)b));
        return (string)gchandle.Target;
    }
}
