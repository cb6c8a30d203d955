/*
 * ActionsPane is a grouped pane that lists the actions of the current script and has a toolbar of
 * commands beneath the list. Toolbar clicks and the Delete key are re-raised as the pane's own
 * events, so subscribers see the pane as sender and do the real edits, then call UpdateAll to
 * rebuild the list from the script. The pane saves the selected row when it hides the selection
 * and puts it back when it regains focus. On each idle tick it re-enables the move and delete
 * buttons to match the selection. EventsGrid is a one-column logic grid that loads its context
 * menu lazily and raises a hook before showing it.
 */
using System;
using System.Drawing;


using PelvoTor.Gui.Logic;
using PelvoTor.Gui.Events;
using PelvoTor.Gui.Interface;
using PelvoTor.Gui.ToolkitWrappers;


using System.Windows.Forms;

using PelvoTor.clr;


namespace PelvoTor.Scripter
{
    public class ActionsPane : LogGroupBox
    {
        public ActionsPane(string caption)
            : base(caption)
        {
            // All child controls, layout and event wiring are created once here, so every handler
            // below can assume the list and toolbar exist.
            Init();
        }

        #region InifPane
        private void Init()
        {
            // List of available actions
            m_action_list = new LogListBox(false);
            m_action_list.Name = "m_action_list";
            m_action_list.KeyUp += m_action_list_KeyUp;
            m_action_list.AutoSize = false;
            m_action_list.Size = new Size(-1, 25);
            Contents.AddControl(m_action_list);

            // Add the toolbar
            m_action_tools = new ActionsToolbar();
            m_action_tools.Name = "actionsToolbar";
            Contents.AddControl(m_action_tools);

            //Layout contents.
            IControlLayout layout = Contents.Layout.AddGridPanel();
            layout.LayoutProperties.Dock = DockPosition.Fill;
            // The list takes the first grid cell and fills it, while the toolbar sits in the next
            // cell, so the list absorbs any resizing.
            IControlLayoutItem itm = layout.AddControl(m_action_list);
            itm.CellProperties = new CellProperties(0, 0, NWDirection.Fill);
            itm = layout.AddControl(m_action_tools);
            itm.CellProperties = new CellProperties(0, 1, NWDirection.Up);

            // Support to select this action before user to display context menu.
            m_action_list.MouseDown += OnActionListMouseDown;

            m_action_list.SelectionUpdated += OnSelectionChanged;
            m_action_tools.PlayAnimationClicked += OnAddAction_PlayAnimation;
            m_action_tools.StopAnimationClicked += OnAddAction_StopAnimation;
            m_action_tools.ShowViewpointClicked += OnAddAction_ShowViewpoint;
            m_action_tools.PauseClicked += OnAddAction_Pause;
            m_action_tools.SendMessageClicked += OnAddAction_SendMessage;
            m_action_tools.SetVariableClicked += OnAddAction_SetVariable;
            m_action_tools.StorePropertyClicked += OnAddAction_StoreProperty;
            m_action_tools.LoadModelClicked += OnAddAction_LoadModel;
            m_action_tools.MoveUpClicked += OnMoveUpAction;
            m_action_tools.MoveDownClicked += OnMoveDownAction;
            m_action_tools.DeleteClicked += OnDeleteAction;

            // Focus changes drive RestoreSelection, and the idle tick keeps the toolbar buttons in
            // step with the selection.
            Contents.FocusChanged += OnFocusChanged;
            Contents.Idle += OnIdle;
        }
        #endregion
        
        #region KeyDown
        private void m_action_list_KeyUp(object sender, NWKeyArgs e)
        {
            // The combined key must equal Delete itself, so a Delete pressed together with
            // modifier keys does not remove an action.
            if (e.Key == Keys.Delete &&
                e.KeyCombo == Keys.Delete)
            {
                // Delete pressed in action list.
                OnDeleteAction(this, new EventArgs());
            }
        }
        #endregion

        #region restore previous selection

        /// <summary>
        /// The index is saved only when a row is selected; with no selection the earlier saved
        /// index is kept, so a later restore can still use it.
        /// </summary>
        internal void HideSelection()
        {
            if (m_action_list.HasSelection)
            {
                m_old_selection = m_action_list.SelectedIndex;
            }
            m_action_list.SelectedItem = null;
        }

        /// <summary>
        /// Restoring is skipped while OnSelectionChanged is moving focus, so a stale index cannot
        /// override the row just picked.
        /// </summary>
        internal void RestoreSelection()
        {
            if (!m_restore_selection)
                return;

            // A saved index can outlive a shorter list; with 3 rows a saved index of 3 is ignored
            // and the list stays unselected.
            if (m_old_selection < 0 || m_old_selection >= Count)
                return;

            m_action_list.SelectedIndex = m_old_selection;
            // Clearing the saved index makes a second focus change do nothing until HideSelection
            // saves a row again.
            m_old_selection = -1;
        }

