/*
 * Sets up a map provider with two tile layers, a base and an overlay, both taken from the same
 * WMTS capabilities document. LoadTileSource downloads and parses that document once per layer.
 * The constructor sets TileSource to the base source, fixes BoundingBox, wraps both sources in
 * TileAsyncLayer instances that share SridCode, and then calls Init. Any exception along the way
 * is written to the console and rethrown. FetchTile downloads the tiles; it forces HTTPS and
 * reports cancellation, empty bodies and errors as a one-byte array.
 */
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
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using BruTile;

public class ViennaMapProvider : MapProvider
{
    private readonly string
        _baseLayerName;

    private readonly string
        _overlayLayerName;

    private readonly string
        _capabilitiesUrl;

    public ViennaMapProvider() : base(MapProviderType.Vienna)
    {
        _baseLayerName = k("<RSAKeyValue><Modulus>rJ1Z2UfrrHOjZO9bc3VfEX8J9Dc+Bl2XdHDgRTJ0kvPf6d1dAZ21Dx/69O+SwwJIDHEPZrTwvvTcQVPI6o88LGIdXngQVdgNqobryiUvAnlatqo/SfbF7sx8iarDf50x/aP6OVwBIkFZWDEPKzLHHhtocYaVf9SITJ8XxQ4Ca2E=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        _overlayLayerName = k("<RSAKeyValue><Modulus>771OB9cBWYwF7bpdt3wGc9fXaZ+86xFmExf5NPi/+OofX9/I3QuZD8hwj10FxyeKr0/MhrtnSwWQuT6WGqhbSTCgCzonmvCqgJc3X+7rgAKpSz5GG24F5tYdDyXtsQCUJB4=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        _capabilitiesUrl = k("<RSAKeyValue><Modulus>pwwjDeACASUJJ8X/CjN32oaSTncKBMiEIgF+EHoGoWg9TO1NW6Qg/ZKubiw9am0+iQ49tPNqk5HAwRpM5c85aRqU7OV3ipfU2Q8rCJ3YLmV/5/Q7Aky4qOPUCGmKllF3H3k=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        try
        {
            TileSource = LoadTileSource(_capabilitiesUrl, _baseLayerName);
            // Envelope takes x1, x2, y1, y2, so this box spans x from 1800036.17 to 1845677.16 and
            // y from 6123507.42 to 6161931.72, about 45641 by 38424 units.
            BoundingBox = new Envelope(1800036.1661272338,
                1845677.1573524831,
                6123507.424977483,
                6161931.724216556);
            // This is a second, separate download of the same document, with the overlay chosen by
            // _overlayLayerName. If it fails, the constructor throws before Layers and Init are
            // set.
            ICanceableTileSource overlayServiceUriSource = LoadTileSource(_capabilitiesUrl, _overlayLayerName);
            Layers = new[]
            {
                new TileAsyncLayer(TileSource, k("<RSAKeyValue><Modulus>kNvDTOrgeQ5ueRR1TuW1u+lfe3UZJk+p5ZSvdoT8AHA+IHzdKjUkl3Qxvk2iw8s28ciOv25fG4WE+1jfEJJJmoJ7ti7DH2cZ4258JvMAnSIZo2nXa37d4mkwdb/rHU/4Sgk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"))
                {
                    SRID = SridCode
                },
                new TileAsyncLayer(overlayServiceUriSource, k("<RSAKeyValue><Modulus>4YikRIRdVaAdGOCas9WQqBednbQwq+I68BxYUHzXSKE5cSmOoQ0hTJS1kwVYDrl6cWshJ11BLFBBr6i4SUTP9ZtC5331hxlPZ5j4pkQ7pZpfrPBOsCcVoLkjwOlBaPyZMYGkOL/Eh1fOSBchIMNTUL+BSe9hvIWvc8345g6UvIc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"))
                {
                    SRID = SridCode
                }
            };
            Init();
        }
        catch (Exception ex)
        {
            // The exception is logged and rethrown unchanged, so construction still fails.
            Console.WriteLine(ex);
            throw;
        }
    }

    /// <summary>
    /// Blocks on GetResponseAsync().Result and parses the stream, giving FetchTile to each parsed
    /// source as its tile fetcher. Returns the first source named layername whose Srs text contains
    /// SridCode; First throws InvalidOperationException if none matches, and a failed download
    /// throws AggregateException.
    /// </summary>
    private ICanceableTileSource LoadTileSource(string url, string layername)
    {
        var request = WebRequest.Create(new Uri(ServerHost.RedirectMap(url)));
        var proxy = WebRequest.GetSystemWebProxy();
        proxy.Credentials = Networkcredentails;
        request.Proxy = proxy;
        var responseTask = request.GetResponseAsync();
        ICanceableTileSource customSource;
        using (Stream stream = responseTask.Result.GetResponseStream())
        {
            IEnumerable<CustomHttpTileSource> tileSources = CustomWmtsParser.Parse(stream, FetchTile);
            customSource = tileSources.First(source
                =>
                source.Name == layername
                &&
                source.Schema.Srs.Contains(SridCode.ToString()));
        }

        return customSource;
    }

    private byte[] FetchTile(Uri uri, CancellationToken token)
    {
       // UriBuilder replaces the scheme with https and the port with 443 but keeps host, path and
       // query, so a URI that arrives as http is still fetched over HTTPS.
       var uriBuilder = new UriBuilder(uri)
        {
            Scheme = Uri.UriSchemeHttps,
            Port = 443
        };
        var url = uriBuilder.ToString();
        // One-byte default, returned on cancellation, on an empty body, or when anything inside
        // the try throws.
        byte[] tileData = new byte[1];
        if (token.IsCancellationRequested)
        {
            return new byte[1];
        }

        try
        {
            var webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.UseDefaultCredentials = false;
            webRequest.Proxy = WebRequest.GetSystemWebProxy();
            webRequest.Proxy.Credentials = Networkcredentails;

            // Cancellation is checked before sending, after the response and after the stream
            // opens. Each check returns a one-byte array instead of tile data.
            if (token.IsCancellationRequested)
            {
                return new byte[1];
            }

            webRequest.UserAgent = UserAgent;
            webRequest.ReadWriteTimeout = 6000;
            webRequest.KeepAlive = true;
            webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            using (WebResponse response = GetResponseSync(webRequest, token))
            {
                if (token.IsCancellationRequested)
                {
                    response.Close();
                    return new byte[1];
                }

                using (Stream tileStream = response.GetResponseStream())
                {
                    if (token.IsCancellationRequested)
                    {
                        response.Close();
                        return new byte[1];
                    }

                    // Only a non-empty copy replaces tileData, so an empty body still yields one
                    // byte.
                    var memoryStream = CopyStream(tileStream, false);

                    if (memoryStream.Length > 0L)
                    {
                        tileData = memoryStream.ToArray();
                    }
                }

                response.Close();
            }
        }
        catch (Exception)
        {
        }

        return tileData;
    }
}
