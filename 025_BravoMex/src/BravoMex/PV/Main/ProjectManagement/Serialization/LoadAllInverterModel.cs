/*
 * Rebuilds a plant's inverter wiring from deserialized project data. Load clears the target
 * model's wirings and converts each stored wiring with GetVerschaltung, which builds one WrModel
 * per stored inverter object. Each WrModel pairs a database inverter from GetInverter with a model
 * built by CreateModelLegacy or CreateModel. Load then copies the wiring limits and criteria.
 * Every step returns a success flag that is ANDed upward, so one failed lookup marks the whole
 * load as failed while loading continues. The power optimizer service field is created by Load and
 * used by the model builders, so those builders must run inside Load.
 */
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravoMex.PV.Main.ProjectManagement;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadAllInverterModel
    {
        /// <summary>
        /// Shared logger for failed power optimizer lookups and for the case where no wiring
        /// remains.
        /// </summary>
        private static QuareTix.Common.Logger.IAlsavexLogger _logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<LoadAllInverterModel>();
        /// <summary>
        /// Created anew at the start of each Load call. CreateModelLegacy and LoadPolyStrings use
        /// it to fetch power optimizer products by ID and version, so they depend on Load having
        /// run first.
        /// </summary>
        private static GetDbEntriesService _productsService;

        /// <summary>
        /// Alle WRs der Anlage aus Xml file auslesen
        /// </summary>
        /// <param name="allInverterModel">Das Model aller Wechselrichter</param>
        /// <param name="moduleAreaList">Die Liste der Modul-Areas von denen der Inverter belegt werden soll</param>
        /// <param name="pvGeneratorIsEmpty">Info, ob PV-Generator leer ist</param>
        /// <param name="pvDataWechselrichter">Das NEUE Datenmodell, von wo gelesen wird</param>
        /// <returns>Fehlerfrei geladen?</returns>
        internal static bool Load(AllInverterModel allInverterModel, ModuleAreaList moduleAreaList, bool pvGeneratorIsEmpty, PVDataWechselrichter pvDataWechselrichter)
        {
            _productsService = new GetDbEntriesService();

            // Starts true and is ANDed with each wiring's result. It becomes false if any inverter
            // or power optimizer lookup fails, or if no wiring remains after correction.
            var loadErfolgreich = true;

            // A null model or a null wiring list returns false before anything is cleared.
            if (allInverterModel?.Data.Verschaltungen == null) return false;

            var allVerschaltungen = allInverterModel.Data.Verschaltungen;

            // Clearing happens before the empty-generator test, so an empty generator still ends
            // with an empty list and a true result, and a reload never keeps old wirings.
            allVerschaltungen.Clear();

            if (pvGeneratorIsEmpty)
            {
                return true;
            }

            #region Wechselrichter

            // A missing wiring array adds nothing here and leads to the fallback wiring below.
            if (pvDataWechselrichter.Verschaltung != null)
            {
                foreach (var verschaltung in pvDataWechselrichter.Verschaltung)
                {
                    // Each converted wiring is kept even when a lookup inside it failed. Only the
                    // flag records the failure, so one bad entry does not stop the rest from
                    // loading.
                    var (verschaltungN, erfolg) = GetVerschaltung(verschaltung);
                    allVerschaltungen.Add(verschaltungN);
                    loadErfolgreich &= erfolg;
                }
            }

            // CorrectList receives the module areas and the default inverter entry. It runs before
            // the emptiness test, so that test sees the corrected list.
            allInverterModel.CorrectList(moduleAreaList, QuareTix.PV.Main.ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>());

            // An empty list counts as a failed load. The user sees an error, the case is logged,
            // and a single wiring with one inverter is added so later code finds at least one.
            if (!allInverterModel.Data.Verschaltungen.Any())
            {
                loadErfolgreich = false;

                AlsavexMessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_FehlerLadenWechselrichterXML,
                    Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);

                _logger.Error("Fehler beim Laden des Wechselrichters (Im Datengrundkonzept ist i.A. mind 1 WR-Verschaltung vorgesehen)");

                // The fallback inverter is tied to the first module area, or to Guid.Empty when
                // there are no areas.
                var moduleArea = Guid.Empty;
                if (moduleAreaList.ModulfeldIdListe.Any())
                {
                    moduleArea = moduleAreaList.ModulfeldIdListe.First();
                }

                allVerschaltungen.Add(new WRVerschaltung()
                {
                    new WrModel(moduleArea)
                });
            }

            #endregion

            #region Kollektor-Verschaltung

            // Limits and criteria are copied in every non-empty case, including after the
            // fallback. Their results do not affect the returned flag.
            LoadVerschaltungsgrenzen(pvDataWechselrichter.Verschaltungsgrenzen, allInverterModel.Verschaltungsgrenzen);

            LoadVerschaltungsKriterien(pvDataWechselrichter.Verschaltungskriterien, allInverterModel.Verschaltungskriterien);

            #endregion
            return loadErfolgreich;
        }

        /// <summary>
        /// Resolves an empty wiring from the IoC container and adds one WrModel per stored inverter
        /// object, in source order. The flag is true only if every GetWrModel call succeeded; an
        /// empty object array gives an empty wiring and true.
        /// </summary>
        private static (WRVerschaltung,bool) GetVerschaltung(PVDataWechselrichterVerschaltung a)
        {
            var verschaltung = QuareTix.PV.IoC.IoCFactory.Resolve<WRVerschaltung>();

            var error = true;
            foreach (var wRObj in a.WRObj)
            {
                var (wrModel,fehlerfrei) = GetWrModel(wRObj);
                verschaltung.Add(wrModel);
                error &= fehlerfrei;
            }

            return (verschaltung, error);
        }

        /// <summary>
        /// Copies the stored wiring limits (a) onto the model's limits (b). LoadWerteTyp.Load takes
        /// the target first and the source second; the boolean switches and the NEC temperature
        /// setting are assigned directly.
        /// </summary>
        private static void LoadVerschaltungsgrenzen(PVDataWechselrichterVerschaltungsgrenzen a, VerschaltungsGrenzen b)
        {
            LoadWerteTyp.Load(b.AbsMaxIwr, a.AbsMax_I_WR);
            LoadWerteTyp.Load(b.AbsMaxDimFaktor, a.AbsMaxDimFaktor);
            LoadWerteTyp.Load(b.AbsMaxMppUFaktor, a.AbsMaxMPP_U_Faktor);
            LoadWerteTyp.Load(b.AbsMinDimFaktor, a.AbsMinDimFaktor);
            LoadWerteTyp.Load(b.AbsMinMppUFaktor, a.AbsMinMPP_U_Faktor);
            LoadWerteTyp.Load(b.GLeerU, a.GLeerU);
            LoadWerteTyp.Load(b.GMaxMppU, a.GMaxMPP_U);
            LoadWerteTyp.Load(b.GMinMppU, a.GMinMPP_U);
            b.IstDimFaktorBerechnen = a.IstDimFaktorBerechnen;
            b.IstSchieflast = a.IstSchieflast;
            LoadWerteTyp.Load(b.RelMaxIwr, a.RelMax_I_WR);
            LoadWerteTyp.Load(b.RelMaxDimFaktor, a.RelMaxDimFaktor);
            LoadWerteTyp.Load(b.RelMaxMppUFaktor, a.RelMaxMPP_U_Faktor);
            LoadWerteTyp.Load(b.RelMinDimFaktor, a.RelMinDimFaktor);
            LoadWerteTyp.Load(b.RelMinMppUFaktor, a.RelMinMPP_U_Faktor);
            LoadWerteTyp.Load(b.Schieflast, a.Schieflast);
            LoadWerteTyp.Load(b.TleerU, a.TLeerU);
            LoadWerteTyp.Load(b.TmaxMppU, a.TMaxMPP_U);
            LoadWerteTyp.Load(b.TminMppU, a.TMinMPP_U);
            b.IstMaxSystemSpannung = a.IstMaxSystemSpannung;
            LoadWerteTyp.Load(b.MaxSystemSpannung, a.MaxSystemSpannung);
            b.NecTemperatures = a.NEC_Temperatures;
        }

        /// <summary>
        /// Copies the wiring criteria the same way: the inverter type count goes through
        /// LoadWerteTyp.Load, and the two flags are assigned directly.
        /// </summary>
        private static void LoadVerschaltungsKriterien(PVDataWechselrichterVerschaltungskriterien a, VerschaltungsKriterien b)
        {
            LoadWerteTyp.Load(b.AnzahlWRTypen, a.AnzahlWRTypen);
            b.IsFreeMPP = a.IsFreeMPP;
            b.IsMaxBelegen = a.IsMaxBelegen;
        }

        /// <summary>
        /// Builds one inverter model from a stored inverter object. Objects without a power
        /// optimizer company take CreateModelLegacy, all others take CreateModel. The result counts
        /// as successful only if both the inverter lookup and the model build succeeded, and the
        /// model is returned either way.
        /// </summary>
        private static (WrModel, bool) GetWrModel(PVDataWechselrichterVerschaltungWRObj a)
        {
            var (wechselrichter, erfolgreich) = GetInverter(a);

            var (result, erfolgreichWr) = a.PoweroptimizerCompany == null ? CreateModelLegacy(a, wechselrichter) : CreateModel(a, wechselrichter);

            return (result, erfolgreichWr && erfolgreich);
        }

        /// <summary>
        /// Gets or sets Liste der Inverter die nicht mehr kompatibel sind
        /// </summary>
        public static List<Guid> DbIncompatibleInvertersGuids { get; set; } = new List<Guid>();
        /// <summary>
        /// Finds the database inverter for a stored object; the method depends on the source of the
        /// loaded database entries. The flag is false only when the XML path falls back to the
        /// default inverter.
        /// </summary>
        private static (ProductsPVInverter, bool) GetInverter(PVDataWechselrichterVerschaltungWRObj a)
        {
            var inverterVersion = a.InverterVersion;
            // The Guid constructor throws on a null or malformed ID, so a bad ID aborts the whole
            // load instead of only clearing its flag.
            var invUid = new Guid(a.InverterID);
            var correctVersionFound = true;

            ProductsPVInverter result;
            var databaseEntries = QuareTix.PV.Main.Serialization.Load.DatabaseEntries;
            switch (databaseEntries.Source)
            {
                case (DatabaseEntries.DataSource.Xml):

                    // IDs listed in DbIncompatibleInvertersGuids are never looked up. The project
                    // is marked as having imported and changed inverters, and the default inverter
                    // is used below with the flag false.
                    if(DbIncompatibleInvertersGuids.Contains(invUid))
                    {
                        QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.HasImportedAndChangedInverters = true;
                        result = null;
                    }
                    else
                    {
                        // The cache match uses the ID only, so whichever version of that inverter
                        // is cached first is used.
                        result = databaseEntries.PVInverters.FirstOrDefault(i => i.Id == invUid);
                        if (result == null)
                        {
                            // Not cached: the lowest stored version is fetched from the database
                            // with all sub-entries. For example, versions 3 and 5 give 3, and no
                            // versions gives 0. A found entry is added to the cache so later
                            // objects with the same ID are served from it.
                            var versions = Controller.Database.Controller.GetVersionNumbers<ProductsPVInverter>(invUid);
                            var minVersion = versions.Any() ? versions.Min() : 0;
                            result = Controller.Database.Controller.GetDbEntry<ProductsPVInverter>(invUid, minVersion, DatabaseAccessFlags.IncludeFlags.SubEntriesAll);
                            if (result != null)
                                databaseEntries.PVInverters.Add(result);
                        }
                    }

                    // Covers both the incompatible case and an ID the database does not know.
                    if (result == null)
                    {
                        result = QuareTix.PV.Main.ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>();
                        correctVersionFound = false;
                    }

                    break;

                case (DatabaseEntries.DataSource.Json):
                    // JSON data must match both ID and exact version. First throws if no cached
                    // inverter matches; the flag stays true.
                    var version = Convert.ToInt32(inverterVersion);
                    result = databaseEntries.PVInverters.First(x => x.Id == invUid && x.Version == version);
                    break;

                default:
                    // Any other data source is unsupported and throws.
                    throw new ArgumentOutOfRangeException();
            }
                                   
            return (result, correctVersionFound);
        }

        /// <summary>
        /// Builds a WrModel from an object without a power optimizer company. It sets quantity and
        /// connected areas, then sizes the tracker list to the stored MPP list and fills each
        /// tracker's first string and related MPPs. In polystring mode it rebuilds the strands, and
        /// it resolves a placeholder optimizer company. The flag becomes false when an optimizer
        /// product is missing or the placeholder cannot be resolved.
        /// </summary>
        private static (WrModel, bool) CreateModelLegacy(PVDataWechselrichterVerschaltungWRObj a, ProductsPVInverter wrToCopy)
        {
            var result = new WrModel();
            var ergebnis = true;

            result.Data.Quantity = a.Haeufigkeit;

            if (a.PoweroptimizerCompany != null)
            {
                result.Data.PowerOptimizerCompany = new Guid(a.PoweroptimizerCompany);
            }

            // The stored boolean turns on power optimizers through a placeholder company. Near the
            // end, this placeholder is replaced by the company of the first loaded optimizer
            // product.
            if (!result.WithPowerOptimizerProduct && a.WithPowerOptimizerProduct != null && a.WithPowerOptimizerProduct.ToBool())
            {
                result.Data.PowerOptimizerCompany = Infrastructure.Shared.DefaultGuids.DefaultPoGuid;
            }

            // Set before trackers are created, because each new tracker receives this flag in its
            // constructor.
            result.WithPolyStringConnection = a.WithPolyStringConnection;

            if (a.ConnectedModulAreaIDs is not null)
            {
                // The current count is the next index to read, so entries already in the model are
                // kept and only the remainder is appended. With 0 present and three stored IDs,
                // indices 0, 1 and 2 are added.
                while (result.ConnectedModulAreaIDs.Count < a.ConnectedModulAreaIDs.Length)
                {
                    result.AddConnectedModulAreaID(new Guid(a.ConnectedModulAreaIDs[result.ConnectedModulAreaIDs.Count]));
                }
            }
            else
            {
                #region In PVDataWechselrichterVerschaltungWRObj.ConnectedModulAreaIDs:  string[] nur als optionales Feature eingefügt; zur Sicherheit ggf. vorhandene Daten auf alte Art ermitteln
                /*In PVDataWechselrichterVerschaltungWRObj.ConnectedModulAreaIDs
                 * string[] nur als optionales Feature eingefügt
                 * zur Sicherheit ggf. vorhandene Daten auf alte Art ermitteln 
                */
                foreach (var mppEintrag in a.MPPListe)
                {
                    // When the file stores no connected area IDs, the area of each MPP entry's
                    // first module part is used, without duplicates. On this path every entry must
                    // have a module part.
                    var modId = new Guid(mppEintrag.ModulfeldTeil[0].ModulfeldId);
                    if (!result.ConnectedModulAreaIDs.Contains(modId))
                    {
                        result.AddConnectedModulAreaID(modId);
                    }
                }
                #endregion
            }

            // Pads and then trims so there is exactly one tracker per stored MPP entry. Every
            // added tracker starts on the first entry's module area.
            while (result.Data.ListOfMppTrackers.Count < a.MPPListe.Length)
            {                
                var moduleAreaId = new Guid(a.MPPListe[0].ModulfeldTeil[0].ModulfeldId);
                var mppTrackerConfiguration = new MPPTrackerConfiguration(1, (int)ConfigurationCodeColor.Grey, moduleAreaId, result.Data.InverterConfigurationGuid, result.WithPolyStringConnection);
                result.Data.ListOfMppTrackers.Add(mppTrackerConfiguration);
            }

            while (result.Data.ListOfMppTrackers.Count > a.MPPListe.Length)
            {
                result.Data.ListOfMppTrackers.RemoveAt(result.Data.ListOfMppTrackers.Count - 1);
            }

            // The inverter is attached after the trackers are sized and before the loop, where
            // AdaptMPPs or ForceMpps may run on the whole model.
            result.Data.Inverter = new InverterWrapper(wrToCopy);

            for (var mppCounter = 0; mppCounter < result.Data.ListOfMppTrackers.Count; mppCounter++)
            {
                // Only the first string of each tracker is filled here. An entry without a module
                // part gets zero modules and zero strings and keeps its area.
                if (a.MPPListe[mppCounter].ModulfeldTeil == null)
                {
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.NumberInSeries = 0;
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.Strings = 0;
                }
                else
                {
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.NumberInSeries = a.MPPListe[mppCounter].ModulfeldTeil[0].AnzahlInReihe;
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.Strings = a.MPPListe[mppCounter].ModulfeldTeil[0].AnzahlStrings;
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.ModuleAreaID = new Guid(a.MPPListe[mppCounter].ModulfeldTeil[0].ModulfeldId);
                }

                // Without stored related MPPs, the model's AdaptMPPs and then ForceMpps run. Both
                // act on the whole inverter, not just this tracker.
                if (a.MPPListe[mppCounter].MPPListe == null)
                {
                    result.AdaptMPPs();
                    if (a.MPPListe[mppCounter].MPPListe == null)
                    {
                        result.ForceMpps();
                    }
                }
                else
                {
                    // Resizes the related MPP list to the stored length, padding with 0 or
                    // trimming from the end, then overwrites each slot. For example, one slot and
                    // stored [0, 1] gives [0, 1].
                    while (result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count < a.MPPListe[mppCounter].MPPListe.Length)
                    {
                        result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Add(0);
                    }

                    while (result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count > a.MPPListe[mppCounter].MPPListe.Length)
                    {
                        result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.RemoveAt(result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count - 1);
                    }

                    for (var relatedMppCounter = 0; relatedMppCounter < result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count; relatedMppCounter++)
                    {
                        result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps[relatedMppCounter] = (int)a.MPPListe[mppCounter].MPPListe[relatedMppCounter];
                    }

                    //PowerOptimizer laden
                    if (result.WithPowerOptimizerProduct && !result.WithPolyStringConnection && a.MPPListe[mppCounter].ModulfeldTeil != null)
                    {                    
                        // Only for non-polystring inverters with optimizer products.
                        // AddPowerOptimizer(null) creates the optimizer on the first string, which
                        // then takes its area and counts from the stored data.
                        if (a.MPPListe[mppCounter].ModulfeldTeil[0].powerOptimizer != null)
                        {
                            result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].AddPowerOptimizer(null);
                            result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.PowerOptimizer.Data.ModuleAreaID =
                                new Guid(a.MPPListe[mppCounter].ModulfeldTeil[0].powerOptimizer.ModulfeldId);
                            result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.PowerOptimizer.Data.NumberInSeries =
                                a.MPPListe[mppCounter].ModulfeldTeil[0].powerOptimizer.AnzahlInReihe;
                            result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.PowerOptimizer.Data.Strings =
                                a.MPPListe[mppCounter].ModulfeldTeil[0].powerOptimizer.AnzahlStrings;

                            var powerOptimizerType = a.MPPListe[mppCounter].ModulfeldTeil[0].powerOptimizer;

                            // The product is looked up by ID and version. A miss is logged and
                            // clears the flag, but the null product is still assigned, so the
                            // optimizer stays without a product.
                            var productPO = _productsService.GetDbEntry<ProductsPowerOptimizer>(powerOptimizerType.ProductID, powerOptimizerType.ProductVersion);
                            if (productPO == null)
                            {
                                _logger.Error($"Power Optimzer mit ID {powerOptimizerType.ProductID} und der Version {powerOptimizerType.ProductVersion}");
                                ergebnis = false;
                            }
                                
                            result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.PowerOptimizer.ProductPowerOptimizer = productPO;
                        }

                    }
                }
            }

            if (result.WithPolyStringConnection) // Polystring
            {
                for (var tracker = 0; tracker < result.Data.ListOfMppTrackers.Count; tracker++)
                {
                    // Polystring mode discards the strings filled above and rebuilds them from the
                    // stored strand list.
                    result.Data.ListOfMppTrackers[tracker].Data.Strings.Clear();

                    var polyStringVerschaltungObj = a.MPPListe[tracker].ModulfeldTeil?[0].PolyStringVerschaltung;

                    if (polyStringVerschaltungObj != null)
                        result.Data.ListOfMppTrackers[tracker].Data.Strings.StringsInSeries = polyStringVerschaltungObj.StraengeInReihe;

                    int straengeCounter = 0;
                    // If the polystring object is missing, the lifted comparison with null is
                    // false, so the tracker keeps no strings. The string count and straengeCounter
                    // grow together, one strand per pass.
                    while (result.Data.ListOfMppTrackers[tracker].Data.Strings.Count < polyStringVerschaltungObj?.Straenge.Length)
                    {
                        // The strand number comes from StrangNr when it is stored. Otherwise,
                        // strands in series all get 0 and parallel strands get their position:
                        // three parallel strands get 0, 1, 2, and three in series get 0, 0, 0.
                        var aktNr = a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.StrangNr != null ? a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.StrangNr[straengeCounter]
                            : (polyStringVerschaltungObj.StraengeInReihe) ? 0 : result.Data.ListOfMppTrackers[tracker].Data.Strings.Count;

                        var akt_ID = new Guid(a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].ModulfeldId);
                        var strangN = result.Data.ListOfMppTrackers[tracker].Data.Strings.AddStrangAndNr(result.Data.ListOfMppTrackers[tracker].MppTrackerId,
                            result.Data.InverterConfigurationGuid, akt_ID, aktNr, result.WithPowerOptimizerProduct);
                        strangN.Data.Strings = a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].AnzahlStrings;
                        strangN.Data.NumberInSeries = a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].AnzahlInReihe;

                        // Reset first so a strand without stored optimizer data carries no
                        // product.
                        if (result.WithPowerOptimizerProduct)
                            strangN.Data.PowerOptimizer.ProductPowerOptimizer = null;

                        //PowerOptimizer Polystring laden
                        if (result.WithPowerOptimizerProduct && a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer != null)
                        {
                            // As for single strings, the optimizer is created empty and filled
                            // from the strand's stored optimizer. A product missing from the
                            // database is logged and clears the flag.
                            strangN.AddPowerOptimizer(null);
                            strangN.Data.PowerOptimizer.Data.ModuleAreaID = new Guid(a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer.ModulfeldId);
                            strangN.Data.PowerOptimizer.Data.NumberInSeries = a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer.AnzahlInReihe;
                            strangN.Data.PowerOptimizer.Data.Strings = a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer.AnzahlStrings;

                            var powerOptimizerType = a.MPPListe[tracker].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer;

                            var productPO = _productsService.GetDbEntry<ProductsPowerOptimizer>(powerOptimizerType.ProductID, powerOptimizerType.ProductVersion);
                            if (productPO == null)
                            {
                                _logger.Error($"Power Optimzer mit ID {powerOptimizerType.ProductID} und der Version {powerOptimizerType.ProductVersion}");
                                ergebnis = false;
                            }

                            strangN.Data.PowerOptimizer.ProductPowerOptimizer = productPO;
                        }

                        straengeCounter++;
                    }
                }
            }

            // Resolves the placeholder company. The first optimizer product found in the inverter
            // supplies the real company; if none is found, the placeholder stays and the load is
            // marked failed.
            if (result.WithPowerOptimizerProduct && result.Data.PowerOptimizerCompany == Infrastructure.Shared.DefaultGuids.DefaultPoGuid) //Solange das Backup Feature nicht implementeirt ist, fangen wir es hier ab
            {
                var firstProductPO = result.GetFirstPOInWR()?.ProductPowerOptimizer;
                if (firstProductPO != null)
                    result.Data.PowerOptimizerCompany = firstProductPO.CompanyId;
                else
                    ergebnis = false;
            }

            // If assigning the parallel list throws, the parallel list is corrected and the MPPs
            // are adapted instead. ParallelEntry is not assigned again afterwards, and the
            // exception does not affect the flag.
            try
            {
                result.Data.Inverter.ParallelEntry = result.ParallelList;

            }
            catch (Exception)
            {

                result.CorrectParallelList();
                result.AdaptMPPs();
            }

            var toolMPPsSum = result.Data.ListOfMppTrackers.Sum(anMpp => anMpp.Data.RelatedMpps.Count);
            var dbInvMPPsSum = result.Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers();

            return (result, ergebnis);
        }

        /// <summary>
        /// Builds a WrModel from an object that stores a power optimizer company. Unlike
        /// CreateModelLegacy, it takes connected areas from each MPP entry's first polystring
        /// strand and leaves strings and optimizers to LoadMPPs. It also has no placeholder company
        /// to resolve.
        /// </summary>
        private static (WrModel, bool) CreateModel(PVDataWechselrichterVerschaltungWRObj a, ProductsPVInverter wrToCopy)
        {
            var result = new WrModel();
            var erfolgreich = true;

            result.Data.Quantity = a.Haeufigkeit;

            if (a.PoweroptimizerCompany != null)
            {
                result.Data.PowerOptimizerCompany = new Guid(a.PoweroptimizerCompany);
            }

            result.WithPolyStringConnection = a.WithPolyStringConnection;

            if (a.ConnectedModulAreaIDs is not null)
            {
                while (result.ConnectedModulAreaIDs.Count < a.ConnectedModulAreaIDs.Length)
                {
                    result.AddConnectedModulAreaID(new Guid(a.ConnectedModulAreaIDs[result.ConnectedModulAreaIDs.Count]));
                }
            }
            else
            {
                #region In PVDataWechselrichterVerschaltungWRObj.ConnectedModulAreaIDs:  string[] nur als optionales Feature eingefügt; zur Sicherheit ggf. vorhandene Daten auf alte Art ermitteln
                /*In PVDataWechselrichterVerschaltungWRObj.ConnectedModulAreaIDs
                 * string[] nur als optionales Feature eingefügt
                 * zur Sicherheit ggf. vorhandene Daten auf alte Art ermitteln 
                */
                if (a.MPPListe is not null)
                {
                    for (int i = 0; i < a.MPPListe.Length; i++)
                    {
                        // Entries missing a module part, polystring object or strand list are
                        // skipped. The area of the first strand is used, once per distinct ID.
                        if (a.MPPListe[i].ModulfeldTeil is not null && a.MPPListe[i].ModulfeldTeil[0].PolyStringVerschaltung is not null &&
                            a.MPPListe[i].ModulfeldTeil[0].PolyStringVerschaltung.Straenge is not null)
                        {
                            Guid moduleAreaId = new Guid(a.MPPListe[i].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[0].ModulfeldId);

                            if (!result.ConnectedModulAreaIDs.Contains(moduleAreaId))
                            {
                                result.AddConnectedModulAreaID(moduleAreaId);
                            }
                        }                       
                    }
                }
                #endregion
            }

            // New trackers use the area of the first string of the first tracker, or the empty ID
            // when the first tracker has no string data.
            while (result.Data.ListOfMppTrackers.Count < a.MPPListe.Length)
            {
                var moduleAreaId = Guid.Empty;
                if (a.MPPListe[0].ModulfeldTeil is not null && a.MPPListe[0].ModulfeldTeil[0].PolyStringVerschaltung is not null &&
                    a.MPPListe[0].ModulfeldTeil[0].PolyStringVerschaltung.Straenge is not null)
                {
                    moduleAreaId = new Guid(a.MPPListe[0].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[0].ModulfeldId);
                }
                var mppTrackerConfiguration = new MPPTrackerConfiguration(1, (int)ConfigurationCodeColor.Grey, moduleAreaId, result.Data.InverterConfigurationGuid, result.WithPolyStringConnection);
                result.Data.ListOfMppTrackers.Add(mppTrackerConfiguration);
            }

            // Extra trackers are removed from the end, leaving one per stored MPP entry.
            while (result.Data.ListOfMppTrackers.Count > a.MPPListe.Length)
            {
                result.Data.ListOfMppTrackers.RemoveAt(result.Data.ListOfMppTrackers.Count - 1);
            }

            // Attached before LoadMPPs, which may call AdaptMPPs or ForceMpps on the whole model.
            result.Data.Inverter = new InverterWrapper(wrToCopy);

            // Only missing power optimizer products reported through LoadPolyStrings can clear the
            // flag here.
            erfolgreich &= LoadMPPs(a, result);
          
            // Unlike CreateModelLegacy, a failure here only re-adapts the MPPs and does not
            // correct the parallel list.
            try
            {
                result.Data.Inverter.ParallelEntry = result.ParallelList;

            }
            catch (Exception)
            {
                result.AdaptMPPs();
            }
      
            var toolMPPsSum = result.Data.ListOfMppTrackers.Sum(anMpp => anMpp.Data.RelatedMpps.Count);
            var dbInvMPPsSum = result.Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers();

            return (result, erfolgreich);
        }

        /// <summary>
        /// Fills each tracker's related MPPs in the same way as CreateModelLegacy. It then calls
        /// LoadPolyStrings for every tracker regardless of the polystring flag, so strings always
        /// come from the stored strand lists. Returns true unless some optimizer product was not
        /// found.
        /// </summary>
        private static bool LoadMPPs(PVDataWechselrichterVerschaltungWRObj a, WrModel result)
        {
            var error = true;

            for (var mppCounter = 0; mppCounter < result.Data.ListOfMppTrackers.Count; mppCounter++)
            {
                // Only the empty case is handled here. Counts and areas for existing module parts
                // come from the strand data in LoadPolyStrings.
                if (a.MPPListe[mppCounter].ModulfeldTeil == null)
                {
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.NumberInSeries = 0;
                    result.Data.ListOfMppTrackers[mppCounter].Data.Strings[0].Data.Strings = 0;
                }

                // With no stored related MPPs, the whole model is adapted and then forced.
                if (a.MPPListe[mppCounter].MPPListe == null)
                {
                    result.AdaptMPPs();
                    if (a.MPPListe[mppCounter].MPPListe == null)
                    {
                        result.ForceMpps();
                    }
                }
                else
                {
                    // Pads with 0 or trims from the end to the stored length, then overwrites each
                    // slot with the stored value cast to int.
                    while (result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count < a.MPPListe[mppCounter].MPPListe.Length)
                    {
                        result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Add(0);
                    }

                    while (result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count > a.MPPListe[mppCounter].MPPListe.Length)
                    {
                        result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.RemoveAt(result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count - 1);
                    }

                    for (var relatedMppCounter = 0; relatedMppCounter < result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps.Count; relatedMppCounter++)
                    {
                        result.Data.ListOfMppTrackers[mppCounter].Data.RelatedMpps[relatedMppCounter] = (int)a.MPPListe[mppCounter].MPPListe[relatedMppCounter];
                    }
                }
            }

            // A separate pass, so every tracker has its related MPPs set before any strings are
            // rebuilt.
            for (var mppCounter = 0; mppCounter < result.Data.ListOfMppTrackers.Count; mppCounter++) // Polystring
            {
                error &= LoadPolyStrings(a, result, mppCounter);
            }

            return error;
        }

        /// <summary>
        /// Rebuilds one tracker's strands from its stored polystring object. The tracker's strings
        /// are always cleared; with no module part or polystring object, the tracker is left
        /// without strings. Numbering and optimizer handling follow the CreateModelLegacy
        /// polystring block, except for an empty product ID.
        /// </summary>
        private static bool LoadPolyStrings(PVDataWechselrichterVerschaltungWRObj a, WrModel result, int mppCounter)
        {
            var error = true;

            result.Data.ListOfMppTrackers[mppCounter].Data.Strings.Clear();

            var polyStringVerschaltungObj = a.MPPListe[mppCounter].ModulfeldTeil?[0].PolyStringVerschaltung;

            if (polyStringVerschaltungObj != null)
                result.Data.ListOfMppTrackers[mppCounter].Data.Strings.StringsInSeries = polyStringVerschaltungObj.StraengeInReihe;

            int straengeCounter = 0;
            while (result.Data.ListOfMppTrackers[mppCounter].Data.Strings.Count < polyStringVerschaltungObj?.Straenge.Length)
            {
                // StrangNr takes precedence when present. Otherwise a strand gets 0 when in
                // series, or its position when parallel.
                var aktNr = a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.StrangNr != null ? a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.StrangNr[straengeCounter]
                    : (polyStringVerschaltungObj.StraengeInReihe) ? 0 : result.Data.ListOfMppTrackers[mppCounter].Data.Strings.Count;

                var akt_ID = new Guid(a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].ModulfeldId);
                var strangN = result.Data.ListOfMppTrackers[mppCounter].Data.Strings.AddStrangAndNr(result.Data.ListOfMppTrackers[mppCounter].MppTrackerId,
                    result.Data.InverterConfigurationGuid, akt_ID, aktNr, result.WithPowerOptimizerProduct);
                strangN.Data.Strings = a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].AnzahlStrings;
                strangN.Data.NumberInSeries = a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].AnzahlInReihe;

                // Reset so a strand without optimizer data, or with an empty product ID, keeps no
                // product.
                if (result.WithPowerOptimizerProduct)
                    strangN.Data.PowerOptimizer.ProductPowerOptimizer = null;

                //PowerOptimizer Polystring laden
                if (result.WithPowerOptimizerProduct && a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer != null)
                {
                    strangN.AddPowerOptimizer(null);
                    strangN.Data.PowerOptimizer.Data.ModuleAreaID = new Guid(a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer.ModulfeldId);
                    strangN.Data.PowerOptimizer.Data.NumberInSeries = a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer.AnzahlInReihe;
                    strangN.Data.PowerOptimizer.Data.Strings = a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer.AnzahlStrings;

                    var powerOptimizerType = a.MPPListe[mppCounter].ModulfeldTeil[0].PolyStringVerschaltung.Straenge[straengeCounter].powerOptimizer;

                    // When the stored product ID is the string form of Guid.Empty, no lookup is
                    // made and no failure is recorded. The strand keeps its optimizer data with no
                    // product.
                    if (!powerOptimizerType.ProductID.Equals(Guid.Empty.ToString())) //Backup Feature
                    {
                        var productPO = _productsService.GetDbEntry<ProductsPowerOptimizer>(powerOptimizerType.ProductID, powerOptimizerType.ProductVersion);
                        if (productPO == null)
                        {
                            _logger.Error($"Power Optimzer mit ID {powerOptimizerType.ProductID} und der Version {powerOptimizerType.ProductVersion}");
                            error = false;
                        }

                        strangN.Data.PowerOptimizer.ProductPowerOptimizer = productPO;
                    }
                }

                straengeCounter++;
            }

            return error;
        }
    }
}
