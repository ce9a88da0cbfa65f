namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// The roof data file and the image file the 32-bit helper exports the roof into.
  /// </summary>
  public class RoofExportModel
  {
    public string RoofTempPath { get; set; }
    public string ImageFilePath { get; set; }
  }
}
