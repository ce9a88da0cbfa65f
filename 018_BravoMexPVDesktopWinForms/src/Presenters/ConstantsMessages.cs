namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Log messages of the report presenter.
    /// </summary>
    internal static class ConstantsMessages
    {
        public const string CreateReportCanceled = "Create report canceled";
        public const string CreateReportError = "Create report with reportMode";
        public const string MapDataForReportError = "Error at gathering data for report";
    }
}
