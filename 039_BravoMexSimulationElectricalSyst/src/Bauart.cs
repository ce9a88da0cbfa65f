/*
 * Construction types with fixed values 0 to 2; the two Verschlossen variants are Gel and AGM.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    public enum Bauart
    {
        Geschlossen = 0,

        VerschlossenGel = 1,

        VerschlossenAGM = 2
    }
}
