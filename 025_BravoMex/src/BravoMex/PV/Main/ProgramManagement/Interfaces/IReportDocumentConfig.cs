/*
 * Describes one report document: an Id, a Name, a read-only GuiText and Layout, and a lookup of
 * content items by ReportContentItemId. It also offers copy, assign and equality operations
 * against a ReportDocumentConfigModel.
 */
using System;
using JetBrains.Annotations;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{

    public interface IReportDocumentConfig
    {
        /// <summary>
        /// The [NotNull] result obliges an implementation to return an item for each id it is asked
        /// about, never null.
        /// </summary>
        [NotNull]
        IReportContentItem GetContentItemById(ReportContentItemId contentItemId);

        [NotNull]
        ReportLayout Layout { get; }

        Guid Id { get; set; }

        [NotNull]
        string Name { get; set; }

        [NotNull]
        string GuiText { get; }

        /// <summary>
        /// This Equals takes a model parameter, so it is an overload beside object.Equals rather
        /// than an override of it.
        /// </summary>
        bool Equals(ReportDocumentConfigModel documentConfigModel);
        
        void CopyTo(ReportDocumentConfigModel documentConfigModel);

        void AssignFrom(ReportDocumentConfigModel reportDocumentConfigModel);
    }
}
