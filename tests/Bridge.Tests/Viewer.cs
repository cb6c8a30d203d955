using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelvoTor.Core;
using PelvoTor.Gui;
using PelvoTor.Gui.ToolkitWrappers;
using PelvoTor.OdViewDll;

// The viewer's part, done once per test run as the viewer start does it: its main window joined to the bridge.
class MainWindow : NWForm, IMainWindow
{
    public bool FullScreen { get; set; }
}

static class Viewer
{
    private static MainWindow s_main;

    public static bool Joined { get; private set; }

    public static MainWindow Main
    {
        get
        {
            if (s_main == null)
            {
                s_main = new MainWindow();
                InitDll.DummyInit();
                Joined = InitDll.PostCreateMainWindow(s_main.Handle);
                MainWindowBridge.InitMainWindow(s_main);
            }
            return s_main;
        }
    }

    public static string Sample { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.scene"); } }

    // A second scene: in feet, its first material red.
    public static string Feet { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feet.scene"); } }

    // Opens a scene (the sample unless named) through the core, as the viewer start does.
    public static void Open(string path = null)
    {
        GC.KeepAlive(Main);
        if (!NativeCore.OpenFile(path ?? Sample))
            throw new InvalidOperationException((path ?? Sample) + " not opened");
    }

    // Runs show, answers the message box it opens with the button at index, and returns the box and its button texts.
    public static Tuple<NWMessageBox, string[]> Answer(int button, Action show)
    {
        Tuple<NWMessageBox, string[]> seen = null;
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                NWMessageBox box = Application.OpenForms.OfType<NWMessageBox>().FirstOrDefault();
                if (box == null || seen != null) return;
                seen = Tuple.Create(box, box.Buttons.Select(b => b.Text).ToArray());
                box.Buttons[button].PerformClick();
            };
            timer.Start();
            show();
        }
        return seen;
    }
}
