/*
 * Wires one DC charge controller into the simulation plant for each battery system, computes a
 * time-weighted SOC value for a backup generator, and reads shading values from binary 3D model
 * files. The direct and diffuse shading readers share two static caches keyed by file path, and
 * ResetShadowDictionaries empties both. Components are addressed by SimDict prefixes joined with
 * battery or inverter identifiers, and ports are linked with Plant.AddConnection or unlinked with
 * Plant.DeleteConnection.
 */
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Common;
using QuareTix.PV.Plantbuilder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using Connection = BravoMex.PV.Calculation.Services.Connection;

namespace QuareTix.PV.Plantbuilder
{
	public abstract partial class MainPlantBuilder
	{
		#region Verschattung DC-gekoppelt

		/// <summary>
		/// Anschluss der DC-Laderegler an die Batteriesysteme
		/// </summary>
		/// <param name="model">ProjectModel mit den anzuschließenden Batteriesystemen</param>
		protected void ConnectDcLaderegelung(ProjectModel model)
		{
			// Each battery system gets its own controller, named with "_" plus the loop index i.
			// When a system is neither generator-coupled nor intermediate-circuit-coupled, only
			// the inverter count and the DC start and max links are added.
			for (int i = 0; i < model.BatterySystemModel.ListOfBatterySystems.Count; i++)
			{
				var dc = model.BatterySystemModel.ListOfBatterySystems[i].IsDcCouplingGenerator;

				(string batIdent, string inverterIdent) = model.BatterySystemModel.ListOfBatterySystems[i].GetIdentifierStringsFromBatteryConnectionIndex(model);

				var szenario = new EnergieBilanz(SimDict.EnergieBilanz, null);
				var zonePv = new BilanzzonePVFeld(szenario, SimDict.EnergieBilanzZonePV + inverterIdent);
				var zoneWr = new BilanzzoneWR(szenario, SimDict.EnergieBilanzZoneWR + batIdent);
				var dcLaderegler = new DCLaderegler(new DCBatterySystemMaster(SimDict.DCBatterySystemMaster, null), SimDict.DCLaderegler + "_" + i);
				var wechselrichter = new Wechselrichter(SimDict.Wechselrichter + batIdent, null);

				// The existing inverter count link to the WR zone is removed and then re-added, so
				// that the same connection also feeds the controller's InAnzahlWR port.
				Plant.DeleteConnection(wechselrichter.OutAnzahlWR, zoneWr.AnzahlWR);
				Plant.AddConnection(wechselrichter.OutAnzahlWR, zoneWr.AnzahlWR).AddPort(dcLaderegler.InAnzahlWR);

				Plant.AddConnection(dcLaderegler.InPDcStartWR, wechselrichter.OutPDcStart);
				Plant.AddConnection(dcLaderegler.InPDcMaxWR, wechselrichter.OutPDcMax);

				// For generator coupling, the controller's energy outputs go to the PV zone and
				// the controller is placed between the PV field and the MPP tracker.
				if (dc)
				{
					Plant.AddConnection(dcLaderegler.E_PVInBatterie, zonePv.EDcKopplungPvInBatt);
					Plant.AddConnection(dcLaderegler.E_BatterieZuLast, zonePv.EDcKopplungBattZuLast);

					var tracker = new MPPTracker(SimDict.MPPTracker + inverterIdent, null);
					var feld = new PVFeld(new PVGenerator(SimDict.PVGenerator, null), SimDict.PVFeld + "_" + inverterIdent);

					// The direct curve and current links between field and tracker are removed
					// first, so that afterwards they only pass through the controller; the
					// tracker's existing UDC connection is then extended with the controller's
					// InUDC.
					Plant.DeleteConnection(feld.OutKennlinie, tracker.InKennlinie);
					Plant.DeleteConnection(feld.InIFeldTracker, tracker.OutIFeld);

					Plant.AddConnection(dcLaderegler.OutKennlinie, tracker.InKennlinie);
					Plant.AddConnection(dcLaderegler.InIDC, tracker.OutIFeld);

					((Connection)Plant.ConnectionInterfaces.FirstOrDefault(x => x.Components.Contains(tracker.Name) && x.Ports.Contains(tracker.OutUDC.Name))).AddPort(dcLaderegler.InUDC);

					Plant.AddConnection(dcLaderegler.InKennlinie, feld.OutKennlinie);
					Plant.AddConnection(dcLaderegler.OutIDC, feld.InIFeldTracker);
				}
				else if (model.BatterySystemModel.ListOfBatterySystems[i].IsDcCouplingIntermediateCircuit)
				{
					// Anschluss Hochsetzsteller an SZ
					Plant.AddConnection(dcLaderegler.E_PVInBatterie, zoneWr.EDcKopplungPvInBatt);
					Plant.AddConnection(dcLaderegler.E_BatterieZuLast, zoneWr.EDcKopplungBattZuLast);

					// For intermediate-circuit coupling, the controller's energies go to the WR
					// zone and it is inserted between the Hochsetzsteller and the inverter. Its
					// four direct links are deleted and each is rerouted through the controller.
					var hochsetzsteller = new Hochsetzsteller(SimDict.Hochsetzsteller + batIdent, null);

					Plant.DeleteConnection(hochsetzsteller.OutUDC, wechselrichter.InUDC);
					Plant.DeleteConnection(hochsetzsteller.OutIDC, wechselrichter.InIDC);
					Plant.DeleteConnection(hochsetzsteller.OutPDCTest, wechselrichter.InPDCTest);
					Plant.DeleteConnection(hochsetzsteller.InPDCmaxACAbregelung, wechselrichter.OutPDCmaxACAbregelung);

					Plant.AddConnection(dcLaderegler.InPDCmaxACAbregelung, wechselrichter.OutPDCmaxACAbregelung);

					Plant.AddConnection(dcLaderegler.OutUDC, wechselrichter.InUDC);
					Plant.AddConnection(dcLaderegler.OutIDC, wechselrichter.InIDC);
					Plant.AddConnection(dcLaderegler.OutPDCTest, wechselrichter.InPDCTest);

					Plant.AddConnection(dcLaderegler.InUDC, hochsetzsteller.OutUDC);
					Plant.AddConnection(dcLaderegler.InIDC, hochsetzsteller.OutIDC);
					Plant.AddConnection(dcLaderegler.InPDCTest, hochsetzsteller.OutPDCTest);
					Plant.AddConnection(dcLaderegler.OutPDCmaxACAbregelung, hochsetzsteller.InPDCmaxACAbregelung);
				}
			}
		}
		#endregion

