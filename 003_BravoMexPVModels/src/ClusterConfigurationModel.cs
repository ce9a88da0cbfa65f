/*
 * Aggregates a set of off-grid battery clusters into total capacity, power, current and counts,
 * and into de-duplicated product lists. Every value is recomputed from Data.Clusters on each read;
 * nothing is cached.
 */
namespace BravoMex.PV.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Shared;

[JsonObject(MemberSerialization.OptIn)]
public class ClusterConfigurationModel
{
    #region Fields

    private ClusterConfigurationModelData _data;

    public ClusterConfigurationModel()
    {
        Data = new ClusterConfigurationModelData();
    }

    #endregion

    [JsonProperty]
    public ClusterConfigurationModelData Data
    {
        get => _data;
        set => _data = value;
    }

    public double GesamtBatterieenergieKwh
    {
        get
        {
            // Sums each cluster's BattKapKWh, which is already rounded, and then rounds the total
            // again with Round(2).
            var ret = 0.0;

            for (var loop = 0; loop < Data.Clusters.Count(); loop++)
            {
                ret += Data.Clusters[loop].BattKapKWh;
            }

            return ret.Round(2);
        }
    }

    public double GesamtBatterieenergieAh
    {
        get
        {
            var ret = 0.0;

            for (var loop = 0; loop < Data.Clusters.Count(); loop++)
            {
                ret += Data.Clusters[loop].BattKapAh;
            }

            return ret.Round(2);
        }
    }

    public List<ProductsBattery> AllBatteries
    {
        get
        {
            // Keeps one entry per battery Id, in order of first appearance, so a product used in
            // several clusters appears only once.
            var ret = new List<ProductsBattery>();
            foreach (var clusterModel in Data.Clusters)
            {
                if (!ret.Any(anInv => anInv.Id == clusterModel.Data.BatteryOffGridModel.Data.Battery.Id))
                {
                    ret.Add(clusterModel.Data.BatteryOffGridModel.Data.Battery);
                }
            }

            return ret;
        }
    }

    public List<ProductsBatteryInverterOffgrid> AllBatterieInverters
    {
        get
        {
            // Same first-appearance de-duplication as AllBatteries, keyed on the battery
            // inverter's Id.
            var ret = new List<ProductsBatteryInverterOffgrid>();
            foreach (var clusterModel in Data.Clusters)
            {
                if (!ret.Any(anInv =>
                        anInv.Id == clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id))
                {
                    ret.Add(clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid);
                }
            }

            return ret;
        }
    }

    public double MaxCurrent
    {
        get
        {
            // Without an MC box, the limit is the sum over clusters of AC_MaxGenCurrent times
            // inverter count. For example, clusters with 3 inverters at 50 and 1 at 40 give 190.
            // With a box, the box's own MaxCurrent is returned and the clusters are ignored.
            if (Data.SelectedMcBox.Data.Id == DefaultGuids.OhneMcBox)
            {
                return Data.Clusters.Sum(cluster =>
                    cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_MaxGenCurrent *
                    cluster.Data.AnzahlWR.Value);
            }

            return Data.SelectedMcBox.Data.MaxCurrent;
        }
    }

    public double GesamtLeistungEineNachkommastelle => GesamtLeistung.Round(1);

    public int AnzahlBatterien => Data.Clusters.Sum(cluster => cluster.Data.AnzahlBatt.Value);

    /// <summary>
    /// Adds AnzahlWR for every cluster whose battery inverter has this Id and returns 0 when none
    /// match; GetCountBatteries does the same with AnzahlBatt and the battery Id.
    /// </summary>
    public int GetCountBatterieWR(Guid id)
    {
        var ret = 0;
        foreach (var clusterModel in Data.Clusters)
        {
            if (clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id == id)
            {
                ret += clusterModel.Data.AnzahlWR.Value;
            }
        }

        return ret;
    }

    public int GetCountBatteries(Guid id)
    {
        var ret = 0;
        foreach (var clusterModel in Data.Clusters)
        {
            if (clusterModel.Data.BatteryOffGridModel.Data.Battery.Id == id)
            {
                ret += clusterModel.Data.AnzahlBatt.Value;
            }
        }

        return ret;
    }

    /// <summary>
    /// Evaluated at 0.5, so each cluster uses its 30-minute power rating.
    /// </summary>
    public double GesamtLeistung => Data.Clusters.Sum(cluster => cluster.GetClusterleistung(0.5));

    public int AnzahlBatterieWr => Data.Clusters.Sum(cluster => cluster.Data.AnzahlWR.Value);
}
