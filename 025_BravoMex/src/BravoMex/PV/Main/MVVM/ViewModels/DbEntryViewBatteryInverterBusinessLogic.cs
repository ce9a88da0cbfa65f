/*
 * Editor logic for a battery inverter database entry that reuses the eta-curve product base. It
 * only supplies its own view id and the stand-alone battery inverter view settings from the ini.
 */
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewBatteryInverterBusinessLogic : DbEntryViewProductBaseWithEtaCurveBusinessLogic<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>, ProductsBatteryInverterOffgrid>
    {
        #region Konstruktor

        public DbEntryViewBatteryInverterBusinessLogic() : base(PublicViewId.DbEntryViewBatteryInverterWindow)
        {
            // In the designer the constructor returns before reading the global ini settings, so
            // IniViewSettings stays unset.
            if (IsInDesignMode)
                return;

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.BatteryInverterStandAlone];
        }

        #endregion Konstruktor

    }
}
