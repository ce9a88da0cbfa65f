/*
 * Builds the Berlin/Brandenburg provider by downloading a WMTS capabilities document once, inside
 * the constructor, and picking one tile source from it. The constructor must store the URL and
 * layer name before calling CreateTileSource, which reads both. The chosen source then feeds the
 * single async layer and the bounding box, and Init runs last once TileSource, Layers and
 * BoundingBox are set. Any network or parse failure, or a missing layer, is thrown out of the
 * constructor.
 */
using System;
using System.Linq;
using BruTile;
using BruTile.Predefined;
using BruTile.Web;
using BruTile.Wmts;
using GeoAPI.Geometries;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Berlin-/Brandenburg-Anbieter.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class BerlinBrandenburgMapProvider : MapProvider
    {
        private readonly string _wmtsUrl;
        private readonly string _layerName;

        public BerlinBrandenburgMapProvider()
            : base(MapProviderType.BerlinBrandenburg)
        {
            _wmtsUrl = @"https://mdi2.bkg.bund.de/wmts?version=1.3.0&service=wmts&request=GetCapabilities";
            _layerName = @"Layer0";
            TileSource = this.CreateTileSource();
            Layers = new ILayer[]
            {
                new TileAsyncLayer(TileSource, "Berlin Brandenburg Layer")
                {
                    SRID = this.SridCode
                }
            };

            BoundingBox = new Envelope(TileSource.Schema.Extent.MinX, TileSource.Schema.Extent.MaxX,
                                            TileSource.Schema.Extent.MinY, TileSource.Schema.Extent.MaxY);

            Init();
        }

        private ICanceableTileSource CreateTileSource()
        {
            var startTicks = Environment.TickCount;

            var webRequest = System.Net.WebRequest.Create(new Uri(ServerHost.RedirectMap(_wmtsUrl)));
            var webProxy = System.Net.WebRequest.GetSystemWebProxy();
            webProxy.Credentials = Networkcredentails;
            webRequest.Proxy = webProxy;
            // The request is sent asynchronously, but .Result below blocks the constructor until
            // the response arrives, so a failure surfaces there as an AggregateException.
            var webResponse = webRequest.GetResponseAsync();

            ICanceableTileSource tileSource;

            using (var responseStream = webResponse.Result.GetResponseStream())
            {
                var tileSources = CustomWmtsParser.Parse(responseStream, TileFetcherSmall, BoundingBoxAxisOrderInterpretation.Natural);

                // First throws InvalidOperationException when no source has schema name Layer0
                // with SridCode in its Srs. Contains is a substring test, so an Srs such as
                // EPSG:3857 matches the code 3857.
                tileSource = tileSources.First(s => s.Schema.Name == _layerName && s.Schema.Srs.Contains(SridCode.ToString()));
            }

            return tileSource;
        }
    }
}
