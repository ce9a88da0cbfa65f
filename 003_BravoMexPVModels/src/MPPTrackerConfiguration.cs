/*
 * Wraps the stored data of one MPP tracker in an inverter configuration and derives power,
 * current, optimizer counts and display text from its string configurations. The constructor
 * creates a fresh tracker id and builds the data with it, so the strings carry the same tracker
 * and inverter ids. Power and current totals walk the strings with substrings and look up each
 * module area's value in a dictionary the caller supplies, keyed by module area id. Text output
 * joins entries shaped "strings x modules in series", using "+" when the strings are in series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
	/// <summary>
	/// With opt-in serialization only Data is written, so MppTrackerId and
	/// InverterConfigurationGuid are not part of the JSON.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class MPPTrackerConfiguration
	{
		[JsonProperty()]
		public MPPTrackerConfigurationData Data;

		private Guid _mPPTrackerId;

		private Guid _inverterConfigurationGuid;

		public MPPTrackerConfiguration(int numberStrings, int numberInSerie, Guid moduleAreaID, Guid inverterConfigurationGuid, bool poly = false, bool optimizer = false, Gruppe bezugsMPPs = null)
		{
			InverterConfigurationGuid = inverterConfigurationGuid;
			// A new id on every construction; it is passed into the data so the string
			// configurations share it.
			MppTrackerId = Guid.NewGuid();
			Data = new MPPTrackerConfigurationData(numberStrings, numberInSerie, moduleAreaID, inverterConfigurationGuid, MppTrackerId, poly, optimizer, bezugsMPPs);
		}

		public string BezugsText
		{
			get
			{
				string text = string.Empty;
				// Stored indices are zero-based but shown one-based and split by "/", e.g. related
				// MPPs 0 and 2 give "1/3"; an empty group gives an empty string.
				for (int i = 0; i < Data.RelatedMpps.Count; i++)
				{
					text += (Data.RelatedMpps[i] + 1).ToString();
					if (i != Data.RelatedMpps.Count - 1)
					{
						text += "/";
					}
				}
				return text;
			}
		}

		public Guid MppTrackerId
		{
			get
			{
				return _mPPTrackerId;
			}
			set
			{
				_mPPTrackerId = value;
			}
		}

		public string MPPBezeichner => Resources.RS_MPP + " " + BezugsText;

		public Guid InverterConfigurationGuid
		{
			get
			{
				return _inverterConfigurationGuid;
			}
			set
			{
				_inverterConfigurationGuid = value;
			}
		}

		/// <summary>
		/// Also true when Data.Strings has no entries, since the sum is then zero.
		/// </summary>
		public bool IsFree => Data.Strings.Sum((SingleConfiguration x) => x.AnzahlModule) == 0;

		public int Modulanzahl => Data.Strings.Sum((SingleConfiguration x) => x.AnzahlModule);

		public double GetStcPower(Dictionary<Guid, double> dict)
		{
			double num = 0.0;
			List<StringConfigurations> stringsWithSubstrings = GetStringsWithSubstrings();
			foreach (StringConfigurations item in stringsWithSubstrings)
			{
				foreach (SingleConfiguration item2 in item)
				{
					num += item2.GetStcPower(dict);
				}
			}
			return num;
		}

		public double GetStcCurrent(Dictionary<Guid, double> dict)
		{
			double num = 0.0;
			// Each inner list holds the parallel currents of one series group; the group's largest
			// is taken and the results are summed, e.g. [[4, 6], [5]] gives 6 + 5 = 11.
			foreach (List<double> item in GetSTCStromProStrang(dict))
			{
				num += item.Max();
			}
			return num;
		}

		public List<List<double>> GetSTCStromProStrang(Dictionary<Guid, double> dict)
		{
			List<List<double>> list = new List<List<double>>();
			List<StringConfigurations> stringsWithSubstrings = GetStringsWithSubstrings();
			double value;
			foreach (StringConfigurations item in stringsWithSubstrings)
			{
				List<double> list2 = new List<double>();
				foreach (SingleConfiguration item2 in item)
				{
					// Entries with no modules add no current, and groups left empty are not added,
					// so every returned list has at least one value.
					if (item2.AnzahlModule > 0)
					{
						// Throws if the dictionary has no value for this module area.
						value = dict[item2.Data.ModuleAreaID];
						if (item2.HasPowerOptimizer)
						{
							// With an optimizer, the optimizer's maximum output current for the
							// looked-up input replaces the raw value.
							value = item2.Data.PowerOptimizer.ProductPowerOptimizer.GetMaxOutputCurrent(wrIsZalbeRa: false, value);
						}
						// Parallel strings add their currents, e.g. 2 strings at 9.5 give 19.
						double item3 = (double)item2.Data.Strings * value;
						list2.Add(item3);
					}
				}
				if (list2.Count > 0)
				{
					list.Add(list2);
				}
			}
			return list;
		}

		public List<string> GetMPPText(bool alsListe)
		{
			List<string> description = GetDescription(alsListe);
			if (description[0] != null)
			{
				// In list form the label becomes its own first entry; otherwise it prefixes the
				// first line.
				if (alsListe)
				{
					description.Insert(0, MPPBezeichner);
				}
				else
				{
					description[0] = MPPBezeichner + ": " + description[0];
				}
			}
			return description;
		}

		public List<string> GetDescription(bool alsListe)
		{
			List<string> list = new List<string>();
			string oneline = "";
			string substring = "+";
			string text = oneline;
			string text2 = oneline;
			if (Data.Strings.IsFree)
			{
				list.Add(Resources.RS_NichtBelegt);
				return list;
			}
			// Each series group yields one text whose entries are joined by "+"; the single-line
			// form then joins the groups with "+" too.
			if (Data.Strings.StringsInSeries)
			{
				text = substring;
				List<StringConfigurations> stringsWithSubstrings = Data.Strings.GetStringsWithSubstrings();
				foreach (StringConfigurations item in stringsWithSubstrings)
				{
					if (item == stringsWithSubstrings[stringsWithSubstrings.Count - 1])
					{
						text2 = "";
					}
					list = resolvePowerOptimizer(item, text, text2, list);
				}
			}
			else
			{
				// Without series strings the entries are concatenated with no separator.
				list = resolvePowerOptimizer(Data.Strings, text, "", list);
			}
			if (!alsListe)
			{
				string item2 = string.Join(text, list.ToArray());
				list.Clear();
				list.Add(item2);
			}
			return list;
		}

		private List<string> resolvePowerOptimizer(List<SingleConfiguration> configurations, string s1, string s2, List<string> erg)
		{
			string text = "";
			foreach (SingleConfiguration item in configurations)
			{
				string arg = item.HasPowerOptimizer ? item.Data.PowerOptimizer.Potext(item.Data.PowerOptimizer) : "";
				// The last entry is found by reference, and its separator is swapped for s2 so no
				// separator trails.
				if (configurations[configurations.Count - 1] == item)
				{
					s1 = s2;
				}
				// E.g. 2 strings of 10 modules, then 1 of 8 with "+", give "2x10+1x8", with any
				// optimizer text placed after each count.
				text = text + item.Data.Strings.ToString() + "x" + item.Data.NumberInSeries.ToString() + arg + s1;

			}
			erg.Add(text);
			return erg;
		}

		public List<StringConfigurations> GetStringsWithSubstrings(bool withemptystrings = false)
		{
			return Data.Strings.GetStringsWithSubstrings(withemptystrings);
		}

		public void AddPowerOptimizerForAllSubs(ProductsPowerOptimizer po)
		{
			List<StringConfigurations> stringsWithSubstrings = GetStringsWithSubstrings();
			foreach (StringConfigurations item in stringsWithSubstrings)
			{
				foreach (SingleConfiguration item2 in item)
				{
					// Every sub-configuration gets a new optimizer tied to this tracker and
					// inverter; when po is null no product is set on it.
					item2.Data.PowerOptimizer = new PowerOptimizer(1, 1, item2.Data.ModuleAreaID, MppTrackerId, InverterConfigurationGuid);
					if (po != null)
					{
						// Cloned per configuration so that no two entries share one product
						// instance.
						item2.Data.PowerOptimizer.ProductPowerOptimizer = po.Clone();
					}
				}
			}
		}

		public void DeletePowerOptimizer()
		{
			// Only the product on each top-level entry is cleared, and the optimizer objects stay
			// in place.
			foreach (SingleConfiguration item in Data.Strings)
			{
				item.Data.PowerOptimizer.ProductPowerOptimizer = null;
			}
		}

		public Dictionary<ProductsPowerOptimizer, int> GetUsedPowerOptimizerWithCount(int inverterCount, Dictionary<ProductsPowerOptimizer, int> alist = null)
		{
			// Passing an existing dictionary lets counts from several trackers build up in one
			// result.
			Dictionary<ProductsPowerOptimizer, int> dictionary = alist ?? new Dictionary<ProductsPowerOptimizer, int>();
			List<StringConfigurations> stringsWithSubstrings = GetStringsWithSubstrings();
			foreach (StringConfigurations item in stringsWithSubstrings)
			{
				foreach (SingleConfiguration config in item)
				{
					if (config.HasPowerOptimizer)
					{
						// Products are matched by Id and Version rather than by reference, so
						// equal clones count together.
						if (dictionary.Where((KeyValuePair<ProductsPowerOptimizer, int> p) => p.Key.Id.Equals(config.Data.PowerOptimizer.ProductPowerOptimizer.Id) && p.Key.Version.Equals(config.Data.PowerOptimizer.ProductPowerOptimizer.Version)).ToList().Count == 0)
						{
							// Counted per module across all inverters, e.g. 2 strings × 10 in
							// series × 3 inverters = 60.
							dictionary.Add(config.Data.PowerOptimizer.ProductPowerOptimizer, config.Data.Strings * config.Data.NumberInSeries * inverterCount);
							continue;
						}
						KeyValuePair<ProductsPowerOptimizer, int> keyValuePair = dictionary.FirstOrDefault((KeyValuePair<ProductsPowerOptimizer, int> p) => p.Key.Id.Equals(config.Data.PowerOptimizer.ProductPowerOptimizer.Id) && p.Key.Version.Equals(config.Data.PowerOptimizer.ProductPowerOptimizer.Version));
						int num = keyValuePair.Value + config.Data.Strings * config.Data.NumberInSeries * inverterCount;
						// The entry is removed and added again under the first stored product
						// instance, carrying the new total.
						dictionary.Remove(keyValuePair.Key);
						dictionary.Add(keyValuePair.Key, num);
					}
				}
			}
			return dictionary;
		}

		public bool IsEqual(MPPTrackerConfiguration anMPP)
		{
			// Entries are compared by position, so the same entries in another order count as
			// different; two trackers with no entries are equal.
			if (anMPP.Data.Strings.Count != Data.Strings.Count)
			{
				return false;
			}
			bool result = true;
			for (int i = 0; i < Data.Strings.Count; i++)
			{
				SingleConfiguration singleConfiguration = Data.Strings[i];
				SingleConfiguration singleConfiguration2 = anMPP.Data.Strings[i];
				// Besides the per-entry fields, this also compares the related-MPP text and each
				// entry's inverter guid with the other tracker's guid.
				result = singleConfiguration.Data.NumberInSeries == singleConfiguration2.Data.NumberInSeries && singleConfiguration.Data.Strings == singleConfiguration2.Data.Strings && BezugsText == anMPP.BezugsText && singleConfiguration.Data.InverterConfigurationGuid == anMPP.InverterConfigurationGuid && singleConfiguration.Data.ModuleAreaID == singleConfiguration2.Data.ModuleAreaID;
				if (!result)
				{
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Appends the MPP the tracker refers to.
		/// </summary>
		public void SetBezugsMPP(int id)
		{
			Data.RelatedMpps.Add(id);
		}

		public void SetBezugsMPP(int id, int idx)
		{
			// An index past the end appends rather than padding, e.g. with one entry, index 3
			// lands at position 1.
			if (Data.RelatedMpps.Count <= idx)
			{
				Data.RelatedMpps.Add(id);
			}
			else
			{
				Data.RelatedMpps[idx] = id;
			}
		}
	}
}
