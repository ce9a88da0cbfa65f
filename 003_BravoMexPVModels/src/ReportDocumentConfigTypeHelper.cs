/*
 * Classifies a configuration Id by comparing it with the two predefined Ids on
 * ReportDocumentConfigModel.
 */
using System;

namespace BravoMex.PV.Models
{
    public static class ReportDocumentConfigTypeHelper
    {
        public static ReportDocumentConfigType GetTypeByDocumentConfigId(Guid documentConfigId)
        {
            if (documentConfigId == ReportDocumentConfigModel.PredefinedDocumentConfigIdCustomerExtended)
            {
                return ReportDocumentConfigType.CustomerExtended;
            }
            if (documentConfigId == ReportDocumentConfigModel.PredefinedDocumentConfigIdDocumentation)
            {
                return ReportDocumentConfigType.SystemPlanner;
            } 
            // Any other Id, Guid.Empty included, counts as UserCreated.
            return ReportDocumentConfigType.UserCreated;
        }
    }
}
