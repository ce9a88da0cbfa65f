namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    /// <summary>
    /// Stand-in for a keyed text store of the program that is not here: each text is its own key.
    /// </summary>
    internal static class Vocabulary
    {
        internal static string tKeyString_2109 => nameof(tKeyString_2109);
    }
}
