using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BravoMex.Simulation.Core
{
	/// <summary>
	/// Class for all value logging. This class aids in logging for fortsetzer data times.
	/// </summary>
	/// <remarks>
	/// Logging data from multiple steps can get complicated quite fast, this class was created to 
	/// help structure logging in the simulation framework
	/// </remarks>
	public class LogValueHandler
	{
		#region << constructor etc >>
		
		// all values are set to a point the actual simulation-time step
		protected List<double> LogTimes; // saves the times of the log events
		// all values are set to a point the actual simulation-time step
        protected List<double> LogTimes3600; // saves the times of the log events
		protected List<double> AggregationValues; // the things that are logged according to LogValueType
        protected List<double> AggregationValues3600; // the things that are logged according to LogValueType

        Port myPort;
		StateVariable myStateVar;

		//aggregation type
		LogValueType myLatestAggregationType;
		
		private LogValueHandler( SimulationInfo info )
		{
            // Each list of times starts with the current simulation time. That makes it one entry
            // longer than its list of values, and the weighted average relies on this.
            LogTimes = new List<double>( info.NumberOfStepsBetweenLogs ) { info.SimulationTime };
            AggregationValues = new List<double>( info.NumberOfStepsBetweenLogs );
            // The second log interval is used only when LogInterval2 is positive. Otherwise its
            // lists stay null.
            if (info.LogInterval2 > 0.0)
			{
				LogTimes3600 = new List<double>() { info.SimulationTime };
				AggregationValues3600 = new List<double>();
			}
		}
		
        /// <summary>
        /// Constructor of the LogValueHandler class for ports.
        /// </summary>
        /// <param name="p">Port of the component to be logged</param>
        /// <param name="info">Simulation information</param>
		public LogValueHandler( Port p, SimulationInfo info ) : this(info)
		{
			myPort = p;
		}

        /// <summary>
        /// Constructor of the LogValueHandler class for state variables.
        /// </summary>
        /// <param name="sv">State variable of the component to be logged</param>
        /// <param name="info">Simulation information</param>
        public LogValueHandler( StateVariable sv, SimulationInfo info ) : this(info)
		{
			myStateVar = sv;
		}

        /// <summary>
        /// Constructor of the LogValueHandler class for ports with an extra input for the log type.
        /// </summary>
        /// <param name="p">Port of the component to be logged</param>
        /// <param name="info">Simulation information</param>
        /// <param name="lvt">Type of log value</param>
        public LogValueHandler( Port p, SimulationInfo info, LogValueType lvt ) : this( p, info )
		{
			myLatestAggregationType = lvt;
		}


        /// <summary>
        /// Constructor of the LogValueHandler class for state variables with an extra input for the log type.
        /// </summary>
        /// <param name="sv">State variable of the component to be logged</param>
        /// <param name="info">Simulation information</param>
        /// <param name="lvt">Type of log value</param>
        public LogValueHandler( StateVariable sv, SimulationInfo info, LogValueType lvt ) : this(sv, info)
		{
			myLatestAggregationType = lvt;
		}

		#endregion
		
		#region <<helper functions>>

        /// <summary>
        /// Checks if LogValue is either "sum", "average", "max", or "normal"
        /// </summary>
        /// <returns>Boolean value if the LogValue is of type double or not</returns>
        public bool IsValueTypeDouble()
		{
			// Every named LogValueType counts as a double. Only undefined enum values return
			// false.
			switch( myLatestAggregationType )
			{
				case LogValueType.Sum:
					return true;
				case LogValueType.Average:
					return true;
				case LogValueType.Max:
					return true;
				case LogValueType.Normal:
					return true;
				default:
					break;
			}
			return false;
		}


        /// <summary>
        /// Writes the new calculated value into the right array and deletes out of date values.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="info"></param>
		public void WriteLog( double value , SimulationInfo info)
		{
			insertValue(value, info.EndOfTimeStep, LogTimes, AggregationValues );
			
			if (info.LogInterval2 > 0.0)
			{
				insertValue(value, info.EndOfTimeStep, LogTimes3600, AggregationValues3600 );
			}
		}

        /// <summary>
        /// Combines and aggregates all values that have been calculated between each logging points.
        /// </summary>
        /// <param name="info"></param>
        /// <returns>Aggregated value as a string</returns>
		public string Log( SimulationInfo info )
		{
			return LogHelper( ref LogTimes, ref AggregationValues , info );
		}

        /// <summary>
        /// Writes the new calculated value into the right array and deletes out of date values.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public string Log3600( SimulationInfo info)
		{
			return LogHelper( ref LogTimes3600, ref AggregationValues3600 , info );
		}

        /// <summary>
        /// Converts a string into a double, no LogValueType.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Value as string</returns>
        public string LogUnknownType( String value)
		{
            double dum = 0;

			if (Double.TryParse(value, out dum))
			{
				return LogValueRounding(dum);
			}
			else
			{
				return value;
			}
		}

        /// <summary>
        /// Inserts a new value if the timestamp is newer.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="value"></param>
        public void AddIfNewer( SimulationInfo info, double value )
		{
			// Assumes LogTimes is never empty. Each value is tied to the end of the step it was
			// written for.
			if ( LogTimes[LogTimes.Count-1] < info.EndOfTimeStep)
			{
				AggregationValues.Add( value );
				LogTimes.Add( info.EndOfTimeStep );
			}
		}
		#endregion

		#region << private helper functions >>
		private string GetFullName()
		{
			if ( myPort != null )
			{ 
				return myPort.FullName;
			}
			else if (myStateVar != null)
			{
				return myStateVar.FullName;
			}
			return "no port and no state variable assigned";
		}
		private string GetUnit()
		{
			if ( myPort != null )
			{ 
				return myPort.Context.Unit;
			}
			else if (myStateVar != null)
			{
				return myStateVar.Context.Unit;
			}
			return "";
		}
		
		private string LogHelper( ref List<double> LogTimes, ref List<double> AggregationValues , SimulationInfo info)
		{
			// Entries dated before StartTime are removed first, so they are not aggregated.
			cleanArrays(LogTimes, AggregationValues, info); //delete obsolete data

		    if (lastValueBeforeCurrentTimestep(LogTimes, AggregationValues, info)) return "";

		    string returnValue = "";

			// For Normal the last value of the interval is logged.
			switch (myLatestAggregationType)
			{
				case LogValueType.Sum:
					returnValue = LogValueRounding( GetSum( AggregationValues ) );
					break;
				case LogValueType.Average:
					returnValue = LogValueRounding( GetWeightedAverage(LogTimes, AggregationValues ) );
					break;
				case LogValueType.Max:
					returnValue = LogValueRounding( GetMax( AggregationValues ) );
					break;
				case LogValueType.Normal:
					returnValue = LogValueRounding( AggregationValues[AggregationValues.Count - 1] );
                    break;
				default:
					break;
			}
			
			// When the last logged time is the current simulation time, the window is reset to
			// just that time, ready for the next interval.
			if (isCurrentlyOverwritten( LogTimes, info))
			{
				AggregationValues = new List<double>();
				LogTimes = new List<double>();
				LogTimes.Add( info.SimulationTime );
			}
			
			return returnValue;
		}

        // find the the value for value, taking into account overwriting
        private void insertValue(double value, double Time, List<double> LogTimes, List<double> AggregationValues)
        {
            // If a later time was already stored, that entry is dropped first, so a step that is
            // repeated replaces values instead of adding to them.
            double lastTimeStamp = LogTimes[LogTimes.Count - 1];
            if (lastTimeStamp > Time)
            { // overwrite twice
                LogTimes.Remove(lastTimeStamp);
                AggregationValues.RemoveAt(AggregationValues.Count - 1);
                lastTimeStamp = LogTimes[LogTimes.Count - 1];
            }
            if (lastTimeStamp < Time)
            {
                AggregationValues.Add(value);
                LogTimes.Add(Time);
            }
            else
            // overwrite only
            {
                // An equal time stamp replaces the value for that step.
                AggregationValues[AggregationValues.Count - 1] = value;
            }
        }


        private string LogValueRounding(double v)
		{
			// if value is small, cancel logging
			if ( Math.Abs(v) < 1e-12 )
			{
				return "";
			}
			
			// The decimal cast throws for NaN, infinities or values beyond the decimal range.
			decimal Rv = (decimal)v;
			
			// standard rounding is 6 places
			int rs = 6;
			
			string uni = GetUnit();
			// Units starting with W or K round to 2 places, kg/m^2/s rounds to 9 places, and
			// anything else rounds to 6.
			if (uni.StartsWith("W") || uni.StartsWith("K"))
			{ // it's an electricity field or temperature => rounds only 2 places
				rs = 2;
			}
			else if (uni.Equals("kg/m^2/s"))
			{ // flow rate
				rs = 9;
			}

			return Math.Round(Rv, rs).ToString(CultureInfo.InvariantCulture);
		}

		private double GetSum(List<double> AggregationValues)
		{
			double sum = 0;
			
			for (int i = 0; i < AggregationValues.Count; i++)
			{
				sum = sum + AggregationValues[i];
			}
			return sum;
		}
		
		private double GetWeightedAverage(List<double> LogTimes, List<double> AggregationValues)
		{
			double av = 0;
			
			if ( AggregationValues.Count > 1 )
			{
				for (int i = 0; i < AggregationValues.Count; i++)
				{
					// Each value is weighted by how long it lasted. For example, times [0, 60,
					// 180] with values [2, 5] give (2*60 + 5*120)/180, which is 4.
					av = av + AggregationValues[i] * ( LogTimes[i+1]-LogTimes[i] );
				}
				av /= LogTimes[LogTimes.Count - 1] - LogTimes[0];
				return av;
			}
			else
				return AggregationValues[0];
		}
		
		private double GetMax(List<double> AggregationValues)
		{
			return AggregationValues.Max<double>();
		}

		private void cleanArrays(List<double> LogTimes, List<double> AggregationValues, SimulationInfo info)
		{

			double startTime = info.StartTime;
			if ( info.SimulationTime > startTime )
			{
				{
					if ( LogTimes[0] < startTime )
					{
						int lengthLogTimes = LogTimes.Count;
						// Values line up with times by position, so the same number of leading
						// entries is removed from both lists.
						LogTimes.RemoveAll(v => v < startTime);
						AggregationValues.RemoveRange(0, lengthLogTimes-LogTimes.Count);
					}
				}
			}

		}

		private bool isCurrentlyOverwritten(List<double> LogTimes, SimulationInfo info)
		{
			return LogTimes[LogTimes.Count - 1].Equals(info.SimulationTime);
		}
		private bool lastValueBeforeCurrentTimestep(List<double> LogTimes, List<double> AggregationValues, SimulationInfo info)
		{
			// A missing value throws, unless a component stopped the simulation. In that case an
			// empty window returns true, and the caller logs an empty string.
			if ( LogTimes[LogTimes.Count - 1] < info.SimulationTime || AggregationValues.Count == 0 )
			{
				if (info.SimulationStoppedByComponent)
                {  
					if(AggregationValues.Count == 0)
					{
						return true;
					}
                }
                else
                {
					throw new SimulationException(String.Format("Port or state variable '{0}' does not have a value for time step {1} [s]", GetFullName(), info.SimulationTime));
                }
			}
			return false;
		}
		#endregion

	}// class

}// ns
