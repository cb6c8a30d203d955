using System;

using PelvoTor.Gui.Logic;
using PelvoTor.Gui.Interface;
using PelvoTor.CommonGUI.OptionsEditor;
using PelvoTor.clr;

namespace PelvoTor.Scripter{
// ------------------------------------------------------------------------
public class ScripterWnd : LogComposite {
	/// <summary>
	/// Constructing the window requires the Animator runtime licence; Init throws after the panes
	/// are built and wired if the licence check fails, so callers must not create this window
	/// without that licence.
	/// </summary>
	public ScripterWnd(string caption) : base(caption) {
		Init();
	}
    private void Init() 
    {
      m_scripts_pane = new ScriptsPane( PelvoTor.Gui.NWString.GetResString("scripter.plugin.ScriptsPaneCaption") );
      m_scripts_pane.Name = "scripts";
      AddControl( m_scripts_pane );

      m_events_pane = new EventsPane( PelvoTor.Gui.NWString.GetResString("scripter.plugin.EventsPaneCaption") );
      m_events_pane.Name = "events";
      AddControl( m_events_pane );

      m_actions_pane = new ActionsPane( PelvoTor.Gui.NWString.GetResString("scripter.plugin.ActionsPaneCaption") );
      m_actions_pane.Name = "actions";
      AddControl( m_actions_pane );

      m_properties_pane = new PropertiesPane( PelvoTor.Gui.NWString.GetResString("scripter.plugin.PropertiesPaneCaption") );
      m_properties_pane.Name = "properties";
      AddControl( m_properties_pane );


      // layout stuff
      ISplitLayout vert_split = Layout.AddSplitPanel(NWOrientation.NW_HORZ, SplitPane.NW_AUTO_SPLIT, false);
      vert_split.LayoutProperties.Dock = DockPosition.DOCK_FILL; 

      IControlLayout left_layout = vert_split.Pane1.AddScrollPanel();
      left_layout.LayoutProperties.Dock = DockPosition.DOCK_FILL; 
      left_layout.AddControl(m_scripts_pane).LayoutProperties.Dock = DockPosition.DOCK_FILL; 

      ISplitLayout right_split = vert_split.Pane2.AddSplitPanel(NWOrientation.NW_HORZ, SplitPane.NW_AUTO_SPLIT, false);
      right_split.LayoutProperties.Dock = DockPosition.DOCK_FILL; 

      IControlLayout prop_layout = right_split.Pane2.AddScrollPanel();
      prop_layout.LayoutProperties.Dock = DockPosition.DOCK_FILL; 
      prop_layout.AddControl(m_properties_pane).LayoutProperties.Dock = DockPosition.DOCK_FILL; 
      
      IControlLayout events_and_actions_layout = right_split.Pane1.AddScrollPanel();
      events_and_actions_layout.LayoutProperties.Dock = DockPosition.DOCK_FILL; 

      ISplitLayout events_and_actions_split = events_and_actions_layout.AddSplitPanel(NWOrientation.NW_VERT, SplitPane.NW_TWO_THIRDS_SPLIT, true);
      events_and_actions_split.LayoutProperties.Dock = DockPosition.DOCK_FILL; 

      events_and_actions_split.Pane1.AddControl(m_events_pane).LayoutProperties.Dock = DockPosition.DOCK_FILL; 
      events_and_actions_split.Pane2.AddControl(m_actions_pane).LayoutProperties.Dock = DockPosition.DOCK_FILL; 



      // wire up event handlers for the pane controls
      m_scripts_pane.AddScriptClicked += delegate(object sender, EventArgs args) { AddNewScript(); };
      m_scripts_pane.AddFolderClicked += delegate(object sender, EventArgs args) { AddNewFolder(); };
      m_scripts_pane.DeleteScriptClicked += delegate(object sender, EventArgs args) { DeleteItem(); };
      m_scripts_pane.SelectionChanged += new EventHandler(OnSelectedScriptChanged);

      m_events_pane.AddEvent_OnStart += delegate(object sender, EventArgs args) { AddEvent_OnStart(); };
      m_events_pane.AddEvent_OnTimer += delegate(object sender, EventArgs args) { AddEvent_OnTimer(); };
      m_events_pane.AddEvent_OnKeyPress += delegate(object sender, EventArgs args) { AddEvent_OnKeyPress(); };
      m_events_pane.AddEvent_OnCollision += delegate(object sender, EventArgs args) { AddEvent_OnCollision(); };
      m_events_pane.AddEvent_OnHotspot += delegate(object sender, EventArgs args) { AddEvent_OnHotspot();  };
      m_events_pane.AddEvent_OnVariable += delegate(object sender, EventArgs args) { AddEvent_OnVariable(); };
      m_events_pane.AddEvent_OnAnimation += delegate(object sender, EventArgs args) { AddEvent_OnAnimation(); };
      m_events_pane.AddEvent_OnScript += delegate(object sender, EventArgs args) { AddEvent_OnScript(); };
      m_events_pane.SelectionChanged += delegate(object sender, EventArgs args) { OnEventSelected(); };
      m_events_pane.EventMoved += new EventsPane.ListEventHandler(MoveEvent);
      m_events_pane.EventDeleted += new EventsPane.ListEventHandler(DeleteEvent);

      m_actions_pane.AddAction_PlayAnimation += delegate(object sender, EventArgs args) { AddAction_PlayAnimation(); };
      m_actions_pane.AddAction_StopAnimation += delegate(object sender, EventArgs args) { AddAction_StopAnimation(); };
      m_actions_pane.AddAction_ShowViewpoint += delegate(object sender, EventArgs args) { AddAction_ShowViewpoint(); };
      m_actions_pane.AddAction_Pause += delegate(object sender, EventArgs args) { AddAction_Pause(); };
      m_actions_pane.AddAction_SendMessage += delegate(object sender, EventArgs args) { AddAction_SendMessage(); };
      m_actions_pane.AddAction_SetVariable += delegate(object sender, EventArgs args) { AddAction_SetVariable(); };
      m_actions_pane.AddAction_StoreProperty += delegate(object sender, EventArgs args) { AddAction_StoreProperty(); };
      m_actions_pane.AddAction_LoadModel += delegate(object sender, EventArgs args) { AddAction_LoadModel(); };
      m_actions_pane.MoveUpAction += delegate(object sender, EventArgs args) { MoveUpAction(); };
      m_actions_pane.MoveDownAction += delegate(object sender, EventArgs args) { MoveDownAction(); };
      m_actions_pane.DeleteAction += delegate(object sender, EventArgs args) { DeleteAction(); };
      m_actions_pane.SelectionChanged += delegate(object sender, EventArgs args) { OnActionSelected(); };

      m_properties_pane.PropertiesChanged += new EventHandler(OnPropertiesChanged);

      // do we have an animator license?
      if ( !LcOpSecurity.Check("animator_runtime") )
        throw new Exception("ScriptWnd initialised when Animator license not present");

      m_notify = new GUINotify( this );
      LcAnScriptGUI.Instance().RegisterNotify( m_notify );

  }


