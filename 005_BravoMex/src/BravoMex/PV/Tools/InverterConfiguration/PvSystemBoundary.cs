/*
 * Plans automatic inverter and string configurations for the module areas in an AutomaticVsDTO and
 * narrows the candidates down in stages. AutomatischeVerschaltung is the public entry point: it
 * creates a timeout token and calls RecTest. RecTest asks an AutomaticVsPlanner for candidate
 * systems across module row offsets, scores them in BewerteSysteme, and then filters them by
 * inverter type count and model validity. If the user did not abort, ten or fewer systems were
 * found and there are several areas, each area is planned on its own and the best results are
 * merged into one combined system. During that pass the shared _data is reassigned and
 * _wrComboFactory is replaced for each run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Core.Runtime;
using PvSystemPlanning;
using PvSystemSelection;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Tools.InverterConfiguration
{
	public class PvSystemBoundary
	{
		/// <summary>
		/// stringLengthVariation defaults to -999, the same value RecTest passes to SetLabelMethod
		/// when no module row offset is being reported.
		/// </summary>
		public delegate bool SetLabel(int wrAnzahl, int wrMax, int value, int max, int found, string inverterName, string filterText, int stringLengthVariation = -999);

		private readonly AutomaticVsDTO _data;

		/// <summary>
		/// Not readonly because a new planner is built for each planning pass;
		/// SetDimensionierungsfaktoren and AreAllWrModelsValid use whichever planner is current.
		/// </summary>
		private AutomaticVsPlanner _wrComboFactory;

		/// <summary>
		/// Set when the progress dialog cancels at the fourth step, so AutomatischeVerschaltung
		/// skips the per-area fallback.
		/// </summary>
		private bool _userAborted;

		/// <summary>
		/// Berechnung von Combinationen auf Badfactoren
		/// </summary>
		/// <param name="data"></param>
		public PvSystemBoundary(AutomaticVsDTO data)
		{
			_wrComboFactory = new AutomaticVsPlanner(data);
			_data = data;
		}

		/// <summary>
		/// Sucht Verschaltungen für die aktuellen Flächen und filtert sie stufenweise
		/// </summary>
		/// <param name="token"></param>
		/// <param name="isRunningAsAspNet"></param>
		/// <returns></returns>
		private async Task<List<AutomaticPvSystem>> RecTest(CancellationToken token, bool isRunningAsAspNet = false)
		{
			IVerschaltungsFortschritt progressInfo = _data.VerschaltungsFortschritt;

			// Under ASP.NET each stage is waited on with Result instead of awaited; in both cases
			// the stages run one after another.
			var doinParallel = !isRunningAsAspNet;

			// Large problems keep trying every offset instead of stopping at the first hit.
			// Example: 25 inverters and 1200 modules in total give true.
			var parallelDimensionierung = _data.Inverters.Count > 20 && _data.Arealiste.Sum(x => x.Value.Modulanzahl) > 1000;
			var li1Task = Task.Run(() =>
			{
				var li = new List<AutomaticPvSystem>() { };
				// Thirteen offsets, tried in order of growing distance from zero with alternating
				// sign.
				var modulReiheList = new int[] { 0, -1, 1, -2, 2, -3, 3, -4, 4, -5, 5, -6, 6 };
				foreach (int modulReihe in modulReiheList)
				{
					if (progressInfo != null)
					{
						progressInfo.SetLabelMethod(0, 0, 0, 0, 0, "", "", modulReihe);
					}
					if (token.IsCancellationRequested)
					{
						// On cancellation or timeout, returns whatever was collected so far.
						return li;
					}
					_wrComboFactory.ModulReihe = modulReihe;
					li.AddRange(_wrComboFactory.Berechne(token));
					// Once a planner reports only key combinations, the flag stays true for all
					// remaining offsets.
					parallelDimensionierung = parallelDimensionierung || _wrComboFactory.HasOnlyKeyCombinations;
					// In normal mode the loop stops at the first offset with results and keeps
					// that planner for the later stages; otherwise a fresh planner is built for
					// the next offset.
					if (li.Count > 0 && !parallelDimensionierung)
					{
						break;
					}
					else
					{
						_wrComboFactory = new AutomaticVsPlanner(_data);
					}
				}

				if (li.Count == 0 && parallelDimensionierung)
				{
					// If the exhaustive search found nothing, makes one more pass with mixed
					// strings disabled, using the planner created last, whose ModulReihe was not
					// set.
					_wrComboFactory.AllowMixedStrings = false;
					li.AddRange(_wrComboFactory.Berechne(token));

				}

				if (progressInfo != null)
				{
					// A true return is treated as a user abort: the flag is set, progress is
					// closed and an empty list is returned.
					if (progressInfo.BeginFourthStep())
					{
						_userAborted = true;
						progressInfo.Close();
						li.Clear();
						return li;
					}
				}

				return li;
			});

			List<AutomaticPvSystem> li1 = doinParallel ? await li1Task : li1Task.Result;

			var eval1Task = Task.Run(() =>
			{
				if (progressInfo != null)
				{
					progressInfo.SetLabelMethod(0, 0, 0, 0, 0, "", Resources.RS_Evaluieren, -999);
				}
				return BewerteSysteme(li1);
			});

			List<AutomaticPvSystem> eval1 = doinParallel ? await eval1Task : eval1Task.Result;

			var filteredByConfigurationTask = Task.Run(() =>
			{
				if (progressInfo != null)
				{
					progressInfo.SetLabelMethod(0, 0, 0, 0, 0, "", Resources.RS_Filter, -999);
				}
				return FilterToleranzConfiguration(eval1);
			});

			List<AutomaticPvSystem> filteredByConfiguration = doinParallel ? await filteredByConfigurationTask : filteredByConfigurationTask.Result;

			var filteredByValidityTask = Task.Run(() =>
			{
				if (progressInfo != null)
				{
					progressInfo.SetLabelMethod(0, 0, 0, 0, 0, "", Resources.RS_Filter, -999);
				}
				return FilterGueltigeKonfigurationen(filteredByConfiguration);
			});

			var filteredByValidity = doinParallel ? await filteredByValidityTask : filteredByValidityTask.Result;
			progressInfo?.SetLabelMethod(0, 0, 0, 0, 0, "", NativeLoader.GetPooledString(-385900111 ^ -11924510 ^ 397781971), -999);
			return filteredByValidity;
		}

		private List<AutomaticPvSystem> BewerteSysteme(List<AutomaticPvSystem> li)
		{
			// An empty list is returned as it is, with no scoring.
			if (li.Count == 0)
			{
				return li;
			}
			if (_data.SchieflastBerechnen)
			{
				li = SchieflastFactory.CreateSchieflast(new WRVerschaltung(), _data.Schieflast, null).FilterList(li);
			}
			// Order matters: DiffMPP must be set before Evaluieren sorts on it, and the
			// dimensioning factors are added before the selector picks systems.
			FilterToleranzFaktor(li);
			li = Evaluieren(li);
			SetDimensionierungsfaktoren(li);
			return new AutomaticPvSystemSelector(li).SelectPvSystems(_data);
		}

		private List<AutomaticPvSystem> Evaluieren(List<AutomaticPvSystem> li)
		{
			// With IsMaxBelegen the largest DiffMPP comes first, otherwise the smallest.
			if (_data.IsMaxBelegen)
			{
				li = li.OrderByDescending(agroup => agroup.DiffMPP).ToList();
			}
			else
			{
				li = li.OrderBy(agroup => agroup.DiffMPP).ToList();
			}
			return li;
		}

		/// <summary>
		/// Berechnet die mittlere Abweichung der Modulanzahl je MPP-Tracker
		/// </summary>
		/// <param name="li"></param>
		private void FilterToleranzFaktor(List<AutomaticPvSystem> li)
		{
			foreach (var liitem in li)
			{
				double diffMPPGes = 0;
				foreach (var aWR in liitem)
				{
					var mppTracker = aWR.GetMppListe();
					// Mean module count per tracker. Example: 25 modules on 2 trackers give mWR
					// 12.5, trackers with 13 and 12 modules give 0.5 + 0.5 = 1, and the mean 0.5 is
					// then multiplied by the inverter quantity.
					double mWR = aWR.Modulanzahl / (double)mppTracker.Count;
					double diffMPP = 0;
					foreach (var mpp in mppTracker)
					{
						diffMPP = diffMPP + Math.Abs(mpp.Modulanzahl - mWR);
					}
					diffMPP = (diffMPP / mppTracker.Count) * aWR.Data.Quantity;
					// Continuing the example, a mean of 0.5 with quantity 2 gives 1, weighted by
					// 25 modules gives 25; over a 50-module system DiffMPP becomes 0.5.
					diffMPPGes = diffMPPGes + (diffMPP * aWR.Modulanzahl);

				}
				// This is floating division, so a system with zero modules yields NaN or infinity
				// rather than throwing.
				liitem.DiffMPP = diffMPPGes / ((WRVerschaltung)liitem).Modulanzahl;
			}
		}

		private void SetDimensionierungsfaktoren(List<AutomaticPvSystem> li)
		{
			foreach (var liitem in li)
			{
				double voltageLoss = 0;
				foreach (var aWR in liitem)
				{
					voltageLoss = voltageLoss + (_wrComboFactory.CalculateVoltageLoss(aWR) * aWR.Data.Quantity);
					// Ratio of planned power to the inverter's active power at the shift factor,
					// for example 11 kW over 10 kW gives 1.1.
					double dimensionierungsfaktor = _wrComboFactory.CalculateTotalPower(aWR) / aWR.Data.Inverter.WirkleistungInKW(_data.VerschiebeFaktor);
					liitem.Dimensionierungsfaktoren.Add(aWR.Data.InverterConfigurationGuid, dimensionierungsfaktor);
				}
				// Passes the voltage loss summed over all inverters, each weighted by its
				// quantity.
				liitem.SetValues(voltageLoss);
			}
		}

		private List<AutomaticPvSystem> FilterToleranzConfiguration(List<AutomaticPvSystem> li)
		{
			try
			{
				// If any exception occurs, the unfiltered list is returned.
				return li.Where(HasAllowedWrTypeCount).ToList();
			}
			catch
			{
			}
			return li;
		}

		private List<AutomaticPvSystem> FilterGueltigeKonfigurationen(List<AutomaticPvSystem> m)
		{
			if (!_data.FilterToleranzConfigurations)
			{
				return m;
			}
			return m.Where(AreAllWrModelsValid).ToList();
		}

		/// <summary>
		/// Automatische Verschaltung; bei wenigen Ergebnissen werden die Flächen einzeln verschaltet und zusammengeführt
		/// </summary>
		/// <param name="timeoutInSeconds"></param>
		/// <param name="isRunningAsAspNet"></param>
		/// <returns></returns>
		public async Task<List<AutomaticPvSystem>> AutomatischeVerschaltung(int timeoutInSeconds, bool isRunningAsAspNet = false)
		{
			var result = new List<AutomaticPvSystem>();
			IVerschaltungsFortschritt progressInfo = _data.VerschaltungsFortschritt;
			try
			{
				// A true return from BeginSecondStep closes progress and returns an empty list.
				if (progressInfo != null && progressInfo.BeginSecondStep())
				{
					progressInfo.Close();
					return result;
				}

				// The timeout is in milliseconds and is shared by the main run and every per-area
				// run.
				var timeoutAndCancellationTokenSource = new CancellationTokenSource(1000 * timeoutInSeconds);
				_userAborted = false;

				try
				{
					// An exception here leaves result as the empty list and still allows the
					// fallback.
					result = await RecTest(timeoutAndCancellationTokenSource.Token, isRunningAsAspNet);
				}
				catch (Exception) { }

				if (!_userAborted && (result == null || result.Count <= 10))
				{
					if (_data.Arealiste.Count > 1)
					{
						var combi = new AutomaticPvSystem();

						bool mergeInverter = true;
						// The original areas are kept so every merged inverter can be linked to
						// all of them.
						var areaOrg = _data.Arealiste;
						ProductsPVInverter inverterCheck = null;
						foreach (var area in areaOrg)
						{
							_data.Arealiste = new Dictionary<Guid, Area>();
							_data.Arealiste.Add(area.Key, area.Value);
							// When at most one inverter type is allowed, later areas are limited
							// to the inverter chosen for the first area that succeeded.
							if (inverterCheck != null && _data.AnzahlWrTypen < 2)
							{
								_data.Inverters = new List<ProductsPVInverter> { inverterCheck };
							}
							_wrComboFactory = new AutomaticVsPlanner(_data);
							var subresult = await RecTest(timeoutAndCancellationTokenSource.Token, isRunningAsAspNet);

							if (subresult != null && subresult.Count > 0)
							{
								if (inverterCheck == null && _data.AnzahlWrTypen < 2)
								{
									inverterCheck = subresult.First().First().Data.Inverter.Data.DbInverter;
								}
								// Only the top-ranked system of each area is merged.
								combi.AddRange(subresult.First());
								foreach (var keyValuePair in subresult.First().Dimensionierungsfaktoren)
								{
									// For a duplicate key, the factor from the earlier area is
									// kept.
									if (!combi.Dimensionierungsfaktoren.ContainsKey(keyValuePair.Key))
									{
										combi.Dimensionierungsfaktoren.Add(keyValuePair.Key, keyValuePair.Value);
									}
								}
							}
							else
							{
								// If any area yields nothing, merging stops and result is left
								// unchanged.
								mergeInverter = false;
								break;
							}
						}

						if (mergeInverter)
						{
							for (int i = 0; i < combi.Count; i++)
							{
								var config = combi[i];
								foreach (var area in areaOrg)
								{
									config.AddConnectedModulAreaID(area.Value.AreaId);
								}
							}
							// The total inverter count is the sum of the quantities, not the
							// number of entries.
							combi.GesAnzahlAutomatic = combi.Sum(x => x.Data.Quantity);

							if (result == null)
							{
								result = new List<AutomaticPvSystem>();
							}
							result.AddRange(new List<AutomaticPvSystem>() { combi });
						}
						combi = null;
						areaOrg = null;
						inverterCheck = null;
					}
				}

				if (progressInfo != null)
				{
					progressInfo.Close();
				}
				return result;
			}
			catch (Exception)
			{
				if (progressInfo != null)
				{
					progressInfo.Close();
				}
				// Any other failure closes progress and returns null instead of a list.
				return null;
			}
		}

		private bool HasAllowedWrTypeCount(AutomaticPvSystem m)
		{
			return m.AnzahlWrTypen <= _data.AnzahlWrTypen;
		}

		private bool AreAllWrModelsValid(AutomaticPvSystem m)
		{
			// Validity is judged by the current planner; a system with no inverters passes.
			return m.All(_wrComboFactory.IsWrModelValid);
		}
	}
}
