using BravoMex.Common.UnitConversion;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// The power text of the circuit diagram's consumers, "P = " and the power formatted as the model
    /// formats its own peak load (VerbrauchsleistungMaxText), like the text below 1000 W.
    /// </summary>
    internal static class ConsumptionModelExtensions
    {
        internal static string GetVerbrauchsleistungMaxText(this ConsumptionModel consumptionModel, double watt)
            => "P = " + UnitConvert.ToUserValueAndUnitWithDecimalPlaces(watt, Quantity.Leistung, 1);
    }
}
