// Stand-in for the viewer's grid components (PelvoTor.CommonGUI.LogicGrid and SavedItemsGrid) over a Windows Forms DataGridView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GuiInterface;
using PelvoTor.clr;
using PelvoTor.Gui.Logic;

namespace GuiInterface
{
    public enum NWCheckState { NWUncheckedNormal, NWCheckedNormal, NWCheckedMixed }
    public enum NWColType { eText, eCheck }
}

namespace PelvoTor.CommonGUI.LogicGrid
{
    public partial class LogicGridCell
    {
        readonly DataGridViewCell m_cell;
        internal LogicGridCell(DataGridViewCell cell) { m_cell = cell; }
        public object Value { get { return m_cell.Value; } set { m_cell.Value = value; } }
    }

    public partial class LogicGridRow
    {
        internal LogicGridRow(DataGridViewRow row) { Cells = row.Cells.Cast<DataGridViewCell>().Select(c => new LogicGridCell(c)).ToList(); }
        public IList<LogicGridCell> Cells { get; private set; }
    }

    // A list of items, one row each; the binding fills the rows and carries out deletes and moves.
    public partial class LogicGrid<T> : LogControl
    {
        public interface ILogicGridBinding
        {
            void UpdateFrom(T item, int row);
            void CellChanged(T item, int row, int column);
            void ItemMoved(int oldRow, int newRow);
            void ItemDeleted(int row);
        }
        readonly List<T> m_items = new List<T>();
        bool m_filling;
        internal DataGridView View { get { return (DataGridView)Control; } }

        protected LogicGrid()
        {
            Control = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, ReadOnly = true,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
            };
            View.SelectionChanged += delegate { if (!m_filling && SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); };
            View.CellValueChanged += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (!m_filling && DataBinding != null && e.RowIndex >= 0) DataBinding.CellChanged(m_items[e.RowIndex], e.RowIndex, e.ColumnIndex);
            };
            View.MouseDown += delegate(object s, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Right) return;
                var hit = View.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) SelectedIndex = hit.RowIndex;
                ShowContextMenu(e.Location);
            };
        }
        public ILogicGridBinding DataBinding { get; set; }
        public bool AllowNegation { get; set; }
        public event EventHandler SelectionChanged;

        public int AddColumn(string caption, int type, bool fill)
        {
            return View.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = caption, SortMode = DataGridViewColumnSortMode.NotSortable });
        }
        // The grid shows its menu itself, from ShowContextMenu.
        internal override void ApplyContextMenu(object menu) { }
        public virtual void ShowContextMenu(Point pos)
        {
            var menu = ContextMenu as ContextMenuStrip;
            if (menu != null) menu.Show(View, pos);
        }
        public int Count { get { return m_items.Count; } }
        public IList<LogicGridRow> Rows { get { return View.Rows.Cast<DataGridViewRow>().Select(r => new LogicGridRow(r)).ToList(); } }
        public int SelectedIndex
        {
            get { return View.SelectedRows.Count > 0 ? View.SelectedRows[0].Index : -1; }
            set
            {
                if (value < 0 || value >= Count) { ClearSelection(); return; }
                View.CurrentCell = View.Rows[value].Cells[0];
                View.Rows[value].Selected = true;
            }
        }
        public T SelectedItem { get { return SelectedIndex >= 0 ? m_items[SelectedIndex] : default(T); } }

        // Filling the grid raises no selection change and leaves no row selected.
        void Fill(Action action)
        {
            m_filling = true;
            action();
            View.ClearSelection();
            m_filling = false;
        }
        public void Clear() { Fill(() => { m_items.Clear(); View.Rows.Clear(); }); }
        public void AddItem(T item)
        {
            Fill(() => { m_items.Add(item); View.Rows.Add(); });
            if (DataBinding != null) DataBinding.UpdateFrom(item, m_items.Count - 1);
        }
        public void UpdateItem(int row, T item)
        {
            if (row < 0 || row >= Count) return;
            m_items[row] = item;
            if (DataBinding != null) DataBinding.UpdateFrom(item, row);
        }
        public void DeleteItem(int row) { if (row >= 0 && row < Count && DataBinding != null) DataBinding.ItemDeleted(row); }
        public void MoveItem(int oldRow, int newRow) { if (oldRow >= 0 && oldRow < Count && DataBinding != null) DataBinding.ItemMoved(oldRow, newRow); }
        public void CancelEdit() { View.CancelEdit(); }
        public void ClearSelection()
        {
            bool was = SelectedIndex >= 0;
            View.ClearSelection();
            if (was && SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }
    }
}

