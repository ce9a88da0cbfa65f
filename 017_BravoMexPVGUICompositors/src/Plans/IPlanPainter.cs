/*
 * Draws plan model items such as elements, blocks, circles, polygons and texts onto an output
 * sized PxWidth by PxHeight. The output can be black and white or labelled, and layers are
 * supplied through SetLayers. SaveFile writes to a file name and reports the outcome as a bool.
 */
using BravoMex.PV.Models;
using System.Collections.Generic;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IPlanPainter
	{
		int PxWidth { get; set; }
		int PxHeight { get; set; }
		bool IsBlackAndWhite { get; set; }
		bool IsWithLabels { get; set; }

		void SetLayers(IEnumerable<PlanLayer> layers);
		void DrawItems(IEnumerable<PlanElement> elements);
		void DrawBlock(PlanBlock block);
		bool SaveFile(string fileName);
		void DrawElement(PlanElement element);
		void DrawCircle(PlanCircle planCircle);
		void DrawPolygon(PlanPolygon polygon);
		void DrawText(PlanText text);
	}
}
