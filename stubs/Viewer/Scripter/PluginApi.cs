// Stand-in for the viewer's plug-in API (PelvoTor.api): plug-in interfaces, the loader, command layouts and dock windows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using PelvoTor.Gui;
using PelvoTor.Gui.Interface;
using PelvoTor.Gui.ToolkitWrappers;


namespace PelvoTor.api
{
    [AttributeUsage(AttributeTargets.Class)]
    public partial class RoamerPluginFactoryAttribute : Attribute { }

    public partial interface IPluginFactory
    {
        IList<object> CreatePlugins(Attribute attrib);
    }

    // Finds the plug-in factories in the assemblies of a folder and joins their plug-ins to the main window.
    public static partial class PluginLoader
    {
        // Loads every plug-in in folder, docks its control, registers its commands and menus; returns the plug-ins.
        public static IList<object> LoadPlugins(NWForm mainForm, string folder)
        {
            var loaded = new List<object>();
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(file); } catch (BadImageFormatException) { continue; }
                // Plug-ins are built against the viewer's API.
                if (!assembly.GetReferencedAssemblies().Any(a => a.Name == typeof(PluginLoader).Assembly.GetName().Name)) continue;
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types)
                {
                    var attribute = type.GetCustomAttribute<RoamerPluginFactoryAttribute>();
                    if (attribute == null || !typeof(IPluginFactory).IsAssignableFrom(type)) continue;
                    // A plug-in's strings and resource ids start with its prefix: the last part of its assembly name, e.g. "scripter.plugin.".
                    string name = assembly.GetName().Name;
                    string prefix = name.Substring(name.LastIndexOf('.') + 1).ToLowerInvariant() + ".plugin.";
                    string strings = Path.ChangeExtension(file, ".strings");
                    if (File.Exists(strings)) NWString.LoadStrings(strings);
                    foreach (object plugin in ((IPluginFactory)Activator.CreateInstance(type)).CreatePlugins(attribute))
                    {
                        Join(mainForm, folder, prefix, plugin);
                        loaded.Add(plugin);
                    }
                }
            }
            foreach (var plugin in loaded.OfType<v0600.IEventPlugin>()) plugin.AppInitialised();
            mainForm.FormClosed += delegate { foreach (var plugin in loaded.OfType<v0600.IEventPlugin>()) plugin.AppTerminating(); };
            return loaded;
        }

        static void Join(NWForm mainForm, string folder, string prefix, object plugin)
        {
            var events = plugin as v0600.IEventPlugin;
            if (events != null) events.Initialise(System.Globalization.CultureInfo.CurrentUICulture.Name, prefix);
            var layout = plugin as v0600.ICommandLayoutPlugin;
            if (layout != null && !string.IsNullOrEmpty(layout.LayoutFile))
                LoadLayout((CommandManager)mainForm.CommandManager, Path.Combine(folder, layout.LayoutFile), prefix, plugin as v0600.IMultiCommandHandlerPlugin);
            var tool = plugin as v0600.IDockToolPlugin;
            if (tool != null)
            {
                var window = new DockWindow(tool, folder);
                mainForm.AddDockWindow(window);
                window.Dock = DockStyle.Bottom;
                window.Height = 400;
            }
        }

        // The layout file: <commands><command id=".."/>...<menu id=".."><item command=".."/><separator/></menu></commands>.
        static void LoadLayout(CommandManager manager, string file, string prefix, v0600.IMultiCommandHandlerPlugin handler)
        {
            var root = XDocument.Load(file).Root;
            foreach (var element in root.Elements("command"))
            {
                string id = (string)element.Attribute("id");
                var command = new Command(prefix + id)
                {
                    Text = NWString.TryGetResString(prefix + id) ?? (handler != null ? handler.InitialText(id) : id),
                    StatusBarInfo = NWString.TryGetResString(prefix + id + "_info") ?? (handler != null ? handler.InitialStatusText(id) : "")
                };
                if (handler != null && handler.Handles(id))
                {
                    command.UpdateHandler = c => handler.OnUpdateCmd(id, new GUICommand(c));
                    command.ClickHandler = c => handler.OnCmd(id, new GUICommand(c));
                }
                manager.Add(command);
            }
            foreach (var element in root.Elements("menu"))
            {
                var menu = new ContextMenuStrip();
                foreach (var entry in element.Elements())
                {
                    if (entry.Name == "separator") { menu.Items.Add(new ToolStripSeparator()); continue; }
                    var command = manager.GetCommand(prefix + (string)entry.Attribute("command"));
                    if (command == null) continue;
                    var item = new ToolStripMenuItem(command.Text) { Tag = command };
                    item.Click += delegate { if (command.Enabled && command.ClickHandler != null) command.ClickHandler(command); };
                    menu.Items.Add(item);
                }
                // Opening a menu brings its items up to date with their commands.
                menu.Opening += delegate
                {
                    manager.UpdateCommands();
                    foreach (var item in menu.Items.OfType<ToolStripMenuItem>())
                    {
                        var command = (ICommand)item.Tag;
                        item.Text = command.Text; item.Enabled = command.Enabled; item.Checked = command.Checked;
                    }
                };
                manager.AddMenu(prefix + (string)element.Attribute("id"), menu);
            }
        }

        // The plug-in's view of a host command.
        class GUICommand : v0600.IGUICommand
        {
            readonly ICommand m_command;
            public GUICommand(ICommand command) { m_command = command; }
            public bool Enabled { get { return m_command.Enabled; } set { m_command.Enabled = value; } }
            public bool On { get { return m_command.Checked; } set { m_command.Checked = value; } }
        }
    }

    // A dock tool's window: its title, icon and control; it stays empty while the tool gives no control.
    public partial class DockWindow : Panel, IDockWindow
    {
        readonly v0600.IDockToolPlugin m_tool;
        readonly Label m_title;

        public DockWindow(v0600.IDockToolPlugin tool, string folder)
        {
            m_tool = tool;
            Guid = tool.GUID;
            AutoScroll = tool.AutoScroll;
            m_title = new Label { Text = tool.Title, Dock = DockStyle.Top, Height = 20, ImageAlign = System.Drawing.ContentAlignment.MiddleLeft, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            string icon = Path.Combine(folder, tool.Icon ?? "");
            if (File.Exists(icon)) m_title.Image = new System.Drawing.Icon(icon).ToBitmap();
            Controls.Add(m_title);
            RefreshContent();
            Application.Idle += OnIdle;
            Disposed += delegate { Application.Idle -= OnIdle; };
        }
        public Guid Guid { get; private set; }
        public string Title { get { return m_title.Text; } }
        public Control Content { get; private set; }

        void OnIdle(object sender, EventArgs e) { RefreshContent(); }
        // Asks the tool for its control until it gives one.
        internal void RefreshContent()
        {
            if (Content != null) return;
            Content = m_tool.Control;
            if (Content == null) return;
            Content.Dock = DockStyle.Fill;
            Controls.Add(Content);
            Content.BringToFront();
        }
    }
}

