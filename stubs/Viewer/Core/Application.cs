// Stand-in for the viewer's native core: the application, its frame, its edit document with view, partition, fragments and materials, read from the scene files of stubs/SceneApi.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PelvoTor.Core
{
    public static unsafe partial class NativeCore
    {
        private class App
        {
            public readonly void* Ptr, DocVec, RecentList;
            public readonly Doc Document = new Doc();
            public readonly List<string> RecentFiles = new List<string>();
            public bool Splash = true, Active;
            public string CommandLine = string.Join(" ", Environment.GetCommandLineArgs());
            public App() { Ptr = New(this, 16); DocVec = New(this, 16); RecentList = New(this, 16); }
        }

        private class Frame
        {
            public readonly void* Ptr;
            public readonly IntPtr Hwnd;
            public bool ProgressShown;
            public Frame(IntPtr hwnd) { Ptr = New(this, 16); Hwnd = hwnd; }
        }

        private class Doc
        {
            public readonly void* Ptr, Selection;
            public Model Model;
            public void* View, Viewer;
            public int CurrentMaterial = -1;
            public GizmoTool Tool;
            public Doc() { Ptr = New(this, 16); Selection = New(this, 16); }
        }

        // Native layout of a material: transparency, then the diffuse colour (three floats).
        private class Material
        {
            public readonly void* Ptr;
            public Material(float transparency, float r, float g, float b)
            {
                Ptr = New(this, 16);
                float* f = (float*)Ptr;
                f[0] = transparency; f[1] = r; f[2] = g; f[3] = b;
            }
        }

        // Native layout of a fragment: the index of its material.
        private class Fragment
        {
            public readonly void* Ptr;
            public Fragment(int material) { Ptr = New(this, 8); Material = material; }
            public int Material { get { return *(int*)Ptr; } set { *(int*)Ptr = value; } }
        }

        private class Model
        {
            public readonly void* Partition;
            public int Units, Triangles;
            public readonly List<Material> Materials = new List<Material>();
            public readonly List<Fragment> Fragments = new List<Fragment>();
            public Model() { Partition = New(this, 16); }
        }

        private static readonly string[] s_units = { "meters", "centimeters", "millimeters", "feet", "inches", "yards", "kilometers", "miles", "micrometers", "mils", "microinches" };

        private static App s_app;
        private static Frame s_frame;

        private static App TheApp { get { return s_app ?? (s_app = new App()); } }

        public static void* GetApplication() { return TheApp.Ptr; }
        public static void* GetDocuments(void* app) { return Get<App>(app).DocVec; }
        public static int GetDocumentCount(void* vec) { return Get<App>(vec) != null ? 1 : 0; }
        public static void* GetDocument(void* vec, int index) { App app = Get<App>(vec); return app != null && index == 0 ? app.Document.Ptr : null; }
        public static bool IsEmpty(void* doc) { return Get<Doc>(doc).Model == null; }

        public static bool IsAutomated() { return TheApp.CommandLine.Contains("-Embedding"); }
        public static void RemoveSplash(void* app) { Get<App>(app).Splash = false; }
        public static bool IsSplashDisplayed(void* app) { return Get<App>(app).Splash; }
        public static void OnActivateApp(void* app, bool active) { Get<App>(app).Active = active; }
        public static bool IsAppActive { get { return TheApp.Active; } }

        // Auto-recover: the core's autosave file, reopened by the next start when it exists.
        public static string AutoSavePath { get { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PelvoTor.autosave.scene"); } }
        public static string CommandLine { get { return TheApp.CommandLine; } set { TheApp.CommandLine = value; } }
        public static bool CanAutoRecover(void* app) { return Get<App>(app) != null && File.Exists(AutoSavePath); }
        public static void ChangeCommandLineForAutoRecover(void* app) { Get<App>(app).CommandLine = Environment.GetCommandLineArgs()[0] + " \"" + AutoSavePath + "\""; }

        // The main window's frame.
        public static void AttachMainWindow(void* hwnd)
        {
            s_frame = new Frame((IntPtr)hwnd);
            *CurrentFrame = s_frame.Ptr;
        }

        // A modal state disables the frame's window; the core's enable-window flag is set while it does so.
        public static void BeginModalState(void* frame) { EnableFrame(frame, false); }
        public static void EndModalState(void* frame) { EnableFrame(frame, true); }

        private static void EnableFrame(void* frame, bool enable)
        {
            *InAppEnableWindowCode = 1;
            System.Windows.Forms.Control window = System.Windows.Forms.Control.FromHandle(Get<Frame>(frame).Hwnd);
            if (window != null)
                window.Enabled = enable;
            *InAppEnableWindowCode = 0;
        }

        public static void ShowProgress(void* frame) { Get<Frame>(frame).ProgressShown = true; InvalidateProgress(0); }
        public static void HideProgress(void* frame) { Get<Frame>(frame).ProgressShown = false; SetProgress(0, 0.0, 0, false); }
        public static bool IsProgressShown { get { return s_frame != null && s_frame.ProgressShown; } }

        // The customer involvement programme dialog: a question through the framework.
        public static void DisplayCIPDialog(void* frame, bool force)
        {
            if (frame != null)
                CipAnswer = ShowMessage(10, "Send anonymous usage data to help improve the program?", "Usage data", 4, 32, null, "cip", null, null, null);
        }
        public static int CipAnswer { get; private set; }

        // The document as the frame shows it: current once the application has finished its start.
        public static void* GetView(void* doc) { return Get<Doc>(doc).View; }
        public static void* GetViewer(void* view) { Doc d = Get<Doc>(view); return d != null ? d.Viewer : null; }

        public static void* GetPartition(void* doc) { Model m = Get<Doc>(doc).Model; return m != null ? m.Partition : null; }
        public static int GetLinearUnits(void* partition) { return Get<Model>(partition).Units; }
        public static void* GetFragment(void* partition, int i) { return Get<Model>(partition).Fragments[i].Ptr; }

        public static void* GetMaterial(void* doc, void* fragment)
        {
            Model m = Get<Doc>(doc).Model;
            Fragment f = Get<Fragment>(fragment);
            return m != null && f != null && f.Material >= 0 ? m.Materials[f.Material].Ptr : null;
        }

        public static void* GetCurrentMaterial(void* doc)
        {
            Doc d = Get<Doc>(doc);
            return d.Model != null && d.CurrentMaterial >= 0 ? d.Model.Materials[d.CurrentMaterial].Ptr : null;
        }

        public static float GetTransparency(void* material) { return *(float*)material; }
        public static void* GetDiffuse(void* material) { return (float*)material + 1; }
        public static float* At(void* vec, int i) { return (float*)vec + i; }
        public static void* GetKernel(void* doc) { return doc; }
        public static void* GetSelection(void* doc) { return Get<Doc>(doc).Selection; }

        // Sets the transparency of the current material (nothing is ever selected here).
        public static void SetTransparency(void* kernel, void* selection, double value)
        {
            void* m = GetCurrentMaterial(kernel);
            if (m != null)
                *(float*)m = (float)value;
        }

        // Opens a scene file written by stubs/SceneApi into the edit document.
        public static bool OpenFile(string path)
        {
            Doc doc = TheApp.Document;
            string[] lines;
            try { lines = File.ReadAllLines(path); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                ShowMessage(13, "Cannot open " + path, "Open", 0, 16, e.Message, "open_file", null, null, null);
                return false;
            }
            if (lines.Length == 0 || lines[0] != "scene")
            {
                ShowMessage(13, "Not a scene file: " + path, "Open", 0, 16, "The first line is not \"scene\".", "open_file", null, null, null);
                return false;
            }
            SetLoadingState(true);
            SetStatusText("Opening " + System.IO.Path.GetFileName(path) + "...");
            ShowProgress();
            var model = new Model();
            int geometryDepth = -1;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                string[] words = line.Trim().Split(' ');
                if (depth <= geometryDepth)
                    geometryDepth = -1;
                switch (words[0])
                {
                    case "units": model.Units = Math.Max(0, Array.IndexOf(s_units, words[1])); break;
                    case "geometry": model.Fragments.Add(new Fragment(-1)); geometryDepth = depth; break;
                    case "triangle": model.Triangles++; break;
                    case "material":
                        model.Materials.Add(new Material(Num(words, "transparency", 0), Num(words, "diffuse", 0), Num(words, "diffuse", 1), Num(words, "diffuse", 2)));
                        if (geometryDepth >= 0 && depth == geometryDepth + 1)
                            model.Fragments[model.Fragments.Count - 1].Material = model.Materials.Count - 1;
                        break;
                }
                if (i % 64 == 0)
                    SetProgress(0, (double)i / lines.Length, 0, true);
            }
            ReleaseGizmoTool(doc);
            doc.Model = model;
            doc.CurrentMaterial = model.Materials.Count > 0 ? 0 : -1;
            AddRecentFile(path);
            HideProgress();
            SetStatusText(string.Format("{0}: {1} fragments, {2} materials, {3} triangles, units {4}",
                System.IO.Path.GetFileName(path), model.Fragments.Count, model.Materials.Count, model.Triangles, s_units[model.Units]));
            SetLoadingState(false);
            RaiseIdle(doc.Ptr);
            return true;
        }

        // The first number after a keyword (quoted words before it are skipped).
        private static float Num(string[] words, string key, int offset)
        {
            int i = Array.LastIndexOf(words, key);
            return i < 0 ? 0f : float.Parse(words[i + 1 + offset], CultureInfo.InvariantCulture);
        }

        // Closes the model: the edit document is empty again.
        public static void CloseFile()
        {
            TheApp.Document.Model = null;
            TheApp.Document.CurrentMaterial = -1;
            RaiseIdle(TheApp.Document.Ptr);
        }

        // Recent files: the core's own list, and the toolkit's through the bridge.
        public static void* RecentFileList { get { return TheApp.RecentList; } }
        public static int GetRecentFileCount(void* list) { return Get<App>(list).RecentFiles.Count; }

        private static void AddRecentFile(string path)
        {
            TheApp.RecentFiles.Remove(path);
            TheApp.RecentFiles.Insert(0, path);
            fixed (char* p = path)
                Call(Export.AddRecentFile, p);
        }

        private static void ShowProgress() { if (s_frame != null) ShowProgress(s_frame.Ptr); }
        private static void HideProgress() { if (s_frame != null) HideProgress(s_frame.Ptr); }
    }
}