		protected string GetAverageSocValue(BackupGeneratorModel genData)
		{
			// Each SOC pair is averaged, so SOC1=40 and SOC2=60 give 50.
			var soc1 = (genData.Data.SocSwitchModel.Data.SOC1.Value + genData.Data.SocSwitchModel.Data.SOC2.Value) / 2.0;
			var soc2 = (genData.Data.SocSwitchModel.Data.SOC3.Value + genData.Data.SocSwitchModel.Data.SOC4.Value) / 2.0;

			var sec1 = genData.Data.SocSwitchModel.Time1Secs.ToDouble();
			var sec2 = genData.Data.SocSwitchModel.Time2Secs.ToDouble();

			// Each pair is weighted by the time it applies (see MakeSocControl): SOC1/SOC2 from
			// Time1 to Time2, SOC3/SOC4 from Time2 across midnight to Time1; a window with Time2 not
			// after Time1 (the default 23:00 to 00:00) is never entered, so SOC3/SOC4 apply all day.
			var s1 = Math.Max(0, sec2 - sec1);
			// Worked example: with Time1=21600 s and Time2=64800 s, s1=43200 and s2=43200, an
			// equal weighting. The sum s1+s2 is at least 86400, so the division never divides by
			// zero.
			var s2 = 60 * 60 * 24 - sec2 + sec1;

			var soc = (soc1 * s1 + soc2 * s2) / (s1 + s2);
			// The percentage becomes a fraction rounded to four digits and is floored at 0.4; an
			// average of 30 gives 0.4, and 55 gives 0.55.
			soc = (soc / 100).Round(4);
			if (soc < 0.4) soc = 0.4;

			return soc.ToInvString();
		}

