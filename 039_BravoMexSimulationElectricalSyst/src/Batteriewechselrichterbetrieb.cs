/*
 * Battery inverter state, with fixed values 0 to 2 for normal, ueberlast and nachUeberlast.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    public enum Batteriewechselrichterbetrieb
    {
        normal = 0,
        ueberlast =1,
        nachUeberlast = 2,
    }
}
