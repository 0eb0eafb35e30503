using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Graphics.Shapes
{
    /// <summary>
    /// A shape, filled with Fill and outlined with Stroke at StrokeThickness; a missing brush draws
    /// nothing.
    /// </summary>
    internal abstract class Shape
    {
        protected Shape()
        {
            this.StrokeThickness = 1;
        }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }
}
