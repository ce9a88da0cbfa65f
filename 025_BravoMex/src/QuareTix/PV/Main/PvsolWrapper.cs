/*
 * Bridges .NET code to the native calculation DLL through the static PvsolDllWrapper. Each method
 * turns a path from ProgramManagement.Paths, or a caller argument, into a StringBuilder buffer and
 * passes it on. InitializeDll passes the help file and the current UI language. The other methods
 * start the economy calculation with or without its dialog, show the roof dialog, export the roof
 * as an image, and set the module limit and the unit system. Only ShowEconomyDialog catches
 * exceptions; it logs them and returns -1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using QuareTix.Common.Logger;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;

namespace QuareTix.PV.Main
{
    public class PvsolWrapper
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CalculateEconomy()
        {
            PvsolDllWrapper pvsolDll = new PvsolDllWrapper();
            // Runs the economy calculation on the economy zip without a GUI and returns the DLL's
            // result unchanged.
            return pvsolDll.Call_StartEconomyCalculation_NET_OhneGui(ToStringBuilder(ProgramManagement.Paths.EconomyZipPath));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeDll()
        {
            PvsolDllWrapper.SetHelpFile(ToStringBuilder(ProgramManagement.Paths.HelpPath));
            var currentLanguage = Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName;
            // The three-letter name "CHT" is matched without regard to case and sent as "CHS". Any
            // other name passes through unchanged, so German gives "deu".
            if (currentLanguage.Equals("CHT", StringComparison.OrdinalIgnoreCase))
            {
                currentLanguage = "CHS";
            }
            PvsolDllWrapper.SetLanguage_NET(new System.Text.StringBuilder(currentLanguage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RoofPicture(string imageFilename)
        {
            // The roof temp path comes first as the source and imageFilename second as the output
            // file.
            PvsolDllWrapper.Export2dRoofAsBmp(ToStringBuilder(ProgramManagement.Paths.RoofTempPath),
                ToStringBuilder(imageFilename));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMaxAnzahlModule(int maxAnzahl)
        {
            PvsolDllWrapper.SetMaxCountPVModules(maxAnzahl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUnitSystem(int system)
        {
            PvsolDllWrapper.SetPhysUnitsSet(system);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShowEconomyDialog()
        {
            try
            {
                // Passes the economy zip, the project XML file and the additional user directory,
                // in that order.
                return PvsolDllWrapper.StartEconomyCalculation_NET(ToStringBuilder(ProgramManagement.Paths.EconomyZipPath),
                    ToStringBuilder(ProgramManagement.Paths.ProjectXmlFilePath),
                    ToStringBuilder(ProgramManagement.Paths.AdditionalUserDir));
            }
            catch (Exception ex)
            {
                IAlsavexLogger log = AlsavexLoggingConfiguration.GetLogger<PvsolWrapper>();
                log.Error("Couldn't display Economy Dialog.", ex); ;
            }
            // Reached only after an exception has been logged, so -1 tells callers the dialog
            // failed.
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShowRoofDialog()
        {
            bool success = PvsolDllWrapper.ShowRoofDialog(ToStringBuilder(ProgramManagement.Paths.RoofTempPath));
            return success;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private StringBuilder ToStringBuilder(string s)
        {
            // Copies the string into a new builder with an initial capacity of 1000 characters. A
            // longer string still fits, because the capacity grows to the string's length.
            return new StringBuilder(s, 1000);
        }

        #endregion
    }
}
