/*
 * Which side of a limit applies: Both, Above or Below, zero to two.
 */
namespace BravoMex.PV.Models
{
    public enum LimitDirection
    {
        Both,
        Above,
        Below
    }
}
