using System.Drawing;
using System.Windows.Forms;
using Infragistics;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Wraps one RenderingControl created in the constructor and serves it as the current content
    /// for the container's whole life. Rendering context requests, resizing, showing, hiding and
    /// destroying are forwarded to that control. Relative positions become its left and top margin,
    /// while absolute positions are ignored.
    /// </summary>
    internal class RenderingContainer : CustomRenderingContainer
    {

        private RenderingControl RenderingControl { get; set; }
        
        public RenderingContainer()
        {
            this.RenderingControl = new RenderingControl();
            // Setting it here lets NativeContent return the control before any UpdateContent call.
            this.CurrentContent = this.RenderingControl;
        }

        public override RenderingContext GetRenderingContext()
        {
            return this.RenderingControl.GetRenderingContext();
        }

        public override void SetSize(int newWidth, int newHeight)
        {
            RenderingControl.ChangeSize(newWidth, newHeight);
        }

        /// <summary>
        /// The data and prior content are ignored, so updates never swap the control out.
        /// </summary>
        protected override object UpdateContentCore(object currentData, object currentContent, CustomContentUpdateInfo updateInfo)
        {
            return this.RenderingControl;
        }

        protected override void UpdateRelativePositionCore(double x, double y)
        {
            // Fractions are truncated, e.g. x = 12.9 and y = 4.2 give a left margin of 12 and a
            // top margin of 4; right and bottom stay zero.
            this.RenderingControl.Margin = new Padding((int)x, (int)y, 0, 0);
        }

        protected override void UpdatePositionCore(double x, double y)
        {
            
        }

        protected override void EnsureShownCore()
        {
            this.RenderingControl.Show();
        }

        protected override void EnsureHiddenCore()
        {
            this.RenderingControl.Hide();
        }

        protected override void DestroyCore()
        {
            this.RenderingControl.Destroy();
        }

        public override Infragistics.Portable.Size GetDesiredSize()
        {
            // Reports the control's current client area, which follows SetSize through ChangeSize.
            return 
                new Portable.Size(RenderingControl.ClientSize.Width, RenderingControl.ClientSize.Height);
        }
    }
}