		/// <summary>
		/// Splits the list into three parallel arrays in the same order; an empty list gives three
		/// empty arrays.
		/// </summary>
		private (int[] Time, sbyte[] Horizontal, sbyte[] Vertical) GetIntAndSbyteArraysFromList(List<ShadingRate> b)
		{
			
			List<int> times = new List<int>();
			List<sbyte> horizontals = new List<sbyte>();
			List<sbyte> verticals = new List<sbyte>();
			for (int i = 0; i < b.Count; i++)
			{
				times.Add(b[i].Time);
				horizontals.Add(b[i].Horizontal);
				verticals.Add(b[i].Vertical);
			}
			return (times.ToArray(), horizontals.ToArray(), verticals.ToArray());
		}

		public static List<List<ShadingRate>> GetDirectShadowValuesFrom3DBinary(string filePath)
		{
			// On a cache hit, a new outer list is returned, but its inner lists are the cached
			// instances themselves. A cached entry that is empty falls through and the file is
			// read again.
			if (_shadingModels.ContainsKey(filePath) && _shadingModels[filePath].Count > 0)
			{
				var returnValue = new List<List<ShadingRate>>(); 
				returnValue.AddRange(_shadingModels[filePath]);
				return returnValue;
			}
			/* Versuche es 5 mal zu lesen, falls es einen Speicherfehler mit Fehlermeldung - Impossible to find a memory location 
			 * in the lower 16M suitable for placing a child thread stackgibt. Bei neuen FIles bei gleichzeitigem Lesen kann
			 * es zu diesem Fehler kommen.
			 */
			var ret = Retry.Do<List<List<ShadingRate>>>(() => GetDirectShadowValuesFrom3DBinaryPrivate(filePath, true), TimeSpan.FromMilliseconds(200), 4);
			// Only non-empty results are cached, so a missing or empty file is read again on the
			// next call.
			if (ret.Count > 0)
			{
				_shadingModels.Add(filePath, ret);
			}
			return ret;
		}

		public static void ResetShadowDictionaries()
		{
			// Replaces both static caches with empty dictionaries, so the following reads go back
			// to the files.
			_shadingModels = new Dictionary<string, List<List<ShadingRate>>>();
			_moduleModelOrientation = new Dictionary<string, string>();
		}

