/*
 * Checks RenderingContext drawing on a RenderingContainer's bitmap by reading back single pixels
 * as R, G, B, A arrays. It also checks the RenderingControl that displays that bitmap. Context
 * creates a container of the given size and returns its context. Fill paints a square at an
 * offset, wrapped in Save and Restore so the translation does not carry into later calls. The
 * tests cover translation, clipping, clearing, gradients, opacity, shadows, fonts, content
 * templates, painting, render errors, default size, resizing and disposal.
 */
using System;
using System.Drawing;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Win.DataVisualization;
using Xunit;
using Brush = Infragistics.Portable.Graphics.Media.Brush;
using Color = Infragistics.Portable.Graphics.Media.Color;
using Rectangle = Infragistics.Portable.Graphics.Shapes.Rectangle;

namespace Infragistics.Tests
{
    public class RenderingTests
    {
        private static readonly Brush Red = new Brush() { Color = new Color() { A = 255, R = 255 } };
        private static readonly Brush Blue = new Brush() { Color = new Color() { A = 255, B = 255 } };

        private static RenderingContext Context(int width, int height)
        {
            var container = new RenderingContainer();
            container.SetSize(width, height);
            return container.GetRenderingContext();
        }

        private static void Fill(RenderingContext context, Brush brush, double left, double top, double size)
        {
            // Saving before Translate and restoring after means every Fill call draws in the plain
            // coordinates it is given.
            context.Save();
            context.Translate(left, top);
            context.RenderRectangle(new Rectangle() { Width = size, Height = size, Fill = brush });
            context.Restore();
        }

        [Fact]
        public void RectanglesLandWhereTranslatedAndClipsHoldUntilRestore()
        {
            RenderingContext context = Context(50, 40);
            Assert.True(context.ShouldRender);

            Fill(context, Red, 10, 5, 10);
            // The red square covers x 10 to 20 and y 5 to 15. Point (15, 10) is inside it, and (5,
            // 10) is outside and still fully transparent.
            Assert.Equal(new[] { 255, 0, 0, 255 }, context.GetPixelAt(15, 10));
            Assert.Equal(new[] { 0, 0, 0, 0 }, context.GetPixelAt(5, 10));

            context.Save();
            // The clip keeps only x 30 to 40, y 0 to 10 of the 20-pixel blue square. After Restore
            // the clip is gone, so (45, 15) stays empty until the same square is drawn again
            // unclipped.
            context.SetRectangleClip(new Rect(30, 0, 10, 10));
            Fill(context, Blue, 30, 0, 20);
            context.Restore();
            Assert.Equal(new[] { 0, 0, 255, 255 }, context.GetPixelAt(35, 5));
            Assert.Equal(new[] { 0, 0, 0, 0 }, context.GetPixelAt(45, 15));
            Fill(context, Blue, 30, 0, 20);
            Assert.Equal(new[] { 0, 0, 255, 255 }, context.GetPixelAt(45, 15));

            // Clearing resets pixels to all-zero transparent instead of painting a colour over
            // them.
            context.ClearRectangle(0, 0, 50, 40);
            Assert.Equal(new[] { 0, 0, 0, 0 }, context.GetPixelAt(15, 10));
        }

        [Fact]
        public void GradientsOpacityAndShadowsArePainted()
        {
            RenderingContext context = Context(40, 40);
            var gradient = new LinearGradientBrush()
            {
                GradientStops = new[] { new GradientStop() { Color = Red.Color, Offset = 0 }, new GradientStop() { Color = Blue.Color, Offset = 1 } },
            };
            // With no custom direction, the gradient is expected to run from red at the top to
            // blue at the bottom. Red therefore dominates near y 1 and blue near y 18.
            Fill(context, gradient, 0, 0, 20);
            Assert.True(context.GetPixelAt(10, 1)[0] > 200);
            Assert.True(context.GetPixelAt(10, 18)[2] > 200);

            context.Save();
            context.SetOpacity(0.5);
            // The green shadow is drawn with offsets 5 and 5, so the shadow of the square at 20 to
            // 30 spans 25 to 35. Point (33, 33) falls only in the shadow. Both the square and its
            // shadow take the 0.5 opacity, so alpha reads back as 128.
            context.EnableDropShadow("#00FF00", 0, 5, 5);
            Fill(context, Red, 20, 20, 10);
            context.Restore();
            Assert.Equal(new[] { 255, 0, 0, 128 }, context.GetPixelAt(22, 22));
            Assert.Equal(new[] { 0, 255, 0, 128 }, context.GetPixelAt(33, 33));
        }

