/*
 * Keeps a static, lazily created list of command strings. AddCommand appends, ClearCommands drops
 * the list, Count reports 0 while it is absent, and get_Command reads by index.
 */
using System.Collections.Generic;

namespace PelvoTor.OdViewDll
{
    public class OdExportCommand
    {
        private static List<string> commands = null;

        public static int Count
        { 
            get
            {
                if (commands != null)
                {
                    return commands.Count;
                }
                return 0;
            }
        }

        public static string get_Command(int pos)
        {
            // Throws NullReferenceException before any AddCommand or after ClearCommands, and
            // ArgumentOutOfRangeException outside 0 to Count-1.
            return commands[pos];
        }

        public static void AddCommand(string command)
        {
            if (commands == null)
            {
                commands = new List<string>();
            }
            commands.Add(command);
        }

        public static void ClearCommands()
        {
            commands = null;
        }

    }
}
