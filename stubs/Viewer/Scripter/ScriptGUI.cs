// Stand-in for the viewer's script core facade (PelvoTor.clr.LcAnScriptGUI): edits the script tree and runs the scripting engine's state.
using System;
using System.Collections.Generic;

namespace PelvoTor.clr
{
    public partial class LcAnScriptGUI
    {
        public enum FolderStatus { FolderStatus_NotActive, FolderStatus_Active, FolderStatus_AllActive, FS_Mixed = FolderStatus_Active }

        static readonly LcAnScriptGUI s_instance = new LcAnScriptGUI();
        public static LcAnScriptGUI Instance() { return s_instance; }

        LcOpFolderItem m_root = new LcOpFolderItem();
        readonly List<LcAnScriptGUINotify> m_notify = new List<LcAnScriptGUINotify>();
        bool m_scripting;
        readonly Dictionary<LcAnAction, System.Windows.Forms.Timer> m_running = new Dictionary<LcAnAction, System.Windows.Forms.Timer>();

        // A new document's scripts: an empty root, no windows notified, the engine off.
        internal void Reset()
        {
            m_root = new LcOpFolderItem();
            m_notify.Clear();
            m_scripting = false;
            m_running.Clear();
        }

        public void RegisterNotify(LcAnScriptGUINotify notify) { m_notify.Add(notify); }
        public LcOpFolderItem GetRootFolder() { return m_root; }
        public bool IsScriptingOn() { return m_scripting; }
        public void ToggleScripting() { m_scripting = !m_scripting; }

        // Called by the viewer core when the animation or view, or the units change.
        public void AnimOrViewChanged() { foreach (var n in m_notify.ToArray()) n.DoAnimOrViewChange(); }
        public void UnitsChanged() { foreach (var n in m_notify.ToArray()) n.DoUnitsChange(); }

        bool Done(bool notify, bool ok)
        {
            if (ok && notify)
                foreach (var n in m_notify.ToArray()) n.DoScriptsChange();
            return ok;
        }

        // A new item goes into a selected folder, after a selected script, or at the end of the root folder.
        LcOpSavedItem AddItem(bool notify, LcOpSavedItem item, string name, LcOpSavedItem relativeTo)
        {
            item.SetName(name);
            var folder = relativeTo as LcOpGroupItem;
            if (folder != null) folder.Insert(folder.GetNumChildren(), item);
            else if (relativeTo != null && relativeTo.Parent != null) relativeTo.Parent.Insert(relativeTo.Parent.FindChild(relativeTo) + 1, item);
            else m_root.Insert(m_root.GetNumChildren(), item);
            Done(notify, true);
            return item;
        }
        public LcOpSavedItem AddScript(bool notify, string name, LcOpSavedItem relativeTo) { return AddItem(notify, new LcAnScript(), name, relativeTo); }
        public LcOpSavedItem AddFolder(bool notify, string name, LcOpSavedItem relativeTo) { return AddItem(notify, new LcOpFolderItem(), name, relativeTo); }

        public bool DeleteItem(bool notify, LcOpSavedItem item)
        {
            if (item == null || item.Parent == null) return false;
            item.Parent.Children.Remove(item);
            item.Parent = null;
            return Done(notify, true);
        }

        // An empty name, or one a sibling already has, is refused.
        public bool RenameItem(bool notify, LcOpSavedItem item, string newName)
        {
            if (item == null || string.IsNullOrEmpty(newName)) return false;
            if (item.Parent != null && item.Parent.Children.Exists(c => c != item && c.GetName() == newName)) return false;
            item.SetName(newName);
            return Done(notify, true);
        }

        public bool MoveItem(bool notify, LcOpSavedItem item, LcOpGroupItem newParent, int index)
        {
            if (item == null || item.Parent == null || newParent == null) return false;
            for (LcOpSavedItem p = newParent; p != null; p = p.Parent)
                if (p == item) return false;
            int old = item.Parent.FindChild(item);
            if (item.Parent == newParent && old < index) index--;
            item.Parent.Children.Remove(item);
            newParent.Insert(index, item);
            return Done(notify, true);
        }

        static IEnumerable<LcAnScript> Scripts(LcOpSavedItem item)
        {
            var script = item as LcAnScript;
            if (script != null) { yield return script; yield break; }
            var group = item as LcOpGroupItem;
            if (group != null)
                foreach (var child in group.Children)
                    foreach (var s in Scripts(child)) yield return s;
        }

        // Returns true only if some script's flag changed.
        public bool ChangeActiveStatus(bool notify, LcOpSavedItem item, bool active)
        {
            bool changed = false;
            foreach (var s in Scripts(item))
                if (s.Active != active) { s.Active = active; changed = true; }
            return Done(notify, changed);
        }

        public FolderStatus IsItemActive(LcOpSavedItem item)
        {
            int on = 0, off = 0;
            foreach (var s in Scripts(item)) { if (s.Active) on++; else off++; }
            if (on > 0 && off > 0) return FolderStatus.FS_Mixed;
            return on > 0 ? FolderStatus.FolderStatus_AllActive : FolderStatus.FolderStatus_NotActive;
        }

