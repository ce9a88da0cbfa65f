/*
 * Holds the totals and per-period results of a cash flow calculation, wrapped in a model whose
 * Data field is the only member Newtonsoft.Json writes under opt-in rules. The data constructor is
 * internal, so outside the assembly instances come through CashFlowModel. Every total starts at
 * zero and the period list starts with one empty entry.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common;

namespace BravoMex.PV.Models;

[JsonObject(MemberSerialization.OptIn)]
public class CashFlowModel
{
    [JsonProperty]
    public CashFlowModelData Data;

    public CashFlowModel()
    {
        Data = new CashFlowModelData();
    }
}

public class CashFlowModelData
{
    internal CashFlowModelData()
    {
        EigenfinanzierungGesamt = 0;
        EinspeiseverguetungGesamt = 0;
        EinsparungGesamt = 0;
        AbschreibungenGesamt = 0;
        SummeInvestitionenGesamt = 0;
        SummeFoerderungenGesamt = 0;
        SummeKreditzahlungenGesamt = 0;
        SummeKreditzinsenGesamt = 0;
        ErgebnisVorSteuernGesamt = 0;
        SteuererstattungGesamt = 0;
        ErgebnisNachSteuernGesamt = 0;
        CashFlowNachSteuernGesamt = 0;
        ZahlungsfolgenVerzinsung = 0;

        // The list is seeded with one default PeriodResults rather than left empty, so index 0
        // exists before any period is computed.
        PeriodenErgebnisse = new List<PeriodResults>();
        PeriodenErgebnisse.Add(new PeriodResults());
    }

    public double EigenfinanzierungGesamt { get; set; }

    public double EinspeiseverguetungGesamt { get; set; }

    public double EinsparungGesamt { get; set; }

    public double AbschreibungenGesamt { get; set; }

    public double SummeInvestitionenGesamt { get; set; }

    public double SummeFoerderungenGesamt { get; set; }

    public double SummeKreditzahlungenGesamt { get; set; }

    public double SummeKreditzinsenGesamt { get; set; }

    public double ErgebnisVorSteuernGesamt { get; set; }

    public double SteuererstattungGesamt { get; set; }

    public double ErgebnisNachSteuernGesamt { get; set; }

    public double CashFlowNachSteuernGesamt { get; set; }

    public double ZahlungsfolgenVerzinsung { get; set; }

    /// <summary>
    /// Replace makes deserialization build a new list instead of appending to the seeded one, so
    /// the default first entry does not survive in front of the loaded periods.
    /// </summary>
    [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
    public List<PeriodResults> PeriodenErgebnisse { get; set; }
}
