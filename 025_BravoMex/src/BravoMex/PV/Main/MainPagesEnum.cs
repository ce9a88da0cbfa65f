/*
 * Main pages named by their control names; the declared order gives values 0 for ucWelcomePicture
 * through 17 for ucPresentation.
 */
namespace BravoMex.PV.Main
{
    public enum MainPagesEnum
    {
        ucWelcomePicture,
        ucSystem,
        ucProject,
        ucVerbrauch,
        ucThermalSystem,
        uc3DVisualization,
        ucPvField,
        ucInverters,
        ucCable,
        ucPlan,
        ucZusatzgenerator,
        ucClusters,
        ucBatterySystem,
        ucElektroAuto,
        ucEconomy,
        ucEconomyOffGrid,
        ucResults,
        ucPresentation
    }
}
