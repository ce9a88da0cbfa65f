/*
 * Paints a GroupBox whose caption and frame use the public TextColor, BorderColor and BorderRadius
 * fields. The constructor sets their defaults and hooks Control_Paint to Paint. That handler
 * passes the fields to DrawBox, which clears the box and redraws the caption, the four edges and
 * the corner arcs on every paint, so a change to a field shows only after the next repaint.
 */
using QuareTix.Common.Logger;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
	public class AlsavexGroupBox : GroupBox
	{
		public AlsavexGroupBox()
		{
			this.TextColor = Color.Black;
			this.BorderColor = Color.DarkGray;
			this.BorderRadius = 10;
			this.InitializeComponent();
		}

		private void Control_Paint(object sender, PaintEventArgs e)
		{
			GroupBox groupBox = sender as GroupBox;
			this.DrawBox(groupBox, e.Graphics, this.TextColor, this.BorderColor, this.BorderRadius);
		}

		private void DrawBox(GroupBox c, Graphics e, Color customTextColor, Color customBorderColor, int customBorderRadius)
		{
			if (c != null)
			{
				SolidBrush solidBrush = new SolidBrush(customTextColor);
				SolidBrush solidBrush2 = new SolidBrush(customBorderColor);
				Pen pen = new Pen(solidBrush2);
				SizeF sizeF = e.MeasureString(c.Text, c.Font);
				// The frame starts half a caption height down so that its top edge runs through
				// the middle of the caption. With a 16 px caption the frame begins at Y + 8 and is
				// 8 px shorter. One pixel is also taken off so the right and bottom edges stay
				// inside the client area.
				Rectangle rectangle = new Rectangle(c.ClientRectangle.X, c.ClientRectangle.Y + (int)(sizeF.Height / 2f), c.ClientRectangle.Width - 1, c.ClientRectangle.Height - (int)(sizeF.Height / 2f) - 1);
				e.Clear(this.BackColor);
				// Each straight edge stops half a radius short of its corners. With the default
				// radius of 10 the lines end 5 px early, and the 10x10 arcs drawn below close
				// those gaps.
				int num = customBorderRadius / 2;
				e.DrawString(c.Text, c.Font, solidBrush, (float)(c.Padding.Left + num), 0f);
				e.DrawLine(pen, new Point(rectangle.X, rectangle.Y + num), new Point(rectangle.X, rectangle.Y + rectangle.Height - num));
				e.DrawLine(pen, new Point(rectangle.X + rectangle.Width, rectangle.Y + num), new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height - num));
				e.DrawLine(pen, new Point(rectangle.X + num, rectangle.Y + rectangle.Height), new Point(rectangle.X + rectangle.Width - num, rectangle.Y + rectangle.Height));
				if (c.Text.Equals(""))
				{
					e.DrawLine(pen, new Point(rectangle.X + num, rectangle.Y), new Point(rectangle.X + rectangle.Width - num, rectangle.Y));
				}
				else
				{
					// The top edge starts after the caption, its padding and a 5 px gap, so it
					// does not strike through the text.
					e.DrawLine(pen, new Point(rectangle.X + c.Padding.Left + (int)sizeF.Width + 5 + num, rectangle.Y), new Point(rectangle.X + rectangle.Width - num, rectangle.Y));
				}
				if (customBorderRadius > 0)
				{
					e.DrawArc(pen, new Rectangle(rectangle.X, rectangle.Y, customBorderRadius, customBorderRadius), 180f, 90f);
					e.DrawArc(pen, new Rectangle(rectangle.X, rectangle.Y + rectangle.Height - customBorderRadius, customBorderRadius, customBorderRadius), 180f, -90f);
					e.DrawArc(pen, new Rectangle(rectangle.X + rectangle.Width - customBorderRadius, rectangle.Y + rectangle.Height - customBorderRadius, customBorderRadius, customBorderRadius), 0f, 90f);
					e.DrawArc(pen, new Rectangle(rectangle.X + rectangle.Width - customBorderRadius, rectangle.Y, customBorderRadius, customBorderRadius), 0f, -90f);
				}
				solidBrush.Dispose();
				solidBrush2.Dispose();
				pen.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Paint += this.Control_Paint;
			this.ResumeLayout(false);
		}

		public Color TextColor;

		public Color BorderColor;

		public int BorderRadius;

		private IContainer components;
	}
}
