/*
 * Sets up the Google satellite provider from a URL template held in an instance field. The
 * constructor assigns _queryString before calling CreateTileSource, which passes it on, so
 * swapping those lines would hand a null template to CustomHttpTileSource. The single async layer
 * is then built on TileSource, and Init runs last.
 */
using BruTile;
using BruTile.Predefined;
using SharpMap.Layers;
using SharpMap.Utilities;
using System;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Google-Satelliten-Kartenanbieter.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class GoogleSatelliteMapProvider : MapProvider
    {
        private readonly string _queryString;

        public GoogleSatelliteMapProvider()
            : base(MapProviderType.GoogleSatellite)
        {
            _queryString = "https://khms{switch:0,1,3}.google.com/kh/v=936?x={x}&y={y}&z={z}";
            var rand = new Random();

            TileSource = CreateTileSource();

            Layers = new ILayer[]
            {
                new TileAsyncLayer(TileSource, "Google Satellite Layer")
                {
                    // The SRID is fixed at 3857 rather than SridCode, the same as in the Google
                    // road provider.
                    SRID = 3857
                }
            };

            Init();
        }

        private ICanceableTileSource CreateTileSource()
        {
            // The list that follows holds khms0 to khms3, each once over https and once over http.
            var retval = new CustomHttpTileSource(new GlobalSphericalMercator(0, 20), _queryString,
                new[]
                {
                    "https://khms0.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "https://khms1.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "https://khms2.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "https://khms3.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "http://khms0.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "http://khms1.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "http://khms2.google.com/kh/v=936?x={x}&y={y}&z={z}",
                    "http://khms3.google.com/kh/v=936?x={x}&y={y}&z={z}"
                },
                tileFetcher: TileFetcher);
            return retval;
        }
    }
}
