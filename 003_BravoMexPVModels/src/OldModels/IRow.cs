/*
 * Declares a row holding two settable text values, the entry type of IStatusReporter.
 */
namespace BravoMex.PV.Models.OldModels
{
    public interface IRow
    {
        string Text1 { get; set; }
        string Text2 { get; set; }
    }
}
