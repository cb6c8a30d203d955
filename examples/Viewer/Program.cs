// The viewer start: the viewer's part only. It creates the main window, joins the bridge, builds the section bar,
// loads the plug-ins found beside it, opens the scene file named on its command line and runs the message loop.
using System;
using System.Drawing;
using System.Windows.Forms;
using PelvoTor.Core;
using PelvoTor.Gui.Logic;
using PelvoTor.Gui.ToolkitWrappers;
using PelvoTor.OdViewDll;

namespace PelvoTor.Viewer
{
    // The viewer's main window; full screen hides the border and fills the screen.
    class MainWindow : NWForm, IMainWindow
    {
        public bool FullScreen
        {
            get { return FormBorderStyle == FormBorderStyle.None; }
            set
            {
                FormBorderStyle = value ? FormBorderStyle.None : FormBorderStyle.Sizable;
                WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal;
            }
        }
    }

    // What the viewer starts inside the core's protected start: its plug-ins, and the scene file once the window shows.
    class Startup : StackOverflowProtectedStartup
    {
        private readonly NWForm m_form;
        private readonly string[] m_args;

        public Startup(NWForm form, string[] args) { m_form = form; m_args = args; }

        public override void Run()
        {
            PelvoTor.api.PluginLoader.LoadPlugins(m_form, AppDomain.CurrentDomain.BaseDirectory);
            if (m_args.Length > 0)
                m_form.Shown += (s, e) => m_form.BeginInvoke((Action)(() => NativeCore.OpenFile(m_args[0])));
        }
    }

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new MainWindow { Text = "PelvoTor Viewer", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            form.Controls.Add(SectionBar());
            InitDll.DummyInit();
            if (!InitDll.PostCreateMainWindow(form.Handle))
                return 1;
            MainWindowBridge.InitMainWindow(form);
            StackOverflowProtectedStartup.CallStartup(new Startup(form, args));
            Bridge.RemoveSplashScreen();
            form.Activated += (s, e) => Bridge.OnActivateApp(true);
            form.Deactivate += (s, e) => Bridge.OnActivateApp(false);
            form.FormClosed += (s, e) => Application.Exit();
            Application.Run();
            return 0;
        }

        // The section bar: a slider, a numeric edit and a dropdown of planes.
        static Control SectionBar()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            var slider = new LogSlider();
            var edit = new LogNumericTextBox();
            var dropdown = new LogCombo();
            slider.Control.Width = 200;
            bar.Controls.AddRange(new[] { new Label { Text = "Section", AutoSize = true, Margin = new Padding(3, 8, 3, 0) }, dropdown.Control, slider.Control, edit.Control });
            SectionBarBridge.Init(slider, edit, dropdown);
            return bar;
        }
    }
}
