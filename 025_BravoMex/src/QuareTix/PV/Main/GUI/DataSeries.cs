namespace QuareTix.PV.Main.GUI
{
    using System;
    using System.Collections.Generic;

    using BravoMex.PV.Models;

    using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

    /// <summary>
    /// Equally spaced values of one result or profile, from Start on, with the name and unit shown
    /// for them.
    /// </summary>
    public class DataSeries
    {
        /// <summary>
        /// Reads the values of a simulation result between von and bis from the project's result
        /// file; name and unit come from the result name.
        /// </summary>
        public DataSeries(string logName, DateTime von, DateTime bis)
        {
            var seriesInfo = new SeriesUnitInfo(logName);
            SeriesName = seriesInfo.SeriesName;
            Unit = seriesInfo.Unit;
            UnitDisplay = seriesInfo.UnitDisplay;
            Start = von;

            var simResultsHourlyPath = ProgramManagement.Paths.SimResultsHourlyPath;
            var isIrradianceInOneMinuteResolution = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            Values = ResultsToFileWriteController.GetSimulationValues(logName, von, bis, false, simResultsHourlyPath, isIrradianceInOneMinuteResolution);
            StepInSeconds = ResultsToFileWriteController.IsInOneMinuteResolution(simResultsHourlyPath, isIrradianceInOneMinuteResolution) ? 60 : 3600;
        }

        /// <summary>
        /// Values of a year (for example a load profile), starting on the 1st of January 2014, the
        /// year without a 29 February the program's charts and results use, in the intervals the
        /// load profile import offers, as the plant check reads them: 8760 are hourly, 35040
        /// quarter-hourly, 105120, 52560 and 17520 per 5, 10 and 30 minutes, others per minute.
        /// </summary>
        public DataSeries(string seriesName, string unit, List<double> values)
        {
            SeriesName = seriesName;
            Unit = unit;
            UnitDisplay = unit;
            Values = values;
            Start = new DateTime(2014, 1, 1);
            StepInSeconds = values.Count == 8760 ? 3600 : values.Count == 35040 ? 900 : values.Count == 105120 ? 300 : values.Count == 52560 ? 600 : values.Count == 17520 ? 1800 : 60;
        }

        public string SeriesName { get; }

        public string Unit { get; }

        public string UnitDisplay { get; }

        public List<double> Values { get; }

        public DateTime Start { get; }

        public int StepInSeconds { get; }
    }
}
