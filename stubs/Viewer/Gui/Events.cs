// Stand-in for the viewer GUI toolkit's mouse event arguments.
using System;

namespace PelvoTor.Gui.Events
{
    public enum NWMouseButton
    {
        None, Left, Right, Middle,
        eRight = Right
    }

    public partial class NWMouseArgs : EventArgs
    {
        public delegate void Handler(object sender, NWMouseArgs e);

        public NWMouseArgs(NWMouseButton button) { Button = button; }

        public NWMouseButton Button { get; }
    }
}
