/*
 * Builds one price factor per month of the given duration for an annual price increase that steps
 * once a year.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Calculation.Economy
{
    public class PriceIncrease
    {
        public PriceIncrease(int duration, double increase)
        {
            Monthly = new List<double>(duration);

            int index = 0;
            for (int i = 1; i < duration + 1; i++)
            {
                if (i > 12)
                {
                    // With increase 0.02, month 13 gives ceil(13/12) − 1 = 1 and factor 1.02, and
                    // month 25 gives 2 and factor 1.0404; months 1–12 stay at 1.
                    index = (int)Math.Ceiling(i / 12.0) - 1;
                }
                Monthly.Add(Math.Round(Math.Pow(1 + increase, index),6));
            }
        }

        private List<double> _monthly;

        public List<double> Monthly
        {
            get => _monthly;
            private set => _monthly = value;
        }
    }
}
