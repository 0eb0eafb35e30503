namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Defines the direction that a text block should be drawn in.
    /// </summary>
    internal enum TextFlowDirection
    {
        /// <summary>
        /// Text is drawn normally, horizontally.
        /// </summary>
        Horizontal = 0,

        /// <summary>
        /// Text is drawn vertically.
        /// </summary>
        Vertical = 1
    }
}
