using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

namespace BravoMex.Simulation.Core;

/// <summary>
/// Defines/Stores all information regarding the time controle of the simulation
/// </summary>
public class TimeController
{
    #region Simulation related fields

    /// <summary>
    /// Length of a normal year in seconds, more or less arbitrary from 01.01.2016 00h00
    /// </summary>
    private static int sYearDuration = 31536000;
    /// <summary>
    /// Seconds elapsed before the first second of each month in a 365-day year, indexed 0 for
    /// January to 11 for December. Entry 1 is 31 days times 86400, which gives 2678400. MonthOfYear
    /// and DayOfMonth rely on this order and length.
    /// </summary>
    private static int[] secondsBeforeMonth = new[] {0, 2678400, 5097600, 7776000, 10368000, 13046400, 15638400, 18316800, 20995200, 23587200, 26265600, 28857600};

    // One day duration in seconds
    private static int sDayDuration = 86400;
    // one hour duration in seconds
    private static int sHourDuration = 3600;
    // one minute duration in seconds
    private static int sMinuteDuration = 60;

    // Logger used for every output variable
    private DataLogger<double> _logTime;

    // String representing the simulation time, i.e. variable uT.
    private string timeAsStringuT;

    // String representing the simulation time, i.e. variable N
    private string timeAsStringN;

    /// <summary>
    /// Placeholder values that the constructors overwrite. startTime, stopTime and logInterval are
    /// always supplied by the caller.
    /// </summary>
    private double startTime = 1;
    private double stopTime = 1;
    private double logInterval = 1;
    private double logInterval2;
    private double minStepSize;
    private double maxStepSize;
    /// <summary>
    /// Cached on first read and never cleared, so the counts reflect the times held at that first
    /// read.
    /// </summary>
    private int? numberOfLogintervals;
    private int? numberOfStepsBetweenLogs;

    // Time current information
    private double currentTime;	// Is the solver current time.
    #endregion // Simulation related fields

    #region Solver Fields
    // Time step end information
    private double nextTime = 1;	// Is the time for which an attempt is made to calculate the solution.
    /// <summary>
    /// Starts at 1 and is replaced by maxStepSize in Initialise.
    /// </summary>
    private double stepSize = 1;
    /// <summary>
    /// Holds the next logging time still to be reached, not the last one reached. Step sizing clips
    /// steps so they land on it.
    /// </summary>
    private double previousLogTime;
    /// <summary>
    /// Used only for formatting the time strings, never for the calendar arithmetic below.
    /// </summary>
    private DateTime referenceTime = new DateTime(2016, 1, 1, 0, 0, 0);
    #endregion // Solver Fields

    /// <summary>
    /// Create a new instance of the TimeController class
    /// </summary>
    public TimeController(double startTime, double stopTime, double logInterval)
		: this(startTime, stopTime, logInterval, 1, logInterval)
	{
	}

	/// <summary>
	/// Create a new instance of the TimeController class
	/// </summary>
	public TimeController(double startTime, double stopTime, double logInterval, double minStepSize, double maxStepSize)
	{
		this.startTime = startTime;
		this.stopTime = stopTime;
		this.logInterval = logInterval;
		this.minStepSize = minStepSize;
		this.maxStepSize = maxStepSize;

		//pre calculations
		this.nextTime = this.currentTime + this.stepSize;
	}

	/// <summary>
	/// Create a new instance of the TimeController class
	/// </summary>
	public TimeController(double startTime, double stopTime, double logInterval, double minStepSize, double maxStepSize, double logInterval2)
		: this(startTime, stopTime, logInterval, minStepSize, maxStepSize)
	{
		this.logInterval2 = logInterval2;
	}

	/// <summary>
	/// Create a new instance of the TimeController class
	/// </summary>
	public TimeController(double startTime, double stopTime, double logInterval, double logInterval2)
		: this(startTime, stopTime, logInterval, 1, logInterval)
	{
		this.logInterval2 = logInterval2;
	}

    /// <summary>
    /// Gives the time of the simulation as a string for official output.
    /// </summary>
    internal string TimeAsStringUT => this.timeAsStringuT;

    /// <summary>
    /// Gives the time of the simulation as a string for the current time.
    /// </summary>
    internal string TimeAsStringN => this.timeAsStringN;

    #region Attributes

    /// <summary>
	/// Returns the initial time for the simulation
	/// </summary>
	public double StartTime
	{
        get {return this.startTime;}
	}

	/// <summary>
	/// Returns the final time of the simulation
	/// </summary>
	public double StopTime
	{
        get {return this.stopTime;}
	}

