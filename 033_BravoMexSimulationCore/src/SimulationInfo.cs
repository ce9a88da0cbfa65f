namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Defines/Stores all information regarding the simulation as a whole, e.g.StartTime, StopTime etc.
    /// </summary>
	public class SimulationInfo
	{
		/// <summary>
		/// Public and replaceable through SetTimeControler, so every time property below reads
		/// whichever controller is current; no copy is kept.
		/// </summary>
		public TimeController timeInfos;

		private bool simulationStoppedByComponentBackingField = false;

		private bool pauseBackingField = false;
		private bool stopBackingField = false;

        private SimulationLoggingInfo simLoggingInfo;

        /// <summary>
        /// Create a new instance of the SimulationInfo class	
        /// </summary>
        public SimulationInfo()
        {
            // A fresh logging configuration starts with LogToDisc set to true and the other flags
            // false.
            this.simLoggingInfo = new SimulationLoggingInfo();
			// Set default time information - The data model may then set it if the child class instantiates it (e.g. TRNSYS)
			this.timeInfos = new TimeController(0, 0, 1);
		}
        /// <summary>
        /// Create a new instance of the SimulationInfo class	
        /// </summary>
        public SimulationInfo(SimulationLoggingInfo simulationLoggingInfo)
        {
            this.simLoggingInfo = simulationLoggingInfo;
            // Default controller with start and stop both 0, so Initialise on it would throw until
            // a real controller is set.
            this.timeInfos = new TimeController(0, 0, 1);
        }

		/// <summary>
		/// Sets the new time controler
		/// </summary>
		/// <param name="timeInfos">New TimeController instance</param>
		public void SetTimeControler(TimeController timeInfos)
		{
			// No null check; a null controller makes every time property and helper below throw
			// NullReferenceException.
			this.timeInfos = timeInfos;
		}

		/// <summary>
		/// Setter and getter of simulationStoppedByComponent.
		/// </summary>
		public bool SimulationStoppedByComponent
		{
			get
			{
				return this.simulationStoppedByComponentBackingField;
			}
			set
			{
				// Plain flag with no side effects; whatever loop reads it decides what stopping
				// means.
				this.simulationStoppedByComponentBackingField = value;
			}
		}

		/// <summary>
		/// Setter and getter of pause. 
		/// </summary>
		public bool Pause
		{
			get
			{
				return this.pauseBackingField;
			}
			set
			{
				this.pauseBackingField = value;
			}
		}

		/// <summary>
		/// Setter and getter of stop. 
		/// </summary>
		public bool Stop
		{
			get
			{
				return this.stopBackingField;
			}
			set
			{
				this.stopBackingField = value;
			}
		}

		/// <summary>
		/// Get simulation start time.
		/// </summary>
		public double StartTime
		{
			// Forwarded on each read, so values change if the controller is replaced.
			get { return this.timeInfos.StartTime; }
		}

		/// <summary>
		/// Get simulation stop time.
		/// </summary>
		public double StopTime
		{
			get { return this.timeInfos.StopTime; }
		}

		/// <summary>
		/// Get interval data is logged.
		/// </summary>
		public double LogInterval
		{
			get { return this.timeInfos.LogInterval; }
		}

		/// <summary>
		/// Get 2nd interval that the data is logged.
		/// </summary>
		public double LogInterval2
		{
			get { return this.timeInfos.LogInterval2; }
		}

		/// <summary>
		/// The report interval (LogInterval2) as text, or "" when there is none.
		/// </summary>
		internal string GetReportIntervalString()
		{
			return this.LogInterval2 > 0 ? this.LogInterval2.ToString(System.Globalization.CultureInfo.InvariantCulture) : "";
		}

		/// <summary>
		/// Get minimum step size for solver.
		/// </summary>
		public double MinStepSize
		{
			get { return this.timeInfos.MinStepSize; }
		}

		/// <summary>
		/// Get maximum step size for solver.
		/// </summary>
		public double MaxStepSize
		{
			get { return this.timeInfos.MaxStepSize; }
		}

		/// <summary>
		/// Returns the step size
		/// </summary>
		public double StepSize
		{
			get { return this.timeInfos.StepSize; }
		}

		/// <summary>
		/// Gives the end time of the step 
		/// </summary>
		public double EndOfTimeStep
		{
			get { return this.timeInfos.EndOfStepTime; }
		}

		/// <summary>
		/// Gives the current time of the simulation
		/// </summary>
		public double SimulationTime
		{
			// Current solver time, which equals StartTime only after the controller's Initialise
			// has run.
			get { return this.timeInfos.Time; }
		}

		/// <summary>
		/// Get the day of the simulation, counted over all years, for a specified time in seconds.
		/// </summary>  
		public int DayOfSimulation(double moment)
		{ return this.timeInfos.DayOfSimulation(moment); }

		/// <summary>
		/// Get the month for a specified time during a simulation in seconds since epoch.
		/// </summary>  
		public int MonthOfYear(double moment)
		{ return this.timeInfos.MonthOfYear(moment); }

		/// <summary>
		/// Get the day of the year for a specified time during a simulation in seconds since epoch.
		/// </summary>  
		public int DayOfYear(double moment)
		{ return this.timeInfos.DayOfYear(moment); }

		/// <summary>
		/// Get the day of the month for a specified time during a simulation in seconds since epoch.
		/// </summary>  
		public int DayOfMonth(double moment)
		{ return this.timeInfos.DayOfMonth(moment); }

		/// <summary>
		/// Get the hour of the day for a specified time during a simulation in seconds since epoch.
		/// </summary>  
		public int HourOfDay(double moment)
		{ return this.timeInfos.HourOfDay(moment); }

		/// <summary>
		/// Get the minute of the hour from a time since epoch.
		/// </summary>  
		public int MinuteOfHour(double moment)
		{ return this.timeInfos.MinuteOfHour(moment); }

		/// <summary>
		/// Get the second of the minute from a time since epoch.
		/// </summary>  
		public int SecondOfHour(double moment)
		{ return this.timeInfos.SecondOfHour(moment); }

        /// <summary>
        /// Gets the simulation data logging configuration
        /// </summary>
        public SimulationLoggingInfo SimLoggingInfo => this.simLoggingInfo;

        /// <summary>
        /// Number of intervals that data has to be logged for
        /// </summary>
        public int NumberOfLogintervals => this.timeInfos.NumberOfLogintervals;

		/// <summary>
		/// Number of steps between logging
		/// </summary>
		public int NumberOfStepsBetweenLogs => this.timeInfos.NumberOfStepsBetweenLogs;

		/// <summary>
		/// Returns an empty string when the controller has never been initialised, because no time
		/// logger exists yet.
		/// </summary>
		internal string ReturnDataAsString() => this.timeInfos.ReturnDataAsString();
		internal string TimeAsStringN => this.timeInfos.TimeAsStringN;
		internal string TimeAsStringUT => this.timeInfos.TimeAsStringUT;
	}
}
