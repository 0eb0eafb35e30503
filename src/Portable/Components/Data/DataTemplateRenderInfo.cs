namespace Infragistics.Portable.Components.Data
{
    /// <summary>
    /// What a DataTemplate draws, and the context it draws through.
    /// </summary>
    internal class DataTemplateRenderInfo
    {
        public RenderingContext Context { get; set; }

        public object Data { get; set; }
    }
}
