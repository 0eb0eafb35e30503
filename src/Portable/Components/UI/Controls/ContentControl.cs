namespace Infragistics.Portable.Components.UI.Controls
{
    /// <summary>
    /// Content drawn by its template.
    /// </summary>
    internal class ContentControl
    {
        public object Content { get; set; }

        public DataTemplate ContentTemplate { get; set; }
    }
}
