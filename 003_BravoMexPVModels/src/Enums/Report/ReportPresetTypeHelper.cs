using System;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models.Enums.Report
{
    public class ReportPresetTypeHelper
    {
        /// <summary>
        /// Because GUID IDs have been introduced for report document configurations in 2023, we need to migrate
        /// settings from the old preset ID based system to the new ID GUID based system. This method allows to
        /// obtain a GUIDs for migrating settings from old presets to document configurations.
        /// 
        /// Note that the old ReportPresetType IDs are still used for the new PDF reports but their meaning has
        /// been changed to report layout IDs. The mapping for the old IDs to the new report layouts is available
        /// via ReportPresetTypeHelper.GetLayoutFromOldPresetId().
        /// </summary>
        public static Guid GetDocumentConfigIdFromOldPresetId(string reportPresetIdString)
        {
            // An id string that names neither CustomerExtended nor SystemPlanner ends in
            // ArgumentOutOfRangeException; only these two presets have a document configuration to
            // migrate to.
            switch (EnumIdStringAttribute.GetEnumValueByIdString<ReportPresetType>(reportPresetIdString))
            {
                case ReportPresetType.CustomerExtended:
                    return ReportDocumentConfigModel.PredefinedDocumentConfigIdCustomerExtended;
                case ReportPresetType.SystemPlanner:
                    return ReportDocumentConfigModel.PredefinedDocumentConfigIdDocumentation;

                default:
                    throw new ArgumentOutOfRangeException();

            }
        }

        /// <summary>
        /// Because GUID IDs have been introduced for report document configurations in 2023, we need to migrate
        /// settings from the old preset ID based system to the new ID GUID based system. Old preset IDs are now
        /// used for report layout IDs so this method allows to convert an old preset ID to a report layout.
        /// </summary>
        public static ReportLayout GetLayoutFromOldPresetId(string reportPresetIdString)
        {
            // This uses the same id string lookup as GetDocumentConfigIdFromOldPresetId and
            // accepts the same two presets. Any other preset throws ArgumentOutOfRangeException.
            switch (EnumIdStringAttribute.GetEnumValueByIdString<ReportPresetType>(reportPresetIdString))
            {
                case ReportPresetType.CustomerExtended:
                    return ReportLayout.CustomerExtended;
                case ReportPresetType.SystemPlanner:
                    return ReportLayout.SystemPlanner;

                default:
                    throw new ArgumentOutOfRangeException();

            }
        }
    }
}
