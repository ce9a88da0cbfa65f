using System.Collections.Generic;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Minute values of a year's global irradiance made from a .wbv file's hourly values.
    /// </summary>
    public interface IMeteoSynMinutes
    {
        event ProgressEventType OnUpdateProgress;

        /// <summary>
        /// Set when GetMinutes returns no values.
        /// </summary>
        string Error { get; }

        List<double> GetMinutes(string wbvFile, bool useCache);
    }
}
