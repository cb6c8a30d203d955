/*
 * Shows the events of one script in a grid with a toolbar beneath it, and turns toolbar clicks and
 * grid callbacks into events for the owner of the pane. UpdateAll refills the grid from a script
 * and records that script's path in the folder tree. UpdateRow and the ILogicGridBinding callbacks
 * use that path to find the script again from the root folder. While the pane itself fills the
 * grid, m_updating_grid is set, so CellChanged does not write those values back to the script. A
 * selection can be hidden and later restored once, when the pane regains focus.
 */
using System;
using System.Drawing;

using PelvoTor.Gui.Logic;
using PelvoTor.Gui.Interface;
using PelvoTor.Gui.Events;

using PelvoTor.clr;

using PelvoTor.CommonGUI.LogicGrid;

namespace PelvoTor.Scripter
{
  /// <summary>
  /// Acts as the data binding of its own grid, so the grid calls the ILogicGridBinding members
  /// below when rows are updated, edited, moved or deleted.
  /// </summary>
  public class EventsPane : LogGroupBox, LogicGrid<LcOpBoolLineItem>.ILogicGridBinding
  {
    private EventsGrid m_event_grid;
    private EventsToolbar m_event_tools;
    /// <summary>
    /// Path of the displayed script from the root folder, filled by UpdateAll through MakePath and
    /// used for every later lookup of that script.
    /// </summary>
    private LcUInt32Vector m_script_path = new LcUInt32Vector();
    /// <summary>
    /// Row remembered by HideSelection for RestoreSelection; -1 means nothing to restore.
    /// </summary>
    private int m_old_selection = -1;
    /// <summary>
    /// Cleared only while OnSelectionChanged focuses the grid, so the focus change does not put
    /// back an older selection over the one just made.
    /// </summary>
    private bool m_restore_selection = true;
    /// <summary>
    /// True while UpdateAll or UpdateRow fills the grid, so that CellChanged skips writing to the
    /// script.
    /// </summary>
    private bool m_updating_grid;

    #region Constructor

    public EventsPane(string caption) : base(caption)
    {
      Init();
    }

    void Init()
    {
      // setup the event grid
      m_event_grid = new EventsGrid();
      m_event_grid.DataBinding = this;
      m_event_grid.Name = "m_event_grid";
      // Starts the grid 25 pixels high at its current width; the layout below sizes it from there.
      m_event_grid.Size = new Size(m_event_grid.Size.Width, 25);
      Contents.AddControl(m_event_grid);

      // setup the event tools
      m_event_tools = new EventsToolbar();
      m_event_tools.Name = "eventsToolbar";
      Contents.AddControl(m_event_tools);

      // The grid takes cell (0, 0) with NWDirVertical and the toolbar cell (0, 1) with NWDirNone,
      // and the panel fills the pane.
      IControlLayout layout = Contents.Layout.AddGridPanel();
      layout.LayoutProperties.Dock = DockPosition.DockPositionFill;
      IControlLayoutItem gridItem = layout.AddControl(m_event_grid);
      gridItem.CellProperties = new CellProperties(0, 0, NWDirection.NWDirVertical);
      IControlLayoutItem toolsItem = layout.AddControl(m_event_tools);
      toolsItem.CellProperties = new CellProperties(0, 1, NWDirection.NWDirNone);

      m_event_grid.SelectionChanged += new EventHandler(OnSelectionChanged);
      m_event_grid.BeforeContextMenu += new EventHandler(OnBeforeContextMenu);
      m_event_tools.OnStartClicked += new EventHandler(OnAddEvent_OnStart);
      m_event_tools.OnTimerClicked += new EventHandler(OnAddEvent_OnTimer);
      m_event_tools.OnKeyPressClicked += new EventHandler(OnAddEvent_OnKeyPress);
      m_event_tools.OnCollisionClicked += new EventHandler(OnAddEvent_OnCollision);
      m_event_tools.OnHotspotClicked += new EventHandler(OnAddEvent_OnHotspot);
      m_event_tools.OnVariableClicked += new EventHandler(OnAddEvent_OnVariable);
      m_event_tools.OnAnimationClicked += new EventHandler(OnAddEvent_OnAnimation);
      m_event_tools.OnScriptClicked += new EventHandler(OnAddEvent_OnScript);
      m_event_tools.MoveUpClicked += new EventHandler(OnMoveUpEvent);
      m_event_tools.MoveDownClicked += new EventHandler(OnMoveDownEvent);
      m_event_tools.DeleteClicked += new EventHandler(OnDeleteEvent);

      // OnIdle keeps the toolbar buttons in step with the selection, and OnFocusChanged restores a
      // hidden selection.
      Contents.Idle += new EventHandler(OnIdle);
      Contents.FocusChanged += new EventHandler(OnFocusChanged);
    }

