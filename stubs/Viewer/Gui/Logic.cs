// Stand-in for the viewer GUI toolkit's logical controls (wrappers of Windows Forms controls) and its image list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelvoTor.Gui.Events;
using PelvoTor.Gui.Interface;

namespace PelvoTor.Gui.Logic
{
    public partial class LogControl
    {
        private Control m_control;

        public event NWMouseArgs.Handler MouseDown;
        public event NWMouseArgs.Handler MouseUp;
        public event EventHandler FocusChanged;

        public Control Control
        {
            get { return m_control; }
            protected set
            {
                m_control = value;
                value.MouseDown += (s, e) => MouseDown?.Invoke(this, new NWMouseArgs(ToButton(e.Button)));
                value.MouseUp += (s, e) => MouseUp?.Invoke(this, new NWMouseArgs(ToButton(e.Button)));
                value.GotFocus += (s, e) => FocusChanged?.Invoke(this, EventArgs.Empty);
                value.LostFocus += (s, e) => FocusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool HasFocus()
        {
            return m_control != null && m_control.ContainsFocus;
        }

        private static NWMouseButton ToButton(MouseButtons b)
        {
            return b == MouseButtons.Left ? NWMouseButton.Left : b == MouseButtons.Right ? NWMouseButton.Right
                : b == MouseButtons.Middle ? NWMouseButton.Middle : NWMouseButton.None;
        }
    }

    public partial class ListItem : IListItem
    {
        public ListItem(string text) { Text = text; }
        public string Text { get; }
        public object Data { get; set; }
        public override string ToString() { return Text; }
    }

    public partial class LogListControl : LogControl
    {
        public delegate void SelectionUpdatedHandler(IListItem item, bool selected);
        public event SelectionUpdatedHandler SelectionUpdated;

        private readonly IList m_items;

        protected LogListControl(ListControl control, IList items)
        {
            Control = control;
            m_items = items;
        }

        public IList<IListItem> ListItems
        {
            get { var list = new List<IListItem>(); foreach (IListItem item in m_items) list.Add(item); return list; }
        }

        public IListItem AddItem(string text)
        {
            var item = new ListItem(text);
            m_items.Add(item);
            return item;
        }

        public void Clear() { m_items.Clear(); }

        public void RemoveItem(int index) { m_items.RemoveAt(index); }

        public int SelectedIndex
        {
            get { return ((ListControl)Control).SelectedIndex; }
            set { ((ListControl)Control).SelectedIndex = value; }
        }

        public IListItem SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 && i < m_items.Count ? (IListItem)m_items[i] : null; }
            set { SelectedIndex = value == null ? -1 : m_items.IndexOf(value); }
        }

        public bool HasSelection { get { return SelectedIndex >= 0; } }

        protected void OnSelectionChanged()
        {
            IListItem item = SelectedItem;
            SelectionUpdated?.Invoke(item, item != null);
        }
    }

    public partial class LogCombo : LogListControl
    {
        public LogCombo() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }) { }

        private LogCombo(ComboBox combo) : base(combo, combo.Items)
        {
            combo.SelectedIndexChanged += (s, e) => OnSelectionChanged();
        }
    }

    public partial class LogRangeControl : LogControl
    {
        public event Action<double> ValueChanged;
        private double m_value, m_min, m_max = 100, m_step = 1;

        public double Minimum { get { return m_min; } }
        public double Maximum { get { return m_max; } }
        public double StepSize { get { return m_step; } }

        public double Value
        {
            get { return m_value; }
            set
            {
                double v = Math.Max(m_min, Math.Min(m_max, value));
                if (v == m_value) return;
                m_value = v;
                OnRangeChanged();
                ValueChanged?.Invoke(v);
            }
        }

        public void SetRange(double min, double max, double step, int flags)
        {
            m_min = min;
            m_max = max;
            m_step = step;
            m_value = Math.Max(min, Math.Min(max, m_value));
            OnRangeChanged();
        }

        protected virtual void OnRangeChanged() { }
    }

    public partial class LogSlider : LogRangeControl
    {
        private readonly TrackBar m_bar = new TrackBar { TickStyle = TickStyle.None };
        private bool m_syncing;

        public LogSlider()
        {
            Control = m_bar;
            m_bar.ValueChanged += (s, e) => { if (!m_syncing) Value = Minimum + m_bar.Value * StepSize; };
        }

        public double LargeStepSize { get; set; }

        protected override void OnRangeChanged()
        {
            m_syncing = true;
            m_bar.Minimum = 0;
            m_bar.Maximum = (int)((Maximum - Minimum) / StepSize);
            m_bar.Value = (int)((Value - Minimum) / StepSize);
            m_syncing = false;
        }
    }

    public partial class LogTextBox : LogControl
    {
        public LogTextBox() { Control = new TextBox(); }

        public string Text { get { return Control.Text; } set { Control.Text = value; } }
    }

    public partial class LogNumericTextBox : LogTextBox
    {
        public event Action<string> EnterPressed;

        public LogNumericTextBox()
        {
            Control.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EnterPressed?.Invoke(Text); };
        }
    }

    public partial class NWImageList
    {
        private readonly ImageList m_list = new ImageList();

        public NWImageList(int count, Size size)
        {
            m_list.ImageSize = size;
            for (int i = 0; i < count; i++)
                m_list.Images.Add(new Bitmap(size.Width, size.Height));
        }

        public int Height { get { return m_list.ImageSize.Height; } }

        public void DrawToGraphic(Graphics graphics, int index, int x, int y)
        {
            if (index >= 0 && index < m_list.Images.Count)
                m_list.Draw(graphics, x, y, index);
        }
    }
}
