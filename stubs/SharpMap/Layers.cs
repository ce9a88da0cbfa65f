// Stand-in for SharpMap.Layers (with the cancellable tile extensions the map code uses): the
// layer base, the tile layer that fetches its tiles in the background from a tile source, and
// the vector layer that draws point geometries with a symbol.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BruTile;
using GeoAPI.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Rendering.Symbolizer;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public interface ILayer
    {
        bool Enabled { get; set; }
        Envelope Envelope { get; }

        void Render(Graphics g, Map map);
    }

    public abstract class Layer : ILayer
    {
        protected Layer(string layerName)
        {
            LayerName = layerName;
        }

        public string LayerName { get; set; }
        public bool Enabled { get; set; } = true;
        public int SRID { get; set; }
        public int TargetSRID { get; set; }
        public abstract Envelope Envelope { get; }

        public abstract void Render(Graphics g, Map map);

        public override string ToString() => LayerName;
    }

    /// <summary>A tile provider whose fetch can be cancelled.</summary>
    public interface ICanceableTileProvider
    {
        byte[] GetTile(TileInfo tileInfo, CancellationToken token);
    }

    /// <summary>A tile source whose tiles are fetched through a cancellable GetTile only.</summary>
    public interface ICanceableTileSource : ICanceableTileProvider
    {
        ITileSchema Schema { get; }
        string Name { get; }
        Attribution Attribution { get; }
    }

    public delegate void DownloadProgressHandler(int remaining);

    public interface ITileAsyncLayer
    {
        /// <summary>Raised as each tile download ends, with the number still pending.</summary>
        event DownloadProgressHandler DownloadProgressChanged;

        int NumPendingDownloads { get; }
    }

    /// <summary>
    /// Draws the tiles of the nearest level that cover the map's view; tiles not yet held are
    /// fetched in the background and drawn on the next render.
    /// </summary>
    public class TileAsyncLayer : Layer, ITileAsyncLayer, IDisposable
    {
        readonly ICanceableTileSource _source;
        readonly Dictionary<TileIndex, Bitmap> _tiles = new Dictionary<TileIndex, Bitmap>();
        readonly HashSet<TileIndex> _pending = new HashSet<TileIndex>();
        CancellationTokenSource _cancel = new CancellationTokenSource();

        public TileAsyncLayer(ICanceableTileSource tileSource, string name)
            : base(name)
        {
            _source = tileSource;
        }

        public event DownloadProgressHandler DownloadProgressChanged;

        public int NumPendingDownloads
        {
            get
            {
                lock (_pending)
                {
                    return _pending.Count;
                }
            }
        }

        public override Envelope Envelope
        {
            get
            {
                Extent e = _source.Schema.Extent;
                return new Envelope(e.MinX, e.MaxX, e.MinY, e.MaxY);
            }
        }

        public void Cancel()
        {
            CancellationTokenSource old = Interlocked.Exchange(ref _cancel, new CancellationTokenSource());
            old.Cancel();
            lock (_pending)
            {
                _pending.Clear();
            }
        }

        public override void Render(Graphics g, Map map)
        {
            foreach (TileInfo info in TilesInView(map))
            {
                Bitmap tile;
                lock (_tiles)
                {
                    _tiles.TryGetValue(info.Index, out tile);
                }

                if (tile != null)
                {
                    Draw(g, map, info, tile);
                }
                else
                {
                    Fetch(info);
                }
            }
        }

        /// <summary>Fetches the missing tiles of the view and waits for them (at most the timeout), then draws.</summary>
        public void RenderAndWait(Graphics g, Map map, TimeSpan timeout)
        {
            Task[] fetches = TilesInView(map).Select(Fetch).Where(t => t != null).ToArray();
            Task.WaitAll(fetches, timeout);
            Render(g, map);
        }

        IEnumerable<TileInfo> TilesInView(Map map)
        {
            ITileSchema schema = _source.Schema;
            if (schema.Resolutions.Count == 0)
            {
                return Enumerable.Empty<TileInfo>();
            }

            int level = BruTile.Utilities.GetNearestLevel(schema.Resolutions, map.PixelWidth);
            Envelope view = map.Envelope;
            return schema.GetTileInfos(new Extent(view.MinX, view.MinY, view.MaxX, view.MaxY), level).ToList();
        }

        static void Draw(Graphics g, Map map, TileInfo info, Bitmap tile)
        {
            PointF min = map.WorldToImage(new Coordinate(info.Extent.MinX, info.Extent.MaxY));
            PointF max = map.WorldToImage(new Coordinate(info.Extent.MaxX, info.Extent.MinY));
            g.DrawImage(tile, new RectangleF(min.X, min.Y, max.X - min.X, max.Y - min.Y));
        }

        Task Fetch(TileInfo info)
        {
            lock (_pending)
            {
                lock (_tiles)
                {
                    if (_tiles.ContainsKey(info.Index) || !_pending.Add(info.Index))
                    {
                        return null;
                    }
                }
            }

            CancellationToken token = _cancel.Token;
            return Task.Run(() =>
            {
                Bitmap tile = null;
                try
                {
                    byte[] bytes = _source.GetTile(info, token);
                    tile = ToBitmap(bytes);
                }
                catch (Exception)
                {
                    // A tile that cannot be had stays empty; it is asked for again on the next render.
                }

                int remaining;
                lock (_pending)
                {
                    _pending.Remove(info.Index);
                    remaining = _pending.Count;
                }

                if (tile != null && !token.IsCancellationRequested)
                {
                    lock (_tiles)
                    {
                        _tiles[info.Index] = tile;
                    }
                }

                DownloadProgressChanged?.Invoke(remaining);
            });
        }

        /// <summary>The image in the bytes; null for none (the map code's fetchers give a byte or two for no tile).</summary>
        static Bitmap ToBitmap(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 8)
            {
                return null;
            }

            using (var ms = new MemoryStream(bytes))
            {
                return new Bitmap(ms);
            }
        }

        public void Dispose()
        {
            Cancel();
            lock (_tiles)
            {
                foreach (Bitmap tile in _tiles.Values)
                {
                    tile.Dispose();
                }

                _tiles.Clear();
            }
        }
    }

    /// <summary>Draws the geometries of its data source: points as the style's symbol.</summary>
    public class VectorLayer : Layer
    {
        public VectorLayer(string layername)
            : base(layername)
        {
        }

        public IProvider DataSource { get; set; }

        public VectorStyle Style { get; set; } = new VectorStyle();

        public override Envelope Envelope => DataSource?.GetExtents() ?? new Envelope();

        public override void Render(Graphics g, Map map)
        {
            if (DataSource == null)
            {
                return;
            }

            var symbolizer = new RasterPointSymbolizer { Symbol = Style.Symbol };
            foreach (IGeometry geometry in DataSource.GetGeometriesInView(map.Envelope))
            {
                if (geometry is IPoint point)
                {
                    symbolizer.Render(g, map.WorldToImage(point.Coordinate));
                }
            }
        }
    }
}

