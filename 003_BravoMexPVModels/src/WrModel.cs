/*
 * Models one inverter configuration of a PV plant: the inverter product, how many units of it are
 * used, and the MPP trackers whose strings connect module areas. All persisted state sits in Data,
 * which is the only JSON-serialized member; the other properties recompute their values from it on
 * each access. AngleichenMppListe reconciles the tracker list with the inverter's input count by
 * removing or appending trackers. AdaptMPPs then renumbers each tracker's related MPP indexes and
 * writes ParallelList back to Data.Inverter.ParallelEntry. Connected module area IDs are either
 * stored or derived from the strings, and they drive copying, sorting and per-area module counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Shared;
using static BravoMex.PV.Models.StringResources;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public partial class WrModel
    {
        public WrModel()
        {
            Data = new InverterModelData();
        }

        #region Constructors

        /// <summary>
        /// Builds a single-tracker configuration for one module area: the area is registered, one
        /// tracker with 1 string of 9 modules is added and tied to inverter input 0, then AdaptMPPs
        /// renumbers the inputs if the tracker count matches the inverter.
        /// </summary>
        public WrModel(Guid moduleAreaId) : this()
        {
            if (!ConnectedModulAreaIDs.Contains(moduleAreaId))
            {
                AddConnectedModulAreaID(moduleAreaId);
            }

            Data.ListOfMppTrackers.Add(new MPPTrackerConfiguration(1, 9, moduleAreaId, Data.InverterConfigurationGuid, false, false));
            Data.ListOfMppTrackers[0].Data.RelatedMpps.Add(0);
            AdaptMPPs();
        }

        #endregion

        #region Properties

        [JsonProperty]
        public InverterModelData Data { get; set; }

        public bool IsHerstellerZalbeRa => Data.Inverter.Data.DbInverter.CompanyId == DefaultGuids.CompanyZalbeRa;

        public bool WithPowerOptimizerProduct => Data.PowerOptimizerCompany != Guid.Empty;

        /// <summary>
        /// True when the strings or stored IDs span more than one module area, e.g. strings in
        /// areas A and B give a count of 2.
        /// </summary>
        public bool IsAnlagenWr => ConnectedModulAreaIDs.Count > 1;

        /// <summary>
        /// Counts trackers whose string list is not marked free.
        /// </summary>
        public int MppCountWithoutFreeMpp => Data.ListOfMppTrackers.Count(anMpp => !anMpp.Data.Strings.IsFree);

        /// <summary>
        /// Counts every string, including ones with zero modules; a tracker with strings of 10 and
        /// 0 modules adds 2 here but only 1 in PolystringCountWithoutFree.
        /// </summary>
        public int PolystringCount
        {
            get
            {
                var anzahlPolyStrings = 0;

                foreach (var anMpp in Data.ListOfMppTrackers)
                {
                    if (anMpp.Data.Strings != null)
                    {
                        anzahlPolyStrings += anMpp.Data.Strings.Count;
                    }
                }

                return anzahlPolyStrings;
            }
        }

        /// <summary>
        /// Only strings with at least one module are counted.
        /// </summary>
        public int PolystringCountWithoutFree
        {
            get
            {
                var anzahlPolyStrings = 0;

                foreach (var anMpp in Data.ListOfMppTrackers)
                {
                    if (anMpp.Data.Strings != null)
                    {
                        foreach (var str in anMpp.Data.Strings)
                        {
                            if (str.AnzahlModule > 0)
                            {
                                anzahlPolyStrings++;
                            }
                        }
                    }
                }

                return anzahlPolyStrings;
            }
        }

        /// <summary>
        ///     einstellung die für die gesamte Anlage gilt. Deshalb nicht als Schalter im MPP Dialog
        /// </summary>
        public bool WithPolyStringConnection
        {
            get => Data.WithPolyStringConnection;
            // The equality check stops the cleanup below from running again when the value doesn't
            // change. Switching off trims every tracker down to its first string.
            set
            {
                if (value == Data.WithPolyStringConnection)
                {
                    return;
                }

                Data.WithPolyStringConnection = value;

                //wenn aktiviert dann muss es auch sein, das heist wenn man später einen Optimizer setzt und die polystrings noch nicht definiert sind, 
                //würde die polyStringconnection heruntergesetzt werden und beim zweiten Optimizer würde nur noch der erste gesetzt werden.
                if (Data.WithPolyStringConnection)
                {
                    WithPolyStringConnection = true;
                }
                else
                {
                    DeletePolyStringConnection();
                }
            }
        }

        /// <summary>
        ///     Für die erzeugung und Verbindung mit den WMeteo-Stationen wird die Modulfeld IDs benötigt welche dieser Wechselrichter enthält...
        /// </summary>
        public List<Guid> ConnectedModulAreaIDs
        {
            get
            {
                // With no stored IDs, the list is derived from the strings. In poly-string mode
                // every string of every tracker is scanned; otherwise only each tracker's first
                // string is read.
                if (Data.ConnectedModuleAreaIDs.Count == 0)
                {
                    if (WithPolyStringConnection)
                    {
                        var feldIDList = new List<Guid>();

                        foreach (var anMpp in Data.ListOfMppTrackers)
                        {
                            foreach (var aString in anMpp.Data.Strings)
                            {
                                if (aString.Data.ModuleAreaID != Guid.Empty)
                                {
                                    feldIDList.Add(aString.Data.ModuleAreaID);
                                }
                            }
                        }

                        // Distinct keeps the first occurrence of each ID, so the order follows
                        // tracker order, then string order.
                        return feldIDList.Distinct().ToList();
                    }

                    // Strings with Guid.Empty as their area are dropped here as well, so e.g.
                    // trackers on areas A, A and Empty yield just [A].
                    return Data.ListOfMppTrackers
                               .Select(anMpp => anMpp.Data.Strings[0].Data.ModuleAreaID) //mit den anderen Strings kann befindet sich niemals in einem anderen Feld
                               .Where(x => (x != Guid.Empty)).Distinct().ToList();
                }

                // The stored list itself is returned, so a caller that adds to it changes Data;
                // the derived lists above are new lists and edits to them are lost.
                return Data.ConnectedModuleAreaIDs;
            }
        }

        /// <summary>
        ///     erzeugt die Mpp-Textliste für Berichte und Gui
        /// </summary>
        public List<string> MppText
        {
            get
            {
                // Each tracker contributes its own lines, and they are concatenated in tracker
                // order.
                var liste = new List<string>();
                foreach (var anMpp in Data.ListOfMppTrackers)
                {
                    var mppListeReference = anMpp.GetMPPText(WithPolyStringConnection);
                    liste.AddRange(mppListeReference);
                }

                return liste;
            }
        }

        /// <summary>
        /// Module count of a single unit; Data.Quantity is not applied.
        /// </summary>
        public int Modulanzahl => Data.ListOfMppTrackers.Sum(anMpp => anMpp.Data.Strings.NrOfModules);

        public ParallelEintrag ParallelList
        {
            get
            {
                // Rebuilt on every access; entry i is the RelatedMpps list of tracker i.
                var eintrag = new ParallelEintrag();
                eintrag.AddRange(Data.ListOfMppTrackers.Select(anMpp => anMpp.Data.RelatedMpps).ToList());
                return eintrag;
            }
        }

        /// <summary>
        ///     Gibt das Dictionary <feldID, AnzahlModule> zurück, welches angibt wieviele Module dieses WR an diesem Feld anschliesst
        /// </summary>
        public Dictionary<Guid, int> VerschalteteModuleProModulfeld
        {
            get
            {
                // Keys are the string's module area, Guid.Empty included. For example, strings
                // A:10, A:8 and B:12 give {A:18, B:12}. The counts are per unit, not multiplied by
                // Quantity.
                var feldID_ModuleListe = new Dictionary<Guid, int>();

                foreach (var anMpp in Data.ListOfMppTrackers)
                {
                    foreach (var str in anMpp.Data.Strings)
                    {
                        if (feldID_ModuleListe.ContainsKey(str.Data.ModuleAreaID))
                        {
                            feldID_ModuleListe[str.Data.ModuleAreaID] = feldID_ModuleListe[str.Data.ModuleAreaID] + str.AnzahlModule;
                        }
                        else
                        {
                            feldID_ModuleListe.Add(str.Data.ModuleAreaID, str.AnzahlModule);
                        }
                    }
                }

                return feldID_ModuleListe;
            }
        }

        #endregion

        #region String Formating

        public string GetFullDescription(int windex, string wrTxtResource)
        {
            // With windex 2 and Quantity 3 this gives "<resource> 2: 3x <inverter name> (<company
            // name>)".
            return string.Format(@"{0} {1}: {2}x {3} ({4})", wrTxtResource, windex, Data.Quantity, Data.Inverter.Data.DbInverter.Name,
                                 Data.Inverter.Data.DbInverter.Company.Name);
        }

        public string GetShortDescriptionWithName(int windex, string wrTxtResource)
        {
            return string.Format(@"{0} {1}: {2} ({3})", wrTxtResource, windex, Data.Inverter.Data.DbInverter.Name, Data.Inverter.Data.DbInverter.Company.Name);
        }

        public string GetShortDescriptionWithQuantityAndName(int windex, string wrTxtResource)
        {
            // Same text as GetShortDescriptionWithName with the quantity appended, e.g. "...
            // (<company>) 3x".
            return string.Format(@"{0} {1}: {2} ({3}) {4}x", wrTxtResource, windex, Data.Inverter.Data.DbInverter.Name, Data.Inverter.Data.DbInverter.Company.Name,
                                 Data.Quantity);
        }

        public string GetShortDescription(int windex, string wrTxtResource)
        {
            return string.Format(@"{0} {1}", wrTxtResource, windex);
        }

        /// <summary>
        ///     erzeugt die Anschlusstexte für die Phasen
        /// </summary>
        public List<string> GetPhasenText()
        {
            var liste = new List<string>();

            // Only phases with at least one connection are listed, so all-zero counts return an
            // empty list.
            if (Data.NrOfConnectionsToPhase1 > 0)
            {
                liste.Add(string.Format("{0} {1}", Data.NrOfConnectionsToPhase1, GetPhasenBezeichnung(1)));
            }

            if (Data.NrOfConnectionsToPhase2 > 0)
            {
                liste.Add(string.Format("{0} {1}", Data.NrOfConnectionsToPhase2, GetPhasenBezeichnung(2)));
            }

            if (Data.NrOfConnectionsToPhase3 > 0)
            {
                liste.Add(string.Format("{0} {1}", Data.NrOfConnectionsToPhase3, GetPhasenBezeichnung(3)));
            }

            return liste;
        }

        #endregion

        #region CalculationFunctions

        /// <summary>
        /// Sums the STC power of the trackers; dict is handed to each tracker unchanged.
        /// </summary>
        public double GetStcPower(Dictionary<Guid, double> dict)
        {
            var module_STC = 0.0;
            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                module_STC += anMpp.GetStcPower(dict);
            }

            return module_STC;
        }

        #endregion

        /// <summary>
        ///     Wird beim Editieren die Moduleberichsliste geändert muss dies auch auf alles weiteren(WMeteoStations)  gepflegt werden, wieviele Felder hat alsqo
        ///     die InverterConfig,  die WMeteoStations
        ///     Die Berechnung der Erträge sind ja der kleinsten Einheit, der WR-Config... was angeschlossen ist entscheidet also natürlich die Feldnummern.
        /// </summary>
        public void AddConnectedModulAreaID(Guid moduleAreaGuid)
        {
            // Duplicates and Guid.Empty are ignored, so the stored list stays unique and never
            // holds an empty ID.
            if (!Data.ConnectedModuleAreaIDs.Contains(moduleAreaGuid) && !moduleAreaGuid.Equals(Guid.Empty))
            {
                Data.ConnectedModuleAreaIDs.Add(moduleAreaGuid);
            }
        }

        /// <summary>
        ///     Synchronisiert die ModulAreaId mit denen der Strings/SubStrings
        /// </summary>
        public void SynchronizeConnectedModulAreaID()
        {
            // Rebuilt from scratch from every string. If all strings lack an area, the stored list
            // stays empty and ConnectedModulAreaIDs falls back to deriving the IDs again.
            Data.ConnectedModuleAreaIDs.Clear();

            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                foreach (var aString in anMpp.Data.Strings)
                {
                    AddConnectedModulAreaID(aString.Data.ModuleAreaID);
                }
            }
        }

        /// <summary>
        /// Brings the tracker list in line with the inverter's MPP input count. nrMppActual counts
        /// the inputs in use: with parallel operation a tracker uses one input per RelatedMpps
        /// entry, otherwise exactly one. Example: a 3-input inverter with one tracker on [0] starts
        /// at 1, so the growth loop appends trackers. When an optimizer product is in use, po
        /// supplies the optimizer for new trackers.
        /// </summary>
        public void AngleichenMppListe(ProductsPowerOptimizer po = null)
        {
            var nrMppActual = 0;
            foreach (var aMpp in Data.ListOfMppTrackers)
            {
                var nrBezuege = Data.Inverter.HasAnyParallelbetrieb ? aMpp.Data.RelatedMpps.Count : 1;
                nrMppActual += nrBezuege;
            }

            var maxNrMppsWahl = Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers();

            // In poly-string mode surplus trackers are simply cut from the end, then the used
            // inputs are counted again.
            if (WithPolyStringConnection && maxNrMppsWahl < Data.ListOfMppTrackers.Count)
            {
                while (maxNrMppsWahl < Data.ListOfMppTrackers.Count)
                {
                    Data.ListOfMppTrackers.RemoveAt(Data.ListOfMppTrackers.Count - 1);
                }

                nrMppActual = Data.ListOfMppTrackers.Sum(aMpp => Data.Inverter.HasAnyParallelbetrieb ? aMpp.Data.RelatedMpps.Count : 1);
            }

            // Shrinking: trackers sharing a module area are dropped first and the inputs are
            // renumbered, then the list is truncated to the input count. This recount sums
            // RelatedMpps without the parallel check used above.
            while (maxNrMppsWahl < nrMppActual)
            {
                DeleteMppWithMoreModulAreaIDs(); //lösche alle mit mehreren Bezugsstrings aber nur wenn man nur 1 Mpp hat, vorher nicht...
                AdaptMPPs();
                nrMppActual = 0;
                foreach (var aMpp in Data.ListOfMppTrackers)
                {
                    nrMppActual += aMpp.Data.RelatedMpps.Count;
                }

                ForceDeleteMpp(maxNrMppsWahl);
            }

            while (maxNrMppsWahl > nrMppActual)
            {
                // The defaults of 1 string of 9 modules are overwritten by each non-free tracker
                // in turn, so a new tracker copies the layout of the last configured one.
                var maxNrModules = 9;
                var maxNrStrings = 1;
                foreach (var anMpp in Data.ListOfMppTrackers.Where(mpp => !mpp.Data.Strings.IsFree))
                {
                    maxNrModules = anMpp.Data.Strings.GetMaxNumbersInSeries(false);
                    maxNrStrings = anMpp.Data.Strings.GetStringCount();
                }

                // The new tracker is placed in the module area of the first string of the whole
                // inverter, which needs at least one string to exist.
                var newMPP = new MPPTrackerConfiguration(maxNrStrings, maxNrModules, GetMppOrStrangListe()[0].Data.ModuleAreaID, Data.InverterConfigurationGuid, WithPolyStringConnection,
                                                         WithPowerOptimizerProduct);
                var fistPO = Data.ListOfMppTrackers[0].Data.Strings.GetFirstPOInMPP();

                // When the first tracker already holds an optimizer, the existing optimizer
                // product is used instead of the caller's one, so all trackers share the same
                // product.
                if (fistPO != null)
                {
                    po = fistPO.ProductPowerOptimizer;
                }

                if (WithPowerOptimizerProduct)
                {
                    newMPP.AddPowerOptimizerForAllSubs(po);
                }

                Data.ListOfMppTrackers.Add(newMPP);

                AdaptMPPs();
                // Inputs are recounted from RelatedMpps after each append, since AdaptMPPs may
                // have renumbered them.
                nrMppActual = Data.ListOfMppTrackers.Sum(mpp => mpp.Data.RelatedMpps.Count);
            }

            AdaptMPPs();

            // Publishes the final parallel layout to the inverter wrapper.
            Data.Inverter.ParallelEntry = ParallelList;
        }

        private void DeletePolyStringConnection()
        {
            // Only the first string of each tracker survives.
            WithPolyStringConnection = false;

            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                while (anMpp.Data.Strings.Count > 1)
                {
                    anMpp.Data.Strings.RemoveAt(anMpp.Data.Strings.Count - 1);
                }
            }
        }

        /// <summary>
        /// Flattens strings across trackers in order, so index 0 is the first tracker's first
        /// string.
        /// </summary>
        public List<SingleConfiguration> GetMppOrStrangListe()
        {
            var liste = new List<SingleConfiguration>();

            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                liste.AddRange(anMpp.Data.Strings);
            }

            return liste;
        }

        /// <summary>
        /// Returns a new list, so removing entries from it leaves Data unchanged; the tracker
        /// objects themselves are shared.
        /// </summary>
        public List<MPPTrackerConfiguration> GetMppListe()
        {
            var liste = new List<MPPTrackerConfiguration>();

            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                liste.Add(anMpp);
            }

            return liste;
        }

        private int GetNumberOfReferingMpps(Guid modulAreaID)
        {
            // Counts distinct trackers (grouped by MppTrackerId) that have a string in the area.
            // Two strings of tracker X and one of tracker Y in area A give 2.
            return GetMppOrStrangListe().Where(mpp => mpp.Data.ModuleAreaID == modulAreaID).ToList().GroupBy(mpp => mpp.Data.MppTrackerId).Count();
        }

        public List<SingleConfiguration> MppOrStrangListForModulArea(Guid moduleAreaGuid)
        {
            return GetMppOrStrangListe().Where(mpp => mpp.Data.ModuleAreaID == moduleAreaGuid).ToList();
        }

        /// <summary>
        /// With onlykeinPO set, only strings and substrings that have no optimizer product get po;
        /// otherwise every one is overwritten.
        /// </summary>
        public void SetOptimizer(ProductsPowerOptimizer po, bool onlykeinPO)
        {
            foreach (var mppAnlage in Data.ListOfMppTrackers)
            {
                var po_Strings = mppAnlage.GetStringsWithSubstrings();

                foreach (var polyString in po_Strings)
                {
                    foreach (var singleString in polyString)
                    {
                        if (!onlykeinPO || singleString.Data.PowerOptimizer.ProductPowerOptimizer == null)
                        {
                            singleString.Data.PowerOptimizer.ProductPowerOptimizer = po;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the caller's dictionary when one is given, so counts from several inverters can
        /// be accumulated. Free trackers are skipped, and Quantity is handed to each tracker.
        /// </summary>
        public Dictionary<ProductsPowerOptimizer, int> GetUsedPowerOptimizerWithCount(Dictionary<ProductsPowerOptimizer, int> alist = null)
        {
            var dict = alist ?? new Dictionary<ProductsPowerOptimizer, int>();

            foreach (var mppTracker in Data.ListOfMppTrackers)
            {
                if (mppTracker.Data.Strings.IsFree)
                {
                    continue;
                }
                dict = mppTracker.GetUsedPowerOptimizerWithCount(Data.Quantity, dict);
            }

            return dict;
        }

        /// <summary>
        /// Searches non-free trackers in list order; returns null when none has an optimizer.
        /// </summary>
        public PowerOptimizer GetFirstPOInWR()
        {
            foreach (var mppTracker in Data.ListOfMppTrackers.Where(mppTracker => !mppTracker.Data.Strings.IsFree))
            {
                var firstPO = mppTracker.Data.Strings.GetFirstPOInMPP();
                if (firstPO != null)
                {
                    return firstPO;
                }
            }

            return null;
        }

        /// <summary>
        /// Among the trackers that touch the area, a free one is preferred, otherwise the first one
        /// is taken. First throws InvalidOperationException when no tracker touches the area.
        /// </summary>
        public MPPTrackerConfiguration MppForModulArea(Guid anAreaID)
        {
            var mppListe = Data.ListOfMppTrackers.Where(mpp => mpp.Data.Strings.HasModuleAreaID(anAreaID)).ToList();
            //das vorkommen von mehreren verlinkungen sind Spezialfälle (mpp per parallelmodus an 2er string?)
            var firstMpp = mppListe.First();

            if (mppListe.Any(mpp => mpp.Data.Strings.IsFree))
            {
                firstMpp = mppListe.First(mpp => mpp.Data.Strings.IsFree);
            }

            return firstMpp;
        }

        /// <summary>
        /// One-phase inverters label rows as L1, L2 or L3 to N, two-phase inverters as U pairs; any
        /// other phase count or row returns an empty string.
        /// </summary>
        private string GetPhasenBezeichnung(int row)
        {
            var phaseNumber = Data.Inverter.Data.DbInverter.NumberOfPhases;

            //1 phase
            if (phaseNumber == 1)
            {
                if (row == 1)
                {
                    return WrModel_GetPhasenBezeichnung_Phase1_L1_N;
                }

                if (row == 2)
                {
                    return WrModel_GetPhasenBezeichnung_Phase2_L2_N;
                }

                if (row == 3)
                {
                    return WrModel_GetPhasenBezeichnung_Phase3_L3_N;
                }
            }

            //2 phasen
            if (phaseNumber == 2)
            {
                if (row == 1)
                {
                    return WrModel_GetPhasenBezeichnung_Phase1_U1_U2;
                }

                if (row == 2)
                {
                    return WrModel_GetPhasenBezeichnung_Phase2_U1_U3;
                }

                if (row == 3)
                {
                    return WrModel_GetPhasenBezeichnung_Phase3_U2_U3;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Looks for a -1 placeholder in the parallel groups. The last group containing one wins,
        /// and within it the first -1 is found via IndexOf; only that one entry is set to input 0
        /// per call.
        /// </summary>
        public void CorrectParallelList()
        {
            var idInList = -1;
            var index1 = -1;
            foreach (var gruppe in ParallelList)
            {
                if (gruppe.Contains(-1))
                {
                    foreach (var i in gruppe)
                    {
                        if (i != -1)
                        {
                            continue;
                        }

                        idInList = gruppe.IndexOf(i);
                        index1 = (ParallelList.IndexOf(gruppe));
                    }
                }
            }

            if (index1 != -1)
            {
                ParallelList[index1][idInList] = 0;
            }
        }

        #region MPPS

        /// <summary>
        /// Renumbering happens only when the tracker count equals the inverter's input count:
        /// tracker i is reset to input i, e.g. 3 trackers give [0], [1], [2]. Otherwise the current
        /// layout is just published.
        /// </summary>
        public void AdaptMPPs()
        {
            if (Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() != Data.ListOfMppTrackers.Count)
            {
                Data.Inverter.ParallelEntry = ParallelList;
                return;
            }

            for (var i = 0; i < Data.ListOfMppTrackers.Count; i++)
            {
                Data.ListOfMppTrackers[i].Data.RelatedMpps.Clear();
                Data.ListOfMppTrackers[i].SetBezugsMPP(i);
            }

            Data.Inverter.ParallelEntry = ParallelList;
        }

        /// <summary>
        /// Rebuilds this configuration from oldWrModel for another inverter configuration. Trackers
        /// are created fresh and their strings copied into newModuleAreaID, unless
        /// keepOldModuleAreaID keeps the old areas.
        /// </summary>
        public void Copy(WrModel oldWrModel, Guid inverterConfigurationGuid, Guid newModuleAreaID, bool keepOldModuleAreaID)
        {
            //Daten kopieren
            Data.Quantity = oldWrModel.Data.Quantity;
            Data.PowerOptimizerCompany = oldWrModel.Data.PowerOptimizerCompany;
            // Goes through the property setter, so switching it off trims the strings of the
            // current trackers, which are cleared just below.
            WithPolyStringConnection = oldWrModel.WithPolyStringConnection;

            //Wechselrichter kopieren
            Data.Inverter = new InverterWrapper(oldWrModel.Data.Inverter.Data.DbInverter, oldWrModel.ParallelList);
            Data.ListOfMppTrackers.Clear();

            for (var i = 0; i < oldWrModel.Data.ListOfMppTrackers.Count; i++)
            {
                var mppNew = new MPPTrackerConfiguration(1, 9, newModuleAreaID, inverterConfigurationGuid, oldWrModel.WithPolyStringConnection, false);
                Data.ListOfMppTrackers.Add(mppNew);

                mppNew.Data.Strings.Copy(oldWrModel.Data.ListOfMppTrackers[i].Data.Strings, inverterConfigurationGuid, newModuleAreaID, keepOldModuleAreaID, mppNew.MppTrackerId);

                // MeteoID is copied into a new list, so later edits don't reach the old model.
                Data.ListOfMppTrackers[i].Data.MeteoID = new List<int>();
                for (var j = 0; j < oldWrModel.Data.ListOfMppTrackers[i].Data.MeteoID.Count; j++)
                {
                    Data.ListOfMppTrackers[i].Data.MeteoID.Add(oldWrModel.Data.ListOfMppTrackers[i].Data.MeteoID[j]);
                }

                mppNew.Data.RelatedMpps.AddRange(oldWrModel.Data.ListOfMppTrackers[i].Data.RelatedMpps);

                // Runs once per tracker; the Contains check keeps the stored IDs unique.
                if (keepOldModuleAreaID)
                {
                    foreach (var moduleID in oldWrModel.Data.ConnectedModuleAreaIDs)
                    {
                        if (!ConnectedModulAreaIDs.Contains(moduleID))
                        {
                            AddConnectedModulAreaID(moduleID);
                        }
                    }
                }

                foreach (var moduleId in mppNew.Data.Strings.GetModuleAreaIDs())
                {
                    AddConnectedModulAreaID(moduleId);
                }
            }

            // When the tracker count matches the inverter inputs, this replaces the copied
            // RelatedMpps with 0..n-1; only a mismatched count keeps the copied layout.
            AdaptMPPs();

            Data.AutomaticConfigurationCode = oldWrModel.Data.AutomaticConfigurationCode;
        }

        /// <summary>
        /// For every area served by more than one tracker, removes one tracker, a free one if
        /// possible.
        /// </summary>
        public void DeleteMppWithMoreModulAreaIDs()
        {
            foreach (var moduleAreaId in ConnectedModulAreaIDs)
            {
                if (GetNumberOfReferingMpps(moduleAreaId) <= 1)
                {
                    continue;
                }

                var firstMpp = MppForModulArea(moduleAreaId);
                if (firstMpp != null)
                {
                    Data.ListOfMppTrackers.Remove(firstMpp);
                }
            }
        }

        /// <summary>
        ///     Wenn man die Einstellungsliste Reduzieren muss hat man uU einw sauberen Sourcecode.
        /// </summary>
        /// <param name="mppCount"></param>
        public void ForceDeleteMpp(int mppCount)
        {
            //alle rauschmeissen solange anzahl mpp grösser als maxMpp
            for (var i = Data.ListOfMppTrackers.Count - 1; i >= mppCount; i--)
            {
                // Keeps the first mppCount trackers; does nothing when there are already that many
                // or fewer.
                Data.ListOfMppTrackers.RemoveAt(i);
            }
        }

        /// <summary>
        /// Strings without an area get the first connected area, and with an optimizer product the
        /// optimizer follows it. This needs at least one connected area, or indexing [0] throws.
        /// </summary>
        public void ExchangeEmptyModuleAreaIDs()
        {
            foreach (var mpp in MppOrStrangListForModulArea(Guid.Empty))
            {
                mpp.Data.ModuleAreaID = ConnectedModulAreaIDs[0];

                if (WithPowerOptimizerProduct)
                {
                    mpp.Data.PowerOptimizer.Data.ModuleAreaID = mpp.Data.ModuleAreaID;
                }
            }
        }

        /// <summary>
        /// Stops at the first tracker that lacks optimizers in some substring; an empty tracker
        /// list yields true.
        /// </summary>
        public bool hasPOinAllSubs()
        {
            var result = true;

            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                result = anMpp.Data.Strings.HasPowerOptimizerInAllSubstrings;
                if (!result)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Applies one result of the automatic layout. The calculation is picked by WRIndex,
        /// AutomaticConfigurationCode stores it 1-based, and Quantity is the total count divided by
        /// the tuple size. Each tracker is then rebuilt from its first string without poly-string
        /// or optimizer settings.
        /// </summary>
        public void Fill(ModulAutomaticVs anMObj, List<WrBerechnung> listWrBerechnung)
        {
            var matchWrBerechnung = listWrBerechnung[anMObj.WRIndex];
            Data.AutomaticConfigurationCode = anMObj.WRIndex + 1;
            Data.Inverter = new InverterWrapper(matchWrBerechnung.GetInverter.Data.DbInverter, matchWrBerechnung.GetInverter.ParallelEntry);
            Data.Quantity = anMObj.Anzahl / matchWrBerechnung.GetTupel(anMObj.KombiIndex, Data.ListOfMppTrackers);

            for (var i = 0; i < Data.ListOfMppTrackers.Count; i++)
            {
                var newMPP = new MPPTrackerConfiguration(Data.ListOfMppTrackers[i].Data.Strings[0].Data.Strings, Data.ListOfMppTrackers[i].Data.Strings[0].Data.NumberInSeries,
                                                         Data.ListOfMppTrackers[i].Data.Strings[0].Data.ModuleAreaID, Data.InverterConfigurationGuid, false, false);

                // Takes over the same RelatedMpps list object rather than a copy.
                newMPP.Data.RelatedMpps = Data.ListOfMppTrackers[i].Data.RelatedMpps;
                Data.ListOfMppTrackers[i] = newMPP;
            }

            AdaptMPPs();
        }

        /// <summary>
        /// Takes the first parallel combination whose group count equals the tracker count; if none
        /// exists, nothing changes. Group i is given to tracker i.
        /// </summary>
        public void ForceMpps()
        {
            //suche neue paralleleinstellung
            var parkombi = new ParallelbetriebKombinationen(Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers(), Data.ListOfMppTrackers.Count, Data.Inverter.ParallelMode);
            var liste = parkombi.GetKombinationen.Where(kombination => kombination.Count == Data.ListOfMppTrackers.Count).ToList();

            if (liste.Count == 0)
            {
                return;
            }

            var parEintrag = liste[0];

            for (var i = 0; i < Data.ListOfMppTrackers.Count; i++)
            {
                Data.ListOfMppTrackers[i].Data.RelatedMpps = parEintrag[i];
            }

            Data.Inverter.ParallelEntry = parEintrag;
        }

        public int GetAllStrings()
        {
            return Data.ListOfMppTrackers.Sum(anMpp => anMpp.Data.Strings.GetStringCount());
        }

        /// <summary>
        /// True only when exactly one tracker is non-free; a free tracker is allowed in every other
        /// case.
        /// </summary>
        private bool IsOnlyOneMppConfigured()
        {
            return Data.ListOfMppTrackers.Count(anMpp => !anMpp.Data.Strings.IsFree) == 1;
        }

        public bool FreeMPPIsAllowed(Guid AreaId)
        {
            return !IsOnlyOneMppConfigured();
        }

        /// <summary>
        /// Each tracker labelled free gets an input index that no tracker references yet, assigned
        /// in order. Example: with 4 inputs and 0, 1 and 3 in use, the first free tracker gets 2.
        /// List.Remove drops only the first match of each value.
        /// </summary>
        public void RemoveEmptyMpPs()
        {
            var freeMPPListe = Data.ListOfMppTrackers.Where(anMpp => anMpp.BezugsText == WrModel_RemoveEmptyMpPs_Frei).ToList();

            if (freeMPPListe.Count == 0)
            {
                return;
            }

            var allMppIndexes = Data.Inverter.MppWrapperListe.Select((t, idx) => idx).ToList();

            foreach (var aValue in Data.ListOfMppTrackers.SelectMany(anMpp => anMpp.Data.RelatedMpps))
            {
                allMppIndexes.Remove(aValue);
            }

            for (var i = 0; i < freeMPPListe.Count; i++)
            {
                freeMPPListe[i].SetBezugsMPP(allMppIndexes[i]);
            }
        }

        /// <summary>
        /// Only inverters with equal MPP inputs and more than one tracker are sorted.
        /// </summary>
        public void SortMppList()
        {
            if (!Data.Inverter.MppAreEqual)
            {
                return;
            }

            if (Data.ListOfMppTrackers.Count == 1)
            {
                return;
            }

            // The input groups are snapshotted by position before sorting.
            var bezugsMPPList = new List<Gruppe>();

            foreach (var anMpp in Data.ListOfMppTrackers)
            {
                var gruppe = new Gruppe();
                gruppe.AddRange(anMpp.Data.RelatedMpps);
                bezugsMPPList.Add(gruppe);
            }

            // Sorted by the position of the first string's area in ConnectedModulAreaIDs, then by
            // module count descending. Reassigning the snapshot makes position i keep its original
            // inputs while the trackers move.
            Data.ListOfMppTrackers = Data.ListOfMppTrackers.OrderBy(mpp => ConnectedModulAreaIDs.IndexOf(mpp.Data.Strings[0].Data.ModuleAreaID))
                                         .ThenByDescending(anMpp => anMpp.Data.Strings.NrOfModules).ToList();

            for (var i = 0; i < Data.ListOfMppTrackers.Count; i++)
            {
                Data.ListOfMppTrackers[i].Data.RelatedMpps = bezugsMPPList[i];
            }
        }

        /// <summary>
        /// Key built from inverter id, version, the tracker text and every string's area, each area
        /// followed by the resource separator, with the parts joined by underscores.
        /// </summary>
        public string CreateWrHashForSorting()
        {
            var dbInverterId = Data.Inverter.Data.DbInverter.Id.ToString();
            var dbInverterVersion = Data.Inverter.Data.DbInverter.Version.ToString();

            var mppString = MppText.ToString();
            var connectedModuleAreas = "";
            foreach (var mpp in Data.ListOfMppTrackers)
            {
                foreach (var str in mpp.Data.Strings)
                {
                    connectedModuleAreas += str.Data.ModuleAreaID.ToString() + WrModel_CreateWrHashForSorting_modulAreaTrenn;
                }
            }

            return dbInverterId + @"_" + dbInverterVersion + @"_" + mppString + @"_" + connectedModuleAreas;
        }

        #endregion
    }
}
