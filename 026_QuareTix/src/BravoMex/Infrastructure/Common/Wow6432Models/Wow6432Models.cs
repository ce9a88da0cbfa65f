/*
 * Defines a four-member mode enum and two static classes of string constants. Each constant is an
 * "Area:Action" text, and most commands come with a matching text ending in "Done". The classes
 * hold no state; other code compares or sends these strings, so only their exact text matters.
 */
using System;

namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// The modes take implicit values 0 to 3 in declared order, so PvsolDll is 0 and also the
  /// default, while Visual3D_ResultLogger is 3.
  /// </summary>
  public enum Wow6432Mode
  {
    PvsolDll,
    Visual3D,
    AssImp,
    Visual3D_ResultLogger
  }

  public static class PvsolDllCommands
  {
    /// <summary>
    /// These are const fields, so the compiler copies their text into every assembly that uses
    /// them; after a value changes, each of those assemblies must be rebuilt, or the two sides hold
    /// different strings.
    /// </summary>
    public const String PvsolDllSetLanguage = "PvsolDll:SetLanguage";
    public const String PvsolDllSetLanguageDone = "PvsolDll:SetLanguageDone";

    public const String PvsolDllSetHelpPath = "PvsolDll:SetHelpPath";
    public const String PvsolDllSetHelpPathDone = "PvsolDll:SetHelpPathDone";

    /// <summary>
    /// The view commands pair with a ViewDone text, not OpenViewDone, so a Done name can't be built
    /// by appending to the command; use the constant.
    /// </summary>
    public const String EconomyOpenView = "Economy:OpenView";
    public const String EconomyViewDone = "Economy:ViewDone";

    public const String EconomyCalculate = "Economy:Calculate";
    public const String EconomyCalculateDone = "Economy:CalculateDone";

    public const String RoofExportAsBmp = "Roof:ExportAsBmp";
    public const String RoofExportAsBmpDone = "Roof:ExportAsBmpDone";

    /// <summary>
    /// The constant name spells Count while its text spells Cnt; only the text is compared, so code
    /// must use the constant rather than a literal built from the name.
    /// </summary>
    public const String RoofSetMaxCountPvModules = "Roof:SetMaxCntPvModules";
    public const String RoofSetMaxCountPvModulesDone = "Roof:SetMaxCntPvModulesDone";

    public const String RoofSetPhysUnitsSet = "Roof:SetPhysUnitsSet";
    public const String RoofSetPhysUnitsSetDone = "Roof:SetPhysUnitsSetDone";


    public const String RoofOpenView = "Roof:OpenView";
    public const String RoofViewDone = "Roof:ViewDone";
  }

  public static class Visual3DCommands
  {
    public const String Initialize = "Visual3D:Initialize";
    public const String InitializeDone = "Visual3D:InitializeDone";

    public const String Deinitialize = "Visual3D:Deinitialize";
    public const String DeinitializeDone = "Visual3D:DeinitializeDone";

    public const String OpenView = "Visual3D:OpenView";
    public const String ViewDone = "Visual3D:ViewDone";

    public const String BeforeSaveCallback = "Visual3D:BeforeSaveCallback";
    public const String BeforeSaveCallbackDone = "Visual3D:BeforeSaveCallbackDone";
    
    public const String SaveCompleteCallback = "Visual3D:SaveCompleteCallback ";
    public const String SaveCompleteCallbackDone = "Visual3D:SaveCompleteCallbackDone";

    public const String UpdateApplicationState = "Visual3D:UpdateApplicationState";
    public const String UpdateApplicationStateDone = "Visual3D:UpdateApplicationStateDone";

    public const String OnNew3DProject = "Visual3D:OnNew3DProject";
    public const String OnNew3DProjectDone = "Visual3D:OnNew3DProjectDone";
    public const String OnShowHorizonDialog = "Visual3D:OnShowHorizonDialog";
    public const String OnShowHorizonDialogDone = "Visual3D:OnShowHorizonDialogDone";
    public const String OnShowPVSolMap = "Visual3D:OnShowPVSolMap";
    public const String OnShowPVSolMapDone = "Visual3D:OnShowPVSolMapDone";

    public const String OnShowPvModuleDialog = "Visual3D:OnShowPvModuleDialog";
    public const String OnShowPvModuleDialogDone = "Visual3D:OnShowPvModuleDialogDone";
    public const String OnShowInverterConfiguration = "Visual3D:OnShowInverterConfiguration";
    public const String OnShowInverterConfigurationDone = "Visual3D:OnShowInverterConfigurationDone";
    public const String OnShowMassPlanDialog = "Visual3D:OnShowMassPlanDialog";
    public const String OnShowMassPlanDialogDone = "Visual3D:OnShowMassPlanDialogDone";

    public const String OnShowStrangPlanDialog = "Visual3D:OnShowStrangPlanDialog";
    public const String OnShowStrangPlanDialogDone = "Visual3D:OnShowStrangPlanDialogDone";

    public const String OnShowSystemCheck = "Visual3D:OnShowSystemCheck";
    public const String OnShowSystemCheckDone = "Visual3D:OnShowSystemCheckDone";

    /// <summary>
    /// OnShow3DHelp has no Done counterpart, unlike the commands around it.
    /// </summary>
    public const String OnShow3DHelp = "Visual3D:OnShow3DHelp";

    public const String OnCheckPvModuleInDb = "Visual3D:OnCheckPvModuleInDb";
    public const String OnCheckPvModuleInDbDone = "Visual3D:OnCheckPvModuleInDbDone";

    public const String OnGetWrACNennLeistung = "Visual3D:OnGetWrACNennLeistung";
    public const String OnGetWrACNennLeistungDone = "Visual3D:OnGetWrACNennLeistungDone";

    public const String OnGetWrAnzPhasen = "Visual3D:OnGetWrAnzPhasen";
    public const String OnGetWrAnzPhasenDone = "Visual3D:OnGetWrAnzPhasenDone";

    /// <summary>
    /// All three save commands share the single OnProjectSaveDone text, so that text alone does not
    /// tell which save it answers.
    /// </summary>
    public const String OnProjectSave = "Visual3D:OnProjectSave";
    public const String OnProjectSaveAs = "Visual3D:OnProjectSaveAs";
    public const String OnProjectAutoSave = "Visual3D:OnProjectAutoSave";
    public const String OnProjectSaveDone = "Visual3D:OnProjectSaveDone";

    public const String OnMinimizeHost = "Visual3D:OnMinimizeHost";
    public const String OnMinimizeHostDone = "Visual3D:OnMinimizeHostDone";

    public const String OnTakeHorizonScreenShot = "Visual3D:OnTakeHorizonScreenShot";
    public const String OnTakeHorizonScreenShotDone = "Visual3D:OnTakeHorizonScreenShotDone";

    public const String OnConvert3DModelFile = "Visual3D:OnConvert3DModelFile";
    public const String OnConvert3DModelFileDone = "Visual3D:OnConvert3DModelFileDone";

    public const String OnUnzipK2BaseFiles = "Visual3D:OnUnzipK2BaseFiles";
    public const String OnUnzipK2BaseFilesDone = "Visual3D:OnUnzipK2BaseFilesDone";
  }
}
