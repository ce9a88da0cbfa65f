/*
 * Root of the ini-backed settings. It hands out one sub-config object per area (database, GUI,
 * grid, meteo, export and others) as get-only properties. A few plain values such as LanguageTag,
 * UserUnitSystem and UserProjectsPath are writable. Save takes no arguments and so works on the
 * settings object as a whole.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IIniSettings
    {
        string LanguageTag { get; set; }
        IPhotoplanConfig Photoplan { get; }
        string LastUsedVersion { get; set; }
        IDbConfig Db { get; }
        IGuiProperties GuiProperties { get; }
        IUserData UserData { get; }
        IUsageStatastics UsageStatistics { get; }
        IVerschaltung Verschaltung { get; }
        IStueckliste Stueckliste { get; }
        IReportConfig Report { get; }
        IResultsConfig Results { get; }
        ISchaltplanConfig Schaltplan { get; }
        ILadestrategieConfig Ladestrategie { get; }
        IAcNetzConfig AcNetz { get; }
        IVerlustePVConfig VerlustePV { get; }
        IPvModuleDegradation PvModuleDegradation { get; }
        IMeteoConfig Meteo { get; }
        IPrioConfig Prio { get; }
        IWirkungsgradConfig Wirkungsgrad { get; }
        IUpdateConfig Update { get; }
        IAutosaveConfig Autosave { get; }
        IBatterieschonbetriebConfig Batterieschonbetrieb { get; }
        IExportConfig Export { get; }
        IProjectTypeOnProgramStart ProjectTypeOnProgramStart { get; }
        IDefaultSecurityDevices DefaultSecurityDevices { get; }
        /// <summary>
        /// A Guid rather than UnitEnum, so a unit system is identified by id here.
        /// </summary>
        Guid UserUnitSystem { get; set; }
        string UserProjectsPath { get; set; }
        IRecentProjects RecentProjects { get; }
        /// <summary>
        /// Get-only, so callers cannot reset this flag through this contract.
        /// </summary>
        bool FormerDbFilesImported { get; }

        /// <summary>
        /// Last selected chart curves on results overview page. Stored to ini file.
        /// </summary>
        Dictionary<string, System.Drawing.Color> LastSelectedChartCurves { get; }

        void Save();
        /// <summary>
        /// Same name as the method on IDbFavoritesPerProductType, which is also reachable here
        /// through Db.FavoritesPerProductType.
        /// </summary>
        void FilterFavorites();
        /// <summary>
        /// A bool check for when the two separators coincide; then text such as 1.000 cannot tell
        /// one from one thousand.
        /// </summary>
        bool DecimalAndThousandSeparatorCharacterAreEqual();
    }
}
