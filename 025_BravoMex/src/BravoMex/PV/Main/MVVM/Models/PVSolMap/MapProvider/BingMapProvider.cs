/*
 * Sets up the Bing road map provider from a fixed URL template rather than a downloaded
 * capabilities document. TileSource is assigned before CreateLayer runs, since the layer is built
 * on it, and Init is called only after Layers exists. Tiles span zoom levels 0 to 20 of global
 * spherical mercator and are downloaded through the base class's TileFetcher.
 */
using BruTile.Cache;
using BruTile.Predefined;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Bing Maps-Anbieter.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class BingMapProvider : MapProvider
    {
        public BingMapProvider()
            : base(MapProviderType.BingRoads)
        {
            TileSource = CreateTileSource();
            Layers = new ILayer[]
            {
                this.CreateLayer()
            };

            Init();
        }

        /// <summary>
        /// Erstellt die Layer-Bild-Map.
        /// </summary>
        /// <returns></returns>
        private TileAsyncLayer CreateLayer()
        {
            // Einstellung für das EPSG-Koordinatensystem der Webmerkatorprojektion
            var layer = new TileAsyncLayer(this.TileSource, "Bing Layer")
            {
                SRID = this.SridCode
            };

            return layer;
        }

        private ICanceableTileSource CreateTileSource()
        {
            // The switch placeholder lists the host prefixes that requests are spread over. The
            // second argument names eight base paths on those hosts, all over plain http.
            var tileSource = new CustomHttpTileSource(new GlobalSphericalMercator(0, 20),
                "https://{switch:t0,t1,t2,t3,a,a0,a1,a2,a3:a}.ww.bing.net/maps/vtp/mw/M2202201416211510000.3?n=z",
                new[]
                {
                    "http://t0.ww.bing.net/maps/vtp/t",
                    "http://t1.ww.bing.net/maps/vtp/t",
                    "http://t2.ww.bing.net/maps/vtp/t",
                    "http://t3.ww.bing.net/maps/vtp/t",
                    "http://a.ww.bing.net/maps/vtp/t",
                    "http://a0.ww.bing.net/maps/vtp/t",
                    "http://a1.ww.bing.net/maps/vtp/t",
                    "http://a2.ww.bing.net/maps/vtp/t"
                },
                tileFetcher: this.TileFetcher);

            return tileSource;
        }
    }
}
