/*
 * Sets up a single-layer map provider whose tile source comes from a downloaded WMTS capabilities
 * document. The constructor fixes BoundingBox from two corners, calls LoadTileSource to pick the
 * layer named _layerName in the SridCode system, wraps it in one TileAsyncLayer and calls Init.
 * OwnFetcher downloads each tile, logging the URL before the request and the elapsed milliseconds
 * afterwards, and returns a one-byte array on cancellation, an empty body or an error. Its
 * blocking path goes through GetResponseSync, which aborts the request on late cancellation but
 * still returns the response.
 */
using System.IO;
using System.IO.Compression;
using BruTile.Cache;
using BruTile.Wmts;
using BruTile.Wmts.Generated;
using GeoAPI.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.Helper;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;
using static BravoMex.PV.Main.MVVM.Models.PVSolMap.Helper.RSACryptFObfuscation;


namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using BruTile;

public class WebAtlasGermanyMapProvider : MapProvider
{
    /// <summary>
    /// With _upperRight it spans 1671684.34 − 666654.37 = 1005029.97 units in x and 7358587.66 −
    /// 5991588.29 = 1366999.37 in y.
    /// </summary>
    private readonly Coordinate
        _lowerLeft;

    private readonly Coordinate
        _upperRight;

    private readonly string
        _layerName;

    private readonly string
        _capabilitiesUrl;

    /// <summary>
    /// Chooses OwnFetcher's path. The constructor sets it to true, so tiles go through
    /// GetResponseSync and the token checks around it. When false, OwnFetcher instead blocks on
    /// GetResponseAsync(...).Result and checks no token after the call.
    /// </summary>
    private bool
        _synchronous;

