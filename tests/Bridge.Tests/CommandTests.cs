/*
 * xUnit tests that drive the viewer's native core through NativeCore calls and check how the
 * managed side reacts. They cover the recent-files list, running commands by name, the loading and
 * collaboration states that disable commands and windows, the options hook, help overrides,
 * page-out passes and idle processing. The tests share static state such as Viewer.Main,
 * Bridge.GlobalOptionsHookFunc, MFCHelp.IgnoreHelpRequest and Application.Idle, so a test that
 * changes one of them sets it back before it ends.
 */
using System;
using System.Windows.Forms;
using PelvoTor.Core;
using PelvoTor.Gui;
using PelvoTor.Gui.Interface;
using PelvoTor.OdViewDll;
using Xunit;

public class CommandTests
{
    /// <summary>
    /// An empty Panel that implements IDockWindow, so it can be added to the main window as a dock
    /// window and its Enabled flag can be read.
    /// </summary>
    class DockWindow : Panel, IDockWindow { }

    [Fact]
    public void RecentFilesCountTheOpenedFiles()
    {
        // Reading Viewer.Main runs its getter before any core call is made; the value itself is
        // not used.
        GC.KeepAlive(Viewer.Main);
        Viewer.Open();
        Viewer.Open(Viewer.Feet);
        // The file opened last comes first, and the list holds exactly two entries. This means the
        // parameterless Open is expected to have opened Viewer.Sample.
        Assert.Equal(new[] { Viewer.Feet, Viewer.Sample }, MRUFileList.GetMRUFileList().Files);
        // The native count and MruState are both expected to agree with the managed list.
        Assert.Equal(2u, NativeCore.GetRecentFileCount());
        Assert.Equal(2, MruState.FileCount);
    }

