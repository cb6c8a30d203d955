// Stand-in for the viewer GUI toolkit's main window: command manager, dock windows, floating windows, status bar, starting layout.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelvoTor.Gui.Interface;

namespace PelvoTor.Gui.ToolkitWrappers
{
    public partial class NWForm : Form
    {
        private readonly FlowLayoutPanel m_status = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, WrapContents = false };
        private readonly Label m_status_text = new Label { AutoSize = true, Margin = new Padding(3, 6, 12, 0) };
        private readonly List<IDockWindow> m_dock_windows = new List<IDockWindow>();

        public NWForm()
        {
            ApplicationMainWnd = this;
            CommandManager = new CommandManager();
            m_status.Controls.Add(m_status_text);
            Controls.Add(m_status);
            // The File menu lists the recent files, newest first.
            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("(none)");
            file.DropDownOpening += (s, e) =>
            {
                file.DropDownItems.Clear();
                foreach (string name in MRUFileList.GetMRUFileList().Files)
                    file.DropDownItems.Add(name);
            };
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Items.Add(file);
            Controls.Add(MainMenuStrip);
        }

        public static NWForm ApplicationMainWnd { get; set; }

        public ICommandManager CommandManager { get; }

        public IList<IDockWindow> DockWindows { get { return m_dock_windows; } }

        public string StatusBarText { get { return m_status_text.Text; } set { m_status_text.Text = value; m_status_text.Refresh(); } }

        public Control.ControlCollection StatusControls { get { return m_status.Controls; } }

        public bool StartingLayoutLoaded { get; private set; }

        public void AddDockWindow(IDockWindow window)
        {
            m_dock_windows.Add(window);
            Control control = window as Control;
            if (control != null)
            {
                if (control.Dock == DockStyle.None)
                {
                    control.Dock = DockStyle.Right;
                    control.Width = 320;
                }
                Controls.Add(control);
                m_status.SendToBack();
            }
        }

        // Adds a control to the status bar, or moves it to the end when it is already there.
        public void AddStatusControl(Control control, AlignH align)
        {
            if (!m_status.Controls.Contains(control))
                m_status.Controls.Add(control);
            m_status.Controls.SetChildIndex(control, m_status.Controls.Count - 1);
        }

        // The starting layout: the default size, every dock window shown at its place.
        public void LoadStartingLayout()
        {
            ClientSize = new Size(1000, 700);
            foreach (IDockWindow window in m_dock_windows)
                if (window is Control control)
                    control.Visible = true;
            StartingLayoutLoaded = true;
        }
    }

    // A dock window floating in its own window, owned by the main window.
    public partial class UIFloatingWindow : Form
    {
        public UIFloatingWindow(NWForm owner, Control content)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }
    }
}
