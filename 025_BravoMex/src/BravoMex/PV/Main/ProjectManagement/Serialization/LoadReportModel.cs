/*
 * Restores report settings from the project XML. Old preset IDs are mapped to document
 * configuration IDs. A configuration is created from the template defaults wherever the model has
 * none, and the saved checked states are applied to its content items recursively. Preset IDs that
 * cannot be mapped are logged and skipped. Whatever the XML contains, earlier report-creation
 * errors are cleared at the end.
 */
using System;
using System.Linq;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums.Report;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadReportModel
    {
        internal static void Load(ReportModel reportModel, PVDataReport pvReportData)
        {
            // With no report block, the configurations are left as they are and only the error
            // state is reset.
            if (pvReportData != null)
            {
                if (pvReportData.SelectedPreset != null)
                {
                    // If the mapping throws, the error is logged and the previously selected ID is
                    // kept. The check at the end of this block replaces it if it is not in the
                    // collection.
                    try
                    {
                        reportModel.Data.SelectedDocumentConfigId = ReportPresetTypeHelper.GetDocumentConfigIdFromOldPresetId(pvReportData.SelectedPreset);
                    }
                    catch (Exception)
                    {
                        QuareTix.Common.Logger.IAlsavexLogger logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<QuareTix.PV.Main.Serialization.Load>();
                        logger.Error("Preset " + pvReportData.SelectedPreset + " wird nicht mehr unterstützt");
                    }
                }

                if (pvReportData.Presets != null)
                {
                    foreach (ReportPreset preset in pvReportData.Presets)
                    {
                        Guid reportConfigDocumentId;

                        try
                        {
                            reportConfigDocumentId = ReportPresetTypeHelper.GetDocumentConfigIdFromOldPresetId(preset.Id);
                        }
                        catch (Exception)
                        {
                            QuareTix.Common.Logger.IAlsavexLogger logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<QuareTix.PV.Main.Serialization.Load>();
                            logger.Error("Preset " + preset.Id + " wird nicht mehr unterstützt");
                            // The preset is skipped entirely, so none of its checked states are
                            // applied.
                            continue;
                        }

                        if (!reportModel.Data.DocumentConfigCollection.Contains(reportConfigDocumentId))
                        {
                            // Create a new default ReportDocumentConfigModel
                            ProgramManagement.Interfaces.IReportDocumentConfig clonedDefaultConfig = ProgramManagement.ProgramManagement.Ini.Report.Templates.CreateNewWithDefaultContentItems(reportConfigDocumentId);
                            ReportDocumentConfigModel reportDocumentConfigModel = new ReportDocumentConfigModel();
                            clonedDefaultConfig.CopyTo(reportDocumentConfigModel);
                            reportDocumentConfigModel.Data.Layout = ReportPresetTypeHelper.GetLayoutFromOldPresetId(preset.Id);
                            reportModel.Data.DocumentConfigCollection.Add(reportDocumentConfigModel);
                        }

                        foreach (ReportConfigItem configItem in preset.ConfigItems)
                        {
                            // Checked states are applied to existing configurations as well as to
                            // newly created ones.
                            ApplyStateToReportConfigItem(reportModel.Data.DocumentConfigCollection[reportConfigDocumentId], configItem);
                        }
                    }
                }

                // Falls back to the first configuration when the selected one is missing. First()
                // throws if the collection is empty, so at least one configuration has to exist by
                // this point.
                if (!reportModel.Data.DocumentConfigCollection.Contains(reportModel.Data.SelectedDocumentConfigId))
                {
                    reportModel.Data.SelectedDocumentConfigId = reportModel.Data.DocumentConfigCollection.First().Data.Id;
                }
            }

            reportModel.ReportCreationFailed = false;
            reportModel.ReportCreationErrors.Clear();
        }

        /// <summary>
        /// An unknown or unmappable item ID is only logged as a warning. The item's children are
        /// still visited, so their states can be applied even when the parent item cannot.
        /// </summary>
        private static void ApplyStateToReportConfigItem(ReportDocumentConfigModel documentConfig, ReportConfigItem configItem)
        {
            ReportContentItemModel itemModel = null;
            try
            {
                ReportContentItemId reportContentItemId = EnumIdStringAttribute.GetEnumValueByIdString<ReportContentItemId>(configItem.Id);
                itemModel = documentConfig.GetContentItemById(reportContentItemId);
            }
            catch (Exception e)
            {
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<LoadReportModel>().Warn("An incompatible report project parameter was loaded. This is harmless because it will not be used.", e);
            }

            if (itemModel != null)
            {
                itemModel.Data.Checked = configItem.Checked;
            }

            foreach (ReportConfigItem child in configItem.Childs)
            {
                ApplyStateToReportConfigItem(documentConfig, child);
            }
        }
    }
}
