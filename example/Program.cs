using System;
using System.Windows.Forms;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Win.DataVisualization;

namespace Infragistics.Example
{
    /// <summary>
    /// Shows a RenderingContainer's control, held by a RelativeContentProxy, with shapes and text
    /// drawn through its RenderingContext.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var container = new RenderingContainer();
            container.SetSize(400, 300);
            var proxy = new RelativeContentProxy();
            proxy.AddChildContent(container);
            var panel = (Control)proxy.NativeContent;
            panel.Dock = DockStyle.Fill;

            RenderingContext context = container.GetRenderingContext();
            if (context.ShouldRender)
                Draw(context);

            var form = new Form() { Text = "Rendering example", ClientSize = new System.Drawing.Size(400, 300) };
            form.Controls.Add(panel);
            Application.Run(form);
        }

        private static void Draw(RenderingContext context)
        {
            var black = new Brush() { Color = new Color() { A = 255 } };
            var orange = new Brush() { Color = new Color() { A = 255, R = 255, G = 140 } };
            var gradient = new LinearGradientBrush()
            {
                GradientStops = new[]
                {
                    new GradientStop() { Color = new Color() { A = 255, G = 90, B = 200 }, Offset = 0 },
                    new GradientStop() { Color = new Color() { A = 255, G = 200, B = 120 }, Offset = 1 },
                },
            };

            context.Save();
            context.Translate(20, 20);
            context.RenderRectangle(new Rectangle() { Width = 160, Height = 110, Fill = BrushUtil.GetInterpolation(orange, 0.6, gradient, InterpolationMode.RGB), Stroke = black, StrokeThickness = 2 });
            context.Restore();

            var polyline = new Polyline() { Stroke = new Brush() { Color = new Color() { A = 255, R = 200 } }, StrokeThickness = 3 };
            polyline.Points.AddRange(new[] { new Point(220, 120), new Point(260, 40), new Point(300, 110), new Point(340, 30), new Point(380, 100) });
            context.RenderPolyline(polyline);

            var triangle = new PathFigure() { StartPoint = new Point(220, 270), IsClosed = true };
            triangle.Points.AddRange(new[] { new Point(300, 160), new Point(380, 270) });
            var geometry = new Geometry();
            geometry.Figures.Add(triangle);
            context.RenderPath(new Path() { Data = geometry, Fill = orange, Stroke = black });

            context.RenderLine(new Line() { X1 = 20, Y1 = 280, X2 = 200, Y2 = 160, Stroke = black, StrokeThickness = 2 });

            context.SetFont("bold 16px Verdana");
            context.Save();
            context.Translate(20, 140);
            context.RenderTextBlock(new TextBlock() { Text = "Rendered through GDI+", Foreground = black });
            context.Restore();
        }
    }
}
