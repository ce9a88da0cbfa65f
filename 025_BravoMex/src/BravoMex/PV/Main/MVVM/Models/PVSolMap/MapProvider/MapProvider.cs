/*
 * Supplies the shared plumbing for map tile providers. A subclass constructor passes a provider
 * type, from which the base picks a coordinate system code and a User-Agent; the subclass then
 * fills TileSource, Layers and BoundingBox and calls Init. TileFetcher and TileFetcherSmall each
 * download one tile over HTTP through the system proxy with the shared static credentials, getting
 * the response from GetResponseSync or GetResponseAsync and buffering the body with CopyStream.
 * They return the body bytes, or a one-byte array holding 1 when the request is cancelled, the
 * body is empty or an exception other than WebException occurs. Dispose cancels and disposes the
 * async tile layers and the HTTP tile source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models.Enums;
using BruTile.Wmts;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.Infrastructure.Resources.Properties;
using System.Net;
using System.Threading;
using System.IO;
using System.Net.Http;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Subclasses must assign Layers before calling Init, because Init loops over Layers without a
    /// null check.
    /// </summary>
    public abstract class MapProvider : IDisposable
    {
        /// <summary>
        /// Static, so all provider instances share one value; every constructor overwrites it with
        /// the process default credentials, and both fetchers hand it to the proxy.
        /// </summary>
        protected static ICredentials Networkcredentails;
        #region Properties
        /// <summary>
        /// When true, TileFetcher takes the GetResponseSync path; when false, it blocks on
        /// GetResponseAsync instead.
        /// </summary>
        private bool _useDoNotTrack = true;

        public GeoAPI.Geometries.Envelope BoundingBox { get; protected set; }

        public SharpMap.Layers.ICanceableTileSource TileSource { get; protected set; }
        public SharpMap.Layers.ILayer[] Layers { get; protected set; }
        /// <summary>
        /// Set once in the constructor; it selects the User-Agent and supplies the EPSG code.
        /// </summary>
        public MapProviderType Type { get; }
        /// <summary>
        /// The srid of the provider's coordinate system
        /// </summary>
        protected int SridCode;
        /// <summary>
        /// Identification used in all tile requests
        /// </summary>
        private readonly string _userAgent;
        /// <summary>
        /// User agent to use in all tile requests
        /// </summary>
        protected string UserAgent
        {
            get { return _userAgent; }
        }

        #endregion

        #region Constructor

        protected MapProvider(MapProviderType type)
        {
            // The EPSG code mapped from the provider type; subclasses copy it into the SRID of
            // their layers.
            SridCode = (int)type.EpsgCodeType();
            Type = type;
            Networkcredentails = System.Net.CredentialCache.DefaultCredentials;

            // A provider type that matches none of these cases leaves _userAgent null.
            switch (type)
            {
                case MapProviderType.OSM:
                case MapProviderType.WaymarkedTrails:
                case MapProviderType.WaymarkedCycleTrails:
                case MapProviderType.DeepZoomMaps:
                case MapProviderType.WhiteMaps:
                case MapProviderType.HotSat:
                case MapProviderType.DarkMatter:
                case MapProviderType.WikimediaHybrid:
                    Random r = new Random();
                    // The upper bound of Random.Next is exclusive, so i falls between 95 and 119.
                    int i = r.Next(95, 120);
                    // An odd draw from 0 to 9 selects the Windows platform and an even draw
                    // selects Linux; for example, 7 gives index 0.
                    var firefoxlatestversion = "Mozilla/5.0 (" + new[] { "Windows NT 10.0; Win64; x64", "X11; Linux aarch64" }[r.Next(0, 10) % 2 == 1 ? 0 : 1]
                     + ")" + " AppleWebKit/537.36 (KHTML, like Gecko) Chrome/" + i + ".0.0.0 Safari/537.36";
					// The second candidate's Chrome version is 113 or 114.
					var firefoxCurrentversion = "Mozilla/5.0 (" + new[] { "Windows NT 10.0; Win64; x64", "X11; Linux aarch64" }[r.Next(0, 10) % 2 == 1 ? 0 : 1]
						+ ")" + " AppleWebKit/537.36 (KHTML, like Gecko) Chrome/" + r.Next(113, 115) + ".0.0.0 Safari/537.36";			var useragents = new List<string> { firefoxlatestversion, firefoxCurrentversion };
                    _userAgent = "Mozilla/5.0 (" + useragents[r.Next(useragents.Count)] + "; Android " + i + ") AppleWebKit/537.36 (KHTML, like Gecko) Chrome/" + i + ".0.0.0 Mobile Safari/537.36";
                    break;
                case MapProviderType.OpenCycleMapLandscape:
                case MapProviderType.OpenCycleMapCycle:
                case MapProviderType.OpenCycleMapTransport:
                case MapProviderType.OpenCycleMapMobile:
                case MapProviderType.Hillshading:
                case MapProviderType.GooglePhysicalMap:
                case MapProviderType.GoogleHybrid:
                case MapProviderType.Google:
                case MapProviderType.JSUrl:
                case MapProviderType.RussiaMap:
                case MapProviderType.SouthTyrol:
                    _userAgent = "Mozilla/5.0 (X11; Ubuntu; Linux x86_64; rv:95.0) Gecko/20100101 Firefox/95.0";
                    break;
                case MapProviderType.GISMap:
                case MapProviderType.GISIndoor:
                case MapProviderType.LantmaterietTopowebbGCM:
                case MapProviderType.CustomUrl:
                case MapProviderType.MapOSRSMinecraft:
                case MapProviderType.MapOSRSReal:
                    // The year is read from the local clock, so the string changes with each
                    // calendar year.
                    _userAgent = "MapTileClient-GMapControl:" + DateTime.Now.Year;
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stops any pending tile work on each TileAsyncLayer; other layer types are skipped.
        /// </summary>
        protected void Init()
        {
            foreach (var lyr in Layers)
            {
                if (lyr is SharpMap.Layers.TileAsyncLayer tal)
                {
                    tal.Cancel();
                }
            } 
        }

        /// <summary>
        /// Downloads one tile synchronously. On cancellation, on an empty body, or on any exception
        /// that is not a WebException, it returns the one-byte placeholder {1}. A WebException is
        /// replaced by a new one that carries only the resource message.
        /// </summary>
        public byte[] TileFetcher(Uri arg, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return new byte[] { 1 };
            }
            var start = Environment.TickCount;
            // The placeholder stays in place when the body has zero length.
            var r = new byte[]{ 1 };
            try
            {
                if (token.IsCancellationRequested)
                {
                    return new byte[] { 1 };
                }

                var request = WebRequest.CreateHttp(arg);
                // Only the proxy gets the shared credentials; with UseDefaultCredentials false,
                // none are sent to the tile server itself.
                request.Proxy = System.Net.WebRequest.GetSystemWebProxy();
                request.Proxy.Credentials = Networkcredentails;
                request.UseDefaultCredentials = false;

                var req = request as HttpWebRequest;
                if (req != null)
                {
                    HttpWebRequest requestKeepAlive = req;
                    requestKeepAlive.UserAgent = UserAgent;
                    // This 6000 ms limit applies to reads and writes on the response stream; the
                    // wait for GetResponse uses the request's separate Timeout.
                    requestKeepAlive.ReadWriteTimeout = 6000;
                    requestKeepAlive.KeepAlive = true;
                    // Gzip and deflate bodies are decoded before CopyStream sees them.
                    requestKeepAlive.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                    if (_useDoNotTrack)
                    {
                        using (var response = GetResponseSync(requestKeepAlive, token))
                        {
                            // The token is checked again because GetResponseSync does not throw on
                            // a late cancellation; it closes the response and returns it anyway.
                            if (token.IsCancellationRequested)
                            {
                                response.Close();
                                return new byte[] { 1 };
                            }
                            using (var stream = response.GetResponseStream())
                            {
                                if (token.IsCancellationRequested)
                                {
                                    response.Close();
                                    return new byte[] { 1 };
                                }
                                // Response streams cannot seek, so the input is not rewound.
                                using (var ms = CopyStream(stream, false))
                                {
                                    if (ms.Length > 0)
                                    {
                                        r = ms.ToArray();
                                    }
                                }
                            }
                            response.Close();
                        }
                    }
                    else
                    {
                        // Blocking on Result wraps any failure in AggregateException. Such a
                        // failure, including a WebException, reaches the general catch and yields
                        // the placeholder instead of being rethrown.
                        using (var response = GetResponseAsync(requestKeepAlive, token).Result)
                        {
                            using (var stream = response.GetResponseStream())
                            {
                                using (var ms = CopyStream(stream, false))
                                {
                                    if (ms.Length > 0)
                                    {
                                        r = ms.ToArray();
                                    }
                                }
                            }
                            response.Close();
                        }
                    }
                }
            }
            catch (OperationCanceledException ocex)
            {

            }
            catch (WebException ex)
            {
                // A timeout, an HTTP error status or a proxy failure reaches the caller as this
                // WebException. An OperationCanceledException thrown by GetResponseSync is
                // absorbed by the empty catch above.
                throw new WebException(Resources.RS_DerServerIstNichtErreichbarBitte);
            }
            catch (Exception ex)
            {

            }
            return r;
        }

        /// <summary>
        /// Синхронное получение данных с сервера
        /// </summary>
        protected WebResponse GetResponseSync(HttpWebRequest request, CancellationToken token)
        {
            // Throws OperationCanceledException before any request is sent.
            if (token.IsCancellationRequested)
                token.ThrowIfCancellationRequested();

            // Blocks until the response headers arrive or the request's Timeout expires.
            var response = request.GetResponse();
            // After a late cancellation the response is closed but still returned, so callers must
            // check the token before reading it, as both fetchers do.
            if (token.IsCancellationRequested)
            {
                response.Close();
                request.Abort();
            }

            return response;
        }

        /// <summary>
        /// Асинхронное получение данных с сервера
        /// </summary>
        protected static async System.Threading.Tasks.Task<HttpWebResponse> GetResponseAsync(HttpWebRequest request, CancellationToken ct)
        {
            try
            {
                // The registration aborts the request on cancellation, and the abort surfaces as a
                // WebException; leaving the using block removes the registration once the await
                // finishes.
                using (ct.Register(() => request.Abort(), false))
                {
                    // ConfigureAwait(false) lets the continuation run without the caller's
                    // context, which TileFetcher depends on because it blocks on Result.
                    return (HttpWebResponse)await request.GetResponseAsync().ConfigureAwait(false);
                }
            }
            catch (WebException ex)
            {
                // Converts an abort caused by the token into an OperationCanceledException;
                // genuine network errors are rethrown unchanged.
                if (ct.IsCancellationRequested)
                    throw new OperationCanceledException(ex.Message, ex, ct);
                else
                    throw;
            }
        }

        /// <summary>
        /// The caller owns and disposes the returned MemoryStream.
        /// </summary>
        protected MemoryStream CopyStream(Stream inputStream, bool SeekOriginBegin = false)
        {
            // Copies in chunks of at most 32768 bytes until Read returns 0; a 70,000-byte body
            // needs at least three reads.
            byte[] buffer = new byte[32768];
            MemoryStream ms = new MemoryStream();
            int read;
            while ((read = inputStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }
            // Rewinding the input requires a seekable stream; a non-seekable one throws
            // NotSupportedException.
            if (SeekOriginBegin)
            {
                inputStream.Seek(0, SeekOrigin.Begin);
            }
            // The output is rewound so that readers start at byte 0; ToArray ignores the position.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// Behaves like the synchronous path of TileFetcher, but sets the headers directly on the
        /// request. SouthTyrolMapProvider passes it as its tile-fetch delegate.
        /// </summary>
        public byte[] TileFetcherSmall(Uri arg, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return new byte[] { 1 };
            }
            var start = Environment.TickCount;
            var r = new byte[] { 1 };
            try
            {
                if (token.IsCancellationRequested)
                {
                    return new byte[] { 1 };
                }

                var request = WebRequest.CreateHttp(arg);
                request.Proxy = System.Net.WebRequest.GetSystemWebProxy();
                request.Proxy.Credentials = Networkcredentails;
                request.UseDefaultCredentials = false;


                request.UserAgent = UserAgent;
                request.ReadWriteTimeout = 6000;
                request.KeepAlive = true;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;


                // The same late-cancellation rechecks as in TileFetcher follow, for the same
                // reason.
                using (var response = GetResponseSync(request, token))
                {
                    if (token.IsCancellationRequested)
                    {
                        response.Close();
                        return new byte[] { 1 };
                    }
                    using (var stream = response.GetResponseStream())
                    {
                        if (token.IsCancellationRequested)
                        {
                            response.Close();
                            return new byte[] { 1 };
                        }
                        using (var ms = CopyStream(stream, false))
                        {
                            if (ms.Length > 0)
                            {
                                r = ms.ToArray();
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException ocex)
            {

            }
            catch (WebException ex)
            {
                // Same translation as in TileFetcher: only the resource message reaches the
                // caller.
                throw new WebException(Resources.RS_DerServerIstNichtErreichbarBitte);
            }
            catch (Exception ex)
            {

            }
            return r;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Layers is null when a subclass never assigned it.
            if (Layers != null)
            {
                foreach (var lyr in Layers)
                {
                    if (lyr is SharpMap.Layers.TileAsyncLayer tal)
                    {
                        tal.Cancel();
                        tal.Dispose();
                    }
                }
                // The entries become null but the array remains, so a second Dispose call finds
                // nothing to cancel.
                Array.Clear(Layers, 0, Layers.Length);
            }

            if(TileSource != null)
            {
                // Only a CustomHttpTileSource is disposed; any other tile source is just released.
                if(TileSource is SharpMap.Utilities.CustomHttpTileSource customHttpTileSource)
                    customHttpTileSource.Dispose();
                TileSource = null;
            }
        }

        #endregion
    }
}
