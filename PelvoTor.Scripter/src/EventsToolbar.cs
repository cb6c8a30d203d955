/*
 * Builds a horizontal toolbar of image buttons for adding script events and for moving or deleting
 * them, and re-raises clicks as public events with no data. The constructor calls Init, which
 * loads eleven icons by name, centres a flow panel and creates ten buttons through AddButton. Each
 * button is wired to a private method that fires its matching event with this toolbar as the
 * sender when at least one handler is attached. The move-up, move-down and delete buttons are
 * stored in fields and exposed through read-only properties.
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
    public class EventsToolbar : LogComposite
    {
        /// <summary>
        /// Assigned in Init from the values AddButton returns and never reassigned afterwards.
        /// </summary>
        private LogButton m_moveup_button;
        private LogButton m_movedown_button;
        private LogButton m_delete_button;

        public EventsToolbar() : base()
        {
            // Running Init in the constructor makes sure the layout and the stored buttons exist
            // as soon as the toolbar is created.
            this.Init();
        }

        private void Init()
        {
            this.InternalSpacing = false;
            this.ExternalSpacing = false;

            Image[] images = null;
            string[] image_names = {
                                      "ScripterOnLoad.PNG",
                                      "ScripterOnTimer.PNG",
                                      "ScripterOnKeyPress.PNG",
                                      "ScripterOnCollision.PNG",
                                      "ScripterOnHotspot.PNG",
                                      "ScripterOnVariable.PNG",
                                      "ScripterOnAnimation.PNG",
                                      "ScripterOnScript.PNG",
                                      "ScripterMoveUp.PNG",
                                      "ScripterMoveDown.PNG",
                                      "ScripterDeleteItem.PNG"
                                  };
            // Each button takes its icon from a fixed index into this array, so the names must
            // stay in this order. The move and delete buttons rely on their icons being at
            // positions 8, 9 and 10. This assumes LoadImages returns images in the same order as
            // the names passed in.
            images = ImageUtils.LoadImages(image_names);

            // The flow panel becomes the only container for the buttons; docking it at Center sets
            // how the row sits inside the toolbar.
            PelvoTor.Gui.Interface.IControlLayout horizontal_layout = this.Layout.AddFlowPanel(LayoutDirection.HorizontalTopToBottom, true);
            horizontal_layout.LayoutProperties.Dock = DockPosition.Center;

            // The lambda throws away the button's sender and arguments and calls the raiser, so
            // handlers see this toolbar as the sender.
            this.AddButton(horizontal_layout, images[0], "AddEvent_OnStart", (sender, e) => { this.AddEvent_OnStart(); });
            this.AddButton(horizontal_layout, images[1], "AddEvent_OnTimer", (sender, e) => { this.AddEvent_OnTimer(); });
            this.AddButton(horizontal_layout, images[2], "AddEvent_OnKeyPress", (sender, e) => { this.AddEvent_OnKeyPress(); });
            this.AddButton(horizontal_layout, images[3], "AddEvent_OnCollision", (sender, e) => { this.AddEvent_OnCollision(); });
            this.AddButton(horizontal_layout, images[4], "AddEvent_OnHotspot", (sender, e) => { this.AddEvent_OnHotspot(); });
            this.AddButton(horizontal_layout, images[5], "AddEvent_OnVariable", (sender, e) => { this.AddEvent_OnVariable(); });
            this.AddButton(horizontal_layout, images[6], "AddEvent_OnAnimation", (sender, e) => { this.AddEvent_OnAnimation(); });
            // The button AddButton returns is stored so the MoveUpButton property can hand it out;
            // the buttons before this line are not stored.
            this.m_moveup_button = this.AddButton(horizontal_layout, images[8], "MoveUpEvent", (sender, e) => { this.Event_MoveUp(); });
            this.m_movedown_button = this.AddButton(horizontal_layout, images[9], "MoveDownEvent", (sender, e) => { this.Event_MoveDown(); });
            this.m_delete_button = this.AddButton(horizontal_layout, images[10], "DeleteEvent", (sender, e) => { this.Event_Delete(); });
        }

        /// <summary>
        /// Adds the new button to this composite's children first, then sets its image, tooltip
        /// text and click handler, and only then adds it to the flow panel so it appears in the
        /// row. The tooltip text comes from the resource key ScripterPlugin.Prefix plus tooltipID;
        /// for example, DeleteEvent becomes that prefix followed by DeleteEvent.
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
        /// Each event is raised with a new, empty EventArgs, so subscribers learn what was clicked
        /// only from which event they handled.
        /// </summary>
        public event EventHandler OnStartClicked;
        public event EventHandler OnTimerClicked;
        public event EventHandler OnKeyPressClicked;
        public event EventHandler OnCollisionClicked;
        public event EventHandler OnHotspotClicked;
        public event EventHandler OnVariableClicked;
        public event EventHandler OnAnimationClicked;
        public event EventHandler OnScriptClicked;
        public event EventHandler MoveUpClicked;
        public event EventHandler MoveDownClicked;
        public event EventHandler DeleteClicked;

        /// <summary>
        /// Fires only when a handler is attached; with none, the click is silently ignored.
        /// </summary>
        private void AddEvent_OnStart()
        {
            if (OnStartClicked != null)
            {
                OnStartClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnTimer()
        {
            if (OnTimerClicked != null)
            {
                OnTimerClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnKeyPress()
        {
            if (OnKeyPressClicked != null)
            {
                OnKeyPressClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnCollision()
        {
            if (OnCollisionClicked != null)
            {
                OnCollisionClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnHotspot()
        {
            if (OnHotspotClicked != null)
            {
                OnHotspotClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnVariable()
        {
            if (OnVariableClicked != null)
            {
                OnVariableClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnAnimation()
        {
            if (OnAnimationClicked != null)
            {
                OnAnimationClicked(this, new EventArgs());
            }
        }

        private void AddEvent_OnScript()
        {
            if (OnScriptClicked != null)
            {
                OnScriptClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// The move and delete raisers follow the same pattern and pass nothing about the current
        /// selection.
        /// </summary>
        private void Event_MoveUp()
        {
            if (this.MoveUpClicked != null)
            {
                this.MoveUpClicked(this, new EventArgs());
            }
        }

        private void Event_MoveDown()
        {
            if (this.MoveDownClicked != null)
            {
                this.MoveDownClicked(this, new EventArgs());
            }
        }

        private void Event_Delete()
        {
            if (this.DeleteClicked != null)
            {
                this.DeleteClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns the stored button object, so outside code can work with the button directly
        /// rather than only through MoveUpClicked.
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
