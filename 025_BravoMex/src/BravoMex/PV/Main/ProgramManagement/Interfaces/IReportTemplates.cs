/*
 * A list of report document configs that can be used by position through IList. It can also be
 * indexed, removed and created by template Guid, and both Guid-based getters promise non-null.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IReportTemplates : IList<IReportDocumentConfig>
    {
        [NotNull]
        IReportDocumentConfig this[Guid templateId] { get; }

        [NotNull]
        IReportDocumentConfig CreateNewWithDefaultContentItems(Guid templateId);

        void Remove(Guid templateId);
    }
}
