/*
 * Declares one simulation start call, with withwindow defaulting to true.
 */
namespace BravoMex.PV.Models.OldModels
{
    public interface ISimulationController
    {
        bool StartSimulation(bool withwindow = true);
    }
}
