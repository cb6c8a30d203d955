/*
 * Defines three interfaces: one shows and clears tooltip text for a Windows Forms control, one
 * receives a tool event with a 3D transform, and one gets or sets full-screen state.
 */
namespace PelvoTor
{
namespace OdViewDll
{
public interface ITooltipCB
{
    void Trigger(string text, System.Windows.Forms.Control owner);
    void Clear();
};

public interface IObjManipUpdate
{
    void Update(PelvoTor.OdViewDll.eToolEvent @event, PelvoTor.clr.LcLTransform3f transform);
};

public interface IMainWindow
{
    bool FullScreen
    {
        // Marshals the bool as a one-byte value instead of the default four-byte Win32 BOOL, in
        // both getter and setter.
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get;
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set;
    }
};

} // end of namespace OdViewDll
} // end of namespace PelvoTor
