/*
 * Checks how the main window joins the core at startup and what the core can drive through the
 * bridge afterwards. This covers framework registration, the protected start that runs a startup
 * object, showing a hidden main window on idle, and app-state queries. It also covers making the
 * frame modal and sharing the full-screen flag. Every test first reads Viewer.Main, so the window
 * exists and is joined before the core is called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PelvoTor.Core;
using PelvoTor.OdViewDll;
using Xunit;

public unsafe class StartupTests
{
    [Fact]
    public void PostCreateMainWindowJoinsTheMainWindowAndRegistersTheFramework()
    {
        MainWindow main = Viewer.Main;
        Assert.True(Viewer.Joined);
        Assert.True(InitDll.IsInit());
        Assert.Same(main, OdViewFrame.MainForm);
        Assert.True(NativeCore.RegisteredFramework == Module1.hn);
        // The initialise callbacks ran at the core's start and completed it: the document is shown in a view.
        Assert.True(Bridge.EditViewer() != null);
    }

    /// <summary>
    /// Records in Run whether the static m_startup points at this object, which proves CallStartup
    /// installed it as the current startup.
    /// </summary>
    class Startup : StackOverflowProtectedStartup
    {
        public bool RanAsCurrent;
        public override void Run() { RanAsCurrent = m_startup == this; }
    }

    [Fact]
    public void CallStartupRunsItThroughTheCoresProtectedStart()
    {
        GC.KeepAlive(Viewer.Main);
        var startup = new Startup();
        StackOverflowProtectedStartup.CallStartup(startup);
        Assert.True(startup.RanAsCurrent);
        // Once CallStartup returns, the current startup must be cleared again.
        Assert.Null(StackOverflowProtectedStartup.m_startup);
    }

    [Fact]
    public void TheCoresShowRequestShowsTheMainWindowOnIdle()
    {
        MainWindow main = Viewer.Main;
        main.Visible = false;
        // Completing initialise with the window hidden only marks the start as hidden. The window
        // is shown on the next idle, which the test raises by hand.
        NativeCore.CompleteInitialise();
        Assert.True(HiddenState.StartHidden);
        Application.RaiseIdle(EventArgs.Empty);
        Assert.True(main.Visible);
        Assert.True(main.StartingLayoutLoaded);
        // Once shown, the main window must carry the app-window extended style.
        Assert.NotEqual(0, User32.GetWindowLongW((void*)main.Handle, User32.GWL_EXSTYLE) & User32.WS_EX_APPWINDOW);
        Assert.False(HiddenState.StartHidden);
        Assert.False(Module1.IsMainWindowShowPending());
    }

    [Fact]
    public void AppStateQueriesReachTheCore()
    {
        GC.KeepAlive(Viewer.Main);
        Assert.False(Bridge.IsAutomated());
        // The command line is replaced with one containing -Embedding, after which the core
        // reports itself automated.
        NativeCore.CommandLine = "viewer -Embedding";
        Assert.True(Bridge.IsAutomated());
        Bridge.OnActivateApp(true);
        Assert.True(NativeCore.IsAppActive);
        Bridge.OnActivateApp(false);
        Assert.False(NativeCore.IsAppActive);
        // Auto-recover is offered only while the auto-save file exists. The file is deleted before
        // the check and again at the end, so no later test finds it.
        File.Delete(NativeCore.AutoSavePath);
        Assert.False(Bridge.CanAutoRecover());
        File.WriteAllText(NativeCore.AutoSavePath, "scene\n");
        Assert.True(Bridge.CanAutoRecover());
        // Rewriting the command line for auto-recover must put the auto-save path into it.
        Bridge.ChangeCommandLineForAutoRecover();
        Assert.Contains(NativeCore.AutoSavePath, NativeCore.CommandLine);
        File.Delete(NativeCore.AutoSavePath);
    }

    [Fact]
    public void MakeFrameModalDisablesTheFrameForItsLifetime()
    {
        MainWindow main = Viewer.Main;
        bool flagSeen = false;
        // Sets flagSeen if any Enabled change happens while the bridge's enable-window flag is up.
        // This shows the disable and re-enable went through that code.
        EventHandler seen = (s, e) => flagSeen |= Bridge.IsInAppEnableWindowCode();
        main.EnabledChanged += seen;
        // Disposing the MakeFrameModal at the end of the using block is what enables the frame
        // again.
        using (new PelvoTor.MakeFrameModal())
            Assert.False(main.Enabled);
        main.EnabledChanged -= seen;
        Assert.True(main.Enabled);
        Assert.True(flagSeen);
        Assert.False(Bridge.IsInAppEnableWindowCode());
    }

    [Fact]
    public void FullScreenIsTheMainWindows()
    {
        MainWindow main = Viewer.Main;
        // Full screen is shared both ways: setting the core's flag sets the window's, and clearing
        // the window's clears the core's.
        NativeCore.FullScreen = true;
        Assert.True(main.FullScreen);
        main.FullScreen = false;
        Assert.False(NativeCore.FullScreen);
    }
}
