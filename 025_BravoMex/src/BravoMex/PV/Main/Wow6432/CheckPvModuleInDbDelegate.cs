/*
 * Declares three callback signatures that each take an id string and an integer version. One
 * returns a bool; the other two return a double and an int.
 */
#region
#endregion

namespace BravoMex.PV.Main.Wow6432
{
    public delegate bool CheckPvModuleInDbDelegate(string moduleGuid, int moduleVersion);

    public delegate double GetWrACNennLeistungDelegate(string wrId, int wrVersion);

    public delegate int GetWrAnzPhasen(string wrId, int wrVersion);
}
