/*
 * Owner-drawn tab control. User painting and double buffering are turned on so that OnPaint draws
 * everything: it fills the control white, draws each tab through DrawTab, then draws the baseline
 * to the right of the last tab. DrawTab outlines each tab header as a polygon with 3 px bevelled
 * corners, hides the seam under the selected tab, and places an optional ImageList icon before the
 * centred text. The DrawTabs and DrawVerticalLinesWithGradient fields switch the message handling
 * and the gradient side lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
	public class AlsavexTabControl : TabControl
	{
		public AlsavexTabControl()
		{
			this.InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void WndProc(ref Message m)
		{
			// With DrawTabs false and outside the designer, this message is answered with 1 and
			// never reaches the base handler.
			if (!this.DrawTabs && m.Msg == 4904 && !base.DesignMode)
			{
				m.Result = (IntPtr)1;
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.DrawControl(e.Graphics);
		}

		internal void DrawControl(Graphics g)
		{
			bool flag = !base.Visible;
			if (!flag)
			{
				Rectangle clientRectangle = base.ClientRectangle;
				Rectangle displayRectangle = base.DisplayRectangle;
				Brush brush = new SolidBrush(Color.White);
				g.FillRectangle(brush, clientRectangle);
				g.FillRectangle(brush, new Rectangle(0, 0, base.Width, base.Height));
				brush.Dispose();
				int i = 0;
				while (i < base.TabCount)
				{
					this.DrawTab(g, base.TabPages[i], i);
					i++;
				}
				if (base.TabCount == 0)
				{
					return;
				}
				// The baseline runs from the bottom-right corner of the last tab to the right
				// edge, continuing the tab outlines across the empty strip.
				Rectangle tabRect2 = this.GetTabRect(base.TabCount - 1);
				Point pt = new Point(tabRect2.X + tabRect2.Width, tabRect2.Y + tabRect2.Height);
				Point pt2 = new Point(base.Width, pt.Y);
				g.DrawLine(SystemPens.ControlDark, pt, pt2);
				if (this.DrawVerticalLinesWithGradient)
				{
					// The gradient fades from ControlDark at the baseline to white 50 px below it,
					// so the side lines at x = 2 and x = Width - 1 fade out going down.
					Brush brush2 = new LinearGradientBrush(new Point(0, pt.Y), new Point(0, pt.Y + 50), SystemPens.ControlDark.Color, Color.White);
					try
					{
						Pen pen = new Pen(brush2);
						try
						{
							g.DrawLine(pen, new Point(2, pt.Y), new Point(2, pt.Y + 50 - 2));
							g.DrawLine(pen, new Point(base.Width - 1, pt.Y), new Point(base.Width - 1, pt.Y + 50 - 2));
						}
						finally
						{
							if (pen != null)
							{
								((IDisposable)pen).Dispose();
							}
						}
					}
					finally
					{
						if (brush2 != null)
						{
							((IDisposable)brush2).Dispose();
						}
					}
				}
			}
		}

		internal void DrawTab(Graphics g, TabPage tabPage, int nIndex)
		{
			Rectangle tabRect = this.GetTabRect(nIndex);
			Rectangle tabRect2 = base.GetTabRect(nIndex);
			RectangleF layoutRectangle = tabRect2;
			bool flag = base.SelectedIndex == nIndex;
			Point[] points = new Point[7];
			// Top-aligned tabs are bevelled at their two upper corners. Every other alignment,
			// including Left and Right, takes the else branch and is bevelled at its lower
			// corners.
			if (this.Alignment == TabAlignment.Top)
			{
				points[0] = new Point(tabRect.Left, tabRect.Bottom);
				points[1] = new Point(tabRect.Left, tabRect.Top + 3);
				points[2] = new Point(tabRect.Left + 3, tabRect.Top);
				points[3] = new Point(tabRect.Right - 3, tabRect.Top);
				points[4] = new Point(tabRect.Right, tabRect.Top + 3);
				points[5] = new Point(tabRect.Right, tabRect.Bottom);
				points[6] = new Point(tabRect.Left, tabRect.Bottom);
			}
			else
			{
				points[0] = new Point(tabRect.Left, tabRect.Top);
				points[1] = new Point(tabRect.Right, tabRect.Top);
				points[2] = new Point(tabRect.Right, tabRect.Bottom - 3);
				points[3] = new Point(tabRect.Right - 3, tabRect.Bottom);
				points[4] = new Point(tabRect.Left + 3, tabRect.Bottom);
				points[5] = new Point(tabRect.Left, tabRect.Bottom - 3);
				points[6] = new Point(tabRect.Left, tabRect.Top);
			}
			Brush brush = new SolidBrush(tabPage.BackColor);
			g.FillPolygon(brush, points);
			brush.Dispose();
			g.DrawPolygon(SystemPens.ControlDark, points);
			// Painting the selected tab's edge next to the page in the page's BackColor removes
			// the dividing line, so that tab looks joined to its page while unselected tabs keep
			// their outline. For Left or Right alignment nothing is erased.
			if (flag)
			{
				Pen pen = new Pen(tabPage.BackColor);
				if (this.Alignment == TabAlignment.Top)
				{
					g.DrawLine(pen, tabRect.Left + 1, tabRect.Bottom, tabRect.Right - 1, tabRect.Bottom);
					g.DrawLine(pen, tabRect.Left + 1, tabRect.Bottom + 1, tabRect.Right - 1, tabRect.Bottom + 1);
				}
				else
				{
					if (this.Alignment == TabAlignment.Bottom)
					{
						g.DrawLine(pen, tabRect.Left + 1, tabRect.Top, tabRect.Right - 1, tabRect.Top);
						g.DrawLine(pen, tabRect.Left + 1, tabRect.Top - 1, tabRect.Right - 1, tabRect.Top - 1);
						g.DrawLine(pen, tabRect.Left + 1, tabRect.Top - 2, tabRect.Right - 1, tabRect.Top - 2);
					}
				}
				pen.Dispose();
			}
			if (tabPage.ImageIndex >= 0 && base.ImageList != null && base.ImageList.Images[tabPage.ImageIndex] != null)
			{
				int num = 8;
				int num2 = 2;
				Image image = base.ImageList.Images[tabPage.ImageIndex];
				// The icon sits 8 px from the tab's left edge and is centred vertically. The text
				// area then moves right by 8 + icon width + 2, so a 16 px icon shifts it by 26 px.
				Rectangle rect = new Rectangle((int)((float)tabRect.X + (float)num), tabRect.Y + 1, image.Width, image.Height);
				float num3 = (float)num + (float)image.Width + (float)num2;
				rect.Y += (tabRect.Height - image.Height) / 2;
				layoutRectangle.X += num3;
				layoutRectangle.Width -= num3;
				g.DrawImage(image, rect);
			}
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			// Only the selected tab uses its page's ForeColor; all the others are drawn in gray.
			brush = new SolidBrush(flag ? tabPage.ForeColor : Color.Gray);
			g.DrawString(tabPage.Text, this.Font, brush, layoutRectangle, format);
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
			this.components = new Container();
		}

		public bool DrawVerticalLinesWithGradient;

		public bool DrawTabs;

		private IContainer components;
	}
}
