using System;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
	/// <summary>
	/// An electric car with its charging station: the product, how many such cars, the desired
	/// range per week, the charging mode, and the 168 hours of the week (from Monday 0:00) at which
	/// the car is at home.
	/// </summary>
	public class ElectricCarAndStationModelData
	{
		public ElectricCarAndStationModelData()
		{
			Id = Guid.NewGuid();
			AnzahlFahrzeuge = 1;
			Availability = new bool[7 * 24];
		}

		public Guid Id { get; set; }

		public string Name { get; set; }

		public ProductsCarAndStation CarAndStation { get; set; }

		public int AnzahlFahrzeuge { get; set; }

		/// <summary>
		/// Desired range per week and car in km.
		/// </summary>
		public int GewuenschteReichweiteProWoche { get; set; }

		public ChargingMode ChargingMode { get; set; }

		public bool HasAutomatischePhasenumschaltung { get; set; }

		/// <summary>
		/// One flag per hour of the week: true while the car is at home at its charging station.
		/// </summary>
		public bool[] Availability { get; set; }
	}
}