namespace PelvoTor.CommonGUI.SavedItemsGrid
{
    public interface ISavedItemElement<T>
    {
        bool ReplaceElement(T oldElement, T newElement);
        bool MoveItem(LcOpGroupItem parent, int index, T item);
        bool InsertItem(LcOpGroupItem parent, int index, T item);
        T GetItem(LcUInt32Vector path);
        T Copy(T from);
    }
    public interface IUpdateGrid<T>
    {
        void UpdateFrom(T item, RowEntry row);
        void ColumnChanged(EntryT<T> entry, RowEntry row, int column);
        bool IsFolder(T item);
        Icon ImageFor(T item);
        IEnumerator<T> GetRootItems();
        LcOpKernel GetState();
        ISavedItemElement<T> GetElementInterface();
        void DeletePressed();
        void FinishedUpdating();
    }
    public partial class EntryT<T>
    {
        internal EntryT(T item, int depth) { Item = item; Depth = depth; }
        public T Item { get; private set; }
        internal int Depth;
    }
    public partial class RowCell { public object Value { get; set; } }
    public partial class RowEntry
    {
        readonly Dictionary<int, RowCell> m_cells = new Dictionary<int, RowCell>();
        public RowCell this[int column] { get { RowCell c; if (!m_cells.TryGetValue(column, out c)) m_cells[column] = c = new RowCell(); return c; } }
    }

    // The saved-item tree as rows: icon, name (indented by depth), then the added columns. Folders show their children.
    public partial class Grid<T> : LogControl where T : class
    {
        const int IconCol = 0, NameCol = 1;
        static readonly Bitmap s_no_icon = new Bitmap(1, 1);
        readonly List<EntryT<T>> m_entries = new List<EntryT<T>>();
        T m_selection;
        bool m_filling;
        object m_state;
        internal TextBox NameEditor;
        T m_editing;
        internal DataGridView View { get { return (DataGridView)Control; } }