    /// <summary>
    /// Cancels any cell edit in progress and focuses the pane before the grid shows its context
    /// menu.
    /// </summary>
    void OnBeforeContextMenu(object sender, EventArgs e)
    {
      m_event_grid.CancelEdit();
      this.SetFocus();
    }

    /// <summary>
    /// Returns the number of items in the control.
    /// </summary>
    public int Count
    {
      get
      {
        return m_event_grid.Count;
      }
    }

    /// <summary>
    /// Returns the selected item.
    /// </summary>
    public LcOpBoolLineItem SelectedItem
    {
       get
      {
        return m_event_grid.SelectedItem;
      }
    }

    /// <summary>
    /// Sets and returns the selected index.
    /// </summary>
    public int SelectedIndex
    {
      get
      {
        return m_event_grid.SelectedIndex;
      }
      set
      {
        m_event_grid.SelectedIndex = value;
      }
    }

    #endregion

    #region Public Methods - Pelvotor API

    /// <summary>
    /// Reloads one row from the script, looked up by m_script_path, with m_updating_grid set so the
    /// refill is not sent back through CellChanged.
    /// </summary>
    internal void UpdateRow(int row)
    {
      m_updating_grid = true;
      if (m_script_path != null)
      {
        LcOpGroupItem root = (LcOpGroupItem)LcAnScriptGUI.Instance().GetRootFolder();
        LcAnScript pScript = root.GetChild(m_script_path) as LcAnScript;

        LcOpBoolLineItem item = pScript.GetLineItem(row);
        m_event_grid.UpdateItem(row, item);
      }
      m_updating_grid = false;
    }

    /// <summary>
    /// Update the contents of the gui control.
    /// </summary>
    /// <param name="currentScriptItem">The script item to display.</param>
    public void UpdateAll(LcOpSavedItem currentScriptItem)
    {
      // Set for the whole refill, so values added to the grid are not written back to the script
      // by CellChanged.
      m_updating_grid = true;
      // clear the database
      m_event_grid.Clear();
      // A remembered row belongs to the previous contents, so it is dropped.
      m_old_selection = -1;

      LcAnScript pScript = currentScriptItem as LcAnScript;
      // The pane is disabled when the item is not a script, and the grid is then left empty.
      Contents.Enabled = (pScript != null);

      if (pScript != null)
      {
        pScript.MakePath(m_script_path);
        int i = 0;
        // Adds one grid row for each line item, from 0 to NumEvents() - 1, in the script's own
        // order.
        for (int numLineItems = pScript.NumEvents(); i < numLineItems; ++i)
        {
          LcOpBoolLineItem lineItem = pScript.GetLineItem(i);
          m_event_grid.AddItem(lineItem);
        }
      }
      m_updating_grid = false;
    }

    #endregion

    #region Public Methods - Gui

    /// <summary>
    /// Passes the change on with the pane as sender, then focuses the grid with m_restore_selection
    /// cleared so OnFocusChanged keeps the new selection.
    /// </summary>
    void OnSelectionChanged(object sender, EventArgs e)
    {
      if (SelectionChanged != null)
      {
        SelectionChanged(this, new EventArgs());
      }

      m_restore_selection = false;
      m_event_grid.SetFocus();
      m_restore_selection = true;
    }

    /// <summary>
    /// Remembers the selected row only when there is one, so a second call with nothing selected
    /// keeps the row saved earlier; the selection is always cleared.
    /// </summary>
    internal void HideSelection()
    {
      if (m_event_grid.SelectedIndex >= 0)
      {
        m_old_selection = m_event_grid.SelectedIndex;
      }

      m_event_grid.ClearSelection();
    }

    /// <summary>
    /// Puts back the remembered row once and then forgets it; it does nothing while blocked by
    /// OnSelectionChanged or when the row no longer exists, for example row 4 after the grid shrank
    /// to 3 rows.
    /// </summary>
    internal void RestoreSelection()
    {
      if (!m_restore_selection)
      {
        return;
      }

      if (m_old_selection < 0 || m_old_selection >= Count)
      {
        return;
      }

      m_event_grid.SelectedIndex = m_old_selection;
      m_old_selection = -1;
    }

