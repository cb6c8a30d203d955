// Stand-in for the viewer's GUI toolkit (PelvoTor.Gui.*) as the Scripter uses it: logical controls over plain Windows Forms controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelvoTor.Gui.Events;
using PelvoTor.Gui.Interface;

namespace PelvoTor.Gui.Logic
{
    public partial class LogControl
    {
        static readonly List<LogControl> s_idle = new List<LogControl>();
        static bool s_idle_hooked;
        object m_context_menu;
        EventHandler m_idle;
        NWKeyArgs.Handler m_key_up;

        public string Name { get { return Control.Name; } set { Control.Name = value; } }
        public bool Enabled { get { return Control.Enabled; } set { Control.Enabled = value; } }
        public bool AutoSize { get { return Control.AutoSize; } set { Control.AutoSize = value; } }
        // A negative width or height keeps the current one.
        public Size Size
        {
            get { return Control.Size; }
            set { Control.Size = new Size(value.Width < 0 ? Control.Width : value.Width, value.Height < 0 ? Control.Height : value.Height); }
        }
        public bool ExternalSpacing { get { return Control.Margin != Padding.Empty; } set { Control.Margin = value ? new Padding(3) : Padding.Empty; } }
        // The menu that ICommandManager.GetMenu returns; shown on a right click.
        public object ContextMenu { get { return m_context_menu; } set { m_context_menu = value; ApplyContextMenu(value); } }
        internal virtual void ApplyContextMenu(object menu) { Control.ContextMenuStrip = menu as ContextMenuStrip; }

        public virtual void SetFocus()
        {
            if (Control.CanSelect) Control.Focus();
            else Control.SelectNextControl(null, true, true, true, false);
        }

        public event NWKeyArgs.Handler KeyUp
        {
            add
            {
                if (m_key_up == null) Control.KeyUp += delegate(object s, KeyEventArgs e) { if (m_key_up != null) m_key_up(this, new NWKeyArgs(e.KeyCode, e.KeyData)); };
                m_key_up += value;
            }
            remove { m_key_up -= value; }
        }
        // Raised on every application idle pass.
        public event EventHandler Idle { add { m_idle += value; WatchIdle(); } remove { m_idle -= value; } }
        internal void RaiseFocusChanged() { if (FocusChanged != null) FocusChanged(this, EventArgs.Empty); }

        internal void WatchIdle()
        {
            if (s_idle.Contains(this)) return;
            s_idle.Add(this);
            Control.Disposed += delegate { s_idle.Remove(this); };
            if (s_idle_hooked) return;
            s_idle_hooked = true;
            Application.Idle += delegate { RunIdle(); };
        }
        internal static void RunIdle() { foreach (var c in s_idle.ToArray()) c.FireIdle(EventArgs.Empty); }
        internal virtual void FireIdle(EventArgs e) { RaiseIdle(e); }
        internal void RaiseIdle(EventArgs e) { if (m_idle != null) m_idle(this, e); }
    }

    public partial class LogComposite : LogControl
    {
        IControlLayout m_layout;

        public LogComposite() : this(null) { }
        public LogComposite(string caption)
        {
            Control = new Panel { Text = caption ?? "", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            m_layout = new ControlLayout(Control, Control);
            WatchFocus(Control);
            WatchIdle();
        }
        // Focus arriving at any control inside counts as a focus change of the composite.
        void WatchFocus(Control c)
        {
            c.GotFocus += delegate { RaiseFocusChanged(); };
            c.ControlAdded += delegate(object s, ControlEventArgs e) { WatchFocus(e.Control); };
            foreach (Control child in c.Controls) WatchFocus(child);
        }
        public bool InternalSpacing { get { return Control.Padding != Padding.Empty; } set { Control.Padding = value ? new Padding(3) : Padding.Empty; } }
        public IControlLayout Layout { get { return m_layout; } }
        // The control joins the composite; its layout then places it.
        public void AddControl(LogControl control) { Control.Controls.Add(control.Control); }
        public bool InitializeComposite() { Control.PerformLayout(); return true; }
        internal override void FireIdle(EventArgs e) { OnIdle(this, e); }
        protected virtual void OnIdle(object sender, EventArgs e) { RaiseIdle(e); }
    }

    public partial class LogGroupBox : LogControl
    {
        public LogGroupBox(string caption)
        {
            Control = new GroupBox { Text = caption ?? "" };
            Contents = new LogComposite();
            Contents.Control.Dock = DockStyle.Fill;
            Control.Controls.Add(Contents.Control);
        }
        public LogComposite Contents { get; private set; }
    }

