/*
 * Degradation shapes for modules: Linear at zero, Logarithmisch at one.
 */
namespace BravoMex.PV.Models
{
    public enum ModuleDegradation
    {
        Linear,
        Logarithmisch
    }
}
