using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Media = Infragistics.Portable.Graphics.Media;
using Shapes = Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Draws through System.Drawing into a bitmap. A shape or text whose brush is missing draws
    /// nothing of that part.
    /// </summary>
    internal class GDIRenderer : IRenderer, IDisposable
    {
        private static readonly StringFormat TextFormat = StringFormat.GenericTypographic;

        private readonly Bitmap _bitmap;
        private readonly Graphics _graphics;
        private readonly Stack<Tuple<GraphicsState, double, Media.Brush, SizeF>> _saved = new Stack<Tuple<GraphicsState, double, Media.Brush, SizeF>>();
        private double _opacity = 1;
        private Media.Brush _shadow;
        private SizeF _shadowOffset;
        private Media.Brush _fill;
        private Media.Brush _stroke;
        private double _strokeThickness = 1;
        private FontInfo _fontInfo;
        private Font _font;

        public GDIRenderer(Bitmap bitmap)
        {
            _bitmap = bitmap;
            _graphics = System.Drawing.Graphics.FromImage(bitmap);
            _graphics.SmoothingMode = SmoothingMode.AntiAlias;
            SetFont("12px Verdana");
        }

        public object Data { get; set; }

        public object GetUnderlyingContext()
        {
            return _graphics;
        }

        public void RenderRectangle(Shapes.Rectangle rectangle)
        {
            var path = new GraphicsPath();
            path.AddRectangle(new RectangleF(0, 0, (float)rectangle.Width, (float)rectangle.Height));
            Draw(path, rectangle.Fill, rectangle.Stroke, rectangle.StrokeThickness);
        }

        public void RenderLine(Shapes.Line line)
        {
            var path = new GraphicsPath();
            path.AddLine((float)line.X1, (float)line.Y1, (float)line.X2, (float)line.Y2);
            Draw(path, line.Fill, line.Stroke, line.StrokeThickness);
        }

        public void RenderPolyline(Shapes.Polyline polyline)
        {
            var path = new GraphicsPath();
            AddFigure(path, polyline.Points, false);
            Draw(path, polyline.Fill, polyline.Stroke, polyline.StrokeThickness);
        }

        public void RenderPolygon(Shapes.Polygon polygon)
        {
            var path = new GraphicsPath();
            AddFigure(path, polygon.Points, true);
            Draw(path, polygon.Fill, polygon.Stroke, polygon.StrokeThickness);
        }

        public void RenderPath(Shapes.Path path)
        {
            Draw(ToGraphicsPath(path.Data), path.Fill, path.Stroke, path.StrokeThickness);
        }

        /// <summary>
        /// Draws with the fill, stroke and thickness that ApplyStyle set last.
        /// </summary>
        public void RenderGeometry(Media.Geometry geometry)
        {
            Draw(ToGraphicsPath(geometry), _fill, _stroke, _strokeThickness);
        }

        /// <summary>
        /// Takes the shape's fill, stroke and thickness for RenderGeometry, each replaced by the
        /// style's where the style sets it.
        /// </summary>
        public void ApplyStyle(Shapes.Shape shape, Style style)
        {
            _fill = style.Fill ?? shape.Fill;
            _stroke = style.Stroke ?? shape.Stroke;
            _strokeThickness = style.StrokeThickness ?? shape.StrokeThickness;
        }

        public void RenderTextBlock(TextBlock tb)
        {
            SizeF size = _graphics.MeasureString(tb.Text, _font, PointF.Empty, TextFormat);
            RenderText(tb, new RectangleF(PointF.Empty, size));
        }

        /// <summary>
        /// Wraps the text inside the rectangle.
        /// </summary>
        public void RenderTextBlockInRect(TextBlock tb, Portable.Rect rect)
        {
            RenderText(tb, new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height));
        }

        public double MeasureTextWidth(string text)
        {
            return _graphics.MeasureString(text, _font, PointF.Empty, TextFormat).Width;
        }

        /// <summary>
        /// Takes a font as text such as "italic bold 12px Verdana": style and weight words, then
        /// the size in pixels, then the family.
        /// </summary>
        public void SetFont(string font)
        {
            var info = new FontInfo();
            string[] words = font.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int index = 0;
            for (; !words[index].EndsWith("px"); index++)
            {
                if (words[index] == "italic" || words[index] == "oblique")
                    info.FontStyle = words[index];
                else if (words[index] != "normal")
                    info.FontWeight = words[index];
            }
            info.FontSize = double.Parse(words[index].Substring(0, words[index].Length - 2), CultureInfo.InvariantCulture);
            info.FontFamily = string.Join(" ", words.Skip(index + 1)).Trim('"', '\'');
            SetFontInfo(info);
        }

        public string GetFont()
        {
            var words = new[] { _fontInfo.FontStyle, _fontInfo.FontWeight, _fontInfo.FontSize.ToString(CultureInfo.InvariantCulture) + "px", _fontInfo.FontFamily };
            return string.Join(" ", words.Where(word => !string.IsNullOrEmpty(word)));
        }

        public void SetFontInfo(FontInfo fontInfo)
        {
            int weight;
            var style = FontStyle.Regular;
            if (fontInfo.FontStyle == "italic" || fontInfo.FontStyle == "oblique")
                style |= FontStyle.Italic;
            if (fontInfo.FontWeight == "bold" || fontInfo.FontWeight == "bolder" || (int.TryParse(fontInfo.FontWeight, out weight) && weight >= 600))
                style |= FontStyle.Bold;

            if (_font != null)
                _font.Dispose();
            _font = new Font(fontInfo.FontFamily, (float)fontInfo.FontSize, style, GraphicsUnit.Pixel);
            _fontInfo = fontInfo;
        }

        public FontInfo GetFontInfo()
        {
            return _fontInfo;
        }

        /// <summary>
        /// Gives the info the marker's Content as Data and has the marker's template draw it. A
        /// marker without a template draws nothing.
        /// </summary>
        public void RenderContentControl(DataTemplateRenderInfo info, ContentControl marker)
        {
            if (marker.ContentTemplate == null)
                return;

            info.Data = marker.Content;
            marker.ContentTemplate.Render(info);
        }

        public void ApplyTransform(Media.Transform transform)
        {
            using (var matrix = new Matrix((float)transform.M11, (float)transform.M12, (float)transform.M21, (float)transform.M22, (float)transform.OffsetX, (float)transform.OffsetY))
            {
                _graphics.MultiplyTransform(matrix);
            }
        }

        public void Translate(double x, double y)
        {
            _graphics.TranslateTransform((float)x, (float)y);
        }

        public void Scale(double x, double y)
        {
            _graphics.ScaleTransform((float)x, (float)y);
        }

        public void SetRectangleClip(Portable.Rect clipRectangle)
        {
            _graphics.IntersectClip(new RectangleF((float)clipRectangle.X, (float)clipRectangle.Y, (float)clipRectangle.Width, (float)clipRectangle.Height));
        }

        /// <summary>
        /// Keeps the transform, clip, opacity and drop shadow for the matching Restore.
        /// </summary>
        public void Save()
        {
            _saved.Push(Tuple.Create(_graphics.Save(), _opacity, _shadow, _shadowOffset));
        }

        public void Restore()
        {
            var saved = _saved.Pop();
            _graphics.Restore(saved.Item1);
            _opacity = saved.Item2;
            _shadow = saved.Item3;
            _shadowOffset = saved.Item4;
        }

        /// <summary>
        /// Scales the alpha of all later drawing.
        /// </summary>
        public void SetOpacity(double p)
        {
            _opacity = p;
        }

        /// <summary>
        /// Shapes drawn until DisableDropShadow get a shadow in the colour (a name or #RRGGBB) at
        /// the offset. GDI+ has no blur, so blur is not drawn.
        /// </summary>
        public void EnableDropShadow(string color, double blur, double offsetX, double offsetY)
        {
            Color shadow = ColorTranslator.FromHtml(color);
            _shadow = new Media.Brush() { Color = new Media.Color() { A = shadow.A, R = shadow.R, G = shadow.G, B = shadow.B } };
            _shadowOffset = new SizeF((float)offsetX, (float)offsetY);
        }

        public void DisableDropShadow()
        {
            _shadow = null;
        }

        /// <summary>
        /// Makes the pixels of the rectangle transparent.
        /// </summary>
        public void ClearRectangle(double left, double top, double width, double height)
        {
            CompositingMode mode = _graphics.CompositingMode;
            _graphics.CompositingMode = CompositingMode.SourceCopy;
            using (var clear = new SolidBrush(Color.Transparent))
            {
                _graphics.FillRectangle(clear, (float)left, (float)top, (float)width, (float)height);
            }
            _graphics.CompositingMode = mode;
        }

        /// <summary>
        /// Draws the source part of a System.Drawing.Image into the target rectangle.
        /// </summary>
        public void DrawImage(object image, double opacity, double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight, double left, double top, double width, double height)
        {
            var target = new[] { new PointF((float)left, (float)top), new PointF((float)(left + width), (float)top), new PointF((float)left, (float)(top + height)) };
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(new ColorMatrix() { Matrix33 = (float)(opacity * _opacity) });
                _graphics.DrawImage((Image)image, target, new RectangleF((float)sourceLeft, (float)sourceTop, (float)sourceWidth, (float)sourceHeight), GraphicsUnit.Pixel, attributes);
            }
        }

        public void DrawImage(object image, double opacity, double left, double top, double width, double height)
        {
            var whole = (Image)image;
            DrawImage(image, opacity, 0, 0, whole.Width, whole.Height, left, top, width, height);
        }

        /// <summary>
        /// Returns the pixel as { R, G, B, A }.
        /// </summary>
        public int[] GetPixelAt(int x, int y)
        {
            _graphics.Flush();
            Color pixel = _bitmap.GetPixel(x, y);
            return new int[] { pixel.R, pixel.G, pixel.B, pixel.A };
        }

        public void Dispose()
        {
            _graphics.Dispose();
            _font.Dispose();
        }

        private static void AddFigure(GraphicsPath path, IEnumerable<Portable.Point> points, bool isClosed)
        {
            PointF[] figure = points.Select(point => new PointF((float)point.X, (float)point.Y)).ToArray();
            path.StartFigure();
            if (figure.Length > 0)
                path.AddLines(figure);
            if (isClosed)
                path.CloseFigure();
        }

        private static GraphicsPath ToGraphicsPath(Media.Geometry geometry)
        {
            var path = new GraphicsPath();
            foreach (Media.PathFigure figure in geometry.Figures)
            {
                AddFigure(path, new[] { figure.StartPoint }.Concat(figure.Points), figure.IsClosed);
            }
            return path;
        }

        private void RenderText(TextBlock tb, RectangleF bounds)
        {
            if (tb.Foreground == null)
                return;

            using (System.Drawing.Brush brush = ToGdiBrush(tb.Foreground, bounds))
            {
                _graphics.DrawString(tb.Text, _font, brush, bounds, TextFormat);
            }
        }

        /// <summary>
        /// Paints the drop shadow, if one is on, then fills and outlines the path, and frees it.
        /// </summary>
        private void Draw(GraphicsPath path, Media.Brush fill, Media.Brush stroke, double thickness)
        {
            using (path)
            {
                RectangleF bounds = path.GetBounds();
                if (_shadow != null)
                {
                    using (var shadow = (GraphicsPath)path.Clone())
                    using (var offset = new Matrix())
                    {
                        offset.Translate(_shadowOffset.Width, _shadowOffset.Height);
                        shadow.Transform(offset);
                        Paint(shadow, fill == null ? null : _shadow, stroke == null ? null : _shadow, thickness, bounds);
                    }
                }
                Paint(path, fill, stroke, thickness, bounds);
            }
        }

        private void Paint(GraphicsPath path, Media.Brush fill, Media.Brush stroke, double thickness, RectangleF bounds)
        {
            if (fill != null)
            {
                using (System.Drawing.Brush brush = ToGdiBrush(fill, bounds))
                {
                    _graphics.FillPath(brush, path);
                }
            }
            if (stroke != null && thickness > 0)
            {
                using (System.Drawing.Brush brush = ToGdiBrush(stroke, bounds))
                using (var pen = new Pen(brush, (float)thickness))
                {
                    _graphics.DrawPath(pen, path);
                }
            }
        }

        /// <summary>
        /// A gradient runs from top to bottom of the bounds, or between its start and end given as
        /// fractions of them; its first and last stops' colours reach to the ends.
        /// </summary>
        private System.Drawing.Brush ToGdiBrush(Media.Brush brush, RectangleF bounds)
        {
            var gradient = brush as Media.LinearGradientBrush;
            if (gradient == null)
                return new SolidBrush(ToGdiColor(brush.Color));

            var start = new PointF(bounds.Left, bounds.Top);
            var end = new PointF(bounds.Left, bounds.Bottom);
            if (gradient.UseCustomDirection)
            {
                start = new PointF(bounds.Left + (float)gradient.StartX * bounds.Width, bounds.Top + (float)gradient.StartY * bounds.Height);
                end = new PointF(bounds.Left + (float)gradient.EndX * bounds.Width, bounds.Top + (float)gradient.EndY * bounds.Height);
            }

            Media.GradientStop[] stops = gradient.GradientStops.OrderBy(stop => stop.Offset).ToArray();
            Color[] colors = stops.Select(stop => ToGdiColor(stop.Color)).ToArray();
            if (colors.Length == 0)
                return new SolidBrush(Color.Transparent);
            if (start == end)
                return new SolidBrush(colors[0]);

            var blend = new ColorBlend()
            {
                Colors = new[] { colors[0] }.Concat(colors).Concat(new[] { colors[colors.Length - 1] }).ToArray(),
                Positions = new[] { 0f }.Concat(stops.Select(stop => (float)stop.Offset)).Concat(new[] { 1f }).ToArray(),
            };
            return new System.Drawing.Drawing2D.LinearGradientBrush(start, end, Color.Empty, Color.Empty)
            {
                InterpolationColors = blend,
                WrapMode = WrapMode.TileFlipX,
            };
        }

        private Color ToGdiColor(Media.Color color)
        {
            return Color.FromArgb((int)Math.Round(color.A * _opacity), color.R, color.G, color.B);
        }
    }
}