	/// <summary>
	/// Gives the interval time of data logging
	/// </summary>
	public double LogInterval
	{
        get {return this.logInterval;}
	}
    /// <summary>
    /// Get 2nd interval that the data is logged.
    /// </summary>
    public double LogInterval2
	{
        get {return this.logInterval2;}
	}

	/// <summary>
	/// Getter function for minimum step size
	/// </summary>
	public double MinStepSize
	{
        get{return this.minStepSize;}
	}

	/// <summary>
	/// Getter function for maximum step size
	/// </summary>
	public double MaxStepSize
	{
	    get {return this.maxStepSize;}
	}

    /// <summary>
    /// Get the number of intervals that data has to be logged for
    /// </summary>
    public int NumberOfLogintervals
	{
		get
		{
			if (!this.numberOfLogintervals.HasValue)
			{
                // Example: start 0, stop 3600 and interval 900 give 4 intervals. The +1 counts the
                // sample at start time, giving 5 log points.
                var numberOfLogIntervals = (int)Math.Ceiling((this.StopTime - this.StartTime) / this.LogInterval);
                this.numberOfLogintervals = numberOfLogIntervals +1 ;
            }
            return this.numberOfLogintervals.Value;
		}
	}

	/// <summary>
	/// Returns the number of steps between logging
	/// </summary>
	public int NumberOfStepsBetweenLogs
    {
	    get {
			if (!this.numberOfStepsBetweenLogs.HasValue)
			{
				// Example: interval 900 and minimum step 60 give 15. Adding 1 gives 16. With a
				// minimum step of 0 the division is infinite, and the int cast result is
				// undefined.
				var numberOfStepsBetweenLogs = (int) Math.Ceiling(this.LogInterval / this.minStepSize);
				this.numberOfStepsBetweenLogs = numberOfStepsBetweenLogs + 1;
			}

			return this.numberOfStepsBetweenLogs.Value;
		}
	}
    #endregion // Attributes

    #region Getter functions
    /// <summary>
    /// Returns the current time. I.e. the time at which a solution has been determined .
    /// </summary>
    public double Time
    {
        get { return this.currentTime; }
    }

    /// <summary>
    /// Gives the end time of the step.
    /// </summary>
    public double EndOfStepTime
    {
        get { return this.nextTime; }
    }

    /// <summary>
    /// Returns the step size
    /// </summary>
    public double StepSize
    {
        get { return this.stepSize; }
    }

    /// <summary>
    /// False once the step has reached the minimum, telling the solver it cannot retry with a
    /// smaller step.
    /// </summary>
    public bool CanReduceStepSize
    {
        get
        {
            if (this.stepSize > this.minStepSize)
            {
                return true;
            }

            return false;
        }
    }
    #endregion // Getter functions

    #region Public Functions

    /// <summary>
    /// Initialize the simulation time, check validity of all inputs and properties. An exception is thrown if settings are not valid. 
    /// </summary>
    public void Initialise()
    {
        // Check input validity
        if (this.StopTime <= this.StartTime // Simulation should have a finite non-zero duration
            || this.LogInterval > this.StopTime - this.StartTime // Should be no wider than the simulation
            || this.minStepSize > this.LogInterval) // Otherwise why would you have min step size if data only logged at the level of LogInterval?
        {
            // The three checks are ordered so the duration is known to be positive before
            // LogInterval is compared with it.
            throw new SimulationException("Simulation start time was "
                + this.StartTime.ToString() + ". Simulation stop time was "
                + this.StopTime.ToString() + ". LogInterval (timestep for logging) was "
                + this.LogInterval.ToString() + ". Min step size was " 
                + this.minStepSize.ToString() + ".");
        }

        // Must come before the step setup, because nextTime and the time string are both derived
        // from currentTime.
        this.currentTime = this.startTime;

        // The first log target is one interval after the start, not the start itself.
        this.previousLogTime = this.StartTime + this.LogInterval;

        // Default to max step possible
        stepSize = this.maxStepSize;

        // Kept equal to currentTime + stepSize after every change, so BeforeEndOfStep and
        // EndOfStepTime stay consistent.
        this.nextTime = this.currentTime + this.stepSize;

        // Create Multi logger with the number of maximum log intervals
        this._logTime = new DataLogger<double>(this.NumberOfLogintervals);

        // Set TIME string
        this.timeAsStringN = this.returnTimeAsString(this.currentTime);
    }

