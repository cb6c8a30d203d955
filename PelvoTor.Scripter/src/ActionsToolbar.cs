/*
 * Builds a horizontal toolbar of eleven image buttons and turns each click into a public event
 * with no data. The constructor runs Init, which loads the icons by file name, sets up a centred
 * flow panel and creates every button through AddButton, wiring it to a private raiser method.
 * Each raiser checks its event for subscribers and, if there are any, fires it with this toolbar
 * as the sender. Only the move-up, move-down and delete buttons are kept in fields and exposed as
 * properties, so the eight add buttons can be reached only through their events.
 */
using System;
using System.Drawing;

using NWString        = PelvoTor.Gui.NWString;
using LogControl      = PelvoTor.Gui.Logic.LogControl;
using LogButton       = PelvoTor.Gui.Logic.LogButton;
using LogComposite    = PelvoTor.Gui.Logic.LogComposite;
using LayoutDirection = PelvoTor.Gui.Interface.LayoutDirection;
using DockPosition    = PelvoTor.Gui.Interface.DockPosition;
using ImageUtils      = PelvoTor.Gui.Utilities.ImageUtils;

#pragma warning disable 1591  // turn off "XML comment" warnings

namespace PelvoTor.Scripter
{
    public class ActionsToolbar : LogComposite
    {
        /// <summary>
        /// Set once in Init from the buttons AddButton returns; the constructor runs Init, so these
        /// are filled before any outside code can read the properties.
        /// </summary>
        private LogButton m_moveup_button;
        private LogButton m_movedown_button;
        private LogButton m_delete_button;

        public ActionsToolbar() : base()
        {
            // Init has to run here because it builds every child control and fills the button
            // fields that the properties return.
            this.Init();
        }

        private void Init()
        {
            // Both spacing flags are cleared before any child is added to the composite.
            this.InternalSpacing = false;
            this.ExternalSpacing = false;

            Image[] images = null;
            string[] image_names = {
                "ScripterPlayAnimation.PNG",
                "ScripterStopAnimation.PNG",
                "ScripterShowViewpoint.PNG",
                "ScripterPause.PNG",
                "ScripterSendMessage.PNG",
                "ScripterSetVariable.PNG",
                "ScripterStoreProperty.PNG",
                "ScripterLoadModel.PNG",
                "ScripterMoveUp.PNG",
                "ScripterMoveDown.PNG",
                "ScripterDeleteItem.PNG"
            };
            // Buttons get their icons by position, so the order of image_names must match the
            // indexes used below: images[8] to images[10] are the move-up, move-down and delete
            // icons. Inserting a name earlier in the list would shift the icon of every later
            // button. The indexing relies on LoadImages returning one entry per name, in the same
            // order.
            images = ImageUtils.LoadImages(image_names);

            PelvoTor.Gui.Interface.IControlLayout horizontal_layout = this.Layout.AddFlowPanel(LayoutDirection.HorizontalTopToBottom, true);
            horizontal_layout.LayoutProperties.Dock = DockPosition.Center;

            // Each lambda ignores the button's own sender and arguments and calls the raiser, so
            // subscribers always get this toolbar as the sender, not the button.
            this.AddButton(horizontal_layout, images[0], "AddAction_PlayAnimation", (sender, e) => { this.AddAction_PlayAnimation(); });
            this.AddButton(horizontal_layout, images[1], "AddAction_StopAnimation", (sender, e) => { this.AddAction_StopAnimation(); });
            this.AddButton(horizontal_layout, images[2], "AddAction_ShowViewpoint", (sender, e) => { this.AddAction_ShowViewpoint(); });
            this.AddButton(horizontal_layout, images[3], "AddAction_Pause", (sender, e) => { this.AddAction_Pause(); });
            // The tooltip key is AddAction_Message, while the event it leads to is
            // SendMessageClicked; the resource lookup uses the key exactly as written.
            this.AddButton(horizontal_layout, images[4], "AddAction_Message", (sender, e) => { this.AddAction_SendMessage(); });
            this.AddButton(horizontal_layout, images[5], "AddAction_SetVariable", (sender, e) => { this.AddAction_SetVariable(); });
            this.AddButton(horizontal_layout, images[6], "AddAction_StoreProperty", (sender, e) => { this.AddAction_StoreProperty(); });
            this.AddButton(horizontal_layout, images[7], "AddAction_LoadModel", (sender, e) => { this.AddAction_LoadModel(); });

            // Only these three return values are kept; the add buttons above are added to the
            // layout and then dropped.
            this.m_moveup_button = this.AddButton(horizontal_layout, images[8], "MoveUpAction", (sender, e) => { this.Action_MoveUp(); });
            this.m_movedown_button = this.AddButton(horizontal_layout, images[9], "MoveDownAction", (sender, e) => { this.Action_MoveDown(); });
            this.m_delete_button = this.AddButton(horizontal_layout, images[10], "DeleteAction", (sender, e) => { this.Action_Delete(); });
        }

