namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Fixed texts the report presenter builds file names and progress texts from.
    /// </summary>
    internal static class Constants
    {
        public const string StringSpace = " ";

        /// <summary>
        /// Extension of the report's project file (ReportDataObject.ReportPvrxFilePath).
        /// </summary>
        public const string ProjectReportProjectFileExtension = ".pvrx";

        /// <summary>
        /// Extension of the generated report document (ReportDataObject.ReportPvrpFilePath).
        /// </summary>
        public const string ProjectReportDocumentFileExtension = ".pvrp";
    }
}
