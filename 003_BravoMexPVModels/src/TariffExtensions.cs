/*
 * Derives a tariff's status and kind from its fields. Publish and release state come from whether
 * the timestamps have values, and the type comes from the demand and net-metering flags. A tariff
 * with neither flag counts as feed-in.
 */
using System.Runtime.CompilerServices;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public static class TariffExtensions
    {
        // IsPublished
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPublished(this Tariff tariff)
        {
            return tariff.PublishedAt.HasValue;
        }

        // IsReleased
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsReleased(this Tariff tariff)
        {
            return tariff.ReleasedAt.HasValue;
        }

        // IsFeedInTariff
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFeedInTariff(this Tariff tariff)
        {
            // A tariff is feed-in only when neither IsDemandTariff nor IsNetMetering is set;
            // either flag alone makes it not feed-in.
            return !tariff.IsDemandTariff && !tariff.IsNetMetering;
        }

        // GetTariffTypeString
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTariffTypeString(this Tariff tariff)
        {
            // A non-feed-in tariff without the demand flag gets Netzbezugspreis. When both flags
            // are set, demand wins and the label is Bedarfsstrompreis.
            return tariff.IsFeedInTariff() ? "Einspeisevergütung" : tariff.IsDemandTariff ? "Bedarfsstrompreis" : "Netzbezugspreis";
        }

        // GetTariffStatusString
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTariffStatusString(this Tariff tariff)
        {
            // Published outranks released: a tariff with PublishedAt set reads veröffentlicht even
            // when ReleasedAt is empty.
            return !tariff.IsPublished() ? (!tariff.IsReleased() ? "erfasst" : "freigegeben") : "veröffentlicht";
        }

        // GetTariffType
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TariffType GetTariffType(this Tariff tariff)
        {
            // NetMetering is returned whenever the net-metering flag is set on a non-feed-in tariff;
            // otherwise the tariff maps to Demand.
            return tariff.IsFeedInTariff() ? TariffType.Production : tariff.IsNetMetering ? TariffType.NetMetering : TariffType.Demand;
        }

        // InitDefaultValues
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDefaultValues(this Tariff tariff)
        {
        }
    }
}
