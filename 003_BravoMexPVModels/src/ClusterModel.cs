/*
 * Derives one battery cluster's power, charge current, voltage and capacity from its selected
 * battery, its battery inverter, and the battery and inverter counts.
 */
namespace BravoMex.PV.Models;

using System;
using QuareTix.Common;
using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class ClusterModel
{
    #region Fields

    private ClusterModelData _data;

    public ClusterModel(string idx)
    {
        Data = new ClusterModelData(idx);
    }

    #endregion

    [JsonProperty]
    public ClusterModelData Data
    {
        get => _data;
        set => _data = value;
    }

    /// <summary>
    /// Chooses the inverter rating by duration: up to 0.5 the 30-minute power, above 1 the rated
    /// power at 25 °C, and otherwise the 60-minute power. For example, 0.75 takes the 60-minute
    /// value. The chosen rating is multiplied by AnzahlWR and divided by 1000.
    /// </summary>
    public double GetClusterleistung(double verbrauchsleistungMaxZeit)
    {
        double ret;

        if (verbrauchsleistungMaxZeit <= 0.5)
        {
            ret = Data.AnzahlWR.Value *
                  Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_30MinPower / 1000;
        }
        else if (verbrauchsleistungMaxZeit > 1)
        {
            ret = Data.AnzahlWR.Value *
                  Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedPower_25C / 1000;
        }
        else
        {
            ret = Data.AnzahlWR.Value *
                  Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_60MinPower / 1000;
        }

        return ret;
    }

    public double MaxLadestrom
    {
        get
        {
            // Without automatic calculation, the limit is LadeMaxProzent percent of BattKapAh; for
            // example, 20 with 400 Ah gives 80. Otherwise it is the inverter's battery current
            // times AnzahlWR.
            if (Data.BatteryOffGridModel.Data.CalculateLadeMax.Value == false)
            {
                return Data.BatteryOffGridModel.Data.LadeMaxProzent.Value *
                       BattKapAh / 100;
            }

            return Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MaxCurrent *
                   Data.AnzahlWR.Value;
        }
    }

    public double UBattGesamtIst => Data.BatteryOffGridModel.Data.Battery.GetVoltage() * Data.AnzahlBattReihe;

    public double BattKapAh => (Data.BatteryOffGridModel.Data.Battery.CapacityAt10 * AnzahlBattStraenge)
        .Round(2);

    /// <summary>
    /// Ah times the total series voltage, divided by 1000 and rounded; it is built from the already
    /// rounded BattKapAh.
    /// </summary>
    public double BattKapKWh => (BattKapAh * UBattGesamtIst / 1000).Round(2);

    /// <summary>
    /// Integer division of the battery count by the series count, raised to at least 1. For
    /// example, 10 batteries with 4 in series give 2 strings, and 3 batteries with 4 in series give
    /// 1.
    /// </summary>
    public int AnzahlBattStraenge => Math.Max(1, Data.AnzahlBatt.Value / Data.AnzahlBattReihe);
}
