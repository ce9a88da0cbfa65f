using System;
using BravoMex.PV.Main.Wow6432;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.Simulation;

namespace QuareTix.PV.Main.Tests
{
    /// <summary>
    /// Simulates a stored project the way the program does: load the project file, then run the
    /// simulation and the calculations after it without a window.
    /// </summary>
    public class SimulationTestMethoden
    {
        /// <summary>
        /// Returns the project's simulation results, or null if loading or the simulation failed
        /// or was aborted (the reason is written to the console).
        /// A 3D project starts the 3D view in result-logger mode on the given window for the run.
        /// </summary>
        public SimulationResultsModel SimulateProjectResultLogger(string projectFilePath, bool is3DProject, bool isIrradianceInOneMinuteResolution, IntPtr mainFormHandle)
        {
            var loadResult = Load.UnzipAndLoadProject(projectFilePath);
            if (loadResult.Failed)
            {
                Console.WriteLine(loadResult.ToString());
                return null;
            }

            ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution = isIrradianceInOneMinuteResolution;

            var visual3DStarted = is3DProject && Wow6432.Visual3DController.Initialize(true, mainFormHandle);
            try
            {
                var aborted = new SimulationController().StartSimulation(false);
                return aborted ? null : ProjectController.ProjectModel.ResultModel.SimulationResultsModel;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
            finally
            {
                if (visual3DStarted)
                {
                    Wow6432.Visual3DController.Deinitialize();
                }
            }
        }
    }
}
