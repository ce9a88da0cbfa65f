/*
 * Returns constants only, so nothing a caller sets or loads changes the answers. The language
 * flags and the Languages list are kept in step by hand: German and English are the flags set to
 * true and the two tags listed.
 */
using System.Collections.Generic;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal
{
    /// <summary>
    /// The feature set of the program: the full edition, with every function and menu item, no
    /// module limit, and the languages the program offers.
    /// </summary>
    internal class Features : IFeatures
    {
        /// <summary>
        /// Ignores the id and returns true for every menu item; VisibleMenuItems is not consulted
        /// and stays empty.
        /// </summary>
        public bool MenuItemVisible(string id) => true;

        public bool HasGermanLanguage => true;
        public bool HasEnglishLanguage => true;
        public bool HasFrenchLanguage => false;
        public bool HasSpanishLanguage => false;
        public bool HasItalianLanguage => false;
        public bool HasPolishLanguage => false;
        public bool HasPortugueseLanguage => false;
        public bool HasMaxModuleNumber => false;
        public bool InverterFilterSMA => false;
        public bool LanguageSelection => true;
        public List<string> Languages { get; } = new List<string> { "de-DE", "en-US" };
        /// <summary>
        /// 0 goes with HasMaxModuleNumber being false, meaning no module limit is set.
        /// </summary>
        public int ModuleNumber => 0;
        public bool MultipleAreas => true;
        public bool WithMeteoParameter => true;
        public bool WithWeitereParameter => true;
        public bool WithHorizon => true;
        public bool WithPhotoPlan => true;
        /// <summary>
        /// Both lists start empty, and nothing in this class fills them.
        /// </summary>
        public List<string> PvSystems { get; } = new List<string>();
        public bool ShowButtonStandardTerms => true;
        public bool SystemSelection => true;
        public List<string> VisibleMenuItems { get; } = new List<string>();
        public bool With3d => true;
        public bool WithBatterieUpdate => true;
        public bool WithBatterieInvUpdate => true;
        public bool WithGeneratorUpdate => true;
        public bool FullMeteoSyn => true;
        public bool GenerateMeteo => true;
        public bool CsvExport => true;
        public bool EnergyBalance => true;
    }
}
