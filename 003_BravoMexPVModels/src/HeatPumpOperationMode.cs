/*
 * Heat pump operation modes, numbered zero to four by their order.
 */
namespace BravoMex.PV.Models
{
    public enum HeatPumpOperationMode
    {
        Standard,
        PvOptimized,
        Monovalent,
        Bivalent,
        Monoenergetic
    }
}
