/*
 * Holds report settings (language, preview, export, resolution and screenshot flags) together with
 * the template list, and exchanges them with a ReportModel.
 */
using JetBrains.Annotations;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IReportConfig
    {
        /// <summary>
        /// ReportLanguage is the only [CanBeNull] member here, so a null language is a valid state
        /// that callers must handle.
        /// </summary>
        [CanBeNull]
        string ReportLanguage { get; set; }

        bool ShowPreviewAutomatically { get; set; }

        bool OpenFileAfterExport { get; set; }

        bool HoheAufloesung { get; set; }

        bool ScreenshotsQuerformat { get; set; }

        bool HideContentNotMatchingTheProject { get; set; }
        
        void CopyTo(ReportModel reportModel, bool copyTemplates);
        void AssignFrom(ReportModel reportModel);

        IReportTemplates Templates { get; }
    }
}
