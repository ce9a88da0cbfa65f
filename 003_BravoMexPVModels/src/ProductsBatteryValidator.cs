/*
 * Declares FluentValidation rules for a battery product. They cover an enum check on the battery
 * type, inclusive numeric ranges for cell counts, electrical values, cycle counts, dimensions and
 * weight, and cross-field comparisons that tie each life-cycle count and each capacity value to
 * its neighbour. All rules are registered in the constructor and each is checked on its own, so
 * one object can report several failures.
 */
using FluentValidation;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{

    /// <summary>
    /// validator class for the battery model
    /// </summary>
    public class ProductsBatteryValidator : ProductsBaseValidator<ProductsBattery>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductsBatteryValidator" /> class.
        /// </summary>
        public ProductsBatteryValidator()
        {
            // Rejects any value that is not a defined member of BatteryType.
            RuleFor(x => x.BatteryType)
                .IsInEnum<ProductsBattery, BatteryType>();

            // InclusiveBetween accepts both bounds: 1 and 500 pass, but 0 or 501 fail.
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

            // Each life-cycle count also gets a range check and is compared with the count
            // declared just before it, chaining 40 to 20, 60 to 40 and 80 to 60.
            RuleFor(x => x.LifeCycles40)
                .InclusiveBetween(1, 99999)
                .AlsavexLessThan(x => x.LifeCycles20);
            RuleFor(x => x.LifeCycles60)
                .InclusiveBetween(1, 99999)
                .AlsavexLessThan(x => x.LifeCycles40);
            RuleFor(x => x.LifeCycles80)
                .InclusiveBetween(1, 99999)
                .AlsavexLessThan(x => x.LifeCycles60);

            RuleFor(x => x.Length)
                .InclusiveBetween(10, 10000);

            RuleFor(x => x.Width)
                .InclusiveBetween(10, 10000);

            RuleFor(x => x.Height)
                .InclusiveBetween(10, 10000);

            RuleFor(x => x.Weight)
                .InclusiveBetween(0.1, 10000);


            // Only this first capacity has a lower bound of zero. The others are bounded only by
            // their neighbours.
            RuleFor(x => x.CapacityAt0167)
                .GreaterThanOrEqualTo(0)
                .AlsavexLessThanOrEqualTo(x => x.CapacityAt05);
            // A property may have several RuleFor declarations, and each is evaluated separately.
            // Every adjacent capacity pair is checked from both sides, so one bad value can fail
            // rules on two properties.
            RuleFor(x => x.CapacityAt05)
                .AlsavexGreaterThanOrEqualTo(x => x.CapacityAt0167);
            RuleFor(x => x.CapacityAt05)
                .AlsavexLessThanOrEqualTo(x => x.CapacityAt1);
            RuleFor(x => x.CapacityAt1)
                .AlsavexGreaterThanOrEqualTo(x => x.CapacityAt05);
            RuleFor(x => x.CapacityAt1)
                .AlsavexLessThanOrEqualTo(x => x.CapacityAt5);
            RuleFor(x => x.CapacityAt5)
                .AlsavexGreaterThanOrEqualTo(x => x.CapacityAt1);
            RuleFor(x => x.CapacityAt5)
                .AlsavexLessThanOrEqualTo(x => x.CapacityAt10);
            RuleFor(x => x.CapacityAt10)
                .AlsavexGreaterThanOrEqualTo(x => x.CapacityAt5);
            RuleFor(x => x.CapacityAt10)
                .AlsavexLessThanOrEqualTo(x => x.CapacityAt100);
            RuleFor(x => x.CapacityAt100)
                .AlsavexGreaterThanOrEqualTo(x => x.CapacityAt10);

        }


    }

}
