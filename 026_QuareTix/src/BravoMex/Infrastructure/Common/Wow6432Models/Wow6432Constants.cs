using System.IO;

namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// Values the program and its 32-bit helper process share.
  /// </summary>
  public static class Wow6432Constants
  {
    /// <summary>
    /// The helper logs here until it has read its start parameters; the program attaches the file
    /// to its error reports.
    /// </summary>
    public static string StartupLogFilePath => Path.Combine(Path.GetTempPath(), "Wow6432Startup.log");
  }
}
