/*
 * An owner-drawn combo box that cannot be typed into and draws each DropDownItem as its color
 * swatch followed by its name.
 */
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
    public sealed class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Matches the 18-pixel swatch bitmap that DropDownItem creates, so each swatch fills
            // one row.
            ItemHeight = 18;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // Index is -1 when no item applies, and then only the background and focus rectangle
            // are drawn.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                // Every item must be a DropDownItem; any other item type makes this cast throw
                // InvalidCastException.
                DropDownItem item = (DropDownItem)Items[e.Index];
                e.Graphics.DrawImage(item.Image, e.Bounds.Left, e.Bounds.Top);
                e.Graphics.DrawString(item.Value, (e.Font), new System.Drawing.SolidBrush(e.ForeColor),
                    e.Bounds.Left + item.Image.Width + 4, e.Bounds.Top + 2);
            }
            base.OnDrawItem(e);
        }
    }
}
