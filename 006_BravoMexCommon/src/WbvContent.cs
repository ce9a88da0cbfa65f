/*
 * Holds one year of hourly weather values as 8760 TimeStep objects of four doubles each, and
 * derives totals from them.
 */
using System;

namespace BravoMex.Common
{
    public class WbvContent : IWbvContent
    {
        public TimeStep[] TimeSteps;

        public WbvContent()
        {
            // Every slot starts filled, so any hour can be indexed without a null check.
            TimeSteps = new TimeStep[WbvConstants.HoursInYear];

            for (int i = 0; i < TimeSteps.Length; i++)
            {
                TimeSteps[i] = new TimeStep();
            }
        }

        public double GMean
        {
            get
            {
                // Returns the plain sum of G over all steps, with no division.
                double val = 0;
                foreach (var timeStep in TimeSteps)
                {
                    val += timeStep.G;
                }

                return val;
            }
        }

        private double m_TMean;

        public double TMean
        {
            get
            {
                double val = 0;
                try
                {
                    foreach (var timeStep in TimeSteps)
                    {
                        val += timeStep.T;
                    }

                    // Divides by 8760, not by the array length: if every T is 10, this gives 87600
                    // / 8760 = 10.
                    m_TMean = val / WbvConstants.HoursInYear;
                }
                catch (Exception)
                {
                    // Any exception while summing, such as a null step, gives -999.
                    m_TMean = -999;
                }

                return m_TMean;
            }
        }
    }

    public class TimeStep
    {
        public double F;

        public double G;

        public double H;

        public double T;
    }
}
