/*
 * Sets up the Bing satellite provider from a fixed quadkey URL template, with no capabilities
 * download. The constructor assigns TileSource before CreateActiveLayer runs, because the layer is
 * built on it, and calls Init only after Layers is set. Tiles cover zoom levels 0 to 20 of the
 * global spherical mercator grid and are fetched through the base class's TileFetcher.
 */
using BruTile.Cache;
using BruTile.Predefined;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Bing satellite map provider.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class BingSatelliteMapProvider : MapProvider
    {
        public BingSatelliteMapProvider()
            : base(MapProviderType.BingSatellite)
        {
            TileSource = CreateTileSource();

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
            var layer = new TileAsyncLayer(TileSource, "Bing Satellite Layer")
            {
                SRID = SridCode
            };

            return layer;
        }

        private ICanceableTileSource CreateTileSource()
        {
            // {q} is the tile's quadkey, and it appears in the host name as well as in the path.
            // The list that follows names hosts a0 to a3, each once over https and once over http.
            var retval = new CustomHttpTileSource(new GlobalSphericalMercator(0, 20),
                     "https://a{q}.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                new[]
                {
                        "https://a0.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "https://a1.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "https://a2.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "https://a3.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "http://a0.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "http://a1.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "http://a2.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206",
                        "http://a3.ortho.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1206"
                },
                     tileFetcher: TileFetcher);
            return retval;
        }
    }
}
