/*
 * Adds FluentValidation rules for the generator view model to the base product rules. Each value
 * is checked in the scale the view model shows, so the power limits of 1 to 1000000 apply to the
 * figures after division by 1000.
 */
using FluentValidation;
using System.Linq.Expressions;

namespace BravoMex.PV.Models.ViewModels
{
	public class ProductGeneratorViewModelValidator<TViewModel, TDbEntry> : ProductBaseViewModelValidator<TViewModel, TDbEntry>
		where TViewModel : ProductGeneratorViewModel<TDbEntry>
		where TDbEntry : ProductsGenerator, new()
	{
		public ProductGeneratorViewModelValidator()
		{
			RuleFor(viewModel => viewModel.AC_RatedVoltage).InclusiveBetween(1, 1000);
			RuleFor(viewModel => viewModel.AC_RatedCurrent).InclusiveBetween(1, 1000);
			RuleFor(viewModel => viewModel.AC_RatedPower).InclusiveBetween(1, 1000000);
			// This cross-field rule keeps rated power at or below AC_MaxPower. AC_MaxPower's
			// setter validates rated power again, so edits to either field update the result.
			RuleFor(viewModel => viewModel.AC_RatedPower).AlsavexLessThanOrEqualTo(viewModel => viewModel.AC_MaxPower);
			RuleFor(viewModel => viewModel.AC_MaxPower).InclusiveBetween(1, 1000000);
			RuleFor(viewModel => viewModel.NumberOfPhases).InclusiveBetween(1, 3);

			// Only the first fuel value has no upper limit.
			RuleFor(viewModel => viewModel.FuelConsumptionAt0).GreaterThanOrEqualTo(0);
			RuleFor(viewModel => viewModel.FuelConsumptionAt25).InclusiveBetween(0, 1000);
			RuleFor(viewModel => viewModel.FuelConsumptionAt50).InclusiveBetween(0, 1000);
			RuleFor(viewModel => viewModel.FuelConsumptionAt75).InclusiveBetween(0, 1000);
			RuleFor(viewModel => viewModel.FuelConsumptionAt100).InclusiveBetween(0, 1000);
		}
	}
}
