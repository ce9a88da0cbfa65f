namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.Helper
{
    /// <summary>
    /// Stand-in for the map providers' string decryptor: the providers keep their layer names and
    /// URLs encrypted, and these stay hidden. k does NOT decode; it hands its argument back as given.
    /// </summary>
    public static class RSACryptFObfuscation
    {
        public static string k(string encrypted)
        {
            return encrypted;
        }
    }
}
