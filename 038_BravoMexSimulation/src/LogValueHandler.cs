/*
 * Collects the values one port or state variable takes between log points and turns each finished
 * block into one rounded string. WriteLog stores one value per time step; Log and Log3600 trim
 * entries before the start time, aggregate by LogValueType, and start a fresh block once the last
 * stored time equals the current simulation time. LogTimes holds one more entry than
 * AggregationValues: it starts with the block's opening time, and value i covers the span from
 * time i to time i+1. A second pair of lists runs alongside only when LogInterval2 is positive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BravoMex.Simulation
{
    public class LogValueHandler
    {
        // member
        protected List<double> LogTimes;
        protected List<double> LogTimes3600;
        protected List<double> AggregationValues;
        protected List<double> AggregationValues3600;
        Port port;
        StateVariable sv;
        LogValueType LogValueType;
        /// <summary>
        /// Numbers that IsValueTypeDouble compares against the integer value of LogValueType.
        /// </summary>
        private int KILO = 1;
        private int INTEGER = 2;
        private int HUNDRED = 4;
        private int DIVISOR = 3;


        #region constructor
        /// <summary>
        /// Seeds LogTimes with the current simulation time so every later read of its last element
        /// finds one. The second pair of lists stays null unless LogInterval2 is positive, which
        /// matches the check in WriteLog.
        /// </summary>
        private LogValueHandler(SimulationInfo info)
        {
            // The cost for the deletion of time points is higher than the memory allocation for new lists
            LogTimes = new List<double>(info.NumberOfStepsBetweenLogs) { info.SimulationTime };
            AggregationValues = new List<double>(info.NumberOfStepsBetweenLogs);

            if (info.LogInterval2 > 0)
            {
                LogTimes3600 = new List<double>() { info.SimulationTime };
                AggregationValues3600 = new List<double>();
            }

        }

        public LogValueHandler(Port p, SimulationInfo info) : this(info)
        {
            port = p;
        }

        public LogValueHandler(StateVariable sv, SimulationInfo info) : this(info)
        {
            this.sv = sv;
        }

        public LogValueHandler(Port p, SimulationInfo info, LogValueType lvt) : this(p, info)
        {
            LogValueType = lvt;
        }

        public LogValueHandler(StateVariable sv, SimulationInfo info, LogValueType lvt) : this(sv, info)
        {
            LogValueType = lvt;
        }
        #endregion

        /// <summary>
        /// True only when the numeric value of LogValueType equals KILO, INTEGER, HUNDRED or
        /// DIVISOR; any other value gives false.
        /// </summary>
        public bool IsValueTypeDouble()
        {
            int valueType = (int)LogValueType;
            if (valueType == KILO)
                return true;
            if (valueType == INTEGER)
                return true;
            if (valueType == HUNDRED)
                return true;
            if (valueType == DIVISOR)
                return true;
            return false;

        }

        public void WriteLog(double value, SimulationInfo info)
        {
            SaveLogValue(value, info.EndOfTimeStep, LogTimes, AggregationValues);
            if (info.LogInterval2 > 0)
            {
                SaveLogValue(value, info.EndOfTimeStep, LogTimes3600, AggregationValues3600);
            }
        }

        public string Log(SimulationInfo info)
        {
            return CalculateLogValue(ref LogTimes, ref AggregationValues, info);
        }

        public string Log3600(SimulationInfo info)
        {
            return CalculateLogValue(ref LogTimes3600, ref AggregationValues3600, info);
        }

        /// <summary>
        /// Parses with the current culture. A non-numeric string is returned unchanged; a numeric
        /// one is rounded like any logged double, so a value near zero becomes an empty string.
        /// </summary>
        public string LogUnknownType(string value)
        {
            double click = 0;
            if (double.TryParse(value, out click))
            {
                return RoundDoubleTypes(click);
            }

            return value;
        }

        /// <summary>
        /// Unlike SaveLogValue, this only appends when the step end is later than the last time,
        /// never overwrites, and touches only the primary lists.
        /// </summary>
        public void AddIfNewer(SimulationInfo info, double value)
        {
            if (LogTimes[LogTimes.Count - 1] < info.EndOfTimeStep)
            {
                AggregationValues.Add(value);
                LogTimes.Add(info.EndOfTimeStep);
            }
        }

        #region private helper

        private string GetCurrentFullName()
        {
            if (port != null) { return port.FullName; }
            if (sv != null) { return sv.FullName; }
            return "No sv no p";
        }

        private string GetUnit()
        {
            if (port != null) { return port.Context.Unit; }
            if (sv != null) { return sv.Context.Unit; }
            return "";
        }

        /// <summary>
        /// The lists are passed by ref so the reset at the end replaces the handler's own fields
        /// rather than local copies. When HasValidData returns true, an empty string is returned
        /// without a reset. Normal yields an empty string but still resets the block.
        /// </summary>
        private string CalculateLogValue(ref List<double> _LogTimes, ref List<double> _AggregationValues, SimulationInfo info)
        {
            AdjustLogValues(_LogTimes, _AggregationValues, info);
            if (HasValidData(_LogTimes, _AggregationValues, info))
                return "";

            string logValue = "";
            switch (this.LogValueType)
            {
                case LogValueType.Sum:
                    logValue = RoundDoubleTypes(AggregateSummingUp(_AggregationValues));
                    break;
                case LogValueType.Average:
                    logValue = RoundDoubleTypes(AggregateAverage(_LogTimes, _AggregationValues));
                    break;
                case LogValueType.Max:
                    logValue = RoundDoubleTypes(FindMax(_AggregationValues));
                    break;
                case LogValueType.Min:
                    logValue = RoundDoubleTypes(_AggregationValues.Min<double>());
                    break;
                case LogValueType.Normal:
                    break;
            }

            if (HasEnteredNewTimeBlock(_LogTimes, info.SimulationTime))
            {
                _AggregationValues = new List<double>();
                _LogTimes = new List<double>();
                _LogTimes.Add(info.SimulationTime);
            }

            return logValue;
        }

        /// <summary>
        /// Keeps times strictly increasing: a time earlier than the last drops the last pair first,
        /// a later time appends, and an equal time overwrites the last value. For example, times
        /// [0,5,10] with values [a,b] and a call at 7 drop 10 and b, then append, giving [0,5,7]
        /// and [a,v].
        /// </summary>
        private void SaveLogValue(double value, double logTime, List<double> _LogTimes, List<double> _AggregationValues)
        {
            double lastTimePoint = _LogTimes[_LogTimes.Count - 1];

            if (lastTimePoint > logTime)
            {
                _LogTimes.Remove(lastTimePoint);
                _AggregationValues.RemoveAt(_AggregationValues.Count - 1);
                lastTimePoint = _LogTimes[_LogTimes.Count - 1];
            }

            if (lastTimePoint < logTime)
            {
                _AggregationValues.Add(value);
                _LogTimes.Add(logTime);
            }
            else
            {
                _AggregationValues[_AggregationValues.Count - 1] = value;
            }
        }

        /// <summary>
        /// Units beginning with 'W' or 'K' get 2 decimals, one specific unit string gets 9, and all
        /// others get 6; for example, 3.14159 in unit "W" gives "3.14". A magnitude beyond
        /// decimal's range makes the cast throw OverflowException.
        /// </summary>
        private string RoundDoubleTypes(double val)
        {
            if (Math.Abs(val) < 1e-12)
                return ""; // because of the floating point precision it is necessary to give a distance to 0; 

            decimal v = (decimal)val;
            int notation = 6;
            string unit = GetUnit();
            if (unit.Length > 0 && (unit[0] == 'W' || unit[0] == 'K'))
            {
                notation = 2;
            }
            else if (unit.Equals("N©\n"))
            {
                notation = 9;
            }

            return Math.Round(v, notation).ToString(CultureInfo.InvariantCulture);
        }

        private double AggregateSummingUp(List<double> _AggregationValues)
        {
            double result = 0;

            for (int i = 0; i < _AggregationValues.Count; i++)
                result += _AggregationValues[i];
            return result;
        }

        /// <summary>
        /// Weights each value by the span it covers and divides by the whole span; for example,
        /// times [0,10,30] with values [2,5] give (2·10 + 5·20) / 30 = 4. A single value is
        /// returned as is. An empty list never arrives here, because HasValidData throws or returns
        /// true first.
        /// </summary>
        private double AggregateAverage(List<double> _LogTimes, List<double> _AggregationValues)
        {
            double result = 0;

            if (_AggregationValues.Count > 1)
            {
                for (int i = 0; i < _AggregationValues.Count; i++)
                {
                    result += _AggregationValues[i] * (_LogTimes[i + 1] - _LogTimes[i]);
                }

                result /= _LogTimes[_LogTimes.Count - 1] - _LogTimes[0];
                return result;
            }
            else
            {
                result = _AggregationValues[0];
                return result;
            }
        }

        private double FindMax(List<double> _AggregationValues)
        {
            return _AggregationValues.Max<double>();
        }

        /// <summary>
        /// Once the run is past StartTime, drops the times before it and the same number of leading
        /// values, which keeps the pairing intact. For example, start 100, times [0,50,100,150] and
        /// values [a,b,c] become [100,150] and [c].
        /// </summary>
        private void AdjustLogValues(List<double> _LogTimes, List<double> _AggregationValues, SimulationInfo info)
        {
            double startTime = info.StartTime;

            if (info.SimulationTime > startTime && _LogTimes[0] < startTime)
            {
                int nRemove = _LogTimes.Count;
                _LogTimes.RemoveAll(c => c < startTime);
                _AggregationValues.RemoveRange(0, nRemove - _LogTimes.Count);
            }

        }

        /// <summary>
        /// Equality with the current time means the stored steps reach the log point, so the block
        /// is complete.
        /// </summary>
        private bool HasEnteredNewTimeBlock(List<double> _LogTimes, double curTime)
        {
            return _LogTimes[_LogTimes.Count - 1].Equals(curTime);
        }

        /// <summary>
        /// Returns true only to tell the caller to skip, which happens when a component stopped the
        /// simulation and no values were stored. Missing values, or a last time before the current
        /// simulation time, throw SimulationException unless a component stopped the run.
        /// </summary>
        private bool HasValidData(List<double> _LogTimes, List<double> _AggregationValues, SimulationInfo info)
        {
            double lastTime = _LogTimes[_LogTimes.Count - 1];

            if (lastTime < info.SimulationTime || _AggregationValues.Count == 0)
            {
                if (info.SimulationStoppedByComponent)
                {
                    if (_AggregationValues.Count == 0)
                        return true;
                }
                else
                {
                    throw new SimulationException(string.Format("Simulation recieved no correct log value for variable:\n{0}\nat time {1} s", GetCurrentFullName(), info.SimulationTime));
                }
            }

            return false;
        }
        #endregion
    }
}
