/*
 * Carries one electricity tariff's prices, identity, utility, high/low-time details, net-metering
 * and rollover switches, a threshold, heat pump assignments and grid data. It has no constructor
 * or logic, so reference properties such as HTNT, AssignedHeatPumps and the strings stay null
 * until set, and value types keep their defaults.
 */
using System;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Models;

public class DemandTariffModelData
{
    public double BaseTariff { get; set; }

    public double MinimumPrice { get; set; }

    public string MinimumPriceUnit { get; set; }

    public string City_1 { get; set; }

    public Guid CountryId { get; set; }

    public string CountryIso { get; set; }

    /// <summary>
    /// Details auf H/T oder N/T Tarif
    /// </summary>
    public OldModels.HtNt HTNT { get; set; }

    public Guid ID { get; set; }

    public string Name { get; set; }

    public int Version { get; set; }

    /// <summary>
    /// Benutzer am Default: Software
    /// </summary>
    public string DbUserId { get; set; }

    public OldModels.TypeOfCostumer TypeOfCostumer { get; set; }

    public Guid UtilityCompanyId { get; set; }

    public string UtilityCompanyName { get; set; }

    /// <summary>
    /// hiermit wird Preiszone jeden Monat neu gezogen
    /// </summary>
    public bool Zoning { get; set; }

    public bool NeedToSelectTariff { get; set; }

    public bool IsNetMetering { get; set; }

    public string PeriodicDuration { get; set; }

    public bool SaldoRollover { get; set; }

    public string ThresholdType_1 { get; set; }

    public double ThresholdValue_1 { get; set; }

    public double DemandTariff { get; set; }

    /// <summary>
    /// No list is created here; callers must assign it before adding heat pump ids.
    /// </summary>
    public System.Collections.Generic.List<Guid> AssignedHeatPumps { get; set; }

    /// <summary>
    /// Left unset, this is DateTime.MinValue.
    /// </summary>
    public DateTime InUseFrom { get; set; }

    public bool IsInterruptible { get; set; }

    public bool IsHeatPumpT1T2Compatible { get; set; }

    public string GridNumber { get; set; }

    public string GridOperator { get; set; }
}
