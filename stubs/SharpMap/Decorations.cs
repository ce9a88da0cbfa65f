// Stand-in for SharpMap.Rendering.Decoration: decorations drawn over the map at an anchor
// (the disclaimer text and the scale bar the map code adds).
using System;
using System.Drawing;

namespace SharpMap.Rendering.Decoration
{
    public enum MapDecorationAnchor
    {
        LeftTop,
        LeftBottom,
        RightTop,
        RightBottom
    }

    public interface IMapDecoration
    {
        void Render(Graphics g, Map map);
    }

    public abstract class MapDecoration : IMapDecoration
    {
        public MapDecorationAnchor Anchor { get; set; }

        public Font Font { get; set; } = SystemFonts.DefaultFont;

        protected abstract SizeF InternalSize(Graphics g, Map map);

        protected abstract void OnRender(Graphics g, RectangleF area, Map map);

        public void Render(Graphics g, Map map)
        {
            SizeF size = InternalSize(g, map);
            const float margin = 4;
            float x = Anchor == MapDecorationAnchor.LeftTop || Anchor == MapDecorationAnchor.LeftBottom
                ? margin
                : map.Size.Width - size.Width - margin;
            float y = Anchor == MapDecorationAnchor.LeftTop || Anchor == MapDecorationAnchor.RightTop
                ? margin
                : map.Size.Height - size.Height - margin;
            OnRender(g, new RectangleF(new PointF(x, y), size), map);
        }
    }

    public class Disclaimer : MapDecoration
    {
        public string Text { get; set; } = string.Empty;

        protected override SizeF InternalSize(Graphics g, Map map) => g.MeasureString(Text, Font);

        protected override void OnRender(Graphics g, RectangleF area, Map map)
        {
            g.DrawString(Text, Font, Brushes.Black, area.Location);
        }
    }
}

namespace SharpMap.Rendering.Decoration.ScaleBar
{
    /// <summary>A bar of a round length in map units (metres for the projected systems of the map).</summary>
    public class ScaleBar : MapDecoration
    {
        const float MaxBarWidth = 120;

        static double RoundLength(Map map)
        {
            // The length is always taken as metres, whatever the map's units, whereas SharpMap's
            // ScaleBar converts from its map unit setting to its bar unit.
            double length = map.PixelWidth * MaxBarWidth;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(length)));
            foreach (double step in new[] { 5, 2, 1 })
            {
                if (step * magnitude <= length)
                {
                    return step * magnitude;
                }
            }

            return magnitude;
        }

        protected override SizeF InternalSize(Graphics g, Map map) => new SizeF(MaxBarWidth + 40, 24);

        protected override void OnRender(Graphics g, RectangleF area, Map map)
        {
            double length = RoundLength(map);
            float width = (float)(length / map.PixelWidth);
            g.FillRectangle(Brushes.Black, area.X, area.Bottom - 6, width, 4);
            string text = length >= 1000 ? length / 1000 + " km" : length + " m";
            g.DrawString(text, Font, Brushes.Black, area.X, area.Y);
        }
    }
}
