/*
 * Builds a list entry that pairs a color name with a square swatch bitmap filled with the color
 * Color.FromName resolves from that name; ToString returns the name, so list controls display it.
 */
using System.Drawing;

namespace QuareTix.Common.Forms
{
    public sealed class DropDownItem
    {
        public string Value { get; set; }

        public Image Image { get; set; }

        public DropDownItem() : this("")
        {
        }

        public DropDownItem(string val)
        {
            Value = val;
            // The 18-by-18 size matches the ItemHeight that ImageComboBox sets for its rows.
            Image = new Bitmap(18, 18);
            using (Graphics graphics = Graphics.FromImage(Image))
            using (Brush br = new SolidBrush(Color.FromName(val)))
            {
                graphics.DrawRectangle(Pens.White, 0, 0, Image.Width, Image.Height);
                graphics.FillRectangle(br, 0, 0, Image.Width, Image.Height);
            }
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
