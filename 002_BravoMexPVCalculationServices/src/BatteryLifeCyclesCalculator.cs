/*
 * Fills in a battery's allowed charge cycles at 20, 40, 60 and 80 percent DOD from one known
 * value. Calculate(ProductsBattery) maps the battery type enum to a type Guid and an
 * active-material Guid. It takes the product's 60 percent count for closed batteries or its 40
 * percent count otherwise, and marks the other three entries as -1.
 * Calculate(PVBatterieCalculationModel) then takes the first entry that is not -1 as the reference
 * and scales every other entry by ratios of a fitted curve evaluated at each DOD.
 * PrepareLifeCyclesForCalculation builds the same four-entry list from caller values, falling back
 * to an older value where the reference entry is missing.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Services
{
    public class BatteryLifeCyclesCalculator
    {
        /// <summary>
        /// Berechnung der Max. Anzahl der erlaubten Ladezyklen
        /// </summary>
        /// <returns>List<Tuple<DOD,Max. Ladezyklen>></returns>
        public List<Tuple<int, int>> PrepareLifeCyclesForCalculation(double lifeCycles20, double lifeCycles40, double lifeCycles60, double lifeCycles80, double? lifeCyclesOld, bool batteryIsClosed, bool batterIsLiIon)
        {
            // A null old value becomes -1, the same marker used for an unknown cycle count, so
            // falling back to it leaves the entry unknown.
            double oldLifeCyclesValue = lifeCyclesOld == null ? -1 : (double)lifeCyclesOld;
            // Only the entry at the battery's reference depth gets the fallback: 60 for closed
            // batteries, 40 for non-lithium ones that are not closed; lithium batteries keep all
            // four values as passed.
            if (batteryIsClosed)
            {
                lifeCycles60 = lifeCycles60.Equals(-1) ? oldLifeCyclesValue : lifeCycles60;
            }
            else if (!batterIsLiIon)
            {
                lifeCycles40 = lifeCycles40.Equals(-1) ? oldLifeCyclesValue : lifeCycles40;
            }
            // Entries are in ascending DOD order, which Calculate(PVBatterieCalculationModel)
            // relies on because it pairs list position i with factor i from RechneMatlab.
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even.
            var list = new List<Tuple<int, int>> {
                    new Tuple<int, int>(20, Convert.ToInt32(lifeCycles20)),
                    new Tuple<int, int>(40, Convert.ToInt32(lifeCycles40)),
                    new Tuple<int, int>(60, Convert.ToInt32(lifeCycles60)),
                    new Tuple<int, int>(80, Convert.ToInt32(lifeCycles80))
                };
            return list;
        }
        public bool BatteryIsClosed(BravoMex.PV.Models.ProductsBattery productsBattery)
        {
            // Only LeadAcidVentedType maps to Geschlossen, so only that enum value can count as
            // closed, and then only if IsLithium() is false.
            var batteryAktivMaterial = DefaultGuidForBatteryAktivMaterial(productsBattery.BatteryType);

            return BatteryIsClosed(productsBattery, batteryAktivMaterial);
        }

        private bool BatteryIsClosed(BravoMex.PV.Models.ProductsBattery productsBattery, Guid batteryAktivMaterial)
        {
            return !productsBattery.IsLithium()
                        && batteryAktivMaterial.Equals(BravoMex.Infrastructure.Shared.DefaultGuids.Geschlossen);
        }

        public PVBatterieCalculationModel Calculate(BravoMex.PV.Models.ProductsBattery productsBattery)
        {
            // Type and active material both come from the enum; the product's own fields supply
            // only the electrical values and a single cycle count.
            var type = DefaultGuidForBatteryType(productsBattery.BatteryType);
            var batteryAktivMaterial = DefaultGuidForBatteryAktivMaterial(productsBattery.BatteryType);

            double lifeCycles20 = -1;
            double lifeCycles40 = -1;
            double lifeCycles60 = -1;
            double lifeCycles80 = -1;

            // Only one DOD entry is taken from the product: 60 for closed batteries, 40 for all
            // others, lithium included. The other three stay -1 until the scaling step overwrites
            // them.
            if (BatteryIsClosed(productsBattery, batteryAktivMaterial))
            {
                lifeCycles60 = productsBattery.LifeCycles60;
            }
            else
            {
                lifeCycles40 = productsBattery.LifeCycles40;
            }
            var lifeCycles = new List<Tuple<int, int>> {
                    new Tuple<int, int>(20, Convert.ToInt32(lifeCycles20)),
                    new Tuple<int, int>(40, Convert.ToInt32(lifeCycles40)),
                    new Tuple<int, int>(60, Convert.ToInt32(lifeCycles60)),
                    new Tuple<int, int>(80, Convert.ToInt32(lifeCycles80))
                };

            var calculationModel = new PVBatterieCalculationModel()
            {
                InternalResistance = productsBattery.InternalResistance,
                RatedVoltage = productsBattery.RatedVoltage,
                SelfDischarge = productsBattery.Selfdischarge,
                Type  = type,
                AktivMaterial = batteryAktivMaterial,
                LifeCycles = lifeCycles,
            };

            // Hands off to the overload that derives the other three counts; the model returned is
            // the one built here.
            return this.Calculate(calculationModel);
        }

        private Guid DefaultGuidForBatteryType(BravoMex.PV.Models.Enums.BatteryType batteryType)
        {
            // The test looks at the decimal text of the enum's integer value, so any value whose
            // digits begin with 1 (for example 1, 12 or 150) counts as lead-acid, and every other
            // value counts as lithium.
            if (((int)batteryType).ToString().StartsWith("1"))
            {
                return BravoMex.Infrastructure.Shared.DefaultGuids.LeadAcidBattery;
            }
            return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumBattery;
        }

        private Guid DefaultGuidForBatteryAktivMaterial(BravoMex.PV.Models.Enums.BatteryType batteryType)
        {
            switch (batteryType)
            {
                case BravoMex.PV.Models.Enums.BatteryType.LeadAcidVentedType:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.Geschlossen;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LeadAcidEnclosedGel:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.VerschlossenGel;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LeadAcidEnclosedAGM:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.VerschlossenAGM;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumIronPhosphate:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumLiFePO4;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumNickelOxide:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumLiNiO2;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumNickelCobaltOxide:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumLiNiCO;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumNickelCobaltOxideTitanate:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumLiNiCO_T;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumTitanate:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumTitanat;
                    }
                case BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumNickelManganeseCobaltOxideGraphite:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumLiNiMgCO;
                    }
                // Enum values without a case of their own fall back to the LiFePO4 Guid.
                default:
                    {
                        return BravoMex.Infrastructure.Shared.DefaultGuids.LithiumLiFePO4;
                    }
            }
        }

        public PVBatterieCalculationModel Calculate(PVBatterieCalculationModel calculationModel)
        {
            // Finds the first entry whose count is not -1; that entry is the reference the others
            // are scaled from. If every entry is -1, the loop runs out and index is left on the
            // last entry.
            int index = -1;
            foreach (var lifeCycles in calculationModel.LifeCycles)
            {
                index++;
                if (!lifeCycles.Item2.Equals(-1))
                {
                    break;
                }
            }
            var lifeCycleStart = calculationModel.LifeCycles[index];

            // The reference DOD becomes a fraction (40 becomes 0.4), and the model's IsClosed flag
            // picks the fit. For a battery that is not closed, with 1000 cycles at 40, the factors
            // are about 2.21, 1, 0.60 and 0.40, giving roughly 2206, 1000, 598 and 397 cycles.
            var calced = RechneMatlab(Convert.ToDouble(lifeCycleStart.Item1 / 100.0), calculationModel.IsClosed);
            // The reference entry is skipped so its given count stays exact. Every other entry is
            // overwritten in place in the passed model's list, and that same model is returned.
            for (int i = 0; i < calculationModel.LifeCycles.Count; i++)
            {
                if (!i.Equals(index))
                {
                    int k = calculationModel.LifeCycles[i].Item1;
                    calculationModel.LifeCycles[i] = new Tuple<int, int>(k, Convert.ToInt32(calced[i] * lifeCycleStart.Item2));
                }
            }

            return calculationModel;
        }

        private double CalculateRsMatlab(double k)
        {
            //fit = A / (k - B) + C --> A*(k-B)^-1 + C 
            double a = 0.480291464691125;
            double b = 0.000263423365518467;
            double c = -0.204385971124739;

            // With these constants Rs falls from about 2.20 at k = 0.2 to about 1.00 at 0.4, 0.60
            // at 0.6 and 0.40 at 0.8.
            return (a / (k - b) + c);
        }

        private double CalculateRhoMatlab(double k)
        {
            //fit = A / (k - B) + C --> A*(k-B)^-1 + C 
            double a = 0.981813722445235;
            double b = -0.0358684428678876;
            double c = -0.563437225611455;

            // With these constants Rho falls from about 3.60 at k = 0.2 to about 0.61 at k = 0.8.
            return (a / (k - b) + c);
        }

        /// <summary>
        /// Returns factors for DOD 0.2, 0.4, 0.6 and 0.8, always divided by the fit at the
        /// reference k. Closed batteries use the Rho fit for both; others use Rs for both,
        /// so the factor at the reference DOD is exactly 1.
        /// </summary>
        private double[] RechneMatlab(double k, bool isGeschlossen)
        {
            // The four slots match DOD 0.2, 0.4, 0.6 and 0.8, in the same order as the LifeCycles
            // list.
            double[] erg = new double[4];

            if (isGeschlossen)
            {
                for (int i = 0; i < 4; i++)
                {
                    erg[i] = CalculateRhoMatlab(0.2d + 0.2d * i) / CalculateRhoMatlab(k);
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    erg[i] = CalculateRsMatlab(0.2d + 0.2d * i) / CalculateRsMatlab(k);
                }
            }
            return erg;
        }
    }
}
