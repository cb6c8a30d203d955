/*
 * Checks the status side of the bridge: splash and progress visibility, the usage-data question,
 * and the scene status text with its progress panes. It also covers how progress values and
 * repaints follow the core's calls, and where optional panes are placed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using StatusBar = PelvoTor.OdViewDll.StatusBar;
using PelvoTor.Core;
using PelvoTor.OdViewDll;
using Xunit;

public class StatusTests
{
    [Fact]
    public void SplashAndProgressFollowTheCore()
    {
        GC.KeepAlive(Viewer.Main);
        Bridge.ShowProgress();
        Assert.True(NativeCore.IsProgressShown);
        Bridge.HideProgress();
        Assert.False(NativeCore.IsProgressShown);
        // The core shows its splash from its start until the bridge removes it (this test alone does).
        Assert.True(Bridge.IsSplashScreenDisplayed());
        Bridge.RemoveSplashScreen();
        Assert.False(Bridge.IsSplashScreenDisplayed());
    }

    [Fact]
    public void DisplayCIPDialogAsksThroughAMessageBox()
    {
        GC.KeepAlive(Viewer.Main);
        // The button at index 1 is pressed, and the core must record that answer as
        // DialogResult.No.
        var seen = Viewer.Answer(1, Bridge.DisplayCIPDialog);
        Assert.Equal("Usage data", seen.Item1.Text);
        Assert.Equal((int)DialogResult.No, NativeCore.CipAnswer);
    }

    [Fact]
    public void OpeningASceneShowsItsStatusOnTheMainWindow()
    {
        MainWindow main = Viewer.Main;
        Viewer.Open();
        Assert.Contains("2 fragments, 2 materials, 3 triangles, units millimeters", main.StatusBarText);
        // Panes 0 to 2 are the fixed progress bars, and each must be among the main window's
        // status controls.
        for (int pane = 0; pane < 3; pane++)
            Assert.Contains(StatusBar.GetBar(pane), main.StatusControls.Cast<Control>());
        Assert.Equal(0, StatusBar.GetBar(0).Value);
    }

    [Fact]
    public void SetProgressTakesAFractionOfMaximumAndPaintsOnlyWhenAskedAndNotBackwards()
    {
        GC.KeepAlive(Viewer.Main);
        ProgressCustom bar = StatusBar.GetBar(1);
        int invalidated = 0;
        bar.Invalidated += (s, e) => invalidated++;
        // This call brings the bar back to zero; any repaint it causes is discarded by resetting
        // the counter after it.
        NativeCore.SetProgress(1, 0.0, 0, false);
        invalidated = 0;
        // With Maximum 100, for example, 0.55 sets Value to 55. This forward move raises no
        // repaint; the move back to 0.2 and the call with false each add one, and
        // InvalidateProgress adds a third.
        NativeCore.SetProgress(1, 0.55, 0, true);
        Assert.Equal((int)(bar.Maximum * 0.55), bar.Value);
        Assert.Equal(0, invalidated);
        NativeCore.SetProgress(1, 0.2, 0, true);
        Assert.Equal(1, invalidated);
        NativeCore.SetProgress(1, 0.5, 0, false);
        Assert.Equal(2, invalidated);
        NativeCore.InvalidateProgress(1);
        Assert.Equal(3, invalidated);
        NativeCore.SetProgressBaseImage(1, 2);
        Assert.Equal(2, bar.BaseImageIndex);
    }

    [Fact]
    public void OptionalPanesFollowTheFixedOnesInTheirOwnOrder()
    {
        MainWindow main = Viewer.Main;
        // Optional panes are created as 7, 3, 5 but expected as 5, 3, 7 after the fixed panes,
        // which is the reverse of creation order.
        NativeCore.CreateOptionalStatusBar(7);
        NativeCore.CreateOptionalStatusBar(3);
        NativeCore.CreateOptionalStatusBar(5);
        int[] order = { 0, 1, 2, 5, 3, 7 };
        int last = -1;
        // Each pane only has to sit at a higher index than the one before it, so panes in between
        // are allowed.
        foreach (int pane in order)
        {
            int at = main.StatusControls.IndexOf(StatusBar.GetControl(pane));
            Assert.True(at > last, "pane " + pane);
            last = at;
        }
    }
}
