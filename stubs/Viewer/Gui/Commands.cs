// Stand-in for the viewer GUI toolkit's commands and command manager.
using System.Collections.Generic;
using System.Windows.Forms;
using PelvoTor.Gui.Interface;

namespace PelvoTor.Gui
{
    public partial class Command : ICommand
    {
        public Command(string id) { Id = id; Enabled = true; }

        public string Id { get; }
        public bool Enabled { get; set; }
        public string Text { get; set; }
        public string StatusBarInfo { get; set; }
        public bool Checked { get; set; }
        public CommandHandler ClickHandler { get; set; }
        public CommandHandler UpdateHandler { get; set; }
    }

    public partial class CommandManager : ICommandManager
    {
        private readonly List<ICommand> m_commands = new List<ICommand>();
        private readonly Dictionary<string, ContextMenuStrip> m_menus = new Dictionary<string, ContextMenuStrip>();
        private bool m_enabled = true;

        public CommandManager()
        {
            Application.Idle += (s, e) => UpdateCommands();
        }

        public IList<ICommand> Commands { get { return m_commands; } }

        public IOverrideCommandUpdate OverrideUpdates { get; set; }

        // While disabled every command is disabled; enabling lets the update handlers decide again.
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; UpdateCommands(); }
        }

        public void Add(ICommand command) { m_commands.Add(command); }

        public void AddMenu(string id, ContextMenuStrip menu) { m_menus[id] = menu; }

        public ICommand GetCommand(string id)
        {
            return m_commands.Find(c => c.Id == id);
        }

        public object GetMenu(string id)
        {
            ContextMenuStrip menu;
            return m_menus.TryGetValue(id, out menu) ? menu : null;
        }

        public void UpdateCommands()
        {
            if (!m_enabled)
            {
                foreach (ICommand c in m_commands)
                    c.Enabled = false;
            }
            else if (OverrideUpdates != null)
                OverrideUpdates.UpdateCommands(m_commands);
            else
            {
                foreach (ICommand c in m_commands)
                    if (c.UpdateHandler != null)
                        c.UpdateHandler(c);
                    else
                        c.Enabled = true;
            }
        }
    }
}
