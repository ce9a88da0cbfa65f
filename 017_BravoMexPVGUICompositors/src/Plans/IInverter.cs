/*
 * Describes an inverter symbol with its product and configuration identity, counts of MPP trackers
 * and inverters, and the tracker positions as relative values and as vectors. The drawn parts are
 * the frame, the element line, the phase and cable info texts and the security devices.
 * PlaceElements takes the position at which these parts are laid out.
 */
using Svg;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IInverter : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup, ISvgOrderElements
	{
		Color ColorLine { get; set; }
		Color ColorInverterFrame { get; set; }
		Color ColorInverter { get; set; }

		Guid InverterProductGuid { get; }
		int InverterProductVersion { get; }
		Guid InverterConfigurationGuid { get; }
		int AmountMppTracker { get; }
		int AmountInverter { get; }

		/// <summary>
		/// for getting position and so calculating connections
		/// </summary>
		ISvgPlanElement SvgInverter { get; }

		/// <summary>
		/// existing MppTrackers of selectedInverter
		/// </summary>
		List<double> RelativeVerticalMppTrackerPositions { get; }

		/// <summary>
		/// existing MppTrackers of selectedInverter
		/// </summary>
		List<Vector> MppTrackerPositions { get; }
		RectangleF Bounds { get; }
		/// <summary>
		/// DC cables are keyed by MPP tracker number in a SortedDictionary, so they enumerate in
		/// ascending tracker order.
		/// </summary>
		SortedDictionary<int, IDcCable> ConnectedDcCables { get; }
		IBatterySystems BatterySystems { get; }
		ISvgPlanElement Frame { get; set; }
		ISvgElementLine InverterElements { get; }
		ISvgInfoText PhaseInfoText { get; }
		ISvgInfoText CableInfoText { get; }
		ISvgElementLine SecurityDevices { get; }

		void PlaceElements(Vector position);
		/// <summary>
		/// Takes the MPP tracker number the DC cable is attached to.
		/// </summary>
		void AddDcCable(int mppTrackerNumber, IDcCable dcCable);
	}
}
