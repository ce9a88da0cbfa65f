using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.Infrastructure.Common.Interfaces
{

  /// <summary>
  /// Simple interface for global program language services
  /// </summary>
  public interface IProgramLanguage
  {
    /// <summary>
    /// All GUI languages strings
    /// </summary>
    List<ILanguage> GuiLanguages { get; }

    /// <summary>
    /// All Report languages strings
    /// </summary>
    List<ILanguage> ReportLanguages { get; }

    /// <summary>
    /// The gui current language
    /// </summary>
    string CurrentGuiLanguageTag { get; }

    /// <summary>
    /// Applies the new language
    /// </summary>
    /// <param name="languageTag">The language string (CultureInfo)</param>
    void ApplyNewLanguage(string languageTag);
  }

  /// <summary>
  /// Both members are settable. LanguageTag is the string passed to
  /// IProgramLanguage.ApplyNewLanguage.
  /// </summary>
  public interface ILanguage
  {
    string LanguageName { get; set; }
    string LanguageTag { get; set; }
  }

  /// <summary>
  /// Information over lizenzmanager
  /// </summary>
  public interface ILmInfo
  {
    /// <summary>
    /// Name of the owner
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Company
    /// </summary>
    string Company { get; }

    /// <summary>
    /// Serialnumber of the program
    /// </summary>
    string SerialNumber { get; }

    /// <summary>
    /// Is this program activated for use
    /// </summary>
    bool IsActivated { get; }

    /// <summary>
    /// Name of the tarif
    /// </summary>
    string LicenseName { get; }

    /// <summary>
    /// Network and maintenance details have no summary of their own. Only the type is fixed here.
    /// </summary>
    bool IsNetworkVersion { get; }

    string MaintenanceMessage { get; }

    /// <summary>
    /// Is it a trail version?
    /// </summary>
    bool IsTrail { get; }

    /// <summary>
    /// Time based version?
    /// </summary>
    bool IsTimeversion { get; }
  }

  /// <summary>
  /// Spezifikation for DIA paper format properties
  /// </summary>
  public interface IPageProperties
  {
    /// <summary>
    /// Paper format ID
    /// </summary>
    PaperFormat PaperFormat { get; }
    /// <summary>
    /// Units used for displaying page millimeter, other sizes (cm, inch, points) may be
    /// handled later...
    /// </summary>
    PageUnits Unit { get; }
    /// <summary>
    /// Page size of the used unit
    /// </summary>
    SizeF SizeInUnit { get; }
    /// <summary>
    /// True if page orientation is landscape, false if
    /// it is portrait
    /// </summary>
    bool IsLandscape { get; set; }
    /// <summary>
    /// Absolute size of paper in millimeter
    /// </summary>
    SizeF SizeInMM { get; }
    /// <summary>
    /// Size in any unit. SizeInUnit is the same value for the page's own Unit.
    /// </summary>
    SizeF GetSizeInUnit(PageUnits units);

  }

  /// <summary>
  /// Lets the progress window stop the running work. The window reaches it via
  /// BackgroundWorkerContext.
  /// </summary>
  public interface IUIBackgroundWorkerContext
  {
    void CancelWorker();
  }

  /// <summary>
  /// The event uses ProgressChangedEventArgs. Its ProgressPercentage and UserState match the two
  /// arguments of UpdateProgress.
  /// </summary>
  public interface IUIBackgroundWorkerProgressReporter
  {
    event ProgressChangedEventHandler UIBackgroundWorkerReportProgress;
  }

  public interface IUIBackgroundWorkerProgressWindow
  {
    /// <summary>
    /// progressPercentage is a plain int, and this signature does not limit its range.
    /// </summary>
    void UpdateProgress(int progressPercentage, object userState);

    IUIBackgroundWorkerContext BackgroundWorkerContext { get; set; }

    /// <summary>
    /// Both flags are settable by the caller. The window reads them rather than deriving them.
    /// </summary>
    bool WorkIsDone { get; set; }

    bool UsedInUIBackgroundWorker { get; set; }
  }

  /// <summary>
  /// Central colour set for the UI, charts and plans. Callers read colours from here, not from
  /// literals.
  /// </summary>
  public interface IAlsavexColors
  {
    //MenuColumnBorders, Propertiesgrid Fonts
    Color BordersMainMenuFonts { get; }

    //Menubar
    Color MenuBar { get; }

    //CustomerToolBars, Workarea from Main
    Color SeperatorInMainform { get; }

    Color StripedTableAndBackgroundStatusPanel { get; }
    Color HeadersAndDiagram { get; }

    //Verdrahtung in Plananzeige : Columns HeaderBackGround Display/WiringCheck, Project Borders
    Color BorderAndHeaderWiring { get; }

    Color BackGround { get; }
    Color Selection { get; }

    #region Fonts

    Color RedFillColor { get; }
    Color DarkRedFillColor { get; }
    Color RedFont { get; }

    Color GreenFont { get; }
    Color GreenFillColor { get; }

    Color YellowFont { get; }
    Color YellowFillColor { get; }

    Color Hints { get; }
    #endregion

    Color BottomPanelsBordersToolBars { get; }
    Color MainMenuForeColor { get; }

    Color BorderColor { get; }
    /// <summary>Diagrammfarben</summary>
    Color DiagramBarBlue { get; }

    Color DiagramBarGreen { get; }
    Color DiagramBarGray { get; }

    Color SplashFontColor { get; }
    #region Chart Colors
    Color ChartPVEnergy { get; }
    Color ChartPVEnergyNichtVerfügbar { get; }
    Color ChartPVEnergyOnly { get; }
    Color ChartVerbrauch { get; }
    Color ChartWrStandby { get; }
    Color ChartUberschussVerbrauch { get; }
    Color ChartNetzeinspeisung { get; }
    Color ChartNetzbezug { get; }
    Color ChartAbregelung { get; }
    Color ChartBatterieEntladen { get; }
    Color ChartBatterieEntladenInsNetz { get; }
    Color ChartBatterieLadenPv { get; }
    Color ChartBatterieLadenGrid { get; }
    Color ChartAutoEntladen { get; }
    Color ChartAutoLadenPv { get; }
    Color ChartAutoLadenGrid { get; }
    Color ChartHeizbedarf { get; }
    Color ChartWarmwasserBedarf { get; }
    Color ChartThermischeVerluste { get; }
    Color ChartKessel { get; }
    Color ChartHeizstab { get; }
    Color ChartWaermepumpe { get; }
    Color ChartZusatzgenerator { get; }

    #endregion

    #region Ultrawin Farben
    /// <summary>
    /// Palettes are arrays, so a chart can cycle through them by index. An index beyond Length
    /// needs wrapping by the caller.
    /// </summary>
    Color[] StackedBarChartPalette { get; }
    Color[] DiagramEditorPalette { get; }
    Color[] IvCharacteristicsPalette { get; }
    #endregion

    #region Plan Farben
    Color PlanPvModules { get; }
    Color PlanPvInverter { get; }
    Color PlanCar { get; }
    Color PlanBattery { get; }
    Color PlanBackupGenerator { get; }
    Color PlanPvFrame { get; }
    Color PlanStringColor { get; }
    Color PlanDcColor { get; }
    Color PlanAcColor { get; }
    Color PlanAcAllColor { get; }
    #endregion
  }

  /// <summary>
  /// Every member is settable, so the preview can be filled field by field.
  /// </summary>
  public interface IProjectInfoForPreview
  {
    Image ProjektAbbildung { get; set; }

    String ProjektTitel { get; set; }

    String AnlagenArt { get; set; }

    String Projektbeschreibung { get; set; }

    String Anschrift { get; set; }

    String ProgrammVersion { get; set; }
  }
}
