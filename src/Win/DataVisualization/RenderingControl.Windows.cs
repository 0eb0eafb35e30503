/*
 * Chart control that creates its own GDI proxy at construction, keeps the proxy's size in step
 * with its own, and hands out rendering contexts from that proxy.
 */
using System.Windows.Forms;

namespace Infragistics.Win.DataVisualization
{
    internal class RenderingControl : DVBaseControl
    {
        
        public RenderingControl()
        {
            Proxy = new GDIComponentProxy(this);
            // Gives the proxy the starting size, the 400 by 300 default from the base control.
            Proxy.OnResize(this.Width, this.Height);
        }

        public void ChangeSize(double width, double height)
        {
            this.Width = (int)width;
            this.Height = (int)height;
            // Needed because the base OnResize forwards sizes only after initialization, which
            // happens once the handle exists.
            Proxy.OnResize((int)width, (int)height);
        }

        public RenderingContext GetRenderingContext()
        {
            return Proxy.GetRenderingContext(false);
        }

        public void Destroy()
        {
            Proxy.Dispose();
        }
    }
}
