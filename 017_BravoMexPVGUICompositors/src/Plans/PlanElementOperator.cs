using System;
using System.Drawing;
using System.Linq;

using BravoMex.PV.Models;

using SharpDX;
using RectangleF = System.Drawing.RectangleF;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public static class PlanElementOperator
	{
		/// <summary>
		/// Изменяет аттрибуты Dimension и Center всем типам Примитивов, кроме MText,
		/// для вписывания черетежа в бокс.
		/// </summary>
		public static void ChangeDimension(BoundingBox boxToFit,PlanElementList planElements, float ofsX, float ofsY)
		{
			
			// Moving the content to zero first lets the bounding box maximum stand for the width
			// and height.
			planElements.MoveToZero();

			RectangleF bb = planElements.BoundingBox;
			BoundingBox planBox = new BoundingBox(new Vector3(bb.Left, bb.Top, 0), new Vector3(bb.Right, bb.Bottom, 0));
			float scaleX = (boxToFit.Maximum.X - ofsX) / planBox.Maximum.X;
			float scaleY = (boxToFit.Maximum.Y - ofsY) / planBox.Maximum.Y;

			// Вот это предотвращает выход 1-го фрейма плана за область печати по горизонтали
			float scale = Math.Min(scaleX, scaleY);

			// The 0.98 factor leaves a 2% margin; for example, a scale of 2 becomes 1.96.
			planElements.Scale(scale*0.98f);

			bb = planElements.BoundingBox;

			planBox = new BoundingBox(new Vector3(bb.Left, bb.Top, 0), new Vector3(bb.Right, bb.Bottom, 0));
			float offsetX = Math.Abs((boxToFit.Maximum.X - planBox.Maximum.X) / 2);
			// Centering never puts the plan closer to the edge than the given offset, which may
			// push it past the far side.
			if (offsetX < ofsX)
			{
				offsetX = ofsX;
			}
			float offsetY = Math.Abs((boxToFit.Maximum.Y - planBox.Maximum.Y) / 2);
			if (offsetY < ofsY)
			{
				offsetY = ofsY;
			}

			planElements.Translate(new Vector2(offsetX, offsetY));
		}
	}
}
