namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    /// <summary>
    /// Element names of a report template in the template file, as ReportXmlNameConstants names them.
    /// </summary>
    internal static class Constants
    {
        internal static class ConfigKeys
        {
            public const string Id = ReportXmlNameConstants.Id;
            public const string ReportContentItemChecked = ReportXmlNameConstants.Checked;
            public const string ReportDocumentConfig = ReportXmlNameConstants.DocumentConfig;
            public const string ReportDocumentConfigId = ReportXmlNameConstants.Id;
            public const string ReportDocumentConfigName = ReportXmlNameConstants.Name;
            public const string ReportDocumentConfigLayout = ReportXmlNameConstants.Layout;
            public const string ReportDocumentConfigType = "Type";
            public const string ReportDocumentConfigContentItemsSorted = ReportXmlNameConstants.ContentItems;
            public const string ReportDocumentConfigContentItems = ReportXmlNameConstants.ContentItem;
        }
    }
}
