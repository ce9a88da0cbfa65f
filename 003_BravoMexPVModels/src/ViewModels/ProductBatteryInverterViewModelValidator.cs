/*
 * Declares FluentValidation rules for the battery inverter view model, added after the rules the
 * eta-curve base validator registers in its constructor. Each numeric property gets an inclusive
 * range, and the minimum and rated battery voltages also get a rule tied to Batt_MaxInputVoltage.
 */
using FluentValidation;

namespace BravoMex.PV.Models.ViewModels
{
    public class ProductBatteryInverterViewModelValidator<TViewModel, TDbEntry> : ProductBaseWithEtaCurveViewModelValidator<TViewModel, TDbEntry>
        where TViewModel : ProductBatteryInverterViewModel<TDbEntry>
        where TDbEntry : ProductsBatteryInverterOffgrid, new()
    {
        #region Constructor
        public ProductBatteryInverterViewModelValidator() : base()
        {
            RuleFor(vm => vm.AC_RatedVoltage).InclusiveBetween(1, 1000);
            RuleFor(vm => vm.AC_RatedPower_25C).InclusiveBetween(1, 100000);
            RuleFor(vm => vm.AC_30MinPower).InclusiveBetween(1, 100000);
            RuleFor(vm => vm.AC_60MinPower).InclusiveBetween(1, 100000);
            RuleFor(vm => vm.AC_MaxGenCurrent).InclusiveBetween(1, 1000);
            // InclusiveBetween allows both bounds, so 1 passes and 0 fails; the chained rule reads
            // Batt_MaxInputVoltage from the same view model instance.
            RuleFor(vm => vm.Batt_MinInputVoltage).InclusiveBetween(1, 1000).AlsavexLessThanOrEqualTo(vm => vm.Batt_MaxInputVoltage);
            RuleFor(vm => vm.Batt_MaxInputVoltage).InclusiveBetween(1, 1000);
            RuleFor(vm => vm.Batt_RatedInputVoltage).InclusiveBetween(1, 1000).AlsavexLessThanOrEqualTo(vm => vm.Batt_MaxInputVoltage);
            RuleFor(vm => vm.Batt_MaxCurrent).InclusiveBetween(1, 1000);
            // A lower bound of 1 rejects zero; the default of 21 lies inside 1 to 10000.
            RuleFor(vm => vm.Consumption_WithoutLoad).InclusiveBetween(1, 10000);
            RuleFor(vm => vm.Consumption_Standby).InclusiveBetween(1, 10000);
            RuleFor(vm => vm.MaxNumberParallel1Phase).InclusiveBetween(1, 100);
            RuleFor(vm => vm.MaxNumberParallel2Phase).InclusiveBetween(0, 100);
            RuleFor(vm => vm.MaxNumberParallel3Phase).InclusiveBetween(0, 100);
        }
        #endregion
    }
}
