namespace Infragistics.Portable.Components.UI
{
    /// <summary>
    /// A font: its family, its size in pixels, and its style ("italic") and weight ("bold") as
    /// text, which may be null.
    /// </summary>
    internal class FontInfo
    {
        public string FontFamily { get; set; }

        public double FontSize { get; set; }

        public string FontStyle { get; set; }

        public string FontWeight { get; set; }
    }
}
