/*
 * Declares the session with the Pvsol DLL. Init takes the main form handle and reports an
 * InitPvsolDllErrorCode, and Deinit pairs with it. The remaining calls set language, help path,
 * units and module count, open windows, and export the 2D roof as a bitmap.
 */
using System;
using System.Windows.Forms;

namespace BravoMex.PV.Main.Wow6432
{
    public interface IPvsolDllController
    {
        InitPvsolDllErrorCode Init(IntPtr formMainHandle);

        void Deinit(bool detailedLogging = false);

        void SetLanguage();

        void SetHelpPath(string helpPath);

        int OpenEconomyWindow();

        int CalculateEconomy();

        void Export2dRoofAsBmp(string imageFilename);

        void SetMaxCountPVModules(int maxCount);

        void SetPhysUnitsSet(int system);

        bool ShowRoofDialog();

        void SetOwnerOfUpcomingWindowAndBringItToForeGround(Form ownerForm);
    }
}
