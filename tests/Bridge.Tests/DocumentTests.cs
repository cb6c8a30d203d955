/*
 * xUnit tests for the bridge between the native document and managed code. They cover reading the
 * model's partition and units, null results when there is no partition or document, material
 * transparency and diffuse colour, the section bar's controls and their callbacks, the
 * object-manipulation gizmo, cached dockable-bar handles and the process-wide export command list.
 * The class is unsafe so tests can read and swap native pointers such as the current document and
 * transform memory directly. Tests that change shared native state, like the current document or
 * the registered framework, restore it before they finish.
 */
using System;
using PelvoTor.clr;
using PelvoTor.Core;
using PelvoTor.Gui.Events;
using PelvoTor.Gui.Logic;
using PelvoTor.OdViewDll;
using Xunit;

public unsafe class DocumentTests
{
    [Fact]
    public void TheDocumentIsReadFromTheOpenedModel()
    {
        GC.KeepAlive(Viewer.Main);
        Viewer.Open();
        Assert.False(Bridge.GetRoamerState().IsEmpty());
        Assert.NotNull(Bridge.GetPartition());
        Assert.True(Bridge.EditViewer() != null);
        // The sample model is in millimetres and the Feet model in feet, and the safe variant
        // returns true with the same value through its out parameter.
        Assert.Equal(LcOaUnit.Linear.Millimeters, Bridge.GetPartitionLinearUnits());
        LcOaUnit.Linear units;
        Assert.True(Bridge.GetPartitionLinearUnitsSafe(out units));
        Assert.Equal(LcOaUnit.Linear.Millimeters, units);
        Viewer.Open(Viewer.Feet);
        Assert.Equal(LcOaUnit.Linear.Feet, Bridge.GetPartitionLinearUnits());
        Assert.True(Bridge.GetPartitionLinearUnitsSafe(out units));
        Assert.Equal(LcOaUnit.Linear.Feet, units);
    }

    [Fact]
    public void TheSafeUnitsAreFalseWithoutPartitionOrDocument()
    {
        GC.KeepAlive(Viewer.Main);
        Viewer.Open();
        // Closing the file keeps the document but drops its partition, so the roamer state is
        // empty and GetPartition gives null.
        NativeCore.CloseFile();
        LcOaUnit.Linear units;
        Assert.True(Bridge.GetRoamerState().IsEmpty());
        Assert.Null(Bridge.GetPartition());
        Assert.False(Bridge.GetPartitionLinearUnitsSafe(out units));
        // The current document pointer is saved and nulled to test the no-document case. The
        // finally block puts it back so later tests still have a document.
        void* doc = *NativeCore.CurrentDocument;
        *NativeCore.CurrentDocument = null;
        try
        {
            Assert.False(Bridge.GetPartitionLinearUnitsSafe(out units));
            Assert.True(Bridge.EditViewer() == null);
        }
        finally { *NativeCore.CurrentDocument = doc; }
        // A failed safe call is expected to leave the out value at its default.
        Assert.Equal(default(LcOaUnit.Linear), units);
    }

    [Fact]
    public void MaterialsAreReadAndWrittenInTheModel()
    {
        GC.KeepAlive(Viewer.Main);
        Viewer.Open();
        // Fragment 1 of the sample model is expected to have transparency 0.7 and diffuse (0.2,
        // 0.4, 0.8).
        PelvoTor.clr.LcOaFragment glass = Bridge.GetPartition().GetFragment(1);
        Assert.Equal(0.7, Bridge.GetTransparency(glass), 5);
        PelvoTor.clr.LcLVec3f diffuse = Bridge.GetDiffuse(glass);
        // The colour components are compared with a 1e-5 tolerance rather than exactly.
        Assert.Equal(new[] { 0.2, 0.4, 0.8 }, new[] { diffuse[0], diffuse[1], diffuse[2] }, new Close());
        Assert.Equal(0.0, Bridge.CurrentTransparency);
        Bridge.CurrentTransparency = 0.25;
        Assert.Equal(0.25, Bridge.CurrentTransparency, 5);
        // After the transparency is set to 0.25, the first component of the current diffuse colour
        // is expected to read 0.6.
        Assert.Equal(0.6, Bridge.CurrentDiffuse[0], 5);
        Viewer.Open(Viewer.Feet);
        PelvoTor.clr.LcLVec3f current = Bridge.CurrentDiffuse;
        Assert.Equal(new[] { 0.9, 0.3, 0.1 }, new[] { current[0], current[1], current[2] }, new Close());
        // With no file open, the current transparency reads 0 and the current diffuse is null; a
        // null fragment also gives a null diffuse.
        NativeCore.CloseFile();
        Assert.Equal(0.0, Bridge.CurrentTransparency);
        Assert.Null(Bridge.CurrentDiffuse);
        Assert.Null(Bridge.GetDiffuse(null));
    }

