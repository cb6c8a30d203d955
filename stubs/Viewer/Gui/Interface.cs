// Stand-in for the viewer GUI toolkit's interfaces (commands, dock windows, list items, help).
using System;
using System.Collections.Generic;

namespace PelvoTor.Gui.Interface
{
    public delegate void CommandHandler(ICommand command);

    public partial interface ICommand
    {
        string Id { get; }
        bool Enabled { get; set; }
        string Text { get; set; }
        string StatusBarInfo { get; set; }
        bool Checked { get; set; }
        CommandHandler ClickHandler { get; set; }
        CommandHandler UpdateHandler { get; set; }
    }

    public partial interface IOverrideCommandUpdate
    {
        void UpdateCommands(IList<ICommand> commands);
    }

    public partial interface ICommandManager
    {
        bool Enabled { get; set; }
        IOverrideCommandUpdate OverrideUpdates { get; set; }
        ICommand GetCommand(string id);
        object GetMenu(string id);
    }

    public partial interface IDockWindow
    {
    }

    public partial interface IListItem
    {
        string Text { get; }
        object Data { get; set; }
    }

    public partial interface IHelp
    {
        string HelpID { get; set; }
        string HelpFile { get; set; }
    }

    public delegate void OverrideHelpHandler(IHelp sender, OverrideHelpArgs args);

    public partial class OverrideHelpArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public enum AlignH
    {
        kAlignLeftPane
    }
}