namespace PelvoTor.api.v0600
{
    public partial interface IEventPlugin
    {
        void Initialise(string locale, string prefix);
        void AppInitialised();
        void AppTerminating();
    }
    public partial interface IDockToolPlugin
    {
        System.Windows.Forms.Control Control { get; }
        Guid GUID { get; }
        string Title { get; }
        string Icon { get; }
        string HelpFile { get; }
        string HelpID { get; }
        bool ShowOnToolbar { get; }
        bool AutoScroll { get; }
    }
    public partial interface IMultiCommandHandlerPlugin
    {
        bool Handles(string cmdId);
        string InitialText(string cmdId);
        string InitialStatusText(string cmdId);
        void OnUpdateCmd(string cmdId, IGUICommand cmd);
        void OnCmd(string cmdId, IGUICommand cmd);
        void OnPopup(string cmdId, IGUICommand cmd);
        void OnPopupClosed(string cmdId, IGUICommand cmd);
    }
    public partial interface ICommandLayoutPlugin
    {
        string LayoutFile { get; }
        string HelpFile { get; }
        int CmdCount { get; }
        string CmdId(int id);
        string ParentCmdId(int id);
        string Category(int id);
        string HelpID(int id);
    }
    public partial interface IGUICommand
    {
        bool Enabled { get; set; }
        bool On { get; set; }
    }
}

namespace PelvoTor.Gui
{
    public partial class NWHelp
    {
        // The viewer's help file, beside the executable.
        public static string DefaultHelpFile { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelvoTor.chm"); } }
    }
}