 //############################################//


    public bool ScriptItemSelected
    {
        get { return m_scripts_pane.SelectedItem != null; }
    }

    public bool IsScriptItemActive
    {
        get {
            if (m_scripts_pane.SelectedItem == null)
                return false;
            // Reports false when the selected folder's children are a mix of active and inactive
            // items, and true when they are all active or all inactive.
            return LcAnScriptGUI.Instance().IsItemActive(m_scripts_pane.SelectedItem) != LcAnScriptGUI.FolderStatus.FS_Mixed;
        }
    }

    public bool ScriptSelected
    {
        get { return m_scripts_pane.SelectedItem is LcAnScript; }
    }

    public bool EventSelected
    {
        get { return  m_events_pane.SelectedItem != null; }
    }

    public bool CanMoveUpEvent
    {
        get { return m_events_pane.CanMoveUpEvent; }
    }

    public bool CanMoveDownEvent
    {
        get { return m_events_pane.CanMoveDownEvent; }
    }

    public bool ActionSelected
    {
        get { return m_actions_pane.SelectedItemIndex >= 0; }
    }

    public bool CanMoveUpAction 
    {
        get { return m_actions_pane.CanMoveUpAction; }
    }

    public bool CanMoveDownAction
    {
        get { return m_actions_pane.CanMoveDownAction; }
    }

