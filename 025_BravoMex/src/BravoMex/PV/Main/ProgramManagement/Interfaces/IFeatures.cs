/*
 * Exposes feature switches for the program: which languages exist, whether a menu item id is
 * visible, module count limits, system choices, and optional tools such as 3D, horizon, photo
 * plan, meteo generation, CSV export and energy balance.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
	public interface IFeatures
	{
		bool MenuItemVisible(string id);

		bool HasGermanLanguage { get; }
		bool HasEnglishLanguage { get; }
		bool HasFrenchLanguage { get; }
		bool HasSpanishLanguage { get; }
		bool HasItalianLanguage { get; }
		bool HasPolishLanguage { get; }
		bool HasPortugueseLanguage { get; }
		bool HasMaxModuleNumber { get; }
		bool InverterFilterSMA { get; }
		bool LanguageSelection { get; }
		/// <summary>
		/// This list sits beside the seven per-language flags above; the interface itself does not
		/// tie them together.
		/// </summary>
		List<string> Languages { get; }
		int ModuleNumber { get; }
		bool MultipleAreas { get; }
		bool WithMeteoParameter { get; }
		bool WithWeitereParameter { get; }
		bool WithHorizon { get; }
		bool WithPhotoPlan { get; }
		List<string> PvSystems { get; }
		bool ShowButtonStandardTerms { get; }
		bool SystemSelection { get; }
		List<string> VisibleMenuItems { get; }
		bool With3d { get; }
		bool WithBatterieUpdate { get; }
		bool WithBatterieInvUpdate { get; }
		bool WithGeneratorUpdate { get; }
		bool FullMeteoSyn { get; }
		bool GenerateMeteo { get; }
		bool CsvExport { get; }
		bool EnergyBalance { get; }
	}
}