    class Close : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-5; }
        /// <summary>
        /// A constant hash keeps GetHashCode consistent with an Equals that accepts near values.
        /// </summary>
        public int GetHashCode(double a) { return 0; }
    }

    [Fact]
    public void TheSectionBarsControlsAreFilledAndDrivenByTheCore()
    {
        GC.KeepAlive(Viewer.Main);
        var slider = new LogSlider();
        var edit = new LogNumericTextBox();
        var dropdown = new LogCombo();
        // Init fills the controls from the core: six planes in the list with the first one
        // selected, a slider minimum of -100, and "0" in the edit box.
        SectionBarBridge.Init(slider, edit, dropdown);
        Assert.Equal(6, dropdown.ListItems.Count);
        Assert.Equal(0, dropdown.SelectedIndex);
        Assert.Equal(-100, slider.Minimum);
        Assert.Equal("0", edit.Text);
        int scrolls = NativeCore.SectionScrollCount;
        // Each value change reaches the core as one scroll. The fraction is dropped, so 40.6
        // arrives as position 40 and the edit box shows "40".
        slider.Value = 40.6;
        Assert.Equal(scrolls + 1, NativeCore.SectionScrollCount);
        Assert.Equal(40, NativeCore.SectionPosition);
        Assert.Equal("40", edit.Text);
        // A selection made while the core answers one is not passed back to it.
        slider.ValueChanged += v => dropdown.SelectedIndex = 4;
        // Choosing plane 2 sets "Front" and makes the core reset the slider to 0. The handler's
        // selection of 4 happens during that answer, so the plane stays "Front".
        dropdown.SelectedIndex = 2;
        Assert.Equal("Front", NativeCore.SectionPlane);
        Assert.Equal(0.0, slider.Value);
        // Enter and focus loss in the edit each reach the core, which shows the plane's position again.
        edit.Text = "x";
        SectionBarBridge.Edit_EnterPressed(edit.Text);
        Assert.Equal("0", edit.Text);
        edit.Text = "y";
        SectionBarBridge.Edit_FocusChanged(edit, EventArgs.Empty);
        Assert.Equal("0", edit.Text);
        // A right press on the slider opens the core's section menu, and the right release closes
        // it.
        SectionBarBridge.Slider_MouseDown(slider, new NWMouseArgs(NWMouseButton.Right));
        Assert.True(NativeCore.SectionMenuOpen);
        SectionBarBridge.Slider_MouseUp(slider, new NWMouseArgs(NWMouseButton.eRight));
        Assert.False(NativeCore.SectionMenuOpen);
        // Term releases the slider and clears the core's plane.
        SectionBarBridge.Term();
        Assert.Null(SectionBarBridge.GetSlider());
        Assert.Null(NativeCore.SectionPlane);
    }

    [Fact]
    public void TheSectionCallbacksAnswerMinusOneAndZeroWithoutControls()
    {
        // Term runs first so that no controls exist.
        SectionBarBridge.Term();
        int min = 7, max = 9;
        Module1.GetSectionSliderRange(null, &min, &max);
        // With no controls, the selection reads -1, the count and value read 0, and the range call
        // leaves min and max untouched at 7 and 9.
        Assert.Equal(new[] { -1, 0, 0, 7, 9 }, new[] { Module1.GetSectionListSelection(null), Module1.GetSectionListCount(null), Module1.GetSectionSliderValue(null), min, max });
    }

    class Updates : IObjManipUpdate
    {
        public string Seen = "";
        public PelvoTor.clr.LcLVec3f Last;
        /// <summary>
        /// Each event is recorded as its number appended to Seen, so "0123" means four events
        /// arrived in that order.
        /// </summary>
        public void Update(eToolEvent ev, PelvoTor.clr.LcLTransform3f transform) { Seen += (int)ev; Last = transform.GetTranslation(); }
    }

    [Fact]
    public void ObjectManipulationReachesTheGizmoOfDocumentZero()
    {
        GC.KeepAlive(Viewer.Main);
        Viewer.Open();
        // Before Init there is no tool, so setting its centre fails; a null centre fails too.
        Assert.False(ObjManipUpdate.SetToolCenter(new PelvoTor.clr.LcLVec3f(1, 2, 3)));
        Assert.False(ObjManipUpdate.SetToolCenter(null));
        var handler = new PelvoTor.clr.LcOpTargetHandler();
        ObjManipUpdate.Init(handler, LcOpKernelTool.GizmoType.TRANSLATE, LcOpKernelTool.GizmoType.ROTATE, LcOpKernelTool.GizmoType.SCALE);
        Assert.True(ObjManipUpdate.SetToolCenter(new PelvoTor.clr.LcLVec3f(1, 2, 3)));
        // With no framework registered the call fails; registering Module1.hn again restores the
        // normal state for the rest of the test.
        NativeCore.RegisterFramework(null);
        Assert.False(ObjManipUpdate.SetToolCenter(new PelvoTor.clr.LcLVec3f(4, 5, 6)));
        NativeCore.RegisterFramework(Module1.hn);
        var updates = new Updates();
        ObjManipUpdate.Handler = updates;
        // A drag of (1, 0, 0) from the centre (1, 2, 3) ends at (2, 2, 3), which is the
        // translation passed with the last event.
        Assert.True(NativeCore.DragGizmo(1, 0, 0));
        Assert.Equal("0123", updates.Seen);
        Assert.Equal(new[] { 2.0, 2.0, 3.0 }, new[] { updates.Last[0], updates.Last[1], updates.Last[2] });
        var transform = new PelvoTor.clr.LcLTransform3f();
        transform.SetTranslation(5, 6, 7);
        Assert.True(ObjManipUpdate.SetToolTransform(transform));
        // Element 12 of the native float transform holds the x translation, 5.
        Assert.Equal(5f, ((float*)Module1.GetManipTransform(null))[12]);
        ObjManipUpdate.Handler = null;
        // Loading a model drops the tool; its handler, made by the bridge, is deleted through the bridge.
        void* target = NativeCore.GizmoHandler;
        Viewer.Open();
        // The handler pointer saved before reopening must no longer be live afterwards.
        Assert.False(NativeCore.IsLive(target));
        Assert.False(ObjManipUpdate.SetToolTransform(transform));
    }

    [Fact]
    public void DockableBarsHaveOneCachedHandleEach()
    {
        GC.KeepAlive(Viewer.Main);
        DialogHandle tree = DialogHandle.GetById(ToolbarEnum.eBAR_TREE_ID);
        // Each bar id keeps one cached handle, so a second lookup gives the same object, a
        // different id gives a different one, and the first plugin id gives none.
        Assert.Same(tree, DialogHandle.GetById(ToolbarEnum.eBAR_TREE_ID));
        Assert.NotSame(tree, DialogHandle.GetById(ToolbarEnum.eBAR_FIND_ID));
        Assert.Null(DialogHandle.GetById(ToolbarEnum.eBAR_FIRST_PLUGIN_ID));
        void* bar = NativeCore.GetBar((int)ToolbarEnum.eBAR_TREE_ID);
        // The bar is parented to the main window first, so Destroy can be seen to hide it and
        // detach its window from that parent.
        NativeCore.SetBarParent(bar, (void*)Viewer.Main.Handle);
        tree.Destroy();
        Assert.False(NativeCore.IsBarVisible(bar));
        Assert.True(Module1.GetParent((HWND__*)NativeCore.GetBarWindow(bar)) == null);
    }

    [Fact]
    public void ExportCommandsAreOneProcessWideList()
    {
        // The list is static for the whole process, so the counts here assume nothing else has
        // added to it. Index 1 is the second command added.
        OdExportCommand.AddCommand("export.a");
        OdExportCommand.AddCommand("export.b");
        Assert.Equal(2, OdExportCommand.Count);
        Assert.Equal("export.b", OdExportCommand.get_Command(1));
        OdExportCommand.ClearCommands();
        Assert.Equal(0, OdExportCommand.Count);
    }
}