        protected Grid()
        {
            Control = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, ReadOnly = true,
                BackgroundColor = SystemColors.Window, Tag = this
            };
            View.Columns.Add(new DataGridViewImageColumn { Width = 20, ImageLayout = DataGridViewImageCellLayout.Normal });
            View.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            View.SelectionChanged += delegate { if (!m_filling) Select(View.SelectedRows.Count > 0 ? m_entries[View.SelectedRows[0].Index].Item : null); };
            View.CellContentClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0 && e.ColumnIndex > NameCol) ColumnClicked(e.RowIndex, e.ColumnIndex); };
            View.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete && Interface != null) Interface.DeletePressed(); };
            View.MouseDown += delegate(object s, MouseEventArgs e)
            {
                var hit = View.HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Right && hit.RowIndex >= 0) Selection = m_entries[hit.RowIndex].Item;
            };
        }
        public IUpdateGrid<T> Interface { get; set; }
        public event EventHandler SelectionChanged;

        public int AddColumn(string caption, int columnType)
        {
            DataGridViewColumn col = columnType == (int)NWColType.eCheck
                ? (DataGridViewColumn)new DataGridViewCheckBoxColumn { ThreeState = true, Width = 50 }
                : new DataGridViewTextBoxColumn();
            col.HeaderText = caption;
            return View.Columns.Add(col);
        }

        public T Selection
        {
            get { return m_selection; }
            set
            {
                int row = m_entries.FindIndex(en => en.Item == value);
                m_filling = true;
                View.ClearSelection();
                if (row >= 0) { View.CurrentCell = View.Rows[row].Cells[NameCol]; View.Rows[row].Selected = true; }
                m_filling = false;
                Select(row >= 0 ? value : null);
            }
        }
        void Select(T item)
        {
            if (item == m_selection) return;
            m_selection = item;
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        // Rebuilds every row from the root items; the selection is kept when its item is still there.
        public void Rebuild()
        {
            m_state = Interface.GetState();
            T selected = m_selection;
            m_filling = true;
            m_entries.Clear();
            View.Rows.Clear();
            var it = Interface.GetRootItems();
            while (it.MoveNext()) AddRows(it.Current, 0);
            m_filling = false;
            Selection = selected;
            Interface.FinishedUpdating();
        }
        void AddRows(T item, int depth)
        {
            m_entries.Add(new EntryT<T>(item, depth));
            View.Rows.Add();
            FillRow(m_entries.Count - 1);
            var group = item as LcOpGroupItem;
            if (group != null && Interface.IsFolder(item))
                for (int i = 0; i < group.GetNumChildren(); i++) AddRows(group.GetChild(i) as T, depth + 1);
        }
        void FillRow(int index)
        {
            var entry = m_entries[index];
            var row = new RowEntry();
            Interface.UpdateFrom(entry.Item, row);
            var cells = View.Rows[index].Cells;
            var icon = Interface.ImageFor(entry.Item);
            cells[IconCol].Value = icon == null ? s_no_icon : icon.ToBitmap();
            cells[NameCol].Value = new string(' ', 4 * entry.Depth) + (entry.Item as LcOpSavedItem).GetName();
            for (int c = NameCol + 1; c < View.Columns.Count; c++)
            {
                object v = row[c].Value;
                if (v is NWCheckState) v = (NWCheckState)v == NWCheckState.NWCheckedNormal ? CheckState.Checked : (NWCheckState)v == NWCheckState.NWCheckedMixed ? CheckState.Indeterminate : CheckState.Unchecked;
                if (v != null) cells[c].Value = v;
            }
        }
        // Re-reads every row's cells.
        public void Update()
        {
            m_filling = true;
            for (int i = 0; i < m_entries.Count; i++) FillRow(i);
            m_filling = false;
        }
        // A new document (state) rebuilds the rows.
        protected void IdleUpdate() { if (Interface != null && !Equals(Interface.GetState(), m_state)) Rebuild(); }

        // The cell still shows its old state while the interface handles the click.
        void ColumnClicked(int rowIndex, int column)
        {
            var row = new RowEntry();
            var v = View.Rows[rowIndex].Cells[column].Value;
            if (v is CheckState)
                row[column].Value = (CheckState)v == CheckState.Checked ? NWCheckState.NWCheckedNormal : (CheckState)v == CheckState.Indeterminate ? NWCheckState.NWCheckedMixed : NWCheckState.NWUncheckedNormal;
            else
                row[column].Value = NWCheckState.NWUncheckedNormal;
            Interface.ColumnChanged(m_entries[rowIndex], row, column);
        }

        // Focus moving to the grid ends a name edit in progress.
        public override void SetFocus()
        {
            EndEditName(true);
            base.SetFocus();
        }

        // Opens an edit box on the selected row's name; Enter or leaving the box renames, Escape cancels.
        public void EditName()
        {
            int row = m_entries.FindIndex(en => en.Item == m_selection);
            if (row < 0) return;
            EndEditName(false);
            m_editing = m_selection;
            var item = m_editing as LcOpSavedItem;
            var rect = View.GetCellDisplayRectangle(NameCol, row, false);
            NameEditor = new TextBox { Text = item.GetName(), Bounds = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 60), Math.Max(rect.Height, 20)) };
            NameEditor.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) EndEditName(e.KeyCode == Keys.Enter); };
            NameEditor.Leave += delegate { EndEditName(true); };
            View.Controls.Add(NameEditor);
            NameEditor.Focus();
        }
        internal void EndEditName(bool commit)
        {
            var box = NameEditor;
            if (box == null) return;
            NameEditor = null;
            View.Controls.Remove(box);
            var element = Interface.GetElementInterface();
            if (commit)
            {
                var copy = element.Copy(m_editing);
                (copy as LcOpSavedItem).SetName(box.Text);
                if (element.ReplaceElement(m_editing, copy)) Update();
            }
            box.Dispose();
        }
    }
}