    void OnFocusChanged(object sender, System.EventArgs e)
    {
      if (Contents.HasFocus() && m_restore_selection)
      {
        RestoreSelection();
      }
    }

    /// <summary>
    /// Enables buttons from the selection: with 3 rows and row 2 selected, Move Up and Delete are
    /// on and Move Down is off because 2 is not below 3 - 1; with no selection (-1) all three are
    /// off.
    /// </summary>
    void OnIdle(object sender, EventArgs e)
    {
      int selIndex = m_event_grid.SelectedIndex;
      m_event_tools.MoveUpButton.Enabled = (selIndex >= 1);
      m_event_tools.MoveDownButton.Enabled = (selIndex >= 0 && selIndex < Count - 1);
      m_event_tools.DeleteButton.Enabled = (selIndex >= 0 && selIndex < Count);
    }

    #endregion

    #region Commands

    /// <summary>
    /// Signature of EventMoved and EventDeleted, which carry the rows in a ListControlArgs.
    /// </summary>
    public delegate void ListEventHandler(object sender, ListControlArgs e);

    /// <summary>
    /// Same rule as the Move Up button in OnIdle.
    /// </summary>
    internal bool CanMoveUpEvent
    {
      get
      {
        int selIndex = m_event_grid.SelectedIndex;
        return (selIndex >= 1);
      }
    }

    /// <summary>
    /// Same rule as the Move Down button in OnIdle.
    /// </summary>
    internal bool CanMoveDownEvent
    {
      get
      {
        int selIndex = m_event_grid.SelectedIndex;
        return (selIndex >= 0 && selIndex < Count - 1);
      }
    }

    #region OnXXXXXEvent

    /// <summary>
    /// Each OnAddEvent_ handler re-raises a toolbar click as the matching AddEvent_ event, with the
    /// pane in place of the toolbar as sender.
    /// </summary>
    internal void OnAddEvent_OnStart(object sender, EventArgs e)
    {
      if (AddEvent_OnStart != null)
        AddEvent_OnStart(this, e);
    }

    internal void OnAddEvent_OnTimer(object sender, EventArgs e)
    {
      if (AddEvent_OnTimer != null)
        AddEvent_OnTimer(this, e);
    }

    internal void OnAddEvent_OnKeyPress(object sender, EventArgs e)
    {
      if (AddEvent_OnKeyPress != null)
        AddEvent_OnKeyPress(this, e);
    }

    internal void OnAddEvent_OnCollision(object sender, EventArgs e)
    {
      if (AddEvent_OnCollision != null)
        AddEvent_OnCollision(this, e);
    }

    internal void OnAddEvent_OnHotspot(object sender, EventArgs e)
    {
      if (AddEvent_OnHotspot != null)
        AddEvent_OnHotspot(this, e);
    }

    internal void OnAddEvent_OnVariable(object sender, EventArgs e)
    {
      if (AddEvent_OnVariable != null)
        AddEvent_OnVariable(this, e);
    }

    internal void OnAddEvent_OnAnimation(object sender, EventArgs e)
    {
      if (AddEvent_OnAnimation != null)
        AddEvent_OnAnimation(this, e);
    }

    internal void OnAddEvent_OnScript(object sender, EventArgs e)
    {
      if (AddEvent_OnScript != null)
        AddEvent_OnScript(this, e);
    }

    internal void OnDeleteEvent(object sender, EventArgs e)
    {
      DeleteEvent(m_event_grid.SelectedIndex);
    }

    public void DeleteEvent(int index)
    {
      m_event_grid.DeleteItem(index);
    }

    /// <summary>
    /// The first row cannot move up; any other selected row swaps places with the row above it
    /// through MoveEvent.
    /// </summary>
    internal void OnMoveUpEvent(object sender, EventArgs e)
    {
      if (m_event_grid.SelectedIndex == 0)
      {
        return;
      }

      MoveEvent(m_event_grid.SelectedIndex, m_event_grid.SelectedIndex - 1);
    }

    /// <summary>
    /// The last row cannot move down; otherwise the selected row moves one place towards the end.
    /// </summary>
    internal void OnMoveDownEvent(object sender, EventArgs e)
    {
      if (m_event_grid.SelectedIndex == m_event_grid.Count - 1)
      {
        return;
      }

      MoveEvent(m_event_grid.SelectedIndex, m_event_grid.SelectedIndex + 1);
    }

    public void MoveEvent(int oldIndex, int newIndex)
    {
      m_event_grid.MoveItem(oldIndex, newIndex);
    }

