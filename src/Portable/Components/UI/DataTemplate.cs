using System;
using Infragistics.Portable.Components.Data;

namespace Infragistics.Portable.Components.UI
{
    /// <summary>
    /// Draws a piece of data through the context that the render info carries.
    /// </summary>
    internal class DataTemplate
    {
        public Action<DataTemplateRenderInfo> Render { get; set; }
    }
}
