/*
 * Sums the ENeV energy estimate over every module area of a project into one energy result and
 * stores it in the project's result model. A single ENeVBerechnung instance is shared by all
 * areas.
 */
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace QuareTix.PV.Main
{
    public class EnEvResultsCalculator
    {
        public void CalculateEnEVResults(ProjectModel model)
        {
            string s_enevPath = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.EnevFilePath;

            ENeVBerechnung enev = new ENeVBerechnung(s_enevPath);

            SimulationResult result = new SimulationResult(Quantity.Energie);

            foreach (ModuleAreaModel area in model.PvGeneratorModel.Data.ModuleAreaList)
            {
                double flaeche = area.Generatorflaeche;

                int celltype = CellTypeHelper.GetCellTypesId(area.Data.PvModuleModel.Data.CellType);

                int hinterlueftung = area.Data.EinbausituationDirekteEingabe.Value;

                // The factor 1000 × 3600 = 3.6e6 scales each value into the SI field, as when
                // converting kWh to joules.
                result.YearlyValueSI += enev.CalculateENevPVEnergy(flaeche, celltype, hinterlueftung, area.UsedModulausrichtung, area.UsedModulneigung) * 1000 * 3600;

                // Must run right after CalculateENevPVEnergy, because the next area's call
                // overwrites enev.MonthlyValues.
                for (int i = 0; i < 12; i++)
                {
                    result.MonthlyValuesSI[i] += enev.MonthlyValues[i] * 1000 * 3600;
                }
            }

            model.ResultModel.SimulationResultsModel.Data.ResultsEnEV = result;
        }
    }
}