    [Fact]
    public void ExecuteCommandRunsACommandByName()
    {
        MainWindow main = Viewer.Main;
        int clicks = 0;
        ((CommandManager)main.CommandManager).Add(new Command("Test.Run") { ClickHandler = c => clicks++ });
        // An unknown name must not throw and must not run any handler, so clicks counts only the
        // one known command.
        NativeCore.ExecuteCommand("Test.Run");
        NativeCore.ExecuteCommand("Test.Unknown");
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void LoadingDisablesTheCommandManager()
    {
        MainWindow main = Viewer.Main;
        // The loading state turns the manager's Enabled off and back on, so both directions are
        // checked.
        NativeCore.SetLoadingState(true);
        Assert.False(main.CommandManager.Enabled);
        NativeCore.SetLoadingState(false);
        Assert.True(main.CommandManager.Enabled);
    }

    [Fact]
    public void CollaborationDisablesAllButItsOwnCommandsAndTheWindows()
    {
        MainWindow main = Viewer.Main;
        var manager = (CommandManager)main.CommandManager;
        // This handler enables its command on every update pass, so any command that stays
        // disabled was overridden by the manager.
        CommandHandler enable = c => c.Enabled = true;
        var start = new Command("RoamerGUI_OM_COLLAB_START") { UpdateHandler = enable };
        var drive = new Command("RoamerGUI_OM_COLLAB_DRIVE") { UpdateHandler = enable };
        var other = new Command("RoamerGUI_FILE_OPEN") { UpdateHandler = enable };
        // This command has no update handler, so its Enabled value is only what is set here.
        var plain = new Command("Test.NoUpdate") { Enabled = true };
        foreach (var c in new[] { start, drive, other, plain })
            manager.Add(c);
        var dock = new DockWindow();
        main.AddDockWindow(dock);
        var floating = new PelvoTor.Gui.ToolkitWrappers.UIFloatingWindow(main, new Panel());
        NativeCore.SetCollaborationActive(true);
        // The assertions read the outcome of an update pass, so one runs after each state change.
        manager.UpdateCommands();
        Assert.True(start.Enabled && drive.Enabled && plain.Enabled);
        // This command has the same enabling handler as the collaboration commands, yet it must
        // stay disabled while collaboration is active.
        Assert.False(other.Enabled);
        Assert.False(dock.Enabled);
        Assert.False(floating.Enabled);
        NativeCore.SetCollaborationActive(false);
        manager.UpdateCommands();
        // Once collaboration ends, the manager is expected to hold no OverrideUpdates, and the
        // command and both windows are enabled again.
        Assert.Null(manager.OverrideUpdates);
        Assert.True(other.Enabled && dock.Enabled && floating.Enabled);
        floating.Dispose();
    }

    class Options : GlobalOptionsHook
    {
        /// <summary>
        /// It starts as "unset" so the test can show that a null path really overwrites it.
        /// </summary>
        public string Path = "unset";
        public eOptionsMode Mode;
        public override void Launch(string path, eOptionsMode mode) { Path = path; Mode = mode; }
    }

    [Fact]
    public void LaunchOptionsReachesTheHookAndANullPathStaysNull()
    {
        GC.KeepAlive(Viewer.Main);
        var hook = new Options();
        Bridge.GlobalOptionsHookFunc = hook;
        // The numeric mode 2 is expected to arrive as eADVANCED_IF_SHIFT.
        NativeCore.LaunchOptions("opts.xml", 2);
        Assert.Equal("opts.xml", hook.Path);
        Assert.Equal(GlobalOptionsHook.eOptionsMode.eADVANCED_IF_SHIFT, hook.Mode);
        NativeCore.LaunchOptions(null, 1);
        Assert.Null(hook.Path);
        // The hook is static, so it is cleared to keep it out of later tests.
        Bridge.GlobalOptionsHookFunc = null;
    }

    [Fact]
    public void HelpRunsOverridesFirstAndHonoursAnIgnoredRequest()
    {
        GC.KeepAlive(Viewer.Main);
        var help = new MFCHelp("topic1") { HelpFile = "viewer.hlp" };
        // This handler marks the request as handled, which must stop ShowHelp from showing the
        // topic itself.
        OverrideHelpHandler handle = (s, a) => a.Handled = true;
        help.AddOverrideHelpHandler(handle);
        help.ShowHelp();
        Assert.NotEqual("viewer.hlp#topic1", NWHelp.LastShown);
        help.RemoveOverrideHelpHandler(handle);
        help.ShowHelp();
        // A shown topic is recorded as the help file, then '#', then the help id.
        Assert.Equal("viewer.hlp#topic1", NWHelp.LastShown);
        help.HelpID = "topic2";
        help.OverrideHelpEvent += handle;
        help.ShowHelp();
        // The handler was added again through the event, so topic2 is not shown and the last shown
        // value stays topic1.
        Assert.Equal("viewer.hlp#topic1", NWHelp.LastShown);
        MFCHelp.IgnoreHelpRequest = true;
        // The core's reset must clear the static ignore flag.
        NativeCore.ResetHelpRequest();
        Assert.False(MFCHelp.IgnoreHelpRequest);
    }

    [Fact]
    public void PageOutCollectsOnlyInPassEightAndItsObjectsAreDestroyedThroughThemselves()
    {
        GC.KeepAlive(Viewer.Main);
        // Two page-out objects are registered before any pass runs.
        Assert.Equal(2, NativeCore.PageOutObjectCount);
        Assert.Equal(0, NativeCore.PageOut(7));
        Finalizable.Drop(100);
        // Pass 7 did nothing and returned 0; pass 8 returns 1, and after it the dropped objects
        // are found finalized.
        Assert.Equal(1, NativeCore.PageOut(8));
        // Pass 8 collects: unreachable objects are finalized before it returns.
        Assert.True(Finalizable.Finalized > 0);
        // A later pass returns 0 again, and the status reads 0.
        Assert.Equal(0, NativeCore.PageOut(9));
        Assert.Equal(0, NativeCore.GetPageOutStatus());
        // Releasing page-out empties the registered objects.
        NativeCore.ReleasePageOut();
        Assert.Equal(0, NativeCore.PageOutObjectCount);
    }

    class Finalizable
    {
        public static int Finalized;
        /// <summary>
        /// Finalizers run on the finalizer thread, so the shared counter is incremented atomically.
        /// </summary>
        ~Finalizable() { System.Threading.Interlocked.Increment(ref Finalized); }

        /// <summary>
        /// With inlining prevented, the new objects are made in their own stack frame, so no
        /// reference to them is left in the test method when pass 8 collects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Drop(int count)
        {
            for (int i = 0; i < count; i++)
                new Finalizable();
        }
    }

    [Fact]
    public unsafe void TheCoresIdleRequestRunsTheApplicationsIdleHandlers()
    {
        GC.KeepAlive(Viewer.Main);
        int idles = 0;
        EventHandler count = (s, e) => idles++;
        Application.Idle += count;
        // One idle request from the core must raise Application.Idle exactly once. The handler is
        // removed before the assertion so the static event keeps no subscriber.
        NativeCore.RaiseIdle(null);
        Application.Idle -= count;
        Assert.Equal(1, idles);
    }
}
