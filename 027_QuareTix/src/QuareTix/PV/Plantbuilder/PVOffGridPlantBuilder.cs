/*
 * Builds an off-grid (island) system plant from a ProjectModel, so Model must be set before
 * BuildPlant. BuildPlant starts a fresh Plant with a main distributor and returns null unless the
 * meteo data is added horizontally. Otherwise it adds, in order, the PV system, the island grid
 * (from the AC grid and cluster settings), the backup-generator branch, one consumer per
 * consumption group and the cluster configuration. The two paths given to the constructor are only
 * passed on to BuildPVSytem.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using BravoMex.Simulation.Core.Exceptions;

namespace QuareTix.PV.Plantbuilder
{
    public class PVOffGridPlantBuilder : MainPlantBuilder
    {
        private string visu3DAbschDirPath;
        private string visu3DAbschDiffPath;
        public ProjectModel Model { get; set; }

        public PVOffGridPlantBuilder(string visu3DAbschGradeDirPath, string visu3DAbschGradeDiffPath)
            :base()
        {
            this.visu3DAbschDirPath = visu3DAbschGradeDirPath;
            this.visu3DAbschDiffPath = visu3DAbschGradeDiffPath;
        }

        public override Plant BuildPlant()
        {
            Plant = new Plant();
            Verteiler verteiler = this.AddGesamtverteiler();
            // Here the distributor is added before the meteo check, so AddGesamtverteiler has
            // already run when BuildPlant returns null.
            bool meteoAreHorizontal = this.AddMeteoComponentsHorizontal(Model.MeteoModel);
            if(!meteoAreHorizontal)
            {
                return null;
            }
            this.BuildPVSytem(Model, verteiler, visu3DAbschDirPath, visu3DAbschDiffPath);
            double netzspannung = Model.AcGridModel.Data.NetzSpannung.Value;
            double maxLast = Model.ClusterConfigurationModel.MaxCurrent;
            double gesamtVerlust = Model.AcGridModel.Data.Gesamtverlust.Value;
            Inselnetz inselnetz = this.AddInselnetz(verteiler, Model.ConsumptionModel, maxLast, netzspannung, gesamtVerlust);
            if(Model.SystemTypeInfo.HasBackUpGenerator)
            {
                this.AddBackUpGeneratorToInselnetz(Model.BackupGeneratorModel, inselnetz);
                this.BuildZusatzgenerator(inselnetz, Model.BackupGeneratorModel);
            }
            else
            {
                this.AddNoBackUpGeneratorToInselnetz(inselnetz);
            }
            for (int i = 0; i < Model.ConsumptionModel.Data.ConsumptionGroups.Count; i++)
            {
                ConsumptionGroupModel consumptionGroup = Model.ConsumptionModel.Data.ConsumptionGroups[i];
                // The loop index serves as both the consumer name ("0", "1", …) and the connection
                // index. The value passed is 1 when irradiance has one-minute resolution and 60
                // otherwise.
                Verbraucher verbraucher = this.AddVerbraucher(i.ToString(), consumptionGroup, Model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
                this.ConnectVerbraucherInselnetz(i, verbraucher, inselnetz);
            }
            // Runs only after every consumer is connected. It receives the backup-generator flag
            // again, so both branches above end in this same cluster step.
            this.BuildClusterkonfiguration(inselnetz, Model.ClusterConfigurationModel, GetAverageSocValue(Model.BackupGeneratorModel), Model.SystemTypeInfo.HasBackUpGenerator);
            return Plant;
        }
    }
}
