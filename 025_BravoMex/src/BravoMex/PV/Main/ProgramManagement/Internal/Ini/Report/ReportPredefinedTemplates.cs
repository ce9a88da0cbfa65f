/*
 * Produces the fixed set of predefined report document configurations as a read-only collection.
 * CreateTemplates walks every value of ReportDocumentConfigType, maps each predefined type to its
 * fixed id and layout, skips UserCreated, and gives each template its default content items before
 * adding it to the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    internal partial class ReportPredefinedTemplates : ReadOnlyCollection<ReportDocumentConfig>
    {
        #region factory pattern
        public static ReportPredefinedTemplates CreateNew()
        {
            return new ReportPredefinedTemplates();
        }
        #endregion factory pattern

        private static List<ReportDocumentConfig> CreateTemplates()
        {
            var list = new List<ReportDocumentConfig>();

            // Enum.GetValues returns the members in order of their underlying values, so the list
            // order follows those values and not the switch order.
            foreach (ReportDocumentConfigType t in Enum.GetValues(typeof(ReportDocumentConfigType)))
            {
                Guid id;
                ReportLayout layout;

                switch (t)
                {
                    case ReportDocumentConfigType.CustomerExtended:
                        id = ReportDocumentConfigModel.PredefinedDocumentConfigIdCustomerExtended;
                        layout = ReportLayout.CustomerExtended;
                        break;

                    case ReportDocumentConfigType.SystemPlanner:
                        id = ReportDocumentConfigModel.PredefinedDocumentConfigIdDocumentation;
                        layout = ReportLayout.SystemPlanner;
                        break;

                    // User-created configurations have no fixed id, so no template is built for
                    // them.
                    case ReportDocumentConfigType.UserCreated:
                        continue;

                    // Any enum value without a case here stops the whole build with an exception
                    // instead of being skipped.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                var template = new ReportDocumentConfig
                {
                    Id = id,
                    Layout = layout,
                };

                template.AddDefaultContentItems();
                list.Add(template);
            }

            return list;
        }
    }
}