    /// <summary>
    /// Call to continue time to next time steps according to step-size
    /// </summary>
    public void TimePlusOneTimeStep()
    {
        // Add one step size to current Time
        this.currentTime = this.currentTime + stepSize;

        // Advances by one interval at most per step. A step that skips several intervals leaves
        // the target behind currentTime.
        if (this.previousLogTime <= this.currentTime)
        {
            this.previousLogTime += this.LogInterval;
        }

        // Update end of step time for the current Time
        this.nextTime = this.currentTime + this.stepSize;

        // Set TIME string
        this.timeAsStringN = this.returnTimeAsString(this.currentTime);
    }

    /// <summary>
    /// Checks step size and how much step size can be raised by.  Optional
    /// out parameter returns requested step size if the raised stepsize has
    /// to be limited due to the previous logging time, otherwise null is returned
    /// </summary>
    /// <param name="nextStepSize">Optional output parameter returns requested step size 
    /// if the raised stepsize has to be limited due to the previous logging time,
    /// otherwise returns null</param>
    /// <param name="maxNextStepSize">
    /// Maximum next step size requirement in seconds, for example, a component may 
    /// only calculate correctly if the step size is limited and cannot be increased.
    /// To disable this functionality just pass double.MaxValue as the value.
    /// </param>
    public void RaiseStepSize(out double? nextStepSize, double maxNextStepSize)
    {
        // Null unless the step had to be clipped to reach the log time.
        nextStepSize =  default;
		if (stepSize < maxStepSize)
        {
            // Doubles the step, then clamps it to maxStepSize and to the caller's limit. Example:
            // 600 becomes 1200, and a maximum of 900 brings it back to 900.
            stepSize *= 2;
        }

        if (stepSize > this.maxStepSize)
        {
            stepSize = this.maxStepSize;
        }

        if (stepSize > maxNextStepSize)
        {
            stepSize = maxNextStepSize;
        }

        // Clip the step so it ends exactly at the log time. The unclipped size is returned so the
        // caller can request it again after logging.
        if (this.currentTime + this.stepSize > this.previousLogTime)
        {
            nextStepSize = this.stepSize;
            // Run up to and include logging interval
            this.stepSize = this.previousLogTime - this.currentTime;
        }
        else
        {
            double residualBeforeLogTime = this.previousLogTime - (this.currentTime + this.stepSize);
			// If the step would leave a gap shorter than the minimum before the log time, stretch
			// the step to end on that log time. Example: log time 1000, current time 0, step 960
			// and minimum 60 stretch the step to 1000.
			if (residualBeforeLogTime > 0 && residualBeforeLogTime < this.minStepSize)
            {
                this.stepSize = this.stepSize + (this.previousLogTime - (this.currentTime + this.stepSize));
            }
        }

        // Update end of step time 
        this.nextTime = this.currentTime + this.stepSize;
    }

    /// <summary>
    /// Sets the step size to the given value, kept between the minimum and maximum
    /// step size and limited by the next logging time.
    /// </summary>
    /// <param name="nStepsize">Requested step size</param>
    public void RaiseStepSize(double nStepsize)
    {
        if (nStepsize > this.minStepSize)
        {
            // A request at or below the minimum is raised to the minimum. The maximum and log-time
            // limits then apply in that order.
            this.stepSize = nStepsize;
        }
        else
        {
            this.stepSize = this.minStepSize;
        }

        if (this.stepSize > this.maxStepSize)
        {
            this.stepSize = this.maxStepSize;
        }

        if (this.currentTime + this.stepSize > this.previousLogTime)
        {
            this.stepSize = this.previousLogTime - this.currentTime;
        }
        else
        {
            double secBeforeLog = this.previousLogTime - (this.currentTime + this.stepSize);
			if (secBeforeLog > 0 && secBeforeLog < this.minStepSize)
            {
                this.stepSize = this.stepSize + (this.previousLogTime - (this.currentTime + this.stepSize));
            }
        }

        // Update end of step time for the current Time
        this.nextTime = this.currentTime + this.stepSize;
    }

