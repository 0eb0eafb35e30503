using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics
{
    /// <summary>
    /// Does the drawing that a RenderingContext hands on.
    /// </summary>
    internal interface IRenderer
    {
        object Data { get; set; }

        object GetUnderlyingContext();

        void RenderRectangle(Rectangle rectangle);

        void RenderPath(Path path);

        void RenderGeometry(Geometry geometry);

        void RenderTextBlock(TextBlock tb);

        void RenderTextBlockInRect(TextBlock tb, Rect rect);

        void RenderPolygon(Polygon polygon);

        void RenderPolyline(Polyline polyline);

        void RenderContentControl(DataTemplateRenderInfo info, ContentControl marker);

        void ApplyTransform(Transform transform);

        void RenderLine(Line line);

        void Save();

        void Restore();

        void SetRectangleClip(Rect clipRectangle);

        void Scale(double x, double y);

        void Translate(double x, double y);

        void ClearRectangle(double left, double top, double width, double height);

        void DrawImage(object image, double opacity, double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight, double left, double top, double width, double height);

        void DrawImage(object image, double opacity, double left, double top, double width, double height);

        int[] GetPixelAt(int x, int y);

        string GetFont();

        FontInfo GetFontInfo();

        void SetFont(string font);

        void SetFontInfo(FontInfo fontInfo);

        double MeasureTextWidth(string text);

        void SetOpacity(double p);

        void ApplyStyle(Shape shape, Style style);

        void EnableDropShadow(string color, double blur, double offsetX, double offsetY);

        void DisableDropShadow();
    }
}