        void OnFocusChanged(object sender, EventArgs e)
        {
            if(Contents.HasFocus() && m_restore_selection)
            {
                RestoreSelection();
            }
        }

        #endregion

        #region MiscEvents

        /// <summary>
        /// Listeners hear only of new selections, not deselections.
        /// </summary>
        void OnSelectionChanged(IListItem listItem, bool selected)
        {
            if(selected && SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }

            // SetFocus raises a focus change, and turning off the flag around it stops
            // RestoreSelection from replacing the new selection with the saved row.
            m_restore_selection = false;
            m_action_list.SetFocus();
            m_restore_selection = true;
        }

        #endregion

        #region Public Methods

        public LcAnAction SelectedItem
        {
            get
            {
                // Returns null when nothing is selected or when the row's Data is not an
                // LcAnAction.
                return m_action_list.SelectedItem != null ?
                    m_action_list.SelectedItem.Data as LcAnAction : null;
            }
            set
            {
                // A linear search compares each row's Data with == and selects the first match; if
                // no row matches, the current selection is left as it was.
                foreach (IListItem item in m_action_list.ListItems)
                {
                    if (item.Data as LcAnAction == value)
                    {
                        m_action_list.SelectedItem = item;
                        break;
                    }
                }
            }
        }



        public int SelectedItemIndex
        {
            get
            {
                // Gives -1 with no selection, so callers can use a single range check.
                return m_action_list.SelectedItem != null ? m_action_list.SelectedIndex : -1;
            }
            set
            {
                m_action_list.SelectedIndex = value;
            }
        }

        public int Count
        {
            get
            {
                return m_action_list.ListItems.Count;
            }
        }

        // Update all actions according to 'current'
        internal void UpdateAll(LcOpSavedItem currentScriptItem)
        {
            // The saved row is dropped together with the rows, since its index would refer to the
            // old list.
            m_action_list.Clear();
            m_old_selection = -1;

            LcAnScript script = currentScriptItem as LcAnScript;
            // A non-script item disables the whole pane and leaves the list empty.
            Contents.Enabled = script != null;

            if (script == null)
                return;

            // Rows are added in script order, so row i always holds the action at index i, which
            // keeps SelectedItemIndex usable as a script index.
            for (int number_of_actions = script.NumActions(), i = 0;
                i < number_of_actions; i++)
            {
                LcAnAction action = script.GetAction(i);
                IListItem item = m_action_list.AddItem(action.GetLocalisedName());
                item.Data = action;
            }
        }
        #endregion

        #region Tool/menu handling functions
        void OnActionListMouseDown(Object sender, NWMouseArgs e)
        {
            // MouseDown must be managed before MouseUp as the Item is selected on MouseDown.

            if (e.Button == NWMouseButton.Right)
            {
                // The menu is fetched from the command manager only on the first right click and
                // then kept on the list.
                if (m_action_list.ContextMenu == null)
                {
                    Gui.Interface.ICommandManager cmgr = NWForm.ApplicationMainWnd.CommandManager;
                    m_action_list.ContextMenu = cmgr.GetMenu(ScripterPlugin.Prefix + "ActionsContextMenu");
                }
            }
        }

        /// <summary>
        /// Each forwarding handler re-raises with the pane as sender, and it does nothing when no
        /// subscriber is attached.
        /// </summary>
        internal void OnAddAction_PlayAnimation(object sender, EventArgs e)
        {
            if (AddAction_PlayAnimation != null)
                AddAction_PlayAnimation(this, e);
        }

        internal void OnAddAction_StopAnimation(object sender, EventArgs e)
        {
            if (AddAction_StopAnimation != null)
                AddAction_StopAnimation(this, e);
        }

        internal void OnAddAction_ShowViewpoint(object sender, EventArgs e)
        {
            if (AddAction_ShowViewpoint != null)
                AddAction_ShowViewpoint(this, e);
        }

        internal void OnAddAction_Pause(object sender, EventArgs e)
        {
            if (AddAction_Pause != null)
                AddAction_Pause(this, e);
        }

        internal void OnAddAction_SendMessage(object sender, EventArgs e)
        {
            if (AddAction_SendMessage != null)
                AddAction_SendMessage(this, e);
        }

        internal void OnAddAction_SetVariable(object sender, EventArgs e)
        {
            if (AddAction_SetVariable != null)
                AddAction_SetVariable(this, e);
        }

        internal void OnAddAction_StoreProperty(object sender, EventArgs e)
        {
            if (AddAction_StoreProperty != null)
                AddAction_StoreProperty(this, e);
        }

