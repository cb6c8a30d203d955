/*
 * Loads the script plugin into a ViewerHost and drives its window, with and without a licence.
 * Scripts, folders, events and actions are edited through command ids run by v.Run, whose states
 * are read with v.Enabled. Pane buttons are clicked directly and protected control handlers are
 * invoked by reflection. Each check looks at both the script model and the grids.
 * Application.RaiseIdle is raised by hand before button states are read, and each host is disposed
 * at the end of its using block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelvoTor.api.v0600;
using PelvoTor.clr;
using Xunit;

namespace Scripter.Tests
{
    public class PluginLoadTests
    {
        [Fact]
        public void ViewerLoadsScripter_UnlicensedItsDockAndLayoutStayEmpty()
        {
            // The false argument loads the plugin without a licence: the dock is registered but
            // gets no content, layout or commands.
            using (var v = new ViewerHost(false))
            {
                object plugin = Assert.Single(v.Plugins);
                Assert.Equal("PelvoTor.Scripter.ScripterPlugin", plugin.GetType().FullName);
                // Prefix is a non-public static property, read by reflection, and must equal the
                // host's prefix.
                Assert.Equal(ViewerHost.Prefix, plugin.GetType().GetProperty("Prefix", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                Assert.Equal(1048590, LcUOption.HelpIds["tools.scripter"]);
                Assert.Equal("Scripter", v.Dock.Title);
                Assert.Equal(new Guid("{3B038CBC-2A75-439e-84EA-6FF56C8AEA3A}"), v.Dock.Guid);
                // DoEvents lets any posted work run before the test checks that the dock stayed
                // empty.
                Application.DoEvents();
                Assert.Null(v.Dock.Content);
                Assert.Equal("", ((ICommandLayoutPlugin)plugin).LayoutFile);
                Assert.Empty(v.Commands.Commands);
            }
        }

        [Fact]
        public void LicenceGrantedByTheTest_BuildsTheWindowWithFourPanesAndTheLayoutCommands()
        {
            using (var v = new ViewerHost(true))
            {
                Assert.NotNull(v.Dock.Content);
                // The licensed window has four group boxes, compared by title in sorted order.
                Assert.Equal(new[] { "Actions", "Events", "Properties", "Scripts" }, v.Controls().OfType<GroupBox>().Select(g => g.Text).OrderBy(t => t));
                Assert.Equal(31, v.Commands.Commands.Count);
                foreach (string menu in new[] { "ScriptsContextMenu", "EventsContextMenu", "ActionsContextMenu" })
                    Assert.IsType<ContextMenuStrip>(v.Commands.GetMenu(ViewerHost.Prefix + menu));
            }
        }
    }

    public class ScripterJobTests
    {
        /// <summary>
        /// Invokes a control's protected handler that takes exactly e's type, which raises the
        /// event without real input.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        [Fact]
        public void Scripts_AddRenameActivateDeleteAndContextMenu()
        {
            using (var v = new ViewerHost(true))
            {
                // A new script becomes the root's first child.
                var a = v.AddScript("A");
                Assert.Same(a, ViewerHost.Root.GetChild(0));
                Assert.Equal("A", a.GetName());
                Assert.True(v.Run("AddNewFolder"));
                // Typing a name completes the new folder, which stays selected.
                v.TypeName("F");
                var f = Assert.IsType<LcOpFolderItem>(v.Selected);
                Assert.Equal("F", f.GetName());

                v.Selected = a;
                Assert.True(v.Run("RenameScriptItem"));
                v.TypeName("B");
                Assert.Equal("B", a.GetName());
                // The name cell is padded, so it is trimmed before comparing.
                Assert.Equal("B", ((string)v.ScriptsView.Rows[0].Cells[1].Value).Trim());

                Assert.True(v.Run("DeactivateScriptItem"));
                Assert.Equal(CheckState.Unchecked, v.ScriptsView.Rows[0].Cells[2].Value);
                // The active check column: a click on the unchecked cell activates the script.
                Raise(v.ScriptsView, "OnCellContentClick", new DataGridViewCellEventArgs(2, 0));
                Assert.Equal(LcAnScriptGUI.FolderStatus.FolderStatus_AllActive, LcAnScriptGUI.Instance().IsItemActive(a));
                Assert.Equal(CheckState.Checked, v.ScriptsView.Rows[0].Cells[2].Value);

                // A right mouse-up attaches the scripts context menu to the grid.
                Raise(v.ScriptsView, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.Same(v.Commands.GetMenu(ViewerHost.Prefix + "ScriptsContextMenu"), v.ScriptsView.ContextMenuStrip);

                v.Selected = a;
                Assert.True(v.Run("DeleteScriptItem"));
                // After the delete the script is no longer a child of the root, and the selection
                // moves to its next sibling, the folder.
                Assert.Equal(-1, ViewerHost.Root.FindChild(a));
                Assert.Same(f, v.Selected);
            }
        }

        [Fact]
        public void Delete_SelectsNextSiblingElsePreviousElseParentUnlessRoot()
        {
            using (var v = new ViewerHost(true))
            {
                var s0 = v.AddScript("s0");
                var s1 = v.AddScript("s1");
                var s2 = v.AddScript("s2");
                v.Selected = s1;
                v.Run("DeleteScriptItem");
                Assert.Same(s2, v.Selected);
                v.Run("DeleteScriptItem");
                Assert.Same(s0, v.Selected);
                v.Run("AddNewFolder");
                v.TypeName("F");
                var f = v.Selected;
                var c = v.AddScript("c");
                Assert.Same(f, c.GetParent());
                v.Run("DeleteScriptItem");
                Assert.Same(f, v.Selected);
                v.Selected = s0;
                v.Run("DeleteScriptItem");
                Assert.Same(f, v.Selected);
                v.Run("DeleteScriptItem");
                Assert.Null(v.Selected);
            }
        }

        [Fact]
        public void Events_AddEachKindSelectDeleteAndMove()
        {
            using (var v = new ViewerHost(true))
            {
                var s = v.AddScript("S");
                // Each added event becomes the last row and is selected.
                string[] kinds = { "OnStart", "OnTimer", "OnKeyPress", "OnCollision", "OnHotspot", "OnVariable", "OnAnimation", "OnScript", "OnLoad" };
                foreach (string kind in kinds)
                {
                    Assert.True(v.Run("AddEvent_" + kind));
                    Assert.Equal(s.NumEvents() - 1, v.SelectedEvent);
                }
                Assert.Equal(9, s.NumEvents());
                Assert.Equal("On Start", s.GetEvent(8).GetLocalisedName());
                Assert.Equal("On Timer (1)", v.EventsView.Rows[1].Cells[0].Value);

                v.SelectEvent(1);
                // Selecting the timer row builds an interval editor on the properties page.
                Assert.NotNull(v.Editor("interval"));
                Assert.True(v.Run("MoveUpEvent"));
                Assert.Equal("On Timer (1)", s.GetEvent(0).GetLocalisedName());
                Assert.Equal(0, v.SelectedEvent);
                Assert.True(v.Run("MoveDownEvent"));
                Assert.Equal("On Start", s.GetEvent(0).GetLocalisedName());

                v.SelectEvent(2);
                Assert.True(v.Run("DeleteEvent"));
                Assert.Equal(8, s.NumEvents());
                // Only the first 12 characters, "On Collision", are compared, as the full name
                // carries more text.
                Assert.Equal("On Collision", s.GetEvent(2).GetLocalisedName().Substring(0, 12));
                // Deleting the row at index 2 selects the row before it.
                Assert.Equal(1, v.SelectedEvent);
            }
        }

        [Fact]
        public void Actions_AddEachKindSelectDeleteAndMove()
        {
            using (var v = new ViewerHost(true))
            {
                var s = v.AddScript("S");
                string[] kinds = { "PlayAnimation", "StopAnimation", "ShowViewpoint", "Pause", "Message", "SetVariable", "StoreProperty", "LoadModel" };
                foreach (string kind in kinds)
                {
                    Assert.True(v.Run("AddAction_" + kind));
                    // Each added action becomes the last item and is selected.
                    Assert.Equal(s.NumActions() - 1, v.ActionsList.SelectedIndex);
                }
                Assert.Equal("Send Message", s.GetAction(4).GetLocalisedName());

                v.ActionsList.SelectedIndex = 3;
                // Index 3 is the Pause action, whose page has a delay editor.
                Assert.NotNull(v.Editor("delay"));
                Assert.True(v.Run("MoveUpAction"));
                Assert.Equal("Pause (1)", s.GetAction(2).GetLocalisedName());
                Assert.Equal(2, v.ActionsList.SelectedIndex);
                Assert.True(v.Run("MoveDownAction"));
                Assert.Equal("Pause (1)", s.GetAction(3).GetLocalisedName());

                // Deleting the Pause at index 3 moves Send Message from 4 to 3 and selects index
                // 2.
                Assert.True(v.Run("DeleteAction"));
                Assert.Equal(7, s.NumActions());
                Assert.Equal("Send Message", s.GetAction(3).GetLocalisedName());
                Assert.Equal(2, v.ActionsList.SelectedIndex);
            }
        }

        [Fact]
        public void TestAction_TextAndStatusSwitchWhileTheActionRuns()
        {
            using (var v = new ViewerHost(true))
            {
                v.AddScript("S");
                // With no action to test, TestAction is disabled.
                Assert.False(v.Enabled("TestAction"));
                v.Run("AddAction_PlayAnimation");
                Assert.True(v.Enabled("TestAction"));
                Assert.Equal("Test", v.Command("TestAction").Text);
                Assert.True(v.Run("TestAction"));
                // The state query is what updates the command's text and status info, so it runs
                // before they are read.
                v.Enabled("TestAction");
                Assert.Equal("Stop", v.Command("TestAction").Text);
                Assert.Equal("Stop testing the selected action", v.Command("TestAction").StatusBarInfo);
                Assert.True(v.Run("TestAction"));
                v.Enabled("TestAction");
                Assert.Equal("Test", v.Command("TestAction").Text);
                Assert.Equal("Test the selected action", v.Command("TestAction").StatusBarInfo);
            }
        }

        [Fact]
        public void PaneButtons_AddTheirOwnKind_MoveButtonsFollowTheRow()
        {
            using (var v = new ViewerHost(true))
            {
                // A model must be loaded for the window, and so its buttons, to be enabled.
                ViewerHost.SetModel(true);
                var s = v.AddScript("S");
                Button[] events = v.Buttons("Events"), actions = v.Buttons("Actions");
                string[] eventKinds = { "start", "timer", "key_press", "collision", "hotspot", "variable", "animation" };
                string[] actionKinds = { "play_animation", "stop_animation", "show_viewpoint", "pause", "send_message", "set_variable", "store_property", "load_model" };
                // Each pane's add buttons, then move up, move down and delete.
                Assert.Equal(eventKinds.Length + 3, events.Length);
                Assert.Equal(actionKinds.Length + 3, actions.Length);
                for (int i = 0; i < eventKinds.Length; i++) events[i].PerformClick();
                for (int i = 0; i < actionKinds.Length; i++) actions[i].PerformClick();
                Assert.Equal(eventKinds, Enumerable.Range(0, s.NumEvents()).Select(i => s.GetEvent(i).Kind));
                Assert.Equal(actionKinds, Enumerable.Range(0, s.NumActions()).Select(i => s.GetAction(i).Kind));

                // At the first row only move down is offered, at the last only move up; each moves the selected row.
                v.SelectEvent(0);
                // Raising idle updates the buttons' enabled states before they are read.
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Equal(new[] { false, true }, new[] { events[7].Enabled, events[8].Enabled });
                events[8].PerformClick();
                Assert.Equal("start", s.GetEvent(1).Kind);
                v.SelectEvent(6);
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Equal(new[] { true, false }, new[] { events[7].Enabled, events[8].Enabled });
                events[7].PerformClick();
                Assert.Equal("animation", s.GetEvent(5).Kind);
                // Deletes the selected event, leaving the six counted at the end.
                events[9].PerformClick();

                v.ActionsList.SelectedIndex = 0;
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Equal(new[] { false, true }, new[] { actions[8].Enabled, actions[9].Enabled });
                actions[9].PerformClick();
                Assert.Equal("play_animation", s.GetAction(1).Kind);
                v.ActionsList.SelectedIndex = 7;
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Equal(new[] { true, false }, new[] { actions[8].Enabled, actions[9].Enabled });
                actions[8].PerformClick();
                Assert.Equal("load_model", s.GetAction(6).Kind);
                // Deletes the selected action, leaving seven.
                actions[10].PerformClick();
                Assert.Equal(6, s.NumEvents());
                Assert.Equal(7, s.NumActions());
            }
        }

        [Fact]
        public void MoveBounds_FirstRowCannotMoveUp_AMovePastTheLastRowIsRefused()
        {
            using (var v = new ViewerHost(true))
            {
                var s = v.AddScript("S");
                v.Run("AddEvent_OnStart");
                v.Run("AddEvent_OnTimer");
                v.SelectEvent(0);
                Assert.False(v.Enabled("MoveUpEvent"));
                Assert.True(v.Enabled("MoveDownEvent"));
                v.Run("AddAction_Pause");
                v.Run("AddAction_Pause");
                v.ActionsList.SelectedIndex = 0;
                Assert.False(v.Enabled("MoveUpAction"));
                Assert.True(v.Enabled("MoveDownAction"));
                // The window passes a move down from the last row on; the core refuses it and nothing changes.
                v.SelectEvent(1);
                // Calling the click handler directly skips the disabled state of MoveDownEvent at
                // the last row. The unchanged name and selection show the core refused the move.
                v.Command("MoveDownEvent").ClickHandler(v.Command("MoveDownEvent"));
                Assert.Equal("On Timer (1)", s.GetEvent(1).GetLocalisedName());
                Assert.Equal(1, v.SelectedEvent);
            }
        }

        [Fact]
        public void Properties_EditsAreWrittenBack_HotspotTypeRebuildsThePage_NotificationsRefreshOrRebuild()
        {
            using (var v = new ViewerHost(true))
            {
                var s = v.AddScript("S");
                v.Run("AddEvent_OnHotspot");
                Assert.NotNull(v.Editor("position"));
                ((ComboBox)v.Editor("hotspot_type")).SelectedItem = "sphere_on_selection";
                Assert.Equal("sphere_on_selection", s.GetEvent(0).GetOptionSet()["hotspot_type"]);
                Assert.Equal("On Hotspot (sphere_on_selection)", v.EventsView.Rows[0].Cells[0].Value);
                Assert.Null(v.Editor("position"));
                Assert.NotNull(v.Editor("selection"));

                v.Run("AddAction_Pause");
                var delay = (NumericUpDown)v.Editor("delay");
                // The decimal 2.5 entered in the editor is stored in the option set as the double
                // 2.5.
                delay.Value = 2.5m;
                Assert.Equal(2.5, s.GetAction(0).GetOptionSet()["delay"]);

                // An animation or view change refreshes the page's editors; a units change builds new ones.
                v.Run("AddAction_Message");
                var message = v.Editor("message");
                message.Text = "not entered";
                // A display change refreshes the editors from the model, discarding text that was
                // never entered.
                LcOpAnimatorInterface.GetAnimatorInterface().SetDisplay(0);
                Assert.Equal("", message.Text);
                LcAnScriptGUI.Instance().UnitsChanged();
                // A units change builds new editors, so the old editor reference is no longer the
                // page's.
                Assert.NotSame(message, v.Editor("message"));
            }
        }

        [Fact]
        public void ScriptingEngine_ToggleStateAndWindowState()
        {
            using (var v = new ViewerHost(true))
            {
                var animator = LcOpAnimatorInterface.GetAnimatorInterface();
                // While scripting is off, the toggle is enabled at display 9 but not at 0 or 8.
                // Once scripting is on it stays enabled at 8.
                animator.SetDisplay(9);
                const string toggle = "pelvotor.animator.plugin.ToggleScripterEngine";
                // Without a model the window and the engine's toggle are disabled; a model enables the window.
                ViewerHost.SetModel(false);
                Assert.False(v.Dock.Content.Enabled);
                Assert.False(v.Enabled(toggle));
                ViewerHost.SetModel(true);
                Assert.True(v.Dock.Content.Enabled);
                animator.SetDisplay(0);
                Assert.False(v.Enabled(toggle));
                animator.SetDisplay(8);
                Assert.False(v.Enabled(toggle));
                animator.SetDisplay(9);
                Assert.True(v.Enabled(toggle));
                Assert.False(v.Command(toggle).Checked);

                Assert.True(v.Run(toggle));
                Assert.True(LcAnScriptGUI.Instance().IsScriptingOn());
                // While scripting runs, the window is disabled, and it is enabled again when
                // scripting stops.
                Assert.False(v.Dock.Content.Enabled);
                animator.SetDisplay(8);
                Assert.True(v.Enabled(toggle));
                Assert.True(v.Command(toggle).Checked);

                Assert.True(v.Run(toggle));
                Assert.False(LcAnScriptGUI.Instance().IsScriptingOn());
                Assert.True(v.Dock.Content.Enabled);
                // Leaves the animator display at 0 once the test ends.
                animator.SetDisplay(0);
            }
        }

        [Fact]
        public void CommandStates_FollowTheSelection()
        {
            using (var v = new ViewerHost(true))
            {
                string[] scriptItem = { "RenameScriptItem", "DeleteScriptItem", "DeactivateScriptItem" };
                string[] add = { "AddEvent_OnStart", "AddEvent_OnLoad", "AddEvent_OnScript", "AddAction_Pause", "AddAction_LoadModel" };
                string[] rows = { "DeleteEvent", "MoveUpEvent", "MoveDownEvent", "DeleteAction", "MoveUpAction", "MoveDownAction", "TestAction" };
                Assert.True(v.Enabled("AddNewScript") && v.Enabled("AddNewFolder"));
                // With nothing selected, only adding a script or folder is enabled.
                Assert.All(scriptItem.Concat(add).Concat(rows).Concat(new[] { "ActivateScriptItem" }), id => Assert.False(v.Enabled(id)));

                var s = v.AddScript("S");
                // A selected script enables the item and add commands. Row commands stay off until
                // rows exist, and Activate stays off for a fully active script.
                Assert.All(scriptItem.Concat(add), id => Assert.True(v.Enabled(id)));
                Assert.All(rows.Concat(new[] { "ActivateScriptItem" }), id => Assert.False(v.Enabled(id)));

                v.Run("AddEvent_OnStart");
                v.Run("AddEvent_OnTimer");
                // The last added row is selected, so it can move up but not down.
                Assert.True(v.Enabled("DeleteEvent") && v.Enabled("MoveUpEvent"));
                Assert.False(v.Enabled("MoveDownEvent"));
                v.Run("AddAction_Pause");
                v.Run("AddAction_Pause");
                Assert.True(v.Enabled("DeleteAction") && v.Enabled("MoveUpAction") && v.Enabled("TestAction"));
                Assert.False(v.Enabled("MoveDownAction"));

                // A folder whose scripts are partly active is the only item Activate is offered for.
                v.Run("AddNewFolder");
                v.TypeName("F");
                var f = v.Selected;
                var a = v.AddScript("a");
                v.AddScript("b");
                LcAnScriptGUI.Instance().ChangeActiveStatus(true, a, false);
                // After the active status of a is changed, the folder row shows Indeterminate
                // because its scripts are partly active.
                Assert.Equal(CheckState.Indeterminate, v.ScriptsView.Rows[1].Cells[2].Value);
                v.Selected = f;
                Assert.True(v.Enabled("ActivateScriptItem"));
                Assert.False(v.Enabled("DeactivateScriptItem"));
                // With a folder selected, no event or action can be added.
                Assert.All(add, id => Assert.False(v.Enabled(id)));
                Assert.True(v.Run("ActivateScriptItem"));
                Assert.Equal(LcAnScriptGUI.FolderStatus.FolderStatus_AllActive, LcAnScriptGUI.Instance().IsItemActive(f));
                Assert.Equal(CheckState.Checked, v.ScriptsView.Rows[1].Cells[2].Value);
            }
        }
    }
}
