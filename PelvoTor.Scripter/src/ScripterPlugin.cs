/*
 * Connects the Scripter tool to the host through four plugin interfaces: it stores locale and
 * prefix at initialisation, builds the ScripterWnd lazily when the host asks for its docked
 * control, and routes a fixed set of command ids. Handles, OnUpdateCmd and OnCmd each switch on
 * the same id strings, so a new command needs a case in all three. Command states and actions are
 * taken from m_scripter_wnd, and OnCmd ignores commands until that window exists. MyPluginFactory
 * hands one plugin instance to the host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelvoTor.api;
using Api_v0600 = PelvoTor.api.v0600;
using PelvoTor.clr;
using PelvoTor.Gui;
using PelvoTor.OdViewDll;

namespace PelvoTor.Scripter
{
   public class ScripterPlugin : Api_v0600.IEventPlugin, Api_v0600.IDockToolPlugin, Api_v0600.IMultiCommandHandlerPlugin, Api_v0600.ICommandLayoutPlugin
   {
      #region Variables

      /// <summary>
      /// Stays null until the Control getter builds the window successfully; the command handlers
      /// check it before use.
      /// </summary>
      ScripterWnd m_scripter_wnd = null;

      #endregion
      #region Initialization

      /// <summary>
      /// The values go into static properties so other Scripter classes, such as ScriptsPane when
      /// it builds resource keys, can read them without a plugin reference.
      /// </summary>
      void Api_v0600.IEventPlugin.Initialise(string locale, string prefix)
      {
         Locale = locale;
         Prefix = prefix;
      }

      #endregion
      #region Options

      private const string s_options_root = "tools.scripter";

      #endregion
      #region IEventPlugin members

      void Api_v0600.IEventPlugin.AppInitialised()
      {
         // Links the options set rooted at s_options_root to its help id once the application is
         // ready.
         PelvoTor.clr.LcUOption.SetHelpIdForSet(s_options_root, (int)NamedHelpIds.plugin_HELP_SCRIPTER_OPTIONS);
      }

      void Api_v0600.IEventPlugin.AppTerminating()
      {
      }

      #endregion
      #region IDockToolPlugin members

      /// <summary>
      /// The window is created only on first access and only when the animator_runtime check
      /// passes. A failed InitializeComposite resets the field, so the next access tries again. The
      /// control is handed out only when the animator check passes; otherwise the host receives
      /// null.
      /// </summary>
      Control Api_v0600.IDockToolPlugin.Control
      {
         get
         {
            if (m_scripter_wnd == null && LcOpSecurity.Check("animator_runtime"))
            {
               // Create the window and layout
               m_scripter_wnd = new ScripterWnd(null);
               if (!m_scripter_wnd.InitializeComposite())
               {
                  m_scripter_wnd = null;
                  return null;
               }
            }

            Control control = (LcOpSecurity.Check("animator") ? m_scripter_wnd.Control : null);
            return control;
         }
      }

      /// <summary>
      /// Returns a constant GUID, so the host sees the same tool identity on every call.
      /// </summary>
      Guid Api_v0600.IDockToolPlugin.GUID { get { return new Guid("{3B038CBC-2A75-439e-84EA-6FF56C8AEA3A}"); } }

      string Api_v0600.IDockToolPlugin.Title
      {
         get { return "Scripter"; }
      }

      string Api_v0600.IDockToolPlugin.Icon
      {
         get { return "scripter.ico"; }
      }

      string Api_v0600.IDockToolPlugin.HelpFile
      {
         get { return NWHelp.DefaultHelpFile; }
      }

      string Api_v0600.IDockToolPlugin.HelpID
      {
         get { return "plugin_dlg_scripter"; }
      }

      bool Api_v0600.IDockToolPlugin.ShowOnToolbar
      {
         get { return true; }
      }

      bool Api_v0600.IDockToolPlugin.AutoScroll
      {
         get { return false; }
      }

      #endregion
      #region IMultiCommandHandler
      /// <summary>
      /// Claims each id that OnUpdateCmd and OnCmd act on; any other id returns false and stays
      /// with the host.
      /// </summary>
      bool Api_v0600.IMultiCommandHandlerPlugin.Handles(string cmdId)
      {
         switch (cmdId)
         {
            case "AddNewScript":
            case "AddNewFolder":
            case "RenameScriptItem":
            case "DeleteScriptItem":
            case "ActivateScriptItem":
            case "DeactivateScriptItem":
            case "AddEvent_OnStart":
            case "AddEvent_OnLoad":
            case "AddEvent_OnTimer":
            case "AddEvent_OnKeyPress":
            case "AddEvent_OnCollision":
            case "AddEvent_OnHotspot":
            case "AddEvent_OnVariable":
            case "AddEvent_OnAnimation":
            case "AddEvent_OnScript":
            case "DeleteEvent":
            case "MoveUpEvent":
            case "MoveDownEvent":
            case "AddAction_PlayAnimation":
            case "AddAction_StopAnimation":
            case "AddAction_ShowViewpoint":
            case "AddAction_Pause":
            case "AddAction_Message":
            case "AddAction_SetVariable":
            case "AddAction_StoreProperty":
            case "AddAction_LoadModel":
            case "DeleteAction":
            case "TestAction":
            case "MoveUpAction":
            case "MoveDownAction":
            case "pelvotor.animator.plugin.ToggleScripterEngine":
               return true;
            default:
               return false;
         }
      }

      string Api_v0600.IMultiCommandHandlerPlugin.InitialText(string cmdId)
      {
         return string.Empty;
      }

      string Api_v0600.IMultiCommandHandlerPlugin.InitialStatusText(string cmdId)
      {
         return string.Empty;
      }

      /// <summary>
      /// Sets command state from the window's current selection; with no window, every case that
      /// sets Enabled disables the command except the two add-item commands, which are always
      /// enabled.
      /// </summary>
      void Api_v0600.IMultiCommandHandlerPlugin.OnUpdateCmd(string cmdId, Api_v0600.IGUICommand cmd)
      {
         switch (cmdId)
         {
            case "AddNewScript":
            case "AddNewFolder":
            {
               cmd.Enabled = true;
               break;
            }
            case "ActivateScriptItem":
            {
               // Activate is offered only for a selected item that is not yet active, and
               // Deactivate below only for an active one, so at most one of the pair is enabled.
               cmd.Enabled = (m_scripter_wnd != null && m_scripter_wnd.ScriptItemSelected) ? !m_scripter_wnd.IsScriptItemActive : false;
               break;
            }
            case "DeactivateScriptItem":
            {
               cmd.Enabled = (m_scripter_wnd != null && m_scripter_wnd.ScriptItemSelected) ? m_scripter_wnd.IsScriptItemActive : false;
               break;
            }
            case "DeleteScriptItem":
            case "RenameScriptItem":
            {
               cmd.Enabled = (m_scripter_wnd != null ? m_scripter_wnd.ScriptItemSelected : false);
               break;
            }
            case "AddEvent_OnStart":
            case "AddEvent_OnLoad":
            case "AddEvent_OnTimer":
            case "AddEvent_OnKeyPress":
            case "AddEvent_OnCollision":
            case "AddEvent_OnHotspot":
            case "AddEvent_OnVariable":
            case "AddEvent_OnAnimation":
            case "AddEvent_OnScript":
            case "AddAction_PlayAnimation":
            case "AddAction_StopAnimation":
            case "AddAction_ShowViewpoint":
            case "AddAction_Pause":
            case "AddAction_Message":
            case "AddAction_SetVariable":
            case "AddAction_StoreProperty":
            case "AddAction_LoadModel":
            {
               // All event and action add commands depend only on a script being selected.
               cmd.Enabled = (m_scripter_wnd != null ? m_scripter_wnd.ScriptSelected : false);
               break;
            }
            case "DeleteAction":
            {
               cmd.Enabled = (m_scripter_wnd != null ? m_scripter_wnd.ActionSelected : false);
               break;
            }
            case "MoveUpAction":
            {
               // Move commands are enabled only when an action is selected and the window reports
               // that the move in that direction is possible; the event moves below follow the
               // same rule.
               cmd.Enabled = (m_scripter_wnd != null && m_scripter_wnd.ActionSelected ? m_scripter_wnd.CanMoveUpAction : false);
               break;
            }
            case "MoveDownAction":
            {
               cmd.Enabled = (m_scripter_wnd != null && m_scripter_wnd.ActionSelected ? m_scripter_wnd.CanMoveDownAction : false);
               break;
            }
            case "TestAction":
            {
               // This case does not set cmd.Enabled; it calls the window's TestAction_OnCmdUI
               // instead.
               if (null != m_scripter_wnd)
                  m_scripter_wnd.TestAction_OnCmdUI();
               break;
            }
            case "DeleteEvent":
            {
               cmd.Enabled = (m_scripter_wnd != null ? m_scripter_wnd.EventSelected : false);
               break;
            }
            case "MoveUpEvent":
            {
               cmd.Enabled = (m_scripter_wnd != null && m_scripter_wnd.EventSelected ? m_scripter_wnd.CanMoveUpEvent : false);
               break;
            }
            case "MoveDownEvent":
            {
               cmd.Enabled = (m_scripter_wnd != null && m_scripter_wnd.EventSelected ? m_scripter_wnd.CanMoveDownEvent : false);
               break;
            }
            case "pelvotor.animator.plugin.ToggleScripterEngine":
               bool is_script_active = LcAnScriptGUI.Instance().IsScriptingOn();
               // Both flags are single bits of the animator's display value: bit value 8 gives
               // is_animating and bit value 1 gives is_roaming.
               bool is_animating = (( (int) ((LcOpSimulationSource) LcOpAnimatorInterface.GetAnimatorInterface()).GetDisplay() & 8 ) != 0);
               bool is_roaming = (( (int) ((LcOpSimulationSource) LcOpAnimatorInterface.GetAnimatorInterface()).GetDisplay() & 1 ) != 0);
               LcOwDocument doc = Bridge.GetRoamerState();
               bool is_datasource_loaded = !doc.IsEmpty();

               // Checks run in order: with a loaded document and animation on, a running engine is
               // enabled so it can be switched off, while starting it also needs roaming. Example:
               // loaded, scripting off, display value 8 leaves the roaming bit clear and disables
               // the command; display value 9 enables it.
               if (!is_datasource_loaded)
               {
                  cmd.Enabled = false;
               }
               else if (!is_animating)
               {
                  cmd.Enabled = false;
               }
               else if (is_script_active)
               {
                  cmd.Enabled = true;
               }
               else if (!is_roaming)
               {
                  cmd.Enabled = false;
               }
               else
               {
                  cmd.Enabled = true;
               }
               // The toggle state mirrors the engine state whether or not the command is enabled.
               cmd.On = is_script_active;
               break;
         }
      }

      /// <summary>
      /// Forwards each id to the matching window method; before the window exists every command is
      /// ignored.
      /// </summary>
      void Api_v0600.IMultiCommandHandlerPlugin.OnCmd(string cmdId, Api_v0600.IGUICommand cmd)
      {
         if (m_scripter_wnd == null)
            return;

         switch (cmdId)
         {
            case "AddNewScript":               m_scripter_wnd.AddNewScript();               break;
            case "AddNewFolder":               m_scripter_wnd.AddNewFolder();               break;
            case "RenameScriptItem":           m_scripter_wnd.RenameItem();                 break;
            case "DeleteScriptItem":           m_scripter_wnd.DeleteItem();                 break;
            case "ActivateScriptItem":         m_scripter_wnd.ActivateScriptItem();         break;
            case "DeactivateScriptItem":       m_scripter_wnd.DeactivateScriptItem();       break;

            case "AddEvent_OnStart":           m_scripter_wnd.AddEvent_OnStart();           break;
            case "AddEvent_OnLoad":            m_scripter_wnd.AddEvent_OnStart();           break;
            case "AddEvent_OnTimer":           m_scripter_wnd.AddEvent_OnTimer();           break;
            case "AddEvent_OnKeyPress":        m_scripter_wnd.AddEvent_OnKeyPress();        break;
            case "AddEvent_OnCollision":       m_scripter_wnd.AddEvent_OnCollision();       break;
            case "AddEvent_OnHotspot":         m_scripter_wnd.AddEvent_OnHotspot();         break;
            case "AddEvent_OnVariable":        m_scripter_wnd.AddEvent_OnVariable();        break;
            case "AddEvent_OnAnimation":       m_scripter_wnd.AddEvent_OnAnimation();       break;
            case "AddEvent_OnScript":          m_scripter_wnd.AddEvent_OnScript();          break;
            case "DeleteEvent":                m_scripter_wnd.DeleteEvent();                break;
            case "MoveUpEvent":                m_scripter_wnd.MoveUpEvent();                break;
            case "MoveDownEvent":              m_scripter_wnd.MoveDownEvent();              break;

            case "AddAction_PlayAnimation":    m_scripter_wnd.AddAction_PlayAnimation();    break;
            case "AddAction_StopAnimation":    m_scripter_wnd.AddAction_StopAnimation();    break;
            case "AddAction_ShowViewpoint":    m_scripter_wnd.AddAction_ShowViewpoint();    break;
            case "AddAction_Pause":            m_scripter_wnd.AddAction_Pause();            break;
            case "AddAction_Message":          m_scripter_wnd.AddAction_SendMessage();      break;
            case "AddAction_SetVariable":      m_scripter_wnd.AddAction_SetVariable();      break;
            case "AddAction_StoreProperty":    m_scripter_wnd.AddAction_StoreProperty();    break;
            case "AddAction_LoadModel":        m_scripter_wnd.AddAction_LoadModel();        break;
            case "DeleteAction":               m_scripter_wnd.DeleteAction();               break;
            case "TestAction":                 m_scripter_wnd.TestAction();                 break;
            case "MoveUpAction":               m_scripter_wnd.MoveUpAction();               break;
            case "MoveDownAction":             m_scripter_wnd.MoveDownAction();             break;
            case "pelvotor.animator.plugin.ToggleScripterEngine":
               // Pending edits are committed before the engine is toggled, so the toggle acts on
               // the window's latest changes.
               m_scripter_wnd.ForceCommitChanges();
               LcAnScriptGUI.Instance().ToggleScripting();
               m_scripter_wnd.ForceIdleUpdate();
               break;
         }
      }

      void Api_v0600.IMultiCommandHandlerPlugin.OnPopup(string cmdId, Api_v0600.IGUICommand cmd)
      {
      }

      void Api_v0600.IMultiCommandHandlerPlugin.OnPopupClosed(string cmdId, Api_v0600.IGUICommand cmd)
      {
      }
      #endregion
      #region ICommandLayoutPlugin
      /// <summary>
      /// The command layout file is supplied only when the animator check passes; otherwise an
      /// empty name is returned. CmdCount is 0, so the per-index methods below return empty
      /// strings.
      /// </summary>
      string Api_v0600.ICommandLayoutPlugin.LayoutFile { get { return LcOpSecurity.Check("animator") ? "ScripterCommands.xml" : string.Empty; } }
      string Api_v0600.ICommandLayoutPlugin.HelpFile   { get { return NWHelp.DefaultHelpFile; } }
      int Api_v0600.ICommandLayoutPlugin.CmdCount      { get { return 0; } }
      string Api_v0600.ICommandLayoutPlugin.CmdId(int id)       { return string.Empty; }
      string Api_v0600.ICommandLayoutPlugin.ParentCmdId(int id) { return string.Empty; }
      string Api_v0600.ICommandLayoutPlugin.Category(int id)    { return string.Empty; }
      string Api_v0600.ICommandLayoutPlugin.HelpID(int id)      { return string.Empty; }

      /// <summary>
      /// Set from Initialise; until then both static values are null.
      /// </summary>
      static internal string Prefix
      {
         set { s_prefix = value; }
         get { return s_prefix; }
      }
      static internal string Locale
      {
         set { s_locale = value; }
         get { return s_locale; }
      }
      private static string s_locale;
      private static string s_prefix;

      #endregion
   }

   [RoamerPluginFactory()]
   public class MyPluginFactory : IPluginFactory
   {
      /// <summary>
      /// Each call returns a new list holding one new ScripterPlugin, whatever attribute is passed.
      /// </summary>
      IList<object> IPluginFactory.CreatePlugins(Attribute attrib)
      {
         System.Collections.Generic.IList<object> plugins = new System.Collections.Generic.List<object>();
         plugins.Add(new ScripterPlugin());
         return plugins;
      }
   }
}
