/*
 * Declares a status panel with a single parameterless UpdateStatus call.
 */
namespace BravoMex.PV.Models.OldModels
{
    public interface IStatusPanel
    {
        void UpdateStatus();
    }
}
