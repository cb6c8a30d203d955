using PelvoTor.Gui.Logic;

namespace PelvoTor.OdViewDll
{
    public partial class SectionBarBridge
    {
        /// <summary>
        /// Called where the section bar's three controls are built: keeps them, wires their events to the handlers
        /// above, and creates and registers the native implementation through which the core fills them (Term frees it).
        /// </summary>
        public unsafe static void Init(LogSlider slider, LogNumericTextBox edit, LogCombo dropdown)
        {
            s_slider = slider;
            s_edit = edit;
            s_dropdown = dropdown;
            slider.MouseDown += Slider_MouseDown;
            slider.MouseUp += Slider_MouseUp;
            slider.ValueChanged += Slider_ValueChanged;
            edit.FocusChanged += Edit_FocusChanged;
            edit.EnterPressed += Edit_EnterPressed;
            dropdown.SelectionUpdated += Dropdown_SelectionUpdated;
            m_iface_impl = Module1.NewSectionBarImpl();
            Module1.CreateSectionBar(m_iface_impl);
        }
    }
}