    public partial class LogButton : LogControl
    {
        static readonly ToolTip s_tips = new ToolTip();
        string m_tip;
        public LogButton()
        {
            Control = new Button { Size = new Size(26, 26) };
            Control.Click += delegate { if (Clicked != null) Clicked(this, EventArgs.Empty); };
        }
        public Image Image { get { return ((Button)Control).Image; } set { ((Button)Control).Image = value; } }
        public string ToolTip { get { return m_tip; } set { m_tip = value; s_tips.SetToolTip(Control, value); } }
        public event EventHandler Clicked;
    }

    public partial class LogListBox : LogListControl
    {
        // A list box with no height cannot select under Mono, hence the minimum height.
        public LogListBox(bool multiSelect) : this(new ListBox { SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One, IntegralHeight = false, MinimumSize = new Size(0, 20) }) { }
        LogListBox(ListBox list) : base(list, list.Items)
        {
            list.SelectedIndexChanged += delegate { OnSelectionChanged(); };
            // A right press selects the row under the pointer before the MouseDown handlers run.
            list.MouseDown += delegate(object s, MouseEventArgs e) { if (e.Button == MouseButtons.Right && list.IndexFromPoint(e.Location) >= 0) list.SelectedIndex = list.IndexFromPoint(e.Location); };
        }
    }

    public partial class LogControlHolder : LogControl
    {
        LogControl m_child;
        public LogControlHolder() { Control = new Panel(); }
        public bool AutoScroll { get { return ((Panel)Control).AutoScroll; } set { ((Panel)Control).AutoScroll = value; } }
        public LogControl ChildControl
        {
            get { return m_child; }
            set
            {
                Control.Controls.Clear();
                m_child = value;
                if (value == null) return;
                value.Control.Dock = DockStyle.Top;
                Control.Controls.Add(value.Control);
            }
        }
    }

    // Places controls on a Windows Forms container: docked, in split, scroll, flow or grid panels.
    class ControlLayout : IControlLayout
    {
        readonly Control m_host;
        public ControlLayout(Control host, Control self) { m_host = host; LayoutProperties = new LayoutProperties(self); }
        public LayoutProperties LayoutProperties { get; private set; }
        public CellProperties CellProperties { get { return LayoutProperties.Cell; } set { LayoutProperties.Cell = value; } }

        T Add<T>(T c) where T : Control { m_host.Controls.Add(c); return c; }
        public IControlLayoutItem AddControl(LogControl control) { Add(control.Control); return new ControlLayout(control.Control, control.Control); }
        public IControlLayout AddScrollPanel() { var p = Add(new Panel { AutoScroll = true }); return new ControlLayout(p, p); }
        public IControlLayout AddFlowPanel(LayoutDirection direction, bool wrap)
        {
            var p = Add(new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, WrapContents = wrap, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink });
            return new ControlLayout(p, p);
        }
        public IControlLayout AddGridPanel()
        {
            var p = Add(new TableLayoutPanel { ColumnCount = 1, RowCount = 0 });
            p.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            return new ControlLayout(p, p);
        }
        public void AddSpacer() { Add(new Panel { Size = new Size(16, 1) }); }
        public ISplitLayout AddSplitPanel(NWOrientation orientation, SplitPane split, bool flag)
        {
            var s = Add(new SplitContainer { Orientation = orientation == NWOrientation.NW_HORZ ? Orientation.Vertical : Orientation.Horizontal });
            double fraction = split == SplitPane.NW_TWO_THIRDS_SPLIT ? 2.0 / 3 : 0.5;
            s.SizeChanged += delegate
            {
                int extent = s.Orientation == Orientation.Vertical ? s.Width : s.Height;
                int d = (int)(extent * fraction);
                if (d > s.Panel1MinSize && d < extent - s.Panel2MinSize - s.SplitterWidth) s.SplitterDistance = d;
            };
            return new SplitLayout(s);
        }
    }

    class SplitLayout : ControlLayout, ISplitLayout
    {
        public SplitLayout(SplitContainer s) : base(s, s) { Pane1 = new ControlLayout(s.Panel1, s.Panel1); Pane2 = new ControlLayout(s.Panel2, s.Panel2); }
        public IControlLayout Pane1 { get; private set; }
        public IControlLayout Pane2 { get; private set; }
    }
}

namespace PelvoTor.Gui.Interface
{
    using PelvoTor.Gui.Logic;