	/// <summary>
	/// Reduce step size one step. For example if step size is 60 it reduces
	/// to 1 and stays at or larger than min step size. Does not affect
	/// the current time.
	/// </summary>
	public void ReduceStepSize()
    {
        // Descending ladder of allowed step sizes in seconds. It must stay sorted high to low for
        // the search below.
        List<double> seconds = new List<double>() { 7200, 3600, 1800, 900, 600, 300, 60, 1 };

        if (this.stepSize > this.minStepSize)
        {
            // Subtracting 1 makes a step equal to a ladder value move to the next lower value.
            // Example: 3600 becomes 3599 and then 1800, and 60 becomes 1.
            this.stepSize = this.stepSize - 1;

            int counter = 0;
            // The walk stops at the last entry, so any step of 1 second or less maps to 1, and the
            // minimum then lifts it.
            while (counter < seconds.Count - 1 && this.stepSize <= seconds[counter])
            {
                counter++;
            }

            this.stepSize = seconds[counter];
        }

        if (this.stepSize < this.minStepSize)
        {
            this.stepSize = this.minStepSize;
        }

        // Update end of step time for the current Time
        this.nextTime = this.currentTime + this.stepSize;
    }

    /// <summary>
    /// Sets the step size to the requested value, but not below the minimum step size.
    /// Writes a message if the requested value is larger than the current step size.
    /// Changes end of step time for the current step.
    /// </summary>
    public void ReduceStepSize(double requestedStepSize)
    {
        // Only a message is written; the larger request is still applied below.
        if (requestedStepSize > this.stepSize)
        {
            Console.WriteLine("Cannot reduce step size.");
        }


		if (requestedStepSize > this.minStepSize)
        {
            this.stepSize = requestedStepSize;

            // Ensure that residual has to be larger than min step size
			if (this.previousLogTime - (this.currentTime + this.stepSize) < this.minStepSize)
            {
                this.stepSize = this.stepSize + (this.previousLogTime - (this.currentTime + this.stepSize));
            }
        }
        else
        {
            this.stepSize = this.minStepSize;
        }

        // Update end of step time 
        this.nextTime = this.currentTime + this.stepSize;
    }

    /// <summary>
    /// Sets the official time string from the current time.
    /// </summary>
    internal void SetTimeAsStringUT()
    {
        // Set TIME string
        this.timeAsStringuT = this.returnTimeAsString(this.currentTime);
    }

