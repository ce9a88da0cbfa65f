/*
 * Validates a battery model against fixed ranges that depend on its type and reports the first
 * problem it finds. Each Check method reads the model given to the constructor and picks its
 * limits by lead-acid or lithium type and by active material. On failure it adds one entry to the
 * caller's dictionary, keyed by a resource string, and returns false. CheckProduct chains the
 * checks with &&, so evaluation stops at the first failure and at most one entry is added per
 * call. CheckCapacities also sorts the model's capacity list in place, and anyone holding the
 * model sees that change.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Calculation.Services
{
    public class PVBatterieVerification
    {
        /// <summary>
        /// The model reference is kept, so changes the caller makes to it after construction are
        /// seen by later checks.
        /// </summary>
        private PVBatterieCalculationModel pvBatterieCalculationModel;

        public PVBatterieVerification(PVBatterieCalculationModel pvBatterieCalculationModel)
        {
            this.pvBatterieCalculationModel = pvBatterieCalculationModel;
        }

        /// <summary>
        /// A model that is neither lead-acid nor lithium returns false without adding an entry, so
        /// not every false has an explanation in the dictionary.
        /// </summary>
        public bool CheckResistance(Dictionary<string, string> errorList)
        {
            if (this.pvBatterieCalculationModel.IsLeadAcidBattery)
            {
                double value = this.pvBatterieCalculationModel.InternalResistance;
                if (value < 0.001)
                {
                    errorList.Add(Resources.RS_BattVerification_Innenwiderstand, Resources.RS_BattVerification_InnenwiderstandZuKlein + " < 0,001");
                    return false;
                }

                if (value > 100)
                {
                    errorList.Add(Resources.RS_BattVerification_Innenwiderstand, Resources.RS_BattVerification_InnenwiderstandZuGross + " > 100");
                    return false;
                }

                return true;
            }
            else if (this.pvBatterieCalculationModel.IsLithiumBattery)
            {
                // The lithium upper limit is 50, raised to 70 for the LiNiO2 and LiNiCO materials.
                int maxValue = 50;

                if (this.pvBatterieCalculationModel.IsLiNiO2 || this.pvBatterieCalculationModel.IsLiNiCO)
                {
                    maxValue = 70;
                }

                double value = this.pvBatterieCalculationModel.InternalResistance;
                if (value < 0.001)
                {
                    errorList.Add(Resources.RS_BattVerification_Innenwiderstand, Resources.RS_BattVerification_InnenwiderstandZuKlein + " < 0,001");
                    return false;
                }

                if (value > maxValue)
                {
                    errorList.Add(Resources.RS_BattVerification_Innenwiderstand, Resources.RS_BattVerification_InnenwiderstandZuGross + " > " + maxValue.ToString() + " mΩ");
                    return false;
                }

                return true;
            }

            return false;
        }

        public bool CheckCellVoltage(Dictionary<string, string> errorList)
        {
            if (this.pvBatterieCalculationModel.IsLeadAcidBattery)
            {
                // The value is rounded to whole volts with the default to-even rule, so 1.5 to 2.5
                // inclusive count as 2 and pass, while 2.6 rounds to 3 and fails.
                if (Math.Abs(Math.Round(this.pvBatterieCalculationModel.RatedVoltage, 0) - 2) > 1e-06)
                {
                    errorList.Add(Resources.RS_BattVerification_Zellspannung, Resources.RS_BattVerification_Zellspannung + " = 2 Volt");
                    return false;
                }

                return true;
            }
            else if (this.pvBatterieCalculationModel.IsLithiumBattery)
            {
                double value = this.pvBatterieCalculationModel.RatedVoltage;
                // If no material flag matches, setValue stays 0, both limits become 0 and any
                // positive voltage fails the upper test. If more than one flag held, the later if
                // would overwrite the earlier value.
                double setValue = 0;

                if (this.pvBatterieCalculationModel.IsLiFePO4)
                {
                    setValue = 3.2;
                }

                if (this.pvBatterieCalculationModel.IsLiNiO2 || this.pvBatterieCalculationModel.IsLiNiCO)
                {
                    setValue = 3.7;
                }

                if (this.pvBatterieCalculationModel.IsLiTitanat)
                {
                    setValue = 2.46;
                }

                if (this.pvBatterieCalculationModel.IsLiNiCO_T)
                {
                    setValue = 2.3;
                }

                if (this.pvBatterieCalculationModel.IsLiNiMgCO)
                {
                    setValue = 3.65;
                }

                // Example for LiFePO4: 3.2 × 1.25 = 4.0 and 3.2 × 0.95 = 3.04, which rounds to
                // 3.0; any value above 4.0 fails.
                double maxValue = Math.Round(setValue * 1.25, 1);
                double minValue = Math.Round(setValue * 0.95, 1);

                if (value > maxValue)
                {
                    errorList.Add(Resources.RS_BattVerification_Zellspannung,
                        Resources.RS_BattVerification_Zellspannung + " > " + maxValue.ToString() + " Volt, " +
                        string.Format(Resources.RS_BattVerification_Zellspannung2, setValue));
                    return false;
                }

                // The lower test uses the unrounded product (3.04 for LiFePO4), while minValue
                // appears only in the message.
                if (value < setValue * 0.95)
                {
                    errorList.Add(Resources.RS_BattVerification_Zellspannung,
                        Resources.RS_BattVerification_Zellspannung + " < " + minValue.ToString() + " Volt, " +
                        string.Format(Resources.RS_BattVerification_Zellspannung2, setValue));
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// The lower limit is 0.1 for both types, and the upper limit is 10 for lead-acid and 5 for
        /// lithium; other types return false with no entry.
        /// </summary>
        public bool CheckSelfDischarge(Dictionary<string, string> errorList)
        {
            if (this.pvBatterieCalculationModel.IsLeadAcidBattery)
            {
                double value = this.pvBatterieCalculationModel.SelfDischarge;
                if (value < 0.1)
                {
                    errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_BattVerification_SelbstentladungZuKlein + " < 0,1");
                    return false;
                }

                if (value > 10)
                {
                    errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_BattVerification_SelbstentladungZuGross + " > 10");
                    return false;
                }

                return true;
            }
            else if (this.pvBatterieCalculationModel.IsLithiumBattery)
            {
                double value = this.pvBatterieCalculationModel.SelfDischarge;
                if (value < 0.1)
                {
                    errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_BattVerification_SelbstentladungZuKlein + " < 0,1");
                    return false;
                }

                if (value > 5)
                {
                    errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_BattVerification_SelbstentladungZuGross + " > 5");
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// The check needs at least two adjacent real counts that strictly decrease, because
        /// hasValue turns true only when a later entry passes the comparison with a predecessor
        /// that is not -1. Example: 5000 then 3000 passes, but a single 5000, or 5000, -1, 3000,
        /// ends with hasValue false and the generic entry.
        /// </summary>
        public bool CheckLifeCyles(Dictionary<string, string> errorList)
        {
            bool hasValue = false;

            for (int index = 0; index < this.pvBatterieCalculationModel.LifeCycles.Count; index++)
            {
                Tuple<int, int> tuple = this.pvBatterieCalculationModel.LifeCycles[index];
                // -1 marks an unused slot and is skipped before the range tests.
                if (tuple.Item2.Equals(-1))
                {
                    continue;
                }

                // Each real count must lie between 1 and 250000.
                if (tuple.Item2 <= 0)
                {
                    errorList.Add(Resources.RS_Die_Enladezyklen1, Resources.RS_Die_Enladezyklen1);
                    return false;
                }

                if (tuple.Item2 > 250000)
                {
                    errorList.Add(Resources.RS_Die_Enladezyklen1, Resources.RS_Enladezyklen2);
                    return false;
                }

                if (index != 0)
                {
                    int lastValue = this.pvBatterieCalculationModel.LifeCycles[index - 1].Item2;
                    if (lastValue.Equals(-1))
                    {
                        continue;
                    }

                    // Equal or rising counts fail; only list order decides which entries are
                    // compared.
                    if (tuple.Item2 >= lastValue)
                    {
                        errorList.Add(Resources.RS_Die_Enladezyklen1, Resources.RS_Enladezyklen3);
                        return false;
                    }

                    hasValue = true;
                }
            }

            if (!hasValue)
            {
                errorList.Add(Resources.RS_Die_Enladezyklen1, Resources.RS_Die_Enladezyklen1);
            }

            return hasValue;
        }

        /// <summary>
        /// Only lead-acid batteries can fail here; for any other type every test passes without an
        /// entry and the method returns true after sorting.
        /// </summary>
        public bool CheckCapacities(Dictionary<string, string> errorList)
        {
            // Sorts ascending by Item1 so the neighbour comparisons below see the points in that
            // order; the new order stays on the model.
            this.pvBatterieCalculationModel.DurationCapacities.Sort((t1, t2) => t1.Item1.CompareTo(t2.Item1));

            for (int i = 0; i < this.pvBatterieCalculationModel.DurationCapacities.Count; i++)
            {
                // For lead-acid, capacity must not fall from one point to the next; the forward
                // comparison is only made while i < Count - 2.
                if ((i > 0 && this.pvBatterieCalculationModel.DurationCapacities[i].Item2 < this.pvBatterieCalculationModel.DurationCapacities[i - 1].Item2 && this.pvBatterieCalculationModel.IsLeadAcidBattery) ||
                    (i < this.pvBatterieCalculationModel.DurationCapacities.Count - 2 && this.pvBatterieCalculationModel.DurationCapacities[i].Item2 > this.pvBatterieCalculationModel.DurationCapacities[i + 1].Item2 && this.pvBatterieCalculationModel.IsLeadAcidBattery))
                {
                    errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_BattVerification_KapazitaetenNichtKleiner);
                    return false;
                }

                // For lead-acid, a capacity within 1e-06 of zero is rejected.
                if (Math.Abs(this.pvBatterieCalculationModel.DurationCapacities[i].Item2 - 0) < 1e-06 && this.pvBatterieCalculationModel.IsLeadAcidBattery)
                {
                    errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_DieBatteriekapazitaetenKoennenNicht0Sein);
                    return false;
                }

                if (i > 0)
                {
                    double time1 = this.pvBatterieCalculationModel.DurationCapacities[i - 1].Item1;
                    double time2 = this.pvBatterieCalculationModel.DurationCapacities[i].Item1;

                    // Dividing each capacity by its time gives an average current for that point.
                    double capa1 = this.pvBatterieCalculationModel.DurationCapacities[i - 1].Item2 / time1;
                    double capa2 = this.pvBatterieCalculationModel.DurationCapacities[i].Item2 / time2;

                    // n2 is the exponent n for which time × current^n is equal at both points.
                    // Example: (10, 100) and (20, 110) give currents 10 and 5.5, so n2 = ln 0.5 /
                    // ln 0.55 ≈ 1.159, which passes; (10, 100) and (20, 100) give n2 = 1 and fail.
                    double n2 = (Math.Log(time1 / time2) / Math.Log(capa2 / capa1));
                    // The exponent is only judged when the earlier point's Item1 is above 1, so
                    // pairs starting at 1 or less are never tested.
                    if (time1 > 1)
                    {
                        if (n2 <= 1.005 || n2 > 1.4)
                        {
                            if (this.pvBatterieCalculationModel.IsLeadAcidBattery)
                            {
                                errorList.Add(Resources.RS_BattVerification_Selbstentladung, Resources.RS_BattVerification_KapazitaetsverlaufUngueltig);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Order matters: capacities are sorted only if the resistance check passes. Dictionary.Add
        /// throws if errorList already holds the key of the failing check, so pass a dictionary
        /// without those keys.
        /// </summary>
        public bool CheckProduct(Dictionary<string, string> errorList)
        {
            return this.CheckResistance(errorList) && this.CheckCapacities(errorList) && this.CheckCellVoltage(errorList) && this.CheckSelfDischarge(errorList) && this.CheckLifeCyles(errorList);
        }
    }
}
