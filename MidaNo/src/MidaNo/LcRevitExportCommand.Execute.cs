/*
 * Runs one export of the active Revit document to a scene file, driving the scene library through
 * Module1 calls. Execute starts the library, asks for a file name, opens the progress form and
 * creates the scene. ExportElements then fills level groups through ExportElement and
 * AddProperties, and the file is written. The methods share native blocks held in fields: the
 * scene, the progress state, the level map and the no-level group. ReleaseResources frees them and
 * nulls each one, and it must run before LiNwcApiTerminate.
 */
namespace MidaNo {
  public partial class LcRevitExportCommand {
    /// <summary>
    /// Exports the active document into a scene file that the user names in the save dialog.
    /// </summary>
    public unsafe Autodesk.Revit.Result Execute(Autodesk.Revit.ExternalCommandData commandData, ref string message, Autodesk.Revit.ElementSet elements) {
      // These fields are read by the other methods of the command, so they are set before anything
      // else runs.
      this.m_application = commandData.Application;
      this.m_document = this.m_application.ActiveDocument;
      this.m_main_view = this.m_document.ActiveView;
      global::Module1.LiNwcApiErrorInitialiseEx(0);
      // The ANSI copy of the name exists only for the LiNwcApiSetExporterName call and is freed
      // right after it.
      sbyte* exporter_name = (sbyte*)global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("MidaNo");
      global::Module1.LiNwcApiSetExporterName(exporter_name);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal((global::System.IntPtr)exporter_name);
      // A failed initialise returns before the try. No StateDictionary is made, so neither the
      // finally block nor LiNwcApiTerminate runs.
      if (global::Module1.LiNwcApiInitialise() != global::LtNwcApiStatus__tag.LI_NWC_API_OK) {
        message = "The scene library could not be initialised.";
        return Autodesk.Revit.Result.Failed;
      }
      // The constructor reads export options through LiNwcApiGetParameter, so it must come after a
      // successful initialise. It is disposed in the finally block.
      global::MidaNo.StateDictionary states = new global::MidaNo.StateDictionary(this.m_document);
      try {
        // A cancelled dialog still passes through the finally block. ReleaseResources skips the
        // holders that are still null.
        if (!this.AskFileName()) {
          return Autodesk.Revit.Result.Cancelled;
        }
        this.ShowProgress();
        // The scene holder is allocated in native memory, and its first pointer-sized slot
        // receives the handle from LiNwcSceneCreate.
        this.m_scene = (global::LcNwcScene*)global::Module1.@new((ulong)sizeof(global::LcNwcScene));
        *(global::LcNwcScene__Handle**)this.m_scene = global::Module1.LiNwcSceneCreate();
        global::Module1.LiNwcSceneSetLinearUnits(global::Module1.GetHandle(this.m_scene), global::MidaNo.StateDictionary.FileUnits());
        global::Module1.SetWorldUpVector(this.m_scene, 0.0, 0.0, 1.0);
        // A false return means the user pressed Cancel. The file is not written, and the partial
        // groups are freed in finally.
        if (!this.ExportElements(states)) {
          return Autodesk.Revit.Result.Cancelled;
        }
        // DoEvents lets the label repaint before the write blocks this thread.
        this.m_status.Text = "Writing " + this.m_filename;
        global::System.Windows.Forms.Application.DoEvents();
        // fixed pins the file name and yields a NUL-terminated UTF-16 pointer, which the write
        // call and the error-message call both receive.
        fixed (char* filename = this.m_filename) {
          global::LtNwcWriteStatus__tag status = global::Module1.LiNwcSceneWrite(global::Module1.GetHandle(this.m_scene), filename);
          if (status != global::LtNwcWriteStatus__tag.LI_NWC_WRITE_OK) {
            // A write failure becomes an LcRevitException, so the catch below reports its message
            // and returns Failed.
            throw new global::MidaNo.LcRevitException(new string(global::Module1.LiNwcSceneGetWriteStatusErrorMessage(status, filename)));
          }
        }
        // Warnings are collected by ExportElement during the run. They are read here, before
        // states.Dispose in finally can release them. With two warnings the text reads "2
        // warning(s):" followed by one "\nElement <id>: <message>" line for each warning, in the
        // order they were added.
        global::MidaNo.RevitWarnings* warnings = states.Warnings();
        if (warnings->m_count != 0) {
          string text = warnings->m_count + " warning(s):";
          for (global::MidaNo.RevitWarnings._Node* node = warnings->m_head; node != null; node = node->m_next) {
            text += "\nElement " + node->m_elem_id + ": " + new string(node->m_record.m_message);
          }
          global::MidaNo.LcRevitExportCommand.Report(text);
        }
        return Autodesk.Revit.Result.Succeeded;
      }
      catch (global::MidaNo.LcRevitException e) {
        // Only LcRevitException is turned into Failed with a message box. Any other exception
        // propagates after the finally block has run.
        message = e.Message;
        global::MidaNo.LcRevitExportCommand.Report(message);
        return Autodesk.Revit.Result.Failed;
      }
      finally {
        // States and scene objects are released first and LiNwcApiTerminate is called last, so
        // every library object is destroyed while the library is still initialised.
        states.Dispose();
        this.ReleaseResources();
        global::Module1.LiNwcApiTerminate();
      }
    }
    private static unsafe void Report(string text) {
      // Both strings are pinned for the MessageBoxW call. A null owner and type 0 give an unowned
      // box with only an OK button.
      fixed (char* body = text, caption = "Export") {
        global::Module1.MessageBoxW(null, body, caption, 0u);
      }
    }
    /// <summary>
    /// Asks for the output file; false when the user cancels.
    /// </summary>
    private unsafe bool AskFileName() {
      // nMaxFile below must match this 1024-character size. The leading NUL makes the dialog open
      // with an empty file name.
      char* buffer = stackalloc char[1024];
      buffer[0] = '\0';
      global::tagOFNW ofn = default(global::tagOFNW);
      // The Win32 dialog requires lStructSize to hold the size of the structure it is given.
      ofn.lStructSize = (uint)sizeof(global::tagOFNW);
      ofn.lpstrFile = buffer;
      ofn.nMaxFile = 1024u;
      // The filter is a list of NUL-separated display/pattern pairs ending in a double NUL. Both
      // strings only need to stay pinned until GetSaveFileNameW returns.
      fixed (char* filter = "Scene files\0*.*\0\0", title = "Export scene") {
        ofn.lpstrFilter = filter;
        ofn.lpstrTitle = title;
        // GetSaveFileNameW returns 0 both when the user cancels and when the dialog fails, so both
        // cases are treated as cancelled.
        if (global::Module1.GetSaveFileNameW(&ofn) == 0) {
          return false;
        }
      }
      // new string(char*) copies the buffer up to its first NUL.
      this.m_filename = new string(buffer);
      return true;
    }
    /// <summary>
    /// Shows the progress form; its cancel button sets the cancel flag of the progress state.
    /// </summary>
    private unsafe void ShowProgress() {
      // The state lives in native memory, so its address does not move while both the form and the
      // click handler hold it. Zeroing it starts the count and the cancel flag at 0.
      this.m_progress_state = (global::ProgressState*)global::Module1.@new((ulong)sizeof(global::ProgressState));
      *this.m_progress_state = default(global::ProgressState);
      this.m_status_form = new global::MidaNo.ProgressForm();
      this.m_status_form.State = this.m_progress_state;
      this.m_status_form.Text = "Export";
      this.m_status_form.ClientSize = new global::System.Drawing.Size(400, 120);
      this.m_filename_label = new global::System.Windows.Forms.Label() { Text = this.m_filename, Bounds = new global::System.Drawing.Rectangle(10, 8, 380, 20) };
      this.m_status = new global::System.Windows.Forms.Label() { Bounds = new global::System.Drawing.Rectangle(10, 30, 380, 20) };
      this.m_progressbar = new global::System.Windows.Forms.ProgressBar() { Bounds = new global::System.Drawing.Rectangle(10, 52, 380, 20) };
      this.m_cancelbutton = new global::System.Windows.Forms.Button() { Text = "Cancel", Bounds = new global::System.Drawing.Rectangle(310, 84, 80, 26) };
      // The lambda captures this local pointer, so a click writes straight into the shared block.
      // ReleaseResources closes the form before freeing the block.
      global::ProgressState* state = this.m_progress_state;
      this.m_cancelbutton.Click += (sender, e) => state->m_cancelled = 1;
      this.m_status_form.Controls.AddRange(new global::System.Windows.Forms.Control[] { this.m_filename_label, this.m_status, this.m_progressbar, this.m_cancelbutton });
      // The form is modeless and the export runs on this same thread. The form repaints and
      // receives Cancel clicks only during DoEvents calls.
      this.m_status_form.Show();
      global::System.Windows.Forms.Application.DoEvents();
    }
    /// <summary>
    /// One layer group per level, then each element with geometry into its level's group (or the
    /// no-level group); the non-empty groups go into the scene. False when cancelled.
    /// </summary>
    private unsafe bool ExportElements(global::MidaNo.StateDictionary states) {
      this.m_level_to_group = (global::std.LevelGroupMap*)global::Module1.@new((ulong)sizeof(global::std.LevelGroupMap));
      this.m_level_to_group->m_head = null;
      this.m_no_layer = global::Module1.NewGroupTree("No level");
      global::Module1.SetLayer(&this.m_no_layer->m_group, 1);
      global::System.Collections.Generic.List<Autodesk.Revit.Element> exported = new global::System.Collections.Generic.List<Autodesk.Revit.Element>();
      // A single pass over the document does two jobs. A level becomes a group. Any other element
      // whose geometry under the export's options is non-null is queued for export. Levels never
      // reach the second branch, so a level itself is never exported as an element.
      foreach (Autodesk.Revit.Element element in this.m_document.Elements) {
        if (element is Autodesk.Revit.Elements.Level) {
          global::std.LevelGroupMap._Node* node = (global::std.LevelGroupMap._Node*)global::Module1.@new((ulong)sizeof(global::std.LevelGroupMap._Node));
          node->m_level_id = element.Id.Value;
          node->m_tree = global::Module1.NewGroupTree(element.Name);
          global::Module1.SetLayer(&node->m_tree->m_group, 1);
          // Prepending keeps the list in reverse document order.
          node->m_next = this.m_level_to_group->m_head;
          this.m_level_to_group->m_head = node;
        }
        else if (element.get_Geometry(states.Detail) != null) {
          exported.Add(element);
        }
      }
      this.m_progressbar.Maximum = exported.Count;
      foreach (Autodesk.Revit.Element element in exported) {
        this.m_status.Text = element.Name;
        global::System.Windows.Forms.Application.DoEvents();
        // The flag is checked right after DoEvents, which is where a click gets processed. The
        // current element is not exported when the flag is set.
        if (this.m_progress_state->m_cancelled != 0) {
          return false;
        }
        // An element with no level, or whose level id matches no node, stays in the no-level
        // group. The loop does not stop at a match, so with repeated ids the node nearest the
        // tail, which is the earliest in document order, is chosen.
        global::MidaNo.GroupTree* tree = this.m_no_layer;
        for (global::std.LevelGroupMap._Node* node = this.m_level_to_group->m_head; node != null; node = node->m_next) {
          if (element.Level != null && node->m_level_id == element.Level.Id.Value) {
            tree = node->m_tree;
          }
        }
        this.ExportElement(tree, element, states);
        this.m_progress_state->m_current++;
        this.m_progressbar.Value = this.m_progress_state->m_current;
      }
      global::System.Windows.Forms.Application.DoEvents();
      // This catches a click that arrives while the last element is being exported.
      if (this.m_progress_state->m_cancelled != 0) {
        return false;
      }
      global::System.Collections.Generic.List<global::System.IntPtr> groups = new global::System.Collections.Generic.List<global::System.IntPtr>();
      // Inserting at index 0 undoes the prepending. Levels seen as A, B, C are held as C, B, A,
      // and the list becomes A, B, C with "No level" appended last.
      for (global::std.LevelGroupMap._Node* node = this.m_level_to_group->m_head; node != null; node = node->m_next) {
        groups.Insert(0, (global::System.IntPtr)node->m_tree);
      }
      groups.Add((global::System.IntPtr)this.m_no_layer);
      // Host lengths are in feet: each top group scales them into the file's units.
      double scale = global::MidaNo.StateDictionary.ScaleForFileUnits();
      // The matrix is row-major with a uniform scale and no translation. With scale s, the point
      // (1, 2, 3) becomes (s, 2s, 3s).
      double* matrix = stackalloc double[16] { scale, 0.0, 0.0, 0.0, 0.0, scale, 0.0, 0.0, 0.0, 0.0, scale, 0.0, 0.0, 0.0, 0.0, 1.0 };
      foreach (global::System.IntPtr group in groups) {
        // m_num_children is counted by AddNode, so groups that received no element node are left
        // out of the scene.
        if (((global::MidaNo.GroupTree*)group)->m_num_children != 0) {
          global::LcNwcTransform transform;
          global::Module1.CreateAffine(&transform, matrix, 0);
          global::Module1.LiNwcNodeAddAttribute(global::Module1.GetNode((global::MidaNo.GroupTree*)group), *(global::LcNwcAttribute__Handle**)&transform);
          global::Module1.Destruct(&transform);
          global::Module1.LiNwcSceneAddNode(global::Module1.GetHandle(this.m_scene), global::Module1.GetNode((global::MidaNo.GroupTree*)group));
        }
      }
      return true;
    }
    /// <summary>
    /// The element's node: named, classed, with its generic properties, its id and its geometry.
    /// Geometry that AddGeometry refuses becomes a warning and the export goes on.
    /// </summary>
    private unsafe void ExportElement(global::MidaNo.GroupTree* parent, Autodesk.Revit.Element element, global::MidaNo.StateDictionary states) {
      // The parent takes its own reference in AddNode. The finally block drops this local one even
      // when an exception leaves the method early.
      global::MidaNo.GroupTree* tree = global::Module1.NewGroupTree(element.Name);
      try {
        string class_name = element.GetType().Name;
        // The class name is passed twice, as UTF-16 for the user name and as ANSI for the internal
        // name. The ANSI copy is freed once the call has returned.
        sbyte* internal_name = (sbyte*)global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(class_name);
        fixed (char* user_name = class_name) {
          global::Module1.LiNwcNodeSetClassName(global::Module1.GetNode(tree), user_name, internal_name);
        }
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal((global::System.IntPtr)internal_name);
        if (states.ExportElementGenericProperties) {
          global::MidaNo.LcRevitExportCommand.AddProperties(tree, element, states);
        }
        if (states.ExportElementIds) {
          global::LcNwcNat64Attribute__Handle* id = global::Module1.LiNwcNat64AttributeCreate();
          global::Module1.LiNwcNat64AttributeSetValue(id, (ulong)element.Id.Value);
          fixed (char* name = "Element Id") {
            global::Module1.LiNwcAttributeSetName((global::LcNwcAttribute__Handle*)id, name);
          }
          global::Module1.LiNwcNodeAddAttribute(global::Module1.GetNode(tree), (global::LcNwcAttribute__Handle*)id);
          global::Module1.LiNwcAttributeDestroy((global::LcNwcAttribute__Handle*)id);
        }
        // The geometry is fetched again with the same options. A failing object only adds a
        // warning, so the remaining objects and the element node are still exported.
        foreach (Autodesk.Revit.Geometry.GeometryObject geometry in element.get_Geometry(states.Detail).Objects) {
          try {
            global::Module1.AddGeometry(tree, geometry, states);
          }
          catch (global::System.Exception e) {
            global::std.WarningRecord warning;
            // The record points into the pinned message, which is valid only inside this block.
            fixed (char* text = e.Message) {
              warning.m_message = text;
              states.AddWarning(&warning, element.Id.Value);
            }
          }
        }
        // The node is added after all of its geometry, so an element whose objects all failed
        // still appears with its name and attributes.
        global::Module1.AddNode(parent, global::Module1.GetNode(tree));
      }
      finally {
        global::Module1.Destruct((global::std.df*)&tree);
      }
    }
    /// <summary>
    /// The element's public properties as one property attribute, each value stored as its data
    /// type; properties of other types are left out.
    /// </summary>
    private static unsafe void AddProperties(global::MidaNo.GroupTree* tree, Autodesk.Revit.Element element, global::MidaNo.StateDictionary states) {
      // All fields go into one attribute, which is attached once at the end. The using block then
      // disposes the local wrapper.
      using (global::MidaNo.PropertyAttribute attribute = new global::MidaNo.PropertyAttribute()) {
        fixed (char* name = "Element") {
          global::Module1.SetName((global::LcNwcAttribute*)attribute.Attribute, name);
        }
        foreach (global::MidaNo.Field field in states.GetFieldsProperties.GetFields(element)) {
          object value = field.m_method.Invoke(element, null);
          // A field of type NONE or a null value is skipped. For example, a string property that
          // returns null is left out.
          if (field.m_type == global::LtNwcDataType__tag.LI_NWC_DATA_NONE || value == null) {
            continue;
          }
          global::LcNwcData data;
          *(global::LcNwcData__Handle**)&data = global::Module1.LiNwcDataCreate();
          sbyte* internal_name = (sbyte*)global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(field.m_name);
          // text holds value.ToString(). It is used by the wide-string case and as the enum name.
          fixed (char* user_name = field.m_name, text = value.ToString()) {
            switch (field.m_type) {
              case global::LtNwcDataType__tag.LI_NWC_DATA_BOOL:
                global::Module1.SetData((bool)value, &data);
                break;
              case global::LtNwcDataType__tag.LI_NWC_DATA_INT32:
                global::Module1.SetData((int)value, &data);
                break;
              case global::LtNwcDataType__tag.LI_NWC_DATA_DOUBLE:
                global::Module1.SetData((double)value, &data);
                break;
              case global::LtNwcDataType__tag.LI_NWC_DATA_WSTRING:
                global::Module1.SetWideString(&data, text);
                break;
              // Any other type is stored as a named enum: the text of its value plus its integer
              // from Convert.ToInt32. For example, a value named "X" equal to 3 is stored as "X"
              // with 3.
              default:
                sbyte* value_name = (sbyte*)global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value.ToString());
                global::Module1.LiNwcDataSetNameEnum(*(global::LcNwcData__Handle**)&data, text, value_name, global::System.Convert.ToInt32(value));
                global::System.Runtime.InteropServices.Marshal.FreeHGlobal((global::System.IntPtr)value_name);
                break;
            }
            // AddProperty is called inside fixed because user_name is valid only here.
            global::Module1.AddProperty(attribute.Attribute, user_name, internal_name, *(global::LcNwcData__Handle**)&data);
          }
          global::System.Runtime.InteropServices.Marshal.FreeHGlobal((global::System.IntPtr)internal_name);
          global::Module1.LiNwcDataDestroy(*(global::LcNwcData__Handle**)&data);
        }
        global::Module1.LiNwcNodeAddAttribute(global::Module1.GetNode(tree), *(global::LcNwcAttribute__Handle**)attribute.Attribute);
      }
    }
    /// <summary>
    /// Closes the progress form, then frees the progress state, the scene and the level groups; a
    /// second call does nothing.
    /// </summary>
    private unsafe void ReleaseResources() {
      // The form is closed before the progress state is freed because its click handler writes
      // into that state. Each holder is nulled after it is freed, so a repeated call skips it.
      if (this.m_status_form != null) {
        this.m_status_form.Close();
        this.m_status_form.Dispose();
        this.m_status_form = null;
      }
      if (this.m_progress_state != null) {
        global::Module1.delete((void*)this.m_progress_state);
        this.m_progress_state = null;
      }
      if (this.m_scene != null) {
        global::Module1.LiNwcSceneDestroy(global::Module1.GetHandle(this.m_scene));
        global::Module1.delete((void*)this.m_scene);
        this.m_scene = null;
      }
      if (this.m_level_to_group != null) {
        global::std.LevelGroupMap._Node* node = this.m_level_to_group->m_head;
        while (node != null) {
          global::std.LevelGroupMap._Node* next = node->m_next;
          // Each level node's tree pointer is destructed before the node memory itself is freed.
          global::Module1.Destruct((global::std.df*)&node->m_tree);
          global::Module1.delete((void*)node);
          node = next;
        }
        global::Module1.delete((void*)this.m_level_to_group);
        this.m_level_to_group = null;
      }
      if (this.m_no_layer != null) {
        global::Module1.ReleaseGroup(this.m_no_layer);
        global::Module1.delete((void*)this.m_no_layer);
        this.m_no_layer = null;
      }
    }
  }
}
