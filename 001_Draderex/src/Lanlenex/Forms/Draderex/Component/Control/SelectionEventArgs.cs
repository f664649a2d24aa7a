using System;

namespace Lanlenex.Forms.Draderex.Component.Control
{
    /// <summary>
    /// The range of text to select, from Start to Stop.
    /// </summary>
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(int start, int stop)
        {
            Start = start;
            Stop = stop;
        }

        public int Start { get; }

        public int Stop { get; }
    }
}
