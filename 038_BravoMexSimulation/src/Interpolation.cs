using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Interpolation methods for legacy Simulation.
    /// </summary>
    public static class Interpolation
    {
        /// <summary>
        /// No interpolation method.
        /// Takes the average of the signal for the current timestep.
        /// </summary>
        /// <param name="timeLine">timeLine of the array to be interpolated</param>
        /// <param name="variable">array whose values must be interpolated</param>
        /// <param name="lastIndex">position of the last found index of the signal array for numerical convergence</param>
        /// <param name="newLastIndex">new position of the last found index of the signal array for numerical convergence</param>
        /// <param name="time">current simulation time</param>
        /// <param name="stepsize">integration step size</param>
        public static double NoInterpolation(double[] timeLine, double[] variable, int lastIndex, out int newLastIndex, double time, double stepsize)
        {
            // Averages a step function over [time, time + stepsize], holding each sample until the
            // next timestamp.
            double lowerTime = time;
            double upperTime = time + stepsize;
            // The cached index is past the window start, so the search restarts from the first
            // sample; otherwise it carries on from the cached index.
            if (timeLine[lastIndex] > lowerTime || ((lastIndex + 1) < timeLine.Length && timeLine[lastIndex + 1] < lowerTime))
            {
                if (timeLine[lastIndex] > lowerTime)
                {
                    lastIndex = 0;
                }
                // The comparison on the left runs before the bounds check, so timeLine must have
                // at least two entries here.
                while (timeLine[lastIndex + 1] < lowerTime && (lastIndex + 1) < timeLine.Length)
                {
                    lastIndex++;
                    if ((lastIndex + 1) == timeLine.Length)
                    {
                        break;
                    }
                }
            }
            List<double> segments = new List<double>();
            List<double> values = new List<double>();
            segments.Add(lowerTime);
            // The first segment starts at the window start with the value in force there, even if
            // that sample began earlier.
            values.Add(variable[lastIndex]);
            if ((lastIndex + 1) < timeLine.Length)
            {
                while (timeLine[lastIndex + 1] < upperTime && (lastIndex + 1) < timeLine.Length)
                {
                    lastIndex++;
                    segments.Add(timeLine[lastIndex]);
                    values.Add(variable[lastIndex]);
                    if ((lastIndex + 1) == timeLine.Length) //last time step
                    {
                        break;
                    }
                }
            }
            double integralValue = 0;
            for (int i = 0; i < segments.Count; i++)
            {
                if (i + 1 < segments.Count)
                {
                    // Each value is weighted by how long it holds. With stepsize 10, value 2 over
                    // 0..4 and value 5 over 4..10, the result is (8 + 30) / 10 = 3.8.
                    integralValue += values[i] * (segments[i + 1] - segments[i]);
                }
                else
                {
                    integralValue += values[i] * (upperTime - segments[i]);
                }
            }
            // The caller passes this back as lastIndex on the next step, so a forward-moving time
            // skips the rescan.
            newLastIndex = lastIndex;
            return integralValue / stepsize;
        }

        /// <summary>
        /// No interpolation method
        /// Takes the average of the signal for the current timestep.
        /// </summary>
        /// <param name="time">time line of the array to be interpolates</param>
        /// <param name="variable">array whose values must be interpolated</param>
        /// <param name="simTime">current simulation time</param>
        /// <param name="stepsize">integration step size</param>
        /// <param name="simStoptime">the simulation stoptime</param>
        public static double NoInterpolation(double[] time, double[] variable, double simTime, double stepsize, double simStoptime)
        {
            double lowerTime = simTime;
            double upperTime = simStoptime;
            double h = stepsize;
            double integral = 0.0;
            double current = lowerTime;

            // This finds the first sample strictly after simTime; the value in force is then at
            // lastIndex - 1.
            int lastIndex = 0;
            while (lastIndex < time.Length - 1 && time[lastIndex] <= lowerTime)
            {
                lastIndex++;
            }

            // simTime is before the second timestamp only if the search stopped at 0, which
            // happens when the first timestamp is already after simTime; the first value is
            // returned unaveraged.
            if (lastIndex == 0)
            {
                return variable[0];
            }

            if ((upperTime - lowerTime) == 0)
            {
                return time[lastIndex] <= lowerTime ? variable[lastIndex] : variable[lastIndex - 1];
            }

            // Each pass adds one constant piece up to whichever comes first: the next timestamp,
            // the end of the step, or, past the last sample, the stop time.
            do
            {
                if (current >= time[time.Length - 1])
                {
                    integral += variable[time.Length - 1] * System.Math.Min(upperTime - current, lowerTime + h - current);
                    current += System.Math.Min(upperTime - current, lowerTime + h - current);
                }
                else
                {
                    integral += variable[lastIndex - 1] * System.Math.Min(System.Math.Min(time[lastIndex] - current, lowerTime + h - current), upperTime - current);
                    current += System.Math.Min(System.Math.Min(time[lastIndex] - current, lowerTime + h - current), upperTime - current);
                }
                if (lastIndex < time.Length && current >= time[lastIndex])
                {
                    lastIndex++;
                }

            } while (current < lowerTime + h && current < upperTime);

            // The divisor shrinks when the stop time cuts the step short.
            return integral / System.Math.Min(h, upperTime - lowerTime);
        }

        /// <summary>
        /// Linear interpolation method.
        /// </summary>
        /// <param name="time">time line of the array to be interpolates</param>
        /// <param name="variable">array whose values must be interpolated</param>
        /// <param name="simTime">current simulation time</param>
        /// <param name="stepsize">integration step size</param>
        /// <param name="simStoptime">the simulation stopttime</param>
        public static double LinearInterpolation(double[] time, double[] variable, double simTime, double stepsize, double simStoptime)
        {
            double lowerTime = simTime;
            double upperTime = simStoptime;
            double h = stepsize;
            double integral = 0;
            double current = lowerTime;
            double currentNext = 0;

            int lastIndex = 0;
            while (lastIndex < time.Length - 1 && time[lastIndex] <= lowerTime)
            {
                lastIndex++;
            }

            if (lastIndex == 0)
            {
                return variable[0];
            }

            // A zero-length window returns the value in force at simTime without averaging.
            if ((upperTime - lowerTime) == 0)
            {
                return variable[lastIndex - 1];
            }

            do
            {
                if (current >= time[time.Length - 1])
                {
                    currentNext = current + System.Math.Min(upperTime - current, lowerTime + h - current);
                    integral += (currentNext - current) * variable[time.Length - 1];
                    current = currentNext;
                }
                else
                {
                    // This uses simTime + stepsize, which is the same as lowerTime + h.
                    currentNext = current + System.Math.Min(System.Math.Min(simTime + stepsize - current, time[lastIndex] - current), upperTime - current);
                    // This is trapezoid integration of the line between the two bracketing
                    // samples, which is exact for a linear segment.
                    integral += (currentNext - current) * (Linear(variable[lastIndex], variable[lastIndex - 1], time[lastIndex], time[lastIndex - 1], current) + Linear(variable[lastIndex], variable[lastIndex - 1], time[lastIndex], time[lastIndex - 1], currentNext)) / 2;
                    current = currentNext;
                }
                if (lastIndex < time.Length && current >= time[lastIndex])
                {
                    lastIndex++;
                }

            } while (current < lowerTime + h && current < upperTime);

            return integral / System.Math.Min(h, upperTime - lowerTime);
        }

        /// <summary>
        /// This is the straight-line value at time through (lastSignalTime, LastSignal) and
        /// (nextSignalTime, nextSignal). For example, with (0, 2) and (10, 12) at time 4, the
        /// result is 6. Equal times divide by zero.
        /// </summary>
        public static double Linear(double nextSignal, double LastSignal, double nextSignalTime, double lastSignalTime, double time)
        {
            return LastSignal + (time - lastSignalTime) * (nextSignal - LastSignal) / (nextSignalTime - lastSignalTime);
        }
    }
}
