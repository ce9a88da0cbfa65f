namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Names below the program's temp directory used by the report presenter.
    /// </summary>
    internal static class ConstantsProgramManagement
    {
        /// <summary>
        /// Prefix of the report data folder; a random suffix makes each folder unique.
        /// </summary>
        public const string ProjektTempDir = "ReportData_";
    }
}
