/*
 * Precomputes a diffuse fraction for every simulation step with a logistic regression over five
 * inputs: the step's clearness index, an hour angle, the sun elevation, the day's mean clearness
 * index and a persistence value taken from neighbouring steps. The constructor only stores the
 * simulation timing, the global horizontal irradiance series and the sun positions keyed by
 * simulation time. Initialize must run before any lookup, because it fills the per-step array that
 * GetDiffuseFraction indexes by time divided by step size. Until then every lookup returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.General.MeteoModels;

namespace BravoMex.Simulation.General.MeteoModels
{
    /// <summary>
    ///  BRL logistic regression using hourly and daily clearness index and persistence
    /// </summary>
    public class MeteoDiffuseBRL2010 : IDiffuseModel
    {
        private double[] diffuseFraction = null;
        private SimulationInfo simulationInfo;
        private double[] irradianceGlobalHorizontal = null;
        /// <summary>
        /// Keyed by simulation time in seconds, the same value that steps every loop in Initialize.
        /// </summary>
        private Dictionary<int, SunPosition> sunpositions;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoDiffuseBRL2010(SimulationInfo simulationInfo, double[] irradianceGlobalHorizontal, Dictionary<int, SunPosition> sunpositions)
        {
            this.simulationInfo = simulationInfo;
            this.irradianceGlobalHorizontal = irradianceGlobalHorizontal;
            this.sunpositions = sunpositions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            int startTime = (int)simulationInfo.StartTime;
            int stopTime = (int)simulationInfo.StopTime;
            int stepSize = (int)simulationInfo.StepSize;
            // Every per-step array is sized by this count, so it must exceed time / stepSize for
            // each simulated time.
            int timesteps = sunpositions.Count;

            double[] kt_raw = new double[timesteps];

            for (int time = startTime; time < stopTime; time += stepSize)
            {
                double kt_val = 0;
                // The clearness index is global horizontal irradiance divided by extraterrestrial
                // irradiance projected by the sine of the elevation, for example 400 / (sin 30° ×
                // 1360) ≈ 0.588; below the horizon or without irradiance it stays 0.
                if (sunpositions[time].Elevation >= 0 && irradianceGlobalHorizontal[time / stepSize] > 0)
                {
                    kt_val = irradianceGlobalHorizontal[time / stepSize] / (Math.Sin(sunpositions[time].Elevation) * sunpositions[time].ExtraterrestricIrradiance);
                }
                kt_raw[time / stepSize] = kt_val;
            }

            List<List<double>> ktByDay = new List<List<double>>();
            for (int i = 0; i < 365; i++) ktByDay.Add(new List<double>());

            // Daily average clearness index
            for (int time = startTime; time < stopTime; time += stepSize)
            {
                // Only values strictly between 0 and 1.5 enter the daily mean, so night steps,
                // which are 0, and very large ratios are left out.
                if (kt_raw[time / stepSize] > 0 && kt_raw[time / stepSize] < 1.5)
                {
                    // The day bucket comes from adding the time in seconds to the start of a fixed
                    // year, so time 0 falls on day 1 at index 0.
                    DateTime dateTime = new DateTime(2016, 1, 1).AddSeconds(time);
                    ktByDay[dateTime.DayOfYear - 1].Add(kt_raw[time / stepSize]);
                }
            }

            double[] KtAvg = new double[365];
            for (int day = 0; day < 365; day++)
            {
                // Days with no qualifying value get 0, because Average on an empty list throws.
                KtAvg[day] = ktByDay[day].Count > 0 ? ktByDay[day].Average() : 0.0;
            }

            double[] psi = new double[timesteps];
            psi[0] = 0;
            // At a sunrise step (sun at or below the horizon now, above it next) take the next kt,
            // at a sunset step take the previous one, otherwise average both. The loop starts one
            // step late and ends one step early so that time ± stepSize stays inside the sun
            // positions, which leaves the first and last entries at 0.
            for (int time = startTime + stepSize; time < stopTime - stepSize; time += stepSize)
            {
                if (sunpositions[time].Elevation <= 0 && sunpositions[time + stepSize].Elevation > 0)
                    psi[time / stepSize] = kt_raw[(time + stepSize) / stepSize];
                else if (sunpositions[time].Elevation <= 0 && sunpositions[time - stepSize].Elevation > 0)
                    psi[time / stepSize] = kt_raw[(time - stepSize) / stepSize];
                else
                    psi[time / stepSize] = (kt_raw[(time - stepSize) / stepSize] + kt_raw[(time + stepSize) / stepSize]) / 2.0;
            }

            double[] angularSpeed = new double[timesteps];
            for (int time = startTime; time < stopTime; time += stepSize)
            {
                DateTime dateTime = new DateTime(2016, 1, 1).AddSeconds(time);
                // This is the decimal hour, so 09:30:00 gives 9.5, and with ZGL = 0 the hour angle
                // is (12 − 9.5) × π/12 ≈ 0.65 rad.
                double hour = dateTime.Hour + dateTime.Minute / 60.0 + dateTime.Second / 3600.0;
                angularSpeed[time / stepSize] = CalculateStundenwinkel(hour, CalculateZGL(dateTime.DayOfYear));
            }

            this.diffuseFraction = new double[timesteps];

            for (int time = startTime; time < stopTime; time += stepSize)
            {
                // Skipping the regression matters here, because the logistic curve is never
                // exactly 0.
                if (irradianceGlobalHorizontal[time / stepSize] <= 0)
                {
                    this.diffuseFraction[time / stepSize] = 0.0; // No diffuse fraction at night
                    continue;
                }
                DateTime dateTime = new DateTime(2016, 1, 1).AddSeconds(time);
                this.diffuseFraction[time / stepSize] = CalculateDiffuseFraction(kt_raw[time / stepSize], angularSpeed[time / stepSize], sunpositions[time].Elevation, KtAvg[dateTime.DayOfYear - 1], psi[time / stepSize]);
            }
        }

        // Calculate zgl analog zu SonnenstandsBerechnung.cs (ZGL)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateZGL(double day)
        {
            // The day angle day × 2π / 365 is built here from the day of year; dividing the cosine
            // sum by 60 yields hours, the same unit as the decimal clock hour it is added to.
            double dayAngle = day * 2 * Math.PI / 365;
            return (0.0066 + 7.3525 * Math.Cos(dayAngle + 1.499237827463129) +
                    9.9359 * Math.Cos(2 * dayAngle + 1.9006635554218252) +
                    0.3387 * Math.Cos(3 * dayAngle + 1.8360863730980346)) / 60.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateStundenwinkel(double MOZ, double ZGL)
        {
            // The hour angle is 0 when clock hour plus equation of time equals 12, is positive
            // before that, and changes by π/12 per hour.
            return (12 - (MOZ + ZGL)) * 2 * Math.PI / 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            // The passed irradiance values are ignored and the value comes from the array built in
            // Initialize: with a step size of 3600, time 7200 reads index 2.
            int time = simulationTime / (int)simulationInfo.StepSize;
            double Kd = 0.0;
            if (this.diffuseFraction != null && this.diffuseFraction.Length > 0)
            {
                Kd = this.diffuseFraction[time];
            }
            return Kd;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateDiffuseFraction(double kt, double ast, double alpha, double Kt, double psi)
        {
            // Example: kt = 0.5, ast = 0, alpha = 0.5, Kt = 0.5 and psi = 0.5 give an exponent of
            // −0.5385 and Kd ≈ 0.632, which is then clamped to [0, 1].
            double Kd = 1.0 / (1.0 + Math.Exp(-5.38 + 6.63 * kt + 0.006 * ast - 0.007 * alpha + 1.75 * Kt + 1.31 * psi));
            return Math.Max(0.0, Math.Min(1.0, Kd));
        }
    }
}
