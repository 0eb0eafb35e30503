/*
 * Builds OpenStreetMap tile URIs for a square image of 1 << 27 = 134,217,728 pixels cut into
 * 256-pixel tiles with no overlap, adding one URI per requested tile.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Maps
{
    internal sealed class OpenStreetMapTileSource : MapTileSource
    {
        const string TilePathMapnik = "http://tile.openstreetmap.org/{Z}/{X}/{Y}.png";

        public OpenStreetMapTileSource()
            : base(
                imageWidth: 1 << 27,
                imageHeight: 1 << 27,
                tileWidth: 256,
                tileHeight: 256,
                tileOverlap: 0
            )
        {
        }

        protected override void GetTileLayers
            (
            int tileLevel,
            int tilePositionX,
            int tilePositionY,
            System.Collections.Generic.IList<object> tileImageLayerSources
            )
        {
            // The zoom in the URL is the tile level minus 8, so level 9 asks for zoom 1, and
            // levels 8 and below add nothing to the list.
            int z = tileLevel - 8;

            if (z <= 0)
                return;


            string path = TilePathMapnik;
            path = path.Replace("{Z}", z.ToString());
            path = path.Replace("{X}", tilePositionX.ToString());
            path = path.Replace("{Y}", tilePositionY.ToString());

            tileImageLayerSources.Add(new Uri(path));
        }
    }
}
