using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class averages a sampled time series over the step [time, time + stepsize].
    /// </summary>
    public static class Interpolation
    {
        /// <summary>
        /// use no interpolation method to calculate mean value for next time step
        /// </summary>
        /// <param name="timeLine">time array</param>
        /// <param name="variable">variable array</param>
        /// <param name="lastIndex">last index of last call</param>
        /// <param name="newLastIndex">output of last index</param>
        /// <param name="time">current time</param>
        /// <param name="stepsize">step size</param>
        /// <returns>averaged variable for next time step</returns>
        public static double NoInterpolation(double[] timeLine, double[] variable, int lastIndex, out int newLastIndex, double time, double stepsize)
        {
            double currentTime = time;
            double nextTime = time + stepsize;
            // If the cached index already lies past the current time, for example after time moved
            // back, the search restarts at index 0; if it lies several samples before it, the search
            // carries on from there.
            if (timeLine[lastIndex] > currentTime || (lastIndex + 1 < timeLine.Length && timeLine[lastIndex + 1] < currentTime))
            {
                if (timeLine[lastIndex] > currentTime)
                    lastIndex = 0;
                while (timeLine[lastIndex + 1] < currentTime && lastIndex + 1 < timeLine.Length) // bis CurrentTime
                {
                    lastIndex++;
                    // Breaking at the last entry keeps timeLine[lastIndex + 1] inside the array on
                    // the next check.
                    if (lastIndex + 1 == timeLine.Length) // Last Index Ausnahme
                        break;
                }
            }
            List<double> newTimeLine = new List<double>();
            List<double> newVariable = new List<double>();
            // add start time
            newTimeLine.Add(currentTime);
            // The value in force at the step start is the last sample before currentTime. Each
            // value then holds until the next sample.
            newVariable.Add(variable[lastIndex]);
            if (lastIndex + 1 < timeLine.Length)
            {
                while (timeLine[lastIndex + 1] < nextTime && lastIndex + 1 < timeLine.Length)
                {
                    lastIndex++;
                    newTimeLine.Add(timeLine[lastIndex]);
                    newVariable.Add(variable[lastIndex]);
                    if (lastIndex + 1 == timeLine.Length) // Last Index Ausnahme
                        break;
                }
            }
            
            double newVariabelValue = 0;
            // This is the area under the step function divided by stepsize. Example: times {0,10},
            // values {2,4}, time 5, step 10 give (2*5 + 4*5)/10 = 3.
            for (int i = 0; i < newTimeLine.Count; i++)
            {
                if (i + 1 < newTimeLine.Count)
                    newVariabelValue = newVariabelValue + newVariable[i] * (newTimeLine[i + 1] - newTimeLine[i]);
                else
                    newVariabelValue = newVariabelValue + newVariable[i] * (nextTime - newTimeLine[i]);
            }
            // Callers pass this back as lastIndex on the next call, so the search resumes here
            // instead of at the start.
            newLastIndex = lastIndex;
            return newVariabelValue / stepsize;
        }

        /// <summary>
        /// use no interpolation method to calculate mean value for next time step
        /// </summary>
        /// <param name="time">time array</param>
        /// <param name="variable">variable array</param>
        /// <param name="simTime">current time</param>
        /// <param name="stepsize">step size</param>
        /// <param name="simStoptime">current time</param>
        /// <returns>averaged variable for next time step</returns>
        public static double NoInterpolation(double[] time, double[] variable, double simTime, double stepsize, double simStoptime)
	    {
		    double t=simTime;
		    double T=simStoptime;
		    double h=stepsize;
		    double result=0;
		    double timeInt=t;
            int x = 0;
            // x ends at the first sample after t, or at the last index if there is none.
            for (; x < time.Length - 1; x++)
                if (time[x] > t)
                    break;

            // If t lies before the second sample, the first value is returned without averaging.
            if (x == 0) return variable[0];
            if (T - t == 0)
                return time[x] > t ? variable[x - 1] : variable[x];

            while (true)
            {
                // Past the last sample, the last value holds until the step end or the stop time,
                // whichever comes first.
                if (timeInt >= time[time.Length - 1])
                {
                    result += variable[time.Length - 1] * Math.Min(T - timeInt, t + h - timeInt);
                    timeInt += Math.Min(T - timeInt, t + h - timeInt);
                }
                else 
                {
                    result += variable[x - 1] * Math.Min(Math.Min(time[x] - timeInt, t + h - timeInt), T - timeInt);
                    timeInt += Math.Min(Math.Min(time[x] - timeInt, t + h - timeInt), T - timeInt);
                }

                // Move to the next segment once its start time has been reached.
                if (x < time.Length && timeInt >= time[x])
                    x++;

                if (timeInt >= t + h || timeInt >= T)
                    break;
            }

            // The last step may be cut short by the stop time. Example: h=10 and T-t=4 divide by
            // 4.
            result = result / (Math.Min(h, T - t));
		    return result;
	    }

        /// <summary>
        /// use linear interpolation method to calculate mean value for next time step
        /// </summary>
        /// <param name="time">time array</param>
        /// <param name="variable">variable array</param>
        /// <param name="simTime">current time</param>
        /// <param name="stepsize">step size</param>
        /// <param name="simStoptime">current time</param>
        /// <returns>averaged variable for next time step</returns>
        public static double LinearInterpolation(double[] time, double[] variable, double simTime, double stepsize, double simStoptime)
        {
            double t = simTime;
            double T = simStoptime;
            double h = stepsize;
            double result = 0;
            double timeInt = t;
            double timeIntEnd = 0;
            int x = 0;
            for (; x < time.Length - 1; x++)
                if (time[x] > t)
                    break;
            if (x == 0) return variable[0];
            // With no time left before the stop time there is nothing to average, so the sample
            // before t is returned.
            if (T - t == 0)
                return variable[x - 1];
         
            while (true)
            {
                if (timeInt >= time[time.Length - 1])
                {
                    timeIntEnd = timeInt + Math.Min(T - timeInt, t + h - timeInt);
                    result += (timeIntEnd - timeInt) * variable[time.Length - 1];
                    timeInt = timeIntEnd;
                }
                else
                {
                    timeIntEnd = timeInt + Math.Min(Math.Min(simTime + stepsize - timeInt, time[x] - timeInt), T - timeInt);
                    // This is the trapezoid rule, which is exact for a linear segment. Example:
                    // samples (0,0) and (10,10) with t=2 and h=4 give line values 2 and 6, an area
                    // of 16, and a mean of 4.
                    result += (timeIntEnd - timeInt) * (Linear(variable[x], variable[x - 1], time[x], time[x - 1], timeInt) + Linear(variable[x], variable[x - 1], time[x], time[x - 1], timeIntEnd)) / 2;
                    timeInt = timeIntEnd;
                }
                
                if (x < time.Length && timeInt >= time[x])
                    x++;

                if (timeInt >= t + h || timeInt >= T)
                    break;
            }

            result = result / (Math.Min(h, T - t));
            return result;
        }

        /// <summary>
        /// linear equation
        /// </summary>
        /// <param name="nextSignal">next value</param>
        /// <param name="LastSignal">last value</param>
        /// <param name="nextSignalTime">next time</param>
        /// <param name="lastSignalTime">last time</param>
        /// <param name="time">time where value should calculated</param>
        /// <returns>value to current time</returns>
        public static double Linear(double nextSignal, double LastSignal, double nextSignalTime, double lastSignalTime, double time)
        {
            // This is the straight line through both points. Equal sample times give a zero
            // divisor.
            return (LastSignal + (time - lastSignalTime) * (nextSignal - LastSignal) / (nextSignalTime - lastSignalTime));
        }
    }
}
