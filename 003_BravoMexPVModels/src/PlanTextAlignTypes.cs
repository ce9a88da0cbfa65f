/*
 * Text alignments for plans; RightAlign is zero and LeftAlign is two.
 */
namespace BravoMex.PV.Models
{
    public enum PlanTextAlignTypes
    {
        RightAlign,
        CenterAlign,
        LeftAlign
    }
}
