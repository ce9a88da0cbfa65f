namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// The map extract handed to the 3D view: the picture, its rotation and scale; Success tells
  /// whether a map was taken.
  /// </summary>
  public class Visual3DMapModel
  {
    public bool Success { get; set; }
    public string PicturePath { get; set; }
    public int Rotation { get; set; }
    public double Scale { get; set; }
  }

  /// <summary>
  /// The PV module the 3D view asks the database for.
  /// </summary>
  public class Visual3DCheckPvModuleModel
  {
    public string ModuleGuid { get; set; }
    public int ModuleVersion { get; set; }
  }

  /// <summary>
  /// The inverter the 3D view asks the database for.
  /// </summary>
  public class Visual3DGetInverterInfoModel
  {
    public string WrGuid { get; set; }
    public int WrVersion { get; set; }
  }

  /// <summary>
  /// Names of the commands the 3D view sends to the program; the program answers each under the
  /// same name.
  /// </summary>
  public static class Visual3DContract
  {
    public static class CommandNames
    {
      public const string NewProject = Visual3DCommands.OnNew3DProject;
      public const string OpenHorizonDialog = Visual3DCommands.OnShowHorizonDialog;
      public const string ShowMap = Visual3DCommands.OnShowPVSolMap;
      public const string ShowPvModuleDialog = Visual3DCommands.OnShowPvModuleDialog;
      public const string ShowInverterConfiguration = Visual3DCommands.OnShowInverterConfiguration;
      public const string CheckPvModuleInDb = Visual3DCommands.OnCheckPvModuleInDb;
      public const string GetWrAnzPhasen = Visual3DCommands.OnGetWrAnzPhasen;
      public const string GetWrACNennLeistung = Visual3DCommands.OnGetWrACNennLeistung;
      public const string ShowMassPlan = Visual3DCommands.OnShowMassPlanDialog;
      public const string ShowStrangPlan = Visual3DCommands.OnShowStrangPlanDialog;
      public const string Show3DHelp = Visual3DCommands.OnShow3DHelp;
      public const string ShowSystemCheck = Visual3DCommands.OnShowSystemCheck;
      public const string ProjectSave = Visual3DCommands.OnProjectSave;
      public const string ProjectSaveAs = Visual3DCommands.OnProjectSaveAs;
      public const string ProjectAutosave = Visual3DCommands.OnProjectAutoSave;
      public const string MinimizeHost = Visual3DCommands.OnMinimizeHost;
      public const string TakeHorizontScreenShot = Visual3DCommands.OnTakeHorizonScreenShot;
      public const string UnzipK2BaseFiles = Visual3DCommands.OnUnzipK2BaseFiles;
    }
  }
}
