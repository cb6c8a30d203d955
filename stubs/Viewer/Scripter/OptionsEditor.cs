// Stand-in for the viewer's options editor (PelvoTor.CommonGUI.OptionsEditor): builds a property page from an option set and writes edits back into it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PelvoTor.clr;
using PelvoTor.Gui.Logic;

namespace PelvoTor.CommonGUI.OptionsEditor
{
    public partial class OptionRoot
    {
        readonly LcOpOptionSet m_set;
        public OptionRoot(LcOpOptionSet set) { m_set = set; }
        public object Root() { return m_set; }
        internal LcOpOptionSet Set { get { return m_set; } }
    }

    // A handle to one value of an option root ("" is the whole set).
    public partial class Option
    {
        internal OptionRoot Root; internal string Name;
        public static Option CreateHandle(string name, OptionRoot root) { return new Option { Name = name, Root = root }; }
        public string GetInternalName(LcUOptionLock optionLock) { return Name; }
    }

    public partial class ChangeManager
    {
        public delegate void OptionChanged(Option option);
        public delegate void UpdateCallback();
        readonly OptionRoot m_root;
        UpdateCallback m_update;
        OptionChanged m_changed;
        public ChangeManager(OptionRoot root) { m_root = root; }
        public void SetUpdateCallback(UpdateCallback callback) { m_update = callback; }
        public void SetOptionChangedCallback(OptionChanged callback) { m_changed = callback; }
        // The changed option is reported first, then the update.
        internal void Changed(string name)
        {
            if (m_changed != null) m_changed(Option.CreateHandle(name, m_root));
            if (m_update != null) m_update();
        }
    }

    // Makes an editor control for a value by its kind; editors for further kinds are registered into it.
    public partial class ControlFactory
    {
        public enum eLevel { eCollectionLevel }
        internal readonly Dictionary<string, Func<LcOpOptionValue, Control>> Editors = new Dictionary<string, Func<LcOpOptionValue, Control>>();
        public ControlFactory()
        {
            Editors["bool"] = v => new CheckBox { AutoSize = true };
            Editors["text"] = v => new TextBox { Width = 160 };
        }
        internal Control Create(LcOpOptionValue value)
        {
            string kind = value.Choices != null ? "choice" : value.Value is bool ? "bool" : value.Value is double ? "number" : "text";
            Func<LcOpOptionValue, Control> make;
            return Editors.TryGetValue(kind, out make) ? make(value) : new Label { Text = Convert.ToString(value.Value), AutoSize = true };
        }
    }

    public partial class CustomControls
    {
        // A value with a list of choices is edited with a drop-down list.
        public static void Register(ControlFactory factory)
        {
            factory.Editors["choice"] = v =>
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                combo.Items.AddRange(v.Choices);
                return combo;
            };
        }
    }

    public partial class RefreshState { public RefreshState() { } }

    public partial class CreateSettings : IDisposable
    {
        internal readonly ControlFactory Factory;
        internal readonly ChangeManager Changes;
        public CreateSettings(ControlFactory factory, object parent, ChangeManager changeManager, object owner) { Factory = factory; Changes = changeManager; }
        // The collection level gives one page with a label and an editor per value; an empty set gives no page.
        public ControlHandle CreateControl(Option option, ControlFactory.eLevel level)
        {
            var set = option.Root.Set;
            if (set == null || set.Values.Count == 0) return null;
            return new ControlHandle(set, this);
        }
        public void Dispose() { }
    }

    // A property page: its editors write each edit into the option set and report it to the change manager.
    public partial class ControlHandle
    {
        readonly LcOpOptionSet m_set;
        readonly Dictionary<string, Control> m_editors = new Dictionary<string, Control>();
        ChangeManager m_changes;
        bool m_refreshing;

        internal ControlHandle(LcOpOptionSet set, CreateSettings settings)
        {
            m_set = set;
            m_changes = settings.Changes;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            foreach (var value in set.Values)
            {
                var v = value;
                var editor = settings.Factory.Create(v);
                editor.Name = v.Name;
                m_editors[v.Name] = editor;
                table.Controls.Add(new Label { Text = v.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(editor);
                if (editor is ComboBox) ((ComboBox)editor).SelectedIndexChanged += delegate { Edit(v, ((ComboBox)editor).SelectedItem); };
                else if (editor is CheckBox) ((CheckBox)editor).CheckedChanged += delegate { Edit(v, ((CheckBox)editor).Checked); };
                else if (editor is NumericUpDown) ((NumericUpDown)editor).ValueChanged += delegate { Edit(v, (double)((NumericUpDown)editor).Value); };
                else if (editor is TextBox)
                {
                    editor.Leave += delegate { Edit(v, editor.Text); };
                    editor.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Edit(v, editor.Text); };
                }
            }
            Control = new PageControl(table);
        }
        public LogControl Control { get; private set; }

        void Edit(LcOpOptionValue v, object value)
        {
            if (m_refreshing || value == null || value.Equals(v.Value)) return;
            v.Value = value;
            if (m_changes != null) m_changes.Changed(v.Name);
        }

        // Shows the option set's current values in the editors.
        public void Refresh(CreateSettings settings, RefreshState state)
        {
            if (settings != null) m_changes = settings.Changes;
            m_refreshing = true;
            foreach (var v in m_set.Values)
            {
                var editor = m_editors[v.Name];
                if (editor is ComboBox) ((ComboBox)editor).SelectedItem = v.Value;
                else if (editor is CheckBox) ((CheckBox)editor).Checked = (bool)v.Value;
                else if (editor is NumericUpDown) ((NumericUpDown)editor).Value = (decimal)(double)v.Value;
                else if (editor is TextBox && !editor.Focused) editor.Text = (string)v.Value;
            }
            m_refreshing = false;
        }

        class PageControl : LogControl { public PageControl(Control c) { Control = c; } }
    }
}

namespace PelvoTor.RoamerGUI
{
    using PelvoTor.CommonGUI.OptionsEditor;

    public partial class MainWindow
    {
        // A number is edited in a numeric box.
        public static void RegisterRoamerOptionControls(ControlFactory factory)
        {
            factory.Editors["number"] = v => new NumericUpDown { DecimalPlaces = 2, Minimum = -1000000, Maximum = 1000000, Width = 80 };
        }
    }
}
