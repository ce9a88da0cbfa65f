/*
 * Prepares simulation runs. SimulationFactory fills a SimulationFrameworkSimInfoBuilder with fixed
 * timing settings, and only the high-resolution flag changes them. BuildSimulationInfos then turns
 * those public fields into a SimulationInfos object, so callers can adjust the fields before
 * building. The factory also picks a results manager that matches the simulation type. The
 * SimInfos property returns _simInfo, which the shown code only ever sets to null.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Calculation.Services;
using QuareTix.PV.Plantbuilder;

namespace QuareTix.PV.Main.Simulation
{
    public class SimulationFrameworkSimInfoBuilder
    {
        public double LogInterval;
        /// <summary>
        /// Optional second log interval. A value above zero selects the SimulationInfos constructor
        /// that takes two intervals.
        /// </summary>
        public double LogInterval2;
        public double MinimalTimeStep;
        public double StartTime;
        public double StopTime;
        public bool LogToDisc;
        private SimulationInfos _simInfo;

        public SimulationFrameworkSimInfoBuilder()
        {
            _simInfo = null;
        }

        public SimulationInfos SimInfos
        {
            get { return _simInfo; }
        }

        /// <summary>
        /// Create SimulationInfo for SimulationTask (create but do not run )
        /// </summary>
        public SimulationInfos BuildSimulationInfos()
        {
            // When a non-high-resolution builder leaves LogInterval2 at 0, this test fails and the
            // overload without a second interval is used.
            if (LogInterval2 > 0)
            {
                return new SimulationInfos(LogInterval, LogInterval2, MinimalTimeStep, StartTime, StopTime, LogToDisc);
            }
            return new SimulationInfos(LogInterval, MinimalTimeStep, StartTime, StopTime, LogToDisc);
        }
    }

    public class SimulationFactory
    {
        /// <summary>
        /// Creates the builder for the SimulationInfo of a SimulationTask.
        /// </summary>
        public SimulationFrameworkSimInfoBuilder MakeSimulationFrameworkSimInfoBuilder(SimulationType type, bool isHighResSimulation)
        {
            SimulationFrameworkSimInfoBuilder simInfoBuilder = new SimulationFrameworkSimInfoBuilder();
            // High resolution logs at SimTimes.EineMinute with a second interval of
            // SimTimes.EineStunde. Otherwise it logs at SimTimes.EineStunde, and LogInterval2 = 0
            // makes BuildSimulationInfos take the single-interval path.
            simInfoBuilder.LogInterval = isHighResSimulation ? SimTimes.EineMinute : SimTimes.EineStunde;
            simInfoBuilder.LogInterval2 = isHighResSimulation ? SimTimes.EineStunde : 0;
            simInfoBuilder.MinimalTimeStep = SimTimes.EineMinute;
            simInfoBuilder.StartTime = SimTimes.Beginn0;
            simInfoBuilder.StopTime = SimTimes.EinJahr;
            simInfoBuilder.LogToDisc = true;
            
            return simInfoBuilder;
        }

        /// <summary>
        /// Only the on-grid and off-grid managers receive the model, shadow flag, plant and
        /// directory path. The radiation and best-orientation managers are built without arguments.
        /// </summary>
        public SimulationFrameworkResultsManager MakeSimulationFrameworkResultsManager(SimulationType type, ProjectModel model, bool simulateWithoutShadow, Plant plant, string visu3DAbschGradeDirPath)
        {
            switch (type)
            {
                
                case SimulationType.OnGrid:
                    {
                        return new OnGridResultsManager(model, simulateWithoutShadow, plant, visu3DAbschGradeDirPath);
                    }
                case SimulationType.RadiationPerSquareMeter:
                    {
                        return new RadiationPerSquareMeterResultsManager();
                    }
                case SimulationType.BestOrientation:
                    {
                        return new BestOrientationResultsManager();
                    }
                case SimulationType.OffGrid:
                    {
                        return new OffGridResultsManager(model, simulateWithoutShadow, plant, visu3DAbschGradeDirPath);
                    }

            }
            // Any type not matched by the switch falls back to an on-grid results manager built
            // from the same arguments.
            return new OnGridResultsManager(model, simulateWithoutShadow, plant, visu3DAbschGradeDirPath);
        }
    }
}