    public void ForceCommitChanges() 
    {
      // Moving focus away from whichever pane holds it makes that pane commit any edit in
      // progress, such as an unfinished rename.
      if ( !m_scripts_pane.HasFocus() )
        m_scripts_pane.SetFocus();

      else
        m_actions_pane.SetFocus();
    }

    //############################################//

	private void ScriptsChanged() 
    {
      UpdateAll();
    }

    private void SceneChange() 
    {
      UpdateAll();
    }

    private void ReloadPropertiesPane()
    {
      // Cleared first, so that the page ends up empty when neither an action nor an event is
      // selected. An action takes precedence over an event.
      m_properties_pane.OptionRoot = null;

      if ( m_selected_action != null )
      {
        m_properties_pane.OptionRoot = new OptionRoot( m_selected_action.GetOptionSet() );
      }
      else if ( m_selected_event != null )
      {
        m_properties_pane.OptionRoot = new OptionRoot( m_selected_event.GetOptionSet() );
      }

      if ( m_properties_pane.OptionRoot != null )
      {
          // rebuild the tree from the root
          Option root = Option.CreateHandle("", m_properties_pane.OptionRoot);
          m_properties_pane.MakePropertyPage(root);
      }

    }

    private void RefreshPropertiesPane()
    {
      m_properties_pane.Refresh();
    }

  //############################################//

  private void UpdateAll() 
  {
    // A full rebuild invalidates the cached event and action objects, so both are dropped and the
    // property page is emptied.
    m_properties_pane.Clear();

    m_selected_action = null;
    m_selected_event = null;

    // rebuild the scripts pane from the current saved items
    m_scripts_pane.Rebuild();

    // update the events pane description
    m_events_pane.UpdateAll( m_scripts_pane.SelectedItem );

    // update the actions pane description
    m_actions_pane.UpdateAll( m_scripts_pane.SelectedItem );

    m_scripts_pane.SetFocus();
  }


  //############################################//

  private void OnSelectedScriptChanged(object sender, EventArgs e) 
  {
    // A new script invalidates the previous event and action selection. If the script has events,
    // OnEventSelected shows the currently selected event row; it returns early when no row is
    // selected.
    m_properties_pane.MakePropertyPage(null);
    m_selected_event = null;
    m_selected_action = null;

    // update the events pane description
    m_events_pane.UpdateAll( m_scripts_pane.SelectedItem );

    // update the actions pane description
    m_actions_pane.UpdateAll( m_scripts_pane.SelectedItem );

    // Count is checked so that a script without events leaves the property page empty.
    if ( m_events_pane.Count > 0 )
      OnEventSelected();
  }

  private void OnPropertiesChanged(object sender, EventArgs e) 
  {
    // do the update.
    DoCommitProperties();
  }

  private void DoCommitProperties()
  {
    if ( m_properties_pane.OptionRoot == null ) return;  // there is no property page currently active

    LcOpOptionSet option_set = m_properties_pane.OptionRoot.Root() as LcOpOptionSet;
    if ( option_set == null ) return;


    if ( m_selected_action != null )
    {
      // Both the action and the event path write through m_props_item_index, so that index must
      // always match whichever of m_selected_action or m_selected_event is non-null.
      LcAnScriptGUI.Instance().SetActionData( false, m_scripts_pane.SelectedItem, m_props_item_index, option_set );
    }
    else if ( m_selected_event != null )
    {
      LcAnScriptGUI.Instance().SetEventData( false, m_scripts_pane.SelectedItem, m_props_item_index, option_set );

  		  // update the row for the index
      m_events_pane.UpdateRow( m_props_item_index );
      m_events_pane.SetFocus();

      // special case: if the event type has changed, we need to recreate the page
      Option editing_option = m_properties_pane.EditingOption;
      if ( editing_option != null )
      {
        using (LcUOptionLock optionLock = new LcUOptionLock())
        {
          string name = editing_option.GetInternalName(optionLock);
          if (name == "hotspot_type")
          {
            // hack: force a rebuild of the local curr_option_uoset pointer
            OnEventSelected();

            // get rid of the current editing option: it's dead
            m_properties_pane.EditingOption = null;
          }
        }
      }
    }
  }

