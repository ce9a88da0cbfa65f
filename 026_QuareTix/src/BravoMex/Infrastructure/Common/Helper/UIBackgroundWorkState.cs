namespace BravoMex.Infrastructure.Common.Helper
{
    /// <summary>
    /// State of a UIBackgroundWorker run, as its debug logger records it.
    /// </summary>
    public enum UIBackgroundWorkState
    {
    }
}
