namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Handles an event that is raised before a tooltip is shown when the
    /// user moves the pointer over an element in the WinChart.
    /// </summary>
    /// <param name="sender">Instance of UltraChart firing the event.</param>
    /// <param name="e">Custom event information.</param>
    public delegate void TooltipShowingEventHandler(object sender, TooltipShowingEventArgs e);
}
