using BravoMex.Simulation.Logging;

using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Simulation Info
    /// </summary>
    public class SimulationInfo
    {
        internal TimeController timeInfos;

        /// <summary>
        /// Set by a component that ends the run itself, as opposed to Stop, which asks for an
        /// immediate stop.
        /// </summary>
        private bool _simulationStoppedByComponent;
        private bool _pause;
        private bool _stop;

        private SimulationLoggingInfo _simulationLoggingInfo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimulationInfo()
        {
            // Without an argument a fresh logging info is created, so SimLoggingInfo is never null
            // after this constructor.
            _simulationLoggingInfo = new SimulationLoggingInfo();
            // Placeholder clock with start and stop both zero; it fails Initialise until
            // SetTimeControler replaces it with real parameters.
            timeInfos = new TimeController(0.0, 0.0, 1.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimulationInfo(SimulationLoggingInfo simulationLoggingInfo)
        {
            // The given logging info is stored as passed, so a null argument makes SimLoggingInfo
            // return null.
            _simulationLoggingInfo = simulationLoggingInfo;
            timeInfos = new TimeController(0.0, 0.0, 1.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetTimeControler(TimeController timeInfos)
        {
            // Replaces the whole clock; every time property below reads through this reference, so
            // callers see the new values at once.
            this.timeInfos = timeInfos;
        }

        /// <summary>
        /// Simulation was stopped by a component
        /// </summary>
        public bool SimulationStoppedByComponent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _simulationStoppedByComponent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _simulationStoppedByComponent = value; }
        }
        /// <summary>
        /// Is Simulation paused
        /// </summary>
        public bool Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pause; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pause = value; }
        }
        /// <summary>
        /// Should the Simulation be stopped immediately
        /// </summary>
        public bool Stop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stop; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _stop = value; }
        }
        /// <summary>
        /// Simulation start time
        /// </summary>
        public double StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.StartTime; }
        }
        /// <summary>
        /// Simulation stop time
        /// </summary>
        public double StopTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.StopTime; }
        }
        /// <summary>
        /// Duration of each logging interval
        /// </summary>
        public double LogInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.LogInterval; }
        }
        /// <summary>
        /// If Simulation has 2 internal logging intervals this refers to the second one
        /// </summary>
        public double LogInterval2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.LogInterval2; }
        }
        /// <summary>
        /// Minimum simulation time step size
        /// </summary>
        public double MinStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.MinStepSize; }
        }
        /// <summary>
        /// Maximum simulation time step size
        /// </summary>
        public double MaxStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.MaxStepSize; }
        }
        /// <summary>
        /// Simulations time step size
        /// </summary>
        public double StepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.StepSize; }
        }
        /// <summary>
        /// End of current time step
        /// </summary>
        public double EndOfTimeStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.EndOfStepTime; }
        }
        /// <summary>
        /// Simulations time in calculation steps
        /// </summary>
        public double SimulationTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.Time; }
        }
        /// <summary>
        /// Day of simulation running time
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DayOfSimulation(double moment)
        {
            return timeInfos.DayOfSimulation(moment);
        }
        /// <summary>
        /// Month of the year
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MonthOfYear(double moment)
        {
            return timeInfos.Month(moment);
        }
        /// <summary>
        /// Day of the year
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DayOfYear(double moment)
        {
            return timeInfos.DayOfTheYear(moment);
        }
        /// <summary>
        /// Day of the month
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DayOfMonth(double moment)
        {
            return timeInfos.DayOfTheMonth(moment);
        }
        /// <summary>
        /// Hour of the day
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HourOfDay(double moment)
        {
            return timeInfos.Hour(moment);
        }
        /// <summary>
        /// Minute of the hour
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MinuteOfHour(double moment)
        {
            return timeInfos.Minute(moment);
        }
        /// <summary>
        /// Second of the minute
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SecondOfHour(double moment)
        {
            return timeInfos.Second(moment);
        }
        public SimulationLoggingInfo SimLoggingInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _simulationLoggingInfo; }
        }
        /// <summary>
        /// Includes one entry for the start time, so start 0, stop 86400 and interval 3600 gives
        /// 25.
        /// </summary>
        public int NumberOfLogintervals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.NumberOfLogintervals; }
        }
        public int NumberOfStepsBetweenLogs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.NumberOfStepsBetweenLogs; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReturnTimeDataAsString()
        {
            return timeInfos.ReturnDataAsString();
        }
        /// <summary>
        /// Formatted date of the last logged time, or of the time when loggings were last cleared.
        /// </summary>
        internal string Von
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.Von; }
        }
        /// <summary>
        /// Formatted date of the current time, updated on every step.
        /// </summary>
        internal string Bis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeInfos.Bis; }
        }
    }
}
