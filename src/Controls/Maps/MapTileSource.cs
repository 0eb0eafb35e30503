/*
 * Abstract base for map tile sources that passes image size, tile size and tile overlap unchanged
 * to XamMultiScaleTileSource and adds no behavior of its own.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Maps
{
	[DontObfuscate]
    internal abstract class MapTileSource : XamMultiScaleTileSource
    {
        protected MapTileSource
            (
            int imageWidth,
            int imageHeight,
            int tileWidth,
            int tileHeight,
            int tileOverlap
            )
            : base(imageWidth, imageHeight, tileWidth, tileHeight, tileOverlap)
        {

        }
    }
}
