/*
 * Exposes only whether a report content item is checked; this interface offers no way to change
 * that state.
 */
namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IReportContentItem
    {
        bool Checked { get; }
    }
}
