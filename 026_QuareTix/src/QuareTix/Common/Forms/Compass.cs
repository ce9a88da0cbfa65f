/*
 * Draws a compass on a panel during its Paint event: localized N, S, E and W letters at the edges,
 * a circle and cross inside them, and a needle for the given angle. Sizes scale with the panel
 * height, with a font of Height/10 points and a needle Height/3 long.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.Common.Forms
{
	public class Compass
	{
		public static void DrawCompass(float angle, Panel p, PaintEventArgs e, IAlsavexColors colors)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			int num = p.Width / 2;
			int num2 = p.Height / 2;
			int num3 = p.Height / 3;
			Font font = new Font("Segoe UI", (float)(p.Height / 10));
			SizeF sizeF = e.Graphics.MeasureString(Resources.RS_NordKurz, font);
			float x = (float)num - sizeF.Width / 2f;
			int y = num2 - font.Height / 2;
			int y2 = p.Height - font.Height;
			Pen pen = new Pen(Brushes.Gray);
			pen.Width = 1f;
			pen.LineJoin = LineJoin.Bevel;
			SolidBrush brush = new SolidBrush(colors.Hints);
			PointF point = new PointF(x, 1f);
			e.Graphics.DrawString(Resources.RS_NordKurz, font, brush, point);
			point.X = x;
			point.Y = (float)y2;
			e.Graphics.DrawString(Resources.RS_SuedenKurz, font, brush, point);
			point.X = (float)(p.Width - font.Height);
			point.Y = (float)y;
			e.Graphics.DrawString(Resources.RS_OstenKurz, font, brush, point);
			point.X = 1f;
			point.Y = (float)y;
			e.Graphics.DrawString(Resources.RS_WestenKurz, font, brush, point);
			e.Graphics.DrawEllipse(pen, new Rectangle(font.Height + 1, font.Height + 1, p.Width - 2 * font.Height - 1, p.Height - 2 * font.Height - 1));
			PointF point2 = new PointF((float)num, (float)y2);
			PointF pt = new PointF((float)num, (float)font.Height);
			e.Graphics.DrawLine(pen, point2, pt);
			point2.X = (float)(p.Width - font.Height);
			point2.Y = (float)num2;
			pt.X = (float)font.Height;
			pt.Y = (float)num2;
			e.Graphics.DrawLine(pen, point2, pt);
			// The angle is in radians, with 0 pointing up and values rising clockwise because
			// screen Y grows downwards. Angle 0 gives num4 = -π/2, so cos is 0 and sin is -1, and
			// the tip lands at (cx, cy - r). Angle π/2 puts the tip at (cx + r, cy). num5 points
			// the opposite way.
			double num4 = (double)angle - 1.5707963267948966;
			double num5 = (double)angle - 4.71238898038469;
			float num6 = (float)Math.Cos(num4);
			float num7 = (float)Math.Sin(num4);
			float num8 = num6 * (float)num3;
			float num9 = num7 * (float)num3;
			float num10 = (float)Math.Cos(num5) * (float)num3;
			float num11 = (float)Math.Sin(num5) * (float)num3;
			// The base of the head triangle lies a third of the way to the tip, widened 6 px on
			// either side along the perpendicular (sin, -cos). With a 150 px panel and angle 0,
			// the tip is at cy - 50 and the base corners are at cx ± 6, cy - 16.7.
			float num12 = num8 / 3f;
			float num13 = num9 / 3f;
			float num14 = num7 * 6f;
			float num15 = num6 * 6f;
			PointF pointF = new PointF((float)num + num8, (float)num2 + num9);
			PointF pointF2 = new PointF((float)num + num12 + num14, (float)num2 + num13 - num15);
			PointF pointF3 = new PointF((float)num + num12 - num14, (float)num2 + num13 + num15);
			PointF pointF4 = new PointF((float)num + num10 / 1.5f, (float)num2 + num11 / 1.5f);
			PointF[] points = new PointF[]
			{
				pointF,
				pointF2,
				pointF3
			};
			PointF[] points2 = new PointF[]
			{
				pointF4,
				pointF2,
				pointF3
			};
			e.Graphics.FillPolygon(new SolidBrush(colors.BordersMainMenuFonts), points);
			e.Graphics.FillPolygon(new SolidBrush(colors.BottomPanelsBordersToolBars), points2);
			e.Graphics.DrawLine(pen, new PointF((float)num, (float)num2), new PointF((float)num + num10, (float)num2 + num11));
			pen.Dispose();
		}
	}
}
