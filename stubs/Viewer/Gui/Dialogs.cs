// Stand-in for the viewer GUI toolkit's message box, help and recent-file list.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelvoTor.Gui.Interface;

namespace PelvoTor.Gui
{
    // The values of MessageBoxButtons.
    public enum DialogButtons { OK = 0, OKCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5 }

    // The default button.
    public enum DialogButtonID { None = 0 }

    public partial class NWMessageBox : Form
    {
        // The values of MessageBoxIcon.
        public enum Icon { None = 0, Error = 16, Question = 32, Warning = 48, Information = 64 }

        private static readonly DialogResult[][] s_results = {
            new[] { DialogResult.OK }, new[] { DialogResult.OK, DialogResult.Cancel },
            new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
            new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
            new[] { DialogResult.Yes, DialogResult.No }, new[] { DialogResult.Retry, DialogResult.Cancel } };

        public string Message { get; private set; }
        public string Details { get; private set; }
        public string HelpTopic { get; private set; }
        public Icon MessageIcon { get; private set; }
        public List<Button> Buttons { get; } = new List<Button>();

        public static DialogResult Show(string message, string caption)
        {
            return Show(message, caption, DialogButtons.OK, Icon.None, DialogButtonID.None, "", "", "", "");
        }

        public static DialogResult Show(string message, string caption, DialogButtons buttons, Icon icon, DialogButtonID defaultButton, string checkText, string details, string helpFile, string helpTopic)
        {
            return Show(message, caption, buttons, icon, defaultButton, checkText, details, helpFile, helpTopic, "", "", "");
        }

        public static DialogResult Show(string message, string caption, DialogButtons buttons, Icon icon, string helpFile, string helpTopic, string button1, string button2, string button3)
        {
            return Show(message, caption, buttons, icon, DialogButtonID.None, "", "", helpFile, helpTopic, button1, button2, button3);
        }

        public static DialogResult Show(string message, string caption, DialogButtons buttons, Icon icon, DialogButtonID defaultButton, string checkText, string details, string helpFile, string helpTopic, string button1, string button2, string button3)
        {
            using (var box = new NWMessageBox())
            {
                box.Text = caption;
                box.Message = message;
                box.Details = details;
                box.HelpTopic = helpTopic;
                box.MessageIcon = icon;
                box.ClientSize = new Size(420, 160);
                var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                string[] texts = { button1, button2, button3 };
                DialogResult[] results = s_results[(int)buttons];
                for (int i = 0; i < results.Length; i++)
                {
                    var b = new Button { DialogResult = results[i], Text = string.IsNullOrEmpty(texts[i]) ? results[i].ToString() : texts[i] };
                    box.Buttons.Add(b);
                }
                for (int i = results.Length - 1; i >= 0; i--)
                    panel.Controls.Add(box.Buttons[i]);
                if (!string.IsNullOrEmpty(helpTopic))
                    panel.Controls.Add(new Button { Text = "Help" });
                box.Controls.Add(new Label { Dock = DockStyle.Fill, Text = message + (string.IsNullOrEmpty(details) ? "" : "\n\n" + details) });
                box.Controls.Add(panel);
                int def = (int)defaultButton - 1;
                box.AcceptButton = box.Buttons[def >= 0 && def < box.Buttons.Count ? def : 0];
                return box.ShowDialog(NWForm());
            }
        }

        private static IWin32Window NWForm()
        {
            var main = ToolkitWrappers.NWForm.ApplicationMainWnd;
            return main != null && main.Visible ? main : null;
        }
    }

    public partial class NWHelp
    {
        // Set to skip the next help request.
        public static bool IgnoreHelpRequest { get; set; }

        // The help file and topic last shown.
        public static string LastShown { get; private set; }

        public static void ShowHelp(IHelp help)
        {
            if (IgnoreHelpRequest)
            {
                IgnoreHelpRequest = false;
                return;
            }
            LastShown = help.HelpFile + "#" + help.HelpID;
        }
    }

    public partial class MRUFileList
    {
        private static readonly MRUFileList s_list = new MRUFileList();
        private readonly List<string> m_files = new List<string>();

        public static MRUFileList GetMRUFileList() { return s_list; }

        public int Count { get { return m_files.Count; } }

        public IList<string> Files { get { return m_files; } }

        // The newest file comes first; a file already listed moves to the front.
        public void Add(string file)
        {
            m_files.Remove(file);
            m_files.Insert(0, file);
            if (m_files.Count > 10)
                m_files.RemoveAt(10);
        }
    }
}