		/// <summary>
		/// The header holds three int32 values: records per day, an interval, and a day count. Each
		/// day then follows as records of 3 bytes; byte 0 of each record is skipped, and bytes 1
		/// and 2 become Horizontal and Vertical. A missing file yields an empty list.
		/// </summary>
		private static List<List<ShadingRate>> GetDirectShadowValuesFrom3DBinaryPrivate(string filePath, bool fast)
		{
			List<List<ShadingRate>> ret = new List<List<ShadingRate>>();

			if (!File.Exists(filePath))
			{
				return ret;
			}
			int sizeShadingRate = 3;
			int length = 0;
			using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				using (BufferedStream bfs = new BufferedStream(fs))
				{
					try
					{
						byte[] byteResult = new byte[12];
						bfs.Read(byteResult, 0, byteResult.Length);
						int iLength = BitConverter.ToInt32(byteResult, 0);
						int iIntervall = BitConverter.ToInt32(byteResult, 4);
						int iDayOfYear = BitConverter.ToInt32(byteResult, 8);
						int single = sizeShadingRate * iLength;
						var complete = new byte[single];
						for (int j = 0; j < iDayOfYear; j++)
						{
							// Every record of day j gets the same time, iIntervall*60*j.
							length = iIntervall * 60 * j;
							var shadingRates = new List<ShadingRate>();
							bfs.Read(complete, 0, complete.Length);
							int i = 0;
							while (i < single)
							{
								byte temp_1 = complete[1 + i];
								byte temp_2 = complete[2 + i];
								bool break_ = false;
								// Values above 100 are clamped to 100. A horizontal byte of 254
								// adds its clamped record and then ends that day's records early.
								if (temp_1 > 100)
								{
									if (temp_1 == 254)
									{
										break_ = true;
									}
									temp_1 = 100;
								}
								if (temp_2 > 100)
								{
									temp_2 = 100;
								}
								//värden lagras i 2 byte 
								shadingRates.Add(new ShadingRate(length, unchecked((sbyte)temp_1), unchecked((sbyte)temp_2)));
								if (break_)
									break;
								i = i + sizeShadingRate;
							}

							// The first day seeds one list per record from the record of the
							// same index on that day; a day cut short by 254 seeds the records
							// past its end from its last record.
							if (ret.Count == 0)
							{
								for (int t = 0; t < iLength; t++)
								{
									// Math.Min keeps the index valid when the first day was cut
									// short by 254.
									ShadingRate first = shadingRates[Math.Min(t, shadingRates.Count - 1)];
									ret.Add(new List<ShadingRate>());
									ret[t].Add(new ShadingRate(first.Time, first.Horizontal, first.Vertical));
								}
							}
							else
							{
								// A later day is merged only when its record count equals the
								// number of lists, so a day cut short is dropped entirely. With
								// fast set, a record is appended only when Horizontal or Vertical
								// differs from the last stored one. For example, values 10, 10, 20
								// over days 0 to 2 store only day 0 and day 2.
								if (ret.Count == shadingRates.Count)
								{
									for (int n = 0; n < iLength; n++)
									{
										if (!fast || ret[n].Last().Horizontal != shadingRates[n].Horizontal || ret[n].Last().Vertical != shadingRates[n].Vertical)
										{
											ret[n].Add(new ShadingRate(shadingRates[n].Time, shadingRates[n].Horizontal, shadingRates[n].Vertical));
										}
									}
								}
							}
						}
					}
					finally
					{
						bfs.Close();
						fs.Close();
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// The layout is an int32 count followed by that many int32 values. Each value is divided
		/// by 100 and floored at 0, so 85 gives 0.85 and -3 gives 0.0.
		/// </summary>
		public static List<double> GetDiffuseShadowValuesFrom3DBinary(string filePath)
		{
			if (!File.Exists(filePath))
			{
				return new List<double>();
			}

			// The cache holds JSON text, and each call deserializes it, so every caller receives
			// its own separate list.
			if (_moduleModelOrientation.ContainsKey(filePath))
			{
				return JsonConvert.DeserializeObject<List<double>>(_moduleModelOrientation[filePath]);
				}

			byte[] byteResult = File.ReadAllBytes(filePath);
			int iDayOfYear = BitConverter.ToInt32(byteResult, 0);
			List<double> ret = new List<double>();
			for (int j = 0; j < iDayOfYear; j++)
			{
				int i = BitConverter.ToInt32(byteResult, (4) * (1 + j));
				ret.Add(Math.Max(0.0, i / 100.0));
			}

			if (ret.Count > 0) 
			{
				_moduleModelOrientation.Add(filePath,JsonConvert.SerializeObject(ret));
			} 
			else
			{
				// An empty result is logged and not cached.
				Logger.Error("No feasable diffuse sunshine values in 3dModell found." + filePath);
				return ret;
			}
			return JsonConvert.DeserializeObject<List<double>>(_moduleModelOrientation[filePath]);
		}

		/// <summary>
		/// The layout is an int32 count followed by doubles at offset 4+8j, each divided by 100,
		/// and nothing is cached. A value that lies past the end of the file throws, is skipped by
		/// the catch, and leaves the list shorter than the count.
		/// </summary>
		public static List<double> GetCompleteDiffuseShadowValuesFrom3DBinary(string filePath)
		{
			if (!File.Exists(filePath))
			{
				return new List<double>();
			}
			byte[] byteResult = File.ReadAllBytes(filePath);
			int iDayOfYear = BitConverter.ToInt32(byteResult, 0);
			List<double> ret = new List<double>();
			for (int j = 0; j < iDayOfYear; j++)
			{
				try
				{
					var value = BitConverter.ToDouble(byteResult, 4 + 8 * j);
					ret.Add(value / 100.0);
				}
				catch (Exception)
				{
					//oft wenn noch keine Pv-sim erzeugt wurde, es fällt jedoch nicht bei der reinen Pv-Sim auf, beim nachfolgendne Einlesen allerdings
				}
			}
			return ret;
		}

		/// <summary>
		/// Holds battery parameters as plain public fields; only IsElectricCar has an explicit
		/// default, false.
		/// </summary>
		public class BatteryZusatzparameter
		{
			public bool IsElectricCar = false;
			public bool IsOffgrid;
			public double NumberOfBatteriesParallel;
			public double NumberOfBatteryCellsInSeries;
			public double SocAfterCarAbsence;
			public double SocMax;
			public double SocMin;
			public double SocMinBeforeCarAbsence;
		}
	}
}
