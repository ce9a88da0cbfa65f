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
            // Every section, nested or not, as ReportContentItem.SaveRecursive writes its children,
            // so that the template's Load finds them all among the descendants.
            public const string ReportDocumentConfigContentItems = "item";
        }
    }
}
