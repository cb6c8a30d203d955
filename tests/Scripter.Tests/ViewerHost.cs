/*
 * Test fixture for the script plug-ins: the constructor sets both licence grants, resets the
 * script GUI singleton, loads the plug-ins into a form and shows it. Tests then find commands by
 * prefixed id, refresh and run them, and walk the dock's control tree to reach grids, lists,
 * editors and buttons. The licence grants, the script GUI and the native core are static, so they
 * are shared across hosts, and Dispose clears both grants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelvoTor.api;
using PelvoTor.clr;
using PelvoTor.CommonGUI.SavedItemsGrid;
using PelvoTor.Gui;
using PelvoTor.Gui.ToolkitWrappers;

namespace Scripter.Tests
{
    // The viewer's part: a main window with the plug-ins beside the tests loaded into it, driven as the viewer drives them.
    public sealed class ViewerHost : IDisposable
    {
        public const string Prefix = "scripter.plugin.";
        public readonly NWForm Form = new NWForm();
        public readonly IList<object> Plugins;

        public ViewerHost(bool licensed)
        {
            // The licence is granted only by this test's own call.
            LcOpSecurity.SetGranted("animator_runtime", licensed);
            LcOpSecurity.SetGranted("animator", licensed);
            // The reset comes before loading, so the plug-ins are loaded against the reset
            // singleton.
            LcAnScriptGUI.Instance().Reset();
            Plugins = PluginLoader.LoadPlugins(Form, AppDomain.CurrentDomain.BaseDirectory);
            Form.LoadStartingLayout();
            Form.Show();
            // Processes pending window messages so showing and layout have run before a test looks
            // for controls.
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            // Both grants are cleared here, so a later host is unlicensed unless its own
            // constructor grants them.
            LcOpSecurity.SetGranted("animator_runtime", false);
            LcOpSecurity.SetGranted("animator", false);
        }

        public CommandManager Commands { get { return (CommandManager)Form.CommandManager; } }
        /// <summary>
        /// Single throws unless the form has exactly one DockWindow.
        /// </summary>
        public DockWindow Dock { get { return Form.DockWindows.OfType<DockWindow>().Single(); } }
        public static LcOpFolderItem Root { get { return LcAnScriptGUI.Instance().GetRootFolder(); } }

        // Opens a scene in the core's edit document, or closes it, then runs an idle pass, on which the window follows.
        public static void SetModel(bool open)
        {
            // The path is fixed, so each open overwrites the same temp file.
            string scene = Path.Combine(Path.GetTempPath(), "scripter-test.scene");
            if (open)
            {
                File.WriteAllText(scene, "scene\n");
                PelvoTor.Core.NativeCore.OpenFile(scene);
            }
            else PelvoTor.Core.NativeCore.CloseFile();
            Application.RaiseIdle(EventArgs.Empty);
        }

        public PelvoTor.Gui.Interface.ICommand Command(string id) { return Commands.GetCommand(Prefix + id); }

        // The command's state as the manager's update computes it.
        public bool Enabled(string id)
        {
            // The manager updates first, so the flag reflects the current model and selection
            // rather than an earlier pass.
            Commands.UpdateCommands();
            return Command(id).Enabled;
        }

        // Runs the command as a menu click does: only when enabled.
        public bool Run(string id)
        {
            bool enabled = Enabled(id);
            // The handler receives the command itself as its argument.
            if (enabled) Command(id).ClickHandler(Command(id));
            return enabled;
        }

        public IEnumerable<Control> Controls(Control parent = null)
        {
            // Walks depth first, yielding each control before its descendants, and starts from the
            // dock when no parent is given.
            foreach (Control c in (parent ?? Dock).Controls)
            {
                yield return c;
                foreach (var k in Controls(c)) yield return k;
            }
        }

        /// <summary>
        /// The scripts grid is the DataGridView whose Tag holds the saved-items Grid wrapper, and
        /// Single throws if none or several match.
        /// </summary>
        public DataGridView ScriptsView { get { return Controls().OfType<DataGridView>().Single(g => g.Tag is Grid<LcOpSavedItem>); } }
        public Grid<LcOpSavedItem> ScriptsGrid { get { return (Grid<LcOpSavedItem>)ScriptsView.Tag; } }
        public DataGridView EventsView { get { return Controls().OfType<DataGridView>().Single(g => g.Name == "m_event_grid"); } }
        public ListBox ActionsList { get { return Controls().OfType<ListBox>().Single(l => l.Name == "m_action_list"); } }
        public LcOpSavedItem Selected { get { return ScriptsGrid.Selection; } set { ScriptsGrid.Selection = value; } }
        /// <summary>
        /// Returns null when no control has that name.
        /// </summary>
        public Control Editor(string option) { return Controls().FirstOrDefault(c => c.Name == option); }
        /// <summary>
        /// Collects buttons at any depth inside the one GroupBox captioned pane.
        /// </summary>
        public Button[] Buttons(string pane) { return Controls(Controls().OfType<GroupBox>().Single(g => g.Text == pane)).OfType<Button>().ToArray(); }

        // Types a name into the open rename box and presses Enter.
        public void TypeName(string name)
        {
            // Single requires exactly one TextBox in the grid, so the rename box must already be
            // open.
            var box = ScriptsView.Controls.OfType<TextBox>().Single();
            box.Text = name;
            ScriptsGrid.EndEditName(true);
        }

        public LcAnScript AddScript(string name)
        {
            Run("AddNewScript");
            TypeName(name);
            // The cast throws if the selection after renaming is not an LcAnScript.
            return (LcAnScript)Selected;
        }

        public void SelectEvent(int row) { EventsView.CurrentCell = EventsView.Rows[row].Cells[0]; EventsView.Rows[row].Selected = true; }
        /// <summary>
        /// Reports the first selected row, or -1 when no row is selected.
        /// </summary>
        public int SelectedEvent { get { return EventsView.SelectedRows.Count > 0 ? EventsView.SelectedRows[0].Index : -1; } }
    }
}