    /// <summary>
    /// Returns the current time, and also logs the value
    /// </summary>
    /// <returns>Current time as a string</returns>
    public string Logging()
    {
        // Throws if Initialise has not created the logger.
        this._logTime.Log(currentTime);
        // Give official time (from N variable)
        this.timeAsStringuT = this.timeAsStringN;
        // Invariant culture keeps the decimal point fixed regardless of the machine locale.
        return this.currentTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Logs the start time, the first of the NumberOfLogintervals log points.
    /// </summary>
    internal void WriteCalculationStartToLog()
    {
        this._logTime.Log(currentTime);
    }

    /// <summary>
    /// The current time as a string, without logging it, for the interval results file.
    /// </summary>
    internal string Logging3600()
    {
        return GetTime();
    }

    /// <summary>
    /// Returns the current time as a string, but does not log the value
    /// </summary>
    /// <returns>Current time as a string</returns>
    internal string GetTime()
    {
        return (currentTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Get the logged time data as values separated by comma and space
    /// </summary>
    /// <returns>Time data as string</returns>
    protected internal string ReturnDataAsString()
    {
        if (this._logTime == null)
        {
            return "";
        }
        else
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (double value in this._logTime.Data)
            {
                stringBuilder.Append(Convert.ToString(value, CultureInfo.InvariantCulture) + ", ");
            }

            // Removes the final ", ". An empty data set would make this remove from a zero-length
            // builder and throw.
            stringBuilder.Remove(stringBuilder.Length - 2, 2);

            return stringBuilder.ToString();
        }
    }
    #endregion // Public Functions

    #region Simulation timing member functions

    /// <summary>
    /// Ensures that a time in seconds is exprssed in seconds within
    /// one year. E.g. -1 would be converted to the last second of
    /// the year.
    /// </summary>
    /// <param name="moment">Time in seconds</param>
    /// <param name="residual">An returned value giving the number
    /// of seconds during the year that it represents, by converting
    /// from -ve to +ve if necessary and trimming excessive number
    /// of seconds.</param>
    /// <returns>
    /// The number of complete years the given number of seconds
    /// contains. This sign is reversed on an input, e.g. -1 gives
    /// 0 complete elapsed years and 365*24*3600-1 seconds of a new
    /// year.
    /// </returns>
    internal int SplitIntoYears(double moment, out double residual)
	{
        int completeyears = 0; // The year variable.
        // Negative times are wrapped forward one 365-day year at a time, and the wraps are
        // subtracted from the year count. Example: -1 gives 31535999 seconds and a year count of
        // -1.
        while (moment < 0)
        {
            moment = moment + TimeController.sYearDuration;
            completeyears = completeyears + 1;
        }
        // Every year is taken as 365 days, so leap days are never counted.
        int numberOfCompleteYears = (int)(moment / TimeController.sYearDuration) - completeyears;
        residual = moment - (numberOfCompleteYears + completeyears) * TimeController.sYearDuration;

        return numberOfCompleteYears;
    }

	/// <summary>
	/// Returns the month of a given time.
	/// </summary>
	internal int MonthOfYear(double moment)
    {
        // Get the seconds within the year.
        double sec = 0;
        // Only the seconds within the year are used; the year count is discarded.
        this.SplitIntoYears(moment, out sec);

        // Compare this to the second moments of each moth. Find the first
        // month that exceeds the moment to find the value.
        int month = 1; // 1 indexed.

        while (month <= 11
            && sec >= secondsBeforeMonth[month])
        {
                month += 1;
        }

        return month;
    }

    /// <summary>
    /// Returns the day of a given time.  NB Day of year!
    /// </summary>
    internal int DayOfYear(double moment)
    {
        double minInYear = 0;

        this.SplitIntoYears(moment, out minInYear);

        // Day numbering is 1-based. Example: 86399 seconds gives day 1 and 86400 gives day 2.
        return ((int)(minInYear / TimeController.sDayDuration))  + 1;
    }

    /// <summary>
    /// Returns the day of a given time, counted over all years.
    /// </summary>
    internal int DayOfSimulation(double moment)
    {
        double min = 0;

        int year = this.SplitIntoYears(moment, out min);

        return ((int)(min / TimeController.sDayDuration)) + 1 + 365 * year;
    }

    /// <summary>
    /// Returns the day of a given time. NB Day of month.
    /// </summary>
    internal int DayOfMonth(double moment)
    {
        double minInYear;

        this.SplitIntoYears(moment, out minInYear);

        // The residual is already inside one year, so MonthOfYear's own split leaves it unchanged.
        int month = this.MonthOfYear(minInYear);

        minInYear -= TimeController.secondsBeforeMonth[month - 1];

        return ((int)(minInYear / TimeController.sDayDuration)) + 1;
    }

    /// <summary>
    /// Returns the hour of a given time.
    /// </summary>
    internal int HourOfDay(double moment)
    {
        double min;
        this.SplitIntoYears(moment, out min);

        int rem;
        // Rounds to whole seconds before taking the remainder. Example: 86399.6 rounds to 86400,
        // which gives hour 0 and not hour 23.
        Math.DivRem((int)Math.Round(min, 0), TimeController.sDayDuration, out rem);

        return (int)Math.Floor(rem / (double)TimeController.sHourDuration);
    }
    /// <summary>
    /// Returns the minute of the hour from the given time.
    /// </summary>
    internal int MinuteOfHour(double moment)
    {
        double secondsInYear;
        this.SplitIntoYears(moment, out secondsInYear);

        int secondsInHour;
        // Remainder within the hour, so the result is 0 to 59. Example: 3725 seconds leaves 125,
        // which is minute 2.
        Math.DivRem((int)Math.Round(secondsInYear, 0), TimeController.sHourDuration, out secondsInHour);

        return (int)Math.Floor(secondsInHour / (double)TimeController.sMinuteDuration);
    }
    /// <summary>
    /// Returns the second of the minute from the given time.
    /// </summary>
    internal int SecondOfHour(double moment)
    {
        double secondsInYear;
        this.SplitIntoYears(moment, out secondsInYear);

        int seconds;
        // Despite the name, this returns the second within the minute, 0 to 59.
        Math.DivRem((int)Math.Round(secondsInYear, 0), TimeController.sMinuteDuration, out seconds);

        return seconds;
    }
    #endregion // Simulation timing member functions

    #region Simulation timing helper functions

    // Return the time as a string.

    /// <summary>
    /// Formats a simulation time in seconds relative to the reference time.
    /// </summary>
	private string returnTimeAsString(double time)
    {
        DateTime currentDateTime = this.referenceTime.AddSeconds(time);

        // Uppercase HH is the 24-hour clock, so 1 a.m. and 1 p.m. give different text.
        string timeString = currentDateTime.ToString("ddHH");

        return timeString;
    }

    #endregion // Simulation timing helper functions

    /// <summary>
    /// True if the step end time is > current time
    /// If our current time is currentTime and step size is dt then returns true if t<currentTime+dt
    /// </summary>
	public bool BeforeEndOfStep(double t)
	{
		// Strict less-than, so the exact end of the step counts as outside the step.
		return t < (this.currentTime + this.stepSize);
	}
}
