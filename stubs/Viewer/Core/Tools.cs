// Stand-in for the viewer's native core: the gizmo tool of a document, the section bar, the dockable bars and the window calls the bridge makes.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelvoTor.Core
{
    public static unsafe partial class NativeCore
    {
        // A gizmo tool: its gizmo (whose native memory is its transform, 16 floats), its target handler and gizmo types.
        private class GizmoTool
        {
            public readonly void* Ptr, Gizmo, Handler, Target;
            public readonly int[] Types;
            public GizmoTool(void* handler, void* target, int[] types)
            {
                Ptr = New(this, 16); Gizmo = New(this, 64); Handler = handler; Target = target; Types = types;
                float* m = (float*)Gizmo;
                m[0] = m[5] = m[10] = m[15] = 1;
            }
        }

        public static void InstallGizmoTool(void* doc, void* handler, void* target, int translate, int rotate, int scale)
        {
            ReleaseGizmoTool(Get<Doc>(doc));
            Get<Doc>(doc).Tool = new GizmoTool(handler, target, new[] { translate, rotate, scale });
        }

        // A document's tool goes when another replaces it or a model is loaded; its handler, made by the bridge, is
        // deleted by the bridge.
        private static void ReleaseGizmoTool(Doc doc)
        {
            if (doc.Tool == null) return;
            DeleteObject(doc.Tool.Handler);
            Delete(doc.Tool.Gizmo);
            Delete(doc.Tool.Ptr);
            doc.Tool = null;
        }

        public static void* GizmoHandler { get { GizmoTool t = TheApp.Document.Tool; return t == null ? null : t.Handler; } }
        public static void* GetGizmoTool(void* kernel) { Doc d = Get<Doc>(kernel); return d != null && d.Tool != null ? d.Tool.Ptr : null; }
        public static void* GetGizmo(void* tool) { return Get<GizmoTool>(tool).Gizmo; }
        public static void* GetGizmoTransform(void* gizmo) { return gizmo; }

        public static void* ToPosition(void* vec) { float* p = (float*)New(null, 12); for (int i = 0; i < 3; i++) p[i] = ((float*)vec)[i]; return p; }
        public static void SetToolCenter(void* tool, void* pos)
        {
            float* m = (float*)Get<GizmoTool>(tool).Gizmo;
            for (int i = 0; i < 3; i++) m[12 + i] = ((float*)pos)[i];
            Delete(pos);
        }
        public static void SetToolTransform(void* tool, void* transform)
        {
            float* m = (float*)Get<GizmoTool>(tool).Gizmo;
            for (int i = 0; i < 16; i++) m[i] = ((float*)transform)[i];
        }

        // A drag of document 0's gizmo by (dx, dy, dz): the tool asks its handler, moves the transform the handler
        // answers, and reports the drag's stages (0 start, 1 in drag, 2 end, 3 commit) to the handler.
        public static bool DragGizmo(float dx, float dy, float dz)
        {
            GizmoTool tool = TheApp.Document.Tool;
            if (tool == null || !((delegate*<void*, bool>)Fn(tool.Handler, 0, 0))(tool.Handler))
                return false;
            float* m = ((delegate*<void*, float*>)Fn(tool.Handler, 0, 1))(tool.Handler);
            if (m == null)
                return false;
            ToolEvent(tool, 0, m);
            m[12] += dx; m[13] += dy; m[14] += dz;
            ToolEvent(tool, 1, m);
            ToolEvent(tool, 2, m);
            ToolEvent(tool, 3, m);
            return true;
        }

        private static void ToolEvent(GizmoTool tool, int ev, float* m) { ((delegate*<void*, int, void*, void>)Fn(tool.Handler, 0, 2))(tool.Handler, ev, m); }

        // The section bar: its planes, each with a position; it fills the bridge's controls through the implementation.
        private class SectionBar
        {
            public readonly void* Ptr, Impl;
            public readonly string[] Planes = { "Top", "Bottom", "Front", "Back", "Left", "Right" };
            public readonly int[] Positions = new int[6];
            public int Current;
            public bool MenuOpen;
            public SectionBar(void* impl) { Ptr = New(this, 16); Impl = impl; }
        }

        private static SectionBar s_section_bar;

        private static void Sb(int slot) { ((delegate*<void*, void>)Fn(s_section_bar.Impl, 0, slot))(s_section_bar.Impl); }
        private static void Sb(int slot, int a) { ((delegate*<void*, int, void>)Fn(s_section_bar.Impl, 0, slot))(s_section_bar.Impl, a); }
        private static int SbGet(int slot) { return ((delegate*<void*, int>)Fn(s_section_bar.Impl, 0, slot))(s_section_bar.Impl); }
        private static void SbText(int slot, string text) { fixed (char* t = text) ((delegate*<void*, char*, void>)Fn(s_section_bar.Impl, 0, slot))(s_section_bar.Impl, t); }

        // The slots of the section bar implementation's table, in the order the bridge declares them.
        public enum SectionBarSlot
        {
            ClearSectionList, AddSectionListItem, SetSectionListSelection, GetSectionListSelection, GetSectionListCount, RemoveSectionListItem,
            GetSectionSliderValue, SetSectionSliderValue, SetSectionSliderRange, GetSectionSliderRange, SetSectionText
        }

        public static void CreateSectionBar(void* impl)
        {
            s_section_bar = new SectionBar(impl);
            *CurrentSectionBar = s_section_bar.Ptr;
            Sb((int)SectionBarSlot.ClearSectionList);
            foreach (string plane in s_section_bar.Planes)
                SbText((int)SectionBarSlot.AddSectionListItem, plane);
            ((delegate*<void*, int, int, int, void>)Fn(impl, 0, (int)SectionBarSlot.SetSectionSliderRange))(impl, -100, 100, 1);
            Sb((int)SectionBarSlot.SetSectionListSelection, 0);
            ShowPlane();
        }

        private static void ShowPlane()
        {
            Sb((int)SectionBarSlot.SetSectionSliderValue, s_section_bar.Positions[s_section_bar.Current]);
            SbText((int)SectionBarSlot.SetSectionText, s_section_bar.Positions[s_section_bar.Current].ToString());
        }

        public static void SectionMenuDown(void* bar) { Get<SectionBar>(bar).MenuOpen = true; }
        public static void SectionMenuUp(void* bar) { Get<SectionBar>(bar).MenuOpen = false; }

        // The slider moved: the current plane takes the slider's value.
        public static void SectionSliderScrolled(void* bar, int code, int pos, int scrollBar)
        {
            SectionBar sb = Get<SectionBar>(bar);
            SectionScrollCount++;
            sb.Positions[sb.Current] = SbGet((int)SectionBarSlot.GetSectionSliderValue);
            ShowPlane();
        }

        // The dropdown changed: its selection becomes the current plane.
        public static void SectionDropdownChanged(void* bar)
        {
            SectionBar sb = Get<SectionBar>(bar);
            int i = SbGet((int)SectionBarSlot.GetSectionListSelection);
            if (i >= 0 && i < SbGet((int)SectionBarSlot.GetSectionListCount))
                sb.Current = i;
            ShowPlane();
        }

        // The edit box was left or Enter pressed: the plane is updated and its position shown again.
        public static void SectionEditUpdated(void* bar) { ShowPlane(); }

        public static string SectionPlane { get { return s_section_bar == null ? null : s_section_bar.Planes[s_section_bar.Current]; } }
        public static int SectionPosition { get { return s_section_bar == null ? 0 : s_section_bar.Positions[s_section_bar.Current]; } }
        public static int SectionScrollCount { get; private set; }
        public static bool SectionMenuOpen { get { return s_section_bar != null && s_section_bar.MenuOpen; } }

        // The frame's dockable bars, ids 59395 to 59422: native memory holds the id; each has a window.
        private class Bar
        {
            public readonly void* Ptr;
            public readonly Panel Window = new Panel();
            public Bar(int id) { Ptr = New(this, 16); *(int*)Ptr = id; Window.CreateControl(); }
        }

        private static readonly Dictionary<int, Bar> s_bars = new Dictionary<int, Bar>();

        public static void* GetBar(int id)
        {
            Bar bar;
            if (id < 59395 || id > 59422) return null;
            if (!s_bars.TryGetValue(id, out bar)) s_bars[id] = bar = new Bar(id);
            return bar.Ptr;
        }

        public static int GetBarId(void* bar) { return *(int*)bar; }
        public static IntPtr GetBarWindow(void* bar) { return Get<Bar>(bar).Window.Handle; }

        public static void DestroyBarWindow(void* bar)
        {
            Bar b = Get<Bar>(bar);
            b.Window.Parent = null;
            b.Window.Visible = false;
        }

        public static void SetBarParent(void* bar, void* hwnd)
        {
            Get<Bar>(bar).Window.Parent = hwnd == null ? null : Control.FromHandle((IntPtr)hwnd);
        }

        public static bool IsBarVisible(void* bar) { return Get<Bar>(bar).Window.Visible; }
    }
}
