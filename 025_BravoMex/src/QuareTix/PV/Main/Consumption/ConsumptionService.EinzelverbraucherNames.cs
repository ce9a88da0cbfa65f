/*
 * Turns consumer entries into display names: TranslateEinzelverbraucherFromId looks up a Guid
 * among the DefaultGuids entries and returns the matching localized string from Resources, or the
 * caller's name when the Guid is not in the table. The table is kept in the instance field
 * dictDefaultNames. It is built on the first call and reused by every later call on the same
 * service instance. The only ordering effect is that the first call pays for filling the table.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;

namespace QuareTix.PV.Main.Consumption
{
    public partial class ConsumptionService
    {

        /// <summary>
        /// Stays null until the first translation request. After that it holds 53 Guid-to-string
        /// pairs whose strings were read from Resources when the table was built, so later changes
        /// to what those properties return do not show up here.
        /// </summary>
        private Dictionary<System.Guid, string> dictDefaultNames;
        /// <summary>
        /// For a Guid in the table, name is ignored and the resource string is returned. For any
        /// other Guid, name is passed back as is, including null.
        /// </summary>
        public string TranslateEinzelverbraucherFromId(System.Guid id, string name)
        {
            // TryGetValue overwrites this starting value: on a miss the out parameter is set to
            // null. That is why the fallback at the end returns name and not result.
            var result = name;

            // Filled once per instance, so every later call goes straight to the lookup.
            if (dictDefaultNames == null)
            {
                // The field is assigned before the Adds run, and Dictionary.Add throws
                // ArgumentException on a repeated key. If two DefaultGuids values were equal, the
                // first call would throw and leave a partly filled table, which later calls would
                // use without rebuilding.
                dictDefaultNames = new Dictionary<System.Guid, string>();
                dictDefaultNames.Add(DefaultGuids.Kaffeemaschine, Resources.RS_Kaffeemaschine);
                dictDefaultNames.Add(DefaultGuids.ComputerGeringeNutzung, Resources.RS_ComputerGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.ComputerHaeufigeNutzung, Resources.RS_ComputerHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.Geschirrspueler50MitVorspuelen, Resources.RS_Geschirrspueler50mitVorspuelen);
                dictDefaultNames.Add(DefaultGuids.Geschirrspueler50OhneVorspuelen, Resources.RS_Geschirrspueler50ohneVorspuelen);
                dictDefaultNames.Add(DefaultGuids.Geschirrspueler65MitVorspuelen, Resources.RS_Geschirrspueler65mitVorspuelen);
                dictDefaultNames.Add(DefaultGuids.Geschirrspueler65OhneVorspuelen, Resources.RS_Geschirrspueler65ohneVorspuelen);
                dictDefaultNames.Add(DefaultGuids.GeschirrspuelerMitWarmwasseranschluss, Resources.RS_GeschirrspuelerMitWarmwasseranschluss);
                // Lamp entries come in blocks of nine per lamp kind: dark, bright and normal room,
                // each with low, frequent and usual use. The Leuchtstoffroehre and Gluehlampe
                // blocks below follow the same order.
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeDunklerRaumGeringeNutzung, Resources.RS_EnergiesparlampeDunklerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeDunklerRaumHaeufigeNutzung, Resources.RS_EnergiesparlampeDunklerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeDunklerRaumUeblicheNutzung, Resources.RS_EnergiesparlampeDunklerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeHellerRaumGeringeNutzung, Resources.RS_EnergiesparlampeHellerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeHellerRaumHaeufigeNutzung, Resources.RS_EnergiesparlampeHellerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeHellerRaumUeblicheNutzung, Resources.RS_EnergiesparlampeHellerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeNormalerRaumGeringeNutzung, Resources.RS_EnergiesparlampeNormalerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeNormalerRaumHaeufigeNutzung, Resources.RS_EnergiesparlampeNormalerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.EnergiesparlampeNormalerRaumUeblicheNutzung, Resources.RS_EnergiesparlampeNormalerRaumUeblicheNutzung);
                // The outdoor light is a single entry with no room or usage split.
                dictDefaultNames.Add(DefaultGuids.Aussenleuchte, Resources.RS_Aussenleuchte);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreDunklerRaumGeringeNutzung, Resources.RS_LeuchtstoffroehreDunklerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreDunklerRaumHaeufigeNutzung, Resources.RS_LeuchtstoffroehreDunklerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreDunklerRaumUeblicheNutzung, Resources.RS_LeuchtstoffroehreDunklerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreHellerRaumGeringeNutzung, Resources.RS_LeuchtstoffroehreHellerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreHellerRaumHaeufigeNutzung, Resources.RS_LeuchtstoffroehreHellerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreHellerRaumUeblicheNutzung, Resources.RS_LeuchtstoffroehreHellerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreNormalerRaumGeringeNutzung, Resources.RS_LeuchtstoffroehreNormalerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreNormalerRaumHaeufigeNutzung, Resources.RS_LeuchtstoffroehreNormalerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.LeuchtstoffroehreNormalerRaumUeblicheNutzung, Resources.RS_LeuchtstoffroehreNormalerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.Kuehlschrank, Resources.RS_Kuehlschrank);
                dictDefaultNames.Add(DefaultGuids.Gefrierkombination, Resources.RS_Gefrierkombination);
                dictDefaultNames.Add(DefaultGuids.Foen, Resources.RS_Foen);
                dictDefaultNames.Add(DefaultGuids.Wasserkocher, Resources.RS_Wasserkocher);
                dictDefaultNames.Add(DefaultGuids.GluehlampeDunklerRaumGeringeNutzung, Resources.RS_GluehlampeDunklerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeDunklerRaumHaeufigeNutzung, Resources.RS_GluehlampeDunklerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeDunklerRaumUeblicheNutzung, Resources.RS_GluehlampeDunklerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeHellerRaumGeringeNutzung, Resources.RS_GluehlampeHellerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeHellerRaumHaeufigeNutzung, Resources.RS_GluehlampeHellerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeHellerRaumUeblicheNutzung, Resources.RS_GluehlampeHellerRaumUeblicheNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeNormalerRaumGeringeNutzung, Resources.RS_GluehlampeNormalerRaumGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeNormalerRaumHaeufigeNutzung, Resources.RS_GluehlampeNormalerRaumHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.GluehlampeNormalerRaumUeblicheNutzung, Resources.RS_GluehlampeNormalerRaumUeblicheNutzung);
                // Radio, hi-fi and TV each have only a low-use and a frequent-use variant, not the
                // three-level split used for lamps.
                dictDefaultNames.Add(DefaultGuids.RadioGeringeNutzung, Resources.RS_RadioGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.RadioHaeufigeNutzung, Resources.RS_RadioHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.HifiAnlageGeringeNutzung, Resources.RS_HifiAnlageGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.HifiAnlageHaeufigeNutzung, Resources.RS_HifiAnlageHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.FernseherGeringeNutzung, Resources.RS_FernseherGeringeNutzung);
                dictDefaultNames.Add(DefaultGuids.FernseherHaeufigeNutzung, Resources.RS_FernseherHaeufigeNutzung);
                dictDefaultNames.Add(DefaultGuids.Toaster, Resources.RS_Toaster);
                dictDefaultNames.Add(DefaultGuids.Staubsauger, Resources.RS_Staubsauger);
                // Each washing-machine variant has its own Guid and its own resource string, so
                // the number in the name picks a separate entry rather than acting as a parameter.
                dictDefaultNames.Add(DefaultGuids.Waschmaschine30, Resources.RS_Waschmaschine30);
                dictDefaultNames.Add(DefaultGuids.Waschmaschine40, Resources.RS_Waschmaschine40);
                dictDefaultNames.Add(DefaultGuids.Waschmaschine60, Resources.RS_Waschmaschine60);
                dictDefaultNames.Add(DefaultGuids.Waschmaschine90, Resources.RS_Waschmaschine90);
                dictDefaultNames.Add(DefaultGuids.WaschmaschineMitWarmwasseranschluss, Resources.RS_WaschmaschineWarmwasseranschluss);
            }

            // Example: an id equal to DefaultGuids.Toaster with name "My toaster" returns
            // Resources.RS_Toaster, while an id not in the table returns "My toaster" unchanged.
            if (dictDefaultNames.TryGetValue(id, out result))
            {
                return result;
            }

            // Reached only on a miss, when result has been set to null, so the caller's original
            // name is returned instead.
            return name;
        }

    }
}
