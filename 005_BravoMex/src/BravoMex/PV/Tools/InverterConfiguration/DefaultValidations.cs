/*
 * Decides which validators check an inverter layout and turns their per-MPP-tracker results into a
 * list of user messages. ValidationFactory builds either the standard validators or their
 * optimizer variants, depending on the inverter and its module areas. ValidationMPPList holds one
 * tracker validator per MPP. Its ErrorStrings first computes two list-wide flags and stores them
 * on the result. It then walks the trackers in list order and appends messages, and those two
 * flags decide which groups of checks run at all. MeldungenOptimizer adds the power-optimizer
 * messages for one tracker and is also reachable statically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using Properties = BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class ValidationFactory
    {
        /// <summary>
        /// The optimizer validator is chosen only for a ZalbeRa inverter that either carries an
        /// optimizer product or has optimizers on all areas; GetValidationWr and
        /// GetValidationMPPList use the same condition and must stay in step.
        /// </summary>
        public static ValidationMppTracker GetMPPTrackerValidation(WrModel wrModel, MPPTrackerConfiguration anMPP, ModuleAreaList areas, ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            if (wrModel.IsHerstellerZalbeRa && (wrModel.WithPowerOptimizerProduct || areas.HasAllZalbeRaOptimizer))
                return new InverterValidation.OptimizerMppTracker(wrModel, anMPP, areas, model, pruefstellenResultsDTO);
            else
                return new ValidationMppTracker(wrModel, anMPP, areas, model, pruefstellenResultsDTO);
        }

        /// <summary>
        /// Returns the validator for the whole inverter. The optimizer branch uses the same
        /// condition as GetMPPTrackerValidation, so both kinds of validator come from the same
        /// family.
        /// </summary>
        public static ValidationWr GetValidationWr(WrModel wrModel,  ModuleAreaList areas, ProjectModel model)
        {
            if (wrModel.IsHerstellerZalbeRa && (wrModel.WithPowerOptimizerProduct || areas.HasAllZalbeRaOptimizer))
                return new InverterLimitValidation.InverterLimitValidator(wrModel, areas, model);
            else
                return new ValidationWr(wrModel, areas, model);
        }

        /// <summary>
        /// Both results are empty lists. The caller fills them with tracker validators, and the
        /// ZalbeRa variant can override the virtual members below.
        /// </summary>
        public static ValidationMPPList GetValidationMPPList(WrModel wrModel, ModuleAreaList areas)
        {
            if (wrModel.IsHerstellerZalbeRa && (wrModel.WithPowerOptimizerProduct || areas.HasAllZalbeRaOptimizer))
                return new ValidationMPPListZalbeRa();
            else
                return new ValidationMPPList();
        }
    }

    /// <summary>
    /// Each element validates one MPP tracker of the same inverter. The element order decides the
    /// order of the messages in ErrorStrings.
    /// </summary>
    public class ValidationMPPList : List<ValidationMppTracker>
    {
        /// <summary>
        /// True as soon as one tracker fails both the absolute maximum and the absolute minimum
        /// series check while its first string has a nonzero series count. A tracker with 0 modules
        /// in series never sets it. The loop stops at the first hit.
        /// </summary>
        protected virtual bool KeineModulAnzahlInReiheMoeglich
        {
            get
            {
                bool keineModulanzahlInReiheMoeglich = false;
                foreach (var mppValid in this)
                {
                    //Absoltule Grenzen
                    if (!(mppValid.AbsMaxReiheValid().Item1 || mppValid.AbsMinReiheValid().Item1) && mppValid.MPP.Data.Strings[0].Data.NumberInSeries != 0)
                    {
                        keineModulanzahlInReiheMoeglich = true;
                        break;
                    }
                }
                return keineModulanzahlInReiheMoeglich;
            }
        }

        /// <summary>
        /// True as soon as any tracker reports KeineStringsValid. Trackers after the first hit are
        /// not asked.
        /// </summary>
        protected virtual bool KeineStraengeMoeglich
        {
            get
            {
                bool keineStraengeMoeglich = false;
                foreach (var mppValid in this)
                {
                    if (mppValid.KeineStringsValid())
                    {
                        keineStraengeMoeglich = true;
                        break;
                    }
                }
                return keineStraengeMoeglich;
            }
        }

        /// <summary>
        /// Erstellung der Fehlermeldung für die einzelnen MPP's
        /// </summary>
        /// <returns>Fehler-Meldungsliste für die MPP's</returns>
        public virtual MppErrors ErrorStrings()
        {
            MppErrors result = new MppErrors();

            // Both flags are computed once, before the loop, so every tracker is judged against
            // the same list-wide state. The caller can also read them on the returned MppErrors.
            result.KeineModulanzahlInReiheMoeglich = KeineModulAnzahlInReiheMoeglich;
            result.KeineStraengeMoeglich = KeineStraengeMoeglich;

            foreach (var mppValid in this)
            {
                string mppBez = mppValid.MPP.MPPBezeichner;

                // If no series count is possible on any tracker, the voltage messages are skipped
                // for all trackers.
                if (!result.KeineModulanzahlInReiheMoeglich)
                {
                    // The four checks below share text, gesVal and pruefval, and each later
                    // failure overwrites the earlier ones. So at most one of these messages is
                    // added, with this priority: unequal currents, then unequal string voltages,
                    // then minimum voltage, then maximum MPP voltage. For example, if the maximum
                    // voltage is exceeded and the currents are unequal, only the current message
                    // appears, with the current values.
                    double pruefval = Math.Round(mppValid.GetUMPPMaxPruef, 1);
                    string text = "";
                    double gesVal = 0;
                    if (!mppValid.AbsMaxUMPPValid())
                    {
                        text = Properties.Resources.MaxMPPSpannungUeberschritten;
                        gesVal = mppValid.GetDefaultGrenze().AbsMaxSpannung.Item1;
                    }

                    // The minimum check only counts when the rounded maximum test voltage is
                    // nonzero. A pruefval of 0 suppresses this message.
                    if (!mppValid.AbsMinSpannungValid(mppValid.GetUMinPruef) && pruefval != 0)
                    {
                        text = Properties.Resources.MinMPPSpannungUnterschritten;
                        gesVal = mppValid.GetDefaultGrenze().AbsMinSpannung;
                        pruefval = Math.Round(mppValid.GetUMinPruef, 1);
                    }

                    var spgVal = mppValid.IsSpannungProStrangGleich(true, true);
                    if (!spgVal.Item1)
                    {
                        text = Properties.Resources.RS_MPP_Spannungen_der_Stränge_sind_unterschiedlich;
                        gesVal = Math.Round(spgVal.Item2,1);
                        pruefval = Math.Round(spgVal.Item3,1);
                    }

                    var isVal = mppValid.IsStromImSubstrangGleich(true, true);
                    if (!isVal.Item1)
                    {
                        text = Properties.Resources.RS_MPP_Ströme_innerhalb_der_Stränge_sind_unterschiedlich;
                        gesVal = Math.Round(isVal.Item2, 1);
                        pruefval = Math.Round(isVal.Item3, 1);
                    }

                    if (text != "")
                    {
                        MppError eintragDto = new MppError(mppBez);
                        // Placeholder {0} takes the limit or reference value, and {1} takes the
                        // tested value.
                        eintragDto.Text = string.Format(text, gesVal, pruefval);
                        result.Add(eintragDto);
                    }

                    // The open-circuit check stands apart from the single message above. It is
                    // added as a Warning even when a voltage message was already added for this
                    // tracker.
                    if (!mppValid.AbsMaxULeerValid())
                    {
                        text = Properties.Resources.MaxLeerlaufSpannungUeberschritten;
                        gesVal = mppValid.GetDefaultGrenze().AbsMaxSpannung.Item2;
                        pruefval = Math.Round(mppValid.GetULeerPruef, 1);
                        result.Add(new MppError(mppBez) { Text = string.Format(text, gesVal, pruefval), ErrorType = Models.OldModels.ErrorType.Warning });
                       
                    }
                }

                // Optimizer messages run only when every tracker can take strings.
                if (!result.KeineStraengeMoeglich)
                {
                    MeldungenOptimizer(mppValid, mppBez, result);
                }

                // Runs whatever the two flags are. It is reported as a Warning, with the tested
                // current rounded to 2 decimals.
                if (!mppValid.MaxShortCircuitCurrentValid())
                {
                    double value = mppValid.GetDefaultGrenze().AbsMaxShortCircuitCurrent;
                    double pruefVal = Math.Round(mppValid.GetSTCStromIsc, 2);

                    MppError eintragDto = new MppError(mppBez);
                    eintragDto.Text = string.Format(Properties.Resources.RS_MaxKurzschlussStromUeberschritten, value, pruefVal);
                    eintragDto.ErrorType = Models.OldModels.ErrorType.Warning;
                    result.Add(eintragDto);
                }

                if (!mppValid.AbsMaxStromValid())
                {
                    // The limit comes from CalculateMaxStrom(true, true) and is inserted
                    // unrounded. Only the tested current is rounded.
                    double value = mppValid.GetDefaultGrenze().CalculateMaxStrom(true, true);
                    double pruefVal = Math.Round(mppValid.GetSTCStrom, 2);

                    MppError eintragDto = new MppError(mppBez);
                    eintragDto.Text = string.Format(Properties.Resources.RS_MaxStromUeberschritten, value, pruefVal);

                    result.Add(eintragDto);
                }

                // No ErrorType is set here, so the message keeps the constructor's default Error.
                if (!result.KeineStraengeMoeglich &&  mppValid.AuslegungsregelAktiv())
                {
                    MppError eintragDto = new MppError(mppBez);
                    eintragDto.Text = Properties.Resources.RS_SpezielleAuslegungsregelWarnung;

                    result.Add(eintragDto);
                }


                if (mppValid.LeistungNotValid())
                {
                    // The limit is divided by 1000 to match the kW value from GetSTCPowerInKW. For
                    // example, 12500 becomes 12.5. The manufacturer hint is joined to the message
                    // on a new line.
                    double value = Math.Round(mppValid.GetDefaultGrenze().AbsMaxPowerProMpp / 1000d, 1);
                    double pruefVal = Math.Round(mppValid.GetSTCPowerInKW, 1);

                    MppError eintragDto = new MppError(mppBez);
                    eintragDto.Text = string.Format(Properties.Resources.RS_MaxLeistungMPPUeberschritten, value, pruefVal) +
                        "\n" + Properties.Resources.RS_BittePruefenSieDieHerstellerVorgaben;
                    eintragDto.ErrorType = Models.OldModels.ErrorType.Error;
                    result.Add(eintragDto);
                }
            }

            return result;
        }

        /// <summary>
        /// Public and static, so it can run for any tracker validator. It appends only to result
        /// and never clears it.
        /// </summary>
        public static void MeldungenOptimizer(ValidationMppTracker mymppValid, string mppBez, MppErrors result)
        {
            // Without any optimizer in the strings, only ZalbeRa inverters get a note, and none
            // of the optimizer checks below run.
            if (!mymppValid.MPP.Data.Strings.HasAnyPowerOptimizerInStrings)
            {
                if (mymppValid.WrModel.IsHerstellerZalbeRa)
                {
                    MppError eintragDto = new MppError(mppBez);
                    eintragDto.Text = Properties.Resources.RS_Nicht_alle_Module_sind_mit_Optimizern_ausgestattet__Sie_sollten_die_Verschaltung_vom_Hersteller_des_Optimizers_überprüfen_lassen_;
                    result.Add(eintragDto);
                }
                return;
            }

            // One message is added per string whose first optimizer sits on an area that already
            // has optimizers. Several strings can therefore add the same text more than once.
            foreach (var str in mymppValid.MPP.GetStringsWithSubstrings(false))
            {
                var plst = mymppValid.MPP.Data.Strings.GetFirstPOInString(str);
                // A string without an optimizer returns null and is skipped.
                if (plst != null && mymppValid.ModuleAreaList.Area(plst.Data.ModuleAreaID).HasPowerOptimizer)
                {
                    MppError eintragDto = new MppError(mppBez);
                    eintragDto.Text = Properties.Resources.RS_ValidationMPPList_MeldungenOptimizer_Im_Modul_ist_schon_ein_Leistungsoptimierer_vorhanden__Es_wird_kein_zusätzlicher_Leistungsoptimierer_benötigt_;
                    result.Add(eintragDto);
                }
            }

            // Item2 is the inverter name that goes into the message.
            var isPOallowed = mymppValid.IsAllPOallowed();
            if (!isPOallowed.Item1)
            {
                string wrName = isPOallowed.Item2;

                MppError eintragDto = new MppError(mppBez);
                eintragDto.Text = string.Format(Properties.Resources.RS_Der_Optimizer__0__darf_nur_zusammen_mit_ZalbeRa_Wechselrichtern_eingesetzt_werden, wrName);
                result.Add(eintragDto);
            }

            // For this current check and the voltage and power checks below, Item2 is the
            // optimizer limit and Item3 the tested value. Both are rounded to 1 decimal.
            var isCurTr = mymppValid.IsAllPOCurrentOk();
            if (!isCurTr.Item1)
            {
                double val1 = Math.Round(isCurTr.Item2, 1);
                double val2 = Math.Round(isCurTr.Item3, 1);

                MppError eintragDto = new MppError(mppBez);
                eintragDto.Text = string.Format(Properties.Resources.RS_Maximal_zulässiger_Strom_des_Poweroptimizers_von__0__A_überschritten, val1, val2);
                result.Add(eintragDto);
            }

            var isVolTr = mymppValid.IsAllPOVoltageOK();
            if (!isVolTr.Item1)
            {
                double val1 = Math.Round(isVolTr.Item2, 1);
                double val2 = Math.Round(isVolTr.Item3, 1);

                MppError eintragDto = new MppError(mppBez);
                eintragDto.Text = string.Format(Properties.Resources.RS_Maximal_zulässige_Spannung_des_Poweroptimizers_von__0__V_überschritten, val1, val2);
                result.Add(eintragDto);
            }

            var plistOK = mymppValid.IsAllPOPowerOK();
            if (!plistOK.Item1)
            {
                double val1 = Math.Round(plistOK.Item2, 1);
                double val2 = Math.Round(plistOK.Item3, 1);

                MppError eintragDto = new MppError(mppBez);
                eintragDto.Text = string.Format(Properties.Resources.RS_Maximale_Leistung_des_Poweroptimizers_von__0__W_überschritten, val1, val2);
                result.Add(eintragDto);
            }

            // True when not all substrings carry an optimizer. It blocks the per-string current
            // check below and triggers the final note.
            var isPONurInStrings = !mymppValid.MPP.Data.Strings.HasPowerOptimizerInAllSubstrings;

            var strList = mymppValid.MPP.GetStringsWithSubstrings(false);

            // The spread checks between modules and between strings run only for inverters that
            // are not ZalbeRa.
            if (!mymppValid.WrModel.IsHerstellerZalbeRa)
            {
                foreach (var str in strList)
                {
                    var plst1 = mymppValid.MPP.Data.Strings.GetFirstPOInString(str);
                    if (plst1 != null && !isPONurInStrings)
                    {
                        var psy = mymppValid.IsStroemeInSubStraengenOK(plst1.ProductPowerOptimizer, false);
                        if (!psy.Item1)
                        {
                            // The ratios are turned into percent, for example 0.05 becomes 5.0.
                            // Note that Item3 fills the first value and Item2 the second. The
                            // string number is its 1-based position from IndexOf.
                            double val1 = Math.Round(psy.Item3 * 100, 1);
                            double val2 = Math.Round(psy.Item2 * 100, 1);

                            MppError eintragDto = new MppError(mppBez);
                            eintragDto.Text = string.Format(Properties.Resources.RS_In_Strang__0__ist_der_maximale_Unterschied_der__Module_in_ihrem_Strom_von__1____überschritten, strList.IndexOf(str) + 1, val1, val2);
                            result.Add(eintragDto);
                        }
                    }
                }

                // Uses only the first entry of the used-optimizer dictionary, in its enumeration
                // order. When no optimizer is counted, the between-string check is skipped.
                var plisdic = mymppValid.MPP.GetUsedPowerOptimizerWithCount(mymppValid.WrModel.Data.Quantity);
                var plst = plisdic.Count > 0 ? plisdic.First().Key : null;
                if (plst != null)
                {
                    var psy = mymppValid.IsStromSpannungZwischenStraengenOK(plst, false);
                    if (!psy.Item1)
                    {
                        double val1 = Math.Round(psy.Item3 * 100, 1);
                        double val2 = Math.Round(psy.Item2 * 100, 1);

                        MppError eintragDto = new MppError(mppBez);
                        eintragDto.Text = string.Format(Properties.Resources.RS_Der_maximale_Leistungsunterschied_zwischen_den_Strängen_von__0____überschritten, val1, val2);
                        result.Add(eintragDto);
                    }
                }

            }

            // This adds the same note as the early return, but here for any manufacturer, and
            // after all the optimizer checks have run.
            if (isPONurInStrings)
            {
                MppError eintragDto = new MppError(mppBez);
                eintragDto.Text =  Properties.Resources.RS_Nicht_alle_Module_sind_mit_Optimizern_ausgestattet__Sie_sollten_die_Verschaltung_vom_Hersteller_des_Optimizers_überprüfen_lassen_;
                result.Add(eintragDto);
            }
        }

    }
}
