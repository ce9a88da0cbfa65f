using QuareTix.Common.Logger;

namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// Start parameters the program hands to the 32-bit helper process as JSON: its job, the log
  /// file and level to use, and the UI language.
  /// </summary>
  public class Wow6432StartParameters
  {
    public Wow6432Mode Mode { get; set; }
    public string LogFilePath { get; set; }
    public string TwoLetterIsoLanguageName { get; set; }
    public AlsavexLogLevel LogLevel { get; set; }
  }
}
