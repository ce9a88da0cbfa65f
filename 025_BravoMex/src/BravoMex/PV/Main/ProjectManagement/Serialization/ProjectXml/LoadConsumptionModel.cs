/*
 * Copies the consumption section of a deserialized project XML into the in-memory consumption
 * model. Load walks the XML consumer groups by position, reuses or creates the matching group,
 * fills its flags and SOC switch settings, and hands each consumption definition to
 * loadVerbrauchsdefinition. That method dispatches on the item's runtime type to the net-metering,
 * imported, generated, single-appliance, surplus and DelphiProfile loaders. Hourly time series for
 * user-defined entries are decompressed from GZip-packed raw doubles stored in the XML; for the
 * other entries they are rebuilt from the consumption database or a profile generator. Loading a
 * single-appliance definition can insert an entry into the consumption database, and computing one
 * reads the current project's climate location, so meteo data must be in place first.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.IoC;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Consumption;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

#pragma warning restore 1591

namespace BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml
{


    /// <summary>
    /// Stateless helper: every member is static and works only on the objects passed in, a resolved
    /// ConsumptionDbContext and, for single appliances, the project's climate location.
    /// </summary>
    class LoadConsumptionModel
    {
        /// <summary>
        /// Returns without touching the model when the system type has no consumption or the XML
        /// has no consumption element. Lists inside existing groups are appended to rather than
        /// cleared, so calling it on a model that already holds definitions adds the XML ones after
        /// them. After the groups, Gesamtverbrauch goes into the own-consumption value of module
        /// area 0, and only when a PV generator exists; in that case ModuleAreaList must hold at
        /// least one entry.
        /// </summary>
        internal static void Load(ConsumptionModel consumptionModel, PVDataVerbrauch verbrauchXml, bool pvGeneratorIsEmpty, SystemTypeInfo systemTypeInfo, PvGeneratorModelData pvGeneratorModelData)
        {

            if (!systemTypeInfo.HasConsumption || verbrauchXml == null)
            {
                return;
            }

            // Verbraucher
            var consumptionGroups = consumptionModel.Data.ConsumptionGroups;


            // Load Verbraucher-gruppen
            if (verbrauchXml.VerbrauchGruppen != null)
            {
                // XML order decides the index: group i of the XML lands in consumptionGroups[i],
                // and existing groups beyond the XML count are left in place untouched.
                for (int i = 0; i < verbrauchXml.VerbrauchGruppen.Length; i++)
                {
                    // Only a missing index is appended, since i rises by one and at most one group
                    // is added per pass. With one existing group and three in the XML, index 0 is
                    // reused and groups 1 and 2 are created with their index.
                    var verbrauchXmlGroup = verbrauchXml.VerbrauchGruppen[i];

                    // Create new group if not exists already
                    if (consumptionGroups.Count <= i)
                    {
                        consumptionGroups.Add(new ConsumptionGroupModel(i));
                    }

                    var consumptionGroup = consumptionGroups[i];
                    consumptionGroup.Data.HasLastabwurf = verbrauchXmlGroup.HasLastabwurf.ToBool();
                    // new Guid throws when ID is null or not a valid GUID string, which aborts the
                    // whole load.
                    consumptionGroup.Data.Id = new Guid(verbrauchXmlGroup.ID);
                    consumptionGroup.Data.Number = verbrauchXmlGroup.Nummer;

                    // Verbraucherdefinition
                    if (verbrauchXmlGroup.Verbrauchsdefinition != null)
                    {
                        // Definitions are optional per group, but Prio is read right after this
                        // without a null check, so every XML group must carry a Prio element.
                        loadVerbrauchsdefinition(consumptionGroup, verbrauchXmlGroup.Verbrauchsdefinition);
                    }

                    // SocSwitchModel
                    LoadSocSwitch(consumptionGroup.Data.SocSwitchModel, verbrauchXmlGroup.Prio);
                }
            }
            // end load Verbrauchergruppen

            // kann vorhanden sein wo kann man damit aber nichts anfangen wenn kein pv modul vorhanden ist
            // weil dann ist kein pv generator vorhanden und somit auch kein modulfeld
            if (!pvGeneratorIsEmpty)
            {
                // Load Eigenverbrauch
                LoadWerteTyp.Load(pvGeneratorModelData.ModuleAreaList[0].Data.OwnConsumption, verbrauchXml.Gesamtverbrauch);
                // ende load eigenverbrauch
            }
        }

        private static void LoadSocSwitch(SocSwitchModel socSwitchModel, PVDataVerbrauchVerbrauchGruppenPrio socSwitchXmlContent)
        {
            var model = socSwitchModel.Data;
            model.Time1.Value = socSwitchXmlContent.Time1;
            model.Time2.Value = socSwitchXmlContent.Time2;
            model.SOC1.Value = socSwitchXmlContent.SOC1.ToDouble();
            model.SOC2.Value = socSwitchXmlContent.SOC2.ToDouble();
            model.SOC3.Value = socSwitchXmlContent.SOC3.ToDouble();
            model.SOC4.Value = socSwitchXmlContent.SOC4.ToDouble();
            model.LastStart.Value = socSwitchXmlContent.LastStart;
            model.StartLastschwelle.Value = socSwitchXmlContent.StartLastSchwelle.ToDouble();
            model.StoppLastschwelle.Value = socSwitchXmlContent.StoppLastSchwelle.ToDouble();
        }

        /// <summary>
        /// Each definition carries one Item. The type checks are separate if statements rather than
        /// else-if, and an Item that matches none of them is skipped without error. Every branch
        /// except the surplus one appends to its own list in the group; the surplus branch
        /// overwrites the fields of the group's single UeberschussVerbrauch, so with several
        /// surplus items the last one wins.
        /// </summary>
        private static void loadVerbrauchsdefinition(ConsumptionGroupModel consumptiongroup, PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinition[] consumptionXml)
        {
            foreach (var xml in consumptionXml)
            {
                // Net-metering profile: the value lists are built as new lists, replacing whatever
                // the fresh model held in them.
                if (xml.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile)
                {
                    var netItem = xml.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile;
                    var consumption = new Models.NetMeteringConsumptionModel();
                    var data = consumption.Data;
                    data.Name = netItem.Name;
                    data.IsYearlyValue = netItem.isVearlyValue;
                    data.YearlyValues = new List<double[]>();
                    // Each yearly value becomes a one-element array, so YearlyValues keeps the
                    // same List<double[]> shape as MonatsListe.
                    foreach (var yearlyvalueXml in netItem.YearlyValues)
                    {
                        data.YearlyValues.Add(new[] { yearlyvalueXml.ToDouble() });
                    }

                    data.MonatsListe = new List<double[]>();
                    // Each monthly entry is one semicolon-separated string and only its first 12
                    // fields are parsed. A string with 13 fields yields twelve values and drops
                    // the last; fewer than 12 fields throws ArgumentOutOfRangeException from the
                    // list indexer.
                    foreach (var monthvalueXml in netItem.MonthlyValues)
                    {
                        var yearlyvaluelist = monthvalueXml.Split(';').ToList();

                        var newyearlyvalueList = new double[12];
                        for (int i = 0; i < 12; i++)
                        {
                            newyearlyvalueList[i] = yearlyvaluelist[i].ToDouble();
                        }
                        data.MonatsListe.Add(newyearlyvalueList);
                    }

                    // The series is the ValuesNet entries converted in order; nothing is
                    // decompressed or regenerated for this profile type.
                    data.Values = new ConsumptionListModel(false);
                    foreach (var valuesXml in netItem.ValuesNet)
                    {
                        var value = valuesXml.ToDouble();
                        data.Values.Data.Add(value);
                    }

                    data.IsTageslastprofil = netItem.IsTageslastprofil;

                    // Erzeugter Verbrauch
                    var gcmdata = data.Item;

                    // The embedded generated consumption is copied only when the element exists
                    // and has a Name; otherwise data.Item keeps the state the new model gave it.
                    // Unlike LoadGeneratedConsumption, no time series is loaded or computed for it
                    // here.
                    var generatedConsumptionXml = netItem.GeneratedConsumption;

                    if (generatedConsumptionXml != null && generatedConsumptionXml.Name != null)
                    {
                        gcmdata.Name = generatedConsumptionXml.Name;
                        gcmdata.Id = new Guid(generatedConsumptionXml.ID);
                        gcmdata.Von = generatedConsumptionXml.Von;
                        gcmdata.Von1 = generatedConsumptionXml.Von1;
                        gcmdata.Von2 = generatedConsumptionXml.Von2;
                        gcmdata.Bis = generatedConsumptionXml.Bis;
                        gcmdata.Bis1 = generatedConsumptionXml.Bis1;
                        gcmdata.Bis2 = generatedConsumptionXml.Bis2;
                        // The three holiday demand values are taken only when Wochenverlauf is
                        // present, the same condition that gates the Wochenverlauf list further
                        // down.
                        if (generatedConsumptionXml.Wochenverlauf != null)
                        {
                            gcmdata.StrombedarfUrlaub = generatedConsumptionXml.StrombedarfUrlaub;
                            gcmdata.StrombedarfUrlaub1 = generatedConsumptionXml.StrombedarfUrlaub1;
                            gcmdata.StrombedarfUrlaub2 = generatedConsumptionXml.StrombedarfUrlaub2;
                        }

                        gcmdata.CreatedAt = generatedConsumptionXml.CreatedAt;
                        gcmdata.UpdatedAt = generatedConsumptionXml.UpdatedAt;
                        gcmdata.HasUrlaubszeiten = generatedConsumptionXml.HasUrlaubszeiten;
                        gcmdata.HasDifferentTagesverlauf = generatedConsumptionXml.HasDifferentTagesverlauf;
                        gcmdata.HasDifferentWochenverlauf = generatedConsumptionXml.HasDifferentWochenverlauf;
                        gcmdata.HasDifferentJahresverlauf = generatedConsumptionXml.HasDifferentJahresverlauf;
                        // A null Gruppe leaves the model's default in place instead of overwriting
                        // it.
                        if (generatedConsumptionXml.Gruppe != null)
                        {
                            gcmdata.Gruppe = generatedConsumptionXml.Gruppe;
                        }

                        gcmdata.IsUserDefined = generatedConsumptionXml.IsUserDefined;
                        gcmdata.Strombedarf = generatedConsumptionXml.Strombedarf;

                        // AddRange throws ArgumentNullException on a null source, so each of these
                        // arrays must be present in the XML; only Wochenverlauf is optional.
                        gcmdata.Tagesverlauf.AddRange(generatedConsumptionXml.Tagesverlauf);
                        gcmdata.Jahresverlauf.AddRange(generatedConsumptionXml.Jahresverlauf);
                        gcmdata.Urlaubstag.AddRange(generatedConsumptionXml.Urlaubstag);
                        gcmdata.Wintertagverlauf.AddRange(generatedConsumptionXml.Wintertagverlauf);
                        gcmdata.Sommertagverlauf.AddRange(generatedConsumptionXml.Sommertagverlauf);
                        gcmdata.Uebergangstagverlauf.AddRange(generatedConsumptionXml.Uebergangstagverlauf);
                        gcmdata.Werktagsverlauf.AddRange(generatedConsumptionXml.Werktagsverlauf);
                        gcmdata.Samstagsverlauf.AddRange(generatedConsumptionXml.Samstagsverlauf);
                        gcmdata.Sonntagsverlauf.AddRange(generatedConsumptionXml.Sonntagsverlauf);
                        gcmdata.SommerWerktag.AddRange(generatedConsumptionXml.SommerWerktag);
                        gcmdata.SommerSamstag.AddRange(generatedConsumptionXml.SommerSamstag);
                        gcmdata.SommerSonntag.AddRange(generatedConsumptionXml.SommerSonntag);
                        gcmdata.UebergangSonntag.AddRange(generatedConsumptionXml.UebergangSonntag);
                        gcmdata.UebergangSamstag.AddRange(generatedConsumptionXml.UebergangSamstag);
                        gcmdata.UebergangWerktag.AddRange(generatedConsumptionXml.UebergangWerktag);
                        gcmdata.WinterSonntag.AddRange(generatedConsumptionXml.WinterSonntag);
                        gcmdata.WinterSamstag.AddRange(generatedConsumptionXml.WinterSamstag);
                        gcmdata.WinterWerktag.AddRange(generatedConsumptionXml.WinterWerktag);

                        if (generatedConsumptionXml.Wochenverlauf != null)
                        {
                            gcmdata.Wochenverlauf.AddRange(generatedConsumptionXml.Wochenverlauf);
                        }
                    }

                    // Only the Data part is stored in the group; the NetMeteringConsumptionModel
                    // wrapper created above is not kept.
                    consumptiongroup.Data.NetMeteringVerbrauch.Add(data);
                }


                // Imported profile: metadata is parsed from the XML, then the series comes either
                // from the XML itself or from the database, depending on IsUserDefined.
                if (xml.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile)
                {
                    var importedItem = xml.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile;
                    var consumption = new ImportedConsumptionModel();
                    var data = consumption.Data;

                    data.Id = new Guid(importedItem.Id.ToString());
                    data.Intervall = importedItem.Intervall.ToInt();
                    data.IsUserDefined = importedItem.IsUserDefined.ToBool();
                    data.Name = importedItem.Name.ToString();
                    data.NoOfDays = importedItem.NoOfDays.ToInt();
                    data.NoOfValues = importedItem.NoOfValues.ToInt();
                    data.TotalConsumption = importedItem.TotalConsumption.ToLong();
                    data.UpdatedAt = importedItem.UpdatedAt.ToInvariantDate();
                    data.Version = importedItem.Version.ToInt();
                    data.IsVerschieben = importedItem.IsVerschoben.ToBool();

                    // Zeitreihe laden
                    data.Values = new ConsumptionListModel(false);

                    // User-defined profiles store their series in the XML as GZip-compressed raw
                    // doubles. NoOfValues sets how many are read, and a shorter stream yields a
                    // shorter series rather than an error.
                    if (data.IsUserDefined)
                    {
                        var compressedValues = (byte[])importedItem.Values;

                        using (var compressedStream = new System.IO.MemoryStream(compressedValues, 0, compressedValues.Length))
                        using (var uncompressedStream = new System.IO.Compression.GZipStream(compressedStream, System.IO.Compression.CompressionMode.Decompress))
                        {
                            var loadprofileSingle = ReadDoubleValues(uncompressedStream, data.NoOfValues);

                            foreach (var value in loadprofileSingle)
                            {
                                data.Values.Data.Add(value);
                            }
                        }
                    }
                    else
                    {
                        // Load default profiles from database

                        var dbContext = IoCFactory.Resolve<ConsumptionDbContext>();
                        // Database path: the profile for data.Id is loaded, scaled to the stored
                        // TotalConsumption when needed and shifted when IsVerschieben is set.
                        // Normalize runs before Shift, so the shift acts on the already scaled
                        // values.
                        var consumptionService = new ConsumptionService(dbContext);

                        var importierteProfile = consumptionService.GetProfileArrayForId(data.Id);

                        var values = new ConsumptionListModel(true, importierteProfile.Count());
                        // Clear discards whatever the constructor put into Data, so the list holds
                        // exactly the database values in their stored order.
                        values.Data.Clear();
                        values.Data.AddRange(importierteProfile);
                        // Normalize runs whenever Equals reports a difference between the
                        // unrounded annual total and the stored TotalConsumption; a matching total
                        // leaves the values as read.
                        if (!values.JahreswertkWhNotRounded.Equals(data.TotalConsumption))
                        {
                            values.Normalize(data.TotalConsumption);
                        }
                        if (data.IsVerschieben)
                        {
                            values.Shift();
                        }

                        data.Values = values;
                    }

                    // As in the net-metering branch, only Data is stored, here in
                    // ImportedLastprofil.
                    consumptiongroup.Data.ImportedLastprofil.Add(data);
                }

                if (xml.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption)
                {
                    var generatedConsumptionXml = xml.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption;
                    // LoadGeneratedConsumption returns a full model, of which only Data goes into
                    // LastprofilNeu.
                    consumptiongroup.Data.LastprofilNeu.Add(LoadGeneratedConsumption(generatedConsumptionXml).Data);
                }

                if (xml.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu)
                {
                    var einzelverbraucherXml = xml.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu;
                    // LoadEinzelverbraucher can write to the consumption database as a side
                    // effect, so opening a project may add entries there.
                    consumptiongroup.Data.EinzelverbraucherNeu.Add(LoadEinzelverbraucher(einzelverbraucherXml).Data);
                }

                if (xml.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch)
                {
                    var ueberschussverbrauchXml = xml.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch;

                    consumptiongroup.Data.UeberschussVerbrauch.Name = ueberschussverbrauchXml.Name;
                    consumptiongroup.Data.UeberschussVerbrauch.MaximaleLeistung = ueberschussverbrauchXml.MaximaleLeistung;
                    consumptiongroup.Data.UeberschussVerbrauch.MinimaleLeistung = ueberschussverbrauchXml.MinimaleLeistung;
                    consumptiongroup.Data.UeberschussVerbrauch.IsDynamisch = ueberschussverbrauchXml.IsDynamisch;
                    consumptiongroup.Data.UeberschussVerbrauch.IsOn = ueberschussverbrauchXml.IsOn;
                }

                if (xml.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile)
                {
                    var delphiConsumptionXml = xml.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile;

                    // IsEinzelverbraucher only picks the destination list; both cases are built by
                    // the same LoadDelphiConsumption call.
                    if (delphiConsumptionXml.IsEinzelverbraucher)
                    {
                        consumptiongroup.Data.Einzelverbraucher.Add(LoadDelphiConsumption(delphiConsumptionXml).Data);
                    }
                    else
                    {
                        consumptiongroup.Data.Lastprofil.Add(LoadDelphiConsumption(delphiConsumptionXml).Data);
                    }
                }


                // Set inside the loop, so a group is flagged once it has at least one definition
                // of any type. A group whose definition array is null or empty is not flagged by
                // this method.
                consumptiongroup.HasChanged = true;
            }
        }

        /// <summary>
        /// Reads up to count 8-byte doubles. Read is repeated because a GZipStream may return fewer
        /// bytes than requested. When the stream ends, the values completed so far are returned and
        /// a partial trailing double is dropped: count 3 on a 20-byte stream gives two values and
        /// ignores the last 4 bytes. A count of zero or less returns an empty list. BitConverter
        /// decodes in the machine's byte order.
        /// </summary>
        private static List<double> ReadDoubleValues(System.IO.Stream stream, long count)
        {
            var result = new List<double>();
            // One 8-byte buffer is reused for every value; it is filled completely before each
            // conversion, so no stale bytes from the previous value leak in.
            var buffer = new byte[8];
            for (long i = 0; i < count; i++)
            {
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = stream.Read(buffer, read, buffer.Length - read);
                    if (n <= 0)
                    {
                        return result;
                    }
                    read += n;
                }
                result.Add(BitConverter.ToDouble(buffer, 0));
            }
            return result;
        }

        /// <summary>
        /// Builds a single-appliance model. Scalar settings are copied and the flat switch arrays
        /// are regrouped into nested lists. The hourly series is then decompressed or computed, and
        /// finally the appliance is added to the consumption database when no entry with its Id
        /// exists there.
        /// </summary>
        private static EinzelverbraucherModel LoadEinzelverbraucher(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu xml)
        {
            var model = new EinzelverbraucherModel();
            var data = model.Data;
            data.Name = xml.Name;
            data.Id = new Guid(xml.ID);
            data.CreatedAt = xml.CreatedAt;
            data.UpdatedAt = xml.UpdatedAt;
            data.IsUserDefined = xml.IsUserDefined;
            data.StandbyLeistung = xml.StandbyLeistung;
            data.WeitereEinschraenkungTyp1 = xml.WeitereEinschraenkungTyp1.ToInt();
            data.WeitereEinschraenkungTyp3 = xml.WeitereEinschraenkungTyp3.ToInt();
            data.schaltetAlle = xml.schaltetAlle.ToInt();
            data.AlleTageGleich = xml.AlleTageGleich;
            data.IsDauerverbraucher = xml.IsDauerverbraucher;
            data.Jahresstrombedarf = xml.Jahresstrombedarf;
            data.Leistung = xml.Leistung;
            data.NutzungsdauerOrStrombedarf = xml.NutzungsdauerOrStrombedarf;
            data.NutzungsdauerOrStrombedarfisActive = xml.NutzungsdauerOrStrombedarfIsActive.ToInt();
            data.StundenOrMinuten = xml.StundenOrMinuten.ToInt();
            data.Tag = xml.Tag.ToInt();
            data.Typ = xml.Typ.ToInt();

            List<bool> listJahrsSchaltung = new List<bool>();
            int tage = 0;
            // monatstage holds the cumulative day count at the end of the current month. Because i
            // stays below it until that boundary and it then grows by the next month's length, i %
            // monatstage equals monatstage - 1 exactly on the last day of each month. Example: if
            // the first two entries of Date.Monatstage are 31 and 28, entries 0–30 form the first
            // list and 31–58 the second.
            int monatstage = Date.Monatstage[0];

            for (int i = 0; i < xml.Jahresschaltuhr.Length; i++)
            {
                var entry = xml.Jahresschaltuhr[i];
                listJahrsSchaltung.Add(entry);

                // In Monatsweise Liste abspeichern
                if (i % monatstage == monatstage - 1)
                {
                    data.Jahresschaltuhr.Add(listJahrsSchaltung);
                    tage++;
                    // After the twelfth month no further length is added, which keeps tage from
                    // indexing Date.Monatstage at 12. A trailing group that never reaches a
                    // boundary is not added to Jahresschaltuhr.
                    if (tage != 12)
                    {
                        monatstage += Date.Monatstage[tage];
                    }
                    listJahrsSchaltung = new List<bool>();
                }
            }

            List<int> listBenutzungenTag = new List<int>();

            // Flat hourly counts are cut into days of 24: a new list starts at each multiple of 24
            // and is stored at offset 23. So 50 entries give two days and the last two are
            // dropped.
            for (int i = 0; i < xml.BenutzungenProStunde.Length; i++)
            {
                int entry = xml.BenutzungenProStunde[i].ToInt();

                if (i % 24 == 0)
                {
                    listBenutzungenTag = new List<int>();
                }
                listBenutzungenTag.Add(entry);

                if (i % 24 == 23)
                {
                    data.BenutzungenProStunde.Add(listBenutzungenTag);
                }
            }

            // Same 24-hour grouping for both timer arrays; a trailing partial day is not stored.
            List<bool> listSchaltungTag = new List<bool>();
            for (int i = 0; i < xml.ZeitschaltuhrTyp1.Length; i++)
            {
                bool entry = xml.ZeitschaltuhrTyp1[i];

                if (i % 24 == 0)
                {
                    listSchaltungTag = new List<bool>();
                }
                listSchaltungTag.Add(entry);

                if (i % 24 == 23)
                {
                    data.ZeitschaltuhrTyp1.Add(listSchaltungTag);
                }
            }

            listSchaltungTag = new List<bool>();
            for (int i = 0; i < xml.ZeitschaltuhrTyp3.Length; i++)
            {
                bool entry = xml.ZeitschaltuhrTyp3[i];

                if (i % 24 == 0)
                {
                    listSchaltungTag = new List<bool>();
                }
                listSchaltungTag.Add(entry);

                if (i % 24 == 23)
                {
                    data.ZeitschaltuhrTyp3.Add(listSchaltungTag);
                }
            }

            // load verbrauchswrte
            if (data.IsUserDefined)
            {
                // User-defined appliances carry their series compressed in the XML; the others are
                // recomputed below from their settings.
                byte[] compressedValues = (byte[])xml.Values;

                using (var compressedStream = new System.IO.MemoryStream(compressedValues, 0, compressedValues.Length))
                using (var uncompressedStream = new System.IO.Compression.GZipStream(compressedStream, System.IO.Compression.CompressionMode.Decompress))
                {
                    // The buffer holds exactly one non-leap year of hourly doubles: 8760 hours × 8
                    // bytes = 70080 bytes. Read is repeated until the buffer is full or the stream
                    // ends, so only a stream that ends early leaves a zero tail in the profile.
                    byte[] uncompressedValues = new byte[8760 * 8];
                    int readTotal = 0, readCount;
                    while (readTotal < uncompressedValues.Length && (readCount = uncompressedStream.Read(uncompressedValues, readTotal, uncompressedValues.Length - readTotal)) > 0)
                    {
                        readTotal += readCount;
                    }
                    // BlockCopy reinterprets the bytes as doubles in the machine's byte order.
                    // Decompressed data beyond the first 70080 bytes is never read, and exactly
                    // 8760 values are appended on this path.
                    var loadprofileSingle = new double[8760];
                    // From http://stackoverflow.com/questions/5380310/c-sharp-binaryreader-to-double-array
                    Buffer.BlockCopy(uncompressedValues, 0, loadprofileSingle, 0, loadprofileSingle.Length * 8);

                    foreach (var value in loadprofileSingle)
                    {
                        data.Values.Data.Add(value);
                    }
                }
            }
            else
            {
                // Non-user-defined path: the model data is mapped onto a view-model item with
                // AutoMapper. That item goes to MakeEinzelverbraucherProfile together with the
                // radiation series of the current project's climate location, so that project's
                // meteo model must already be loaded.
                var viewModelItem = new EinzelverbraucherViewModelItem();
                // The mapper configuration is built anew on every call.
                var mapper = new MapperConfiguration(cfg => cfg.CreateMap<EinzelverbraucherModelData, EinzelverbraucherViewModelItem>()).CreateMapper();
                viewModelItem = mapper.Map<EinzelverbraucherModelData, EinzelverbraucherViewModelItem>(model.Data, viewModelItem); //map 
                var consumptionProfile = new MakeEinzelverbraucherProfile(); // init
                var climateLocation = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data; // acces location 
                List<double> radiation = climateLocation.ValuesRadiation; // get radiation list
                ConsumptionListModel values = consumptionProfile.Calculate(viewModelItem, radiation);
                data.Values = values; // write to data
            }

            // This lookup runs for every appliance, user-defined or not. A known Id leaves the
            // database untouched, and the returned item is otherwise unused.
            var dbContext = IoCFactory.Resolve<ConsumptionDbContext>();
            ConsumptionService consumptionService = new ConsumptionService(dbContext);

            EinzelverbraucherViewModelItem item = consumptionService.GetEinzelverbraucherForId(data.Id);

            if (item == null)
            {
                // The new database entry gets the settings just loaded, including the regrouped
                // timer and usage lists, but no Values series is set on it here.
                EinzelverbraucherViewModelItem item1 = new EinzelverbraucherViewModelItem();
                item1.Leistung = data.Leistung;
                item1.AlleTageGleich = data.AlleTageGleich;
                item1.BenutzungenProStunde = data.BenutzungenProStunde;
                item1.CreatedAt = data.CreatedAt;
                item1.Id = data.Id;
                item1.IsDauerverbraucher = data.IsDauerverbraucher;
                item1.IsUserDefined = data.IsUserDefined;
                item1.Jahresschaltuhr = data.Jahresschaltuhr;
                item1.Jahresstrombedarf = data.Jahresstrombedarf;
                item1.Name = data.Name;
                item1.NutzungsdauerOrStrombedarf = data.NutzungsdauerOrStrombedarf;
                item1.NutzungsdauerOrStrombedarfisActive = data.NutzungsdauerOrStrombedarfisActive;
                item1.StandbyLeistung = data.StandbyLeistung;
                item1.StundenOrMinuten = data.StundenOrMinuten;
                item1.Tag = data.Tag;
                item1.Typ = data.Typ;
                item1.UpdatedAt = data.UpdatedAt;
                item1.WeitereEinschraenkungTyp1 = data.WeitereEinschraenkungTyp1;
                item1.WeitereEinschraenkungTyp3 = data.WeitereEinschraenkungTyp3;
                item1.schaltetAlle = data.schaltetAlle;
                item1.ZeitschaltuhrTyp1 = data.ZeitschaltuhrTyp1;
                item1.ZeitschaltuhrTyp3 = data.ZeitschaltuhrTyp3;
                consumptionService.AddEntryToDatabase(item1);
            }

            return model;
        }

        /// <summary>
        /// Builds a generated-consumption model. Fields are copied from the XML in the same way as
        /// the net-metering branch does for its embedded item. The series is then either
        /// decompressed from the XML or computed by MakeProfile. All curve arrays except
        /// Wochenverlauf must be non-null, because AddRange throws on a null source.
        /// </summary>
        private static GeneratedConsumptionModel LoadGeneratedConsumption(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption generatedConsumptionXml)
        {
            var model = new GeneratedConsumptionModel();
            var data = model.Data;

            data.Name = generatedConsumptionXml.Name;
            data.Id = new Guid(generatedConsumptionXml.ID);
            data.Von = generatedConsumptionXml.Von;
            data.Von1 = generatedConsumptionXml.Von1;
            data.Von2 = generatedConsumptionXml.Von2;
            data.Bis = generatedConsumptionXml.Bis;
            data.Bis1 = generatedConsumptionXml.Bis1;
            data.Bis2 = generatedConsumptionXml.Bis2;
            // The holiday demands follow the same Wochenverlauf gate as the Wochenverlauf list
            // below.
            if (generatedConsumptionXml.Wochenverlauf != null)
            {
                data.StrombedarfUrlaub = generatedConsumptionXml.StrombedarfUrlaub;
                data.StrombedarfUrlaub1 = generatedConsumptionXml.StrombedarfUrlaub1;
                data.StrombedarfUrlaub2 = generatedConsumptionXml.StrombedarfUrlaub2;
            }

            data.CreatedAt = generatedConsumptionXml.CreatedAt;
            data.UpdatedAt = generatedConsumptionXml.UpdatedAt;
            data.HasUrlaubszeiten = generatedConsumptionXml.HasUrlaubszeiten;
            data.HasDifferentTagesverlauf = generatedConsumptionXml.HasDifferentTagesverlauf;
            data.HasDifferentWochenverlauf = generatedConsumptionXml.HasDifferentWochenverlauf;
            data.HasDifferentJahresverlauf = generatedConsumptionXml.HasDifferentJahresverlauf;
            // A null Gruppe keeps the model default instead of overwriting it.
            if (generatedConsumptionXml.Gruppe != null)
            {
                data.Gruppe = generatedConsumptionXml.Gruppe;
            }

            data.IsUserDefined = generatedConsumptionXml.IsUserDefined;
            data.Strombedarf = generatedConsumptionXml.Strombedarf;

            data.Tagesverlauf.AddRange(generatedConsumptionXml.Tagesverlauf);
            data.Jahresverlauf.AddRange(generatedConsumptionXml.Jahresverlauf);
            data.Urlaubstag.AddRange(generatedConsumptionXml.Urlaubstag);
            data.Wintertagverlauf.AddRange(generatedConsumptionXml.Wintertagverlauf);
            data.Sommertagverlauf.AddRange(generatedConsumptionXml.Sommertagverlauf);
            data.Uebergangstagverlauf.AddRange(generatedConsumptionXml.Uebergangstagverlauf);
            data.Werktagsverlauf.AddRange(generatedConsumptionXml.Werktagsverlauf);
            data.Samstagsverlauf.AddRange(generatedConsumptionXml.Samstagsverlauf);
            data.Sonntagsverlauf.AddRange(generatedConsumptionXml.Sonntagsverlauf);
            data.SommerWerktag.AddRange(generatedConsumptionXml.SommerWerktag);
            data.SommerSamstag.AddRange(generatedConsumptionXml.SommerSamstag);
            data.SommerSonntag.AddRange(generatedConsumptionXml.SommerSonntag);
            data.UebergangSonntag.AddRange(generatedConsumptionXml.UebergangSonntag);
            data.UebergangSamstag.AddRange(generatedConsumptionXml.UebergangSamstag);
            data.UebergangWerktag.AddRange(generatedConsumptionXml.UebergangWerktag);
            data.WinterSonntag.AddRange(generatedConsumptionXml.WinterSonntag);
            data.WinterSamstag.AddRange(generatedConsumptionXml.WinterSamstag);
            data.WinterWerktag.AddRange(generatedConsumptionXml.WinterWerktag);
            if (generatedConsumptionXml.Wochenverlauf != null)
            {
                data.Wochenverlauf.AddRange(generatedConsumptionXml.Wochenverlauf);
            }

            // Zeitreihe laden
            if (data.IsUserDefined)
            {
                // read the compressed data
                byte[] compressedValues = (byte[])generatedConsumptionXml.Values;
                using (
                     var compressedStream = new System.IO.MemoryStream(
                         compressedValues,
                         0,
                         compressedValues.Length))
                using (
                     var uncompressedStream = new System.IO.Compression.GZipStream(
                         compressedStream,
                         System.IO.Compression.CompressionMode.Decompress))
                {
                    // Same layout as the single-appliance profile: 8760 hourly doubles, 70080
                    // bytes. Whatever the stream does not deliver before it ends remains zero in
                    // the resulting series.
                    var uncompressedValues = new byte[8760 * 8];
                    int readTotal = 0, readCount;
                    while (readTotal < uncompressedValues.Length && (readCount = uncompressedStream.Read(uncompressedValues, readTotal, uncompressedValues.Length - readTotal)) > 0)
                    {
                        readTotal += readCount;
                    }
                    // As in the single-appliance case, exactly 8760 values are appended however
                    // many bytes the stream delivered; any missing tail stays zero.
                    var loadprofileSingle = new double[8760];
                    // From http://stackoverflow.com/questions/5380310/c-sharp-binaryreader-to-double-array
                    Buffer.BlockCopy(uncompressedValues, 0, loadprofileSingle, 0, loadprofileSingle.Length * 8);
                    foreach (var value in loadprofileSingle)
                    {
                        data.Values.Data.Add(value);
                    }
                }
            }
            else
            {
                // generate the profile
                var viewModelItem = new ConsumptionGeneratedViewModelItem(); // init new obj

                // Here the profile depends only on the mapped settings; unlike the
                // single-appliance case, no climate data is passed to MakeProfile.
                var mapper = new MapperConfiguration(cfg => cfg.CreateMap<GeneratedConsumptionModelData, ConsumptionGeneratedViewModelItem>()).CreateMapper();
                viewModelItem = mapper.Map<GeneratedConsumptionModelData, ConsumptionGeneratedViewModelItem>(model.Data, viewModelItem);

                var consumptionProfile = new MakeProfile();
                ConsumptionListModel values = consumptionProfile.Calculate(viewModelItem);
                data.Values = values;
            }

            return model;
        }

        /// <summary>
        /// Builds a DelphiProfile model. Leistung is stored verbatim as text and is also split on
        /// semicolons into the series, each value multiplied by 1000: "0.5;1.2" becomes 500 and
        /// 1200. The values are appended to the Values set up by the DelphiConsumptionModel
        /// constructor, and Name is overwritten only when present.
        /// </summary>
        private static DelphiConsumptionModel LoadDelphiConsumption(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile xml)
        {
            var model = new DelphiConsumptionModel(false);
            model.Data.Leistung = xml.Leistung.ToString();
            if (xml.Name != null)
            {
                model.Data.Name = xml.Name;
            }

            model.Data.Verbraucher = xml.Verbraucher.ToString();

            var valuesString = xml.Leistung.ToString().Split(';');
            var doubleValues = new double[valuesString.Length];
            for (int i = 0; i < valuesString.Length; i++)
            {
                doubleValues[i] = valuesString[i].ToDouble() * 1000;
            }

            model.Data.Values.Data.AddRange(doubleValues);

            return model;
        }
    }
}
