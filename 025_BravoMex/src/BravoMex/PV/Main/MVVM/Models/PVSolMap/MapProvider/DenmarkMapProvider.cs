/*
 * Provides Danish topographic tiles by downloading a WMTS capabilities document with a dedicated
 * HttpClient and selecting one layer from it. The constructor runs CreateTileSource synchronously,
 * takes BoundingBox from the chosen schema's extent, builds the async layer and finally calls
 * Init. The whole download therefore happens during construction, and any failure is thrown from
 * the constructor. CreateClient supplies the proxy, decompression, timeout and headers for the
 * capabilities request.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.Geometries;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using SharpMap;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;
using BruTile;
using BruTile.Predefined;
using BruTile.Web;
using BruTile.Wmts;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Dänemark-Kartenanbietet.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class DenmarkMapProvider : MapProvider
    {
        public DenmarkMapProvider()
            : base(MapProviderType.Denmark)
        {
            TileSource = this.CreateTileSource();
            BoundingBox = new Envelope(TileSource.Schema.Extent.MinX, TileSource.Schema.Extent.MaxX,
                TileSource.Schema.Extent.MinY, TileSource.Schema.Extent.MaxY);
            Layers = new ILayer[]
            {
                this.CreateAsyncLayer()
            };

            Init();
        }

        /// <summary>
        /// Creates the layer.
        /// </summary>
        /// <returns></returns>
        public TileAsyncLayer CreateAsyncLayer()
        {
            // Einstellung für das EPSG-Koordinatensystem der Webmerkatorprojektion
            var layer = new TileAsyncLayer(this.TileSource, "Denmark Layer")
            {
                SRID = SridCode
            };

            return layer;
        }

        private ICanceableTileSource CreateTileSource()
        {
            var startTicks = Environment.TickCount;

            ICanceableTileSource tileSource;

            using (var client = this.CreateClient())
            {
                const string wmtsUrl = @"http://wmts.kortforsyningen.dk/?request=GetCapabilities&service=WMTS&version=1.0.0&Ticket=YOUR_TICKET";

                var responseTask = client.GetAsync(new Uri(ServerHost.RedirectMap(wmtsUrl)));

                // Task.Run with a task-returning lambda unwraps to a Task<Stream>. Wait then
                // blocks until both the GET and the content read have finished, and a failure in
                // either is thrown as an AggregateException.
                var stream1Task = Task.Run(() => responseTask.Result.Content.ReadAsStreamAsync());

                stream1Task.Wait();

                using (var responseStream = stream1Task.Result)
                {
                    var tileSources = CustomWmtsParser.Parse(responseStream, TileFetcherSmall, BoundingBoxAxisOrderInterpretation.Natural);

                    // Matches on the source's Name, not Schema.Name, and on the literal code 25832
                    // rather than SridCode. First throws when nothing matches.
                    tileSource = tileSources.First(s => s.Name == "topo_skaermkort" && s.Schema.Srs.Contains(25832.ToString()));
                }
            }

            return tileSource;
        }

        private HttpClient CreateClient()
        {
            var proxy = new WebProxy
            {
                Address = WebProxy.GetDefaultProxy().Address,
                BypassProxyOnLocal = false,
                UseDefaultCredentials = false,
                Credentials = Networkcredentails
            };

            var handler = new HttpClientHandler
            {
                Proxy = proxy,
                AutomaticDecompression = DecompressionMethods.GZip
            };

            // new TimeSpan(0, 3, 0) is 0 hours, 3 minutes and 0 seconds, so the GET may wait up to
            // three minutes before it times out.
            var client = new HttpClient(handler)
            {
                Timeout = new TimeSpan(0, 3, 0)
            };

            // A fixed product token is added first and the base class's UserAgent is appended
            // after it, so every request sends both values in its User-Agent header.
            client.DefaultRequestHeaders.Add("User-Agent", "Jane Doe");
            client.DefaultRequestHeaders.UserAgent.ParseAdd(UserAgent);
            return client;
        }
    }
}
