/*
 * Builds the grid-connected system plant from a ProjectModel and picks the grid part from the
 * model's system-type flags. BuildPlant creates a fresh Plant and returns null if the meteo data
 * cannot be added horizontally. It then adds the main distributor and the PV system, and returns
 * null again if cancellation was requested or Plant is null afterwards. Each true flag then adds
 * its grid build on the shared distributor, and both DC-battery variants also connect the DC
 * charge control.
 */
using Newtonsoft.Json;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public class PVOnGridPlantBuilder : MainPlantBuilder
    {
        private string visuAbschDirPath;
        private string visuAbschDiffPath;
        public ProjectModel Model { get; set; }

        public PVOnGridPlantBuilder(string visu3DAbschGradeDirPath, string visu3DAbschGradeDiffPath)
            : base()
        {
            this.visuAbschDirPath = visu3DAbschGradeDirPath;
            this.visuAbschDiffPath = visu3DAbschGradeDiffPath;
        }

        public override Plant BuildPlant()
        {
            Plant = new Plant();

            // Unlike the off-grid builder, this checks the meteo step before adding the
            // distributor, so a false result returns null with no distributor added.
            bool meteoAreHorizontal = this.AddMeteoComponentsHorizontal(Model.MeteoModel);
            if(!meteoAreHorizontal)
            {
                return null;
            }
            Verteiler verteiler = this.AddGesamtverteiler();
            this.BuildPVSytem(Model, verteiler, visuAbschDirPath, visuAbschDiffPath);

            // The cast to object makes this a plain reference comparison, which bypasses any ==
            // operator defined on Plant.
            if (CancellationToken.IsCancellationRequested || (object)Plant == null)
            {
                return null;
            }
            // The flags are tested with separate ifs, not else-if. Every flag that is true
            // therefore adds its own build, in the order written.
            if (Model.SystemHasOnlyPv)
            {
                this.BuildNetz(verteiler, Model.AcGridModel.Data.NetzSpannung.Value);
            }

            if (Model.SystemHasOnlyPvAndConsumption)
            {
                this.BuildNetzEigenverbrauch(Model, verteiler);
            }

            if (Model.SystemHasPvConsumptionAndThermal)
            {
                this.BuildNetzEigenverbrauchMitThermie(Model, verteiler);
            }

            if (Model.SystemHasOnlyPvConsumptionAndAcBattery)
            {
                this.BuildNetzEigenverbrauchMitBatterie(Model, verteiler);
            }

            if (Model.SystemHasOnlyPvConsumptionAndDcBattery)
            {
                this.BuildNetzEigenverbrauchMitBatterieDc(Model, verteiler);
                this.ConnectDcLaderegelung(Model);
            }

            if (Model.SystemHasOnlyPvConsumptionAndElectricCar)
            {
                this.BuildNetzEigenverbrauchMitAuto(Model, verteiler);
            }

            if (Model.SystemHasPvConsumptionElectricCarAndAcBattery)
            {
                this.BuildNetzEigenverbrauchMitBatterieUndAuto(Model, verteiler);
            }

            if (Model.SystemHasPvConsumptionElectricCarAndDcBattery)
            {
                this.BuildNetzEigenverbrauchMitBatterieDcUndAuto(Model, verteiler);
                this.ConnectDcLaderegelung(Model);
            }

            return Plant;
        }
    }
}
