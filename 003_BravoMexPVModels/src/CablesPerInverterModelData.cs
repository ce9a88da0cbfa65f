/*
 * Stores one inverter's raw cable settings: the tracker cables, the AC cross-section and length as
 * bounded GUI values, the AC material as an id string, and the protective devices as name,
 * pin-count and phase tuples.
 */
using System.Collections.Generic;

using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;

using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
	public class CablesPerInverterModelData
	{
		public CablesPerInverterModelData()
		{
			Construction();
		}

		/// <summary>
		/// The material id is set before Construction, and Construction does not touch it. The
		/// parameterless constructor leaves the id null.
		/// </summary>
		public CablesPerInverterModelData(string materialAcId)
		{
			MaterialAcId = materialAcId;
			Construction();
		}

		private void Construction()
		{
			ListOfCablesPerMppTrackers = new List<CablesPerMppTrackerModel>();

			// The AC cross-section defaults to 4 mm² and is bounded to 0–999. Both label delegates
			// ignore their argument and return fixed resource texts.
			CrossSectionAc = new ValueForGui<double>(x => Resources.RS_KabelquerschnittDerACHauptleitung, x => Resources.RS_Kabelquerschnitt)
			{
				Min = 0,
				Max = 999,
				Value = 4,
				UnitText = Infrastructure.Common.Utils.UnitConversion.GetFullMillimeterString(),
			};

			// The length starts at 0 m and is bounded to 0–999.
			CableLengthAc = new ValueForGui<double>(x => Resources.RS_Kabellaenge, x => Resources.RS_Kabellaenge)
			{
				Min = 0,
				Max = 999,
				Value = 0,
				UnitText = Infrastructure.Common.Utils.UnitConversion.GetFullMeterString(),
				Quantity = Quantity.Laenge,
			};

			SecurityDevices_BeforeInverter = new List<(string Name, string NumberOfPins, int BusBarPhaseIndex)>();
			SecurityDevices_AfterInverter = new List<(string Name, string NumberOfPins, int BusBarPhaseIndex)>();
		}

		public List<CablesPerMppTrackerModel> ListOfCablesPerMppTrackers { get; set; }
		public ValueForGui<double> CrossSectionAc { get; set; }
		public ValueForGui<double> CableLengthAc { get; set; }
		public string MaterialAcId { get; set; }
		public List<(string Name, string NumberOfPins, int BusBarPhaseIndex)> SecurityDevices_BeforeInverter { get; set; }
		public List<(string Name, string NumberOfPins, int BusBarPhaseIndex)> SecurityDevices_AfterInverter { get; set; }
	}
}
