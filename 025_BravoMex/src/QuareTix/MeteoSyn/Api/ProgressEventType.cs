using PVModelling.MinuteSplitter;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Progress of a long climate data job, e.g. the day of the year reached by the minute synthesis.
    /// </summary>
    public delegate void ProgressEventType(object sender, ProgressEventArgs args);
}
