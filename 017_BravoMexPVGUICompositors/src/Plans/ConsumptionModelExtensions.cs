using BravoMex.Common.UnitConversion;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// The power text of the circuit diagram's consumers, formatted as the model formats its own
    /// peak load (VerbrauchsleistungMaxText).
    /// </summary>
    internal static class ConsumptionModelExtensions
    {
        internal static string GetVerbrauchsleistungMaxText(this ConsumptionModel consumptionModel, double watt)
            => UnitConvert.ToUserValueAndUnitWithDecimalPlaces(watt, Quantity.Leistung, 1);
    }
}