  //############################################//

  // called when the GUI has been told to add a new item
  internal void AddNewScript()
  {
    // The new item is added relative to the current selection. A null result means nothing was
    // added and the view is left untouched.
    LcOpSavedItem new_script = LcAnScriptGUI.Instance().AddScript( false, "", m_scripts_pane.SelectedItem );

    if ( new_script != null )
    {
      // force a rebuild of the list, just in case there is some data display problem
      UpdateAll();

      // set the selected item and move to the edit edit box
      m_scripts_pane.SelectedItem = new_script;
      // Opens the inline rename at once, because the item is created with an empty name.
      RenameItem();
    }
  }

  // called when the GUI has been told to add a new folder
  internal void AddNewFolder()
  {
    LcOpSavedItem new_folder = LcAnScriptGUI.Instance().AddFolder( false, "", m_scripts_pane.SelectedItem );

    if ( new_folder != null )
    {
      // force a rebuild of the list, just in case there is some data display problem
      UpdateAll();

      // set the selected item and move to the edit edit box
      m_scripts_pane.SelectedItem = new_folder;
      RenameItem();
    }
  }


  internal void RenameItem()
  {
      m_scripts_pane.PromptRename();
  }


  // called when the GUI has been told to delete the currently selected item
  internal void DeleteItem()
  {
    // The replacement selection must be computed before deletion, while the item's position among
    // its siblings is still known. Preference order is the next sibling, then the previous
    // sibling, then the parent; the parent is skipped when it is the root, in which case the
    // selection becomes null.
    if ( m_scripts_pane.SelectedItem == null ) return;

    // if the script or folder being deleted is the only / last child item at that level of the tree, we need
    // to figure out the next item to select, since the tree's default behaviour will put it on the parent item and
    // the property pane handler will call OnSelectedScriptChanged to clear the property pane (which interferes
    // with the automatic selection of the parent item after a script or folder deletion).

    LcOpGroupItem parent_item = null;
    LcOpSavedItem new_item = null;

    parent_item = m_scripts_pane.SelectedItem.GetParent();

    if ( parent_item != null )
    {
      int our_index = parent_item.FindChild( m_scripts_pane.SelectedItem );
      int num_children = parent_item.GetNumChildren();

      // For example, with three children and our_index 1, child 2 is chosen; with our_index 2,
      // child 1 is chosen.
      if ( num_children > (our_index+1) )
      {
        // select the one that will follow it after removal
        new_item = parent_item.GetChild( our_index + 1 );
      }
      else if ( (our_index-1) >=0  )
      {
        // select the one the precedes it
        new_item = parent_item.GetChild( our_index - 1 );
      }
      else if ( parent_item.GetParent() != null )
      {
        // set the parent item (which is NOT the root item)
        new_item = parent_item;
      }
    }

    // do the deletion
    if ( LcAnScriptGUI.Instance().DeleteItem( false, m_scripts_pane.SelectedItem ) )
    {
      UpdateAll();

      // ok - now we can set a new selection (ugly, but necessary)
      m_scripts_pane.SelectedItem = new_item;
    }
  }

  internal void ActivateScriptItem()
  {
    // The pane is repainted only when the status actually changed.
    if ( m_scripts_pane.SelectedItem != null && LcAnScriptGUI.Instance().ChangeActiveStatus( false, m_scripts_pane.SelectedItem, true ) ) 
      m_scripts_pane.Update();
  }

