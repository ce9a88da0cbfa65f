/*
 * FluentValidation rule for a PV module: the efficiency at irradiance G2 must be less than 1.2
 * times the efficiency at 1000. The rule is skipped when StandardPartLoadOperation is set.
 */
using System.Linq.Expressions;
using BravoMex.Infrastructure.Resources.Properties;
using FluentValidation;

namespace BravoMex.PV.Main.MVVM.ViewModels.DbEntries
{
    public class DbEntryViewPvModuleBusinessLogicValidator<TViewModel> : AbstractValidator<TViewModel>
        where TViewModel : DbEntryViewPvModuleBusinessLogic
    {
        public DbEntryViewPvModuleBusinessLogicValidator()
        {
            RuleFor(x => x.RelativeModuleEfficiencyLowLight)
                .Must((a, b) =>
                {
                    // Width times Height scaled by 1e-6; for example, 1000 by 2000 gives 2.
                    var modulAreaM2 = a.Model.ViewModel.Width * a.Model.ViewModel.Height * 1e-6;
                    var umppImpp = a.Model.ViewModel.MPP_Voltage * a.Model.ViewModel.MPP_Current;
                    var umppImpp2 = a.Model.ViewModel.Umpp2 * a.Model.ViewModel.Impp2;

                    // Module area cancels out. For example, with an MPP power of 300, a second
                    // power of 57 and G2 of 200, the result is (57/(2*200))/(300/(2*1000)) =
                    // 0.1425/0.15 = 0.95, which passes.
                    var rel = (umppImpp2 / (modulAreaM2 * a.Model.ViewModel.G2)) / (umppImpp / (modulAreaM2 * 1000));

                    var relativerWirkungsgradSchwachlicht = rel < 1.2;
                    return relativerWirkungsgradSchwachlicht;
                })
                .WithMessage(Resources.RS_RelativerWirkungsgradZuHoch)
                .When(x => !x.Model.ViewModel.StandardPartLoadOperation);

        }
    }
}
