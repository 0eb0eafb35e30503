namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// The colour space in which two colours are blended.
    /// </summary>
    internal enum InterpolationMode
    {
        RGB,
        HSV
    }
}
