// Stand-in for GMap.NET's core: points, the tile system's ground resolution, the access mode,
// the geocoder status and the tile providers (web-mercator URL templates; the host can be
// replaced by the setting MapTileServerHost so that runs point at a tile server on this machine).
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public struct GPoint
    {
        public GPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }
        public long Y { get; set; }
    }

    public enum AccessMode
    {
        ServerOnly,
        ServerAndCache,
        CacheOnly
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
        MousePositionWithoutCenter,
        ViewCenter
    }

    public enum GeoCoderStatusCode
    {
        Unknow,
        G_GEO_SUCCESS,
        G_GEO_SERVER_ERROR,
        G_GEO_UNKNOWN_ADDRESS
    }

    public static class TileSystem
    {
        const double EarthRadius = 6378137;

        /// <summary>Metres per pixel at the latitude and zoom level (256 pixel tiles).</summary>
        public static double GroundResolution(double latitude, int levelOfDetail) =>
            Math.Cos(latitude * Math.PI / 180) * 2 * Math.PI * EarthRadius / (256L << levelOfDetail);
    }

    /// <summary>The tile cache manager; tiles are kept in memory by each control only.</summary>
    public class GMaps
    {
        public static GMaps Instance { get; } = new GMaps();

        public AccessMode Mode { get; set; } = AccessMode.ServerAndCache;

        internal event Action CachingCancelled;

        public void CancelTileCaching()
        {
            CachingCancelled?.Invoke();
        }
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        int _server;

        protected GMapProvider(string name, string urlTemplate, string refererUrl)
        {
            Name = name;
            UrlTemplate = urlTemplate;
            RefererUrl = refererUrl;
        }

        public static IWebProxy WebProxy { get; set; }

        public string Name { get; }

        public string RefererUrl { get; set; }

        protected string UrlTemplate { get; }

        /// <summary>The tile's URL: {x} {y} {z}, {q} quadkey, {s} server 0-3; the host from MapTileServerHost if set.</summary>
        internal Uri TileUri(long x, long y, int zoom)
        {
            var quadKey = new StringBuilder();
            for (int i = zoom; i > 0; i--)
            {
                long mask = 1L << (i - 1);
                quadKey.Append(((x & mask) != 0 ? 1 : 0) + ((y & mask) != 0 ? 2 : 0));
            }

            string url = UrlTemplate.Replace("{x}", x.ToString(CultureInfo.InvariantCulture))
                .Replace("{y}", y.ToString(CultureInfo.InvariantCulture))
                .Replace("{z}", zoom.ToString(CultureInfo.InvariantCulture))
                .Replace("{q}", quadKey.ToString())
                .Replace("{s}", (_server++ % 4).ToString(CultureInfo.InvariantCulture));
            return WithHost(url);
        }

        internal static Uri WithHost(string url)
        {
            string host = ConfigurationManager.AppSettings["MapTileServerHost"] ?? Environment.GetEnvironmentVariable("MapTileServerHost");
            var uri = new Uri(url);
            return string.IsNullOrEmpty(host) ? uri : new Uri(new Uri(host.TrimEnd('/') + "/"), uri.PathAndQuery.TrimStart('/'));
        }

        internal byte[] GetTileBytes(long x, long y, int zoom)
        {
            var request = (HttpWebRequest)WebRequest.Create(TileUri(x, y, zoom));
            if (WebProxy != null)
            {
                request.Proxy = WebProxy;
            }

            request.Referer = RefererUrl;
            request.UserAgent = "GMap.NET stand-in";
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public override string ToString() => Name;
    }

    public class OpenStreetMapProvider : GMapProvider
    {
        OpenStreetMapProvider()
            : base("OpenStreetMap", "https://tile.openstreetmap.org/{z}/{x}/{y}.png", "https://www.openstreetmap.org/")
        {
        }

        public static OpenStreetMapProvider Instance { get; } = new OpenStreetMapProvider();
    }

    public class GoogleMapProvider : GMapProvider
    {
        protected GoogleMapProvider(string name, string layer)
            : base(name, "https://mt{s}.google.com/vt/lyrs=" + layer + "&x={x}&y={y}&z={z}", "https://maps.google.com/")
        {
        }

        GoogleMapProvider()
            : this("GoogleMap", "m")
        {
        }

        public static GoogleMapProvider Instance { get; } = new GoogleMapProvider();
    }

    public class GoogleSatelliteMapProvider : GoogleMapProvider
    {
        GoogleSatelliteMapProvider()
            : base("GoogleSatelliteMap", "s")
        {
        }

        public static new GoogleSatelliteMapProvider Instance { get; } = new GoogleSatelliteMapProvider();
    }

    public class GoogleHybridMapProvider : GoogleMapProvider
    {
        GoogleHybridMapProvider()
            : base("GoogleHybridMap", "y")
        {
        }

        public static new GoogleHybridMapProvider Instance { get; } = new GoogleHybridMapProvider();
    }

    public class BingMapProvider : GMapProvider
    {
        protected BingMapProvider(string name, string kind, string extension)
            : base(name, "https://ecn.t{s}.tiles.virtualearth.net/tiles/" + kind + "{q}." + extension + "?g=1", "https://www.bing.com/maps/")
        {
        }

        BingMapProvider()
            : this("BingMap", "r", "png")
        {
        }

        public static BingMapProvider Instance { get; } = new BingMapProvider();

        /// <summary>The key of the Bing maps account (kept; the tile URLs need none).</summary>
        public string ClientKey { get; set; }
    }

    public class BingSatelliteMapProvider : BingMapProvider
    {
        BingSatelliteMapProvider()
            : base("BingSatelliteMap", "a", "jpeg")
        {
        }

        public static new BingSatelliteMapProvider Instance { get; } = new BingSatelliteMapProvider();
    }
}
