using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Components.UI
{
    /// <summary>
    /// Text drawn with the Foreground brush.
    /// </summary>
    internal class TextBlock
    {
        public string Text { get; set; }

        public Brush Foreground { get; set; }
    }
}
