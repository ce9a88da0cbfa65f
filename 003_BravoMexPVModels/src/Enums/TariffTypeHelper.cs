/*
 * Maps the three tariff classes to their TariffType value and gets a tariff type's name from its
 * display name. The class is taken from the passed object or, if no object is passed, from the
 * generic type.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models.Enums
{
    public static class TariffTypeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TariffType GetTariffType<T>(T obj = null) where T : class
        {
            // When an object is passed, its runtime type decides the result, so a base-typed
            // variable holding a DemandTariff gives Demand.
            var type = obj == null ? typeof(T) : obj.GetType();

            if (type == typeof(ProductionTariff)) return TariffType.Production;
            if (type == typeof(NetMeteringTariff)) return TariffType.NetMetering;
            if (type == typeof(DemandTariff)) return TariffType.Demand;

            // The message names typeof(T), which is the static type. When an object is passed,
            // this can differ from the runtime type given as the actual value.
            throw new ArgumentOutOfRangeException(nameof(type), type, @"Unknown Type: " + typeof(T).Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetName(TariffType tariffType) => tariffType.GetDisplayName();
    }
}
