using System.IO;
using System.Runtime.CompilerServices;
using QuareTix.Common.Logger;

namespace BravoMex.PV.Main.MVVM
{
    /// <summary>
    /// Records in the program log that a view model was used (opened), naming the view model's file
    /// and the member that reported it.
    /// </summary>
    public static class Log
    {
        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<AlsavexUsage>();

        public static void Usage([CallerFilePath] string callerFile = "", [CallerMemberName] string callerMember = "")
        {
            Logger.Info("Usage: " + Path.GetFileNameWithoutExtension(callerFile) + "." + callerMember);
        }

        /// <summary>Names the logger of the usage entries.</summary>
        private sealed class AlsavexUsage
        {
        }
    }
}
