/*
 * Fans one left port out to several right ports. Draw takes the start point and the y value of
 * each endpoint.
 */
using Svg;
using System.Collections.Generic;
using System.Windows;
using BravoMex.PV.GUI.Compositors.Plans.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IOneToManyConnector : IConnector, ISvgGetGroup, ISvgPositionPortLeft, ISvgPositionPortRights
	{
		void Draw(Vector start, IReadOnlyList<double> yLayerOfEndpoints);
	}
}