    public WebAtlasGermanyMapProvider() : base(MapProviderType.WebAtlasGermany)
    {
        _lowerLeft = new Coordinate(666654.37, 5991588.29);
        _upperRight = new Coordinate(1671684.34, 7358587.66);
        _layerName = k("<RSAKeyValue><Modulus>1v2BYKxQaScOhPjnpcT0J7hNu0t806E7LaMenktWWgGPe5XqA0nJ9Lng8JG6Q9FAfmBBK5eG41JOzFW41RUYM6Gi6+5L3c1Lv2XiqWSTEbRG60V9ePX7TnnzvdRoax3gHs2oNZKtiOOY8Vq28NbNZcI54dGcgiWJKbsqqXuFCdc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        _capabilitiesUrl = k("<RSAKeyValue><Modulus>0DGcfYFMwEvVP7IZwDxgZJc8sJbCVjxoazH29CbvOPm2A0cM89PAE+fhetaHx7spmRP9wxV8mhIi/gd/aecoiAW6ynFgXPcirIhswpQiubUWihVy1hiA0FtVDt6P7/NoQ5Zm8BctCOeuspfp3Ww8/yKmsH/2lxZt6K0yoVm/+l8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        _synchronous = true;

        BoundingBox = new Envelope(_lowerLeft, _upperRight);
        // LoadTileSource blocks until the capabilities document is parsed, so construction fails
        // with its exception if the download fails or no layer matches.
        TileSource = LoadTileSource(_capabilitiesUrl, _layerName);
        Layers = new[]
        {
        new TileAsyncLayer(TileSource, k("<RSAKeyValue><Modulus>mfN7MplnV2IOA8h+SU9sd7teBK11+mIy1EJEqtAcOqTUrbrsJTOIN7an+X6bNlJADH3wSUEtBzR1zDa9LpO2R976kuOt7zc0kYYJaiTv8Xnp2ChiVfKo7e2cnKWPoooFlB2NZu80+icha0DfEaqeC55BBJopAuttjof/uKAkNdM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"))
            {
                SRID = SridCode,
            }
        };
        Init();
    }


    /// <summary>
    /// Blocks on GetResponseAsync().Result, so a failed download throws AggregateException. Returns
    /// the first parsed source whose Name is layername and whose Srs text contains SridCode; First
    /// throws InvalidOperationException if none does. OwnFetcher is handed to each parsed source as
    /// its tile fetcher.
    /// </summary>
    private ICanceableTileSource LoadTileSource(string url, string layername)
    {
        int started = Environment.TickCount;

        WebRequest request = WebRequest.Create(new Uri(ServerHost.RedirectMap(url)));
        var proxy = WebRequest.GetSystemWebProxy();
        proxy.Credentials = Networkcredentails;
        request.Proxy = proxy;
        Task<WebResponse> responseTask = request.GetResponseAsync();
        ICanceableTileSource customSource;
        using (Stream stream = responseTask.Result.GetResponseStream())
        {
            IEnumerable<CustomHttpTileSource> tileSources = CustomWmtsParser.Parse(stream, OwnFetcher);
            customSource = tileSources.First(s => s.Name == layername && s.Schema.Srs.Contains(SridCode.ToString()));
        }

        return customSource;
    }


    /// <summary>
    /// A one-byte buffer is returned in four cases: cancellation before the request, cancellation
    /// after the response or stream opens on the synchronous path, an empty body, or any exception
    /// inside the try.
    /// </summary>
    public byte[] OwnFetcher(Uri arg, CancellationToken token)
    {
        if (token.IsCancellationRequested)
        {
            return new byte[1];
        }

        // Environment.TickCount counts milliseconds, so TickCount − started in the final log line
        // is the download time. Unchecked int subtraction keeps that difference correct across the
        // counter's wrap for short spans.
        int started = Environment.TickCount;
        byte[] buffer = new byte[1];
        try
        {
            Console.WriteLine(k("<RSAKeyValue><Modulus>zRR9Tl3QJi8LTjtARJRbL6BjlddchxkZtnP8iku51gps6+e/n8jYaJPYre5W/p7yIJDb/UXGphQrTMJ5SM4q5kUaq8peOr3CpN0GrCcINguVgNed6Ruirj9fZOYJ3ZylbijCc3RtDj2eiNj4Un8ROfOvg0y9D8h50os3tc6F6pE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") + arg);
            var myHttpWebRequest = (HttpWebRequest)WebRequest.Create(arg);
            myHttpWebRequest.UseDefaultCredentials = false;
            myHttpWebRequest.Proxy = WebRequest.GetSystemWebProxy();
            myHttpWebRequest.Proxy.Credentials = Networkcredentails;
            if (myHttpWebRequest != null)
            {
                var webRequest = myHttpWebRequest;
                webRequest.UserAgent = UserAgent;
                webRequest.ReadWriteTimeout = 6000;
                webRequest.KeepAlive = true;
                webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                if (_synchronous)
                {
                    using (WebResponse response = GetResponseSync(webRequest, token))
                    {
                        if (token.IsCancellationRequested)
                        {
                            response.Close();
                            return new byte[1];
                        }

                        using (Stream stream = response.GetResponseStream())
                        {
                            if (token.IsCancellationRequested)
                            {
                                response.Close();
                                return new byte[1];
                            }

                            var memoryStream = CopyStream(stream, false);

                            if (memoryStream.Length > 0L)
                            {
                                buffer = memoryStream.ToArray();
                            }
                        }

                        response.Close();
                    }
                }
                else
                {
                    // This path waits on the task's Result, so a fault arrives as an
                    // AggregateException. The catch below swallows it like any other error.
                    using (WebResponse response = GetResponseAsync(webRequest, token).Result)
                    {
                        using (var stream = response.GetResponseStream())
                        {
                            var memoryStream = CopyStream(stream, false);

                            if (memoryStream.Length > 0L)
                            {
                                buffer = memoryStream.ToArray();
                            }
                        }

                        response.Close();
                    }
                }
            }

            // The first format argument is the elapsed milliseconds, and the URL is appended after
            // formatting. This line runs only when none of the earlier returns was taken.
            Console.WriteLine(string.Format(k("<RSAKeyValue><Modulus>4YikRIRdVaAdGOCas9WQqBednbQwq+I68BxYUHzXSKE5cSmOoQ0hTJS1kwVYDrl6cWshJ11BLFBBr6i4SUTP9ZtC5331hxlPZ5j4pkQ7pZpfrPBOsCcVoLkjwOlBaPyZMYGkOL/Eh1fOSBchIMNTUL+BSe9hvIWvc8345g6UvIc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"), Environment.TickCount - started) + arg);
        }
        catch (Exception)
        {
        }

        return buffer;
    }

    /// <summary>
    /// There is no check before sending, so the request always goes out. If the token is cancelled
    /// afterwards, the URI is logged and the request aborted, but the response is still returned.
    /// OwnFetcher then closes it and returns a one-byte array through its own token check.
    /// </summary>
    private WebResponse GetResponseSync(HttpWebRequest request, CancellationToken token)
    {
        WebResponse result = request.GetResponse();
        if (token.IsCancellationRequested)
        {
            Console.WriteLine(k("<RSAKeyValue><Modulus>4YikRIRdVaAdGOCas9WQqBednbQwq+I68BxYUHzXSKE5cSmOoQ0hTJS1kwVYDrl6cWshJ11BLFBBr6i4SUTP9ZtC5331hxlPZ5j4pkQ7pZpfrPBOsCcVoLkjwOlBaPyZMYGkOL/Eh1fOSBchIMNTUL+BSe9hvIWvc8345g6UvIc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>") + request.RequestUri);
            request.Abort();
        }

        return result;
    }
}
