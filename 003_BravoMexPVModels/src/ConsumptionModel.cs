/*
 * Holds the data behind a project's consumption input and the figures derived from it. This covers
 * the group list with an entered power, consumption series of several origins, and battery
 * state-of-charge switch settings, each starting from defaults set in its constructor.
 * ConsumptionModel wraps ConsumptionModelData and derives every figure on demand from Verbrauch.
 * Verbrauch adds each group's LastSummeW into a new series on every read, so each derived property
 * rebuilds that sum when called. ResetSum flags all groups as changed so they rebuild their own
 * sums first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QuareTix.Common;
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ConsumptionModelData
    {
        public int SolarAuslegungszeitraum { get; set; }
        public List<ConsumptionGroupModel> ConsumptionGroups { get; set; }
        public ValueForGui<double> LeistungEingabe { get; set; }
        public ValueForGui<bool> LeistungEingebenStattBerechnen { get; set; }
        /// <summary>
        /// An internal field rather than a public property, so Newtonsoft's default member
        /// selection leaves it out of this class's JSON.
        /// </summary>
        internal ConsumptionListModel Uss;

        internal ConsumptionModelData()
        {
            SolarAuslegungszeitraum = 0;
            // The list starts with one group numbered 1, so Verbrauch has a term to add before the
            // user adds more groups.
            ConsumptionGroups = new List<ConsumptionGroupModel>() { new ConsumptionGroupModel(1) };
            // Defaults to 1000 within 0 to 2,000,000; Quantity.Leistung lets the GUI convert it to
            // the user's power unit.
            LeistungEingabe = new ValueForGui<double> { Min = 0, Max = 2000000, Value = 1000, Quantity = Quantity.Leistung };
            LeistungEingebenStattBerechnen = new ValueForGui<bool>();
        }
    }

    public class DelphiConsumptionModelData : IConsumption
    {
        public object Verbraucher { get; set; }
        public string Leistung { get; set; }
        public ConsumptionListModel Values { get; set; }
        public string Name { get; set; }

        internal DelphiConsumptionModelData(bool withInitialization)
        {
            // withInitialization is handed straight to the series, so the caller decides whether
            // it starts filled.
            Values = new ConsumptionListModel(withInitialization);
        }
    }

    /// <summary>
    /// OptIn with a single JsonProperty means only Data is written and read.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DelphiConsumptionModel
    {
        [JsonProperty]
        public DelphiConsumptionModelData Data { get; set; }
        public DelphiConsumptionModel(bool withInitialization)
        {
            Data = new DelphiConsumptionModelData(withInitialization);
        }

        public void Assign(DelphiConsumptionModelData consumptionModelData)
        {
            // consumptionModelData and its Values must not be null, since Copy is called on
            // Values.
            Data.Leistung = consumptionModelData.Leistung;
            // Verbraucher is typed object, so a reference instance is shared with the source
            // rather than duplicated.
            Data.Verbraucher = consumptionModelData.Verbraucher;
            Data.Name = consumptionModelData.Name;
            Data.Values = consumptionModelData.Values.Copy();
        }
    }

    public class ImportedConsumptionModelData : IConsumption
    {
        public string Name { get; set; }
        public ConsumptionListModel Values { get; set; }
        public Guid Id { get; set; }
        public int NoOfDays { get; set; }
        public int Intervall { get; set; }
        public int NoOfValues { get; set; }
        public double TotalConsumption { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsUserDefined { get; set; }
        public bool IsVerschieben { get; set; }
        public int Version { get; set; }

        internal ImportedConsumptionModelData()
        {
            Values = new ConsumptionListModel(false);
            // New imported series start at Version 1.
            Version = 1;
        }
    }

    public class NetMeteringConsumptionModelData : IConsumption
    {
        public ConsumptionListModel Values { get; set; }
        public string Name { get; set; }
        public bool IsYearlyValue;
        public List<double[]> YearlyValues;
        public List<double[]> MonatsListe;
        public bool IsTageslastprofil { get; set; }
        public GeneratedConsumptionModelData Item { get; set; }

        public NetMeteringConsumptionModelData() : base()
        {
            Values = new ConsumptionListModel(false);
            // Pre-fills 8760 zeros, one per hour of a 365-day year, so the series has full length
            // before any value is set.
            for (int i = 0; i < 8760; i++)
            {
                Values.Data.Add(0);
            }
            YearlyValues = new List<double[]>();
            MonatsListe = new List<double[]>();
            Item = new GeneratedConsumptionModelData();
        }
    }

    public class SocSwitchModelData
    {
        public ValueForGui<string> Time1 { get; set; }
        public ValueForGui<string> Time2 { get; set; }
        public ValueForGui<double> SOC1 { get; set; }
        public ValueForGui<double> SOC2 { get; set; }
        public ValueForGui<double> SOC3 { get; set; }
        public ValueForGui<double> SOC4 { get; set; }
        public ValueForGui<double> StartLastschwelle { get; set; }
        public ValueForGui<double> StoppLastschwelle { get; set; }
        public ValueForGui<bool> LastStart { get; set; }

        internal SocSwitchModelData()
        {
            // Switch times are kept as text with an hh.mm unit label, defaulting to 23:00 and
            // 00:00.
            Time1 = new ValueForGui<string> { UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_hh_dot_mm, Value = "23:00" };
            Time2 = new ValueForGui<string> { UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_hh_dot_mm, Value = "00:00" };
            SOC1 = new ValueForGui<double> { Min = 0, Max = 100, UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_Unit_P, Value = 50 };
            SOC2 = new ValueForGui<double> { Min = 0, Max = 100, UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_Unit_P, Value = 30 };
            SOC3 = new ValueForGui<double> { Min = 0, Max = 100, UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_Unit_P, Value = 50 };
            SOC4 = new ValueForGui<double> { Min = 0, Max = 100, UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_Unit_P, Value = 30 };
            // The start threshold allows up to 30000 W but the stop threshold only up to 9999 W;
            // defaults are 3 W and 2 W.
            StartLastschwelle = new ValueForGui<double> { Min = 0, Max = 30000, UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_Unit_W, Value = 3 };
            StoppLastschwelle = new ValueForGui<double> { Min = 0, Max = 9999, UnitText = BravoMex.Common.WPF.I18n.StringsProvider.lang_Unit_W, Value = 2 };
            LastStart = new ValueForGui<bool> { Value = true };
        }
    }

    /// <summary>
    /// The consumption of the project: its consumption groups, and the load and figures summed
    /// over all of them.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ConsumptionModel
    {
        [JsonProperty]
        public ConsumptionModelData Data { get; set; }

        public ConsumptionModel()
        {
            Data = new ConsumptionModelData();
        }

        /// <summary>
        /// The load of all consumption groups added up, in W per value.
        /// </summary>
        public ConsumptionListModel Verbrauch
        {
            get
            {
                // A fresh accumulator is built on each read, so callers needing several figures
                // should keep the result in a local, as the properties below do.
                var summe = new ConsumptionListModel(false);
                foreach (var group in Data.ConsumptionGroups)
                {
                    // Relies on ConsumptionListModel's + operator to combine the running sum with
                    // each group's load series.
                    summe += group.LastSummeW;
                }

                return summe;
            }
        }

        /// <summary>
        /// True when a group has its surplus consumer switched on.
        /// </summary>
        public bool HasUeberschuss
        {
            // The null check skips groups that have no surplus consumer at all.
            get { return Data.ConsumptionGroups.Any(g => g.Data.UeberschussVerbrauch != null && g.Data.UeberschussVerbrauch.IsOn); }
        }

        /// <summary>
        /// Number of consumption groups with load shedding.
        /// </summary>
        public int AnzahlGruppenMitAbwurf
        {
            get { return Data.ConsumptionGroups.Count(g => g.Data.HasLastabwurf); }
        }

        /// <summary>
        /// The highest load of the year in W.
        /// </summary>
        public double VerbrauchsleistungMaxWatt
        {
            get
            {
                var verbrauch = Verbrauch;
                // An empty series returns 0, because LINQ's Max throws InvalidOperationException
                // on an empty sequence.
                return verbrauch.Data.Count > 0 ? verbrauch.Data.Max() : 0;
            }
        }

        public double VerbrauchsleistungMaxkW
        {
            // Converts W to kW; for example 2500 W gives 2.5 kW.
            get { return VerbrauchsleistungMaxWatt / 1000; }
        }

        /// <summary>
        /// The highest load of the year in the user's unit, for display.
        /// </summary>
        public string VerbrauchsleistungMaxText
        {
            // The maximum is formatted with one decimal place in the user's chosen unit.
            get { return UnitConvert.ToUserValueAndUnitWithDecimalPlaces(VerbrauchsleistungMaxWatt, Quantity.Leistung, 1); }
        }

        /// <summary>
        /// How many hours in a row the highest load lasts at the longest.
        /// </summary>
        public double VerbrauchsleistungMaxZeit
        {
            // The run length is counted in values and divided by values per hour (Count / 8760).
            // For example, with 35040 quarter-hour values there are 4 per hour, so a run of 8
            // values gives 2 hours. The maximum is passed rounded to one decimal.
            get { var verbrauch = Verbrauch; return verbrauch.LaengstesIntervallInFolge(VerbrauchsleistungMaxWatt.Round(1)) / (verbrauch.Data.Count / 8760d); }
        }

        /// <summary>
        /// How many hours in a row the entered peak load lasts at the longest.
        /// </summary>
        public double VerbrauchMaxLeistungZeitEingegeben
        {
            // Same conversion from values to hours as above, but searching for runs at the user's
            // entered power, rounded to one decimal.
            get { var verbrauch = Verbrauch; return verbrauch.LaengstesIntervallInFolge(Data.LeistungEingabe.Value.Round(1)) / (verbrauch.Data.Count / 8760d); }
        }

        /// <summary>
        /// The yearly consumption in kWh of the groups with load shedding.
        /// </summary>
        public double VerbrauchMitLastabwurf
        {
            // Adds the rounded yearly kWh of each group's load series, counting only groups whose
            // HasLastabwurf is set.
            get { return Data.ConsumptionGroups.Where(g => g.Data.HasLastabwurf).Sum(g => g.LastSummeW.JahreswertkWh); }
        }

        /// <summary>
        /// Has every group build its load sum again, after the group list was changed.
        /// </summary>
        public void ResetSum()
        {
            // Call this after changing the groups so the next Verbrauch read uses rebuilt group
            // sums.
            Data.ConsumptionGroups.ForEach(g => g.HasChanged = true);
        }

        /// <summary>
        /// The days that the given battery energy covers the mean daily consumption, to one
        /// decimal; 0 without consumption.
        /// </summary>
        public double IstAutonomiezeit(double batterieenergieKwh)
        {
            // Uses the unrounded yearly value to avoid compounding rounding. For example, 3650 kWh
            // a year gives 10 kWh a day.
            var tagesverbrauchKwh = Verbrauch.JahreswertkWhNotRounded / 365.0;
            // The guard avoids division by zero and returns 0 for zero or negative consumption.
            // For example, a 25 kWh battery against 10 kWh a day gives 2.5 days.
            return tagesverbrauchKwh > 0 ? (batterieenergieKwh / tagesverbrauchKwh).Round(1) : 0;
        }
    }
}
