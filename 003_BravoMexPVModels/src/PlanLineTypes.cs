/*
 * Line styles for plan drawings, numbered zero to three by their order.
 */
namespace BravoMex.PV.Models
{
    public enum PlanLineTypes
    {
        SolidLine,
        DashedLine,
        DottedLine,
        SmallLine
    }
}
