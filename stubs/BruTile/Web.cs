// Stand-in for BruTile.Web, .Wmts and .Cache: tile requests that build the tile URL from a
// template (or WMTS resource URLs) with the server's host taken from the setting
// MapTileServerHost, and the caches the map code passes.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Text;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SharpMap")]

namespace BruTile.Web
{
    public interface IRequest
    {
        Uri GetUri(TileInfo info);
    }

    /// <summary>
    /// The tile server's host: the app setting or environment variable MapTileServerHost (e.g.
    /// "http://127.0.0.1:8080") replaces scheme, host and port of every tile URL, and completes one
    /// that names no host. Without it, URLs stay as built.
    /// </summary>
    internal static class ServerHost
    {
        internal static string Setting =>
            ConfigurationManager.AppSettings["MapTileServerHost"] ?? Environment.GetEnvironmentVariable("MapTileServerHost");

        internal static Uri Apply(string url)
        {
            string host = Setting;
            if (string.IsNullOrEmpty(host))
            {
                return new Uri(url, UriKind.RelativeOrAbsolute);
            }

            var baseUri = new Uri(host.TrimEnd('/') + "/");
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri absolute) && (absolute.Scheme == "http" || absolute.Scheme == "https"))
            {
                return new Uri(baseUri, absolute.PathAndQuery.TrimStart('/'));
            }

            return new Uri(baseUri, url.TrimStart('/'));
        }
    }

    /// <summary>A URL template with {x} {y} {z} (or {0}), {s} server node, {switch:a,b} and {q} quadkey, {k} api key.</summary>
    public class BasicRequest : IRequest
    {
        readonly string _urlFormatter;
        readonly List<string> _serverNodes;
        readonly string _apiKey;
        int _nodeCounter;

        public BasicRequest(string urlFormatter, IEnumerable<string> serverNodes = null, string apiKey = null)
        {
            _urlFormatter = urlFormatter;
            _serverNodes = serverNodes?.ToList() ?? new List<string>();
            _apiKey = apiKey;
        }

        public Uri GetUri(TileInfo info)
        {
            var url = new StringBuilder(_urlFormatter);
            int start = _urlFormatter.IndexOf("{switch:", StringComparison.Ordinal);
            if (start >= 0)
            {
                int end = _urlFormatter.IndexOf('}', start);
                string[] nodes = _urlFormatter.Substring(start + 8, end - start - 8).Split(',');
                url.Replace(_urlFormatter.Substring(start, end - start + 1), nodes[_nodeCounter++ % nodes.Length]);
            }

            url.Replace("{x}", info.Index.Col.ToString(CultureInfo.InvariantCulture));
            url.Replace("{X}", info.Index.Col.ToString(CultureInfo.InvariantCulture));
            url.Replace("{y}", info.Index.Row.ToString(CultureInfo.InvariantCulture));
            url.Replace("{Y}", info.Index.Row.ToString(CultureInfo.InvariantCulture));
            url.Replace("{z}", info.Index.Level.ToString(CultureInfo.InvariantCulture));
            url.Replace("{Z}", info.Index.Level.ToString(CultureInfo.InvariantCulture));
            url.Replace("{0}", info.Index.Level.ToString(CultureInfo.InvariantCulture));
            url.Replace("{q}", QuadKey(info.Index));
            url.Replace("{k}", _apiKey ?? string.Empty);
            if (_serverNodes.Count > 0)
            {
                url.Replace("{s}", _serverNodes[_nodeCounter++ % _serverNodes.Count]);
            }

            // Unlike BruTile's BasicRequest, which returns the filled template as the URI, here
            // the URL goes through ServerHost.Apply, so a MapTileServerHost setting sends every
            // tile request to that host instead.
            return ServerHost.Apply(url.ToString());
        }

        static string QuadKey(TileIndex index)
        {
            var key = new StringBuilder();
            for (int i = index.Level; i > 0; i--)
            {
                int digit = 0;
                int mask = 1 << (i - 1);
                if ((index.Col & mask) != 0) digit++;
                if ((index.Row & mask) != 0) digit += 2;
                key.Append(digit);
            }

            return key.ToString();
        }
    }
}

