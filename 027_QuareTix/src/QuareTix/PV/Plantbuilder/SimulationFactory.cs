/*
 * Maps a SimulationType to the builder that will create its plant. The on-grid and off-grid
 * builders get the model and both visualisation paths, and the heat-profile builder gets the
 * thermal and meteo models. The radiation and best-orientation builders are returned without
 * inputs, so the caller must fill them.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;

namespace QuareTix.PV.Plantbuilder
{
    public class SimulationFactory
    {
        public MainPlantBuilder MakeSimulationFrameworkPlantBuilder(SimulationType type, ProjectModel model, string visu3DAbschGradeDirPath, string visu3DAbschGradeDiffPath)
        {
            switch (type)
            {
                case SimulationType.OnGrid:
                    return new PVOnGridPlantBuilder(visu3DAbschGradeDirPath, visu3DAbschGradeDiffPath) { Model = model };
                case SimulationType.RadiationPerSquareMeter:
                    return new RadiationPerSmPlantBuilder();
                case SimulationType.BestOrientation:
                    return new BestOrientationPlantBuilder();
                case SimulationType.HeatProfileYearly:
                    return new BravoMex.PV.Plantbuilder.HeatProfileFromEnergyPlantBuilder(model.ThermalModel, model.MeteoModel);
                case SimulationType.OffGrid:
                    return new PVOffGridPlantBuilder(visu3DAbschGradeDirPath, visu3DAbschGradeDiffPath) { Model = model };
                default:
                    // Any SimulationType value not listed above falls back to the on-grid builder.
                    return new PVOnGridPlantBuilder(visu3DAbschGradeDirPath, visu3DAbschGradeDiffPath) { Model = model };
            }
        }
    }
}
