/*
 * Font size steps for plans, ordered from smallest at zero to largest at four.
 */
namespace BravoMex.PV.Models
{
    public enum PlanFontTypes
    {
        ExtraSmall,
        Small,
        Middle,
        Big,
        ExtraBig
    }
}
