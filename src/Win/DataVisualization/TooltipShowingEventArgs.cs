using System;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Event information for the <see cref="TooltipShowingEventHandler"/>.
    /// </summary>
    public class TooltipShowingEventArgs : EventArgs
    {
    }
}
