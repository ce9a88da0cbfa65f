namespace BravoMex.Common.Interfaces
{
    /// <summary>
    /// Writes WBV climate files.
    /// </summary>
    public interface IWBVFileWriter
    {
    }
}
