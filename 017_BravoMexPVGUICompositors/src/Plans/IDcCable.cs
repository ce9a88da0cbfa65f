/*
 * Describes a DC cable that gathers string cables together with battery systems, a many-to-one
 * connector, a string connector, security devices, an info text and the lines toward the inverter.
 * AddString takes a string number and its cable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IDcCable : ISvgPositionList, ISvgPositionPortRight, ISvgPositionPortLefts, ISvgGetGroup, ISvgOrderElements
	{
		bool DcCableIsSet { get; set; }
		Color LineColor { get; set; }
		Guid DCCableGuid { get; }
		/// <summary>
		/// Because this is a SortedDictionary, the string cables enumerate in ascending string
		/// number.
		/// </summary>
		SortedDictionary<int, IStringCable> ConnectedStringCables { get; }
		IBatterySystems BatterySystems { get; }
		IManyToOneConnector ManyToOneConnector { get; }
		ISvgElementLine StringConnector { get; }
		ISvgInfoText CableInfoText { get; }
		ISvgElementLine SecurityDevices { get; }
		ISvgPlanGroup LinesToInverter { get; set; }

		void AddString(int stringNumber, IStringCable stringCable);
	}
}