  internal void DeactivateScriptItem()
  {
    if ( m_scripts_pane.SelectedItem != null && LcAnScriptGUI.Instance().ChangeActiveStatus( false, m_scripts_pane.SelectedItem, false ) ) 
      m_scripts_pane.Update();
  }


  //############################################//

  // called by the GUI's event handler when a new event row is selected
  internal void OnEventSelected()
  {
    // get the index and check it's a valid event, if not clear the data
    int index = m_events_pane.SelectedIndex;
    // Rejects the case where no row is selected (-1) and stale indices that are at or beyond the
    // row count.
    if ( index < 0 || index >= m_events_pane.Count ) 
      return;

    // hide the selection of the current action list, if any
    m_actions_pane.HideSelection();
    // Event and action selection are mutually exclusive, and the property page edits only one of
    // them; clearing the action here keeps DoCommitProperties from writing event edits into an
    // action.
    m_selected_action = null;

    // cache the current script's parent to insinuate it into the event object since
    // low level options objects are not aware of their optionsets.
    LcAnScript script = m_scripts_pane.SelectedItem as LcAnScript;
    // Assumes the selected scripts item is a script; if it is a folder the cast yields null and
    // this call throws.
    m_selected_event = script.GetEvent( index );

    // store off the index so we can get the right event data at any time
    m_props_item_index = index;

    if ( m_selected_event != null )
    {
        // make a new optionset which provides an interface to the currently selected events state data
        m_properties_pane.OptionRoot = new OptionRoot( m_selected_event.GetOptionSet() );

        // rebuild the tree from the root
        Option root = Option.CreateHandle("", m_properties_pane.OptionRoot);
        m_properties_pane.MakePropertyPage(root);
    }
  }

  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnStart()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnStart );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnTimer()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnTimer );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnKeyPress()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnKeyPress );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnCollision()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnCollision );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnHotspot()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnHotspot );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnVariable()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnVariable );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnAnimation()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnAnimation );
  }
  // called when the user wants to add an event (final check on script base type)
  internal void AddEvent_OnScript()
  {
    AddEvent( LcAnScriptGUI.Instance().AddEventOnScript );
  }

  // pass in a function pointer to the required insertion action and it gets invoked with the correct params
  private delegate bool AddEventMethod( bool notify, LcOpSavedItem selectedScript );
  private void AddEvent(AddEventMethod addEventMethod)
  {
    // get the selected script item
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;
    if ( selected_script == null ) return;

    // The path must be captured before the add call, because the old script reference is no longer
    // the live one afterwards.
    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

    // valid?
    if ( indices != null && addEventMethod(false, selected_script) )
    {
      // the script has been updated under the duplicate pointer, so we need to reselect it
      selected_script = LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) as LcAnScript;

      // update the events pane
      // note: MUST do before setting index since doing a setselectionindex generates a notification!
      m_events_pane.UpdateAll( selected_script );

      // select the most recently added event (which is the last one in the list)
      m_events_pane.SelectedIndex = selected_script.NumEvents() - 1;

      // With exactly one event, setting SelectedIndex to 0 may not raise a selection change, so
      // the property page is built explicitly here.
      if ( m_events_pane.Count == 1 )
        OnEventSelected();
    }
    m_events_pane.SetFocus();
  }


  // called by the GUI when the delete event command is issued
  internal void DeleteEvent()
  {
    // get the index and check it's a valid event, if not clear the data
    int index = m_events_pane.SelectedIndex;
    if ( index < 0 || index >= m_events_pane.Count ) 
      return;

    m_events_pane.DeleteEvent( index );
  }

  // event handler init from pane
  private void DeleteEvent( object sender, PelvoTor.Gui.Events.ListControlArgs e )
  {
    DeleteEvent( e.Index );
  }

  // called by the above pane event handler
  private void DeleteEvent( int index )
  {
    // get the index and check it's a valid event, if not clear the data
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;

    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

    // valid?
    if ( indices != null )
    {
      // The index is checked against the script's own event count instead of the pane's row count.
      if ( index < 0 || index >= selected_script.NumEvents() ) 
        return;

      // do it!
      if ( LcAnScriptGUI.Instance().RemoveEvent( false, selected_script, index ) )
      {
        // need to forcefully update all prinicpal rep pointers since high level object pointers change on script change
        LcAnScript updated_script = LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) as LcAnScript;

        // update the events pane
        m_events_pane.UpdateAll( updated_script );

        // re-set the selection
        if ( index > 0 )
          m_events_pane.SelectedIndex = index - 1;

		else
        {
            if ( m_events_pane.Count > 0 )
                m_events_pane.SelectedIndex = 0;
            else
              // clear the property pane
              m_properties_pane.Clear();
        }
      }
    }
  }

  // called when the GUI select event list has moved an event up the list
  internal void MoveUpEvent()
  {
    // get the index and check it's a valid event, if not clear the data
    int index = m_events_pane.SelectedIndex;
    // Index 0 is rejected because the first event cannot move up; MoveDownEvent has no matching
    // upper bound and leaves the last-row case to the pane's MoveEvent.
    if ( index <= 0 || index >= m_events_pane.Count ) 
      return;

    m_events_pane.MoveEvent( index, index - 1 );
  }

  // called when the GUI select event list has moved an event down the list
  internal void MoveDownEvent()
  {
    // get the index and check it's a valid event, if not clear the data
    int index = m_events_pane.SelectedIndex;
    if ( index < 0 || index >= m_events_pane.Count ) 
      return;

    m_events_pane.MoveEvent( index, index + 1 );
  }


  // event handler init from pane
  private void MoveEvent( object sender, PelvoTor.Gui.Events.ListControlArgs e )
  {
    // get the index and check it's a valid event, if not clear the data
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;

    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

    // The pane passes the source row in Value and the target row in Index; the core call takes a
    // relative offset, for example src 4 and dest 1 gives -3.
    int src = (int)(e.Value);
    int dest = e.Index;

    // valid?
    if (indices != null)
    {
      // do it
      bool ok = LcAnScriptGUI.Instance().MoveEvent( false, selected_script, src, (dest - src) );

      if (ok)
      {
        // need to forcefully update all prinicpal rep pointers since high level object pointers change on script change
        LcAnScript updated_script =  LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) as LcAnScript;

        m_events_pane.UpdateAll( updated_script );
        // Reselects the moved event at its new position so that the selection follows the item.
        m_events_pane.SelectedIndex = dest;
      }
    }
  }
  //############################################//

  // called by the GUI's event handler when a new action row is selected
  internal void OnActionSelected()
  {
    // get the index and check it's a valid event, if not clear the data
    if ( m_actions_pane.SelectedItemIndex < 0 ) 
      return;

    // hide the selection of the event list
    m_events_pane.HideSelection();
    // This is the mirror of OnEventSelected: selecting an action drops the event so that commits
    // go to SetActionData.
    m_selected_event = null;

    // store off the index so we can get the right option data at any time
    m_props_item_index = m_actions_pane.SelectedItemIndex;

    // get the current action
    m_selected_action = (m_scripts_pane.SelectedItem as LcAnScript).GetAction(m_props_item_index);

    if ( m_selected_action == null ) 
      return;

    // make a new optionset which provides an interface to the currently selected actions state data
    m_properties_pane.OptionRoot = new OptionRoot( m_selected_action.GetOptionSet() );

    // rebuild the tree from the root
    Option root = Option.CreateHandle("", m_properties_pane.OptionRoot);
    m_properties_pane.MakePropertyPage(root);


  }

  // called when the user wants to add an action 
  internal void AddAction_PlayAnimation()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionPlayAnimation );
  }
  // called when the user wants to add an action 
  internal void AddAction_StopAnimation()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionStopAnimation );
  }
  // called when the user wants to add an action 
  internal void AddAction_ShowViewpoint()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionShowViewpoint );
  }
  // called when the user wants to add an action 
  internal void AddAction_Pause()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionPause );
  }
  // called when the user wants to add an action 
  internal void AddAction_SendMessage()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionSendMessage );
  }
  // called when the user wants to add an action 
  internal void AddAction_SetVariable()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionSetVariable );
  }
  // called when the user wants to add an action 
  internal void AddAction_StoreProperty()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionStoreProperty );
  }

  // called when the user wants to add an action 
  internal void AddAction_LoadModel()
  {
    AddAction( LcAnScriptGUI.Instance().AddActionLoadModel );
  }

  // pass in a function pointer to the required addition action and it gets invoked with the correct params
  private delegate bool AddActionMethod( bool notify, LcOpSavedItem selectedScript );
  private void AddAction(  AddActionMethod addActionMethod )
  {
    // get the selected script item
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;
    if ( selected_script == null ) return;

    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

    // valid?
    if ( indices != null && addActionMethod( false, selected_script ) )
    {
      // the script has been updated under the duplicate pointer, so we need to reselect it
      selected_script = LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) as LcAnScript;

      // update the action pane
      m_actions_pane.UpdateAll( selected_script );

      // select the most recently added action (which is the last one in the list)
      m_actions_pane.SelectedItemIndex = selected_script.NumActions() - 1;
    }
  }

  // called by the GUI when the delete action command is issued
  internal void DeleteAction()
  {
    // get the index and check it's a valid action, if not clear the data
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;

    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

    // valid?
    if ( indices != null )
    {
      int index = m_actions_pane.SelectedItemIndex;
      if ( index < 0 || index >= m_actions_pane.Count ) 
        return;

      // do it!
      LcAnScriptGUI.Instance().RemoveAction( false, selected_script, index );

      // update the action pane
      m_actions_pane.UpdateAll( LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) );

      // re-set the selection
      if ( index > 0 )
        m_actions_pane.SelectedItemIndex = index - 1;

      else
      {
        if ( m_actions_pane.Count > 0 )
          m_actions_pane.SelectedItemIndex = 0;
        else
          // clear the property pane
          m_properties_pane.Clear();
      }
    }
  }

  // called by the GUI when the test action command is issued
  internal void TestAction()
  {
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;

    // get the index and check it's a valid action, if not clear the data
    if ( m_actions_pane.SelectedItemIndex < 0 ) 
      return;

    // The same command toggles the action: it stops the selected action if that action is running,
    // otherwise it starts a test run of it.
    if ( LcAnScriptGUI.Instance().IsActionRunning( selected_script, m_actions_pane.SelectedItemIndex  ) )
      LcAnScriptGUI.Instance().StopAction( selected_script, m_actions_pane.SelectedItemIndex );
    else
      LcAnScriptGUI.Instance().TestAction( selected_script, m_actions_pane.SelectedItemIndex );
  }

  // called by the GUI to update the text according to script state
  internal void TestAction_OnCmdUI()
  {
      PelvoTor.Gui.Interface.ICommand cmd = PelvoTor.Gui.ToolkitWrappers.NWForm.ApplicationMainWnd.CommandManager.GetCommand( ScripterPlugin.Prefix + "TestAction" );
      if (cmd != null) 
      {
	      bool is_selected_running = false;
     	  
	      // The command is enabled only when an action row is selected. Its text and status bar
	      // hint switch to the Stop resource strings while that action runs.
	      if ( !ActionSelected )
	        cmd.Enabled = false;
	      else 
          {
	        cmd.Enabled = true;

	        LcAnScript selectedScript = m_scripts_pane.SelectedItem as LcAnScript;
	        bool is_running = LcAnScriptGUI.Instance().IsActionRunning( selectedScript, m_actions_pane.SelectedItemIndex  );
        		
	        if ( is_running == true )
		        is_selected_running = true;
          }

          if ( is_selected_running == true )
          {
            cmd.Text = PelvoTor.Gui.NWString.GetResString(ScripterPlugin.Prefix + "StopTestAction");
            cmd.StatusBarInfo = PelvoTor.Gui.NWString.GetResString(ScripterPlugin.Prefix + "StopTestAction_info");
      	  }
          else 
      	  {
            cmd.Text = PelvoTor.Gui.NWString.GetResString(ScripterPlugin.Prefix + "TestAction");
            cmd.StatusBarInfo = PelvoTor.Gui.NWString.GetResString(ScripterPlugin.Prefix + "TestAction_info");
      	  }
      }
  }


  // called when the GUI select action list has moved an actione up the list
  internal void MoveUpAction()
  {
    // get the index and check it's a valid action, if not clear the data
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;

    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

    // valid?
    if (indices != null && m_actions_pane.SelectedItemIndex > 0 )
    {
      int index = m_actions_pane.SelectedItemIndex;

      // do it
      if ( LcAnScriptGUI.Instance().MoveAction( false, selected_script, index, -1 ) )
      {
        // update the actions pane
        m_actions_pane.UpdateAll( LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) );
        // The selection follows the moved action to its new row.
        m_actions_pane.SelectedItemIndex = index - 1;
      }
    }
  }

  // called when the GUI select action list has moved an action down the list
  internal void MoveDownAction()
  {
    // get the index and check it's a valid action, if not clear the data
    LcAnScript selected_script = m_scripts_pane.SelectedItem as LcAnScript;

    LcUInt32Vector indices = new LcUInt32Vector();
    selected_script.MakePath(indices);

	// valid?
    if (indices != null && m_actions_pane.SelectedItemIndex <= m_actions_pane.Count - 2 )
    {
      int index = m_actions_pane.SelectedItemIndex;

      // do it
      if (  LcAnScriptGUI.Instance().MoveAction( false, selected_script, index, 1 ) )
      {
        // update the actions pane
        m_actions_pane.UpdateAll( LcAnScriptGUI.Instance().GetRootFolder().GetChild(indices) );
        m_actions_pane.SelectedItemIndex = index + 1;
      }
    }
  }


  //############################################//

  #region GUINotify class
  //############################################//

  // implementation of core lib item for responding to changes in the gui library
  private class GUINotify : LcAnScriptGUINotify
  {
    public GUINotify(ScripterWnd parent) 
    {
      m_parent = parent;
    }

    public override void DoScriptsChange()
    {
      m_parent.ScriptsChanged();
    }

    public override void DoSceneChange()
    {
      m_parent.SceneChange();
    }

    /// <summary>
    /// This can fire at animation rate, so it only refreshes the existing page and never rebuilds
    /// it.
    /// </summary>
    public override void DoAnimOrViewChange()
    {
      // can be called a lot during an animation - only repaint if something changes
      m_parent.RefreshPropertiesPane();
    }

    public override void DoUnitsChange()
    {
      // A units change alters how values are displayed, so the page is rebuilt from the selected
      // action or event.
      m_parent.ReloadPropertiesPane();
    }

    ScripterWnd m_parent;
  }

  #endregion GUINotify class

  //############################################//

  protected override void OnIdle(object sender, EventArgs e) 
  {
    base.OnIdle( sender, e );

    // Enabled is recomputed on every idle pass: the window is usable only while a non-empty
    // document is loaded and scripting is not running, so any state set elsewhere is overwritten
    // on the next idle.
    LcOwDocument roamerState = OdViewDll.Bridge.GetRoamerState();  // the window is enabled when non-empty world present
    Enabled = !roamerState.IsEmpty() && !LcAnScriptGUI.Instance().IsScriptingOn();
  }

  // force the idle update to happen immediately so that the commands window updates immediately.
  internal void ForceIdleUpdate()
  {
    // Runs the idle logic synchronously so that the Enabled state, and anything the base idle
    // handler refreshes, changes now instead of waiting for the next idle message.
    OnIdle( null, new EventArgs() );
  }

  //############################################//

  private ScriptsPane m_scripts_pane;
  private EventsPane m_events_pane;
  private ActionsPane m_actions_pane;
  private PropertiesPane m_properties_pane;

  // tracked items in the action and event lists
  int m_props_item_index = -1;

  // the GUI notify handler class
  private GUINotify m_notify;

  // the current action and event data objects
  LcAnAction m_selected_action = null;
  LcAnEvent m_selected_event = null;
}



}
