/*
 * Maps between ProductType values, their display names and the concrete product classes. GetName
 * and GetProductFromProductType go from an enum value to a name or a class, and GetProductType
 * goes from a class back to the enum value. GetEnumValuesOrdered uses GetName as its sort key.
 * Because of that, all three mappings must cover the same values, and a new ProductType needs a
 * case in each.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.PV.Models.Enums
{
    public static class ProductTypeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetName(ProductType productType)
        {
            // Each value is named after the plural name of a matching DbEntryType. For example,
            // Batteries uses DbEntryType.Battery.
            switch (productType)
            {
                case ProductType.Batteries: return DbEntryTypeHelper.GetNamePlural(DbEntryType.Battery);
                case ProductType.BatterySystemsGridConnected: return DbEntryTypeHelper.GetNamePlural(DbEntryType.BatterySystemGridConnected);
                case ProductType.BatteryInverterStandAlone: return DbEntryTypeHelper.GetNamePlural(DbEntryType.BatteryInverterStandAlone);
                case ProductType.ElectricVehicles: return DbEntryTypeHelper.GetNamePlural(DbEntryType.ElectricVehicle);
                case ProductType.Generators: return DbEntryTypeHelper.GetNamePlural(DbEntryType.Generator);
                case ProductType.Inverter: return DbEntryTypeHelper.GetNamePlural(DbEntryType.Inverter);
                case ProductType.PowerOptimizer: return DbEntryTypeHelper.GetNamePlural(DbEntryType.PowerOptimizer);
                case ProductType.PvModules: return DbEntryTypeHelper.GetNamePlural(DbEntryType.PvModule);

                // An unmapped value throws here, and it also throws during enumeration of
                // GetEnumValuesOrdered.
                default: throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProductType GetProductType<T>(T obj = null) where T : class
        {
            // When no object is passed, the generic type is used, so
            // GetProductType<ProductsBattery>() gives Batteries. When an object is passed, its
            // runtime type wins: a ProductsBase variable holding a ProductsPVModule gives
            // PvModules.
            var type = obj == null ? typeof(T) : obj.GetType();

            // IsSubclassOf is false for ProductsBase itself, so the base class and any unrelated
            // type are rejected here.
            if (!type.IsSubclassOf(typeof(ProductsBase)))
                throw new ArgumentOutOfRangeException(nameof(type), type, null);

            // These checks compare exact types. A subclass of ProductsBattery passes the subclass
            // check above but matches none of them, so it reaches the throw below.
            if (type == typeof(ProductsBattery)) return ProductType.Batteries;
            if (type == typeof(ProductsBatteryInverterOffgrid)) return ProductType.BatteryInverterStandAlone;
            if (type == typeof(ProductsBatterySystemOngrid)) return ProductType.BatterySystemsGridConnected;
            if (type == typeof(ProductsCarAndStation)) return ProductType.ElectricVehicles;
            if (type == typeof(ProductsGenerator)) return ProductType.Generators;
            if (type == typeof(ProductsPVInverter)) return ProductType.Inverter;
            if (type == typeof(ProductsPVModule)) return ProductType.PvModules;
            if (type == typeof(ProductsPowerOptimizer)) return ProductType.PowerOptimizer;

            throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetProductFromProductType(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Batteries: return typeof(ProductsBattery);
                case ProductType.BatterySystemsGridConnected: return typeof(ProductsBatterySystemOngrid);
                case ProductType.BatteryInverterStandAlone: return typeof(ProductsBatteryInverterOffgrid);
                case ProductType.ElectricVehicles: return typeof(ProductsCarAndStation);
                case ProductType.Generators: return typeof(ProductsGenerator);
                case ProductType.Inverter: return typeof(ProductsPVInverter);
                case ProductType.PowerOptimizer: return typeof(ProductsPowerOptimizer);
                case ProductType.PvModules: return typeof(ProductsPVModule);

                default: throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
            }
        }

        /// <summary>
        /// The values are sorted by display name, not by numeric value. OrderBy is deferred, so
        /// GetName runs only when the result is enumerated, and any exception for an unmapped value
        /// appears then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IOrderedEnumerable<ProductType> GetEnumValuesOrdered() =>
            ((ProductType[]) Enum.GetValues(typeof(ProductType))).OrderBy(GetName);
    }
}
