namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Type of brushes available for filling contents of ChartLayers.
    /// </summary>
    /// <remarks>
    /// Other than solid, many of the types, such as gradients, can from a visual perspective, look
    /// like solid. There is no technical difference in rendering shapes with brushes that essentially 
    /// look solid versus using a brush of type Solid.
    /// </remarks>
    internal enum DrawingBrushType
    {
        /// <summary>
        /// Brush fills shape with one color.
        /// </summary>
        Solid,

        /// <summary>
        /// Brush fills shape with an image repeatedly.
        /// </summary>
        Image,

        /// <summary>
        /// Brush fills shape with a gradient that changes colors going in a straight line.
        /// </summary>
        LinearGradient,

        /// <summary>
        /// Brush fills shape with a gradient that changes colors radiating from a point in all directions.
        /// </summary>
        RadialGradient,
    }
}
