using System.Globalization;
using System.Threading;

namespace QuareTix.PV.Main.ProgramConfiguration
{
    /// <summary>
    /// International specific settings of a thread that builds GUI elements.
    /// </summary>
    public static class InternationalConfiguration
    {
        /// <summary>
        /// Gives the current thread the program's GUI language, so forms read their texts in it.
        /// </summary>
        public static void InitializeThread()
        {
            var languageTag = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Language.CurrentGuiLanguageTag;
            if (!string.IsNullOrEmpty(languageTag))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageTag);
            }
        }
    }
}
