/*
 * Builds and maintains a project's parts list (Stückliste) from the project model: every run drops
 * the generated rows, rebuilds them from PV modules, inverters, optimizers, batteries, cars,
 * thermal devices, generator, off-grid parts, cables and 3D mounting parts, and keeps the user's
 * own rows after them. Article numbers, visibility and pins come from two stores, the project's
 * StuecklistenModel and the program-wide Stueckliste (or a local default), with project values
 * winning per ID. ExtractArticles writes the user's edits back into both stores, so
 * GenerateStueckliste and ExtractArticles are meant to be used as a pair around editing. AddEntry
 * and RemoveEntry manage own rows and keep the pin lists in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.Common;
using QuareTix.PV.Main.Cable;
using Newtonsoft.Json;
using System.IO;
using Microsoft.CSharp.RuntimeBinder;
using QuareTix.PV.Main.Visual3D;
using QuareTix.PV.Serialization1;
using Application = System.Windows.Application;
using System.Runtime.CompilerServices;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using ProjectController = QuareTix.PV.Main.ProjectController;

namespace BravoMex.PV.Main.ProjectManagement.Plans
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    /// <summary>
    /// Works on the StuecklistenModel of the project model it holds; the merged StuecklistenWerte
    /// and FixierteListe views are rebuilt on every read.
    /// </summary>
    public class StuecklistenController
    {
        /// <summary>
        /// Separator in the cable overview keys; the text after the first '_' is taken as the
        /// cross-section part of a cable ID.
        /// </summary>
        readonly char mmSplitChar = '_';
        private ProjectModel _projectModel;
        /// <summary>
        /// Fallback store used when no program-wide Stueckliste is available; values written to it
        /// live only as long as this controller.
        /// </summary>
        private IStueckliste _defaultStueckliste = new StuecklisteIni();
        /// <summary>
        /// Resolves on each access, so a Stueckliste loaded into ProgramManagement.Ini later is
        /// picked up without recreating the controller.
        /// </summary>
        private IStueckliste currentStueckliste => ProgramManagement.ProgramManagement.Ini?.Stueckliste ?? _defaultStueckliste; 

        public StuecklistenController(ProjectModel projectModel)
        {

            _projectModel = projectModel;
        }

        public void GenerateStueckliste (ProjectModel projectModel)
        {
            // Replaces the held model, so later calls to ExtractArticles, AddEntry or RemoveEntry
            // act on this model too.
            _projectModel = projectModel;
            GenerateStueckliste();
        }

        /// <summary>
        /// Generated rows are placed first, numbered from 1, and own rows follow; every generated
        /// row takes its article number and visibility from StuecklistenWerte and its pin flag from
        /// FixierteListe by ID.
        /// </summary>
        public void GenerateStueckliste()
        {
            StuecklistenModel stueckliste = _projectModel.StuecklistenModel;

            // Own rows (IsEigenerDatensatz) survive regeneration; only generated rows are removed.
            // The query is deferred and runs again on every Count and ElementAt.
            var allNonFixedEntries = stueckliste.Liste.Where(entry => !entry.IsEigenerDatensatz);

            // Removing from the last match down keeps the index valid: with [own A, gen B, gen C]
            // the matches are [B, C], i=1 removes C, the query then yields [B] and i=0 removes B.
            for (int i = allNonFixedEntries.Count() - 1; i >= 0; i--){
                stueckliste.Liste.Remove(allNonFixedEntries.ElementAt(i));
            }

            PvGeneratorModel generator = _projectModel.PvGeneratorModel;
            var moduleOverview = generator.GetDistinctPvModules();
            // pos is the next position; inserting at pos-1 puts each generated row before the
            // surviving own rows, e.g. own rows X, Y first sit at 0 and 1, two modules go to 0 and
            // 1, and X, Y move to 2 and 3.
            int pos = 1;
            foreach (var module in moduleOverview)
            {
                string moduleID = module.Id.ToString();
                StuecklistenEntry entry = new StuecklistenEntry();
                entry.Position = pos;
                entry.Positionsbezeichnung = Resources.RS_PVModul;
                entry.Bezeichner = module.Name;
                entry.Hersteller = module.Company.Name;
                entry.Einheit = Resources.RS_Stueck;
                entry.Artikelnummer = GetArtikelnummer(moduleID);
                entry.ID = moduleID;
                // Sums the used module count over every area whose module equals this one under
                // the comparer, e.g. areas with 10 and 12 of the same module give Menge 22.
                entry.Menge = generator.Data.ModuleAreaList.Where(area => new DbEntryMinimalComparer<ProductsPVModule>().Equals(area.Data.PvModuleModel.Data, module)).Sum(area => area.UsedModulAnzahl);
                entry.IsEigenerDatensatz = false;
                entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == moduleID);
                entry.IsVisible = GetSichtbarkeit(moduleID);
                stueckliste.Liste.Insert(pos - 1, entry);
                pos++;
            }

            var aInverterModel = _projectModel.AllInverterModel;
            var inverterOverview = aInverterModel.GetDistinctProductsPvInverters();
            foreach (var inverter in inverterOverview)
            {
                string inverterID = inverter.Id.ToString();
                StuecklistenEntry entry = new StuecklistenEntry();
                entry.Position = pos;
                entry.Positionsbezeichnung = Resources.RS_Wechselrichter;
                entry.Bezeichner = inverter.Name;
                entry.Hersteller = inverter.Company.Name;
                entry.Einheit = Resources.RS_Stueck;
                entry.Artikelnummer = GetArtikelnummer(inverterID);
                entry.ID = inverterID;
                // Same scheme as the modules: every used inverter matching this product adds its
                // Quantity.
                entry.Menge = aInverterModel.UsedInverters.Where(wr => new DbEntryMinimalComparer<ProductsPVInverter>().Equals(wr.Data.Inverter.Data.DbInverter, inverter)).Sum(wr => wr.Data.Quantity);
                entry.IsEigenerDatensatz = false;
                entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == inverterID);
                entry.IsVisible = GetSichtbarkeit(inverterID);
                stueckliste.Liste.Insert(pos - 1, entry);
                pos++;
            }

            // The optimizer counts come ready-made from the inverter model, one dictionary entry
            // per optimizer product.
            Dictionary<ProductsPowerOptimizer, int> optimizers = aInverterModel.GetUsedPowerOptimizerWithCount(aInverterModel.Data.Verschaltungen, null);
            foreach (KeyValuePair<ProductsPowerOptimizer, int> optimizer in optimizers)
            {
                string optimizerID = optimizer.Key.Id.ToString();
                StuecklistenEntry entry = new StuecklistenEntry();
                entry.Position = pos;
                entry.Positionsbezeichnung = Resources.RS_Poweroptimizer;
                entry.Bezeichner = optimizer.Key.Name;
                entry.Hersteller = optimizer.Key.Company.Name;
                entry.Einheit = Resources.RS_Stueck;
                entry.Artikelnummer = GetArtikelnummer(optimizerID);
                entry.ID = optimizerID;
                entry.Menge = optimizer.Value;
                entry.IsEigenerDatensatz = false;
                entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == optimizerID);
                entry.IsVisible = GetSichtbarkeit(optimizerID);
                stueckliste.Liste.Insert(pos - 1, entry);
                pos++;
            }

            if (_projectModel.SystemTypeInfo.HasBatterySystem)
            {
                // One row per item of the battery system list, with that item's
                // AnzahlBatterieSysteme as Menge; items are not grouped by product here.
                foreach (var batterySystem in _projectModel.BatterySystemModel.ListOfBatterySystems)
                {
                    string batterySystemID = batterySystem.BatterySystem.Id.ToString();
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Positionsbezeichnung = Resources.RS_Batteriesystem;
                    entry.Bezeichner = batterySystem.BatterySystem.Name;
                    entry.Hersteller = batterySystem.BatterySystem.Company.Name;
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(batterySystemID);
                    entry.ID = batterySystemID;
                    entry.Menge = batterySystem.AnzahlBatterieSysteme;
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == batterySystemID);
                    entry.IsVisible = GetSichtbarkeit(batterySystemID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }
            }

            if (_projectModel.SystemTypeInfo.HasElectricCar)
            {
                ElectricVehiclesModel elModel = _projectModel.ElectricVehiclesModel;
                var carAndStationOverview = elModel.GetDistinctCarAndStations();
                foreach (var car in carAndStationOverview)
                {
                    string carID = car.Id.ToString();
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Bezeichner = car.Name;
                    entry.Positionsbezeichnung = Resources.RS_ElektroAuto;
                    entry.Hersteller = car.Company.Name;
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(carID);
                    entry.ID = carID;
                    // Distinct car/station products, each summed over all cars of that product by
                    // AnzahlFahrzeuge.
                    entry.Menge = elModel.ListOfCars.Where(c => new DbEntryMinimalComparer<ProductsCarAndStation>().Equals(c.Data.CarAndStation, car)).Sum(c => c.Data.AnzahlFahrzeuge);
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == carID);
                    entry.IsVisible = GetSichtbarkeit(carID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }
            }

            if (_projectModel.SystemTypeInfo.HasThermal)
            {
                if (_projectModel.ThermalModel.HasHeizstab)
                {
                    // Heating rod and heat pump have no product ID, so fixed text IDs key their
                    // stored article number, visibility and pin; Menge is always 1 and the maker
                    // is left empty.
                    string heizstabID = "Heizstab";
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Bezeichner = Resources.RS_Heizstab;
                    entry.Positionsbezeichnung = Resources.RS_Heizstab;
                    entry.Hersteller = "";
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(heizstabID);
                    entry.ID = heizstabID;
                    entry.Menge = 1;
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == heizstabID);
                    entry.IsVisible = GetSichtbarkeit(heizstabID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }

                if (_projectModel.ThermalModel.HasWaermepumpe)
                {
                    string wpID = "Waermepumpe";
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Bezeichner = Resources.RS_Wärmepumpe;
                    entry.Positionsbezeichnung = Resources.RS_Wärmepumpe;
                    entry.Hersteller = "";
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(wpID);
                    entry.ID = wpID;
                    entry.Menge = 1;
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == wpID);
                    entry.IsVisible = GetSichtbarkeit(wpID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }
            }

            // A backup generator counts as one piece and uses the product ID of the generator in
            // the model.
            if (_projectModel.SystemTypeInfo.HasBackUpGenerator)
            {
                string generatorID = _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Id.ToString();
                StuecklistenEntry entry = new StuecklistenEntry();
                entry.Position = pos;
                entry.Bezeichner = _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Name;
                entry.Hersteller = _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Company.Name;
                entry.Positionsbezeichnung = Resources.RS_Zusatzgenerator;
                entry.Einheit = Resources.RS_Stueck;
                entry.Artikelnummer = GetArtikelnummer(generatorID);
                entry.ID = generatorID;
                entry.Menge = 1;
                entry.IsEigenerDatensatz = false;
                entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == generatorID);
                entry.IsVisible = GetSichtbarkeit(generatorID);
                stueckliste.Liste.Insert(pos - 1, entry);
                pos++;
            }

            if (_projectModel.SystemTypeInfo.HasOffGrid)
            {
                ClusterConfigurationModel clusterConfiguration = _projectModel.ClusterConfigurationModel;
                // Off-grid rows list each battery inverter and then each battery, with counts
                // asked from the cluster configuration by product ID.
                List<ProductsBatteryInverterOffgrid> wrOuput = clusterConfiguration.AllBatterieInverters;

                foreach (ProductsBatteryInverterOffgrid wechselrichter in wrOuput)
                {
                    string wechselrichterID = wechselrichter.Id.ToString();
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Bezeichner = wechselrichter.Name;
                    entry.Hersteller = wechselrichter.Company.Name;
                    entry.Positionsbezeichnung = Resources.RS_Batteriewechselrichter;
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(wechselrichterID);
                    entry.ID = wechselrichterID;
                    entry.Menge = clusterConfiguration.GetCountBatterieWR(wechselrichter.Id);
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == wechselrichterID);
                    entry.IsVisible = GetSichtbarkeit(wechselrichterID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }
                List<ProductsBattery> batteries = clusterConfiguration.AllBatteries;
                foreach (ProductsBattery battery in batteries)
                {
                    string batteryID = battery.Id.ToString();
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Bezeichner = battery.Name;
                    entry.Hersteller = battery.Company.Name;
                    entry.Positionsbezeichnung = Resources.RS_Batterie;
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(batteryID);
                    entry.ID = batteryID;
                    entry.Menge = clusterConfiguration.GetCountBatteries(battery.Id);
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == batteryID);
                    entry.IsVisible = GetSichtbarkeit(batteryID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }
            }

            // Cable and component rows are only built when at least one inverter has a cable list.
            if (_projectModel.AllCablesModel.Data.ListOfCablesPerInverter.Count > 0)
            {
                CableController cableController = new CableController(_projectModel.AllCablesModel, 
                                                                      _projectModel.AllInverterModel, 
                                                                      _projectModel.AcGridModel,
                                                                      _projectModel.PvGeneratorModel.Data.ModuleAreaList);
                var cableOverview = cableController.GetCableOverviewListForStueckliste();
                SortedDictionary<string, double> overview = cableController.GetCableOverview(_projectModel.AllCablesModel);
                foreach (var cable in cableOverview)
                {
                    // The ID is derived from cable kind, cross-sections of the overview keys and
                    // conductor material, so the stored article number and visibility follow the
                    // cable type rather than a product record.
                    string cableID = getCablelength(cable, overview);
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    // Each overview row is a list of texts: items 0 to 2 form the name, item 3 the
                    // quantity and item 4 the unit.
                    entry.Bezeichner = cable[0] + " " + cable[1] + " " + cable[2];
                    entry.Hersteller = "";
                    entry.Positionsbezeichnung = Resources.RS_Kabel;
                    entry.Einheit = cable[4];
                    entry.Artikelnummer = GetArtikelnummer(cableID);
                    entry.ID = cableID;
                    entry.Menge = cable[3].ToInt();
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == cableID);
                    entry.IsVisible = GetSichtbarkeit(cableID);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }

                // Each component row holds the ID at item 0, the name at item 1 and the count at
                // item 2.
                var completesectionsList = cableController.GetStuecklistenEntries(_projectModel.AllCablesModel);

                foreach (var completesection in completesectionsList)
                {
                    var id = completesection[0];
                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.Position = pos;
                    entry.Bezeichner = completesection[1];
                    entry.Hersteller = "";
                    entry.Positionsbezeichnung = Resources.RS_Komponenten;
                    entry.Einheit = Resources.RS_Stueck;
                    entry.Artikelnummer = GetArtikelnummer(id);
                    entry.ID = id;
                    entry.Menge = completesection[2].ToInt();
                    entry.IsEigenerDatensatz = false;
                    entry.IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == id);
                    entry.IsVisible = GetSichtbarkeit(id);
                    stueckliste.Liste.Insert(pos - 1, entry);
                    pos++;
                }
            }

            // The 3D part reads the project XML from the configured path; nothing is added when it
            // is missing or lists no JSON files, and listed files not found in the 3D directory
            // are skipped.
            if (_projectModel.SystemTypeInfo.Has3D)
            {
                ProjektDaten_XML projectData =
                   Visual3DXmlReader.ReadXml<ProjektDaten_XML>(ProgramManagement.ProgramManagement.Paths.Visu3DProjDatenPath);
                if (projectData != null && projectData.K2SysJsons != null)
                {
                    foreach (K2SysJsonsType jsonItem in projectData.K2SysJsons)
                    {
                        string fullJsonPath = Path.Combine(ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, jsonItem.DateiName);
                        if (File.Exists(fullJsonPath))
                        {
                            var jsonContents = File.ReadAllText(fullJsonPath);
                            // The JSON is read dynamically; each element of Punkte supplies ArtNr,
                            // Menge and ArtBezeichnung.
                            dynamic dyndata = JsonConvert.DeserializeObject<dynamic>(jsonContents);
                            // Parts with an ArtNr that is already a generated row of this list add
                            // their Menge to that row (a kept own row is not added to again on every
                            // run). New parts are appended at the end with the ArtNr as both
                            // ID and article number. They take their visibility and pin from the
                            // stored values, as the other generated rows do, but not their article number.
                            foreach (var point in dyndata.Punkte)
                            {
                                string id = (string)point.ArtNr;
                                int count = (int)point.Menge;
                                string name = (string)point.ArtBezeichnung;
                                var foundEntry = stueckliste.Liste.FirstOrDefault(x => x.ID == id && !x.IsEigenerDatensatz);
                                if (foundEntry != null)
                                {
                                    foundEntry.Menge += count;
                                }
                                else
                                {
                                    // The new row gets pos as a provisional position; the
                                    // renumbering that follows sets its real one.
                                    stueckliste.Liste.Add(new StuecklistenEntry() { ID = id, 
                                        Position = pos, 
                                        Artikelnummer = id, 
                                        Bezeichner = name,
                                        Menge = count, 
                                        Hersteller = "K2 Systems",
                                        IsEigenerDatensatz = false, 
                                        IsVisible = GetSichtbarkeit(id), 
                                        IsFixiert = FixierteListe.Exists(anEntry => anEntry.ID == id),
                                        Einheit = Resources.RS_Stueck, 
                                        Positionsbezeichnung = Resources.RS_Komponenten});
                                }
                            }
                        }
                    }
                }
            }

            // Rows before index pos-1 already carry positions 1 to pos-1 from insertion; this
            // numbers the own rows and the appended 3D rows after them, e.g. with pos 6, two own
            // rows and one 3D row, indices 5 to 7 get positions 6, 7 and 8.
            for (int i = pos - 1; i <= stueckliste.Liste.Count - 1; i++)
            {
                StuecklistenEntry liste = stueckliste.Liste[i];
                liste.Position = i+1;
            }

            // A pinned entry whose ID has no row after regeneration is appended as an own row, so
            // it stays in the list; being own, it is not removed on the next run, and the ID check
            // keeps it from being added twice.
            foreach (StuecklistenEntry entry in FixierteListe)
            {
                if (!stueckliste.Liste.Exists(anEntry => anEntry.ID == entry.ID))
                {
                    stueckliste.Liste.Add(entry);
                    entry.Position = stueckliste.Liste.Count;
                    entry.IsEigenerDatensatz = true;

                }
            }
        }

        /// <summary>
        /// Only generated rows are written to the value stores, since own rows keep their article
        /// number and visibility on the row itself.
        /// </summary>
        public void ExtractArticles()
        {
            StuecklistenModel stueckliste = _projectModel.StuecklistenModel;
            var stueckListeWerte = currentStueckliste.StuecklistenWerte;
            var nonFixedEntries = stueckliste.Liste.Where(entry => !entry.IsEigenerDatensatz);
            foreach (var entry in nonFixedEntries)
            {
                // Updates the project store so that reads through StuecklistenWerte return the
                // edited values for this project first.
                if (stueckliste.StuecklistenWerte.ContainsKey(entry.ID))
                    stueckliste.StuecklistenWerte[entry.ID] = new StuecklistenData(entry.IsVisible, entry.Artikelnummer);
                else
                    stueckliste.StuecklistenWerte.Add(entry.ID, new StuecklistenData(entry.IsVisible, entry.Artikelnummer));
            }

            foreach (var entry in nonFixedEntries)
            {
                // The same values go to the program-wide store, which supplies defaults for IDs
                // the project store lacks.
                if (stueckListeWerte.ContainsKey(entry.ID))
                    stueckListeWerte[entry.ID] = new StuecklistenData(entry.IsVisible, entry.Artikelnummer);
                else
                    stueckListeWerte.Add(entry.ID, new StuecklistenData(entry.IsVisible, entry.Artikelnummer));
            }

            // Pins are taken from every row with IsFixiert, own rows included; both pin lists are
            // replaced completely, so unpinning a row drops it from both.
            var fixedEntries = stueckliste.Liste.Where(anEntry => anEntry.IsFixiert);
            stueckliste.FixierteListe.Clear();
            stueckliste.FixierteListe.AddRange(fixedEntries);
            currentStueckliste.FixierteListe.Clear();
            currentStueckliste.FixierteListe.AddRange(fixedEntries);
        }

        /// <summary>
        /// This builds the cable ID from the cable kind and the cross-section (the part after the
        /// first '_') of each overview key of the same kind, then adds the conductor material. Every
        /// matching key adds its part. For example, two AC keys "0_4_AC" and "0_6_AC" give the AC
        /// prefix followed by "4" and then "6". The ID is empty when nothing matches.
        /// </summary>
        private string getCablelength(List<string> cable, SortedDictionary<string, double> overview)
        {
            string value = string.Empty;
            foreach (var cableOverview in overview)
            {
                if (cable[0].Contains(Resources.RS_ACKabel) && cableOverview.Key.Contains(Resources.RS_ACKabel))
                {
                    value += Strings.mmAC;
                    // Every key of a matching kind has to contain a '_', or the split yields no
                    // second part; several matching keys add their parts one after another.
                    value += cableOverview.Key.Split(mmSplitChar)[1];
                }
                if (cable[0].Contains(Resources.RS_DC_Leitung) && cableOverview.Key.Contains(Resources.RS_DC_Leitung))
                {
                    value += Strings.mmDC;
                    value += cableOverview.Key.Split(mmSplitChar)[1];
                }
                if (cable[0].Contains(Resources.RS_Strangleitung) && cableOverview.Key.Contains(Resources.RS_Strangleitung))
                {
                    value += Strings.mmString;
                    value += cableOverview.Key.Split(mmSplitChar)[1];
                }
            }

            // Material suffixes are added after all cross-section parts; the two checks are
            // separate, so a text containing both words gets both suffixes.
            if (cable[2].Contains(Resources.RS_Kupfer))
            {
                value += Strings.mmCu;
            }

            if (cable[2].Contains(Resources.RS_Aluminium))
            {
                value += Strings.mmAl;
            }

            return value;
        }

        /// <summary>
        /// Reads through the merged StuecklistenWerte; an unknown ID throws, and the catch turns
        /// that into an empty article number.
        /// </summary>
        public string GetArtikelnummer(string id)
        {
            try
            {
                return StuecklistenWerte[id].Artikelnummer;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// An ID without a stored value falls through to the catch and is shown, so newly appearing
        /// components are visible by default.
        /// </summary>
        public bool GetSichtbarkeit(string id)
        {
            try
            {
                return StuecklistenWerte[id].IsVisible;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Returns a new dictionary on each read, so adding keys to the result does not change
        /// either store; writes go through ExtractArticles.
        /// </summary>
        public Dictionary<string, StuecklistenData> StuecklistenWerte
        {
            get
            {
                Dictionary<string, StuecklistenData> werte = new Dictionary<string, StuecklistenData>();

                var projectWerte = _projectModel.StuecklistenModel.StuecklistenWerte;
                var standardWerte = currentStueckliste.StuecklistenWerte;
                foreach (KeyValuePair<string, StuecklistenData> data in projectWerte)
                {
                    werte.Add(data.Key, data.Value);
                }

                foreach (KeyValuePair<string, StuecklistenData> data in standardWerte)
                {
                    // Project values win: if the project marks ID "12" hidden and the standard
                    // store marks it visible, the merged value is hidden.
                    if (werte.Where(anEntry => anEntry.Key == data.Key).Count() <= 0)
                    {
                        werte.Add(data.Key, data.Value);
                    }
                }

                return werte;
            }
        }

        /// <summary>
        /// Builds a new list on each read from the project pins first, then the standard pins whose
        /// ID the project does not have.
        /// </summary>
        public Stueckliste FixierteListe
        {
            get
            {
                var projectList = _projectModel.StuecklistenModel.FixierteListe;
                var standardList = currentStueckliste.FixierteListe;
                Stueckliste fixierteListe = new Stueckliste();

                foreach (StuecklistenEntry entry in projectList)
                {
                    fixierteListe.Add(entry);
                }

                foreach (StuecklistenEntry entry in standardList)
                {
                    // The match is by ID only, so a project pin replaces a standard pin with the
                    // same ID even if other fields differ.
                    if (fixierteListe.Where(anEntry => anEntry.ID == entry.ID).Count() <= 0)
                    {
                        fixierteListe.Add(entry);
                    }
                }

                return fixierteListe;
            }
        }

        public void AddEntry()
        {
            StuecklistenModel stueckliste = _projectModel.StuecklistenModel;
            StuecklistenEntry entry = new StuecklistenEntry();
            // A new own row goes to the end with a new GUID as ID, visible and not pinned; own
            // rows are kept by GenerateStueckliste.
            entry.Position = stueckliste.Liste.Count + 1;
            entry.ID = Guid.NewGuid().ToString();
            entry.IsEigenerDatensatz = true;
            entry.IsFixiert = false;
            entry.IsVisible = true;
            stueckliste.Liste.Add(entry);
        }

        /// <summary>
        /// The pin lists are searched by ID, and the pins with the entry's ID are removed.
        /// </summary>
        public void RemoveEntry(StuecklistenEntry entry)
        {
            StuecklistenModel stueckliste = _projectModel.StuecklistenModel;
            // The pins must go as well, because GenerateStueckliste appends every pinned entry
            // whose ID has no row and would bring a removed pinned row back.
            stueckliste.Liste.Remove(entry);
            if (stueckliste.FixierteListe.Exists(anEntry => anEntry.ID == entry.ID))
            {
                stueckliste.FixierteListe.RemoveAll(anEntry => anEntry.ID == entry.ID);
            }
            if (currentStueckliste.FixierteListe.Exists(anEntry => anEntry.ID == entry.ID))
            {
                currentStueckliste.FixierteListe.RemoveAll(anEntry => anEntry.ID == entry.ID);
            }
        }
    }
}
