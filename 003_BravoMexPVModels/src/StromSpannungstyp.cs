/*
 * Three members: ULeer at zero, then UMPPMax and UMPPMin.
 */
namespace BravoMex.PV.Models
{
    public enum StromSpannungstyp
    {
        ULeer,
        UMPPMax,
        UMPPMin
    }
}