    public enum DockPosition { Fill, Bottom, Center, DOCK_FILL = Fill, DockPositionFill = Fill }
    public enum LayoutDirection { eRight, HorizontalTopToBottom }
    public enum NWOrientation { NW_HORZ, NW_VERT }
    public enum SplitPane { NW_AUTO_SPLIT, NW_TWO_THIRDS_SPLIT }
    public enum NWDirection { NWDirNone, NWDirVertical, Fill, Up }

    // Where a laid-out control sits: docked in its container, or in a cell of a grid panel.
    public partial class LayoutProperties
    {
        readonly Control m_target;
        CellProperties m_cell;
        internal LayoutProperties(Control control) { m_target = control; }
        public DockPosition Dock
        {
            set
            {
                m_target.Dock = value == DockPosition.Bottom ? DockStyle.Bottom : DockStyle.Fill;
                if (value != DockPosition.Bottom) m_target.BringToFront();
            }
        }
        internal CellProperties Cell
        {
            get { return m_cell; }
            set
            {
                m_cell = value;
                var grid = m_target.Parent as TableLayoutPanel;
                if (grid == null) return;
                while (grid.RowCount <= value.Row) { grid.RowCount++; grid.RowStyles.Add(new RowStyle(SizeType.AutoSize)); }
                bool stretch = value.Stretch == NWDirection.Fill || value.Stretch == NWDirection.NWDirVertical;
                grid.RowStyles[value.Row] = stretch ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize);
                grid.SetCellPosition(m_target, new TableLayoutPanelCellPosition(value.Column, value.Row));
                m_target.Dock = DockStyle.Fill;
            }
        }
    }

    public partial class CellProperties
    {
        internal readonly int Column, Row;
        internal readonly NWDirection Stretch;
        public CellProperties(int column, int row, NWDirection stretch) { Column = column; Row = row; Stretch = stretch; }
    }

    public partial interface IControlLayoutItem
    {
        LayoutProperties LayoutProperties { get; }
        CellProperties CellProperties { get; set; }
    }
    public partial interface IControlLayout : IControlLayoutItem
    {
        IControlLayoutItem AddControl(LogControl control);
        IControlLayout AddScrollPanel();
        ISplitLayout AddSplitPanel(NWOrientation orientation, SplitPane split, bool flag);
        IControlLayout AddFlowPanel(LayoutDirection direction, bool wrap);
        IControlLayout AddGridPanel();
        void AddSpacer();
    }
    public partial interface ISplitLayout : IControlLayoutItem
    {
        IControlLayout Pane1 { get; }
        IControlLayout Pane2 { get; }
    }
}

namespace PelvoTor.Gui.Events
{
    public partial class ListControlArgs : EventArgs
    {
        public enum EventType { eREORDER, eDELETE }
        public ListControlArgs(EventType type, object value, int index) { Value = value; Index = index; }
        public object Value { get; private set; }
        public int Index { get; private set; }
    }

    public partial class NWKeyArgs : EventArgs
    {
        public delegate void Handler(object sender, NWKeyArgs e);
        public NWKeyArgs(Keys key, Keys keyCombo) { Key = key; KeyCombo = keyCombo; }
        public Keys Key { get; private set; }
        public Keys KeyCombo { get; private set; }
    }
}

namespace PelvoTor.Gui
{
    public partial class NWString
    {
        // The viewer's own strings; a plug-in's strings file adds to them.
        static readonly Dictionary<string, string> s_strings = new Dictionary<string, string> { { "Animator_ActiveColumn", "Active" } };

        // Reads "key=value" lines.
        public static void LoadStrings(string file)
        {
            foreach (var line in System.IO.File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#")) s_strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
        // A missing key gives the key itself.
        public static string GetResString(string id) { return TryGetResString(id) ?? id; }
        public static string TryGetResString(string id)
        {
            string s;
            return id != null && s_strings.TryGetValue(id, out s) ? s : null;
        }
    }
}

namespace PelvoTor.Gui.Utilities
{
    public partial class ImageUtils
    {
        // Files are looked up beside the calling assembly; a missing file leaves its slot null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Image[] LoadImages(string[] names)
        {
            string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location);
            return Array.ConvertAll(names, n => System.IO.File.Exists(System.IO.Path.Combine(dir, n)) ? (Image)new Bitmap(System.IO.Path.Combine(dir, n)) : null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Icon[] LoadIcons(string[] names)
        {
            string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location);
            return Array.ConvertAll(names, n => System.IO.File.Exists(System.IO.Path.Combine(dir, n)) ? new Icon(System.IO.Path.Combine(dir, n)) : null);
        }
    }
}
