using System.Collections.Generic;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models;

/// <summary>
/// Energy balance inputs and results; the hourly lists are kept as parallel series, one value per
/// hour, so entries at the same index belong together.
/// </summary>
public class BilanzierungsModelData
{
    public BilanzierungsModelData()
    {
        // A new balance defaults to full feed-in with a monthly balancing period.
        Einspeisekonzept = Einspeisekonzept.Volleinspeisung; // Standard EEG
        Bilanzzeitraum = Bilanzzeitraum.Monat;
        // Every hourly list starts empty rather than null so callers can add to it directly;
        // EnergieBedarfAutoOhnePV and EnergieBedarfAutoMitPV are not set here and stay null until
        // assigned.
        Energiekontos = new List<EnergiekontoModel>();
        NetzbezugHourly = new List<double>();
        PowerConsumptionHourly = new List<double>();
        OwnConsumptionHourly = new List<double>();
        PvErzeugungHourly = new List<double>();
        AutoladungNetzHourly = new List<double>();
        AutoladungPVHourly = new List<double>();
        AutoDischargeHourly = new List<double>();
        HeatPumpElectricalConsumption = new List<double>();
    }

    public Einspeisekonzept Einspeisekonzept { get; set; }

    public Bilanzzeitraum Bilanzzeitraum { get; set; }

    public List<EnergiekontoModel> Energiekontos { get; set; }

    public List<double> NetzbezugHourly { get; set; }

    /// <summary>
    /// in Wh
    /// </summary>
    public List<double> PowerConsumptionHourly { get; set; }

    /// <summary>
    /// The consumption covered by own generation in Wh
    /// </summary>
    public List<double> OwnConsumptionHourly { get; set; }

    /// <summary>
    /// in Wh
    /// </summary>
    public List<double> PvErzeugungHourly { get; set; }

    public List<double> AutoladungPVHourly { get; set; }

    /// <summary>
    /// in Wh
    /// </summary>
    public List<double> AutoladungNetzHourly { get; set; }

    /// <summary>
    /// in Wh - Die Energie die dem Car zugefuehrt wird (by driving)
    /// </summary>
    public List<double> AutoDischargeHourly { get; set; }

    /// <summary>
    /// elektrische Energie in Wh die für die Heizung benötigt wird
    /// </summary>
    public List<double> HeatPumpElectricalConsumption { get; set; }

    /// <summary>
    /// Auto noetigt ohne PV und ohne Charge beim Arbeitgeber
    /// </summary>
    public List<double> EnergieBedarfAutoOhnePV { get; set; }

    public List<double> EnergieBedarfAutoMitPV { get; set; }
}
