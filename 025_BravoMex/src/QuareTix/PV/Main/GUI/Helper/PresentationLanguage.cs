/*
 * Offers the report language choices and keeps the chosen report language, mostly in the program's
 * report settings. Construction builds the choice list once from
 * ProgramManagement.Language.ReportLanguages, led by an entry whose value is an empty string.
 * SelectedLanguage reads a static override shared by all instances and falls back to
 * ProgramManagement.Ini.Report.ReportLanguage when that override is empty. The setter writes the
 * settings value and clears the override, except in one developer case.
 */
namespace QuareTix.PV.Main.GUI.Helper
{
    using Infragistics.Win;

    using BravoMex.Infrastructure.Common.Interfaces;
    using BravoMex.Infrastructure.Resources.Properties;

    using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

    /// <summary>
    /// Presentation language helper
    /// </summary>
    public class PresentationLanguage
    {
        private ValueList possibleLanguages;
        /// <summary>
        /// The field is static, so an override set through one instance is seen by every instance
        /// until a normal set clears it.
        /// </summary>
        private static string selectedLanguage = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="PresentationLanguage"/> class.
        /// </summary>
        public PresentationLanguage()
        {
            this.LoadPossibleLanguages();
        }

        /// <summary>
        /// Presentation selected language
        /// </summary>
        public string SelectedLanguage
        {
            get
            {
                if (string.IsNullOrEmpty(selectedLanguage))
                {
                    return ProgramManagement.Ini.Report.ReportLanguage;
                }

                return selectedLanguage;
            }

            set
            {
                // Developers are allowed to test Report language funtion by temporary hack
                if (ProgramManagement.AppInfo.Major.Equals(Constants.DeveloperMajor) && value == Constants.Language.RoGerman)
                {
                    selectedLanguage = value;
                    return;
                }

                ProgramManagement.Ini.Report.ReportLanguage = value;
                // Clearing the override makes the getter return the settings value just written.
                selectedLanguage = string.Empty;
            }
        }

        /// <summary>
        /// Possible presentation languages
        /// </summary>
        public ValueList PossibleLanguages
        {
            get
            {
                return this.possibleLanguages;
            }
        }

        /// <summary>
        /// Load possible presentation languages
        /// </summary>
        private void LoadPossibleLanguages()
        {
            ValueList valueList = new ValueList();
            // The first entry has an empty DataValue, so choosing it stores an empty string as the
            // report language.
            ValueListItem listItem = new ValueListItem
            {
                DisplayText = Constants.SpaceSeparator + Resources.RS_WieProgrammsprache + Constants.ClosingParentheses,
                DataValue = string.Empty
            };
            valueList.ValueListItems.Add(listItem);
            foreach (ILanguage curLanguage in ProgramManagement.Language.ReportLanguages)
            {
                listItem = new ValueListItem
                {
                    DisplayText = curLanguage.LanguageName,
                    DataValue = curLanguage.LanguageTag
                };
                valueList.ValueListItems.Add(listItem);
            }

            this.possibleLanguages = valueList;
        }
    }
}
