/*
 * Provides OpenStreetMap tiles through its own download routine instead of the base class's
 * TileFetcher. The constructor creates _random first, because OsmTileFetcher draws a user agent
 * from it for every request. It then builds the tile source, wraps it in one async layer, takes
 * BoundingBox from that layer's Envelope and calls Init last. OsmTileFetcher never throws and
 * never returns null: cancellation, an empty body or any exception all yield a one-element byte
 * array, and a successful download yields the response bytes.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BruTile.Cache;
using BruTile.Predefined;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// OpenStreetMap-Kartenanbieter.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class OpenStreetMapMapProvider : MapProvider
    {
        /// <summary>
        /// Browser user-agent strings, one of which is picked uniformly for each tile request.
        /// Three strings appear twice among the sixteen entries, so each of those is chosen with
        /// probability 2/16 = 1/8, and every other string with 1/16.
        /// </summary>
        private List<string> _userAgentArr = new List<string>
        {
            "Mozilla/5.0 (X11; Linux i686; rv:81.0) Gecko/20100101 Firefox/81.0",
            "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko",
            "Mozilla/5.0 (compatible; Windows NT 5.1) Chrome/81.0.3577.48",
            "Mozilla/5.0 (X11; Linux i578) Gecko/20100101 Firefox/80.0",
            "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, Mozillazilla, Gecko) Chrome/80.0.3612.78 Safari/537.36 OPR/80.0.3597.44",
            "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, Mozillazilla, Gecko) Chrome/47.0.2526.111 Safari/537.36",
            "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; WOW64; Trident/5.0)",
            "Mozilla/5.0 (Macintosh; Intel Mac OS X 10_9_4) Gecko/20090403 AbiLogic/1.0.4439.798 Camino/3.0.6 (BR, v1.9.1724; GTB 6.6.3851.2 (.NET CLR 6.0.10196))",
            "Mozilla/5.0 (Macintosh; U; Intel Mac OS X 10.10.4; nl-NL; rv:1.9.2.20) Gecko/20111102 Firefox/3.6.28",
            "Mozilla/5.0 (Macintosh; U; Intel Mac OS X 10_7_4) AppleWebKit/534.20.7 (KHTML, Mozillazilla, Gecko) Version/5.0.2 Safari/534.20.7",
            "Mozilla/5.0 (Macintosh; Intel Mac OS X 10_10_5) AppleWebKit/537.36 (KHTML, Mozillazilla, Gecko) Chrome/49.0.2191.120 Safari/537.36 OPR/36.0.2412.98",
            "Mozilla/5.0 (Macintosh; Intel Mac OS X 10_8_6) AppleWebKit/535.20 (KHTML, Mozillazilla, Gecko) Chrome/45.0.2900.99 Mobile Safari/535.20",
            "Mozilla/5.0 (Windows; U; Windows NT 6.1; vo-IS) AppleWebKit/533.19.2 (KHTML, Mozillazilla, Gecko) Version/5.0.1 Safari/533.19.2",
            "Mozilla/5.0 (X11; Linux i686; rv:81.0) Gecko/20100101 Firefox/81.0",
            "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko",
            "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; WOW64; Trident/5.0)"
        };

        private readonly Random _random;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenStreetMapMapProvider" /> class.
        /// </summary>
        public OpenStreetMapMapProvider()
            : base(MapProviderType.OSM)
        {
            _random = new Random();
            TileSource = this.CreatePrivateTileSource();
            Layers = new ILayer[] { this.CreatePermanentHttpTileLayer() };
            // This reads the envelope from the layer, so it must follow the Layers assignment.
            BoundingBox = Layers[0].Envelope;

            Init();
        }

        private TileAsyncLayer CreatePermanentHttpTileLayer()
        {
            var layer = new TileAsyncLayer(TileSource, "OpenStreetMap Layer")
            {
                SRID = SridCode
            };
            return layer;
        }

        private ICanceableTileSource CreatePrivateTileSource()
        {
            // Zoom levels run from 0 to 19 here, one fewer than in the other web providers. The
            // switch placeholder spreads requests over hosts a, b and c.
            var retval = new CustomHttpTileSource(new GlobalSphericalMercator(0, 19),
                     "http://{switch:a,b,c}.tile.openstreetmap.org/{z}/{x}/{y}.png",
                     new[]
                     {
                         "http://a.tile.openstreetmap.org/",
                         "http://b.tile.openstreetmap.org/",
                         "http://c.tile.openstreetmap.org/"
                     },
                     tileFetcher: OsmTileFetcher);
            return retval;
        }

        /// <summary>
        /// Called with the tile URI and a cancellation token. The token is checked before the
        /// request, after the response arrives and after the stream opens. Each check returns the
        /// one-element array at once, so a cancelled tile causes no further reading.
        /// </summary>
        private byte[] OsmTileFetcher(Uri uri, CancellationToken token)
        {
            if (token.IsCancellationRequested)
                return new byte[1];

            int tickStart = Environment.TickCount;
            byte[] tileBitmap = new byte[1];

            try
            {
                if (token.IsCancellationRequested)
                    return new byte[1];

                var req = (HttpWebRequest)WebRequest.Create(uri);
                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = Networkcredentails;
                req.Proxy = proxy;
                req.UseDefaultCredentials = false;

                if (req != null)
                {
                    req.UserAgent = this._userAgentArr[this._random.Next(this._userAgentArr.Count)];
                    // ReadWriteTimeout is in milliseconds, so 6000 limits each read or write on
                    // the response stream to six seconds. It does not cap the time taken to obtain
                    // the response.
                    req.ReadWriteTimeout = 6000;
                    req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                    using (var webResponse = GetResponseSync(req, token))
                    {
                        if (token.IsCancellationRequested)
                        {
                            webResponse.Close();
                            return new byte[1];
                        }

                        using (var stream = webResponse.GetResponseStream())
                        {
                            if (token.IsCancellationRequested)
                            {
                                webResponse.Close();
                                return new byte[1];
                            }

                            var responseMemoryStream = CopyStream(stream, false);

                            // An empty body leaves tileBitmap as the one-element array, so callers
                            // get the same value for an empty response as for a cancelled one.
                            if (responseMemoryStream.Length > 0)
                                tileBitmap = responseMemoryStream.ToArray();
                        }

                        webResponse.Close();
                    }
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception) { }

            return tileBitmap;
        }
    }
}
