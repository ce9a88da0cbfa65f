/*
 * Holds the list of vehicle entries and sums their figures, weighting each entry by its number of
 * vehicles. The list is replaced on deserialization rather than filled in, so the default entry
 * from the constructor does not stay next to the loaded ones.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.Models
{
	[JsonObject(MemberSerialization.OptIn)]
	public class ElectricVehiclesModel
	{
		public ElectricVehiclesModel()
		{
			ListOfCars = new List<ElectricCarAndStationModel> {
				new ElectricCarAndStationModel()
			};
		}

		private List<ElectricCarAndStationModel> _carAndStationModels;

		[JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
		public List<ElectricCarAndStationModel> ListOfCars
		{
			get { return _carAndStationModels; }
			set { _carAndStationModels = value; }
		}

		public ElectricCarAndStationModel GetFirstOrDefaultCar()
		{
			// A null or empty list is replaced by one default entry, so the result is never null.
			if (ListOfCars == null || ListOfCars.Count == 0)
			{
				ListOfCars = new List<ElectricCarAndStationModel> {
					new()
				};
			}
			return ListOfCars.FirstOrDefault();
		}

		public double GetFahrleistungProJahr()
		{
			/*jetzt berücksichtigen, dass ggf. auch mehr als ein Fahrzeug im Haus ist.*/
			return ListOfCars.Sum(x => x.GetFahrleistungProJahr() * x.Data.AnzahlFahrzeuge);
		}

		public double GetBatteryChargeAtBeginningInSI()
		{
			// kWh to joules at 3.6e6 J per kWh: 60 kWh gives 2.16e8 J.
			return ListOfCars.Sum(x => x.Data.CarAndStation.AkkuKapazitaet * x.Data.AnzahlFahrzeuge) * 3.6e6;
		}

		public double GetBatteryConsumptionByDrivenDistance()
		{
			// Yearly energy in kWh from annual distance per vehicle times consumption.
			return ListOfCars.Sum(x => x.GetFahrleistungProJahr() / 100d * x.Data.AnzahlFahrzeuge * x.Data.CarAndStation.VerbrauchInKwhPro100km);
		}



		public IEnumerable<ProductsCarAndStation> GetDistinctCarAndStations()
		{
			// Duplicates are judged by DbEntryMinimalComparer.
			return ListOfCars.Select(x => x.Data.CarAndStation).Distinct(new DbEntryMinimalComparer<ProductsCarAndStation>());
		}

		/// <summary>
		/// Adds the vehicle counts of all entries sharing the product id; 0 when none matches.
		/// </summary>
		public int GetAnzahlFahrzeuge(System.Guid id)
		{
			int count = 0;
			foreach (var car in ListOfCars)
			{
				if (car.Data.CarAndStation.Id == id)
				{
					count += car.Data.AnzahlFahrzeuge;
				}
			}
			return count;
		}

	}
}
