namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    /// <summary>
    /// Element and attribute names of the report settings in the settings file and of the report
    /// template file. The settings names are those earlier versions wrote, so their files are
    /// still read.
    /// </summary>
    internal static class XmlContract
    {
        /// <summary>
        /// Settings element, its preset list, a preset, and a preset's content items.
        /// </summary>
        public static readonly string[] ReportSettingsPatternXmlHierarchy = { "ReportSettings", "PresetConfgs", "Preset", "Items" };

        public const string REPORT_SETTINGS_LANGUAGE_PARAM = "ReportLanguage";
        public const string REPORT_SETTINGS_HIGH_RESOLUTION = "HoheAufloesung";
        public const string REPORT_SETTINGS_ROWBREAK_SCREENSHOTS = "ScreenshotsQuerformat";
        public const string REPORT_SETTINGS_SHOW_ONLY_CONTENT_MATCHING_PROJECT_SETTINGS = "hideContentNotMatchingTheProject";
        public const string REPORT_SETTINGS_PREVIEW_ONOPEN = "ShowPreviewAutomatically";
        public const string REPORT_SETTINGS_OPEN_FILE_AT_SAVE = "OpenFileAfterExport";
        public const string REPORT_SETTINGS_PRESET_ID = "IdString";
        public const string REPORT_SETTINGS_CURRENTDOCUMENTCONFIGID = ReportXmlNameConstants.SelectedDocumentConfigId;

        /// <summary>
        /// Root element of the template file.
        /// </summary>
        public static readonly string[] ReportTemplateSetPatternXmlHierarchy = { ReportXmlNameConstants.DocumentConfigCollection };

        /// <summary>
        /// Element of one template.
        /// </summary>
        public static readonly string[] ReportTemplatesPatternXmlHierarchy = { ReportXmlNameConstants.DocumentConfig };

        public const string REPORT_TEMPLATE_PREDEFINED_TEMPLATES_ARE_OR_WERE_INCLUDED = ReportXmlNameConstants.PredefinedTemplatesAreOrWereIncluded;
    }
}