        [Fact]
        public void FontsAndContentTemplates()
        {
            RenderingContext context = Context(40, 40);
            // The CSS-style font string is parsed into size and weight, while GetFont returns the
            // string exactly as it was set.
            context.SetFont("italic bold 12px Verdana");
            Assert.Equal(12, context.GetFontInfo().FontSize);
            Assert.Equal("bold", context.GetFontInfo().FontWeight);
            Assert.Equal("italic bold 12px Verdana", context.GetFont());
            Assert.True(context.MeasureTextWidth("WWW") > context.MeasureTextWidth("W"));

            object drawn = null;
            // The template's Render delegate receives the control's Content as info.Data, so drawn
            // shows that the template ran with that content.
            var marker = new ContentControl() { Content = "data", ContentTemplate = new DataTemplate() { Render = info => drawn = info.Data } };
            context.RenderContentControl(new DataTemplateRenderInfo() { Context = context }, marker);
            Assert.Equal("data", drawn);
        }

        /// <summary>
        /// Always throws from OnRender and keeps the exception passed to OnRenderError. The test
        /// uses it to check that a render error is handed to that method and does not escape the
        /// paint.
        /// </summary>
        private class FailingControl : RenderingControl
        {
            public Exception Error;

            protected override void OnRender()
            {
                throw new InvalidOperationException("render");
            }

            protected override void OnRenderError(Exception ex)
            {
                Error = ex;
            }
        }

        [Fact]
        public void PaintingShowsTheDrawingOverBackColor()
        {
            var container = new RenderingContainer();
            container.SetSize(50, 40);
            var control = (RenderingControl)container.NativeContent;
            control.BackColor = System.Drawing.Color.White;
            Fill(container.GetRenderingContext(), Red, 0, 0, 10);
            // Reading Handle forces the window handle to exist before drawing.
            Assert.NotEqual(IntPtr.Zero, control.Handle);

            using (var bitmap = new Bitmap(50, 40))
            {
                control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 50, 40));
                // DrawToBitmap paints the control, which must show the red square from the
                // context's bitmap and BackColor wherever nothing was drawn.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
                Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(30, 30).ToArgb());
            }

            var failing = new FailingControl();
            Assert.NotEqual(IntPtr.Zero, failing.Handle);
            using (var bitmap = new Bitmap(10, 10))
            {
                failing.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 10, 10));
            }
            Assert.Equal("render", failing.Error.Message);
        }

        [Fact]
        public void ControlSizeBackgroundAndResize()
        {
            var container = new RenderingContainer();
            var control = (RenderingControl)container.NativeContent;
            // A new control starts at 400 by 300, and ResetSize returns it to that size after a
            // change. Setting BackgroundImage is rejected with NotSupportedException.
            Assert.Equal(new System.Drawing.Size(400, 300), control.Size);
            control.Size = new System.Drawing.Size(10, 10);
            control.ResetSize();
            Assert.Equal(new System.Drawing.Size(400, 300), control.Size);
            Assert.Throws<NotSupportedException>(() => control.BackgroundImage = new Bitmap(1, 1));

            RenderingContext context = container.GetRenderingContext();
            // Resizing keeps the same context object but gives it a bitmap of the new width.
            // Drawing near the new bottom-right corner, at (52, 42), must land in that bitmap.
            container.SetSize(60, 50);
            Assert.Same(context, container.GetRenderingContext());
            Assert.Equal(60, ((Bitmap)context.Bitmap).Width);
            Fill(context, Red, 50, 40, 5);
            Assert.Equal(new[] { 255, 0, 0, 255 }, context.GetPixelAt(52, 42));

            var parent = new System.Windows.Forms.Panel();
            parent.Controls.Add(control);
            // Disposing the control must also remove it from its parent's Controls.
            control.Dispose();
            Assert.True(control.IsDisposed);
            Assert.Empty(parent.Controls);
        }
    }
}
