// Stand-in for SharpMap.Utilities' CustomHttpTileSource: a cancellable HTTP tile source whose
// tile URLs come from a BruTile request (URL template or WMTS resource URLs, host from the
// setting MapTileServerHost) and whose tiles come from the caller's fetcher, through its cache.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using BruTile;
using BruTile.Cache;
using BruTile.Web;
using SharpMap.Layers;

namespace SharpMap.Utilities
{
    /// <summary>
    /// Serves tile bytes by tile index from the persistent cache, falling back on a miss to the
    /// fetcher (a WebClient download when none is given) on the URI the request builds; fetched
    /// bytes that are not null, with no cancellation requested, are added to the cache. Dispose
    /// replaces the cache with a NullCache.
    /// </summary>
    public class CustomHttpTileSource : ICanceableTileSource, IRequest, IDisposable
    {
        readonly IRequest _request;
        readonly Func<Uri, CancellationToken, byte[]> _fetcher;

        public CustomHttpTileSource(ITileSchema tileSchema, string urlFormatter, IEnumerable<string> serverNodes = null,
            string apiKey = null, string name = null, IPersistentCache<byte[]> persistentCache = null,
            Func<Uri, CancellationToken, byte[]> tileFetcher = null, Attribution attribution = null)
            : this(tileSchema, new BasicRequest(urlFormatter, serverNodes, apiKey), name, persistentCache, tileFetcher, attribution)
        {
        }

        public CustomHttpTileSource(ITileSchema tileSchema, string urlFormatter, string[] serverN, string apiKey, string name,
            IPersistentCache<byte[]> persistentCache, Func<Uri, CancellationToken, byte[]> getTile, Attribution attribution)
            : this(tileSchema, new BasicRequest(urlFormatter, serverN, apiKey), name, persistentCache, getTile, attribution)
        {
        }

        public CustomHttpTileSource(ITileSchema tileSchema, IRequest request, string name = null,
            IPersistentCache<byte[]> persistentCache = null, Func<Uri, CancellationToken, byte[]> tileFetcher = null,
            Attribution attribution = null)
        {
            Schema = tileSchema;
            _request = request;
            Name = name ?? string.Empty;
            PersistentCache = persistentCache ?? new NullCache();
            _fetcher = tileFetcher ?? Download;
            Attribution = attribution ?? new Attribution();
        }

        public ITileSchema Schema { get; }
        public string Name { get; }
        public Attribution Attribution { get; }
        public IPersistentCache<byte[]> PersistentCache { get; private set; }

        public Uri GetUri(TileInfo tileInfo) => _request.GetUri(tileInfo);

        public byte[] GetTile(TileInfo tileInfo, CancellationToken token)
        {
            byte[] bytes = PersistentCache.Find(tileInfo.Index);
            if (bytes != null)
            {
                return bytes;
            }

            bytes = _fetcher(_request.GetUri(tileInfo), token);
            if (bytes != null && !token.IsCancellationRequested)
            {
                PersistentCache.Add(tileInfo.Index, bytes);
            }

            return bytes;
        }

        static byte[] Download(Uri uri, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            using (var client = new WebClient())
            using (token.Register(client.CancelAsync))
            {
                return client.DownloadData(uri);
            }
        }

        public void Dispose()
        {
            PersistentCache = new NullCache();
        }
    }
}