        internal void OnAddAction_LoadModel(object sender, EventArgs e)
        {
            if (AddAction_LoadModel != null)
                AddAction_LoadModel(this, e);
        }

        /// <summary>
        /// Called both by the toolbar's Delete button and by the Delete key in the list.
        /// </summary>
        internal void OnDeleteAction(object sender, EventArgs e)
        {
            if (DeleteAction != null)
                DeleteAction(this, e);
        }

        internal void OnMoveUpAction(object sender, EventArgs e)
        {
            if (MoveUpAction != null)
                MoveUpAction(this, e);
        }

        internal void OnMoveDownAction(object sender, EventArgs e)
        {
            if (MoveDownAction != null)
                MoveDownAction(this, e);
        }

        internal bool CanMoveUpAction
        {
            get
            {
                int selected_index = m_action_list.HasSelection ?
                m_action_list.SelectedIndex : -1;

                // For example, with no selection the index is -1 and with the first row it is 0;
                // both give false.
                return selected_index >= 1;
            }
        }

        internal bool CanMoveDownAction
        {
            get
            {
                int selected_index = m_action_list.HasSelection ?
                    m_action_list.SelectedIndex : -1;

                // With 3 rows, indices 0 and 1 can move down but index 2, the last row, cannot.
                return selected_index >= 0 && selected_index < Count - 1;
            }
        }
        #endregion

        /// <summary>
        /// Recomputes the same rules as CanMoveUpAction and CanMoveDownAction on each idle tick.
        /// </summary>
        private void OnIdle(object sender, EventArgs e)
        {
            int selected_index = m_action_list.HasSelection ?
                m_action_list.SelectedIndex : -1;
            m_action_tools.MoveUpButton.Enabled = selected_index >= 1;
            m_action_tools.MoveDownButton.Enabled = selected_index >= 0 && selected_index < Count - 1;
            // Delete needs only a selected row inside the list.
            m_action_tools.DeleteButton.Enabled = selected_index >= 0 && selected_index < Count;
        }

        #region Events
        public event EventHandler AddAction_PlayAnimation;
        public event EventHandler AddAction_StopAnimation;
        public event EventHandler AddAction_ShowViewpoint;
        public event EventHandler AddAction_Pause;
        public event EventHandler AddAction_SendMessage;
        public event EventHandler AddAction_SetVariable;
        public event EventHandler AddAction_StoreProperty;
        public event EventHandler AddAction_LoadModel;
        public event EventHandler MoveUpAction;
        public event EventHandler MoveDownAction;
        public event EventHandler DeleteAction;
        public event EventHandler SelectionChanged;
        #endregion

        #region Object Members

        private LogListBox m_action_list;
        private ActionsToolbar m_action_tools;

        // Previously selected row and selection restore behaviour.
        private int m_old_selection = -1;
        /// <summary>
        /// When false, focus changes do not restore the saved row; OnSelectionChanged clears it
        /// only around its own SetFocus call.
        /// </summary>
        private bool m_restore_selection = true;
        #endregion
        
    }

    #region Events Grid
    /// <summary>
    /// A logic grid over LcOpBoolLineItem rows that shows one event column and turns off negation.
    /// </summary>
    public class EventsGrid : PelvoTor.CommonGUI.LogicGrid.LogicGrid<LcOpBoolLineItem>
    {
        public EventsGrid()
        {
            SetUpColumns();
            AllowNegation = false;
        }

        /// <summary>
        /// The column index returned by AddColumn is kept so that NameColumn can expose it.
        /// </summary>
        private void SetUpColumns()
        {
            // Set up default columns NOTE: not using direct binding yet.          
            m_event_col =
                AddColumn(Gui.NWString.GetResString("scripter.plugin.EventsGrid_EventsCol"),
                                                0, true);
        }

        /// <summary>
        /// The menu is loaded by a fixed name on first use, and BeforeContextMenu fires before
        /// every showing so that subscribers can prepare the menu for the current row.
        /// </summary>
        public override void ShowContextMenu(System.Drawing.Point pos)
        {
            if (ContextMenu == null)
            {
                ICommandManager cmgr = NWForm.ApplicationMainWnd.CommandManager;
                ContextMenu = cmgr.GetMenu("scripter.plugin.EventsContextMenu");
            }

            if (BeforeContextMenu != null)
            {
                BeforeContextMenu(this, new EventArgs());
            }
            base.ShowContextMenu(pos);
        }

        /// <summary>
        /// Index of the event column created in SetUpColumns.
        /// </summary>
        public int NameColumn
        {
            get { return m_event_col; }
        }
        
        public event EventHandler BeforeContextMenu;
        
        private int m_event_col;
    }

    #endregion
}
