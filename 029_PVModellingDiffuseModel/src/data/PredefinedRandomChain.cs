using System;
using System.Linq;

namespace PVModelling.DiffuseModel.data
{
    /// <summary>
    /// The fixed chain of random numbers in [0, 1) that ModelParameter reads, one per hour of a
    /// 365-day year, so that runs with UsePredefinedRandomNumbers repeat exactly.
    /// </summary>
    public static class PredefinedRandomChain
    {
        public static readonly double[] Values = CreateValues(new Random(8760));

        private static double[] CreateValues(Random random)
        {
            return Enumerable.Range(0, 8760).Select(i => random.NextDouble()).ToArray();
        }
    }
}
