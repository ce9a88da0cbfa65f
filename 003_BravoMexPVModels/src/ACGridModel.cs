/*
 * Holds the AC grid settings of a PV model as GUI-bound values, each with a default and a Min/Max
 * range, and derives display texts and power limits from them. AcGridModel creates one
 * ACGridModelData in its constructor and reads it again on every property or method call, so edits
 * to Data show up at once. Only Data is written to JSON; the derived members are recomputed.
 */
using System;
using Newtonsoft.Json;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models;

public class ACGridModelData
{
    /// <summary>
    /// Internal, so only code in the same assembly, such as AcGridModel, creates it. Curtailment
    /// starts switched off, at 0.7 within 0.2–1, and counted relative to installed DC power.
    /// </summary>
    internal ACGridModelData()
    {
        NetzSpannung = new ValueForGui<double>(_ => Resources.RS_NetzspannungZwischenPhaseUndNullleiter) { Min = 100, Max = 400, UnitText = "V", Value = 230 };
        AnzahlPhasen = new ValueForGui<int>(_ => Resources.RS_AnzahlPhasen) { Min = 1, Max = 3, Value = 3 };
        Verschiebefaktor = new ValueForGui<double>(_ => Resources.RS_Verschiebefaktor) { Min = -1.5, Max = 1.5, Value = 1 };
        HasAbregelung = false;
        ProzentualeAbregelung = new ValueForGui<double>(_ => Resources.RS_ProzentualeAbregelung) { Min = 0.2, Max = 1, Value = 0.7, Quantity = Quantity.Prozent };
        Gesamtverlust = new ValueForGui<double>(_ => Resources.RS_MaxGesamtverlustBeiSTC, _ => Resources.RS_Gesamtverlust) { Min = 0.005, Max = 0.25, UnitText = "%", Quantity = Quantity.Prozent };
        IsGesamtverlust = true;
        CO2kWh = new ValueForGui<double>(_ => Resources.RS_SpezifischeCO2EinsparungdurchPV) { Value = 470, Min = 100, Max = 1000, UnitText = " g/kWh" };
        IsClippingRelativeToInstalledDCPower = true;
    }

    public ValueForGui<double> NetzSpannung { get; set; }
    public ValueForGui<int> AnzahlPhasen { get; set; }
    public ValueForGui<double> Verschiebefaktor { get; set; }
    public ValueForGui<double> ProzentualeAbregelung { get; set; }
    public bool HasAbregelung { get; set; }
    public bool AbregelungAmWR { get; set; }

    public ValueForGui<double> Gesamtverlust { get; set; }
    public bool IsGesamtverlust { get; set; }
    public ValueForGui<double> CO2kWh { get; set; }

    public bool IsClippingRelativeToInstalledDCPower { get; set; }
}

/// <summary>
/// Opt-in serialization writes only members marked JsonProperty, so the computed properties below
/// never reach the JSON.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class AcGridModel
{
    [JsonProperty]
    public ACGridModelData Data { get; set; }

    #region -------------------------Methods-----------------------------------------------------

    public AcGridModel()
    {
        Data = new ACGridModelData();
    }

    /// <summary>
    /// At most one of these flags is true, and all are false if AnzahlPhasen holds any value other
    /// than 1, 2 or 3.
    /// </summary>
    public bool IsEinPhasig => Data.AnzahlPhasen.Value == 1;
    public bool IsZweiPhasig => Data.AnzahlPhasen.Value == 2;
    public bool IsDreiPhasig => Data.AnzahlPhasen.Value == 3;

    public string TextPhasen()
    {
        return TextPhasen(Data.AnzahlPhasen.Value);
    }

    public string TextPhasen(int anzahlPhasen)
    {
        switch (anzahlPhasen)
        {
            case 1: return string.Format(Resources.RS_Phasig, 1);
            // Two phases use the split-phase text rather than the numeric format used by the other
            // counts.
            case 2: return Resources.RS_SplitPhase;
            case 3: return string.Format(Resources.RS_Phasig, 3);
            default: return string.Format(Resources.RS_Phasig, anzahlPhasen);
        }
    }

    /// <summary>
    /// Exactly one limit is active: relative mode gives the fraction and an infinite absolute
    /// limit, otherwise the fraction is 1 and 0.7 becomes 100 × 0.7 = 70 kW.
    /// </summary>
    public double ProzentualeAbregelungZwischen0und1 => !Data.IsClippingRelativeToInstalledDCPower ? 1 : Data.ProzentualeAbregelung.Value;
    public double AbsoluteAbregelungInKW            => !Data.IsClippingRelativeToInstalledDCPower ? 100 * Data.ProzentualeAbregelung.Value : Double.PositiveInfinity;

    public string TextAbregelung()
    {
        if (!Data.HasAbregelung)
        {
            return Resources.RS_Nein;
        }

        // Shows the percentage in relative mode, otherwise the derived kW value.
        string percentToText = Data.IsClippingRelativeToInstalledDCPower ? $"{Data.ProzentualeAbregelung.ValueAndUnit}" : $"{AbsoluteAbregelungInKW} kW";
        string amWR          = Data.AbregelungAmWR ? Resources.RS_AmWechselrichter : Resources.RS_AmEinspeisepunkt;
        return $"{percentToText} {amWR}";
    }

    public string AcGridText => Data.NetzSpannung.ValueAndUnit + " " + TextPhasen() + " ,   " + Resources.RS_Verschiebefaktor + " = " + Data.Verschiebefaktor.ValueGuiRounded(2);

    public double GetMinimalChargingPowerForElectricCars(bool hasAutomatischePhasenumschaltung)
    {
        // Multiplies a fixed 6 A by voltage and phases, e.g. 6 × 230 × 3 = 4140; with automatic
        // phase switching only one phase counts, giving 1380.
        var minStromInAmp = 6d;
        var spannungV     = Data.NetzSpannung.Value;
        var faktorPhasen  = hasAutomatischePhasenumschaltung ? 1 : Data.AnzahlPhasen.Value;
        return minStromInAmp * spannungV * faktorPhasen;
    }

    #endregion -------------------------Methods-------------------------------------------------------
}
