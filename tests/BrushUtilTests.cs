/*
 * Checks BrushUtil lightening and interpolation of solid and linear gradient brushes by comparing
 * the A, R, G and B bytes of the resulting colours. Gradient builds a brush whose stops are spread
 * evenly from offset 0 to 1. AssertColor compares all four channels as one array, so a failure
 * shows them together. The cases cover null ends, RGB against HSV blending, a solid blended with a
 * gradient in both orders, and gradients with different stop counts.
 */
using Infragistics.Portable.Graphics.Media;
using Xunit;

namespace Infragistics.Tests
{
    public class BrushUtilTests
    {
        private static readonly Color Red = new Color() { A = 255, R = 255 };
        private static readonly Color Blue = new Color() { A = 255, B = 255 };

        private static LinearGradientBrush Gradient(params Color[] colors)
        {
            var brush = new LinearGradientBrush() { GradientStops = new GradientStop[colors.Length] };
            // With n colours, stop i sits at i/(n-1), so three colours give offsets 0, 0.5 and 1.
            // A single colour is put at 0 so the division by n-1 never divides by zero.
            for (int i = 0; i < colors.Length; i++)
                brush.GradientStops[i] = new GradientStop() { Color = colors[i], Offset = colors.Length == 1 ? 0 : (double)i / (colors.Length - 1) };
            return brush;
        }

        private static void AssertColor(Color actual, byte a, byte r, byte g, byte b)
        {
            Assert.Equal(new[] { a, r, g, b }, new[] { actual.A, actual.R, actual.G, actual.B });
        }

        [Fact]
        public void GetLightenedMovesTowardWhite()
        {
            var solid = new Brush() { Color = new Color() { A = 128, R = 100, G = 0, B = 255 } };
            // Lightening by 0.5 moves R, G and B half way to 255 and keeps alpha. R goes from 100
            // to 178 (100 + 155 × 0.5 = 177.5), G from 0 to 128, and B is already 255.
            AssertColor(solid.GetLightened(0.5).Color, 128, 178, 128, 255);

            var gradient = Gradient(Red, Blue);
            // A factor of 1 turns every stop fully white, while the original's first stop must
            // still be red, so the source gradient is left untouched.
            var lightened = (LinearGradientBrush)gradient.GetLightened(1);
            AssertColor(lightened.GradientStops[0].Color, 255, 255, 255, 255);
            AssertColor(lightened.GradientStops[1].Color, 255, 255, 255, 255);
            AssertColor(gradient.GradientStops[0].Color, 255, 255, 0, 0);

            // The static form is called directly so a null brush can be passed, and the result
            // must then be null.
            Assert.Null(BrushUtil.GetLightened(null, 0.5));
        }

        [Fact]
        public void GetInterpolationBlendsSolidsInRgbAndHsv()
        {
            var red = new Brush() { Color = Red };
            var blue = new Brush() { Color = Blue };

            // Half way from red to blue in RGB averages each channel, so 255 × 0.5 rounds to 128.
            // In HSV the hue moves half way from red to blue, which the test expects to land on
            // pure green.
            AssertColor(BrushUtil.GetInterpolation(red, 0.5, blue, InterpolationMode.RGB).Color, 255, 128, 0, 128);
            AssertColor(BrushUtil.GetInterpolation(red, 0.5, blue, InterpolationMode.HSV).Color, 255, 0, 255, 0);
        }

        [Fact]
        public void GetInterpolationWithMissingEnds()
        {
            // With both ends null, the result's Fill is the string "transparent". With one end
            // null, the result keeps the other end's RGB and blends only alpha. At 0.5 from null
            // toward blue, alpha is 128. At 0.25 from blue toward null, alpha is 255 × 0.75 ≈ 191.
            Assert.Equal("transparent", BrushUtil.GetInterpolation(null, 0.5, null, InterpolationMode.RGB).Fill);

            var blue = new Brush() { Color = Blue };
            AssertColor(BrushUtil.GetInterpolation(null, 0.5, blue, InterpolationMode.RGB).Color, 128, 0, 0, 255);
            AssertColor(BrushUtil.GetInterpolation(blue, 0.25, null, InterpolationMode.RGB).Color, 191, 0, 0, 255);
        }

        [Fact]
        public void GetInterpolationBetweenSolidAndGradient()
        {
            var white = new Brush() { Color = new Color() { A = 255, R = 255, G = 255, B = 255 } };
            var gradient = Gradient(Red, Blue);
            // The gradient is given a custom direction here so the test can check that the result
            // carries it over.
            gradient.UseCustomDirection = true;
            gradient.EndX = 1;

            var toGradient = (LinearGradientBrush)BrushUtil.GetInterpolation(white, 0.25, gradient, InterpolationMode.RGB);
            // Going from white toward the gradient at 0.25 blends white with each stop in turn.
            // For the red stop, G and B fall from 255 to 255 × 0.75 ≈ 191. For the blue stop, R
            // and G fall the same way. Stop offsets and direction come from the gradient.
            AssertColor(toGradient.GradientStops[0].Color, 255, 255, 191, 191);
            AssertColor(toGradient.GradientStops[1].Color, 255, 191, 191, 255);
            Assert.Equal(1, toGradient.GradientStops[1].Offset);
            Assert.True(toGradient.UseCustomDirection);
            Assert.Equal(1, toGradient.EndX);

            var fromGradient = (LinearGradientBrush)BrushUtil.GetInterpolation(gradient, 0.25, white, InterpolationMode.RGB);
            // With the ends swapped, 0.25 is the weight toward white, so the red stop's G and B
            // rise only to 255 × 0.25 ≈ 64.
            AssertColor(fromGradient.GradientStops[0].Color, 255, 255, 64, 64);
        }

        [Fact]
        public void GetInterpolationBetweenGradientsOfUnequalStops()
        {
            var min = Gradient(Red, Blue);
            // min has stops at 0 and 1, and max has stops at 0, 0.5 and 1. Only max has a custom
            // direction, and it ends at (1, 1).
            var max = Gradient(Blue, Blue, Red);
            max.UseCustomDirection = true;
            max.EndX = 1;
            max.EndY = 1;

            var result = (LinearGradientBrush)BrushUtil.GetInterpolation(min, 0.5, max, InterpolationMode.RGB);

            // The result has as many stops as the longer gradient. Stop 0 blends red with blue and
            // stop 2 blends blue with red, so both give 128, 0, 128. The middle offset of 0.75
            // lies half way between max's 0.5 and 1. The end point is expected at (0.5, 0.5), half
            // of max's (1, 1) at this weight.
            Assert.Equal(3, result.GradientStops.Length);
            AssertColor(result.GradientStops[0].Color, 255, 128, 0, 128);
            Assert.Equal(0.75, result.GradientStops[1].Offset);
            AssertColor(result.GradientStops[2].Color, 255, 128, 0, 128);
            Assert.Equal(1, result.GradientStops[2].Offset);
            Assert.True(result.UseCustomDirection);
            Assert.Equal(0.5, result.EndX);
            Assert.Equal(0.5, result.EndY);
        }
    }
}
