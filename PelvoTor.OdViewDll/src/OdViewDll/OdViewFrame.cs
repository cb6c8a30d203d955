/*
 * Holds the main WinForms form, set by InitDll.PostCreateMainWindow, for use inside this assembly.
 */
using System.Windows.Forms;

namespace PelvoTor.OdViewDll
{
    internal class OdViewFrame
    {
        private static Form mainForm;

        public static Form MainForm
        {
            get
            {
                return mainForm;
            }
            set
            {
                mainForm = value;
            }
        }
    }
}
