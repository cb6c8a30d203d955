/*
 * Runs the export command end to end against models described as text. Each export writes the
 * model to a file and opens it in an Application. It answers the save dialog through standard
 * input, runs the command and reads the written text back. Export options and file units are
 * changed through the native parameter call and restored in finally blocks, so a failed assertion
 * does not leave them changed for later exports. AssertLines checks expected lines whole and in
 * order.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Button = System.Windows.Forms.Button;
using Form = System.Windows.Forms.Form;
using Autodesk.Revit;
using MidaNo;
using Xunit;
using G = Autodesk.Revit.Geometry;

namespace Exporter.Tests
{
    /// <summary>Runs LcRevitExportCommand.Execute as the host does, answering the save dialog through standard input.</summary>
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// These C library calls let a test point standard input and standard output at files of
        /// its own for one run.
        /// </summary>
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int from, int to);
        [DllImport("libc")] private static extern int close(int fd);
        /// <summary>
        /// Hands one option, identified by id, to the scene library, together with a data handle
        /// carrying its value.
        /// </summary>
        [DllImport("sceneapi")] private static extern unsafe int LiNwcApiSetParameter(int id, LcNwcData__Handle* data);

        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own temporary directory;
        /// Dispose removes it with everything in it.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "exporter-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Receives the message the command returns through its ref parameter; only the
        /// failed-write test reads it.
        /// </summary>
        private string m_message;

        public ExportTests() { Directory.CreateDirectory(m_dir); }

        public void Dispose() { Directory.Delete(m_dir, true); }

        private Application Open(string model)
        {
            string path = Path.Combine(m_dir, "model.txt");
            File.WriteAllText(path, model);
            var application = new Application();
            application.OpenDocumentFile(path);
            return application;
        }

        /// <summary>Answers the save dialog with <paramref name="answer"/> and runs the command.</summary>
        private Result Run(Application application, string answer)
        {
            string input = Path.Combine(m_dir, "stdin.txt");
            File.WriteAllText(input, answer + "\n");
            // The answer file is opened, copied onto descriptor 0 (standard input), and its own
            // descriptor closed. The save dialog reads its answer from there, and an empty answer
            // cancels.
            int fd = open(input, 0, 0);
            dup2(fd, 0);
            close(fd);
            // Cleared before each run so a message left from an earlier run cannot satisfy the
            // failed-write check.
            m_message = "";
            using (var command = new LcRevitExportCommand())
            {
                // Execute is called through IExternalCommand, as the host calls it.
                return ((IExternalCommand)command).Execute(new ExternalCommandData(application), ref m_message, new ElementSet());
            }
        }

        private string Export(string model, out Result result)
        {
            string output = Path.Combine(m_dir, "out.txt");
            result = Run(Open(model), output);
            // Returns null when no file was written. Carriage returns are stripped so each line
            // matches exactly after splitting on newlines.
            return File.Exists(output) ? File.ReadAllText(output).Replace("\r", "") : null;
        }

        /// <summary>Each line must appear, whole (indentation included), after the previous one.</summary>
        private static void AssertLines(string text, params string[] lines)
        {
            string[] all = text.Split('\n');
            int at = 0;
            foreach (string line in lines)
            {
                // IndexOf starts at the line after the previous match and compares whole lines, so
                // unrelated lines may lie between expected ones but the order cannot change.
                int found = Array.IndexOf(all, line, at);
                Assert.True(found >= 0, "missing after line " + at + ": " + line + "\n" + text);
                at = found + 1;
            }
        }

        private static unsafe void SetOption(int id, bool value)
        {
            // The data handle is created, filled, passed and destroyed within this one call.
            LcNwcData__Handle* data = Module1.LiNwcDataCreate();
            Module1.LiNwcDataSetBoolean(data, value ? 1 : 0);
            LiNwcApiSetParameter(id, data);
            Module1.LiNwcDataDestroy(data);
        }

        private static unsafe void SetFileUnits(string name, int value)
        {
            LcNwcData__Handle* data = Module1.LiNwcDataCreate();
            fixed (char* user = name)
            {
                // The user-facing name goes as a pinned UTF-16 pointer. The internal name is a
                // lower-cased ANSI copy in unmanaged memory, freed right after the call.
                sbyte* internal_name = (sbyte*)Marshal.StringToHGlobalAnsi(name.ToLowerInvariant());
                Module1.LiNwcDataSetNameEnum(data, user, internal_name, value);
                Marshal.FreeHGlobal((IntPtr)internal_name);
            }
            LiNwcApiSetParameter(StateDictionary.PARAM_FILE_UNITS, data);
            Module1.LiNwcDataDestroy(data);
        }

        /// <summary>
        /// Three levels, of which Empty has no elements. A floor on level 1 carries a property and
        /// a triangle, and a wall on level 2 carries a curve. A marker has no level ("-"), and a
        /// plan view has no geometry.
        /// </summary>
        private const string Model = @"
level 1 Ground
level 2 Roof
level 3 Empty
element 10 Floor 1 Slab
prop Comments cast
mesh
tri 0 0 0 1 0 0 1 1 0
element 11 Wall 2 Parapet
curve 0 0 5 4 0 5
element 12 GenericModel - Marker
mesh
tri 5 5 0 6 5 0 5 6 0
element 13 View - Plan
";

        [Fact]
        public void Execute_writes_each_element_under_its_level_with_class_properties_id_and_geometry()
        {
            Result result;
            string text = Export(Model, out result);
            // Each level group gets a uniform scale. Under the default meters units it is 0.3048,
            // the metres in one foot.
            Assert.Equal(Result.Succeeded, result);
            AssertLines(text,
                "units meters",
                "group \"Ground\" layer",
                "  transform \"\" 0.3048 0 0 0 0 0.3048 0 0 0 0 0.3048 0 0 0 0 1",
                "  group \"Slab\" class \"Floor\" \"Floor\"",
                "    property \"Element\"",
                "      data \"Comments\" \"Comments\" wstring \"cast\"",
                "    id \"Element Id\" 10",
                "    geometry \"\"",
                "      triangle 0 0 0 1 0 0 1 1 0",
                "group \"Roof\" layer",
                "  group \"Parapet\" class \"Wall\" \"Wall\"",
                "      line 0 0 5 4 0 5",
                "group \"No level\" layer",
                "  group \"Marker\" class \"GenericModel\" \"GenericModel\"",
                "      triangle 5 5 0 6 5 0 5 6 0");
            // A level without elements and an element without geometry add nothing.
            Assert.DoesNotContain("Empty", text);
            // The view element has no geometry, so it is left out entirely.
            Assert.DoesNotContain("Plan", text);
        }

        [Fact]
        public void The_file_units_option_sets_the_scene_units_and_each_level_groups_scale()
        {
            // With millimeters the scale becomes 304.8, which is 0.3048 × 1000. The finally block
            // sets meters back even when the export throws.
            SetFileUnits("Millimeters", 2);
            string text;
            Result result;
            try
            {
                text = Export(Model, out result);
            }
            finally
            {
                SetFileUnits("Meters", 0);
            }
            AssertLines(text,
                "units millimeters",
                "group \"Ground\" layer",
                "  transform \"\" 304.8 0 0 0 0 304.8 0 0 0 0 304.8 0 0 0 0 1");
        }

        [Fact]
        public void Properties_are_stored_by_data_type_and_the_id_follows_its_option()
        {
            // Volume 2.5 is stored as a double, Phase 4 as an int32, Structural true as a bool and
            // Kind as an enum. Pinned is dropped. The element's name W appears as a Name string
            // property.
            const string model = "element 7 Wall - W\nprop Volume 2.5\nprop Phase 4\nprop Structural true\nprop Kind Detail\nprop Pinned true\nmesh\ntri 0 0 0 1 0 0 0 1 0\n";
            Result result;
            string text = Export(model, out result);
            AssertLines(text,
                "      data \"Name\" \"Name\" wstring \"W\"",
                "      data \"Volume\" \"Volume\" double 2.5",
                "      data \"Phase\" \"Phase\" int32 4",
                "      data \"Structural\" \"Structural\" bool true",
                "      data \"Kind\" \"Kind\" enum \"Detail\" \"Detail\" 2",
                "    id \"Element Id\" 7");
            Assert.DoesNotContain("Pinned", text);
            Assert.DoesNotContain("Comments", text);
            // With both options off, the same model must produce neither the id line nor any
            // property block.
            SetOption(StateDictionary.PARAM_EXPORT_ELEMENT_IDS, false);
            SetOption(StateDictionary.PARAM_EXPORT_GENERIC_PROPERTIES, false);
            try
            {
                text = Export(model, out result);
            }
            finally
            {
                SetOption(StateDictionary.PARAM_EXPORT_ELEMENT_IDS, true);
                SetOption(StateDictionary.PARAM_EXPORT_GENERIC_PROPERTIES, true);
            }
            Assert.DoesNotContain("id \"Element Id\"", text);
            Assert.DoesNotContain("property", text);
        }

        [Fact]
        public void Solids_give_one_node_per_face_with_its_material_and_nested_elements_are_walked()
        {
            // The material line reads as id 4, diffuse 0.5 0.25 0, transparency 0.1, shininess
            // 0.75 and name Steel, matching the expected output. One solid has two faces using it.
            // The second solid is empty, and the curve is nested two groups deep.
            const string model = "material 4 0.5 0.25 0 0.1 0.75 Steel\nelement 1 Wall - S\nsolid\nface 4\ntri 0 0 0 1 0 0 0 1 0\nface 4\ntri 0 0 1 1 0 1 0 1 1\nsolid\ngroup\ngroup\ncurve 1 2 3 4 5 6 7 8 9\nend\nend\n";
            Result result;
            string text = Export(model, out result);
            AssertLines(text,
                "    geometry \"\"",
                "      material \"Steel\" diffuse 0.5 0.25 0 shininess 0.75 transparency 0.1",
                "      triangle 0 0 0 1 0 0 0 1 0",
                "    geometry \"\"",
                "      material \"Steel\" diffuse 0.5 0.25 0 shininess 0.75 transparency 0.1",
                "      triangle 0 0 1 1 0 1 0 1 1",
                "    geometry \"\"",
                "      line 1 2 3 4 5 6 7 8 9");
            // The empty solid adds no node: two faces and one curve.
            Assert.Equal(3, text.Split('\n').Count(l => l == "    geometry \"\""));
        }

        [Fact]
        public void A_face_without_material_gets_the_blank_material_only_when_missing_materials_are_found()
        {
            // "-" as the face's material gives a face with none.
            const string model = "element 1 Wall - S\nsolid\nface -\ntri 0 0 0 1 0 0 0 1 0\n";
            Result result;
            AssertLines(Export(model, out result), "    geometry \"\"",
                "      material \"\" diffuse 1 1 1 shininess 0 transparency 0",
                "      triangle 0 0 0 1 0 0 0 1 0");
            // With missing materials not searched for, the blank white material line disappears
            // while the triangle stays.
            SetOption(StateDictionary.PARAM_FIND_MISSING_MATERIALS, false);
            string text;
            try
            {
                text = Export(model, out result);
            }
            finally
            {
                SetOption(StateDictionary.PARAM_FIND_MISSING_MATERIALS, true);
            }
            Assert.DoesNotContain("material", text);
            AssertLines(text, "      triangle 0 0 0 1 0 0 0 1 0");
        }

        [Fact]
        public void Instances_become_insert_groups_with_their_transform_flagged_when_mirrored()
        {
            // Each instance line gives an origin and three basis vectors. These become the rows of
            // the transform, each basis followed by 0 and the origin by 1. The second has z basis
            // 0 0 -1, a mirror (determinant -1), so its transform ends in "reverses".
            const string model = "element 1 FamilyInstance - I\n"
                + "instance 1 2 3  0 1 0  -1 0 0  0 0 1\nmesh\ntri 0 0 0 1 0 0 0 1 0\nend\n"
                + "instance 4 5 6  1 0 0  0 1 0  0 0 -1\nmesh\ntri 0 0 0 1 0 0 0 1 0\nend\n";
            Result result;
            AssertLines(Export(model, out result),
                "    group \"\" insert",
                "      transform \"\" 0 1 0 0 -1 0 0 0 0 0 1 0 1 2 3 1",
                "      geometry \"\"",
                "        triangle 0 0 0 1 0 0 0 1 0",
                "    group \"\" insert",
                "      transform \"\" 1 0 0 0 0 1 0 0 0 0 -1 0 4 5 6 1 reverses",
                "      geometry \"\"");
        }

        /// <summary>
        /// A geometry type the exporter has no case for.
        /// </summary>
        private class Unknown : G.GeometryObject { }

        [Fact]
        public void Unrecognised_geometry_is_a_warning_and_the_export_goes_on()
        {
            Application application = Open("element 1 Wall - W\nmesh\ntri 0 0 0 1 0 0 0 1 0\n");
            // Inserted at index 0 so the unknown object comes before the mesh, proving the mesh is
            // still exported after the warning.
            application.ActiveDocument.Elements[0].get_Geometry(null).Objects.Insert(0, new Unknown());
            string output = Path.Combine(m_dir, "out.txt"), log = Path.Combine(m_dir, "stdout.txt");
            // Standard output is saved with dup, pointed at a log file for the run, and restored
            // from the saved copy in finally. The warning box prints there.
            int saved = dup(1), fd = open(log, 0x241, 0x1a4); // the message box prints to standard output
            dup2(fd, 1);
            close(fd);
            try
            {
                Assert.Equal(Result.Succeeded, Run(application, output));
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
            }
            AssertLines(File.ReadAllText(output), "  group \"W\" class \"Wall\" \"Wall\"", "      triangle 0 0 0 1 0 0 0 1 0");
            Assert.Contains("Element 1: Unrecognised geometry type: Unknown", File.ReadAllText(log));
        }

        /// <summary>
        /// An element whose Press getter counts each read and clicks the only button on the open
        /// progress form.
        /// </summary>
        private class Canceller : Element
        {
            public static int Presses;

            public bool Press
            {
                get
                {
                    Presses++;
                    var form = Application_OpenForms().Single(f => f is ProgressForm);
                    form.Controls.OfType<Button>().Single().PerformClick();
                    return true;
                }
            }
        }

        /// <summary>
        /// Copies the open forms into an array so they can be filtered and counted without walking
        /// the live collection.
        /// </summary>
        private static Form[] Application_OpenForms()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
        }

        [Fact]
        public void Cancel_in_the_save_dialog_or_the_progress_form_writes_nothing_and_exports_no_further_element()
        {
            Application application = Open("element 1 Wall - W\nmesh\ntri 0 0 0 1 0 0 0 1 0\nelement 2 Wall - V\nmesh\ntri 0 0 0 1 0 0 0 1 0\n");
            // An empty answer to the save dialog cancels the export and writes nothing.
            Assert.Equal(Result.Cancelled, Run(application, ""));
            // The Canceller shares the first element's geometry, so it has something to export.
            var canceller = new Canceller { Id = new ElementId(3), Name = "C", m_geometry = application.ActiveDocument.Elements[0].get_Geometry(null) };
            application.ActiveDocument.Elements.Insert(0, canceller);
            // The cancel is seen before the next element: the last one, pressing again, is never exported.
            application.ActiveDocument.Elements.Add(new Canceller { Id = new ElementId(4), Name = "D", m_geometry = canceller.m_geometry });
            Canceller.Presses = 0;
            string output = Path.Combine(m_dir, "out.txt");
            Assert.Equal(Result.Cancelled, Run(application, output));
            // A single press shows the first Canceller's cancel stopped the export before the
            // second one was reached.
            Assert.Equal(1, Canceller.Presses);
            Assert.False(File.Exists(output));
            // After cancelling, the progress form must be closed as well.
            Assert.Empty(Application_OpenForms());
        }

        [Fact]
        public void A_failed_write_fails_with_the_library_message()
        {
            // The target directory does not exist, so the write fails and the returned message
            // must name the path.
            string output = Path.Combine(m_dir, "missing", "out.txt");
            Assert.Equal(Result.Failed, Run(Open(Model), output));
            Assert.Contains(output, m_message);
            Assert.False(File.Exists(output));
        }
    }
}
