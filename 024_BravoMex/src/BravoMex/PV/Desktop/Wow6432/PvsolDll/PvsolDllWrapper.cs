/*
 * Thin instance facade over the calls in PvsolDllNative and Calculation.Services.PvsolDllWrapper,
 * so the IPC handler can hold one object. Most methods pass their arguments through unchanged.
 * SetLanguage remaps one language code, and the economy methods wrap their paths in StringBuilder
 * instances before calling.
 */
using System;
using System.Text;

namespace BravoMex.PV.Desktop.Wow6432.PvsolDll
{
    public class PvsolDllWrapper
    {
        public void SetHelpFile(string helpPath)
        {
            PvsolDllNative.SetHelpFile(helpPath);
        }

        public void SetLanguage(string languageCode)
        {
            // Only "spa", in any letter case, becomes "esp"; every other code passes unchanged. A
            // null code throws NullReferenceException here, before the native call.
            if (languageCode.Equals("spa", StringComparison.OrdinalIgnoreCase))
            {
                languageCode = "esp";
            }

            PvsolDllNative.SetLanguage_NET(languageCode);
        }

        /// <summary>
        /// The paths are the economy file, the project file and the additional user folder.
        /// </summary>
        public int ShowEconomyDialog(string[] paths)
        {
            // Each path gets its own StringBuilder. The array needs at least three elements, and
            // any beyond index 2 are ignored.
            return Calculation.Services.PvsolDllWrapper.StartEconomyCalculation_NET(new StringBuilder(paths[0]), new StringBuilder(paths[1]), new StringBuilder(paths[2]));
        }

        public int CalculateEconomy(string economyZipPath)
        {
            // A fresh Calculation.Services.PvsolDllWrapper instance is created for each call.
            return new Calculation.Services.PvsolDllWrapper().Call_StartEconomyCalculation_NET_OhneGui(new StringBuilder(economyZipPath));
        }

        public void RoofPicture(string roofTempPath, string imageFilename)
        {
            PvsolDllNative.Export2dRoofAsBmp(roofTempPath, imageFilename);
        }

        public void SetMaxAnzahlModule(int maxAnzahl)
        {
            PvsolDllNative.SetMaxCountPVModules(maxAnzahl);
        }

        public void SetUnitSystem(int system)
        {
            PvsolDllNative.SetPhysUnitsSet(system);
        }

        public bool ShowRoofDialog(string roofTempPath, IntPtr ownerWindowHandle)
        {
            return PvsolDllNative.ShowRoofDialog(roofTempPath);
        }
    }
}
