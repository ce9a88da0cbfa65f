using System;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Battery product; sorts by name through IComparable.
    /// </summary>
    public class ProductsBattery : ProductsBase, IComparable
    {
        public BatteryType BatteryType { get; set; }

        // Только когда можно определить
        public double RatedVoltage { get; set; }

        // Только когда можно определить
        public int NumberOfCellsSerie { get; set; }
        public int NumberOfCellsParallel { get; set; }

        public double InternalResistance { get; set; }
        public double Selfdischarge { get; set; }  // Только когда можно определить

        /// <summary>
        /// Cycle counts at 20, 40, 60 and 80 percent depth of discharge.
        /// </summary>
        public double LifeCycles20 { get; set; }   // Кол-во циклов по REA (TR3) при 20% DoD (глубины разряда)
        public double LifeCycles40 { get; set; }   // Кол-во циклов по REA (TR3) при 40% DoD (глубины разряда)
        public double LifeCycles60 { get; set; }   // Кол-во циклов по REA (TR3) при 60% DoD (глубины разряда)
        public double LifeCycles80 { get; set; }   // Кол-во циклов по REA (TR3) при 80% DoD (глубины разряда)

        // Емкость в Ah
        public double CapacityAt0167 { get; set; }
        public double CapacityAt05 { get; set; }
        public double CapacityAt1 { get; set; }
        public double CapacityAt5 { get; set; }

        // Емкость в Ah
        public double CapacityAt10 { get; set; }
        public double CapacityAt100 { get; set; }

        public double Length { get; set; }         // Длина в мм
        public double Width { get; set; }          // Ширина в мм
        public double Height { get; set; }         // Высота в мм
        public double Weight { get; set; }         // Вес в kg

        /// <summary>
        /// Always registers as a battery entry of product type Batteries.
        /// </summary>
        public ProductsBattery() : base(DbEntryType.Battery, ProductType.Batteries)
        {
        }

        public override String ToString()
        {
            // Example: a battery named X at 12 V prints "X (12 V) - " followed by the battery
            // type's display name.
            return $"{ Name } ({ RatedVoltage } V) - { BatteryType.GetDisplayName() }";
        }

        public int CompareTo(object obj)
        {
            if (obj is ProductsBattery)
            {
                // Ordinal rules do not apply; string.Compare uses the current culture, and a null
                // name sorts before any other.
                return string.Compare(this.Name, ((ProductsBattery)obj).Name);
            }
            else
            {
                // Any non-battery object, including null, is compared as if it had an empty name,
                // so a named battery sorts after it.
                return string.Compare(this.Name, string.Empty);
            }
        }
    }
}
