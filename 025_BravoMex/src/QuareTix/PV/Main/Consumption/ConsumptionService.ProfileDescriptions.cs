/*
 * Maps a profile Guid to a readable description taken from the shared resource strings, and falls
 * back to a caller-supplied comment when the Guid is unknown. The single method fills the partial
 * class's ProfileDescriptionsDictionary member on its first call, while that member is still null,
 * and every later call only does the lookup. That member is state shared between calls on the same
 * instance: once filled it is reused as is, and nothing here clears or refills it.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Shared;

namespace QuareTix.PV.Main.Consumption
{
   public partial class ConsumptionService
   {
	   /// <summary>
	   /// Returns the description stored for id, or comment unchanged when id is not a key. The
	   /// comment is never combined with the stored text, so a found id hides whatever comment the
	   /// caller passed. For example, passing DefaultGuids.LastProfileG3 yields the RS_Klaeranlagen
	   /// string, while an id not among the keys yields comment itself, which is null if comment
	   /// was null.
	   /// </summary>
	   public string TranslateDescriptionFromId(Guid id, string comment)
	   {
		   // This starting value does not survive, because TryGetValue below always writes its out
		   // parameter.
		   string result = comment;

		   // Lazy fill: the table is built only while the member is null, so the resource strings
		   // and formatted texts are read once and later calls reuse those same strings instead of
		   // reading the resources again.
		   if (ProfileDescriptionsDictionary == null) 
		   {
			   // The new dictionary is assigned before any entry is added, so if an Add or
			   // String.Format below throws, the member stays non-null with only the entries added
			   // so far, and the next call skips this block.
			   ProfileDescriptionsDictionary = new Dictionary<Guid, string>();
			   // Dictionary.Add throws ArgumentException on a repeated key, so every DefaultGuids
			   // value used in this block must be distinct; the stored values, by contrast, may
			   // repeat freely.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG0, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Profile_G1_G6);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verwaltungseinrichtungen);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abendgaststätten);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Klaeranlagen);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Laden_Friseur);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_mit_Backstube);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileG6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_zB_Kinos);

			   // Second group of fixed-profile keys, each mapped directly to one resource string
			   // with no formatting.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileL0, BravoMex.Infrastructure.Resources.Properties.Resources.RS_L1_und_L2);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileL1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Nebenerwerbsviehzucht);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileL2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Landwirtschaftsbetriebe);

			   // Three separate profiles whose descriptions are again plain resource strings.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileWaermepumpe, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Normjahr2011);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfile5000kWhHaushalt, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Lastprofil5000Haushalt);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileMitKonstanterLast, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LastprofilMitKonstanterLastHinweis);

			   // These eight entries share one format resource, rs_QuelleHTW, and differ only by
			   // the integer passed as its single argument. For example,
			   // LastProfileLpHoherNachtanteil gets the format filled with 67 and
			   // LastProfileLpNiedrigerSommeranteil with 12. Because only one argument is
			   // supplied, the resource may reference only index 0; a higher index makes
			   // String.Format throw FormatException during the fill.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileJahreszeitWieStandardLastprofil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 31));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileLpHoherNachtanteil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 67));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileLpHoherSommeranteil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 26));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileLpHoherVormittagsanteil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 68));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileLpNiedrigerNachtanteil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 61));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileLpNiedrigerSommeranteil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 12));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileLpNiedrigerVormittagsanteil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 48));
			   ProfileDescriptionsDictionary.Add(DefaultGuids.LastProfileTageszeitWieStandardLastprofil, String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_QuelleHTW, 17));

			   // Fifteen keys, one per zone number from 1 to 15, listed in string order of the
			   // suffix (1, 10 to 15, then 2 to 9). The order has no effect on lookups because the
			   // dictionary is keyed by Guid.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone1);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_10, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone10);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_11, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone11);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_12, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone12);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_13, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone13);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_14, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone14);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_15, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone15);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone2);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone3);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone4);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone5);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone6);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_7, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone7);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_8, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone8);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_9, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone9);

			   // Same fifteen-zone pattern with a separate set of keys and its own per-zone
			   // resource strings.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone1);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_10, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone10);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_11, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone11);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_12, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone12);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_13, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone13);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_14, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone14);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_15, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone15);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone2);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone3);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone4);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone5);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone6);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_7, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone7);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_8, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone8);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_9, BravoMex.Infrastructure.Resources.Properties.Resources.RS_10_Wohneinheiten_Klimazone9);

			   // These keys reuse exactly the same RS_4_Personen_Klimazone strings as the
			   // VDI_Einfamilienhaus block above, so two different Guids per zone return identical
			   // text, and a caller cannot tell them apart from the description alone.
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone1);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_10, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone10);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_11, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone11);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_12, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone12);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_13, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone13);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_14, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone14);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_15, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone15);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone2);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone3);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone4);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone5);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone6);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_7, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone7);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_8, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone8);
			   ProfileDescriptionsDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_9, BravoMex.Infrastructure.Resources.Properties.Resources.RS_4_Personen_Klimazone9);
		   } 

		   // TryGetValue does a single hash lookup. On a miss it sets result to null, which is why
		   // the miss branch returns comment rather than result.
		   if (!ProfileDescriptionsDictionary.TryGetValue(id, out result))
		   {
               // Fallback for ids that are not keys: the caller's own text is handed back
               // untouched.
               return comment;
		   }

		   // Reached only on a hit, so result holds the stored table string for id.
		   return result;
		}
	}
}
