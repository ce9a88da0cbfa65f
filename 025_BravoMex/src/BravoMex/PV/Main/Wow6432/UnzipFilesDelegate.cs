/*
 * Callback signature that takes one file path and returns a bool.
 */
#region
#endregion

namespace BravoMex.PV.Main.Wow6432
{
    public delegate bool UnzipFilesDelegate(string fileToZipPath);
}
