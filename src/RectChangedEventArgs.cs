/*
 * Event arguments that carry the rectangle before and after a change, both set at construction and
 * read-only from outside.
 */
using Infragistics.Portable;
using System;

namespace Infragistics
{
    internal sealed class RectChangedEventArgs : EventArgs
    {
        public RectChangedEventArgs(Rect oldRect, Rect newRect)
        {
            this.OldRect = oldRect;
            this.NewRect = newRect;
        }

        public Rect OldRect { get; private set; }
        public Rect NewRect { get; private set; }
    }
}
