namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// What the program hands the 3D view on Visual3D:Initialize: language, paths, project and
  /// version, and the switches the native view starts with.
  /// </summary>
  public class Visual3DInitModel
  {
    public string Culture { get; set; }
    public string IniPath { get; set; }
    public string TempProjDir { get; set; }
    public string TempDir { get; set; }
    public string ProjFileName { get; set; }
    public string MajorVersion { get; set; }
    public string MinorVersion { get; set; }
    public bool IsDemo { get; set; }
    public bool IsResultLogger { get; set; }
    public bool Quality { get; set; }
    public int AutoSaveInterval { get; set; }
  }

  /// <summary>
  /// The helper's answer to Visual3D:Initialize.
  /// </summary>
  public class Visual3DInitDoneModel
  {
    public bool Result { get; set; }
    public string LastError { get; set; }
  }

  /// <summary>
  /// A 3D model file to convert and the file to write.
  /// </summary>
  public class Visual3DConvertModelFileModel
  {
    public string ImportFilePath { get; set; }
    public string ExportFilePath { get; set; }
  }

  /// <summary>
  /// The helper's answer to Visual3D:OnConvert3DModelFile.
  /// </summary>
  public class Visual3DConvertModelFileDoneModel
  {
    public bool Result { get; set; }
    public string LastError { get; set; }
  }
}
