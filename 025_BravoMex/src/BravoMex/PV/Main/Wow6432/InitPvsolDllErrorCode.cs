/*
 * Init results with explicit values: 0 for success, and two failure codes distinguished by whether
 * an error is to be thrown.
 */
#region
#endregion

namespace BravoMex.PV.Main.Wow6432
{
    public enum InitPvsolDllErrorCode
    {
        NoError = 0,
        FailedThrowError = 1,
        FailedDoNotThrowError = 2
    }
}
