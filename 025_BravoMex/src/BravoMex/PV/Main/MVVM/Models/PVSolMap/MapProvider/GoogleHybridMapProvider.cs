/*
 * Supplies hybrid overlay map tiles over HTTP through one asynchronous tile layer. The constructor
 * stores the tile URL template and builds a tile source that uses PV2GetImage as its download
 * callback. It then wraps that source in a TileAsyncLayer tagged with the provider's SRID and
 * finally calls Init. PV2GetImage fetches one tile URL through the system proxy and returns the
 * response bytes. On cancellation, failure or an empty body it returns a one-byte array instead,
 * and useGetAllImage chooses between the blocking and the task-based response path.
 */
using System;
using System.Linq;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;
using BruTile.Cache;
using SharpMap.Layers;
using BruTile.Predefined;
using System.Runtime.Caching;
using System.Threading;
using SharpMap.Utilities;
using System.Net;
using System.IO;
using GeoAPI.Geometries;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;
namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    public  class GoogleHybridMapProvider: MapProvider
    {
        private bool useGetAllImage; // true: response is immediate large, false: Image is given in pieces
        private string _removetileServerUrl;
        public GoogleHybridMapProvider() : base(MapProviderType.GoogleHybrid)
        {
           
            useGetAllImage = true;
            // The braced placeholders stand for the server index and the tile column, row and
            // zoom, filled in per tile by the tile source.
            _removetileServerUrl = "http://mt{serverindex}.google.com/vt/lyrs=h&x={x}&y={y}&z={z}";
            // The URL template must be assigned before this call because getTileSource reads it,
            // and TileSource must exist before the layer below wraps it.
            TileSource = getTileSource();
            Layers = new ILayer[]
            {

                new TileAsyncLayer(TileSource, name: "google_h")
                {
                    SRID = SridCode
                }
            };
            // Runs only after TileSource and Layers are both assigned.
            Init();
        }

        private ICanceableTileSource getTileSource()
        {
            // Zoom levels 0 to 20, four server indices to spread requests over, and no persistent
            // cache, so every tile not held elsewhere is downloaded again through PV2GetImage.
            return new CustomHttpTileSource(new GlobalSphericalMercator(0, 20),
                    _removetileServerUrl,
                    serverN: new[] { "0", "1", "2", "3" },
                    null,
                    null,
                    persistentCache: null,
                    getTile: PV2GetImage,
                    attribution: null);

        }

        /// <summary>
        /// Never returns null: the one-byte array set below is what callers get on cancellation, on
        /// any caught exception, or when the body is empty.
        /// </summary>
        private byte[] PV2GetImage(Uri x, CancellationToken cancellationToken)
        {
            // Hier brechen wir einfach ab wenn es abgeben wird
            if (cancellationToken.IsCancellationRequested)
            {
                return new byte[1];
            }
            // Start tick for the elapsed-time log after a finished download.
            int start = Environment.TickCount;
            byte[] buf = new byte[1];
            try
            {
                Console.WriteLine("Get image from " + x);
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(x);
              

                webRequest.UseDefaultCredentials = false;
                webRequest.Proxy = WebRequest.GetSystemWebProxy();
                // Requests go through the system proxy, authenticated with the provider's
                // credentials.
                webRequest.Proxy.Credentials = Networkcredentails;

                if (webRequest != null)
                {
                    webRequest.UserAgent = UserAgent;
                    // Limits each stream read or write to 6000 ms, separate from the time taken to
                    // get the response.
                    webRequest.ReadWriteTimeout = 6000;
                    webRequest.KeepAlive = true;

                    // The response stream is decompressed on read, so the returned bytes are the
                    // raw image.
                    webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                    if (useGetAllImage)
                    {
                        //WE FORCE SYNC
                        using (WebResponse response = GetResponseSync(webRequest, cancellationToken))
                        {
                            // Cancellation is checked again after the response arrives and again
                            // after the stream opens, so a tile cancelled while waiting is
                            // discarded instead of copied.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                response.Close();
                                return new byte[1];
                            }

                            using (Stream responseStream = response.GetResponseStream())
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    response.Close();
                                    return new byte[1];
                                }

                                MemoryStream s = CopyStream(responseStream);
                                // An empty body leaves buf as the one-byte default.
                                if (s.Length > 0)
                                {
                                    buf = s.ToArray();
                                }

                            }

                            response.Close();
                        }
                    }
                    else
                    {
                        // Result blocks this thread until the task ends, and a failure surfaces as
                        // an exception caught below; this path does not check cancellation after
                        // the response.
                        using (WebResponse response = GetResponseAsync(webRequest, cancellationToken).Result)
                        {

                            using (Stream responseStream = response.GetResponseStream())
                            {

                                MemoryStream s = CopyStream(responseStream);
                                if (s.Length > 0)
                                {
                                    buf = s.ToArray();
                                }
                                

                            }

                            response.Close();
                        }
                    }

                }

                Console.WriteLine(string.Format("%d ms image downloaded from  ", Environment.TickCount - start) + x);

            }
            catch (Exception ex)
            {
                // Errors are only logged, and buf is returned as it stands.
                Console.WriteLine("image not downloaded error: " + ex.Message);
            }
            return buf;
        }


    }
}
