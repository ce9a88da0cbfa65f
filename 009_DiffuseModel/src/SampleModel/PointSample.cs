namespace SampleModel
{
    /// <summary>
    /// Class that holds a single generated sample
    /// </summary>
    internal class PointSample
    {
        /// <summary>
        /// First value of the sample
        /// </summary>
        public double X;
        /// <summary>
        /// Second value of the sample
        /// </summary>
        public double Y;
        /// <summary>
        /// Third value of the sample
        /// </summary>
        public double Z;
    }
}
