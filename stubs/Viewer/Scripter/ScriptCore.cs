// Stand-in for the viewer's script core (PelvoTor.clr): scripts, folders, events, actions, option sets, animator display and licence check.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelvoTor.clr
{
    public partial class LcOpSecurity
    {
        static readonly HashSet<string> s_granted = new HashSet<string>();
        // Every feature is refused; only a test's own call may grant one.
        public static bool Check(string feature) { return s_granted.Contains(feature); }
        internal static void SetGranted(string feature, bool granted) { if (granted) s_granted.Add(feature); else s_granted.Remove(feature); }
    }

    public partial class LcUOption
    {
        internal static readonly Dictionary<string, int> HelpIds = new Dictionary<string, int>();
        public static void SetHelpIdForSet(string optionSetName, int helpId) { HelpIds[optionSetName] = helpId; }
    }

    public partial class LcUOptionLock : IDisposable
    {
        static readonly object s_lock = new object();
        public LcUOptionLock() { System.Threading.Monitor.Enter(s_lock); }
        public void Dispose() { System.Threading.Monitor.Exit(s_lock); }
    }

    public partial class LcUInt32Vector
    {
        internal readonly List<uint> Items = new List<uint>();
        public LcUInt32Vector() { }
    }

    // One named, typed value of an option set; Choices is set for a choice value (stored as string).
    internal class LcOpOptionValue
    {
        internal string Name; internal object Value; internal string[] Choices;
    }

    public partial class LcOpOptionSet
    {
        internal readonly List<LcOpOptionValue> Values = new List<LcOpOptionValue>();
        internal LcOpOptionSet Add(string name, object value, params string[] choices)
        {
            Values.Add(new LcOpOptionValue { Name = name, Value = value, Choices = choices.Length > 0 ? choices : null });
            return this;
        }
        internal LcOpOptionValue Find(string name) { return Values.FirstOrDefault(v => v.Name == name); }
        internal object this[string name] { get { var v = Find(name); return v == null ? null : v.Value; } }
        internal LcOpOptionSet Clone()
        {
            var copy = new LcOpOptionSet();
            foreach (var v in Values) copy.Values.Add(new LcOpOptionValue { Name = v.Name, Value = v.Value, Choices = v.Choices });
            return copy;
        }
    }


    public partial class LcOpSimulationSource
    {
        int m_display;
        // Display mode bit flags: 8 = animating, 1 = roaming.
        public int GetDisplay() { return m_display; }
        public void SetDisplay(int display) { m_display = display; LcAnScriptGUI.Instance().AnimOrViewChanged(); }
    }

    public partial class LcOpAnimatorInterface : LcOpSimulationSource
    {
        static readonly LcOpAnimatorInterface s_instance = new LcOpAnimatorInterface();
        public static LcOpAnimatorInterface GetAnimatorInterface() { return s_instance; }
    }

    public partial class LcOpSavedItem
    {
        string m_name = "";
        internal LcOpGroupItem Parent;
        public LcOpGroupItem GetParent() { return Parent; }
        public string GetName() { return m_name; }
        internal void SetName(string name) { m_name = name ?? ""; }
        public virtual LcOpSavedItem Copy() { var c = (LcOpSavedItem)MemberwiseClone(); c.Parent = null; return c; }
    }

    public partial class LcOpGroupItem : LcOpSavedItem
    {
        internal List<LcOpSavedItem> Children = new List<LcOpSavedItem>();
        public int GetNumChildren() { return Children.Count; }
        public int FindChild(LcOpSavedItem child) { return Children.IndexOf(child); }
        public LcOpSavedItem GetChild(int index) { return index >= 0 && index < Children.Count ? Children[index] : null; }
        public LcOpSavedItem GetChild(LcUInt32Vector path)
        {
            LcOpSavedItem item = this;
            foreach (uint i in path.Items)
            {
                var group = item as LcOpGroupItem;
                item = group == null ? null : group.GetChild((int)i);
                if (item == null) return null;
            }
            return item;
        }
        internal void Insert(int index, LcOpSavedItem item)
        {
            item.Parent = this;
            Children.Insert(Math.Max(0, Math.Min(index, Children.Count)), item);
        }
        public override LcOpSavedItem Copy()
        {
            var c = (LcOpGroupItem)base.Copy();
            c.Children = new List<LcOpSavedItem>();
            foreach (var child in Children) c.Insert(c.Children.Count, child.Copy());
            return c;
        }
    }

    public partial class LcOpFolderItem : LcOpGroupItem { }

    // One event line of a script.
    public partial class LcOpBoolLineItem { }

    // An event or action: its kind, its display title and its data.
    public abstract partial class LcAnScriptStep
    {
        internal string Kind, Title;
        internal LcOpOptionSet Data;
        // The editor gets a copy; changes reach the step only through SetEventData/SetActionData.
        public LcOpOptionSet GetOptionSet() { return Data.Clone(); }
        public string GetLocalisedName()
        {
            var first = Data.Values.FirstOrDefault();
            return first == null || string.IsNullOrEmpty(Convert.ToString(first.Value)) ? Title : Title + " (" + first.Value + ")";
        }
    }

    public partial class LcAnEvent : LcAnScriptStep
    {
        internal static LcAnEvent Create(string kind)
        {
            var s = new LcOpOptionSet();
            switch (kind)
            {
                case "timer": s.Add("interval", 1.0).Add("trigger", "once", "once", "continuous"); break;
                case "key_press": s.Add("key", "A").Add("trigger", "key_down", "key_down", "key_up", "while_held"); break;
                case "collision": s.Add("selection", "").Add("include_gravity", false); break;
                case "hotspot": s.Add("hotspot_type", "sphere", "sphere", "sphere_on_selection").Add("trigger", "entering", "entering", "leaving", "in_range"); break;
                case "variable": s.Add("variable", "var1").Add("value", "0").Add("evaluation", "equal", "equal", "not_equal", "greater", "less"); break;
                case "animation": s.Add("animation", "").Add("trigger", "starting", "starting", "ending"); break;
                case "script": s.Add("message", ""); break;
            }
            var e = new LcAnEvent { Kind = kind, Title = Titles[kind], Data = s };
            e.Reshape();
            return e;
        }
        static readonly Dictionary<string, string> Titles = new Dictionary<string, string> {
            { "start", "On Start" }, { "timer", "On Timer" }, { "key_press", "On Key Press" }, { "collision", "On Collision" },
            { "hotspot", "On Hotspot" }, { "variable", "On Variable" }, { "animation", "On Animation" }, { "script", "On Script" } };

        internal void SetData(LcOpOptionSet data) { Data = data.Clone(); Reshape(); }

        // A hotspot's values depend on its type: a sphere has a position, a sphere on a selection has a selection.
        void Reshape()
        {
            if (Kind != "hotspot") return;
            bool sphere = (string)Data["hotspot_type"] == "sphere";
            Data.Values.RemoveAll(v => v.Name == "position" || v.Name == "selection" || v.Name == "radius");
            if (sphere) Data.Add("position", "0 0 0"); else Data.Add("selection", "");
            Data.Add("radius", 1.0);
        }
    }

    public partial class LcAnAction : LcAnScriptStep
    {
        internal static LcAnAction Create(string kind)
        {
            var s = new LcOpOptionSet();
            switch (kind)
            {
                case "play_animation": s.Add("animation", "").Add("pause_at_end", false).Add("starting_at", "beginning", "beginning", "end", "current_position"); break;
                case "stop_animation": s.Add("animation", "").Add("reset_to", "default", "default", "start", "end"); break;
                case "show_viewpoint": s.Add("viewpoint", ""); break;
                case "pause": s.Add("delay", 1.0); break;
                case "send_message": s.Add("message", ""); break;
                case "set_variable": s.Add("variable", "var1").Add("value", "0").Add("modifier", "set_equal", "set_equal", "increment", "decrement"); break;
                case "store_property": s.Add("selection", "").Add("variable", "var1").Add("property", ""); break;
                case "load_model": s.Add("file", ""); break;
            }
            return new LcAnAction { Kind = kind, Title = Titles[kind], Data = s };
        }
        static readonly Dictionary<string, string> Titles = new Dictionary<string, string> {
            { "play_animation", "Play Animation" }, { "stop_animation", "Stop Animation" }, { "show_viewpoint", "Show Viewpoint" },
            { "pause", "Pause" }, { "send_message", "Send Message" }, { "set_variable", "Set Variable" },
            { "store_property", "Store Property" }, { "load_model", "Load Model" } };
        internal void SetData(LcOpOptionSet data) { Data = data.Clone(); }
    }

    public partial class LcAnScript : LcOpSavedItem
    {
        internal List<LcAnEvent> Events = new List<LcAnEvent>();
        internal List<LcOpBoolLineItem> Lines = new List<LcOpBoolLineItem>();
        internal List<LcAnAction> Actions = new List<LcAnAction>();
        internal bool Active = true;

        // Overwrites path with the child indices from the root folder down to this script.
        public void MakePath(LcUInt32Vector path)
        {
            path.Items.Clear();
            for (LcOpSavedItem item = this; item.Parent != null; item = item.Parent)
                path.Items.Insert(0, (uint)item.Parent.FindChild(item));
        }
        public int NumEvents() { return Events.Count; }
        public int NumActions() { return Actions.Count; }
        public LcAnEvent GetEvent(int index) { return index >= 0 && index < Events.Count ? Events[index] : null; }
        public LcAnAction GetAction(int index) { return index >= 0 && index < Actions.Count ? Actions[index] : null; }
        public LcOpBoolLineItem GetLineItem(int index) { return index >= 0 && index < Lines.Count ? Lines[index] : null; }
        public override LcOpSavedItem Copy()
        {
            var c = (LcAnScript)base.Copy();
            c.Events = Events.ToList(); c.Lines = Lines.ToList(); c.Actions = Actions.ToList();
            return c;
        }
    }

    public abstract partial class LcAnScriptGUINotify
    {
        protected LcAnScriptGUINotify() { }
        public abstract void DoScriptsChange();
        public abstract void DoSceneChange();
        public abstract void DoAnimOrViewChange();
        public abstract void DoUnitsChange();
    }
}

namespace PelvoTor.clr
{
    // Two handles of the same edit document are equal.
    public unsafe partial class LcOwDocument
    {
        public override bool Equals(object obj) { var d = obj as LcOwDocument; return d != null && d.m_doc == m_doc; }
        public override int GetHashCode() { return ((IntPtr)m_doc).GetHashCode(); }
    }
}
