/*
 * Models one vehicle and charging-station entry whose availability is 168 hourly flags for a week
 * starting Monday 0:00, with true meaning the car is at home. From the flags and the car data it
 * derives distance per departure, consumption per trip, the shortest home stay and the charging
 * power needed to refill within it. It also builds a battery system from the car for the
 * simulation and formats display texts. Only Data is serialized, because the class opts in to JSON
 * members.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using QuareTix.Common;
using Newtonsoft.Json;
using System.Linq;
using System.Globalization;
using System.ComponentModel.DataAnnotations;

namespace BravoMex.PV.Models
{
	[JsonObject(MemberSerialization.OptIn)]
	public class ElectricCarAndStationModel
	{
		public ElectricCarAndStationModel()
		{
			Data = new ElectricCarAndStationModelData();
			// Start of each hour of the week in seconds, e.g. hour 2 is 7200; Zeiten is not
			// serialized and is rebuilt here.
			for (int i = 0; i < 168; i++)
			{
				Zeiten[i] = i * 3600;
			}
		}

		public ElectricCarAndStationModel Copy()
		{

			// The JSON round trip carries only Data, and the copy gets a new Id so it is told
			// apart from the source.
			string tmp = JsonConvert.SerializeObject(this);
			ElectricCarAndStationModel copy = JsonConvert.DeserializeObject<ElectricCarAndStationModel>(tmp);
			copy.Data.Id = Guid.NewGuid();
			return copy;
		}

		private ElectricCarAndStationModelData _data;
		[JsonProperty]
		public ElectricCarAndStationModelData Data
		{
			get { return _data; }
			set { _data = value; }
		}

		private readonly double[] _zeiten = new double[168];
		public double[] Zeiten => _zeiten;

		public bool IsChargingModePVFriendly => Data.ChargingMode == ChargingMode.PvOptimized;

		//liefert für einen wochentag (Montag=0 - Sonntag=6) die Verfügbarkeit der Ladeeteinrichtung in diesem Zeitraum. (24 W. je Tag)
		public bool[] GetAvailabilityOfWeekday(int weekday)
		{
			// Weekday 2 (Wednesday) takes flags 48 to 71.
			int startIndex = weekday * 24;
			return Data.Availability.Skip(startIndex).Take(24).ToArray();
		}

		public object[] AvailabilityAsObjectArray(int weekday)
		{
			bool[] userInput = GetAvailabilityOfWeekday(weekday);
			object[] tmp = new object[userInput.Length];
			for (int i = 0; i < tmp.Length; i++)
			{
				tmp[i] = userInput[i] as object;
			}
			return tmp;
		}

		//sets the Availibilty for one Day. Conversion of UI Convention (One Day has an Array of 24hours) to model
		public void SetAvailabilityOfDay(bool[] toArray, int weekday)
		{
			// toArray needs at least 24 entries and weekday must be 0 to 6 to stay inside the 168
			// flags.
			int startIndex = weekday * 24;
			for (int i = startIndex; i < startIndex + 24; i++)
			{
				Data.Availability[i] = toArray[i - startIndex];
			}
		}

		public double GetFahrleistungProWegfahrt()
		{
			// Weekly range divided by departures per week; with no departure the double division
			// gives infinity instead of throwing.
			return Data.GewuenschteReichweiteProWoche / (GetHomeTimePeriods() * 1D);
		}

		private int GetHomeTimePeriods()
		{
			// Counts home-to-away changes, starting from the last hour so a departure at Monday
			// 0:00 after being home Sunday 23:00 counts; one away block per day gives 7.
			var lastValue = Data.Availability[Data.Availability.Length - 1];
			var anz = 0;
			for (var x = 0; x < Data.Availability.Length; x++)
			{
				if (lastValue && !Data.Availability[x]) anz++;
				lastValue = Data.Availability[x];
			}

			return anz;
		}

		public double GetVerbrauchProFahrt()
		{
			return GetFahrleistungProWegfahrt() * Data.CarAndStation.VerbrauchInKwhPro100km / 100.0;
		}

		public int GetKürzesteLadezeitInDerWoche()
		{
			var lastValue = Data.Availability[Data.Availability.Length - 1];
			var startOfTimespan = 0;
			var minChargingTimeAtHomeWhenTakenHomeAgain = 0;

			List<int> ladeZeiträume = new();

			// Collects the length in hours of every home stay that ends with a departure and
			// returns the shortest.
			for (var x = 0; x < Data.Availability.Length; x++)
			{
				// A stay running into the week boundary starts before Sunday ends; its hours after
				// the last away hour are added to the part after Monday 0:00 (none when the car
				// leaves at 0:00), e.g. away until hour 163 gives 167 - 163 = 4 extra hours.
				if (x == 0 && lastValue)
				{
					for (int a = Data.Availability.Length - 1; a >= 0; a--)
					{
						if (!Data.Availability[a])
						{
							minChargingTimeAtHomeWhenTakenHomeAgain = 167 - a;
							break;
						}
					}
				}

				// A stay starts at the first home hour after an away hour.
				if (!lastValue && Data.Availability[x])
				{
					startOfTimespan = x;
				}
				if (lastValue && !Data.Availability[x])
				{
					// Home from hour 18 and leaving at hour 31 gives 13 hours.
					ladeZeiträume.Add(x - startOfTimespan + minChargingTimeAtHomeWhenTakenHomeAgain);
					startOfTimespan = 0;
					minChargingTimeAtHomeWhenTakenHomeAgain = 0;
				}

				lastValue = Data.Availability[x];
			}

			// Without any departure the list is empty and int.MaxValue is returned.
			int shortestTimeSpan = int.MaxValue;
			foreach (int x in ladeZeiträume)
			{
				if (x < shortestTimeSpan)
				{
					shortestTimeSpan = x;
				}
			}

			return shortestTimeSpan;
		}

		public double GetMaximalNotwendigeLadeleistung()
		{
			int ladezeit = GetKürzesteLadezeitInDerWoche() * 1;
			// kWh used per trip spread over the hours of the shortest stay, so the shortest stay
			// sets the power needed.
			return GetVerbrauchProFahrt() / ladezeit;
		}

		public int GetFahrleistungProJahr()
		{
			// 200 km per week gives 10428.57, rounded to 10429 km.
			double result = 365d / 7d * Data.GewuenschteReichweiteProWoche;
			return (int)(Math.Round(result));
		}

		public int GetFahrleistungProJahrAlleFahrzeuge()
		{
			double result = 365d / 7d * Data.GewuenschteReichweiteProWoche;
			// Rounded per vehicle before multiplying by the number of vehicles.
			return (int)(Math.Round(result)) * Data.AnzahlFahrzeuge;
		}

		public double GetVerbrauchDurchFahrleistungProJahr()
		{
			return GetFahrleistungProJahrAlleFahrzeuge() * Data.CarAndStation.VerbrauchInKwhPro100km / 100d;
		}

		public string GetFahrleistungProJahrText()
		{
			if (Data.AnzahlFahrzeuge >= 2)
			{
				return string.Format("{0}x {1}km/Jahr ({2}kWh)", Data.AnzahlFahrzeuge, GetFahrleistungProJahr(), GetVerbrauchDurchFahrleistungProJahr().Round(0));
			}
			else
			{
				return string.Format("{0}km/Jahr ({1}kWh)", GetFahrleistungProJahr(), GetVerbrauchDurchFahrleistungProJahr().Round(0));
			}
		}

		public string GetFahrtenProTagText()
		{
			var fahrtenProTag = GetHomeTimePeriods();

			var dist = GetFahrleistungProWegfahrt();
			// The count is departures over the whole week from GetHomeTimePeriods.
			return $"{fahrtenProTag}x {Math.Round(dist, 1).ToString(CultureInfo.CurrentCulture)}{Resources.RS_ProFahrt}";
		}

		public double GetDeltaSocBeforeCarAbsence()
		{
			var wegfahrleistung = GetFahrleistungProWegfahrt();

			// Share of the battery used per trip: 18 kWh/100km over 50 km is 9 kWh, on a 60 kWh
			// battery 0.15.
			var energieVerbrauch = Data.CarAndStation.VerbrauchInKwhPro100km * wegfahrleistung / 100;
			var batteryCapacity = Data.CarAndStation.AkkuKapazitaet;

			var delta = energieVerbrauch / batteryCapacity;

			return delta;
		}

		/// <summary>
		/// The car's traction battery as a battery system for the simulation: one string of
		/// lithium cells of a mobile system (3.7 V, 96 in series), charged and discharged with the
		/// car's charging powers, kept between SOC 0.2 and 0.9.
		/// </summary>
		public ProductsBatterySystemOngrid GetBatterySystem()
		{
			return new ProductsBatterySystemOngrid
			{
				Name = Data.CarAndStation.Name,
				NominalPower = Data.CarAndStation.LadeLeistung,
				MaxCharge = Data.CarAndStation.LadeLeistung,
				MaxDischarge = Data.CarAndStation.EntLadeLeistung,
				Coupling = BatSysCouplingType.DcIntermediate,
				SocMin = 0.2,
				SocBoostStart = 0.9,
				SocBoostEnd = 0.9,
				NumberOfBatteriesPerString = 1,
				NumberOfBatteryStrings = 1,
				Battery = new ProductsBattery
				{
					BatteryType = BatteryType.MobileSystem,
					RatedVoltage = 3.7,
					NumberOfCellsSerie = 96,
					NumberOfCellsParallel = 1,
					InternalResistance = 0.001,
					Selfdischarge = 0.03,
					LifeCycles20 = 8000,
					LifeCycles40 = 4000,
					LifeCycles60 = 2500,
					LifeCycles80 = 1500,
				},
			};
		}

		public double GetVerbrauchBerechnet() //verbrauch kWh/100 = (akku in kWh)/reichweite*100
		{
			// 60 kWh over 400 km gives 15 kWh/100km.
			return Data.CarAndStation.AkkuKapazitaet / Data.CarAndStation.ReichweiteNefc * 100;
		}

		public string GetVerbrauchstext()
		{
			return $"{Data.CarAndStation.VerbrauchInKwhPro100km.ToString(CultureInfo.CurrentCulture)} ({GetVerbrauchBerechnet().Round(1).ToString(CultureInfo.CurrentCulture)})kWh/100km";
		}

		public string GetMotorleistungText()
		{
			// Motor power is held in W; 100000 W gives 100 kW and 136.
			double kW = Data.CarAndStation.MotorLeistung / 1000;
			double PS = kW * 1.36;
			return $"{kW.ToString(CultureInfo.CurrentCulture)} ({PS.Round(1).ToString(CultureInfo.CurrentCulture)})kW";
		}

		public double Ladeleistung_in_kW
		{
			// W to kW with one decimal, e.g. 11000 gives 11.0.
			get { return Math.Round(Data.CarAndStation.LadeLeistung / 1000, 1); }
		}

		public double Entladeleistung_in_kW
		{
			get { return Math.Round(Data.CarAndStation.EntLadeLeistung / 1000, 1); }
		}

		public static string GetLadetechnikLabel(ProductsCarAndStation car)
		{
			return GetLadetechnikLabel(car.Name, car.LadeTechnik, car.LadeLeistung);
		}

		public static string GetLadetechnikLabel(string name, LadeTechnik ladeTechnik, double ladeLeistung)
		{
			string label = ladeTechnik.GetDisplayName();
			// Power is printed in kW without rounding, e.g. 7400 gives 7.4.
			return $"{name} ({label}{ladeLeistung / 1000}kW)";
		}


		public string GetCarAndStationText()
		{
			// Empty text when no car is set.
			if (Data.CarAndStation != null)
			{
				return Data.CarAndStation.Company.Name + " / " + Data.CarAndStation.Name;
			}
			return "";
		}

		public string GetLadeleistungSingleText()
		{
			return $"{Ladeleistung_in_kW}kW";
		}
		public string GetLadeleistungText()
		{
			if (Data.AnzahlFahrzeuge >= 2)
			{
				// Analog GetEntladeleistungText().
				return $"{Data.AnzahlFahrzeuge}x {Ladeleistung_in_kW}kW";
			}
			else
			{
				return GetLadeleistungSingleText();
			}
		}

		public string GetEntladeleistungText()
		{
			if (Data.AnzahlFahrzeuge >= 2)
			{
				return $"{Data.AnzahlFahrzeuge}x {Entladeleistung_in_kW}kW";
			}
			else
			{
				return $"{Entladeleistung_in_kW}kW";
			}
		}

		public string GetAkkukapazitätText()
		{
			return $"{Math.Round(Data.CarAndStation.AkkuKapazitaet, 1)}kWh";
		}
		public string GetReichweiteText()
		{
			return $"{Math.Round(Data.CarAndStation.ReichweiteNefc)}km";
		}
	}
}
