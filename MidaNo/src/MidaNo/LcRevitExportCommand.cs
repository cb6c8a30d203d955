/*
 * Declares the Revit external command that drives an export. It holds native scene, progress-state
 * and level-to-group pointers alongside the Revit document and application, the target file name,
 * the main view and the progress dialog's controls. ProgressForm is a form that receives a pointer
 * to the shared progress state.
 */
namespace MidaNo {
  using System.Windows.Forms;
  using System;
  using Autodesk.Revit;
  using Autodesk.Revit.Elements;
  using Autodesk.Revit.Geometry;
  using System.Runtime.InteropServices;
  public partial class LcRevitExportCommand : global::Autodesk.Revit.IExternalCommand, global::System.IDisposable {
    private unsafe global::LcNwcScene* m_scene;
    private Autodesk.Revit.Document m_document;
    private Autodesk.Revit.Application m_application;
    private string m_filename;
    private unsafe global::ProgressState* m_progress_state;
    private global::MidaNo.ProgressForm m_status_form;
    private global::System.Windows.Forms.Label m_filename_label;
    private global::System.Windows.Forms.Label m_status;
    private global::System.Windows.Forms.ProgressBar m_progressbar;
    private global::System.Windows.Forms.Button m_cancelbutton;
    private Autodesk.Revit.Elements.View m_main_view;
    private unsafe global::std.LevelGroupMap* m_level_to_group;
    private unsafe global::MidaNo.GroupTree* m_no_layer;
    /// <summary>
    /// Only the explicit path releases anything; called with false, the method returns without
    /// doing any work.
    /// </summary>
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        this.ReleaseResources();
      }
    }
    public void Dispose() {
      this.Dispose(true);
      // Tells the runtime not to finalize this object, because cleanup has already run.
      global::System.GC.SuppressFinalize(this);
    }
  }
  internal unsafe class ProgressForm : global::System.Windows.Forms.Form {
    private global::ProgressState* m_state;
    /// <summary>
    /// Write-only: the form stores the caller's pointer as is, without copying the state it points
    /// to.
    /// </summary>
    public unsafe global::ProgressState* State {
      set {
        this.m_state = value;
      }
    }
  }
}
