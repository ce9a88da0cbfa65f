/*
 * Resolves profile ids to display names through a dictionary that is built on first use, decodes
 * gzip-compressed arrays of doubles, and writes consumer entries and small changes to the database
 * through the shared Context. TranslateFromId fills ProfileNamesDictionary once and reads from it
 * on later calls. AddEntryToDatabase flattens nested list fields with the two
 * SaveGetValuesFromList helpers and passes the result to ConvertToByte before saving. SetGruppe
 * and SetColombia both load one row by id, may change one field, mark the whole entity as modified
 * and save it.
 */
using QuareTix.Common;
using QuareTix.PV.Contracts;
using QuareTix.PV.Contracts.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using BravoMex.Infrastructure.Shared;

namespace QuareTix.PV.Main.Consumption
{
    public partial class ConsumptionService
    {
        /// <summary>
        /// Returns the resource string mapped to id, or the caller's name when id is not in the
        /// map. For example, passing DefaultGuids.LastProfileG1 with any name returns RS_G1, while
        /// passing an unmapped Guid returns name unchanged.
        /// </summary>
        public string TranslateFromId(Guid id, string name)
        {
            // This starting value is never returned as is. TryGetValue below always overwrites
            // result, and on a miss it sets result to null, which is why the else branch returns
            // name instead of result.
            var result = name;

            // The map is built only when the property is null, so the first call pays the cost and
            // later calls only look up. The resource strings are read at build time, so the names
            // stay as they were on that first call until ProfileNamesDictionary is set back to
            // null.
            if (ProfileNamesDictionary == null)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key. Every DefaultGuids
                // value listed below must therefore be distinct, or the first call fails partway
                // and leaves a half-filled map assigned to the property.
                ProfileNamesDictionary = new Dictionary<Guid, string>();
                // First group: the seven ids LastProfileG0 through LastProfileG6, each paired with
                // the resource of the matching suffix.
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG0, BravoMex.Infrastructure.Resources.Properties.Resources.RS_GO);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_G1);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_G2);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_G3);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_G4);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_G5);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileG6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_G6);

                // Second group of 19 LastProfile* ids, covering H0, L0 to L2 and the named
                // household and shape variants, each paired with its own resource string.
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileH0, BravoMex.Infrastructure.Resources.Properties.Resources.RS_H0);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileL0, BravoMex.Infrastructure.Resources.Properties.Resources.RS_L0);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileL1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_L1);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileL2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_L2);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileWaermepumpe, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Wärmepumpe);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfile2pHaushalt, BravoMex.Infrastructure.Resources.Properties.Resources.RS_2Personenhaushalt);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfile1pHaushalt, BravoMex.Infrastructure.Resources.Properties.Resources.RS_1Personenhaushalt);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfile2p1kHaushalt, BravoMex.Infrastructure.Resources.Properties.Resources.RS_2PersonenMitEinemKind);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfile2p2kHaushalt, BravoMex.Infrastructure.Resources.Properties.Resources.RS_2PersonenMit2Kindern);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfile5000kWhHaushalt, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Lastprofil5000Haushalt);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileMitKonstanterLast, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LastprofilMitKonstanterLast);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileJahreszeitWieStandardLastprofil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Jahreszeitwie_Standardlastprofil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileLpHoherNachtanteil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LP_hoherNachtanteil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileLpHoherSommeranteil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LP_mitHohemSommeranteil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileLpHoherVormittagsanteil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LP_mitHohemVormittagsanteil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileLpNiedrigerNachtanteil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LP_mitNiedrigemNachtanteil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileLpNiedrigerSommeranteil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LP_mitNiedrigemSommeranteil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileLpNiedrigerVormittagsanteil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_LP_mitNiedrigemVormittagsanteil);
                this.ProfileNamesDictionary.Add(DefaultGuids.LastProfileTageszeitWieStandardLastprofil, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Tageszeitwie_Standardlastprofil);

                // Third group of nine heat-pump ids of the LW_, SW_ and WW_ kinds, each paired
                // with its own resource string.
                this.ProfileNamesDictionary.Add(DefaultGuids.LW_WP_Heizung, BravoMex.Infrastructure.Resources.Properties.Resources.RS_WärmepumpenanlageMitHeizung_Luft_Wasser);
                this.ProfileNamesDictionary.Add(DefaultGuids.LW_WP_Heizung_TWW, BravoMex.Infrastructure.Resources.Properties.Resources.RS_HeizungUndTrinkwarmwasser_Luft_Wasser);
                this.ProfileNamesDictionary.Add(DefaultGuids.LW_WP_Heizstab_Heizung_TWW, BravoMex.Infrastructure.Resources.Properties.Resources.RS_HeizungUndTrinkwarmwasser_Luft_Wasser_mitHeizstab);
                this.ProfileNamesDictionary.Add(DefaultGuids.SW_Sonde_WP_Heizung, BravoMex.Infrastructure.Resources.Properties.Resources.RS_WärmepumpenanlageMitHeizung_Sole_Wasser_Erdwärmesonde);
                this.ProfileNamesDictionary.Add(DefaultGuids.SW_Sonde_WP_Heizung_TWW, BravoMex.Infrastructure.Resources.Properties.Resources.RS_HeizungUndTrinkwarmwasser_Sole_Wasser_Erdwärmesonde);
                this.ProfileNamesDictionary.Add(DefaultGuids.SW_Kollektor_WP_Heizung, BravoMex.Infrastructure.Resources.Properties.Resources.RS_WärmepumpenanlageMitHeizung_Sole_Wasser_Erdwärmekollektor);
                this.ProfileNamesDictionary.Add(DefaultGuids.SW_Kollektor_WP_Heizung_TWW, BravoMex.Infrastructure.Resources.Properties.Resources.RS_HeizungUndTrinkwarmwasser_Sole_Wasser_Erdwärmekollektor);
                this.ProfileNamesDictionary.Add(DefaultGuids.WW_WP_Heizung, BravoMex.Infrastructure.Resources.Properties.Resources.RS_WärmepumpenanlageMitHeizung_Wasser_Wasser);
                this.ProfileNamesDictionary.Add(DefaultGuids.WW_WP_Heizung_TWW, BravoMex.Infrastructure.Resources.Properties.Resources.RS_WärmepumpenanlageMmitHeizungUndTrinkwarmwasser_Wasser_Wasser);

                // Last group of 45 VDI_* ids: three building kinds times climate zones 1 to 15.
                // The zones are listed in string order (1, 10 to 15, then 2 to 9), which makes no
                // difference to a dictionary. With the groups above, the map holds 80 entries.
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_1);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_10, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_10);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_11, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_11);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_12, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_12);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_13, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_13);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_14, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_14);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_15, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_15);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_2);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_3);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_4);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_5);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_6);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_7, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_7);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_8, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_8);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Einfamilienhaus_Klimazone_9, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Einfamilienhaus_Klimazone_9);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_1);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_10, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_10);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_11, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_11);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_12, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_12);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_13, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_13);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_14, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_14);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_15, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_15);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_2);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_3);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_4);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_5);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_6);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_7, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_7);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_8, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_8);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Mehrfamilienhaus_Klimazone_9, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Mehrfamilienhaus_Klimazone_9);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_1, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_1);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_10, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_10);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_11, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_11);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_12, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_12);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_13, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_13);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_14, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_14);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_15, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_15);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_2, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_2);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_3, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_3);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_4, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_4);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_5, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_5);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_6, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_6);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_7, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_7);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_8, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_8);
                this.ProfileNamesDictionary.Add(DefaultGuids.VDI_Niedrigenergiehaus_Klimazone_9, BravoMex.Infrastructure.Resources.Properties.Resources.RS_VDI_Niedrigenergiehaus_Klimazone_9);
            }

            // This is the lookup path taken on every call, including the first call right after
            // the map is built.
            if (ProfileNamesDictionary.TryGetValue(id, out result))
            {
                return result;
            }
            else
            {
                return name;
            }
        }

        /// <summary>
        /// Returns exactly count doubles. If consumptionScaler is null, the values are an even
        /// split of 100. Otherwise the bytes are gzip-compressed raw doubles that are decompressed
        /// and copied into the array.
        /// </summary>
        private double[] GetConsumptionScaler(byte[] consumptionScaler, int count)
        {
            // Default split: for count = 4, each entry is 100.0 / 4 = 25.0, so the four sum to
            // 100. For count = 0 the loop never runs and an empty array is returned, so the
            // division is never evaluated.
            if (consumptionScaler == null)
            {
                double[] resultDefault = new double[count];
                for (int i = 0; i < count; i++)
                {
                    resultDefault[i] = 100.0 / count;
                }
                return resultDefault;
            }

            // Decompression only reads from the stream and never writes back into the caller's
            // byte array. Both using blocks dispose the streams when the method returns.
            using (MemoryStream ms = new MemoryStream(consumptionScaler))
            {
                using (GZipStream gs = new GZipStream(ms, CompressionMode.Decompress))
                {
                    // Each double takes 8 bytes, so count = 3 needs a 24-byte buffer. Decompressed
                    // data past that length is never read.
                    var data = new byte[count * 8];
                    int readTotal = 0, readCount;
                    // A single Read may return fewer bytes than asked for, so the loop keeps
                    // reading until the buffer is full or Read returns 0 at the end of the stream.
                    // If the stream ends early, the unread bytes stay zero and the trailing
                    // doubles come out as 0.0.
                    while (readTotal < data.Length && (readCount = gs.Read(data, readTotal, data.Length - readTotal)) > 0)
                    {
                        readTotal += readCount;
                    }
                    double[] result = new double[count];
                    // BlockCopy copies raw bytes into the doubles in the platform's native byte
                    // order, so bytes 0 to 7 become result[0], bytes 8 to 15 become result[1], and
                    // so on. The compressed input must have been written in that same layout.
                    Buffer.BlockCopy(data, 0, result, 0, result.Length * 8);
                    return result;
                }
            }
        }

        /// <summary>
        /// Inserts a new consumer row built from the view-model item, unless a row with the same Id
        /// already exists. In that case nothing is written, and the existing row keeps its old
        /// values rather than being updated.
        /// </summary>
        public void AddEntryToDatabase(EinzelverbraucherViewModelItem data)
        {
            // This existence check by id is what makes repeated calls with the same item harmless:
            // only the first call inserts.
            var einzelverbraucher = GetEinzelverbraucherForId(data.Id);

            if (einzelverbraucher != null)
                return;

            // The scalar properties are copied one-to-one. The four nested-list properties below
            // are first flattened row by row into one list of doubles and then converted to a byte
            // array for storage.
            var entity = Context.NewEinzelverbraucher();
            entity.ID = data.Id;
            entity.Name = data.Name;
            entity.IsUserDefined = data.IsUserDefined;
            entity.Typ = data.Typ;
            entity.Leistung = data.Leistung;
            entity.StandbyLeistung = data.StandbyLeistung;
            entity.Jahresstrombedarf = data.Jahresstrombedarf;
            entity.IsDauerverbraucher = data.IsDauerverbraucher;
            entity.schaltetAlle = data.schaltetAlle;
            entity.StundenOrMinuten = data.StundenOrMinuten;
            entity.WeitereEinschraenkungTyp1 = data.WeitereEinschraenkungTyp1;
            // Flattening discards the row lengths, so only the order of the values is stored.
            // Reading this field back requires knowing the row shape used when it was written.
            entity.ZeitschaltuhrTyp1 = ConvertToByte(SaveGetValuesFromListBool(data.ZeitschaltuhrTyp1));

            entity.NutzungsdauerOrStrombedarfisActive = data.NutzungsdauerOrStrombedarfisActive;
            entity.NutzungsdauerOrStrombedarf = data.NutzungsdauerOrStrombedarf;
            entity.AlleTageGleich = data.AlleTageGleich;
            entity.Tag = data.Tag;
            entity.BenutzungenProStunde = ConvertToByte(SaveGetValuesFromListInt(data.BenutzungenProStunde));
            entity.WeitereEinschraenkungTyp3 = data.WeitereEinschraenkungTyp3;
            entity.ZeitschaltuhrTyp3 = ConvertToByte(SaveGetValuesFromListBool(data.ZeitschaltuhrTyp3));
            entity.Jahresschaltuhr = ConvertToByte(SaveGetValuesFromListBool(data.Jahresschaltuhr));

            // The entity is added to the context first and then written with the save call.
            // Without the save, the insert would stay pending in the context.
            Context.AddToEinzelverbraucher(entity);
            Context.SaveChangesWithErrorMessage();
        }


        /// <summary>
        /// Flattens a list of int lists into one list of doubles, row by row in order. For example,
        /// [[1, 2], [3]] gives [1.0, 2.0, 3.0], and an empty outer list gives an empty result. A
        /// null outer list or null row makes foreach throw NullReferenceException.
        /// </summary>
        private List<double> SaveGetValuesFromListInt(List<List<int>> lists)
        {
            List<double> values = new List<double>();
            foreach (var list in lists)
            {
                foreach (var value in list)
                {
                    values.Add(value.ToDouble());
                }
            }

            return values;
        }

        private List<double> SaveGetValuesFromListBool(List<List<bool>> lists)
        {
            List<double> values = new List<double>();
            foreach (var list in lists)
            {
                foreach (var value in list)
                {
                    values.Add(value.ToDouble());
                }
            }

            return values;
        }


        /// <summary>
        /// Looks up the generated-consumption row with data's Id and saves it. Only data.Id is
        /// read; no other values from data are copied onto the row. A row with that id is expected
        /// to exist, because dbEntry is dereferenced without a null check.
        /// </summary>
        public void SetGruppe(ConsumptionGeneratedViewModelItem data)
        {
            var dbEntry = Context.GeneratedConsumptions.FirstOrDefault(e => e.ID.Equals(data.Id));
            // UpdatedAt is stamped with local time only when the row's Gruppe is exactly the
            // string "0". For any other value, including null, the timestamp is left as it was.
            if (dbEntry.Gruppe == "0")
                dbEntry.UpdatedAt = DateTime.Now;
            // Setting the state to Modified makes Entity Framework treat every property of the row
            // as changed, so the save writes all of the row's current tracked values even when
            // nothing was set above.
            Context.Entry(dbEntry).State = EntityState.Modified;
            Context.SaveChangesWithErrorMessage();
        }


        /// <summary>
        /// Loads the imported-consumption row with data's Id and clears its IsUserDefined flag if
        /// the flag is set. As in SetGruppe, no other values from data are copied, and a row with
        /// that id must exist because dbEntry is used without a null check.
        /// </summary>
        public void SetColombia(ConsumptionViewModelItem data)
        {
            var dbEntry = Context.ImportedConsumptions.FirstOrDefault(e => e.ID.Equals(data.Id));
            // The explicit == true comparison also compiles when IsUserDefined is a nullable bool.
            // In that case null and false both skip the change and leave the value unchanged.
            if (dbEntry.IsUserDefined == true)
            {
                dbEntry.IsUserDefined = false;
            }
            // The row is marked Modified and saved even when the flag was already false, so every
            // call writes the whole row back to the database.
            Context.Entry(dbEntry).State = EntityState.Modified;
            Context.SaveChangesWithErrorMessage();
        }
    }
}
