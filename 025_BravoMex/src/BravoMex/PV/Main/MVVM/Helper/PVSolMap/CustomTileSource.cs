/*
 * Serves map tiles from a persistent cache first, falling back to a fetch function that downloads
 * the tile at the URI built by the request. Each missing constructor argument gets a default: a
 * request that builds no URIs, an empty cache, a downloader through MapTileDownloadHelper, an
 * empty name and a new attribution.
 */
using BruTile;
using BruTile.Cache;
using BruTile.Web;
using SharpMap.Layers;
using SharpMap.Utilities;
using System;
using System.Threading;

namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    public class CustomTileSource : ICanceableTileSource, ICanceableTileProvider, IRequest
    {
        private readonly Func<Uri, CancellationToken, byte[]> _tileFetcher;

        private readonly IRequest _request;

        private IPersistentCache<byte[]> _persistentCache;
        private readonly ITileSchema _schema;
        private string _name;
        private Attribution _attribution;
        public CustomTileSource(ITileSchema tileSchema, IRequest request, Func<Uri, CancellationToken, byte[]> tileFetcher = null,
            string name = null, IPersistentCache<byte[]> persistentCache = null, Attribution attribution = null)
        {
            // With the default NullRequest, GetUri and any uncached GetTile throw
            // NotSupportedException, so a real request is needed to fetch tiles.
            _request = request ?? new NullRequest();
            PersistentCache = persistentCache ?? new NullCache();
            _tileFetcher = tileFetcher ?? ((Func<Uri, CancellationToken, byte[]>)((u, token) => new MapTileDownloadHelper().GetImageFromUrl(u, token)));
            _schema = tileSchema;
            Name = name ?? string.Empty;
            Attribution = attribution ?? new Attribution();
        }

        /// <summary>
        /// Settable after construction, so later GetTile calls use the new cache.
        /// </summary>
        public IPersistentCache<byte[]> PersistentCache { get => _persistentCache; set => _persistentCache = value; }

        public Uri GetUri(TileInfo tileInfo)
        {
            return _request.GetUri(tileInfo);
        }
        public ITileSchema Schema => _schema;

        public string Name { get => _name; set => _name = value; }
        public Attribution Attribution { get => _attribution; set => _attribution = value; }

        public byte[] GetTile(TileInfo tileInfo, CancellationToken token)
        {
            var bytes = PersistentCache.Find(tileInfo.Index);
            if (bytes != null) return bytes;
            bytes = _tileFetcher(_request.GetUri(tileInfo), token);
            // Only non-null results are cached; a null from the fetcher is returned as is and
            // fetched again on the next call.
            if (bytes != null) PersistentCache.Add(tileInfo.Index, bytes);
            return bytes;
        }
    }
}