        /// <summary>
        /// Creates the button, registers it as a child of this composite, then sets its icon,
        /// tooltip and click handler, and finally places it in the given layout. It returns the
        /// button so Init can keep the ones it needs. For example, tooltipID MoveUpAction looks up
        /// the text stored under ScripterPlugin.Prefix followed by MoveUpAction.
        /// </summary>
        private LogButton AddButton(PelvoTor.Gui.Interface.IControlLayout layout, Image image, string tooltipID, EventHandler onclick)
        {
            LogButton button = new LogButton();
            this.AddControl(button);
            button.Image = image;
            button.ToolTip = NWString.TryGetResString(ScripterPlugin.Prefix + tooltipID);
            button.Clicked += onclick;
            layout.AddControl(button);

            return button;
        }

        /// <summary>
        /// Every event passes a new, empty EventArgs, so a subscriber can tell which button was
        /// pressed only by which event it handled.
        /// </summary>
        public event EventHandler PlayAnimationClicked;
        public event EventHandler StopAnimationClicked;
        public event EventHandler ShowViewpointClicked;
        public event EventHandler PauseClicked;
        public event EventHandler SendMessageClicked;
        public event EventHandler SetVariableClicked;
        public event EventHandler StorePropertyClicked;
        public event EventHandler LoadModelClicked;
        public event EventHandler MoveUpClicked;
        public event EventHandler MoveDownClicked;
        public event EventHandler DeleteClicked;

        /// <summary>
        /// The null check means a click with no subscribers does nothing instead of calling a null
        /// delegate.
        /// </summary>
        private void AddAction_PlayAnimation()
        {
            if (PlayAnimationClicked != null)
            {
                PlayAnimationClicked(this, new EventArgs());
            }
        }

        private void AddAction_StopAnimation()
        {
            if (StopAnimationClicked != null)
            {
                StopAnimationClicked(this, new EventArgs());
            }
        }

        private void AddAction_ShowViewpoint()
        {
            if (ShowViewpointClicked != null)
            {
                ShowViewpointClicked(this, new EventArgs());
            }
        }

        private void AddAction_Pause()
        {
            if (PauseClicked != null)
            {
                PauseClicked(this, new EventArgs());
            }
        }

        private void AddAction_SendMessage()
        {
            if (SendMessageClicked != null)
            {
                SendMessageClicked(this, new EventArgs());
            }
        }

        private void AddAction_SetVariable()
        {
            if (SetVariableClicked != null)
            {
                SetVariableClicked(this, new EventArgs());
            }
        }

        private void AddAction_StoreProperty()
        {
            if (StorePropertyClicked != null)
            {
                StorePropertyClicked(this, new EventArgs());
            }
        }

        private void AddAction_LoadModel()
        {
            if (LoadModelClicked != null)
            {
                LoadModelClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Same pattern as the add raisers; the move and delete events carry no information about
        /// which item is selected.
        /// </summary>
        private void Action_MoveUp()
        {
            if (this.MoveUpClicked != null)
            {
                this.MoveUpClicked(this, new EventArgs());
            }
        }

        private void Action_MoveDown()
        {
            if (this.MoveDownClicked != null)
            {
                this.MoveDownClicked(this, new EventArgs());
            }
        }

        private void Action_Delete()
        {
            if (this.DeleteClicked != null)
            {
                this.DeleteClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Gives outside code the button object itself, not just its click event.
        /// </summary>
        public LogButton MoveUpButton
        {
            get { return this.m_moveup_button; }
        }

        public LogButton MoveDownButton
        {
            get { return this.m_movedown_button; }
        }

        public LogButton DeleteButton
        {
            get { return this.m_delete_button; }
        }
    }
}
