/*
 * Keeps the simulation clock in seconds: a start and stop window, a log interval and a step size
 * bounded by a minimum and a maximum. Initialise checks the parameters, resets the clock and step,
 * and creates the time logger, so it must run before TimePlusOneTimeStep or Logging. Between
 * steps, the raise and reduce methods resize the step, and all but the parameterless
 * ReduceStepSize may trim or stretch it so the step lands on the next log time. Each of them
 * recomputes the end-of-step time. Calendar helpers split any seconds value into year, month, day,
 * hour, minute and second of a 365-day year.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    internal class TimeController
    {
        /// <summary>
        /// Seconds in a 365-day year; no leap days are counted anywhere in the calendar helpers.
        /// </summary>
        private readonly static int DaysPerYear = 365 * 24 * 60 * 60;
        /// <summary>
        /// Seconds from the start of a non-leap year to the start of each month, so index k holds
        /// the start of month k+1; for example, index 3 is 90 days, the start of April.
        /// </summary>
        private readonly static int[] DaysPerMonth = { 0, 31 * 24 * 60 * 60, 59 * 24 * 60 * 60, 90 * 24 * 60 * 60, 120 * 24 * 60 * 60, 151 * 24 * 60 * 60, 181 * 24 * 60 * 60, 212 * 24 * 60 * 60, 243 * 24 * 60 * 60, 273 * 24 * 60 * 60, 304 * 24 * 60 * 60, 334 * 24 * 60 * 60 };
        private readonly static int SecsPerDay = 24 * 60 * 60;
        private readonly static int SecsPerHour = 60 * 60;
        private readonly static int SecsPerMin = 60;

        /// <summary>
        /// Created in Initialise with NumberOfLogintervals; Logging appends the current time to it
        /// and ReturnDataAsString reads it back.
        /// </summary>
        private DataLogger<double> timelogging;

        /// <summary>
        /// Von and Bis expose these two formatted time strings; Bis is refreshed on every step, and
        /// Von is set by ClearLoggings or copied from Bis when Logging runs.
        /// </summary>
        private string _Timelogging;
        private string _lastTimelogging;

        private double _startTime = 1;
        private double _stopTime = 1;
        private double _logInterval = 1;
        private double _logInterval2;
        private double _minStepSize;
        private double _maxStepSize;

        /// <summary>
        /// Lazy caches for the two count properties; they are computed once from values set in the
        /// constructors, which nothing changes afterwards.
        /// </summary>
        private int? _numberOfLogintervalls;
        private int? _numberOfCalculationStepsBetweenLogs;

        private double _time;
        private double _nextLogTime;

        private double _endOfStepTime = 1;
        private double _stepsize = 1;

        /// <summary>
        /// Fixed base moment to which simulation seconds are added when forming display strings.
        /// </summary>
        private DateTime startTimeForExplicitSim = new DateTime(2016, 1, 1);

        /// <summary>
        /// Uses a minimum step of 1 and the log interval as the maximum step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TimeController(double startTime, double stopTime, double logInterval) :
            this(startTime, stopTime, logInterval, 1, logInterval)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TimeController(double startTime, double stopTime, double logInterval, double minStepSize, double maxStepSize)
        {
            _startTime = startTime;
            _stopTime = stopTime;
            _logInterval = logInterval;
            _minStepSize = minStepSize;
            _maxStepSize = maxStepSize;

            // With _time still 0 and the default step of 1, the end of step starts at 1 until
            // Initialise resets it.
            _endOfStepTime = _time + _stepsize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TimeController(double startTime, double stopTime, double logInterval, double minStepSize, double maxStepSize, double logInterval2) : this(startTime, stopTime, logInterval, minStepSize, maxStepSize)
        {
            _logInterval2 = logInterval2;
        }
        /// <summary>
        /// Same defaults as the three-argument form, plus a second log interval that is only stored
        /// and returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TimeController(double startTime, double stopTime, double logInterval, double logInterval2) :
            this(startTime, stopTime, logInterval, 1, logInterval)
        {
            _logInterval2 = logInterval2;
        }


        internal string Von
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Timelogging; }
        }
        internal string Bis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lastTimelogging; }
        }
        /// <summary>
        /// Simulation start time
        /// </summary>
        public double StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startTime; }
        }
        /// <summary>
        /// Simulation stop time
        /// </summary>
        public double StopTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stopTime; }
        }
        public double LogInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logInterval; }
        }
        public double LogInterval2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logInterval2; }
        }
        /// <summary>
        /// Minimum simulation time step size
        /// </summary>
        public double MinStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _minStepSize; }
        }
        /// <summary>
        /// Maximum simulation time step size
        /// </summary>
        public double MaxStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maxStepSize; }
        }
        public int NumberOfLogintervals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!_numberOfLogintervalls.HasValue)
                {
                    // Example: start 0, stop 86400, interval 3600 gives 24 intervals, stored as 25
                    // to include the start; a partial last interval is rounded up.
                    int tempIntervals = (int)Math.Ceiling((StopTime - StartTime) / LogInterval);

                    _numberOfLogintervalls = tempIntervals + 1;// one more for the start time
                }

                return _numberOfLogintervalls.Value;
            }
        }
        public int NumberOfStepsBetweenLogs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!_numberOfCalculationStepsBetweenLogs.HasValue)
                {
                    // Example: an interval of 3600 with a minimum step of 60 gives 60 steps,
                    // stored as 61.
                    int tempIntervals = (int)Math.Ceiling(LogInterval / _minStepSize);

                    _numberOfCalculationStepsBetweenLogs = tempIntervals + 1; // one more for the start time 
                }

                return _numberOfCalculationStepsBetweenLogs.Value;
            }
        }
        /// <summary>
        /// Simulations time in calculation steps
        /// </summary>
        public double Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _time; }
        }
        /// <summary>
        /// End of current time step
        /// </summary>
        public double EndOfStepTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _endOfStepTime; }
        }
        /// <summary>
        /// Simulations time step size
        /// </summary>
        public double StepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stepsize; }
        }
        public bool CanReduceStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_stepsize > _minStepSize) { return true; }
                else { return false; }
            }
        }


        /// <summary>
        /// Initialise control data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialise()
        {
            // Requires stop after start, at least one full log interval inside the window and a
            // minimum step no longer than the log interval; otherwise a SimulationException is
            // thrown.
            if (_stopTime <= _startTime || _logInterval > _stopTime - _startTime || _minStepSize > _logInterval)
            {
                throw new SimulationException("Wrong Timeparameters: StartTime-" + _startTime + " StopTime-" + _stopTime + " LogInterval-" + _logInterval + " MinStepSize-" + _minStepSize + " MaxStepSize-");
            }
            _time = _startTime;
            // The first log time is one interval after the start; the step methods cut steps so
            // they land on it.
            _nextLogTime = StartTime + _logInterval;


            // Each run starts with the largest step; the reduce methods shrink it when needed.
            _stepsize = _maxStepSize;
            _endOfStepTime = _time + _stepsize;

            // The capacity comes from NumberOfLogintervals, whose cached value is computed here if
            // it was not read before.
            timelogging = new DataLogger<double>(NumberOfLogintervals);

            _lastTimelogging = TimeToString(_time);
        }
        /// <summary>
        /// Advances the clock by the current step and refreshes the end of step and the Bis string;
        /// callers resize the step beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TimePlusOneTimeStep()
        {
            _time += _stepsize;

            // Once the clock reaches or passes the log time, the target moves forward by exactly
            // one interval per call.
            if (_nextLogTime <= _time)
            {
                _nextLogTime += _logInterval;
            }
            _endOfStepTime = _time + _stepsize;

            _lastTimelogging = TimeToString(_time);
        }
        /// <summary>
        /// Raise the Stepsize
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseStepSize(out double? nextStepSize, double maxNextStepSize)
        {
            // Set only when the step is cut to reach the log time; it returns the step that would
            // have been used, so the caller can resume with it.
            nextStepSize = null;

            // Doubles the step, then caps it at the maximum step and at the caller's limit; for
            // example, 900 becomes 1800.
            if (_stepsize < _maxStepSize)
            {
                _stepsize = _stepsize * 2;
            }

            if (_stepsize > _maxStepSize)
            {
                _stepsize = _maxStepSize;
            }

            if (_stepsize > maxNextStepSize)
            {
                _stepsize = maxNextStepSize;
            }

            // Example: at time 3000 with log time 3600 and step 1800, the step becomes 600 and
            // nextStepSize 1800. Otherwise, a step that stops short of the log time by less than
            // the minimum step is stretched to land on it; with minimum 60, time 0 and step 3560,
            // the step grows to 3600.
            if (_time + _stepsize > _nextLogTime)
            {
                nextStepSize = _stepsize;
                _stepsize = _nextLogTime - _time;
            }
            else if (((_nextLogTime - (_time + _stepsize)) > 0) && ((_nextLogTime - (_time + _stepsize)) < _minStepSize))
            {
                _stepsize = _stepsize + (_nextLogTime - (_time + _stepsize));
            }

            _endOfStepTime = _time + _stepsize;
        }

        /// <summary>
        /// Sets the step to a requested size, then aligns it with the next log time like the other
        /// overload, but without reporting the step that was cut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseStepSize(double nStepsize)
        {
            if (nStepsize > _minStepSize)
            {
                _stepsize = nStepsize;
            }
            else
            {
                _stepsize = _minStepSize;
            }

            // This assignment decides the step: the requested size, capped at the maximum step.
            if (nStepsize < _maxStepSize)
            {
                _stepsize = nStepsize;
            }
            else
            {
                _stepsize = _maxStepSize;
            }

            if (_time + _stepsize > _nextLogTime)
            {
                _stepsize = _nextLogTime - _time;
            }
            else
            {
                // dr is the gap left between the end of the step and the log time; a gap under the
                // minimum step is absorbed into this step.
                double dr = _nextLogTime - (_time + _stepsize);
                if (dr > 0 && dr < _minStepSize)
                {
                    _stepsize += _nextLogTime - (_time + _stepsize);
                }
            }

            _endOfStepTime = _time + _stepsize;
        }
        /// <summary>
        /// Reduce the Stepsize to the next smaller possible step size
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReduceStepSize()
        {
            // Candidate sizes in seconds, in descending order; the step drops to the first
            // candidate below the current step minus one, so 3600 becomes 1800, 1000 becomes 900
            // and 61 becomes 1.
            List<double> possibleStepSizes = new List<double> { 7200, 3600, 1800, 900, 600, 300, 60, 1 };

            if (_stepsize > _minStepSize)
            {
                _stepsize--;
                int nextPossible = 0;
                // Stops at 1 for any step above 1; a step of 1 or less after the subtraction runs
                // past the list end and falls to the minimum step.
                while (nextPossible < possibleStepSizes.Count && _stepsize <= possibleStepSizes[nextPossible])
                {
                    nextPossible++;
                }
                _stepsize = nextPossible < possibleStepSizes.Count ? possibleStepSizes[nextPossible] : _minStepSize;
            }

            // Candidates below the minimum step, such as 1, are raised back to it; this method
            // does not align the step with the log time.
            if (_stepsize < _minStepSize)
            {
                _stepsize = _minStepSize;
            }

            _endOfStepTime = _time + _stepsize;
        }
        /// <summary>
        /// Prints a warning but still applies a larger request. Above the minimum step, the step is
        /// then aligned to the log time; at or below it, the step becomes the minimum step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReduceStepSize(double requestedStepSize)
        {
            if (requestedStepSize > _stepsize)
            {
                Console.WriteLine(string.Format("Warning: requested reduceable stepsize is larger than current stepsize"));
            }

            if (requestedStepSize > _minStepSize)
            {
                _stepsize = requestedStepSize;

                // The gap may be negative, so this also shortens an overshooting step; with
                // minimum 60 at time 3000 and log time 3600, a request of 900 gives 600, and a
                // request of 560 is stretched to 600.
                if ((_nextLogTime - (_time + _stepsize)) < _minStepSize)
                {
                    _stepsize = _stepsize + (_nextLogTime - (_time + _stepsize));
                }
            }
            else
            {
                _stepsize = _minStepSize;
            }

            _endOfStepTime = _time + _stepsize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearLoggings()
        {
            _Timelogging = TimeToString(_time);
        }
        /// <summary>
        /// Needs Initialise first, since the logger is created there; records the current time and
        /// returns it in invariant culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string Logging()
        {
            timelogging.Log(_time);
            // Von now marks the moment of this log entry.
            _Timelogging = _lastTimelogging;

            return (_time.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Returns the same time string as Logging but records nothing and leaves Von unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string Logging3600()
        {
            return (_time.ToString(CultureInfo.InvariantCulture));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string ReturnDataAsString()
        {
            if (timelogging == null) return "";

            StringBuilder returnString = new StringBuilder();
            foreach (var value in timelogging.Data)
            {
                returnString.Append(Convert.ToString(value, CultureInfo.InvariantCulture) + "; ");
            }

            // Drops the trailing separator left after the last value, so the result reads like 0;
            // 3600; 7200.
            returnString.Remove(returnString.Length - 2, 2);

            return returnString.ToString();
        }

        /// <summary>
        /// Splits seconds into whole 365-day years and the remainder inside that year, shifting
        /// negative input up one year at a time first. Example: -100 gives year -1 with a rest of
        /// one year minus 100 seconds, and 40,000,000 gives year 1 with a rest of 8,464,000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Year(double t, out double rest)
        {
            int j = 0;
            while (t < 0)
            {
                t += DaysPerYear;
                j++;
            }

            int year = (int)(t / DaysPerYear) - j;

            rest = t - ((year + j) * DaysPerYear);

            return year;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Month(double moment)
        {
            double t;
            Year(moment, out t);

            int month = 1;
            // Moves on while the time has reached the start of the next month, stopping at 12; a
            // rest of 8,464,000 is past day 90 but not day 120, giving month 4.
            while (month <= 11 && t >= DaysPerMonth[month])
            {
                month++;
            }

            return month;
        }

        /// <summary>
        /// Days are counted from 1; a rest of 8,464,000 is 97.96 days, giving day 98.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int DayOfTheYear(double moment)
        {
            double t;
            Year(moment, out t);

            return (int)(t / SecsPerDay) + 1;
        }

        /// <summary>
        /// Counts from time zero, not from StartTime; 40,000,000 gives 98 + 365 = 463.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int DayOfSimulation(double moment)
        {
            double t;
            int year = Year(moment, out t);

            return (int)(t / SecsPerDay) + 1 + (year * 365);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int DayOfTheMonth(double moment)
        {
            double t;
            Year(moment, out t);
            // The rest already lies inside one year, so Month maps it to itself; 8,464,000 minus
            // the start of April leaves 688,000, which is day 8.
            int month = Month(t);
            t -= DaysPerMonth[month - 1];

            return (int)(t / SecsPerDay) + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Hour(double moment)
        {
            double t;
            Year(moment, out t);

            int rest;
            // Rounds to whole seconds, using banker's rounding at .5, then keeps the seconds
            // inside the day; 8,464,000 leaves 83,200, which is hour 23.
            Math.DivRem((int)Math.Round(t, 0), SecsPerDay, out rest);
            int hour = (int)Math.Floor((double)rest / SecsPerHour);

            return hour;
        }

        /// <summary>
        /// Same rounding; the remainder within the hour gives the minutes, so 8,464,000 leaves 400
        /// seconds, which is minute 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Minute(double moment)
        {
            double t;
            Year(moment, out t);

            int rest;
            Math.DivRem((int)Math.Round(t, 0), SecsPerHour, out rest);
            int minute = (int)Math.Floor((double)rest / SecsPerMin);

            return minute;
        }

        /// <summary>
        /// Remainder within the minute after rounding; 8,464,000 gives 40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Second(double moment)
        {
            double t;
            Year(moment, out t);

            int rest;
            Math.DivRem((int)Math.Round(t, 0), SecsPerMin, out rest);

            return rest;
        }

        /// <summary>
        /// Produces day.month.year - hour:minute text for Von and Bis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TimeToString(double c)
        {
            return startTimeForExplicitSim.AddSeconds(c).ToString("dd.MM.yyyy - HH:mm");
        }

        /// <summary>
        /// Strict comparison: a time exactly at the end of the step counts as outside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BeforeEndOfStep(double t)
        {
            return (t < _time + _stepsize);
        }
    }
}
