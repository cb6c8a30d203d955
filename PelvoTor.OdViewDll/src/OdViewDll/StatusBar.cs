/*
 * Records which optional status bar panes are wanted as bits in an int and adds status controls to
 * the form's left pane. CreateOptionalBar sets a pane's bit. RefreshActiveStatusBarControls adds
 * controls 0 to 2, then each listed optional pane whose bit is set, using the pane value as the
 * control index. GetControl and GetBar return null while no control array is held.
 */
using System.Windows.Forms;

using PelvoTor.Gui.ToolkitWrappers;
using PelvoTor.Gui.Interface;

namespace PelvoTor.OdViewDll
{
    public partial class StatusBar
    {
        private static Control[] ms_controls = null;
        private static NWForm ms_form = null;
        /// <summary>
        /// Bit n set means pane n was requested. For example, CreateOptionalBar(5) then
        /// CreateOptionalBar(3) leaves 0b101000, which is 40.
        /// </summary>
        private static int ms_optionalbar_bits = 0;
        
        public static Control GetControl(int pos)
        {
            if (ms_controls != null)
            {
                return ms_controls[pos];
            }
            return null;
        }
        public static ProgressCustom GetBar(int pos)
        {
            Control bar;
            if (ms_controls != null)
            {
                bar = ms_controls[pos];
            }
            else
            {
                bar = null;
            }
            // The as cast yields null when the control at pos is not a ProgressCustom, so a null
            // result can mean either no controls or the wrong control type.
            return bar as ProgressCustom;
        }
        public static void RefreshActiveStatusBarControls()
        {
            // Needs ms_form and ms_controls to be set; otherwise the first call throws
            // NullReferenceException.
            ms_form.AddStatusControl(ms_controls[0], AlignH.kAlignLeftPane);
            ms_form.AddStatusControl(ms_controls[1], AlignH.kAlignLeftPane);
            ms_form.AddStatusControl(ms_controls[2], AlignH.kAlignLeftPane);

            // Optional panes are added in the order production, timeliner, selection tree, clash,
            // clash results, using the control indices 5, 4, 3, 6 and 7 (their pane values).
            if ((ms_optionalbar_bits & (1 << (int)LcOmFrame.Pane.PRODUCTION)) != 0)
            {
                ms_form.AddStatusControl(ms_controls[(int)LcOmFrame.Pane.PRODUCTION], AlignH.kAlignLeftPane);
            }

            if ((ms_optionalbar_bits & (1 << (int)LcOmFrame.Pane.TIMLINER)) != 0)
            {
                ms_form.AddStatusControl(ms_controls[(int)LcOmFrame.Pane.TIMLINER], AlignH.kAlignLeftPane);
            }

            if ((ms_optionalbar_bits & (1 << (int)LcOmFrame.Pane.SELTREE)) != 0)
            {
                ms_form.AddStatusControl(ms_controls[(int)LcOmFrame.Pane.SELTREE], AlignH.kAlignLeftPane);
            }

            if ((ms_optionalbar_bits & (1 << (int)LcOmFrame.Pane.CLASH)) != 0)
            {
                ms_form.AddStatusControl(ms_controls[(int)LcOmFrame.Pane.CLASH], AlignH.kAlignLeftPane);
            }

            if ((ms_optionalbar_bits & (1 << (int)LcOmFrame.Pane.CLASH_RESULTS)) != 0)
            {
                ms_form.AddStatusControl(ms_controls[(int)LcOmFrame.Pane.CLASH_RESULTS], AlignH.kAlignLeftPane);
            }
        }
        public static void SetStatusBarText(string text)
        {
            ms_form.StatusBarText = text;
        }

        public static void CreateOptionalBar(int pane)
        {
            // Setting a bit twice changes nothing. Pane must be 0 to 31, because C# masks an int
            // shift count to five bits, so a pane of 32 would set bit 0.
            ms_optionalbar_bits |= (1 << pane);
        }

        private static void AddBar(LcOmFrame.Pane pane)
        {
            ms_form.AddStatusControl(ms_controls[(int)pane], AlignH.kAlignLeftPane);
        }

        private static void AddBarIfPaneSet(LcOmFrame.Pane pane)
        {
            // This is the same test each optional block in RefreshActiveStatusBarControls repeats
            // inline.
            int mask = (1 << (int)pane);
            if ((ms_optionalbar_bits & mask) != 0)
            {
                ms_form.AddStatusControl(ms_controls[(int)pane], AlignH.kAlignLeftPane);
            }
        }
    }
}
