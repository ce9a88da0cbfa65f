namespace PVModelling.MinuteSplitter
{
    /// <summary>
    /// Progress of the minute synthesis; the same event arguments as the diffuse model's.
    /// </summary>
    public class ProgressEventArgs : PVModelling.DiffuseModel.ProgressEventArgs
    {
        public ProgressEventArgs(double progress) : base(progress)
        {
        }
    }
}
