using System;
using System.Drawing;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Keeps an offscreen bitmap of the control's size with a renderer over it, and paints the
    /// bitmap onto the control.
    /// </summary>
    internal class GDIComponentProxy : IDisposable
    {
        private readonly DVBaseControl _control;
        private readonly RenderingContext _context = new RenderingContext(null, null);
        private Bitmap _bitmap;
        private GDIRenderer _renderer;

        public GDIComponentProxy(DVBaseControl control)
        {
            _control = control;
        }

        /// <summary>
        /// Makes a bitmap of the new size, none for an empty size, and moves the context onto a
        /// renderer over it. The same size again changes nothing.
        /// </summary>
        public void OnResize(int width, int height)
        {
            if (_bitmap != null && _bitmap.Width == width && _bitmap.Height == height)
                return;

            Dispose();
            if (width > 0 && height > 0)
            {
                _bitmap = new Bitmap(width, height);
                _renderer = new GDIRenderer(_bitmap) { Data = _control };
                _context.UpdateRenderer(_renderer);
                _context.Bitmap = _bitmap;
            }
        }

        /// <summary>
        /// Returns the one context, which follows the bitmap through every resize. Its only caller
        /// passes false, and true gives the same context.
        /// </summary>
        public RenderingContext GetRenderingContext(bool isolated)
        {
            return _context;
        }

        /// <summary>
        /// Called while the control paints: fills the client area with BackColor, as the control
        /// is opaque, and draws the bitmap over it.
        /// </summary>
        public void OnRender()
        {
            Graphics graphics = _control.Graphics;
            using (var background = new SolidBrush(_control.BackColor))
            {
                graphics.FillRectangle(background, _control.ClientRectangle);
            }
            if (_bitmap != null)
                graphics.DrawImageUnscaled(_bitmap, 0, 0);
        }

        /// <summary>
        /// Frees the bitmap and its renderer; the context then renders nothing. A second call does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (_bitmap == null)
                return;

            _renderer.Dispose();
            _bitmap.Dispose();
            _renderer = null;
            _bitmap = null;
            _context.UpdateRenderer(null);
            _context.Bitmap = null;
        }
    }
}
