namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Keys of the report progress texts; the presenter looks each key up in the resources by its
    /// name, so every value is its own name.
    /// </summary>
    internal static class ReportContentItemCategorieResource
    {
        public static string RS_ReportErstellen => nameof(RS_ReportErstellen);
        public static string RS_CreateReportFile => nameof(RS_CreateReportFile);
        public static string RS_In_Vorschau_oeffnen => nameof(RS_In_Vorschau_oeffnen);
        public static string RS_In => nameof(RS_In);
        public static string RS_In_Email_versenden => nameof(RS_In_Email_versenden);
        public static string RS_Daten_fuer_PVSOL_Bericht_festlegen => nameof(RS_Daten_fuer_PVSOL_Bericht_festlegen);
    }
}
