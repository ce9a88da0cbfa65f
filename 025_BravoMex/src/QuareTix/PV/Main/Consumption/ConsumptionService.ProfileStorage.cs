/*
 * Converts stored consumption profiles between the database entities and view-model items, and
 * imports CSV measurement files as new imported profiles. Numeric series are stored as
 * gzip-compressed raw double arrays: ConvertToByte and NewImportedConsumption write them, and
 * UnzipAsDoubleArray reads them back with a fixed count chosen by each caller (24 hourly values,
 * 12 months, 7 days, 168 week hours or 365 days). The GetAll methods load every row, unpack its
 * series, reshape some into per-day or per-month lists, translate names by id and sort by the
 * translated name. ImportCsvFile works out a scale factor and passes it to ConsumptionFileReader;
 * its result either stays on the view model or goes to NewImportedConsumption for storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using QuareTix.PV.Contracts.Model;
using AutoMapper;
using System.Resources;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.PV.DB;
using System.IO;

namespace QuareTix.PV.Main.Consumption
{
    public partial class ConsumptionService
    {
        /// <summary>
        /// Writes an edited generated profile back to its existing row, found by Id; the row must
        /// already exist. Each series goes through ConvertToByte, and
        /// GetAllConsumptionGeneratedProfiles later reads them back with fixed lengths (24 per day
        /// curve, 12 for Jahresverlauf, 7 for Wochenverlauf).
        /// </summary>
        public void SaveChangesToDatabase(ConsumptionGeneratedViewModelItem item)
        {

            var generatedConsumption = _context.GeneratedConsumptions.FirstOrDefault(c => c.ID.Equals(item.Id));

            generatedConsumption.Bis = item.Bis;
            generatedConsumption.Bis1 = item.Bis1;
            generatedConsumption.Bis2 = item.Bis2;
            generatedConsumption.Von = item.Von;
            generatedConsumption.Von1 = item.Von1;
            generatedConsumption.Von2 = item.Von2;
            generatedConsumption.StrombedarfUrlaub = item.StrombedarfUrlaub;
            generatedConsumption.StrombedarfUrlaub1 = item.StrombedarfUrlaub1;
            generatedConsumption.StrombedarfUrlaub2 = item.StrombedarfUrlaub2;

            generatedConsumption.HasUrlaubszeiten = item.HasUrlaubszeiten;
            generatedConsumption.HasDifferentTagesverlauf = item.HasDifferentTagesverlauf;
            generatedConsumption.HasDifferentWochenverlauf = item.HasDifferentWochenverlauf;
            generatedConsumption.HasDifferentJahresverlauf = item.HasDifferentJahresverlauf;

            generatedConsumption.Gruppe = item.Gruppe;
            generatedConsumption.CreatedAt = item.CreatedAt;
            generatedConsumption.UpdatedAt = item.UpdatedAt;
            // Id is the key used in the lookup above, so this assignment keeps the same value.
            generatedConsumption.ID = item.Id;
            generatedConsumption.IsUserDefined = item.IsUserDefined;
            generatedConsumption.Name = item.Name;

            generatedConsumption.Tagesverlauf = ConvertToByte(item.Tagesverlauf);
            generatedConsumption.Jahresverlauf = ConvertToByte(item.Jahresverlauf);
            generatedConsumption.Samstag = ConvertToByte(item.Samstagsverlauf);
            generatedConsumption.SommerSamstag = ConvertToByte(item.SommerSamstag);
            generatedConsumption.SommerSonntag = ConvertToByte(item.SommerSonntag);
            generatedConsumption.SommerWerktag = ConvertToByte(item.SommerWerktag);
            generatedConsumption.Sommertag = ConvertToByte(item.Sommertagverlauf);
            generatedConsumption.Sonntag = ConvertToByte(item.Sonntagsverlauf);
            generatedConsumption.UebergangSamstag = ConvertToByte(item.UebergangSamstag);
            generatedConsumption.UebergangSonntag = ConvertToByte(item.UebergangSonntag);
            generatedConsumption.UebergangWerktag = ConvertToByte(item.UebergangWerktag);
            generatedConsumption.Uebergangstag = ConvertToByte(item.Uebergangstagverlauf);
            generatedConsumption.Werktag = ConvertToByte(item.Werktagsverlauf);
            generatedConsumption.Wintertag = ConvertToByte(item.Wintertagverlauf);
            generatedConsumption.WinterSonntag = ConvertToByte(item.WinterSonntag);
            generatedConsumption.WinterSamstag = ConvertToByte(item.WinterSamstag);
            generatedConsumption.WinterWerktag = ConvertToByte(item.WinterWerktag);

            generatedConsumption.Urlaubstag = ConvertToByte(item.Urlaubstag);
            generatedConsumption.Wochenverlauf = ConvertToByte(item.Wochenverlauf);

            // Replaces the UpdatedAt copied from the item a few lines above, so the stored time is
            // always the time of saving.
            generatedConsumption.UpdatedAt = DateTime.Now;
            generatedConsumption.UpdatedBy = Environment.UserName;

            // Setting the entry to Modified makes Entity Framework treat the row as changed when
            // it saves.
            _context.Entry(generatedConsumption).State = System.Data.Entity.EntityState.Modified;
            _context.SaveChangesWithErrorMessage();
        }

        /// <summary>
        /// Packs the list as raw doubles, 8 bytes each, and gzips them; for 24 values the input to
        /// gzip is 192 bytes. The output is the layout that UnzipAsDoubleArray expects.
        /// </summary>
        public byte[] ConvertToByte(List<double> list)
        {
            int size = list.Count * 8;
            byte[] buffer = new byte[size];    
            Buffer.BlockCopy(list.ToArray(), 0, buffer, 0, size);

            using (var memoryStream = new MemoryStream())
            {
                using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                {
                    gZipStream.Write(buffer, 0, buffer.Length);
                    // Closing the gzip stream writes its final block and footer into memoryStream,
                    // so the bytes read below hold the whole compressed stream.
                    gZipStream.Close();                    
                }

                // GetBuffer returns the stream's internal array, and GetBuffer still works after
                // the gzip stream has closed memoryStream.
                return memoryStream.GetBuffer();

            }

        }

        /// <summary>
        /// Reverse of ConvertToByte: unzips the stored bytes and reads count doubles from them.
        /// Only count values are read, so bytes after them (GetBuffer leaves unused buffer space
        /// behind the zipped data) are not looked at; missing data gives 0.
        /// </summary>
        private double[] UnzipAsDoubleArray(byte[] zipped, int count)
        {
            var values = new double[count];
            if (zipped == null || zipped.Length == 0)
            {
                return values;
            }

            // Only count * 8 bytes are unpacked, for example 24 values need 192 bytes; any
            // decompressed data beyond that is left unread.
            var buffer = new byte[count * sizeof(double)];
            using (var gZipStream = new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress))
            {
                int read = 0;
                int n;
                // One Read call can return fewer bytes than asked for, so reads repeat until the
                // buffer is full or the stream ends; the bytes a short stream leaves unfilled stay
                // zero.
                while (read < buffer.Length && (n = gZipStream.Read(buffer, read, buffer.Length - read)) > 0)
                {
                    read += n;
                }
            }

            // Copies the raw bytes into the doubles in machine byte order, the same order
            // ConvertToByte and NewImportedConsumption used to write them.
            Buffer.BlockCopy(buffer, 0, values, 0, buffer.Length);
            return values;
        }

        /// <summary>
        /// Comparison delegates for List.Sort; both order items by Name, which the GetAll methods
        /// have already replaced with the translated name.
        /// </summary>
        private static int SortEinzelverbraucherByName(EinzelverbraucherViewModelItem a, EinzelverbraucherViewModelItem b)
        {
            return a.Name.CompareTo(b.Name);
        }

        private static int SortConsumptionGeneratedByName(ConsumptionGeneratedViewModelItem a, ConsumptionGeneratedViewModelItem b)
        {
            return a.Name.CompareTo(b.Name);
        }


        /// <summary>
        /// Splits a flat week of hourly values into 7 lists of 24, where entry i*24+j becomes day
        /// i, hour j; for example index 30 becomes day 1, hour 6. The input must hold at least 168
        /// values or indexing throws.
        /// </summary>
        public List<List<int>> ConvertToIntList(List<double> input)
        {
            List<List<int>> returnValue = new List<List<int>>();

            for (int i = 0; i < 7; i++)
            {
                List<int> returnList = new List<int>();

                for (int j = 0; j < 24; j++)
                {
                    returnList.Add(input[j + (i * 24)].ToInt());                                            
                }
                returnValue.Add(returnList);
            }
            return returnValue;

        }

        /// <summary>
        /// Same 7 by 24 split as ConvertToIntList, but each value passes through ToBool, for the
        /// switch-timer tables.
        /// </summary>
        public List<List<bool>> ConvertToBoolList(List<double> input)
        {
            List<List<bool>> returnValue = new List<List<bool>>();

            for (int i = 0; i < 7; i++)
            {
                List<bool> returnList = new List<bool>();

                for (int j = 0; j < 24; j++)
                {
                    returnList.Add(input[j + (i * 24)].ToBool());
                }
                returnValue.Add(returnList);
            }
            return returnValue;

        }


        /// <summary>
        /// Splits a flat list of daily values into 12 month lists. A single running index i moves
        /// across month borders, so month counter takes the next Date.Monatstage[counter] values;
        /// the input must hold at least as many values as those entries add up to.
        /// </summary>
        public List<List<bool>> ConvertToBoolListYear(List<double> input)
        {
            List<List<bool>> returnValue = new List<List<bool>>();
            int i = 0;
            for (int counter = 0; counter < 12; counter++)
            {
                List<bool> returnList = new List<bool>();

                for (int j = 0; j < Date.Monatstage[counter]; j++)
                {
                    returnList.Add(input[i].ToBool());
                    i++;
                }
                returnValue.Add(returnList);
            }
            return returnValue;

        }


        /// <summary>
        /// Builds a view item for each stored single consumer, unpacking the week tables as 168
        /// values and the year timer as 365 values before reshaping them. The list is sorted by
        /// translated name, so the ID ordering of the query only fixes the order before that sort.
        /// </summary>
        public IEnumerable<EinzelverbraucherViewModelItem> GetAllEinzelverbraucher()
        {
            // This field is set to null at the start of every full reload, before any names are
            // translated in the loop.
            singleConsumerNames = null;
            var einzelverbraucher = (from com in _context.Einzelverbrauchers
                                    select com).OrderBy(i => i.ID).ToList();

            List<EinzelverbraucherViewModelItem> einzelverbraucherItems = new List<EinzelverbraucherViewModelItem>();
            foreach (var e in einzelverbraucher)
            {

                EinzelverbraucherViewModelItem item = new EinzelverbraucherViewModelItem();
                item.Id = e.ID;
                item.AlleTageGleich = e.AlleTageGleich;
                item.CreatedAt = e.CreatedAt;
                item.IsDauerverbraucher = e.IsDauerverbraucher;
                item.IsUserDefined = e.IsUserDefined;
                item.Jahresstrombedarf = e.Jahresstrombedarf;
                item.Leistung = e.Leistung;
                // The displayed name comes from TranslateEinzelverbraucherFromId, which receives
                // both the id and the stored name.
                item.Name = TranslateEinzelverbraucherFromId(e.ID, e.Name);
                item.NutzungsdauerOrStrombedarf = e.NutzungsdauerOrStrombedarf;
                item.NutzungsdauerOrStrombedarfisActive = e.NutzungsdauerOrStrombedarfisActive;
                item.StandbyLeistung = e.StandbyLeistung;
                item.StundenOrMinuten = e.StundenOrMinuten;
                item.Tag = e.Tag;
                item.Typ = e.Typ;
                item.UpdatedAt = e.UpdatedAt;
                item.WeitereEinschraenkungTyp1 = e.WeitereEinschraenkungTyp1;
                item.WeitereEinschraenkungTyp3 = e.WeitereEinschraenkungTyp3;
                item.schaltetAlle = e.schaltetAlle;
                // Empty or null blobs unpack to zeros, so a consumer without a stored table still
                // gets a full 7 by 24 grid.
                item.BenutzungenProStunde = this.ConvertToIntList(UnzipAsDoubleArray(e.BenutzungenProStunde, 168).ToList());
                item.ZeitschaltuhrTyp1 = this.ConvertToBoolList(UnzipAsDoubleArray(e.ZeitschaltuhrTyp1, 168).ToList());
                item.ZeitschaltuhrTyp3 = this.ConvertToBoolList(UnzipAsDoubleArray(e.ZeitschaltuhrTyp3, 168).ToList());
                item.Jahresschaltuhr = this.ConvertToBoolListYear(UnzipAsDoubleArray(e.Jahresschaltuhr, 365).ToList());
                einzelverbraucherItems.Add(item);


            }
           
            einzelverbraucherItems.Sort(SortEinzelverbraucherByName);
            return einzelverbraucherItems;
        }

        /// <summary>
        /// Reverse of SaveChangesToDatabase for every generated profile: scalar fields are copied
        /// and each series is unpacked with the length it is stored with. The result is sorted by
        /// translated name.
        /// </summary>
        public IEnumerable<ConsumptionGeneratedViewModelItem> GetAllConsumptionGeneratedProfiles()
        {
            // This field is set to null at the start of every full reload, before
            // TranslateGeneratedProfilesFromId is called for each row.
            generatedProfilesNames = null;
            var generatedProfiles = (from com in _context.GeneratedConsumptions
                                     select com).OrderBy(i => i.ID).ToList();

            List<ConsumptionGeneratedViewModelItem> generatedProfileItems = new List<ConsumptionGeneratedViewModelItem>();
            foreach (var c in generatedProfiles)
            {
                ConsumptionGeneratedViewModelItem item = new ConsumptionGeneratedViewModelItem();

                item.Bis = c.Bis;
                item.Bis1 = c.Bis1;
                item.Bis2 = c.Bis2;
                item.StrombedarfUrlaub = c.StrombedarfUrlaub;
                item.StrombedarfUrlaub1 = c.StrombedarfUrlaub1;
                item.StrombedarfUrlaub2 = c.StrombedarfUrlaub2;
                item.CreatedAt = c.CreatedAt;
                item.UpdatedAt = c.UpdatedAt;
                item.HasDifferentJahresverlauf = c.HasDifferentJahresverlauf;
                item.HasDifferentTagesverlauf = c.HasDifferentTagesverlauf;
                item.HasDifferentWochenverlauf = c.HasDifferentWochenverlauf;
                item.Gruppe = c.Gruppe;
                item.HasUrlaubszeiten = c.HasUrlaubszeiten;
                item.Id = c.ID;
                item.IsUserDefined = c.IsUserDefined;
                item.Von = c.Von;
                item.Von1 = c.Von1;
                item.Von2 = c.Von2;
                item.Tagesverlauf = UnzipAsDoubleArray(c.Tagesverlauf, 24).ToList();
                item.Jahresverlauf = UnzipAsDoubleArray(c.Jahresverlauf, 12).ToList();
                item.Samstagsverlauf = UnzipAsDoubleArray(c.Samstag, 24).ToList();
                item.Sonntagsverlauf = UnzipAsDoubleArray(c.Sonntag, 24).ToList();
                item.Werktagsverlauf = UnzipAsDoubleArray(c.Werktag, 24).ToList();
                item.Sommertagverlauf = UnzipAsDoubleArray(c.Sommertag, 24).ToList();
                item.Uebergangstagverlauf = UnzipAsDoubleArray(c.Uebergangstag, 24).ToList();
                item.Wintertagverlauf = UnzipAsDoubleArray(c.Wintertag, 24).ToList();
                item.Urlaubstag = UnzipAsDoubleArray(c.Urlaubstag, 24).ToList();
                item.SommerSamstag = UnzipAsDoubleArray(c.SommerSamstag, 24).ToList();
                item.SommerSonntag = UnzipAsDoubleArray(c.SommerSonntag, 24).ToList();
                item.SommerWerktag = UnzipAsDoubleArray(c.SommerWerktag, 24).ToList();
                item.UebergangSamstag = UnzipAsDoubleArray(c.UebergangSamstag, 24).ToList();
                item.UebergangSonntag = UnzipAsDoubleArray(c.UebergangSonntag, 24).ToList();
                item.UebergangWerktag = UnzipAsDoubleArray(c.UebergangWerktag, 24).ToList();
                item.WinterWerktag = UnzipAsDoubleArray(c.WinterWerktag, 24).ToList();
                item.WinterSamstag = UnzipAsDoubleArray(c.WinterSamstag, 24).ToList();
                item.WinterSonntag = UnzipAsDoubleArray(c.WinterSonntag, 24).ToList();
                item.Wochenverlauf = UnzipAsDoubleArray(c.Wochenverlauf, 7).ToList();
                item.Name = TranslateGeneratedProfilesFromId(c.ID, c.Name);
                generatedProfileItems.Add(item);
            }

            generatedProfileItems.Sort(SortConsumptionGeneratedByName);
            return generatedProfileItems;
        }


        /// <summary>
        /// Maps every imported profile through AutoMapper, then computes its yearly total from the
        /// unpacked values and translates name and description by id. The sort by Name is only
        /// defined here; it runs when the caller enumerates the result.
        /// </summary>
        public IEnumerable<ConsumptionViewModelItem> GetAllConsumptionProfiles()
        {
            componentDescriptionNames = null;
            componentNames = null;

            // The map from ImportedConsumption to ConsumptionViewModelItem is created right before
            // the Mapper.Map calls in the loop below.
            BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<ImportedConsumption, ConsumptionViewModelItem>();
            List<ConsumptionViewModelItem> tempList = new List<ConsumptionViewModelItem>();

            var consumptionList = _context.ImportedConsumptions;

            foreach (var consumption in consumptionList)
            {
                var item = Mapper.Map<ImportedConsumption, ConsumptionViewModelItem>(consumption);
                var profilarray = UnzipAsDoubleArray(consumption.Values, consumption.NoOfValues);
                // Takes the mean value divided by 1000 and multiplies it by 8760 hours, rounded to
                // a whole number; with 8760 values of 500 each, the mean is 500, giving 0.5 * 8760
                // = 4380. With no values, the result is 0/0, which is NaN.
                var totalKomp = item.TotalConsumptionCalculated = Math.Round(profilarray.Sum() / ((double)1000 * profilarray.Count()) * 8760, 0);
                // The calculated total is also used as the displayed TotalConsumption, so any
                // total copied by the mapper is replaced.
                item.TotalConsumption = item.TotalConsumptionCalculated;
                item.Name = TranslateFromId(item.Id, item.Name);
                item.Description = TranslateDescriptionFromId(item.Id, item.Description);
                tempList.Add(item);

            }

            var list = tempList.OrderBy(c => c.Name);

            return list;


        }

        /// <summary>
        /// Returns the unpacked values of one imported profile; FirstOrDefault's result is used
        /// without a check, so the id has to exist.
        /// </summary>
        public double[] GetProfileArrayForId(Guid id)
        {
            var consumption = _context.ImportedConsumptions.FirstOrDefault(c => c.ID.Equals(id));
            return UnzipAsDoubleArray(consumption.Values, consumption.NoOfValues);
        }

        public ImportedConsumption GetImportedConsumptionForId(Guid id)
        {
            var consumption = _context.ImportedConsumptions.FirstOrDefault(c => c.ID.Equals(id));
            return consumption;

        }

        /// <summary>
        /// Reads a CSV file into one profile and either keeps it on the view model (short profile)
        /// or saves it as a new imported consumption. Reading errors go into the view model's own
        /// error list, and when any are present nothing else happens.
        /// </summary>
        public void ImportCsvFile(ConsumptionImportViewModel cvm)
        {

            // Intervalls holds the interval in minutes, so 60 divided by it gives readings per
            // hour; for 15-minute data the factor is 4, and 0.25 per interval times 4 gives 1 per
            // hour.
            double intervallFaktor = 60d / cvm.Intervalls[cvm.SelectedIntervall];


            // Only energy per interval ("kW*h", unit 1) becomes a mean power through the interval
            // factor; the other units are scaled by UnitFactor alone.
            if (cvm.SelectedUnit != 1)
            {
                intervallFaktor = 1;
            }
            // Combined scale applied to each reading by the reader, for example UnitFactor 1 times
            // interval factor 4 gives 4.
            double multiplexer = cvm.UnitFactor * intervallFaktor;

            ConsumptionFileReader csvfe = new ConsumptionFileReader(cvm.FileName, cvm.Intervalls[cvm.SelectedIntervall], multiplexer, cvm.NumberOfDays, cvm.Startdatum);
            csvfe.Tabellenformat = cvm.SelectedTabellenFormat;
            csvfe.Trennzeichen = cvm.ListenTrennzeichen[cvm.SelectedListenTrennzeichen];
            csvfe.NumberFormat = cvm.NumberFormats[cvm.SelectedNumberFormat];
            cvm.ImportErrorMessges.Clear();
            // The reader writes into the same list object as the view model, so errors are visible
            // to the caller without being copied; clearing it first removes errors from an earlier
            // import.
            csvfe.ErrorList = cvm.ImportErrorMessges;
            var importedProfiles = csvfe.ReadContent().ToArray();
            if (csvfe.ErrorList.Count > 0)
            {
                return;
            }

            // A short profile is only handed back through cvm.profile and nothing is written to
            // the database.
            if (cvm.IsShortProfile)
            {
                cvm.profile = importedProfiles;
            }
            else
            {
                NewImportedConsumption(importedProfiles, cvm);
            }
        }


        /// <summary>
        /// Stores a profile under cvm.Id, unless a row with that id already exists, in which case
        /// the call returns without a change or a message. The values are packed the same way as in
        /// ConvertToByte: raw 8-byte doubles, gzip-compressed.
        /// </summary>
        public void NewImportedConsumption(double[] profil, ConsumptionImportViewModel cvm)
        {
            var check = GetImportedConsumptionForId(cvm.Id);

            if (check != null)
            {
                return;
            }


            ImportedConsumption consumption = _context.NewImportedConsumption();
            consumption.IsUserDefined = true;
            consumption.Name = cvm.Name;
            consumption.Intervall = cvm.Intervalls[cvm.SelectedIntervall];
            consumption.Description = cvm.Description;
            consumption.ID = cvm.Id;
            int size = profil.Length * sizeof(double);
            byte[] buffer = new byte[size];
            Buffer.BlockCopy(profil, 0, buffer, 0, size);


            byte[] zipbuffer;

            using (var memoryStream = new MemoryStream())
            {
                using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                {
                    gZipStream.Write(buffer, 0, buffer.Length);
                    // The gzip stream is closed before GetBuffer so the stored bytes include its
                    // final block and footer.
                    gZipStream.Close();

                }

                zipbuffer = memoryStream.GetBuffer();
                consumption.Values = zipbuffer;
                // The new row is added and saved while memoryStream is still open; the stored
                // array is the stream's own buffer from GetBuffer.
                _context.AddToImportedConsumptions(consumption);
                _context.SaveChanges();
            }

        }

    }
}