    /// <summary>
    /// The bracket and logic handlers raise their events with new, empty EventArgs and the pane as
    /// sender.
    /// </summary>
    internal void OnBracket_Open()
    {
      if (AddOpenBracket != null)
        AddOpenBracket(this, new System.EventArgs());
    }

    internal void OnBracket_Close()
    {
      if (AddCloseBracket != null)
        AddCloseBracket(this, new System.EventArgs());
    }

    internal void OnBracket_None()
    {
      if (RemoveBracket != null)
        RemoveBracket(this, new System.EventArgs());
    }

    internal void OnLogic_And()
    {
      if (AddLogicalAnd != null)
        AddLogicalAnd(this, new System.EventArgs());
    }

    internal void OnLogic_Or()
    {
      if (AddLogicalOr != null)
        AddLogicalOr(this, new System.EventArgs());
    }

    internal void OnLogic_None()
    {
      if (RemoveLogicalOperator != null)
        RemoveLogicalOperator(this, new System.EventArgs());
    }

    #endregion

    #region Events

    internal event System.EventHandler AddEvent_OnStart;
    internal event System.EventHandler AddEvent_OnTimer;
    internal event System.EventHandler AddEvent_OnKeyPress;
    internal event System.EventHandler AddEvent_OnCollision;
    internal event System.EventHandler AddEvent_OnHotspot;
    internal event System.EventHandler AddEvent_OnVariable;
    internal event System.EventHandler AddEvent_OnAnimation;
    internal event System.EventHandler AddEvent_OnScript;

    internal event System.EventHandler AddOpenBracket;
    internal event System.EventHandler AddCloseBracket;
    internal event System.EventHandler RemoveBracket;

    internal event System.EventHandler AddLogicalAnd;
    internal event System.EventHandler AddLogicalOr;
    internal event System.EventHandler RemoveLogicalOperator;

    internal event System.EventHandler SelectionChanged;

    internal event ListEventHandler EventMoved;
    internal event ListEventHandler EventDeleted;

    #endregion

    #endregion

    #region ILogicGridBinding Members

    /// <summary>
    /// Writes the localised name of the script's event at this row into the name column; if the
    /// script has no event there, the cell is left as it is.
    /// </summary>
    void LogicGrid<LcOpBoolLineItem>.ILogicGridBinding.UpdateFrom(LcOpBoolLineItem item, int row)
    {
      if (m_script_path == null)
      {
        return;
      }

      LcOpGroupItem root = (LcOpGroupItem)LcAnScriptGUI.Instance().GetRootFolder();
      LcAnScript pScript = root.GetChild(m_script_path) as LcAnScript;
      LcAnEvent pEvt = pScript.GetEvent(row);
      if (pEvt != null)
      {
        m_event_grid.Rows[row].Cells[m_event_grid.NameColumn].Value = pEvt.GetLocalisedName();
      }
    }

    /// <summary>
    /// Sends a user edit of a row to the script through SetItemData; edits made while the pane
    /// fills the grid are not sent.
    /// </summary>
    void LogicGrid<LcOpBoolLineItem>.ILogicGridBinding.CellChanged(LcOpBoolLineItem item, int row, int column)
    {
      if (m_script_path == null)
      {
        return;
      }

      LcOpGroupItem root = (LcOpGroupItem)LcAnScriptGUI.Instance().GetRootFolder();
      LcAnScript pScript = root.GetChild(m_script_path) as LcAnScript;
      LcAnEvent pEvt = pScript.GetEvent(row);

      if (!m_updating_grid)
      {
        LcAnScriptGUI.Instance().SetItemData(false, pScript, row, item);
      }
    }

    /// <summary>
    /// Reports a reorder as EventMoved with the old and new rows.
    /// </summary>
    void LogicGrid<LcOpBoolLineItem>.ILogicGridBinding.ItemMoved(int oldRow, int newRow)
    {
      if (EventMoved != null)
      {
        EventMoved(this, new ListControlArgs(ListControlArgs.EventType.eREORDER, oldRow, newRow));
      }
    }

    /// <summary>
    /// Reports a deletion as EventDeleted, with null in the second argument and the deleted row in
    /// the third.
    /// </summary>
    void LogicGrid<LcOpBoolLineItem>.ILogicGridBinding.ItemDeleted(int row)
    {
      if (EventDeleted != null)
      {
        EventDeleted(this, new ListControlArgs(ListControlArgs.EventType.eDELETE, null, row));
      }
    }

    #endregion
  }
}
