/*
 * Exposes read-only program identity data: edition, folder, ini, executable and mutex names,
 * company and splash details, version strings, database versions, the update server name and an
 * API URL. Of these, only MeteoDataFileName and ProgrammServerUpdateName promise non-null.
 */
#region
using System.Drawing;
using JetBrains.Annotations;

#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IProgramInfo
    {
        bool IsPremium { get; }

        string PremiumFolderName { get; }

        string GardazoFolderName { get; }

        Icon ApplicationIcon { get; }

        CompanyInformation CompanyInfo { get; }

        bool CompanyLogoVisible { get; }

        string CompanyName { get; }

        bool CopyRightInSplashVisible { get; }

        /// <summary>
        /// DbVersion, DbVersionConsumption and FileVersion are doubles, while Major, Minor and
        /// ProgrammVersion are strings. Compare versions within one representation, not across the
        /// two.
        /// </summary>
        double DbVersion { get; }

        double DbVersionConsumption { get; }
        
        string DocumentsRootDir { get; }

        double FileVersion { get; }

        string IniName { get; }

        string InstallationIniName { get; }

        string Major { get; }

        [NotNull]
        string MeteoDataFileName { get; }

        string Minor { get; }

        string ProductName { get; }

        string ProgrammId { get; }

        string ProgramFolderName { get; }

        [NotNull]
        string ProgrammServerUpdateName { get; }

        string ProgrammVersion { get; }

        int SplashStartY { get; }

        string VersionsnummerRelease { get; }

        string ExeName { get; }

        string StartupDir { get; }

        string MutexName { get; }

        string ProgrammNameVersionRelease { get; }

        string DbApiUrl { get; }
    }
}