        bool AddEvent(bool notify, LcOpSavedItem item, string kind)
        {
            var script = item as LcAnScript;
            if (script == null) return false;
            script.Events.Add(LcAnEvent.Create(kind));
            script.Lines.Add(new LcOpBoolLineItem());
            return Done(notify, true);
        }
        public bool AddEventOnStart(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "start"); }
        public bool AddEventOnTimer(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "timer"); }
        public bool AddEventOnKeyPress(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "key_press"); }
        public bool AddEventOnCollision(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "collision"); }
        public bool AddEventOnHotspot(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "hotspot"); }
        public bool AddEventOnVariable(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "variable"); }
        public bool AddEventOnAnimation(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "animation"); }
        public bool AddEventOnScript(bool notify, LcOpSavedItem script) { return AddEvent(notify, script, "script"); }

        bool AddAction(bool notify, LcOpSavedItem item, string kind)
        {
            var script = item as LcAnScript;
            if (script == null) return false;
            script.Actions.Add(LcAnAction.Create(kind));
            return Done(notify, true);
        }
        public bool AddActionPlayAnimation(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "play_animation"); }
        public bool AddActionStopAnimation(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "stop_animation"); }
        public bool AddActionShowViewpoint(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "show_viewpoint"); }
        public bool AddActionPause(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "pause"); }
        public bool AddActionSendMessage(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "send_message"); }
        public bool AddActionSetVariable(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "set_variable"); }
        public bool AddActionStoreProperty(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "store_property"); }
        public bool AddActionLoadModel(bool notify, LcOpSavedItem script) { return AddAction(notify, script, "load_model"); }

        static bool Remove<T>(List<T> list, int index)
        {
            if (index < 0 || index >= list.Count) return false;
            list.RemoveAt(index);
            return true;
        }
        // Moves list[index] to index + offset; a destination outside the list is refused.
        static bool Move<T>(List<T> list, int index, int offset)
        {
            int dest = index + offset;
            if (index < 0 || index >= list.Count || dest < 0 || dest >= list.Count) return false;
            T item = list[index];
            list.RemoveAt(index);
            list.Insert(dest, item);
            return true;
        }
        public bool RemoveEvent(bool notify, LcAnScript script, int index)
        {
            return Done(notify, script != null && Remove(script.Lines, index) && Remove(script.Events, index));
        }
        public bool MoveEvent(bool notify, LcAnScript script, int index, int offset)
        {
            return Done(notify, script != null && Move(script.Lines, index, offset) && Move(script.Events, index, offset));
        }
        public bool RemoveAction(bool notify, LcAnScript script, int index)
        {
            return Done(notify, script != null && Remove(script.Actions, index));
        }
        public bool MoveAction(bool notify, LcAnScript script, int index, int offset)
        {
            return Done(notify, script != null && Move(script.Actions, index, offset));
        }

        public bool SetEventData(bool notify, LcOpSavedItem script, int index, LcOpOptionSet data)
        {
            var s = script as LcAnScript;
            var e = s == null ? null : s.GetEvent(index);
            if (e == null || data == null) return false;
            e.SetData(data);
            return Done(notify, true);
        }
        public bool SetActionData(bool notify, LcOpSavedItem script, int index, LcOpOptionSet data)
        {
            var s = script as LcAnScript;
            var a = s == null ? null : s.GetAction(index);
            if (a == null || data == null) return false;
            a.SetData(data);
            return Done(notify, true);
        }
        public bool SetItemData(bool notify, LcAnScript script, int index, LcOpBoolLineItem item)
        {
            if (script == null || item == null || index < 0 || index >= script.Lines.Count) return false;
            script.Lines[index] = item;
            return Done(notify, true);
        }

        // A test run lasts while the action plays: a pause for its delay, an animation until stopped; the others end at once.
        public bool IsActionRunning(LcAnScript script, int index)
        {
            var a = script == null ? null : script.GetAction(index);
            return a != null && m_running.ContainsKey(a);
        }
        public void TestAction(LcAnScript script, int index)
        {
            var a = script == null ? null : script.GetAction(index);
            if (a == null || m_running.ContainsKey(a)) return;
            if (a.Kind == "pause")
            {
                var timer = new System.Windows.Forms.Timer { Interval = Math.Max(1, (int)(Convert.ToDouble(a.Data["delay"]) * 1000)) };
                timer.Tick += delegate { Stop(a); };
                m_running[a] = timer;
                timer.Start();
            }
            else if (a.Kind == "play_animation")
                m_running[a] = null;
        }
        public void StopAction(LcAnScript script, int index)
        {
            var a = script == null ? null : script.GetAction(index);
            if (a != null) Stop(a);
        }
        void Stop(LcAnAction a)
        {
            System.Windows.Forms.Timer timer;
            if (!m_running.TryGetValue(a, out timer)) return;
            m_running.Remove(a);
            if (timer != null) timer.Dispose();
        }
    }
}
