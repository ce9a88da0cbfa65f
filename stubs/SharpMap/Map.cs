// Stand-in for SharpMap's Map and Session: the map holds its layers and decorations, a view
// (center, zoom = the view's width in map units, size in pixels) that they are drawn in.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using GeoAPI;
using GeoAPI.Geometries;
using SharpMap.CoordinateSystems;
using SharpMap.Layers;
using SharpMap.Rendering.Decoration;

namespace SharpMap
{
    public class LayerCollection : Collection<ILayer>
    {
    }

    public class Map : IDisposable
    {
        public Map()
            : this(new Size(640, 480))
        {
        }

        public Map(Size size)
        {
            Size = size;
            Center = new Coordinate(0, 0);
            Zoom = 1;
        }

        public LayerCollection Layers { get; } = new LayerCollection();

        public List<IMapDecoration> Decorations { get; } = new List<IMapDecoration>();

        public Size Size { get; set; }

        public Color BackColor { get; set; } = Color.Transparent;

        public Coordinate Center { get; set; }

        /// <summary>The width of the view in map units.</summary>
        public double Zoom { get; set; }

        public int SRID { get; set; }

        /// <summary>The largest extent the map shows (kept; the stand-in does not clamp to it).</summary>
        public Envelope MaximumExtents { get; set; }

        public double PixelWidth => Zoom / Size.Width;

        public double PixelHeight => PixelWidth;

        public Envelope Envelope
        {
            get
            {
                double halfW = Zoom / 2;
                double halfH = PixelHeight * Size.Height / 2;
                return new Envelope(Center.X - halfW, Center.X + halfW, Center.Y - halfH, Center.Y + halfH);
            }
        }

        /// <summary>The union of the enabled layers' envelopes.</summary>
        public Envelope GetExtents()
        {
            var extents = new Envelope();
            foreach (ILayer layer in Layers.Where(l => l.Enabled))
            {
                Envelope e = layer.Envelope;
                if (e != null)
                {
                    extents.ExpandToInclude(e);
                }
            }

            return extents;
        }

        public void ZoomToExtents()
        {
            ZoomToBox(GetExtents());
        }

        public void ZoomToBox(Envelope box)
        {
            if (box == null || box.IsNull)
            {
                return;
            }

            Center = box.Centre;
            Zoom = Math.Max(box.Width, box.Height * Size.Width / Size.Height);
        }

        public PointF WorldToImage(Coordinate p)
        {
            Envelope view = Envelope;
            return new PointF((float)((p.X - view.MinX) / PixelWidth), (float)((view.MaxY - p.Y) / PixelHeight));
        }

        public void Dispose()
        {
            foreach (IDisposable layer in Layers.OfType<IDisposable>())
            {
                layer.Dispose();
            }
        }
    }

    /// <summary>The services the program registers once; nothing here reads them back.</summary>
    public class Session
    {
        public static Session Instance { get; } = new Session();

        public Session SetGeometryServices(IGeometryServices geometryServices)
        {
            return this;
        }

        public Session SetCoordinateSystemServices(ICoordinateSystemServices coordinateSystemServices)
        {
            return this;
        }

        public Session SetCoordinateSystemRepository(ICoordinateSystemRepository coordinateSystemRepository)
        {
            return this;
        }
    }
}

namespace SharpMap.Utilities
{
    /// <summary>Corner points of an envelope, as the map code reads them.</summary>
    public static class EnvelopeExtensions
    {
        public static Coordinate BottomLeft(this Envelope e) => new Coordinate(e.MinX, e.MinY);
        public static Coordinate TopRight(this Envelope e) => new Coordinate(e.MaxX, e.MaxY);
        public static Coordinate TopLeft(this Envelope e) => new Coordinate(e.MinX, e.MaxY);
        public static Coordinate BottomRight(this Envelope e) => new Coordinate(e.MaxX, e.MinY);
    }
}
