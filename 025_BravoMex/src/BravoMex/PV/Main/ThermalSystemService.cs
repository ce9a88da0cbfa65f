/*
 * Keeps the two linked heating inputs of a ThermalModel consistent: depending on which one the
 * user entered, it computes the other and writes it back into thermalModel.Data. The heat load is
 * computed from the yearly energy and the current load, and the yearly energy is read from the
 * hourly simulation results.
 */
using System;
using QuareTix.PV.Main.Simulation;
using BravoMex.PV.Calculation;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main
{
    public class ThermalSystemService
    {
        public double SetHeatLoadFromHeatingEnergy(ThermalModel thermalModel)
        {
            var loadCurveController = new SimulationFrameworkController();

            // Negative results are clamped to 0 and then rounded to 3 decimals with Math.Round's
            // default to-even rule. The current heat load is passed in as well as the yearly
            // energy.
            var heatLoad = Math.Round(Math.Max(loadCurveController.GetHeatLoad(thermalModel.Data.HeatingProfileEHeatingTargetYear, thermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature), 0),3);

            thermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature = heatLoad;

            return heatLoad;

        }

        public double SetHeatingEnergyFromHeatLoad(ThermalModel thermalModel)
        {

            var simulationManager = new SimulationManager(ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath);
            var loadCurveController = new SimulationFrameworkController();

            // Divides by 3,600,000 and rounds to a whole number, then stores that number times
            // 3,600,000. For example 12,345,678,900 gives 3429 returned and 12,344,400,000 stored,
            // so the stored value is always a whole multiple.
            var eHeatingTargetYearCalculated = Math.Round(Math.Max(loadCurveController.GetYearlyHeatingEnergy(simulationManager) / 3600000d, 0), 0);
            thermalModel.Data.HeatingProfileEHeatingTargetYear = eHeatingTargetYearCalculated * 3600000d;

            return eHeatingTargetYearCalculated;


        }

        public void SetHeatLoadOrHeatingEnergy(ThermalModel thermalModel)
        {
            // When the flag is set the heat load is the user's value and the energy is derived
            // from it, otherwise the other way round. The return values are discarded because both
            // methods write into the model.
            if (thermalModel.Data.HeatingUserInputHeatload)
            {
                SetHeatingEnergyFromHeatLoad(thermalModel);
            }
            else
            {
                SetHeatLoadFromHeatingEnergy(thermalModel);
            }
        }
    }
}
