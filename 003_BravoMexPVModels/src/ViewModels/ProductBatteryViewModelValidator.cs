/*
 * Registers FluentValidation rules for battery product view models on top of the base product
 * validator. It adds fixed range checks per field and cross-field Alsavex comparisons that link
 * each life-cycle count and capacity value to its neighbours.
 */
using FluentValidation;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.ViewModels
{
    public class ProductBatteryViewModelValidator<TViewModel, TDbEntry> : ProductBaseViewModelValidator<TViewModel, TDbEntry>
        where TViewModel : ProductBatteryViewModel<TDbEntry>
        where TDbEntry : ProductsBattery, new()
    {
        /// <summary>
        /// The base constructor runs first, so any rules it registers come before these.
        /// </summary>
        public ProductBatteryViewModelValidator()
		{
			RuleFor(x => x.BatteryType)
				.IsInEnum();

			// InclusiveBetween accepts both bounds: 1 and 500 pass, 0 and 501 fail.
			RuleFor(x => x.NumberOfCellsSerie)
				.InclusiveBetween(1, 500);
			
			RuleFor(x => x.NumberOfCellsParallel)
				.InclusiveBetween(1, 50);

			RuleFor(x => x.Selfdischarge)
				.InclusiveBetween(0.05, 10);

			RuleFor(x => x.InternalResistance)
				.InclusiveBetween(0.01, 100);

			RuleFor(x => x.RatedVoltage)
				.InclusiveBetween(1, 5);

			RuleFor(x => x.LifeCycles20)
				.InclusiveBetween(1, 99999);

			// Each later life-cycle field is also compared with the one before it: 40 with 20, 60
			// with 40, and 80 with 60.
			RuleFor(x => x.LifeCycles40)
				.InclusiveBetween(1, 99999)
				.AlsavexLessThan(y => y.LifeCycles20);

			RuleFor(x => x.LifeCycles60)
				.InclusiveBetween(1, 99999)
				.AlsavexLessThan(y => y.LifeCycles40);

			RuleFor(x => x.LifeCycles80)
				.InclusiveBetween(1, 99999)
				.AlsavexLessThan(y => y.LifeCycles60);

			RuleFor(x => x.Length)
				.InclusiveBetween(10, 10000);

			RuleFor(x => x.Width)
				.InclusiveBetween(10, 10000);

			RuleFor(x => x.Height)
				.InclusiveBetween(10, 10000);

			RuleFor(x => x.Weight)
				.InclusiveBetween(0.1, 10000);

			// Only this first capacity has a fixed floor of zero. Every other capacity is bound
			// only by its neighbours.
			RuleFor(x => x.CapacityAt0167)
				.GreaterThanOrEqualTo(0)
				.AlsavexLessThanOrEqualTo(x => x.CapacityAt05);

			RuleFor(x => x.CapacityAt05)
				.AlsavexGreaterThanOrEqualTo(x => x.CapacityAt0167)
				.AlsavexLessThanOrEqualTo(x => x.CapacityAt1);

			RuleFor(x => x.CapacityAt1)
				.AlsavexGreaterThanOrEqualTo(x => x.CapacityAt05)
				.AlsavexLessThanOrEqualTo(x => x.CapacityAt5);

			RuleFor(x => x.CapacityAt5)
				.AlsavexGreaterThanOrEqualTo(x => x.CapacityAt1)
				.AlsavexLessThanOrEqualTo(x => x.CapacityAt10);

			RuleFor(x => x.CapacityAt10)
				.AlsavexGreaterThanOrEqualTo(x => x.CapacityAt5)
				.AlsavexLessThanOrEqualTo(x => x.CapacityAt100);

			RuleFor(x => x.CapacityAt100)
				.AlsavexGreaterThanOrEqualTo(x => x.CapacityAt10);
		}
    }
}
