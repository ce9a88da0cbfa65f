// Stand-in for netDxf: the basic types (Vector2, AciColor, DxfObject) and the entities that the
// callers draw (circle, light-weight polyline, text, line), each able to write its DXF groups.
using System;
using System.Collections.Generic;
using System.Drawing;
using netDxf.Tables;

namespace netDxf
{
    public struct Vector2
    {
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>An AutoCAD Color Index; built from a colour, it takes the nearest of the standard colours.</summary>
    public class AciColor
    {
        /// <summary>
        /// The table holds only these fifteen palette entries, so the nearest-colour search in the
        /// constructor picks among 1 to 9 and 250 to 255 alone, unlike netDxf, which searches its
        /// whole palette of 255 indexes.
        /// </summary>
        static readonly (short Index, Color Color)[] Standard =
        {
            (1, Color.FromArgb(255, 0, 0)), (2, Color.FromArgb(255, 255, 0)), (3, Color.FromArgb(0, 255, 0)),
            (4, Color.FromArgb(0, 255, 255)), (5, Color.FromArgb(0, 0, 255)), (6, Color.FromArgb(255, 0, 255)),
            (7, Color.FromArgb(255, 255, 255)), (8, Color.FromArgb(128, 128, 128)), (9, Color.FromArgb(192, 192, 192)),
            (250, Color.FromArgb(51, 51, 51)), (251, Color.FromArgb(80, 80, 80)), (252, Color.FromArgb(105, 105, 105)),
            (253, Color.FromArgb(130, 130, 130)), (254, Color.FromArgb(190, 190, 190)), (255, Color.FromArgb(255, 255, 255))
        };

        internal AciColor(short index)
        {
            Index = index;
        }

        public AciColor(Color color)
        {
            // Black is drawn as 7, which shows black on a white and white on a black background.
            if (color.R == 0 && color.G == 0 && color.B == 0)
            {
                Index = 7;
                return;
            }

            int best = int.MaxValue;
            foreach (var (index, c) in Standard)
            {
                int d = (c.R - color.R) * (c.R - color.R) + (c.G - color.G) * (c.G - color.G) + (c.B - color.B) * (c.B - color.B);
                if (d < best)
                {
                    best = d;
                    Index = index;
                }
            }
        }

        public short Index { get; }

        internal static AciColor ByLayer => new AciColor(256);
    }

    public abstract class DxfObject
    {
        internal string Handle;

        protected DxfObject(string codeName)
        {
            CodeName = codeName;
        }

        public string CodeName { get; }
    }
}

namespace netDxf.Entities
{
    public abstract class EntityObject : DxfObject
    {
        protected EntityObject(string codeName)
            : base(codeName)
        {
        }

        public Layer Layer { get; set; } = Layer.Default;
        public AciColor Color { get; set; } = AciColor.ByLayer;

        internal void Write(DxfWriter w, string ownerHandle)
        {
            w.Pair(0, CodeName);
            w.Pair(5, Handle);
            w.Pair(330, ownerHandle);
            w.Pair(100, "AcDbEntity");
            w.Pair(8, Layer.Name);
            w.Pair(62, Color.Index);
            WriteOwn(w);
        }

        internal abstract void WriteOwn(DxfWriter w);
    }

    public class Circle : EntityObject
    {
        public Circle(Vector2 center, double radius)
            : base("CIRCLE")
        {
            Center = center;
            Radius = radius;
        }

        public Vector2 Center { get; set; }
        public double Radius { get; set; }
        public double Thickness { get; set; }

        internal override void WriteOwn(DxfWriter w)
        {
            w.Pair(100, "AcDbCircle");
            w.Pair(39, Thickness);
            w.Point(10, Center);
            w.Pair(40, Radius);
        }
    }

    public class LwPolylineVertex
    {
        public LwPolylineVertex(double x, double y)
        {
            Position = new Vector2(x, y);
        }

        public Vector2 Position { get; set; }
    }

    public class LwPolyline : EntityObject
    {
        public LwPolyline()
            : base("LWPOLYLINE")
        {
        }

        public List<LwPolylineVertex> Vertexes { get; } = new List<LwPolylineVertex>();
        public double Thickness { get; set; }

        internal override void WriteOwn(DxfWriter w)
        {
            w.Pair(100, "AcDbPolyline");
            w.Pair(90, Vertexes.Count);
            w.Pair(70, 0);
            w.Pair(39, Thickness);
            foreach (LwPolylineVertex v in Vertexes)
            {
                w.Point(10, v.Position);
            }
        }
    }

    public class Text : EntityObject
    {
        public Text(string text, Vector2 position, double height)
            : base("TEXT")
        {
            Value = text;
            Position = position;
            Height = height;
        }

        public string Value { get; set; }
        public Vector2 Position { get; set; }
        public double Height { get; set; }

        internal override void WriteOwn(DxfWriter w)
        {
            w.Pair(100, "AcDbText");
            w.Point(10, Position);
            w.Pair(40, Height);
            w.Pair(1, (Value ?? string.Empty).Replace("\r", string.Empty).Replace("\n", " "));
            w.Pair(7, "Standard");
            w.Pair(100, "AcDbText");
        }
    }

    public class Line : EntityObject
    {
        public Line(Vector2 startPoint, Vector2 endPoint)
            : base("LINE")
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Vector2 StartPoint { get; set; }
        public Vector2 EndPoint { get; set; }

        internal override void WriteOwn(DxfWriter w)
        {
            w.Pair(100, "AcDbLine");
            w.Point(10, StartPoint);
            w.Point(11, EndPoint);
        }
    }
}