namespace SharpMap.Styles
{
    public class VectorStyle
    {
        /// <summary>The image drawn, centred, at each point.</summary>
        public Image Symbol { get; set; }
    }
}

namespace SharpMap.Rendering.Symbolizer
{
    /// <summary>Draws a point as an image centred on it (a small dot without one).</summary>
    public class RasterPointSymbolizer
    {
        public Image Symbol { get; set; }

        public void Render(Graphics g, PointF at)
        {
            if (Symbol == null)
            {
                g.FillEllipse(Brushes.Red, at.X - 4, at.Y - 4, 8, 8);
                return;
            }

            g.DrawImage(Symbol, at.X - Symbol.Width / 2f, at.Y - Symbol.Height / 2f, Symbol.Width, Symbol.Height);
        }
    }
}

namespace SharpMap.Data.Providers
{
    public interface IProvider
    {
        Envelope GetExtents();

        IEnumerable<IGeometry> GetGeometriesInView(Envelope bbox);
    }

    /// <summary>Serves the geometries of the list it is given (the list stays shared).</summary>
    public class GeometryProvider : IProvider
    {
        readonly IList<IGeometry> _geometries;

        public GeometryProvider(IList<IGeometry> geometries)
        {
            _geometries = geometries;
        }

        public Envelope GetExtents()
        {
            var extents = new Envelope();
            foreach (IGeometry g in _geometries)
            {
                extents.ExpandToInclude(g.EnvelopeInternal);
            }

            return extents;
        }

        public IEnumerable<IGeometry> GetGeometriesInView(Envelope bbox) =>
            _geometries.Where(g => g.EnvelopeInternal.Intersects(bbox)).ToList();
    }
}
