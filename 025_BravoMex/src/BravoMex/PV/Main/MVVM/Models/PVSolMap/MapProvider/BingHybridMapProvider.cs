/*
 * Sets up the Bing hybrid provider, whose tiles come from a fixed URL template with no
 * capabilities download. The constructor builds the tile source first, because CreateActiveLayer
 * reads TileSource, then wraps it in one async layer and calls Init after both are set. The tile
 * source covers zoom levels 0 to 20 of the global spherical mercator grid and downloads through
 * the base class's TileFetcher.
 */
using BruTile.Cache;
using BruTile.Predefined;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Bing hybrid map provider.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class BingHybridMapProvider : MapProvider
    {
        public BingHybridMapProvider()
            : base(MapProviderType.BingHybrid)
        {
            TileSource = BuildTileSource();

            Layers = new ILayer[]
            {
                CreateActiveLayer()
            };

            Init();
        }

        /// <summary>
        /// Creates the layer.
        /// </summary>
        /// <returns></returns>
        private TileAsyncLayer CreateActiveLayer()
        {
            // Einstellung für das EPSG-Koordinatensystem der Webmerkatorprojektion
            var layer = new TileAsyncLayer(TileSource, "Bing Hybrid Layer")
            {
                SRID = SridCode
            };

            return layer;
        }

        private ICanceableTileSource BuildTileSource()
        {
            // In the BruTile template, {switch:0,1,2,3} chooses one of four host numbers and {q}
            // is replaced by the tile's quadkey. The list that follows holds the same four hosts,
            // first over https and then over http.
            var retval = new CustomHttpTileSource(new GlobalSphericalMercator(0, 20),
                     "https://ecn.t{switch:0,1,2,3}.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                new[]
                {
                        "https://ecn.t0.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "https://ecn.t1.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "https://ecn.t2.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "https://ecn.t3.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "http://ecn.t0.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "http://ecn.t1.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "http://ecn.t2.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206",
                        "http://ecn.t3.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1206"
                },
                     tileFetcher: TileFetcher);
            return retval;
        }
    }
}
