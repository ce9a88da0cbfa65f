namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Keys of the report creator's texts; the presenter looks each key up in the resources by
    /// its name, so every value is its own name.
    /// </summary>
    internal static class ReportCreatorResource
    {
        public static string RS_ProjektberichtPVRP_ErstellenDatei => nameof(RS_ProjektberichtPVRP_ErstellenDatei);
    }
}
