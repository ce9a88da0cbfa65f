/*
 * Holds the report options kept in the settings file and the id of the selected report template,
 * and moves them between XML and a ReportModel. Load first loads the template collection, then
 * reads the options, applies any preset entries to the matching templates' content items, and
 * finally settles the selected id. Save writes the templates through their own Save and appends
 * only the options and the selected id. AssignFrom and CopyTo keep the selected id pointing at a
 * template that actually exists.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums.Report;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    internal class ReportSettings : IReportConfig
    {
        private IAlsavexLogger log;
        /// <summary>
        /// Id of the selected template; it starts at the predefined CustomerExtended id and in this
        /// class is changed only by Load and AssignFrom.
        /// </summary>
        private Guid selectedTemplateId;

        // The instance of the collection 'Templates' contains the current templates.
        // This class' 'Load', 'Save' and 'AssignFrom' methods will work on the instance.
        private readonly ReportTemplates templates;

        /// <summary>
        /// These values act as fallbacks, because Load passes each current value as the default to
        /// ReadAttribute, so an attribute missing from the file keeps the value set here;
        /// HideContentNotMatchingTheProject is not set and starts as false.
        /// </summary>
        public ReportSettings()
        {
            ReportLanguage = string.Empty;
            HoheAufloesung = false;
            ScreenshotsQuerformat = false;
            ShowPreviewAutomatically = true;
            OpenFileAfterExport = false;
            selectedTemplateId = ReportDocumentConfigModel.PredefinedDocumentConfigIdCustomerExtended;
            templates = new ReportTemplates();
            Templates = templates;
            log = AlsavexLoggingConfiguration.GetLogger<ReportSettings>();
        }

        // ReSharper disable InconsistentNaming
        public void Load(XElement parent)
        // ReSharper restore InconsistentNaming
        {
            // Templates must be loaded before the preset section is read, because preset entries
            // are applied to templates looked up by id in this collection.
            templates.Load();

            // reading the report settings
            var reportSettingsRoot = parent.Element(XmlContract.ReportSettingsPatternXmlHierarchy[0]);

            // When the report settings element is absent, every option keeps its current value and
            // only the template collection has been loaded.
            if (reportSettingsRoot != null)
            {
                ReportLanguage = AlsavexXmlReader.ReadAttribute(reportSettingsRoot, XmlContract.REPORT_SETTINGS_LANGUAGE_PARAM,
                                                            ReportLanguage);
                HoheAufloesung = AlsavexXmlReader.ReadAttribute(reportSettingsRoot,
                                                            XmlContract.REPORT_SETTINGS_HIGH_RESOLUTION,
                                                            HoheAufloesung);
                ScreenshotsQuerformat = AlsavexXmlReader.ReadAttribute(reportSettingsRoot,
                                                                   XmlContract.REPORT_SETTINGS_ROWBREAK_SCREENSHOTS,
                                                                   ScreenshotsQuerformat);
                // #34616 option report_settings_show_only_content_matching_project_settings zu sonst immer aktiv
                HideContentNotMatchingTheProject = AlsavexXmlReader.ReadAttribute(reportSettingsRoot, 
                                                                              XmlContract.REPORT_SETTINGS_SHOW_ONLY_CONTENT_MATCHING_PROJECT_SETTINGS, 
                                                                              HideContentNotMatchingTheProject);
                ShowPreviewAutomatically = AlsavexXmlReader.ReadAttribute(reportSettingsRoot,
                                                                      XmlContract.REPORT_SETTINGS_PREVIEW_ONOPEN,
                                                                      ShowPreviewAutomatically);
                OpenFileAfterExport = AlsavexXmlReader.ReadAttribute(reportSettingsRoot,
                                                                 XmlContract.REPORT_SETTINGS_OPEN_FILE_AT_SAVE,
                                                                 OpenFileAfterExport);

                // Load selected preset id
                if (reportSettingsRoot.Attribute(XmlContract.REPORT_SETTINGS_PRESET_ID) != null)
                {
                    var presetId = AlsavexXmlReader.ReadAttribute(reportSettingsRoot,
                                                              XmlContract.REPORT_SETTINGS_PRESET_ID,
                                                              "");
                    // An empty preset id falls back to the predefined CustomerExtended id; any
                    // other value goes through the helper, and unlike the loop below, a conversion
                    // failure here is not caught in this method.
                    selectedTemplateId = string.IsNullOrEmpty(presetId)
                                             ? ReportDocumentConfigModel.PredefinedDocumentConfigIdCustomerExtended
                                             : ReportPresetTypeHelper.GetDocumentConfigIdFromOldPresetId(presetId);
                }

                var presetsRoot = reportSettingsRoot.Element(XmlContract.ReportSettingsPatternXmlHierarchy[1]);
                if (presetsRoot != null)
                {
                    var presetElements =
                        presetsRoot.Elements(XmlContract
                                                .ReportSettingsPatternXmlHierarchy[2]);
                    // Each preset element is matched to a template; an element whose id is missing
                    // or not convertible, that lacks the config child, or that names an unknown
                    // template is logged and skipped without stopping the loop.
                    foreach (var presetElement in presetElements)
                    {
                        var presetId = AlsavexXmlReader.ReadElementValue<string>(
                                                                             presetElement, XmlContract.REPORT_SETTINGS_PRESET_ID, "");

                        if (string.IsNullOrEmpty(presetId))
                        {
                            log.Error("Preset-Id not found in Element");
                            continue;
                        }

                        Guid documentConfigId;
                        try
                        {
                            documentConfigId = ReportPresetTypeHelper.GetDocumentConfigIdFromOldPresetId(presetId);
                        }
                        catch (Exception e)
                        {
                            log.Error("Old preset id could not be converted", e);
                            continue;
                        }

                        var currentConfigElement =
                            presetElement.Element(XmlContract.ReportSettingsPatternXmlHierarchy[3]);

                        if (currentConfigElement == null)
                        {
                            log.Error(string.Format(
                                                    "No ContentItemGroupPresets-Element for id {0} found.", documentConfigId));
                            continue;
                        }

                        // The indexer returns null for an unknown id, and the as-cast also gives
                        // null for a config that is not a ReportDocumentConfig, so both cases end
                        // in the skip below.
                        var documentConfig = templates[documentConfigId] as ReportDocumentConfig;

                        if (documentConfig == null)
                        {
                            log.Error(string.Format(
                                                    "Template preset id {0} was not found in the ini-file. Skipping", documentConfigId));
                            continue;
                        }

                        var oldContentConfigItems = currentConfigElement.Descendants("ConfigItem").ToList();
                        var contentConfigItems = currentConfigElement.Descendants("ContentConfigItem").ToList();

                        // Both element names are merged into one list with the ConfigItem elements
                        // first, so each content item is handed both forms at once.
                        oldContentConfigItems.AddRange(contentConfigItems);

                        foreach (var contentItem in documentConfig.ContentItems)
                        {
                            contentItem.LoadFromOldConfigItems(oldContentConfigItems,
                                                               documentConfig.DocumentConfigType);
                        }
                    }
                }

                // Read after the preset id, so when both attributes are present this one decides
                // the selected template; the current selected id is passed as the default.
                if (reportSettingsRoot.Attribute(XmlContract.REPORT_SETTINGS_CURRENTDOCUMENTCONFIGID) != null)
                {
                    selectedTemplateId = AlsavexXmlReader.ReadAttribute(reportSettingsRoot,
                                                                    XmlContract.REPORT_SETTINGS_CURRENTDOCUMENTCONFIGID,
                                                                    selectedTemplateId);
                }
            }
        }

        // ReSharper disable InconsistentNaming
        public void Save(XElement parent)
        // ReSharper restore InconsistentNaming
        {
            // Templates go to their own file first; ReportTemplates.Save catches its own write
            // errors, so the options below are still written.
            templates.Save();

            // save the report settings
            var reportSettings = new XElement(XmlContract.ReportSettingsPatternXmlHierarchy[0]);

            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_LANGUAGE_PARAM, this.ReportLanguage));
            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_HIGH_RESOLUTION, HoheAufloesung));
            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_ROWBREAK_SCREENSHOTS, ScreenshotsQuerformat));
            // Only the selected id is stored; no preset id attribute and no presets element are
            // written, so those branches of Load act only on input that still carries them.
            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_CURRENTDOCUMENTCONFIGID, selectedTemplateId));
            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_SHOW_ONLY_CONTENT_MATCHING_PROJECT_SETTINGS, HideContentNotMatchingTheProject));
            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_PREVIEW_ONOPEN, this.ShowPreviewAutomatically));
            reportSettings.Add(new XAttribute(XmlContract.REPORT_SETTINGS_OPEN_FILE_AT_SAVE, this.OpenFileAfterExport));

            // The element is appended rather than merged, so calling Save twice on the same parent
            // leaves two report settings elements.
            parent.Add(reportSettings);
        }

        #region public members

        public string ReportLanguage { get; set; }

        public bool ShowPreviewAutomatically { get; set; }
        public bool OpenFileAfterExport { get; set; }
        public bool HoheAufloesung { get; set; }
        public bool ScreenshotsQuerformat { get; set; }
        public bool HideContentNotMatchingTheProject { get; set; }
        public IReportTemplates Templates { get; }

        /// <summary>
        /// The model's selection is taken only when it names an existing template; otherwise the
        /// current id is kept while it still exists, and as a last resort the first template is
        /// chosen, where First throws on an empty collection. Example: the model selects a deleted
        /// template while CustomerExtended still exists, so the id stays unchanged.
        /// </summary>
        public void AssignFrom(ReportModel reportModel)
        {
            if (templates[reportModel.Data.SelectedDocumentConfigId] != null)
            {
                selectedTemplateId = reportModel.Data.SelectedDocumentConfigId;
            }
            else
            {
                if (templates[selectedTemplateId] == null)
                {
                    selectedTemplateId = templates.First().Id;
                }
            }
        }

        /// <summary>
        /// With copyTemplates set, the model's collection is replaced by copies of all templates
        /// before the selection is settled.
        /// </summary>
        public void CopyTo(ReportModel reportModel, bool copyTemplates)
        {
            if (copyTemplates)
            {
                templates.CopyTo(reportModel.Data.DocumentConfigCollection);
            }

            // The id is checked against the model's collection, because without copying it can
            // differ from these templates; a missing id selects the first entry, and an empty
            // collection leaves the model's selection untouched.
            if (reportModel.Data.DocumentConfigCollection.Contains(selectedTemplateId))
            {
                reportModel.Data.SelectedDocumentConfigId = selectedTemplateId;
            }
            else
            {
                if (reportModel.Data.DocumentConfigCollection.Any())
                {
                    reportModel.Data.SelectedDocumentConfigId = reportModel.Data.DocumentConfigCollection.First().Data.Id;
                }
            }
        }

        #endregion public members
    }
}
