// Stand-in for GMap.NET.WindowsForms' GMapControl: shows the provider's web-mercator tiles around
// its position at its zoom (rotated by its bearing), fetched in the background and kept in
// memory; drags and wheel-zooms; geocodes an address through the OpenStreetMap search service.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public enum HelperLineOptions
    {
        DontShow,
        ShowAlways,
        ShowOnModifierKey
    }

    public enum ScaleModes
    {
        Integer,
        Fractional
    }

    public delegate void MapZoomChanged();

    public delegate void PositionChanged(PointLatLng point);

    public delegate void EmptyTileError(int zoom, GPoint pos);

    public delegate void TileLoadStart();

    public delegate void TileLoadComplete(long elapsedMilliseconds);

    public class GMapControl : UserControl
    {
        const int TileSize = 256;
        readonly Dictionary<string, Image> _tiles = new Dictionary<string, Image>();
        readonly HashSet<string> _loading = new HashSet<string>();
        PointLatLng _position;
        double _zoom;
        GMapProvider _mapProvider = OpenStreetMapProvider.Instance;
        Point _dragStart;
        bool _dragging;

        public GMapControl()
        {
            DoubleBuffered = true;
            Manager = GMaps.Instance;
            Manager.CachingCancelled += ClearTiles;
        }

        public event MapZoomChanged OnMapZoomChanged;
        public event PositionChanged OnPositionChanged;
        public event EmptyTileError OnEmptyTileError;
        public event TileLoadStart OnTileLoadStart;
        public event TileLoadComplete OnTileLoadComplete;

        public GMaps Manager { get; }

        public GMapProvider MapProvider
        {
            get => _mapProvider;
            set
            {
                _mapProvider = value;
                ClearTiles();
            }
        }

        public PointLatLng Position
        {
            get => _position;
            set
            {
                _position = value;
                Invalidate();
                OnPositionChanged?.Invoke(value);
            }
        }

        public double Zoom
        {
            get => _zoom;
            set
            {
                double zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                if (ScaleMode == ScaleModes.Integer)
                {
                    zoom = Math.Round(zoom);
                }

                if (zoom != _zoom)
                {
                    _zoom = zoom;
                    Invalidate();
                    OnMapZoomChanged?.Invoke();
                }
            }
        }

        public int MinZoom { get; set; }
        public int MaxZoom { get; set; } = 19;
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; } = true;
        public MouseButtons DragButton { get; set; } = MouseButtons.Right;
        public bool ShowCenter { get; set; } = true;
        public bool DisableFocusOnMouseEnter { get; set; }
        public Color EmptyTileColor { get; set; } = Color.Navy;
        public bool GrayScaleMode { get; set; }
        public bool NegativeMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MarkersEnabled { get; set; }
        public bool PolygonsEnabled { get; set; }
        public bool RoutesEnabled { get; set; }
        public bool MouseWheelZoomEnabled { get; set; } = true;
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public int RetryLoadTile { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }

        /// <summary>Centres the map on the first place the OpenStreetMap search finds for the keywords.</summary>
        public GeoCoderStatusCode SetPositionByKeywords(string keys)
        {
            string url = "https://nominatim.openstreetmap.org/search?format=json&limit=1&q=" + Uri.EscapeDataString(keys);
            string json;
            using (var client = new WebClient())
            {
                if (GMapProvider.WebProxy != null)
                {
                    client.Proxy = GMapProvider.WebProxy;
                }

                client.Headers.Add(HttpRequestHeader.UserAgent, "GMap.NET stand-in");
                json = client.DownloadString(GMapProvider.WithHost(url));
            }

            Match lat = Regex.Match(json, "\"lat\"\\s*:\\s*\"?([-0-9.]+)");
            Match lon = Regex.Match(json, "\"lon\"\\s*:\\s*\"?([-0-9.]+)");
            if (!lat.Success || !lon.Success)
            {
                return GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS;
            }

            Position = new PointLatLng(double.Parse(lat.Groups[1].Value, CultureInfo.InvariantCulture),
                double.Parse(lon.Groups[1].Value, CultureInfo.InvariantCulture));
            return GeoCoderStatusCode.G_GEO_SUCCESS;
        }

        public Image ToImage()
        {
            var image = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(image))
            {
                DrawMap(g);
            }

            return image;
        }

        public override void Refresh()
        {
            ClearTiles();
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawMap(e.Graphics);
        }

        void DrawMap(Graphics g)
        {
            int zoom = (int)Math.Round(_zoom);
            long n = 1L << zoom;
            double centerX = (_position.Lng + 180) / 360 * n * TileSize;
            double sinLat = Math.Sin(_position.Lat * Math.PI / 180);
            double centerY = (0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * n * TileSize;

            GraphicsState state = g.Save();
            g.TranslateTransform(Width / 2f, Height / 2f);
            g.RotateTransform(-Bearing);
            int reach = (int)Math.Ceiling(Math.Sqrt(Width * Width + Height * Height) / 2 / TileSize) + 1;
            long tileX0 = (long)Math.Floor(centerX / TileSize);
            long tileY0 = (long)Math.Floor(centerY / TileSize);
            using (var empty = new SolidBrush(EmptyTileColor))
            {
                for (long ty = tileY0 - reach; ty <= tileY0 + reach; ty++)
                {
                    for (long tx = tileX0 - reach; tx <= tileX0 + reach; tx++)
                    {
                        if (ty < 0 || ty >= n)
                        {
                            continue;
                        }

                        long wrappedX = ((tx % n) + n) % n;
                        var dest = new RectangleF((float)(tx * TileSize - centerX), (float)(ty * TileSize - centerY), TileSize, TileSize);
                        Image tile = Tile(wrappedX, ty, zoom);
                        if (tile != null)
                        {
                            g.DrawImage(tile, dest);
                        }
                        else
                        {
                            g.FillRectangle(empty, dest);
                        }
                    }
                }
            }

            g.Restore(state);
            if (ShowCenter)
            {
                g.DrawLine(Pens.Red, Width / 2 - 5, Height / 2, Width / 2 + 5, Height / 2);
                g.DrawLine(Pens.Red, Width / 2, Height / 2 - 5, Width / 2, Height / 2 + 5);
            }
        }

        Image Tile(long x, long y, int zoom)
        {
            GMapProvider provider = _mapProvider;
            string key = provider.Name + "/" + zoom + "/" + x + "/" + y;
            lock (_tiles)
            {
                if (_tiles.TryGetValue(key, out Image tile))
                {
                    return tile;
                }

                if (!_loading.Add(key))
                {
                    return null;
                }
            }

            OnTileLoadStart?.Invoke();
            DateTime start = DateTime.Now;
            Task.Run(() =>
            {
                Image image = null;
                try
                {
                    using (var ms = new MemoryStream(provider.GetTileBytes(x, y, zoom)))
                    {
                        image = new Bitmap(ms);
                    }
                }
                catch (Exception)
                {
                    OnEmptyTileError?.Invoke(zoom, new GPoint(x, y));
                }

                lock (_tiles)
                {
                    _loading.Remove(key);
                    if (image != null)
                    {
                        _tiles[key] = image;
                    }
                }

                OnTileLoadComplete?.Invoke((long)(DateTime.Now - start).TotalMilliseconds);
                if (image != null && IsHandleCreated)
                {
                    BeginInvoke(new Action(Invalidate));
                }
            });
            return null;
        }

        void ClearTiles()
        {
            lock (_tiles)
            {
                foreach (Image tile in _tiles.Values)
                {
                    tile.Dispose();
                }

                _tiles.Clear();
            }

            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanDragMap && e.Button == DragButton)
            {
                _dragging = true;
                _dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging)
            {
                return;
            }

            double metresPerPixel = TileSystem.GroundResolution(_position.Lat, (int)Math.Round(_zoom));
            double degreesPerMetre = 180 / (Math.PI * 6378137);
            double dx = (e.X - _dragStart.X) * metresPerPixel * degreesPerMetre / Math.Cos(_position.Lat * Math.PI / 180);
            double dy = (e.Y - _dragStart.Y) * metresPerPixel * degreesPerMetre;
            _dragStart = e.Location;
            Position = new PointLatLng(_position.Lat + dy, _position.Lng - dx);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelZoomEnabled)
            {
                Zoom = _zoom + Math.Sign(e.Delta);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Manager.CachingCancelled -= ClearTiles;
                ClearTiles();
            }

            base.Dispose(disposing);
        }
    }
}
