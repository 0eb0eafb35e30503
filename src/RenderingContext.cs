/*
 * Wraps an IRenderer and forwards each drawing, clipping, transform, state, font, image and shadow
 * call to it unchanged, returning whatever the renderer returns. The data passed at construction
 * is stored on the renderer, and ShouldRender reports whether a renderer with non-null data is
 * present. Displayed, Container and Bitmap are only stored here and are not read by this class.
 */
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable;

namespace Infragistics
{
    internal class RenderingContext
    {
        private IRenderer _renderer;

        /// <summary>
        /// Swaps the target of all later forwarded calls. Unlike the constructor, it leaves the new
        /// renderer's Data as it is, so ShouldRender then reflects whatever Data that renderer
        /// already holds.
        /// </summary>
        public void UpdateRenderer(IRenderer renderer)
        {
            _renderer = renderer;
        }

        public bool Displayed { get; set; }

        public ComponentContainer Container
        {
            get;
            set;
        }

        public object Bitmap
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the renderer's own drawing object, which is opaque to this class.
        /// </summary>
        public object GetUnderlyingContext()
        {
            return _renderer.GetUnderlyingContext();
        }

        /// <summary>
        /// A null renderer is accepted; the data is then dropped and ShouldRender is false.
        /// </summary>
        public RenderingContext(IRenderer renderer, object data)
        {
            _renderer = renderer;

            if(_renderer != null)
            {
                _renderer.Data = data;
            }
        }

        public bool ShouldRender
        {
            get
            {
                // False for a null renderer or when its Data is null, as after constructing with
                // null data.
                return _renderer != null && _renderer.Data != null;
            }
        }

        /// <summary>
        /// Like every forwarding member, this dereferences the renderer without a check, so it
        /// needs a non-null renderer.
        /// </summary>
        public void RenderRectangle(Rectangle rectangle)
        {
            _renderer.RenderRectangle(rectangle);
        }

        public void RenderPath(Path path)
        {
            _renderer.RenderPath(path);
        }

        public void RenderGeometry(Geometry geometry)
        {
            _renderer.RenderGeometry(geometry);
        }

        public void RenderTextBlock(TextBlock tb)
        {
            _renderer.RenderTextBlock(tb);
        }

        public void RenderTextBlockInRect(TextBlock tb, Rect rect)
        {
            _renderer.RenderTextBlockInRect(tb, rect);
        }

        public void RenderPolygon(Polygon polygon)
        {
            _renderer.RenderPolygon(polygon);
        }

        public void RenderPolyline(Polyline polyline)
        {
            _renderer.RenderPolyline(polyline);
        }

        public void RenderContentControl(DataTemplateRenderInfo info, ContentControl marker)
        {
            _renderer.RenderContentControl(info, marker);
        }

        public void ApplyTransform(Transform transform)
        {
            _renderer.ApplyTransform(transform);
        }

        public void RenderLine(Line line)
        {
            _renderer.RenderLine(line);
        }

        /// <summary>
        /// Save and Restore pass straight through, so how saved state is stacked and restored is up
        /// to the renderer.
        /// </summary>
        public void Save()
        {
            _renderer.Save();
        }

        public void Restore()
        {
            _renderer.Restore();
        }

        public void SetRectangleClip(Rect clipRectangle)
        {
            _renderer.SetRectangleClip(clipRectangle);
        }

        public void Scale(double x, double y)
        {
            _renderer.Scale(x, y);
        }

        public void Translate(double x, double y)
        {
            _renderer.Translate(x, y);
        }

        public void ClearRectangle(double left, double top, double width, double height)
        {
            _renderer.ClearRectangle(left, top, width, height);
        }

        /// <summary>
        /// This overload also passes a source rectangle; both overloads pass opacity and the
        /// destination rectangle unchanged.
        /// </summary>
        public void DrawImage(object image, double opacity, double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight, double left, double top, double width, double height)
        {
            _renderer.DrawImage(image, opacity, sourceLeft, sourceTop, sourceWidth, sourceHeight, left, top, width, height);
        }

        public void DrawImage(object image, double opacity, double left, double top, double width, double height)
        {
            _renderer.DrawImage(image, opacity, left, top, width, height);
        }

        /// <summary>
        /// The layout of the returned array is defined by the renderer.
        /// </summary>
        public int[] GetPixelAt(int x, int y)
        {
            return _renderer.GetPixelAt(x, y);
        }

        public string GetFont()
        {
            return _renderer.GetFont();
        }

        public FontInfo GetFontInfo()
        {
            return _renderer.GetFontInfo();
        }

        public void SetFont(string font)
        {
            _renderer.SetFont(font);
        }

        public void SetFontInfo(FontInfo fontInfo)
        {
            _renderer.SetFontInfo(fontInfo);
        }

        public double MeasureTextWidth(string text)
        {
            return _renderer.MeasureTextWidth(text);
        }

        /// <summary>
        /// The opacity value is passed unchanged, so its accepted range is whatever the renderer
        /// allows.
        /// </summary>
        public void SetOpacity(double p)
        {
            _renderer.SetOpacity(p);
        }

        public void ApplyStyle(Shape shape, Style style)
        {
            _renderer.ApplyStyle(shape, style);
        }

        public void EnableDropShadow(string color, double blur, double offsetX, double offsetY)
        {
            _renderer.EnableDropShadow(color, blur, offsetX, offsetY);
        }

        public void DisableDropShadow()
        {
            _renderer.DisableDropShadow();
        }
    }
}
