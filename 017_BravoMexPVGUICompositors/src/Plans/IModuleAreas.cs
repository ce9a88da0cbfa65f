/*
 * Groups module areas under one line color. PlaceModuleAreas takes a start vector and returns a
 * vector.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IModuleAreas : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup
	{
		Color LineColor { get; set; }
		List<IModuleArea> ConnectedModuleAreas { get; }

		Vector PlaceModuleAreas(Vector start);
	}
}
