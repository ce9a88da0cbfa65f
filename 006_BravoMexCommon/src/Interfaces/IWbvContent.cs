namespace BravoMex.Common
{
    /// <summary>
    /// The hourly values of a WBV file.
    /// </summary>
    public interface IWbvContent
    {
    }
}
