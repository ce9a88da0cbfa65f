using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Language
{
    /// <summary>
    /// The languages of the GUI and the report; the GUI language is kept in the settings file.
    /// </summary>
    internal class LanguageController : IProgramLanguage
    {
        private class LanguageEntry : ILanguage
        {
            public LanguageEntry(string languageName, string languageTag)
            {
                LanguageName = languageName;
                LanguageTag = languageTag;
            }

            public string LanguageName { get; set; }
            public string LanguageTag { get; set; }
        }

        public List<ILanguage> GuiLanguages { get; } = new List<ILanguage>
        {
            new LanguageEntry("Deutsch", "de-DE"),
            new LanguageEntry("English", "en-US")
        };

        public List<ILanguage> ReportLanguages { get; } = new List<ILanguage>
        {
            new LanguageEntry("Deutsch", "de-DE"),
            new LanguageEntry("English", "en-US")
        };

        public string CurrentGuiLanguageTag { get; private set; }

        /// <summary>
        /// Takes the language from the settings; an empty tag leaves the language to be chosen.
        /// </summary>
        public void Init()
        {
            CurrentGuiLanguageTag = ProgramManagement.Ini.LanguageTag;
            if (!string.IsNullOrEmpty(CurrentGuiLanguageTag))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentGuiLanguageTag);
            }
        }

        public void ApplyNewLanguage(string languageTag)
        {
            CurrentGuiLanguageTag = languageTag;
            ProgramManagement.Ini.LanguageTag = languageTag;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageTag);
        }
    }
}
