/*
 * Two design modes: Dachbelegung at zero and Modulanzahl at one.
 */
namespace BravoMex.PV.Models
{
    public enum PvSystemDesignType
    {
        Dachbelegung,
        Modulanzahl
    }
}
