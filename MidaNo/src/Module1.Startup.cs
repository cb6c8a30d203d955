/*
 * Declares static start-up fields and extern methods whose bodies are native code in this same
 * module. Each extern method is marked PreserveSig and Unmanaged and suppresses the unmanaged-code
 * security check.
 */
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// The C++ runtime start-up state and the native functions the start-up code and the STL
/// destructors call. Nothing on this platform starts the module, so none of these is reached.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Static fields start at zero, false or the enum's zero value. Nothing in this part assigns
    /// them.
    /// </summary>
    internal static uint __native_dllmain_reason;
    internal static uint __native_vcclrit_reason;
    internal static __enative_startup_state __native_startup_state;
    internal static bool zh;
    internal static bool zk;
    internal static bool zo;
    internal static int appDomainCount;

    /// <summary>
    /// MarshalAs U1 reads the native return as a single byte, with nonzero meaning true, instead of
    /// the default four-byte BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool aqh();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool aqi();

    /// <summary>
    /// Pointer parameters require an unsafe context, and the caller must keep the target from
    /// moving for the duration of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aqt(c.LanguageSupport* p0);

    /// <summary>
    /// These take no arguments and return nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void aqw();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _app_exit_callback();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _exit_callback();

    /// <summary>
    /// These follow the same pattern as aqt, each taking a raw pointer to one std type.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void abi(std.ba* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aec(std.cz* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aej(std.da* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aiy(std.db* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alh(std.gf* p0);
}
