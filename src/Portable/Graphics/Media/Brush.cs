namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// A solid fill. The default colour is fully transparent.
    /// </summary>
    internal class Brush
    {
        public Color Color { get; set; }

        /// <summary>
        /// The colour as text, such as "transparent".
        /// </summary>
        public string Fill { get; set; }

        public virtual bool IsGradient
        {
            get { return false; }
        }
    }
}
