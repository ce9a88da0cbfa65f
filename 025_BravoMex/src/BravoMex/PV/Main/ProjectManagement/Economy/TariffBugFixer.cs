using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using Tariff = BravoMex.PV.Models.Tariff;

namespace BravoMex.PV.Main.ProjectManagement.Economy
{
    /// <summary>
    /// Repairs tariff data that older program versions and imports wrote wrongly, so that the
    /// economy calculation can read it: threshold types, minimum price units and balancing periods
    /// that name no member of their enums, negative versions, HT/NT week day labels that point at
    /// no zone definition, and range values that a bug stored twice.
    /// </summary>
    public class TariffBugFixer
    {
        /// <summary>
        /// The week day labels that CalculateTarifPerHour looks up; label n selects zone definition
        /// row n.
        /// </summary>
        private static readonly string[] WeekDayLabels = { "So", "Mo", "Di", "Mi", "Do", "Fr", "Sa" };

        /// <summary>
        /// The default net-metering tariffs that old versions stored among the demand tariffs.
        /// </summary>
        private static readonly Guid[] OldDefaultNetMeteringTariffs =
        {
            DefaultGuids.NetMeteringTariff_DEU,
            DefaultGuids.NetMeteringTariff_BRA,
            DefaultGuids.NetMeteringTariff_NLD
        };

        public bool CheckIfOldDefaultNetMeteringTariffIsUsed(Guid tariffId)
        {
            return OldDefaultNetMeteringTariffs.Contains(tariffId);
        }

        /// <summary>
        /// True if a concept of the tariff holds more range values than distinct ranges, i.e. the
        /// same range was stored more than once.
        /// </summary>
        public bool CheckIfToManyTariffRangeValuesAreInTariff(Tariff tariff)
        {
            return tariff.TariffConcepts != null && tariff.TariffConcepts
                .Where(concept => concept.TariffRangeValues != null)
                .Any(concept => concept.TariffRangeValues.Select(value => value.Key).Distinct().Count() < concept.TariffRangeValues.Count);
        }

        public void EnsureValidThresholdType(Tariff tariff)
        {
            tariff.ThresholdType_1 = ValidThresholdType(tariff.ThresholdType_1);
        }

        public void EnsureValidThresholdType(DemandTariffModel demandTariffModel)
        {
            demandTariffModel.Data.ThresholdType_1 = ValidThresholdType(demandTariffModel.Data.ThresholdType_1);
        }

        public void EnsureValidMinimumPriceUnit(Tariff tariff)
        {
            if (tariff.MinimumPriceUnitId.HasValue && !Enum.IsDefined(typeof(MindestPreisUnit), tariff.MinimumPriceUnitId.Value))
            {
                tariff.MinimumPriceUnitId = (int)MindestPreisUnit.Euro_Jahr;
            }
        }

        public void EnsureValidMinimumPriceUnit(DemandTariffModel demandTariffModel)
        {
            if (!IsMember<MindestPreisUnit>(demandTariffModel.Data.MinimumPriceUnit))
            {
                demandTariffModel.Data.MinimumPriceUnit = MindestPreisUnit.Euro_Jahr.ToString();
            }
        }

        public void EnsureValidPeriodicDuration(Tariff tariff)
        {
            if (!IsMember<BilanzierungsPeriodenDauer>(tariff.PeriodicDuration))
            {
                tariff.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich.ToString();
            }
        }

        public void EnsureValidPeriodicDuration(DemandTariffModel demandTariffModel)
        {
            if (!IsMember<BilanzierungsPeriodenDauer>(demandTariffModel.Data.PeriodicDuration))
            {
                demandTariffModel.Data.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich.ToString();
            }
        }

        public void EnsureValidVersion(DemandTariffModel demandTariffModel)
        {
            demandTariffModel.Data.Version = Math.Max(0, demandTariffModel.Data.Version);
        }

        public void EnsureValidVersion(ProductionTariffModel productionTariffModel)
        {
            productionTariffModel.Data.Version = Math.Max(0, productionTariffModel.Data.Version);
        }

        public void HtNtBugFixes(ref HtNt htNt, Tariff tariff)
        {
            htNt = FixHtNt(htNt);
        }

        public void HtNtBugFixes(ref HtNt htNt, DemandTariffModel demandTariffModel)
        {
            htNt = FixHtNt(htNt);
        }

        /// <summary>
        /// Gives a week day stored as the number of its zone definition (as the tariff form and the
        /// old database write it, "1" = first definition) the label of that row; every other
        /// label that is none of the seven (the default HtNt was made with "workday", "Saturday",
        /// ...) points at the first zone definition.
        /// </summary>
        public void FixIncorrectCreatedHtNtWochentage(List<string> wochentage)
        {
            for (int i = 0; i < wochentage.Count; i++)
            {
                if (!WeekDayLabels.Contains(wochentage[i]))
                {
                    wochentage[i] = int.TryParse(wochentage[i], out int number) && number >= 1 && number <= WeekDayLabels.Length ? WeekDayLabels[number - 1] : WeekDayLabels[0];
                }
            }
        }

        private static HtNt FixHtNt(HtNt htNt)
        {
            if (htNt == null || htNt.TarriffZoneDefList == null || htNt.TarriffZoneDefList.Count == 0)
            {
                htNt = new HtNt();
            }

            if (htNt.WochenTage == null || htNt.WochenTage.Length != WeekDayLabels.Length)
            {
                htNt.WochenTage = Enumerable.Repeat(WeekDayLabels[0], WeekDayLabels.Length).ToArray();
            }

            var wochentage = htNt.WochenTage.ToList();
            new TariffBugFixer().FixIncorrectCreatedHtNtWochentage(wochentage);
            // A label whose zone definition row does not exist falls back to the first row.
            htNt.WochenTage = wochentage
                .Select(label => Array.IndexOf(WeekDayLabels, label) < htNt.TarriffZoneDefList.Count ? label : WeekDayLabels[0])
                .ToArray();
            return htNt;
        }

        private static string ValidThresholdType(string thresholdType)
        {
            return string.IsNullOrEmpty(thresholdType) || IsMember<ThreshholdType>(thresholdType)
                ? thresholdType
                : ThreshholdType.none.ToString();
        }

        private static bool IsMember<TEnum>(string value) where TEnum : struct
        {
            return Enum.TryParse(value, true, out TEnum member) && Enum.IsDefined(typeof(TEnum), member);
        }
    }
}
