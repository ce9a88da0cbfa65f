/*
 * Grows an Arial font in 0.05-point steps until the string's measured width or height reaches 98%
 * of the box, then returns a new font of that size for the caller to dispose.
 */
using System.Drawing;

namespace QuareTix.Common.Forms
{
	public class FitTextInBox
	{
		public static Font AdaptSizeOfFont(Graphics g, float width, float height, string str)
		{
			float size = 0f;
			SizeF sizeF = new SizeF(0f, 0f);
			do
			{
				size += 0.05f;
				Font font = new Font("Arial", size);
				sizeF = g.MeasureString(str, font);
				font.Dispose();
			}
			while ((double)sizeF.Width < 0.98 * (double)width && (double)sizeF.Height < 0.98 * (double)height);
			return new Font("Arial", size);
		}
	}
}
