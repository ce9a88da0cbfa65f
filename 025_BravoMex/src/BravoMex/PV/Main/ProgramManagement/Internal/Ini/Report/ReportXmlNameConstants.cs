/*
 * Holds the XML names for report settings as constants, so writer and reader spell them the same
 * way. Changing a value changes the names written and expected, so files saved under an old name
 * would no longer match.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    internal static class ReportXmlNameConstants
    {
        #region XML-Namen

        public const string Id = "Id";
        public const string Name = "Name";
        public const string Checked = "Checked";
        public const string DocumentConfigCollection = "DocumentConfigCollection";
        public const string DocumentConfig = "DocumentConfig";
        public const string SelectedDocumentConfigId = "SelectedDocumentConfigId";
        public const string Layout = "Layout";
        public const string ContentItems = "ContentItems";
        public const string ContentItem = "ContentItem";
        public const string PredefinedTemplatesAreOrWereIncluded = "PredefinedTemplatesAreOrWereIncluded";

        #endregion
    }
}
