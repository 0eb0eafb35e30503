/*
 * Derives new brushes from solid and linear-gradient brushes, either lightened or blended between
 * two brushes, while ColorUtil does the per-color arithmetic. GetInterpolation sorts each end into
 * solid or gradient and replaces a missing end with a fully transparent solid. It then dispatches
 * to SolidSolid, SolidLinear or LinearLinear, which build a new brush stop by stop. A gradient
 * result takes its stop offsets from the inputs, and its direction is set only when an input uses
 * a custom direction.
 */
using System;
using System.Linq;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics
{
    internal static class BrushUtil
    {
        public static Brush GetLightened(this Brush brush, double interpolation)
        {
            // A null brush is returned as is.
            if (brush == null)
                return brush;

            if ( brush.IsGradient )
            {
                // IsGradient is taken to mean the brush is a LinearGradientBrush; the stops of the
                // clone are recolored and the clone is returned.
                LinearGradientBrush clone = ((LinearGradientBrush)brush).Clone();

                for ( int i = 0; i < clone.GradientStops.Length; i++ )
                {
                    GradientStop stop = clone.GradientStops[i];
                    stop.Color = ColorUtil.GetLightened(stop.Color, interpolation);
                }

                return clone;
            }
            else
            {
                // A solid input yields a new Brush with only Color set.
                Color lighterColor = ColorUtil.GetLightened(brush.Color, interpolation);
                return new Brush() { Color = lighterColor };
            }
        }

        public static Brush GetInterpolation(Brush minimum, double interpolation, Brush maximum, InterpolationMode interpolationMode)
        {
            var retVal = new Brush();

            // With no brush at either end, the result is a transparent fill, whatever the
            // interpolation value.
            if (minimum == null && maximum == null)
            {
                retVal.Fill = "transparent";
                return retVal;
            }

            Brush minBrush = null;
            Brush maxBrush = null;
            LinearGradientBrush minLinear = null;
            LinearGradientBrush maxLinear = null;

            if (minimum == null)
            {
                // A missing end becomes a zero-alpha solid, so blending toward it fades only
                // opacity. It keeps the other end's RGB when that end is solid, and uses white
                // when it is a gradient, which has no single color.
                Color c = maximum.IsGradient
                    ? new Color() { A = 0, R = 255, G = 255, B = 255, }
                    : new Color() { A = 0, R = maximum.Color.R, G = maximum.Color.G, B = maximum.Color.B, };
                minBrush = new Brush() { Color = c };
            }
            else if (minimum.IsGradient)
            {
                minLinear = (LinearGradientBrush)minimum;
            }
            else
                minBrush = minimum;

            if (maximum == null)
            {
                // Here minimum cannot be null, because the case with both ends null has already
                // returned.
                Color c = minimum.IsGradient
                    ? new Color() { A = 0, R = 255, G = 255, B = 255, }
                    : new Color() { A = 0, R = minimum.Color.R, G = minimum.Color.G, B = minimum.Color.B, };
                maxBrush = new Brush() { Color = c };
            }
            else if (maximum.IsGradient)
            {
                maxLinear = (LinearGradientBrush)maximum;
            }
            else
                maxBrush = maximum;

            if (minBrush != null && maxBrush != null)
            {
                return SolidSolid(minBrush, interpolation, maxBrush, interpolationMode);
            }
            else if (minBrush != null && maxLinear != null)
            {
                return SolidLinear(minBrush, interpolation, maxLinear, interpolationMode);
            }
            else if (minLinear != null && maxBrush != null)
            {
                // Gradient-to-solid reuses SolidLinear with the ends swapped, so p becomes 1 - p.
                // With p = 0.25 the result lies 0.75 of the way from the solid to the gradient,
                // which is 0.25 from the gradient toward the solid.
                return SolidLinear(maxBrush, 1.0 - interpolation, minLinear, interpolationMode);
            }
            else if (minLinear != null && maxLinear != null)
            {
                return LinearLinear(minLinear, interpolation, maxLinear, interpolationMode);
            }

            return retVal;
        }

        private static Brush SolidSolid(Brush min, double p, Brush max, InterpolationMode interpolationMode)
        {
            return new Brush() { Color = ColorUtil.GetInterpolation(min.Color, p, max.Color, interpolationMode) };
        }

        private static Brush SolidLinear(Brush min, double p, LinearGradientBrush max, InterpolationMode interpolationMode)
        {
            // The result has one stop per stop of the gradient, each at the same offset, with its
            // color blended from the solid color toward that stop's color. The direction is copied
            // only when the gradient uses a custom one.
            LinearGradientBrush LinearBrush = new LinearGradientBrush();
            LinearBrush.GradientStops = GradientStops(min.Color, p, max.GradientStops, interpolationMode);

            if (max.UseCustomDirection)
            {
                LinearBrush.UseCustomDirection = true;
                LinearBrush.StartX = max.StartX;
                LinearBrush.StartY = max.StartY;
                LinearBrush.EndX = max.EndX;
                LinearBrush.EndY = max.EndY;
            }
            return LinearBrush;
        }

        private static Brush LinearLinear(LinearGradientBrush min, double p, LinearGradientBrush max, InterpolationMode interpolationMode)
        {
            LinearGradientBrush LinearBrush = new LinearGradientBrush();
            LinearBrush.GradientStops = GradientStops(min.GradientStops, p, max.GradientStops, interpolationMode);

            // Endpoints are blended linearly when either input uses a custom direction. The Start
            // and End formulas are two forms of the same blend; for example, p = 0.5 between
            // StartX 0 and 1 gives 0.5.
            if (min.UseCustomDirection || max.UseCustomDirection)
            {
                LinearBrush.UseCustomDirection = true;
                LinearBrush.StartX = min.StartX + p * (max.StartX - min.StartX);
                LinearBrush.StartY = min.StartY + p * (max.StartY - min.StartY);
                LinearBrush.EndX = (1.0 - p) * min.EndX + p * max.EndX;
                LinearBrush.EndY = (1.0 - p) * min.EndY + p * max.EndY;
            }

            return LinearBrush;
        }

        private static GradientStop[] GradientStops(Color min, double p, GradientStop[] max, InterpolationMode interpolationMode)
        {
            var retVal = new GradientStop[max.Length];

            for (int i = 0; i < max.Length; i++)
            {
                retVal[i] = new GradientStop()
                {
                    Offset = max[i].Offset,
                    Color = ColorUtil.GetInterpolation(min, p, max[i].Color, interpolationMode)
                };
            }

            return retVal;
        }

        private static GradientStop[] GradientStops(GradientStop[] min, double p, GradientStop[] max, InterpolationMode interpolationMode)
        {
            // Stops are paired by index up to the length of the shorter array, and each extra stop
            // of the longer array is paired with the last stop of the shorter. Example: 2 min
            // stops and 3 max stops give 3 stops, the third blending min[1] with max[2].
            var minCount = Math.Min(min.Length, max.Length);
            var maxCount = Math.Max(min.Length, max.Length);
            var retVal = new GradientStop[maxCount];

            var index = 0;
            for (; index < minCount; index++)
            {
                retVal[index] = new GradientStop()
                {
                    Offset = (1d - p) * min[index].Offset + p * max[index].Offset,
                    Color = ColorUtil.GetInterpolation(min[index].Color, p, max[index].Color, interpolationMode)
                };
            }
            //Only one of the two for loops below executes.
            //non - zero loop below
            for (; index < min.Length; index++)
            {
                retVal[index] = new GradientStop()
                {
                    Offset = (1d - p) * min[index].Offset + p * max[max.Length - 1].Offset,
                    Color = ColorUtil.GetInterpolation(min[index].Color, p, max[max.Length - 1].Color, interpolationMode)
                };
            }
            //non - zero loop below
            for (; index < max.Length; index++)
            {
                retVal[index] = new GradientStop()
                {
                    Offset = (1d - p) * min[min.Length - 1].Offset + p * max[index].Offset,
                    Color = ColorUtil.GetInterpolation(min[min.Length - 1].Color, p, max[index].Color, interpolationMode)
                };
            }

            return retVal;
        }
    }
}
