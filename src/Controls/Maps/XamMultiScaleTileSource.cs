using System.Collections.Generic;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// A very large image cut into tiles at several levels; a subclass names the image sources of
    /// each tile.
    /// </summary>
    internal abstract class XamMultiScaleTileSource
    {
        protected XamMultiScaleTileSource(int imageWidth, int imageHeight, int tileWidth, int tileHeight, int tileOverlap)
        {
            this.ImageWidth = imageWidth;
            this.ImageHeight = imageHeight;
            this.TileWidth = tileWidth;
            this.TileHeight = tileHeight;
            this.TileOverlap = tileOverlap;
        }

        public int ImageWidth { get; private set; }

        public int ImageHeight { get; private set; }

        public int TileWidth { get; private set; }

        public int TileHeight { get; private set; }

        public int TileOverlap { get; private set; }

        /// <summary>
        /// Returns the image sources of one tile, in the order GetTileLayers adds them.
        /// </summary>
        internal IList<object> GetTileImageSources(int tileLevel, int tilePositionX, int tilePositionY)
        {
            var sources = new List<object>();
            GetTileLayers(tileLevel, tilePositionX, tilePositionY, sources);
            return sources;
        }

        protected abstract void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources);
    }
}
