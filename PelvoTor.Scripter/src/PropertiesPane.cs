/*
 * Hosts an option editor inside a group box: a scrolling holder control receives the editor page
 * that a ControlFactory builds for one option. Setting OptionRoot creates a ChangeManager whose
 * callbacks refresh the page, raise PropertiesChanged and record the option being edited.
 * MakePropertyPage builds the page with whatever change manager is current, so OptionRoot is set
 * first; Refresh and Clear then work on the stored control root.
 */
using System;
using PelvoTor.Gui.Logic;
using PelvoTor.Gui.Interface;
using PelvoTor.CommonGUI.OptionsEditor;
using PelvoTor.RoamerGUI;


namespace PelvoTor.Scripter
{
   #region PropertiesPane class

   public class PropertiesPane : LogGroupBox
   {
      #region Constructor/initialization/clean-up

      public PropertiesPane(string caption) : base(caption)
      {
         Init();
      }

      /// <summary>
      /// The factory gets the custom and roamer option controls before any page is created, because
      /// MakePropertyPage and Refresh both build their settings from it.
      /// </summary>
      private void Init()
      {
         // Create a control factory, and register any custom controls with it
         m_factory = new ControlFactory();
         CustomControls.Register(m_factory);
         MainWindow.RegisterRoamerOptionControls(m_factory);      // these allow the use of ColorControl and NWStringArray

         // Create control holder and the layout for it
         m_page_holder = new LogControlHolder();
         m_page_holder.Name = "ScripterProps";
         m_page_holder.Size = new System.Drawing.Size(200, 100);
         m_page_holder.AutoScroll = true;
         Contents.AddControl(m_page_holder);
         // The holder fills the pane, and AutoScroll lets an editor page larger than the pane be
         // scrolled.
         Contents.Layout.AddControl(m_page_holder).LayoutProperties.Dock = DockPosition.Fill;
      }

      internal void Clear()
      {
         // Set the current option to null
         OptionRoot = null;

         // Clear the property window
         MakePropertyPage(null);
      }

      #endregion
      #region Option root property

      public OptionRoot OptionRoot
      {
         get { return m_option_root; }

         // A new ChangeManager is built only for a non-null root; assigning null keeps the
         // previous manager in m_change_manager.
         set
         {
            m_option_root = value;
            if (m_option_root != null)
            {
               m_change_manager = new ChangeManager(m_option_root);
               m_change_manager.SetUpdateCallback(OnPropertiesChanged);
               m_change_manager.SetOptionChangedCallback(new ChangeManager.OptionChanged(SetEditingOption));
            }
         }
      }

      /// <summary>
      /// The current page is torn down first, so a null option or a factory that returns no control
      /// leaves the holder empty. Otherwise the new control gets an initial refresh with no state
      /// before it is shown.
      /// </summary>
      internal void MakePropertyPage(PelvoTor.CommonGUI.OptionsEditor.Option opt)
      {
         // Clear the control root
         m_control_root = null;

         // Destroy the current property control (represents and option editor)
         m_page_holder.ChildControl = null;

         if (opt != null)
         {
            // Create property controls for this option
            using (CreateSettings settings = new CreateSettings(m_factory, null, m_change_manager, null))
            {
               m_control_root = settings.CreateControl(opt, ControlFactory.eLevel.eCollectionLevel);
               if (m_control_root != null)
               {
                  m_control_root.Refresh(settings, null);
                  m_page_holder.ChildControl = m_control_root.Control;
               }
            }
         }
      }

      #endregion
      #region Events

      public event EventHandler PropertiesChanged;

      /// <summary>
      /// Registered as the change manager's update callback: the page is refreshed before
      /// PropertiesChanged is raised, so listeners see current values.
      /// </summary>
      public void OnPropertiesChanged()
      {
         Refresh();
         if (PropertiesChanged != null)
            PropertiesChanged(this, new EventArgs());
      }

      #endregion
      #region Editing option property

      public PelvoTor.CommonGUI.OptionsEditor.Option EditingOption
      {
         get { return m_editing_option; }
         set { m_editing_option = value; }
      }

      public void SetEditingOption(PelvoTor.CommonGUI.OptionsEditor.Option option)
      {
         EditingOption = option;
      }

      #endregion
      #region Refresh method

      /// <summary>
      /// Does nothing until a page exists. Each call uses fresh settings, disposed afterwards, and
      /// a new RefreshState.
      /// </summary>
      public void Refresh()
      {
         if (m_control_root == null)
            return;

         using (CreateSettings settings = new CreateSettings(m_factory, null, m_change_manager, null))
         {
            RefreshState state = new RefreshState();
            m_control_root.Refresh(settings, state);
         }
      }

      #endregion
      #region m_page_holder privates

      private LogControlHolder m_page_holder;
      private ControlHandle m_control_root;
      private ChangeManager m_change_manager;
      private OptionRoot m_option_root;
      private ControlFactory m_factory;
      private PelvoTor.CommonGUI.OptionsEditor.Option m_editing_option;

      #endregion
   }
   #endregion
}