namespace BruTile.Cache
{
    public interface ITileCache<T>
    {
        void Add(TileIndex index, T tile);
        T Find(TileIndex index);
    }

    public interface IPersistentCache<T> : ITileCache<T>
    {
    }

    /// <summary>A cache that keeps nothing.</summary>
    public class NullCache : IPersistentCache<byte[]>
    {
        public void Add(TileIndex index, byte[] tile)
        {
        }

        public byte[] Find(TileIndex index) => null;
    }
}

namespace BruTile.Wmts.Generated
{
    public enum URLTemplateTypeResourceType
    {
        tile,
        FeatureInfo
    }
}

namespace BruTile.Wmts
{
    using BruTile.Web;
    using BruTile.Wmts.Generated;

    public enum BoundingBoxAxisOrderInterpretation
    {
        Natural,
        Geographic,
        CRS
    }

    public class ResourceUrl
    {
        public string Format { get; set; }
        public URLTemplateTypeResourceType ResourceType { get; set; }
        public string Template { get; set; }
    }

    public struct CrsIdentifier
    {
        public CrsIdentifier(string authority, string version, string identifier)
        {
            Authority = authority;
            Version = version;
            Identifier = identifier;
        }

        public string Authority { get; }
        public string Version { get; }
        public string Identifier { get; }

        /// <summary>Reads "EPSG:25832" or "urn:ogc:def:crs:EPSG:6.18:3:3857".</summary>
        public static bool TryParse(string crs, out CrsIdentifier crsIdentifier)
        {
            crsIdentifier = default;
            if (string.IsNullOrEmpty(crs))
            {
                return false;
            }

            string[] parts = crs.Split(':');
            if (parts.Length == 2)
            {
                crsIdentifier = new CrsIdentifier(parts[0], string.Empty, parts[1]);
                return true;
            }

            if (parts.Length >= 6 && parts[0].Equals("urn", StringComparison.OrdinalIgnoreCase))
            {
                crsIdentifier = new CrsIdentifier(parts[4], parts[5], parts[parts.Length - 1]);
                return true;
            }

            return false;
        }

        public override string ToString() => Authority + ":" + Identifier;
    }

    /// <summary>Fills the WMTS resource URL template ({TileMatrix}, {TileRow}, {TileCol}) of a tile.</summary>
    public class WmtsRequest : IRequest
    {
        readonly List<ResourceUrl> _resourceUrls;
        readonly IDictionary<int, string> _levelToIdentifier;
        int _resourceUrlCounter;

        public WmtsRequest(IEnumerable<ResourceUrl> resourceUrls, IDictionary<int, string> levelToIdentifier = null)
        {
            _resourceUrls = resourceUrls.ToList();
            _levelToIdentifier = levelToIdentifier;
        }

        public Uri GetUri(TileInfo info)
        {
            ResourceUrl resource = _resourceUrls[_resourceUrlCounter++ % _resourceUrls.Count];
            string level = _levelToIdentifier != null && _levelToIdentifier.TryGetValue(info.Index.Level, out string id)
                ? id
                : info.Index.Level.ToString(CultureInfo.InvariantCulture);
            var url = new StringBuilder(resource.Template);
            url.Replace("{TileMatrix}", level);
            url.Replace("{TileRow}", info.Index.Row.ToString(CultureInfo.InvariantCulture));
            url.Replace("{TileCol}", info.Index.Col.ToString(CultureInfo.InvariantCulture));
            // As in BasicRequest, and unlike BruTile's WmtsRequest, the filled template is
            // rehosted by ServerHost.Apply.
            return ServerHost.Apply(url.ToString());
        }
    }
}
