/*
 * Presents the saved scripts in a grid with add-script, add-folder and delete buttons below it,
 * and turns grid and button activity into the pane's own events for an owner to handle. The pane
 * changes no scripts itself: clicks and the grid's Delete key raise AddScriptClicked,
 * AddFolderClicked or DeleteScriptClicked. An idle handler keeps the delete button in step with
 * the selection, and Rebuild and Update refresh the grid and select the first root item when
 * nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PelvoTor.clr;
using PelvoTor.Gui;
using PelvoTor.Gui.Logic;
using PelvoTor.Gui.Interface;
using PelvoTor.Gui.ToolkitWrappers;
using PelvoTor.Gui.Events;
using PelvoTor.Gui.Utilities;


namespace PelvoTor.Scripter
{
   public class ScriptsPane : LogGroupBox
   {
      #region Constructor/initialization

      public ScriptsPane(string caption) : base(caption)
      {
         Init();
      }

      private void Init()
      {
         this.Contents.Name = "ScriptsPane";

         // Load the button glyphs
         Image[] glyphs = null;
         // The glyph order matches the buttons below: index 0 for add script, 1 for add folder and
         // 2 for delete.
         glyphs = ImageUtils.LoadImages(new string[] {"ScripterAddScript.PNG", "ScripterAddFolder.PNG", "ListRemove.png"});

         // Create the list control
         m_script_list = new ScriptsGrid();
         Contents.AddControl(m_script_list);
         m_script_list.SelectionChanged += new EventHandler(OnScriptSelectionChanged);
         m_script_list.MouseUp += new NWMouseArgs.Handler(OnScriptListMouseUp);
         // The Delete key shares the delete button's handler, so both raise DeleteScriptClicked.
         m_script_list.DeleteKeyPressed += new EventHandler(DeleteScript_Clicked);

         // Create add button
         m_addscript_button = new LogButton();
         m_addscript_button.ExternalSpacing = false;
         Contents.AddControl(m_addscript_button);
         m_addscript_button.Image = glyphs[0];
         m_addscript_button.Clicked += new EventHandler(AddScript_Clicked);
         // Tooltip keys are the plugin prefix followed by the command id, the same ids the plugin
         // handles.
         m_addscript_button.ToolTip = NWString.TryGetResString(ScripterPlugin.Prefix + "AddNewScript");

         m_addfolder_button = new LogButton();
         m_addfolder_button.ExternalSpacing = false;
         Contents.AddControl(m_addfolder_button);
         m_addfolder_button.Image = glyphs[1];
         m_addfolder_button.Clicked += new EventHandler(AddFolder_Clicked);
         m_addfolder_button.ToolTip = NWString.TryGetResString(ScripterPlugin.Prefix + "AddNewFolder");

         // Create delete button
         m_delete_button = new LogButton();
         m_delete_button.ExternalSpacing = false;
         Contents.AddControl(m_delete_button);
         m_delete_button.Image = glyphs[2];
         m_delete_button.Clicked += new EventHandler(DeleteScript_Clicked);
         m_delete_button.ToolTip = NWString.TryGetResString(ScripterPlugin.Prefix + "DeleteScriptItem");

         // Layout controls
         Contents.Layout.AddControl(m_script_list).LayoutProperties.Dock = DockPosition.Fill;
         // The grid fills the pane and the buttons sit in a bottom row flowing right, with a
         // spacer separating the add buttons from delete.
         IControlLayout layout = Contents.Layout.AddFlowPanel(LayoutDirection.eRight, false);
         layout.LayoutProperties.Dock = DockPosition.Bottom;
         layout.AddControl(m_addscript_button);
         layout.AddControl(m_addfolder_button);
         layout.AddSpacer();
         layout.AddControl(m_delete_button);

         Contents.Idle += new EventHandler(OnIdle);
      }
      #endregion
      #region SetFocus

      public override void SetFocus()
      {
         m_script_list.SetFocus();
      }

      #endregion
      #region Idle

      /// <summary>
      /// Runs on each idle pass, so the delete button is enabled exactly while the grid has a
      /// selection.
      /// </summary>
      private void OnIdle(object sender, EventArgs e)
      {
         m_delete_button.Enabled = (SelectedItem != null);
      }
      #endregion
      #region PromptRename()

      public void PromptRename()
      {
         m_script_list.EditName();
      }
      #endregion
      #region ContextMenu
      /// <summary>
      /// The context menu is fetched from the main window's command manager on the first
      /// right-button release and then kept on the grid for later use.
      /// </summary>
      private void OnScriptListMouseUp(object sender, NWMouseArgs e)
      {
         if (e.Button == NWMouseButton.eRight)
         {
            if (m_script_list.ContextMenu == null)
               m_script_list.ContextMenu = NWForm.ApplicationMainWnd.CommandManager.GetMenu(ScripterPlugin.Prefix + "ScriptsContextMenu");
         }
      }
      #endregion
      #region Control event handers

      private void AddScript_Clicked(object sender, EventArgs e)
      {
         if (AddScriptClicked != null)
            AddScriptClicked(this, new EventArgs());
      }

      private void AddFolder_Clicked(object sender, EventArgs e)
      {
         if (AddFolderClicked != null)
            AddFolderClicked(this, new EventArgs());
      }

      private void DeleteScript_Clicked(object sender, EventArgs e)
      {
         if (DeleteScriptClicked != null)
            DeleteScriptClicked(this, new EventArgs());
      }

      /// <summary>
      /// Passes the grid's original event args on, then returns focus to the grid through SetFocus.
      /// </summary>
      protected virtual void OnScriptSelectionChanged(object sender, EventArgs e)
      {
         if (SelectionChanged != null)
            SelectionChanged(this, e);
         SetFocus();
      }

      #endregion
      #region SelectedItem property

      public LcOpSavedItem SelectedItem
      {
         get { return m_script_list.Selection; }
         set { m_script_list.Selection = value; }
      }

      /// <summary>
      /// After rebuilding, a missing selection falls back to the first root item; e.g. root items A
      /// and B with nothing selected select A, while an empty root leaves the selection null.
      /// </summary>
      internal void Rebuild()
      {
         m_script_list.Rebuild();

         // By default select the first script if any exist
         if (SelectedItem == null)
         {
            IEnumerator<LcOpSavedItem> it = m_script_list.Interface.GetRootItems();
            if (it.MoveNext())
               SelectedItem = it.Current;
         }
      }

      /// <summary>
      /// Same fallback as Rebuild, but after the grid's Update rather than a full rebuild.
      /// </summary>
      internal void Update()
      {
         m_script_list.Update();

         // By default select the first script if any exist
         if (SelectedItem == null)
         {
            IEnumerator<LcOpSavedItem> it = m_script_list.Interface.GetRootItems();
            if (it.MoveNext())
               SelectedItem = it.Current;
         }
      }
      #endregion  
      #region Privates

      private ScriptsGrid m_script_list;
      private LogButton m_addscript_button;
      private LogButton m_addfolder_button;
      private LogButton m_delete_button;

      #endregion
      #region Events

      /// <summary>
      /// These are raised with this pane as sender; the click events carry empty args, and nothing
      /// is raised when no handler is attached.
      /// </summary>
      public event EventHandler AddScriptClicked;
      public event EventHandler AddFolderClicked;
      public event EventHandler DeleteScriptClicked;
      public event EventHandler SelectionChanged;

      #endregion
   }
}
