/*
 * Runs small standalone simulations of a single PV module to produce plot-ready curves. Each
 * public method follows the same path: configure a plant builder with the module and a fixed sweep
 * of irradiance or temperature values, build the plant, load it into a simulation manager with one
 * step per sweep value, enable logging and run the simulation. The two IV methods then read the
 * logged curves back from files under the temporary directory's LogValues folder. They delete
 * older IV log files first, so only the current run is read. The efficiency method reads its
 * values directly from the manager instead. All results are returned as labelled x/y series.
 */
using QuareTix.PV.Plantbuilder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using BravoMex.PV.ProjectModel;
using BravoMex.Infrastructure.Shared;
using Newtonsoft.Json;

namespace BravoMex.PV.Calculation.Simulation
{
    public class IvCurvesForPVModuleController
    {
        /// <summary>
        /// Root folder for result files; the simulation's logged values are expected in its
        /// LogValues subfolder.
        /// </summary>
        private readonly string temporaryLogDirectory;
        public IvCurvesForPVModuleController(string temporaryLogDirectory)
        {
            this.temporaryLogDirectory = temporaryLogDirectory;
        }

        /// <summary>
        /// Removes only files whose name contains the IV array logging key and does nothing if the
        /// folder is absent. This keeps earlier runs from being read back as current results.
        /// </summary>
        private void DeleteOldIvLogFiles()
        {
            string logDirectory = this.temporaryLogDirectory + @"\LogValues\";
            if (!Directory.Exists(logDirectory))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(logDirectory))
            {
                if (file.Contains(BravoMex.PV.Calculation.Services.SimDict.IVDensityArray))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Returns one IV curve per irradiance level at the given module temperature, labelled in
        /// W/m².
        /// </summary>
        public List<IvData> SimulateIvDataForPVModuleForFixedTemperature(PvModuleModel moduleModel, double temperature)
        {
            DeleteOldIvLogFiles();
            //Define IrradianceArray
            PVModuleIVCurvesFixedTemperaturePlantBuilder plantbuilder = new PVModuleIVCurvesFixedTemperaturePlantBuilder();
            // Six levels; a log row's first column indexes this array, so the order sets each
            // curve's label.
            plantbuilder.Einstrahlung = new double[] { 100, 200, 400, 600, 800, 1000 };
            plantbuilder.Temperatur = temperature;
            // A fresh reference DTO carries only the module model; all other fields keep their
            // defaults.
            plantbuilder.PVRefModulData = new PVRefModulDto();
            plantbuilder.ShadingAvailableIn3D = false;
            plantbuilder.SimulateWithoutShadow = true;
            plantbuilder.WithWindow = false;

            //Setup Plantbuilder
            plantbuilder.PVRefModulData.PvModuleModel = moduleModel;

            //BuildPlant;
            Plant plant = plantbuilder.BuildPlant();
            //Init Simulationmanager
            SimulationFrameworkManager mySimulationManager = new SimulationFrameworkManager();

            //Create System
            mySimulationManager.LoadSystem(plant,
                new BravoMex.PV.Calculation.Services.SimulationInfos(1, 0, 1, 0, plantbuilder.Einstrahlung.Length, true));

            //Config
            mySimulationManager.SetLogging(SimDict.PVGenerator,
                BravoMex.PV.Calculation.Services.SimDict.IVDensityArray);
            // Environment.TickCount gives the result file a name that differs between runs.
            mySimulationManager.SetResultFilePath(Path.Combine(this.temporaryLogDirectory,
                string.Format("ivcurves_result_init_{0}.csv", Environment.TickCount)));
            
            //Start Simulation
            mySimulationManager.StartSimulation();

            //Fetch Result from Log
            var ivDatas = new List<IvData>();

            // Reads every log file under LogValues whose name contains the IV array key; files
            // from earlier runs are removed before the simulation starts.
            foreach (var file in Directory.GetFiles(this.temporaryLogDirectory + @"\LogValues\"))
            {
                if (file.Contains(BravoMex.PV.Calculation.Services.SimDict.IVDensityArray))
                {
                    foreach (var row in File.ReadAllLines(file))
                    {
                        // Each row is tab-separated: column 0 is the sweep index and column 1 a
                        // JSON-serialised IvData. For example, a row starting with 3 belongs to
                        // 600 W/m².
                        int index = Int32.Parse(row.Split('\t')[0]);
                        double irr = plantbuilder.Einstrahlung[index];
                        IvData ivData = JsonConvert.DeserializeObject<IvData>(row.Split('\t')[1]);
                        // The scaled copy is sized from x, so y is assumed to have at least as
                        // many entries as x.
                        IvData ivDataScaled = new IvData()
                        {
                            x = new double[ivData.x.Length],
                            y = new double[ivData.x.Length]
                        };
                        for (int i = 0; i < ivData.x.Length; i++)
                        {
                            // Both axes are stored in the log multiplied by the interpolation
                            // scaling factor; dividing here restores the physical values.
                            ivDataScaled.x[i] = ivData.x[i] / AlsavexMathConstants.LinearInterpolationScalingFactor;
                            ivDataScaled.y[i] = ivData.y[i] / AlsavexMathConstants.LinearInterpolationScalingFactor;
                        }
                        ivDataScaled.Label = irr + " W/m²";
                        ivDatas.Add(ivDataScaled);
                    }
                }
            }
            

            return ivDatas;
        }

        /// <summary>
        /// Mirrors the fixed-temperature method with the roles swapped: one curve per temperature
        /// at the given irradiance, labelled in °C.
        /// </summary>
        public List<IvData> SimulateIvDataForPVModuleForFixedIrradiance(PvModuleModel moduleModel, double irradiance)
        {
            DeleteOldIvLogFiles();
            //Define TemperatureArray
            PVModuleIVCurvesFixedIrradiancePlantBuilder plantbuilder = new PVModuleIVCurvesFixedIrradiancePlantBuilder();
            plantbuilder.Irradiance = irradiance;
            // Five temperatures; the logged index column points into this array.
            plantbuilder.Temperature = new double[] { -10, 0, 25, 50, 75 };
            plantbuilder.PVRefModulData = new PVRefModulDto();
            plantbuilder.ShadingAvailableIn3D = false;
            plantbuilder.SimulateWithoutShadow = true;
            plantbuilder.WithWindow = false;

            //Setup Plantbuilder
            plantbuilder.PVRefModulData.PvModuleModel = moduleModel;

            //BuildPlant;
            Plant plant = plantbuilder.BuildPlant();
            //Init Simulationmanager
            SimulationFrameworkManager mySimulationManager = new SimulationFrameworkManager();

            //Create System
            mySimulationManager.LoadSystem(plant, new BravoMex.PV.Calculation.Services.SimulationInfos(1, 0, 1, 0, plantbuilder.Temperature.Length, true));

            //Config
            mySimulationManager.SetLogging(SimDict.PVGenerator, BravoMex.PV.Calculation.Services.SimDict.IVDensityArray);
            mySimulationManager.SetResultFilePath(Path.Combine(this.temporaryLogDirectory, string.Format("ivcurves_result_init_{0}.csv", Environment.TickCount)));

            //Start Simulation
            mySimulationManager.StartSimulation();

            //Fetch Result from Log
            var ivDatas = new List<IvData>();

            foreach (var file in Directory.GetFiles(this.temporaryLogDirectory + @"\LogValues\"))
            {
                if (file.Contains(BravoMex.PV.Calculation.Services.SimDict.IVDensityArray))
                {
                    foreach (var row in File.ReadAllLines(file))
                    {
                        // The index picks the temperature label, e.g. index 2 gives "25 °C".
                        int index = Int32.Parse(row.Split('\t')[0]);
                        double temp = plantbuilder.Temperature[index];
                        IvData ivData = JsonConvert.DeserializeObject<IvData>(row.Split('\t')[1]);
                        IvData ivDataScaled = new IvData()
                        {
                            x = new double[ivData.x.Length],
                            y = new double[ivData.x.Length]
                        };
                        for (int i = 0; i < ivData.x.Length; i++)
                        {
                            ivDataScaled.x[i] = ivData.x[i] / AlsavexMathConstants.LinearInterpolationScalingFactor;
                            ivDataScaled.y[i] = ivData.y[i] / AlsavexMathConstants.LinearInterpolationScalingFactor;
                        }
                        ivDataScaled.Label = temp + " °C";
                        ivDatas.Add(ivDataScaled);
                    }
                }
            }


            return ivDatas;
        }

        /// <summary>
        /// Returns efficiency against irradiance, one series per temperature, with efficiency in
        /// percent. The flag chooses which reference module model's values are logged.
        /// </summary>
        public List<IvData> SimulateEtaCurvesForPVModule(PvModuleModel moduleModel, bool pvsolmodel)
        {
            double[] irradiance = new double[100];
            for (int i = 0; i < irradiance.Length; i++)
            {
                // 100 points from 0 to 990 W/m² in steps of 10.
                irradiance[i] = i * 10;
            }
            double[] tempValues = new double[5]
            {
                -10,
                0,
                25,
                50,
                75
            };

            PVModuleEtaCurvesPlantBuilder plantbuilder = new PVModuleEtaCurvesPlantBuilder()
            {
                Irradiance = irradiance,
                Temperature = tempValues,
                PVRefModulData = new PVRefModulDto(),
                ShadingAvailableIn3D = false,
                SimulateWithoutShadow = true,
                WithWindow = false
            };

            //Setup Plantbuilder
            plantbuilder.PVRefModulData.PvModuleModel = moduleModel;

            //BuildPlant;
            var plant = plantbuilder.BuildPlant();

            //Init Simulationmanager
            SimulationFrameworkManager mySimulationManager = new SimulationFrameworkManager();

            //Create System
            mySimulationManager.LoadSystem(plant,
                new BravoMex.PV.Calculation.Services.SimulationInfos(1, 0, 1, 0, plantbuilder.Irradiance.Length * plantbuilder.Temperature.Length, true));

            //Config
            string n = pvsolmodel
                        ? BravoMex.PV.Calculation.Services.SimDict.RefPVModulPvSol
                        : BravoMex.PV.Calculation.Services.SimDict.RefPVModul2D;
            // The logged channel names combine the chosen module model prefix with a fixed suffix;
            // the third channel has no prefix.
            string target1 = n + @"\\EtaIry";
            string target2 = n + @"\\IryArray";
            string target3 = @"EtaWrtIryTArray";
            mySimulationManager.SetLogging(SimDict.PVGenerator, target1);
            mySimulationManager.SetLogging(SimDict.PVGenerator, target3);
            mySimulationManager.SetLogging(SimDict.PVGenerator, target2);
            mySimulationManager.SetResultFilePath(Path.Combine(this.temporaryLogDirectory,
                string.Format("etacurves_result_init_{0}.csv", Environment.TickCount)));

            //Start Simulation
            mySimulationManager.StartSimulation();

            //Fetch Result from Log
            var etaDatas = new List<IvData>();

            mySimulationManager.ReturnResultValues(SimDict.PVGenerator, target2);
            mySimulationManager.ReturnResultValues(SimDict.PVGenerator, target3);
            // Only this efficiency series is used to build the result.
            var dtoEta = mySimulationManager.ReturnResultValues(SimDict.PVGenerator, target1);

            // Values are laid out temperature by temperature, each block holding all 100
            // irradiance points.
            for (int i = 0; i < tempValues.Length; i++)
            {
                IvData ivData = new IvData()
                {
                    Label = tempValues[i] + " °C"
                };
                ivData.x = new double[irradiance.Length];
                ivData.y = new double[irradiance.Length];
                for (int j = 0; j < irradiance.Length; j++)
                {
                    ivData.x[j] = irradiance[j];
                    // Index j + i·100; for example, 25 °C (i = 2) at 500 W/m² (j = 50) reads entry
                    // 250. The factor 100 turns the fraction into percent.
                    ivData.y[j] = dtoEta[j + (i * irradiance.Length)] * 100;
                }

                etaDatas.Add(ivData);
            }

            return etaDatas;
        }
    }

    /// <summary>
    /// A labelled curve; x and y are parallel arrays of equal length in every result built above.
    /// </summary>
    public class IvData
    {
        public string Label;
        public double[] x;
        public double[] y;
    }
}
