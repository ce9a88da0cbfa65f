/*
 * Battery protection levels: KeinSchonbetreib is 0, and Stufe1 to Stufe3 are 1 to 3.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    public enum Batterieschonbetrieb
    {
        KeinSchonbetreib = 0,

        Stufe1=1,
        Stufe2=2,
        Stufe3=3
    }
}
