/*
 * Charge-control modes with fixed values 0 to 9: discharge, charge phases, and two ECar modes.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    public enum ModusLaderegelung
    {
        EntladenMax = 0,
        EntladenNormal = 1,
        BulkLadenMax = 2,
        BulkLadenNormal = 3,
        Boost = 4,
        Full = 5,
        Equal = 6,
        Float = 7,
        ECarGridCharge = 8,
        ECarDischargeDisabled = 9
    }   
}
