/*
 * Builds the simulation plant's component graph from the project models. For each inverter wiring,
 * CreateWRSchaltung creates a Hochsetzsteller. Under it, each occupied MPP tracker gets an
 * MPPTracker, a PV field, an energy-balance zone, and its modules, with or without power
 * optimizers. The other methods create single components (distributors, grid, feed-in limiter,
 * adder, consumers, AC/DC battery systems, electric cars), name them from SimDict prefixes plus
 * indices, and register them in the shared Plant. Plant.AddConnection then wires ports between
 * components. A component has to exist before anything connects to it.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public abstract partial class MainPlantBuilder
    {
        #region CreateWRSchaltung

        /// <summary>
        /// Returns one Hochsetzsteller for the given inverter and wiring indices, with one
        /// MPPTracker connected for every tracker configuration that is not marked free. Free
        /// trackers get no components at all. Cable data is looked up with the tracker's position
        /// among occupied trackers only, not with its raw index.
        /// </summary>
        private Hochsetzsteller CreateWRSchaltung(PVGenerator module,
            ModuleAreaList moduleAreas,
            int indexWechselrichter,
            int indexVerschaltung,
            int indexWrVerschaltung,
            WrModel wrModel,
            AllCablesModel allCablesModel,
            AcGridModel acGridModel,
            EnergieBilanz eBilanz,
            List<List<ShadingRate>> shadingValues,
            List<double> albedo,
            bool mppTrackersInEinemKabelverbauen,
            Visual3DShadingModel visual3DShadingModel)
        {
            Hochsetzsteller hochsetzsteller = AddHochsetzsteller(indexWechselrichter, indexVerschaltung);


            // Counts free trackers seen so far; indexMppTracker minus this gives the cable-list
            // position, e.g. trackers [free, used, used] use cable entries 0 and 1 for raw indices
            // 1 and 2.
            int freeMppTrackers = 0;
            var mppTracker = wrModel.Data.ListOfMppTrackers;
            for (int indexMppTracker = 0; indexMppTracker < mppTracker.Count; indexMppTracker++)
            {
                var mppTrackerConfiguration = mppTracker[indexMppTracker];
                // A free tracker is skipped before any component is created, so it contributes
                // nothing to the plant.
                if (mppTrackerConfiguration.Data.Strings.IsFree)
                {
                    freeMppTrackers++;
                    continue;
                }

                MPPTracker mppTrackerInterface = AddMppTracker(indexWechselrichter, indexVerschaltung,
                                                               indexMppTracker, wrModel);

                #region Ausrichtungen aus den benutzten ModuleAreas herausfinden

                ModuleAreaModel ziel = null;
                var ausrichtungen = new List<string>();
                // MeteoID is replaced with a new list on the configuration model itself, so each
                // build refills it from scratch instead of appending to earlier results.
                mppTrackerConfiguration.Data.MeteoID = new List<int>();
                foreach (var stringConfig in mppTrackerConfiguration.GetStringsWithSubstrings(false))
                    foreach (var unterstring in stringConfig)
                    {
                        // The matching area is found by comparing Ids over the whole list without
                        // breaking, so if two areas share an Id the last one wins; an unmatched Id
                        // leaves ziel null and is ignored.
                        Guid id = unterstring.Data.ModuleAreaID;
                        ziel = null;
                        foreach (ModuleAreaModel item in moduleAreas)
                            if (id == item.Data.Id)
                                ziel = item;

                        // Each area is recorded once, in order of first use, and ausrichtungen
                        // stays parallel to MeteoID; e.g. substrings on areas B, A, B give [B, A]
                        // and the two area indices in that order.
                        if (ziel != null && !mppTrackerConfiguration.Data.MeteoID.Contains(moduleAreas.IndexOf(ziel)))
                        {
                            ausrichtungen.Add(ziel.Data.Id.ToString());
                            mppTrackerConfiguration.Data.MeteoID.Add(moduleAreas.IndexOf(ziel));
                        }
                    }

                #endregion Ausrichtungen aus den benutzten ModuleAreas herausfinden

                double Anzahl_KabelWidAGes;
                // In total-loss mode the string cable resistance is zero, because losses are taken
                // from the AC grid model instead (see CreateWechselrichterkabel).
                if (acGridModel.Data.IsGesamtverlust)
                {
                    Anzahl_KabelWidAGes = 0;
                }
                else
                {
                    // When all MPP trackers share one cable, the cable list index comes from the
                    // shading model's mapping of the wiring index rather than the wiring index
                    // itself.
                    var indexzumSpeichernderKabelverluste = mppTrackersInEinemKabelverbauen
                                                                ? visual3DShadingModel.GetKabelIndexModelClass(
                                                                    indexWrVerschaltung)
                                                                : indexWrVerschaltung;

                    // Uses indexMppTracker - freeMppTrackers, so the per-tracker cable list is
                    // addressed by occupied-tracker position.
                    Anzahl_KabelWidAGes = allCablesModel.Data.ListOfCablesPerInverter[indexzumSpeichernderKabelverluste]
                                                        .Data.ListOfCablesPerMppTrackers[indexMppTracker - freeMppTrackers]
                                                        .GetResistance_String();
                }


                // The PV field gets the tracker's string count and the string cable resistance
                // computed above.
                PVFeld pvFeld = AddPvFeld(module, indexWechselrichter, indexVerschaltung, indexMppTracker,
                                          mppTrackerConfiguration.Data.Strings.GetStringCount(false, false),
                                          Anzahl_KabelWidAGes);

                // The balance zone receives the distinct module-area Ids collected above, in
                // first-use order.
                BilanzzonePVFeld pvFeldBilanzzone = AddEBilanzZonePV(eBilanz, indexWechselrichter, indexVerschaltung,
                                                                     indexMppTracker, ausrichtungen.ToArray());


                //----------------Strings in einen MPPT verbauen-----------------------------

                int indexGesamt = 0;


                // The strings are enumerated a second time to build modules, now that the field
                // and zone exist to attach them to.
                var strings = mppTrackerConfiguration.GetStringsWithSubstrings(false);
                // Running string number within this tracker; it feeds shading lookups and module
                // placement and is advanced once per string configuration at the end of the loop.
                int stringIndex = 0;

                foreach (var stringConfiguration in strings)
                {
                    int modulOffset = 0;
                    int optimiererModulOffset = 0;
                    int stringCount = 0;
                    // Total modules in series over all substrings of this string; the tracker's
                    // maximum MPP voltage is divided by it to give each optimizer's voltage limit.
                    int summeModuleInSerie = stringConfiguration.Sum(x => x.Data.NumberInSeries).ToInt();

                    foreach (var unterstring in stringConfiguration)
                    {
                        // Cancellation only breaks out of this string's substring loop; later
                        // strings hit the same check, and the tracker is still connected after the
                        // loops.
                        if (CancellationToken.IsCancellationRequested)
                            break;

                        // Substrings without modules are skipped completely and add nothing to
                        // stringCount or modulOffset.
                        if (unterstring.AnzahlModule != 0)
                        {
                            // The substring's position inside its string, passed to the shading
                            // model to select the matching substring mapper.
                            int unterstringIndex = stringConfiguration.IndexOf(unterstring);
                            if (unterstring.HasPowerOptimizer)
                            {
                                optimiererModulOffset = 0;
                                for (int stringNr = 0; stringNr < unterstring.Data.Strings; stringNr++)
                                {
                                    // Without shading values no mapper is requested and null is
                                    // passed on to AddPvModules.
                                    var substringMapper = shadingValues == null
                                                              ? null
                                                              : visual3DShadingModel.GetSubstringMapper(
                                                                  indexWechselrichter, indexVerschaltung,
                                                                  indexMppTracker, stringIndex + stringNr,
                                                                  unterstringIndex);
                                    // Optimizers per string by integer division, e.g. 24 modules,
                                    // 2 modules per optimizer and 2 strings give 24 / 2 / 2 = 6
                                    // optimizers per string.
                                    int anzahlOptimierer = unterstring.AnzahlModule /
                                                           unterstring.Data.PowerOptimizer.AnzahlModule /
                                                           unterstring.Data.Strings;
                                    modulOffset = 0;
                                    // The optimizer module offset restarts for each string unless
                                    // the inverter uses poly-string connection with strings in
                                    // series, in which case it keeps counting across strings.
                                    if (!wrModel.WithPolyStringConnection ||
                                        !mppTrackerConfiguration.Data.Strings.StringsInSeries)
                                        optimiererModulOffset = 0;

                                    for (int optimiererNr = 0; optimiererNr < anzahlOptimierer; optimiererNr++)
                                    {
                                        int modulStrings = unterstring.Data.PowerOptimizer.Data.Strings;
                                        double maxStrom = 0d;
                                        double maxLeerlaufSpannung = 0d;
                                        // The limits use the highest current and open-circuit
                                        // voltage over all module areas in the list, not only the
                                        // area of this substring.
                                        foreach (ModuleAreaModel moduleArea in moduleAreas)
                                        {
                                            maxStrom = Math.Max(moduleAreas.Strom(moduleArea.Data.Id), maxStrom);
                                            maxLeerlaufSpannung =
                                                Math.Max(moduleAreas.LeerlaufSpannung(moduleArea.Data.Id),
                                                         maxLeerlaufSpannung);
                                        }

                                        // Each optimizer gets a tracker-wide running index and a
                                        // 1-based string number. Its current limit is maxStrom ×
                                        // 1.2 × modulStrings, e.g. 10 A with 2 parallel strings
                                        // gives 24 A. Its voltage limit is maxLeerlaufSpannung ×
                                        // 1.2 × its NumberInSeries. It also gets the tracker's
                                        // UmppMax divided by summeModuleInSerie.
                                        Leistungsoptimierer leistungsoptimierer = AddLeistungsoptimierer(module,
                                            wrModel, indexWechselrichter, indexVerschaltung, indexMppTracker,
                                            indexGesamt, 1 + stringNr + stringIndex, modulStrings,
                                            unterstring.Data.PowerOptimizer.ProductPowerOptimizer,
                                            maxStrom * 1.2 * modulStrings,
                                            maxLeerlaufSpannung * 1.2 *
                                            unterstring.Data.PowerOptimizer.Data.NumberInSeries,
                                            wrModel.Data.Inverter.MppWrapperListe[indexMppTracker].UmppMax /
                                            summeModuleInSerie);
                                        indexGesamt++;

                                        // Modules in series behind one optimizer, e.g. 4 modules
                                        // over 2 optimizer strings give 2 in series.
                                        int moduleInSerie = unterstring.Data.PowerOptimizer.AnzahlModule / modulStrings;
                                        // Optimizer modules hang off the optimizer's name with
                                        // string index 0, placed at the running optimizer module
                                        // offset.
                                        AddPvModules(module, leistungsoptimierer.Name, 0, modulStrings, 0,
                                                     moduleInSerie, unterstring.Data.ModuleAreaID.ToString(),
                                                     substringMapper, shadingValues, albedo,
                                                     optimiererModulOffset, unterstring.HasPowerOptimizer);
                                        // Moves the offset past this optimizer's modules so the
                                        // next optimizer takes the following module positions.
                                        optimiererModulOffset += unterstring.Data.PowerOptimizer.AnzahlModule;
                                    }
                                }
                            }
                            else
                            {
                                int numberInSeries = unterstring.Data.NumberInSeries;
                                for (int stringNr = 0; stringNr < unterstring.Data.Strings; stringNr++)
                                {
                                    var substringMapper = shadingValues == null
                                                              ? null
                                                              : visual3DShadingModel.GetSubstringMapper(
                                                                  indexWechselrichter, indexVerschaltung,
                                                                  indexMppTracker, stringIndex + stringNr,
                                                                  unterstringIndex);
                                    // Without optimizers, each string attaches directly to the PV
                                    // field under its own running string index, starting at
                                    // modulOffset.
                                    AddPvModules(module, pvFeld.Name, stringIndex + stringNr, 1, modulOffset,
                                                 numberInSeries, unterstring.Data.ModuleAreaID.ToString(),
                                                 substringMapper, shadingValues, albedo, 0,
                                                 unterstring.HasPowerOptimizer);
                                }
                            }

                            // With poly-string series connection and more than one substring,
                            // later substrings continue after the previous ones' modules, e.g. 10
                            // in series without optimizer advance the offset by 10, with 2-module
                            // optimizers by 20.
                            if (wrModel.WithPolyStringConnection &&
                                mppTrackerConfiguration.Data.Strings.StringsInSeries &&
                                stringConfiguration.Count > 1)
                                modulOffset += unterstring.Data.NumberInSeries *
                                               (unterstring.Data.PowerOptimizer?.AnzahlModule ?? 1);

                            stringCount += unterstring.Data.Strings;
                        }
                    }

                    // A string made of several substrings counts as one string; a single substring
                    // advances by its own string count, e.g. one substring with 3 strings moves
                    // stringIndex by 3.
                    stringIndex = stringConfiguration.Count > 1 ? stringIndex + 1 : stringIndex + stringCount;
                }


                //MPPTracker verbinden:
                ConnectMppTrackerPVFeld(mppTrackerInterface, module, pvFeld, pvFeldBilanzzone);
                // Connect the tracker to its field first, then set its cable resistance with the
                // occupied-tracker index, then attach the tracker to the booster.
                SetRkabel(indexMppTracker - freeMppTrackers, allCablesModel, acGridModel, pvFeld,
                                              indexWrVerschaltung, mppTrackersInEinemKabelverbauen, visual3DShadingModel);
                ConnectHochsetzstellerMPPTracker(hochsetzsteller, mppTrackerInterface);
            }

            return hochsetzsteller;
        }
        #endregion

        #region PlantAufbau

        #region WechselrichterEinbetten
        /// <summary>
        ///     Setzt die Kabelverluste eines Wechselrichters
        /// </summary>
        private void CreateWechselrichterkabel(int indexVerschaltung, Wechselrichter wechselrichter,
            AllCablesModel allCablesModel, AcGridModel acGridModel, bool mppTrackerInEinemKabelverbauen,
            Visual3DShadingModel visual3DShadingModel)
        {
            // In total-loss mode the AC resistance is zero and the configured total loss is used;
            // otherwise the resistance comes from the cable model and the total loss is zero, so
            // only one of the two is set.
            if (acGridModel.Data.IsGesamtverlust)
            {
                wechselrichter.RkabelAC.Value = 0;
                wechselrichter.Ver_KabelGesamt.Value = acGridModel.Data.Gesamtverlust.Value;
                return;
            }

            // Same cable index selection as in CreateWRSchaltung: the shared-cable mapping or the
            // plain wiring index.
            var indexzumSpeichernderKabelverluste = mppTrackerInEinemKabelverbauen
                                                        ? visual3DShadingModel.GetKabelIndexModelClass(
                                                            indexVerschaltung)
                                                        : indexVerschaltung;

            wechselrichter.RkabelAC.Value =
                allCablesModel.Data.ListOfCablesPerInverter[indexzumSpeichernderKabelverluste]
                              .CalculateResistanceAc();
            wechselrichter.Ver_KabelGesamt.Value = 0;
        }
        #endregion WechselrichterEinbetten

        #region AddHochsetzsteller
        /// <summary>
        ///     Legt einen neuen Hochsetzsteller an
        /// </summary>
        /// <param name="indexSimulationNr">
        ///     Index Wechselrichter Nr
        /// </param>
        /// <param name="wrVerschaltungsIndex">
        ///     Index WR Verschaltungsnr im WR
        /// </param>
        private Hochsetzsteller AddHochsetzsteller(int indexSimulationNr, int wrVerschaltungsIndex)
        {
            // The name combines the booster prefix, the inverter number, a separator and the
            // wiring number, so each inverter/wiring pair needs a distinct combination for
            // distinct names.
            var hochsetzsteller = new Hochsetzsteller(
                SimDict.Hochsetzsteller + indexSimulationNr + Constants.DotUndUnterstrich + wrVerschaltungsIndex,
                null);
            Plant.ComponentInterfaces.Add(hochsetzsteller);
            return hochsetzsteller;
        }
        #endregion AddHochsetzsteller

        #region AddGesamtVerteiler
        /// <summary>
        ///     Legt den Gesamtverteiler an
        /// </summary>
        protected Verteiler AddGesamtverteiler()
        {
            // Uses only the fixed prefix, so the name carries no index.
            var verteiler = new Verteiler(SimDict.Verteiler, null);
            Plant.ComponentInterfaces.Add(verteiler);
            return verteiler;
        }
        #endregion AddGesamtVerteiler

        #region AddNetz
        /// <summary>
        ///     Legt das Netz an
        /// </summary>
        public Netz AddNetz(double netzSpannung)
        {
            // The grid gets the given voltage and zero total losses.
            var netz = new Netz(SimDict.Netz, null);
            netz.Unetz.Value = netzSpannung;
            netz.Gesamtverluste.Value = 0d;

            Plant.ComponentInterfaces.Add(netz);
            return netz;
        }
        #endregion AddNetz

        #region AddEinspeiseAbregler
        /// <summary>
        ///     Legt den Einspeiseabregler an
        /// </summary>
        protected EinspeiseAbregler AddEinspeiseAbregler(AcGridModel acGridModel, PvGeneratorModel pvGeneratorModel)
        {
            var einspeiser = new EinspeiseAbregler(SimDict.EinspeiseAbregler, null);
            var mAcGridModelData = acGridModel.Data;

            // Default limit in W when no curtailment is configured.
            double maxLeistung = 1E09;
            if (mAcGridModelData.HasAbregelung)
                if (mAcGridModelData.IsClippingRelativeToInstalledDCPower)
                {
                    // With curtailment at the inverter the factor is 1, so the limit equals full
                    // generator power; otherwise the configured share between 0 and 1 applies,
                    // e.g. 10 × 1000 × 0.7 = 7000.
                    var wertUm100ProzentzuVermeiden = acGridModel.Data.AbregelungAmWR
                                                      ? 1
                                                      : acGridModel.ProzentualeAbregelungZwischen0und1;
                    maxLeistung = pvGeneratorModel.Data.ModuleAreaList.Generatorleistung * 1000 *
                                  wertUm100ProzentzuVermeiden;
                }
                else
                {
                    // The absolute limit is entered in kW and converted to W.
                    maxLeistung = acGridModel.AbsoluteAbregelungInKW * 1000;
                }

            // The limit is rounded to zero decimal places before it is stored.
            einspeiser.MaxLeistung.Value = maxLeistung.Round(0);
            Plant.ComponentInterfaces.Add(einspeiser);
            return einspeiser;
        }
        #endregion AddEinspeiseAbregler

        #region AddAddition
        /// <summary>
        ///     Addierer für Stromflussmessung an Realem Netzanschlusspunkt.
        /// </summary>
        protected Addition AddAddition()
        {
            // Created under a fixed name and only registered; no connections are made here.
            var addition = new Addition(SimDict.Addition, null);
            Plant.ComponentInterfaces.Add(addition);
            return addition;
        }
        #endregion AddAddition

        #region AddUeberschussVerbraucher
        /// <summary>
        ///     Legt einen neuen Überschussverbraucher an.
        /// </summary>
        protected UeberschussVerbraucher AddUeberschussverbraucher(string verbraucherNr,
            UeberschussverbrauchModel ueberschussverbrauch)
        {
            // The name is the prefix plus the given number string, and the dynamic flag is copied
            // from the model.
            var ueberschussverbraucher = new UeberschussVerbraucher(SimDict.Ueberschussverbraucher + verbraucherNr, null);
            ueberschussverbraucher.IsDynamic.Value = ueberschussverbrauch.IsDynamisch;
            // The powers are entered in kW; the consumer compares them in W.
            ueberschussverbraucher.MinimalPower.Value = ueberschussverbrauch.MinimaleLeistung * 1000;
            ueberschussverbraucher.RequiredPower.Value = ueberschussverbrauch.MaximaleLeistung * 1000;
            Plant.ComponentInterfaces.Add(ueberschussverbraucher);
            return ueberschussverbraucher;
        }
        #endregion AddUeberschussVerbraucher

        #region AddVerbraucher
        /// <summary>
        ///     Legt einen neuen Verbraucher an
        /// </summary>
        protected Verbraucher AddVerbraucher(string verbraucherNr, ConsumptionGroupModel verbrauch,
            int simulationsZeitschritt)
        {
            // The consumer's load series is either averaged to hourly values or copied unchanged,
            // depending on the simulation step and the series resolution.
            var verbraucher = new Verbraucher(SimDict.Verbraucher + verbraucherNr, null);
            var lastSummeW = verbrauch.LastSummeW;

            #region mittelwert bilden

            // Only a 60-minute simulation step is treated specially. Any other step passes the raw
            // series through.
            var isSimualtionsZeitschrittStunde = simulationsZeitschritt == 60;
            // Minutes per value in the series, e.g. 35040 values give a 15-minute interval.
            var lastZeitinterval =
                Constants.ANZAHL_DER_MINUTEN_IN_EINEM_JAHR / lastSummeW.Data.NoOfValues;

            if (isSimualtionsZeitschrittStunde)
                if (lastZeitinterval < Constants.ANZAHL_MINUTEN_IN_EINER_STUNDE)
                {
                    var newdata = new List<double>();
                    // Values per hour, e.g. 35040 / 8760 = 4; each hour's value is the average of
                    // that many consecutive samples.
                    var substanz = lastSummeW.Data.NoOfValues / 8760;
                    for (int i = 0; i < Constants.ANZAHL_DER_STUNDEN_IN_EINEM_JAHR; i++)
                    {
                        var value = new List<double>();
                        for (int j = 0; j < substanz; j++)
                            value.Add(lastSummeW.Data[i * substanz + j]);
                        newdata.Add(value.Average());
                    }

                    // The consumer receives one averaged value per hour of the year.
                    verbraucher.verbrauch.Value = newdata.ToArray();
                }
                else
                {
                    // Series that are already hourly or coarser are copied as they are.
                    verbraucher.verbrauch.Value = lastSummeW.Data.Select(x => x).ToArray();
                }
            else
                verbraucher.verbrauch.Value = lastSummeW.Data.Select(x => x).ToArray();

            #endregion

            // Registered only after its series is set.
            Plant.ComponentInterfaces.Add(verbraucher);
            return verbraucher;
        }

        #endregion AddVerbraucher

        #region Verteiler
        /// <summary>
        ///     Legt einen neuen Verteiler für eine PV-Verschaltung an
        /// </summary>
        protected Verteiler AddVerschaltungverteiler(Verteiler gesamtverteiler, int verschaltungNr)
        {
            // Without a plant nothing is created and null is returned.
            if (Plant == null) return null;

            var verteiler = new Verteiler(SimDict.Verschaltungverteiler + verschaltungNr, null);

            // A line from the total distributor feeds the new distributor: line voltage goes to
            // its voltage input, and its current output returns to the line's current input.
            var leitung = new Leitung(gesamtverteiler, SimDict.Leitung + verschaltungNr);
            Plant.AddConnection(leitung.OutU, verteiler.InU0);
            Plant.AddConnection(leitung.InI, verteiler.OutI0);

            Plant.ComponentInterfaces.Add(verteiler);
            return verteiler;
        }
        #endregion

        #region AddVerteilerNetzVerbraucher
        /// <summary>
        ///     Legt einen neuen VerteilerNetzVerbraucher an
        /// </summary>
        protected VerteilerNetzVerbraucher AddVerteilerNetzVerbraucher()
        {
            // Created under a fixed name and registered without connections.
            var verteilerNetzVerbraucher = new VerteilerNetzVerbraucher(SimDict.VerteilerNetzVerbraucher, null);
            Plant.ComponentInterfaces.Add(verteilerNetzVerbraucher);
            return verteilerNetzVerbraucher;
        }
        #endregion AddVerteilerNetzVerbraucher

        #region BatterieSystem

        #region Ac
        /// <summary>
        ///     Legt einen oder mehrere Batterie-Wechselrichter-Systeme an
        /// </summary>
        public BatterySystemMaster AddAndConnectAcBatterySystem(BatterySystemModel batterySystemModel)
        {
            // Creates one master, then for each configured system a battery and a battery system
            // sharing the list position as index. It wires six signals between them, and the SOC
            // connection carries 0.8 as its extra argument.
            var batterySystemMaster = AddBatterySystemMaster(batterySystemModel);

            foreach (var bsData in batterySystemModel.ListOfBatterySystems)
            {
                // The index comes from IndexOf, so a repeated element would receive the index of
                // its first occurrence.
                var index = batterySystemModel.ListOfBatterySystems.IndexOf(bsData);
                var batterie = AddBatteryOngrid(bsData, index);
                var batterySystem = AddBatterySystem(batterySystemMaster, bsData, bsData.BatterySystem, index);
                Plant.AddConnection(batterie.PBatIn, batterySystem.OutP_batt);
                Plant.AddConnection(batterie.PBatOut, batterySystem.InP_batt);
                Plant.AddConnection(batterie.OutPMaxNext, batterySystem.InPMaxNext);
                Plant.AddConnection(batterie.OutU, batterySystem.UBatt);
                Plant.AddConnection(batterie.SOCOut, batterySystem.SOC, 0.8.ToInvString());
                Plant.AddConnection(batterie.CBatOut, batterySystem.CBatt);
            }

            return batterySystemMaster;
        }
        /// <summary>
        /// Same wiring as the AC variant, but the SOC connection carries 1, and the charging
        /// station's external-battery input is connected to this master's OutPMaxNext after the
        /// loop.
        /// </summary>
        public BatterySystemMaster AddAndConnectAcBatterySystemForCar(BatterySystemModel batterySystemModel, BatterySystemMaster ladestation)
        {
            var batterySystemMaster = AddBatterySystemMaster(batterySystemModel);

            foreach (var bsData in batterySystemModel.ListOfBatterySystems)
            {
                var index = batterySystemModel.ListOfBatterySystems.IndexOf(bsData);
                var batterie = AddBatteryOngrid(bsData, index);
                var batterySystem = AddBatterySystem(batterySystemMaster, bsData, bsData.BatterySystem, index);
                Plant.AddConnection(batterie.PBatIn, batterySystem.OutP_batt);
                Plant.AddConnection(batterie.PBatOut, batterySystem.InP_batt);
                Plant.AddConnection(batterie.OutPMaxNext, batterySystem.InPMaxNext);
                Plant.AddConnection(batterie.OutU, batterySystem.UBatt);
                Plant.AddConnection(batterie.SOCOut, batterySystem.SOC, 1d.ToInvString());
                Plant.AddConnection(batterie.CBatOut, batterySystem.CBatt);
            }

            Plant.AddConnection(ladestation.InPBattNextExternalBatterySystem, batterySystemMaster.OutPMaxNext);

            return batterySystemMaster;
        }
        #endregion Ac

        #region Dc
        /// <summary>
        ///     Legt einen oder mehrere Batterie-Wechselrichter-Systeme an
        /// </summary>
        public DCBatterySystemMaster AddAndConnectDcBatterySystem(BatterySystemModel batterySystem,
            WRVerschaltungen pvInverters)
        {
            // The DC master is built from the PV inverters and provides one charge controller per
            // system. Each battery is wired to the controller whose Index matches its list
            // position.
            var batteryMaster = AddDcBatterySystemMaster(batterySystem, pvInverters);

            foreach (var bsData in batterySystem.ListOfBatterySystems)
            {
                var index = batterySystem.ListOfBatterySystems.IndexOf(bsData);
                // The controller is found by matching Index among the master's parts; the as-cast
                // yields null if no part matches or it is not a DCLaderegler.
                var laderegler =
                    batteryMaster.PartInterfaces.FirstOrDefault(x => x.Index == index) as DCLaderegler;
                var battery = AddBatteryOngrid(bsData, index);
                Plant.AddConnection(laderegler.OutPBatt, battery.PBatIn);
                Plant.AddConnection(laderegler.CBatt, battery.CBatOut);
                Plant.AddConnection(laderegler.UBatt, battery.OutU);
                Plant.AddConnection(laderegler.InPBatt, battery.PBatOut);
                Plant.AddConnection(laderegler.SOC, battery.SOCOut, 0.8.ToInvString());
            }

            return batteryMaster;
        }
        /// <summary>
        /// DC variant for the car: SOC connection carries 1. Inside the loop each battery's
        /// OutPMaxNext is connected to the charging station's input, so several batteries give
        /// several connections to that one input.
        /// </summary>
        public DCBatterySystemMaster AddAndConnectDcBatterySystemForCar(BatterySystemModel batterySystem, BatterySystemMaster ladestation,
            WRVerschaltungen pvInverters)
        {
            var batteryMaster = AddDcBatterySystemMaster(batterySystem, pvInverters);

            foreach (var bsData in batterySystem.ListOfBatterySystems)
            {
                var index = batterySystem.ListOfBatterySystems.IndexOf(bsData);
                var laderegler =
                    batteryMaster.PartInterfaces.FirstOrDefault(x => x.Index == index) as DCLaderegler;
                var battery = AddBatteryOngrid(bsData, index);
                Plant.AddConnection(laderegler.OutPBatt, battery.PBatIn);
                Plant.AddConnection(laderegler.CBatt, battery.CBatOut);
                Plant.AddConnection(laderegler.UBatt, battery.OutU);
                Plant.AddConnection(laderegler.InPBatt, battery.PBatOut);
                Plant.AddConnection(laderegler.SOC, battery.SOCOut, 1d.ToInvString());
                Plant.AddConnection(ladestation.InPBattNextExternalBatterySystem, battery.OutPMaxNext);
            }

            return batteryMaster;
        }
        #endregion Dc

        #region AC E-Car
        /// <summary>
        /// Builds a shared default battery configuration with equalisation, full-charge and boost
        /// durations and cycles set to zero and boost SOC from 0.9 to 0.92. One master is created,
        /// then per car a battery, a car battery system and an availability controller.
        /// </summary>
        public BatterySystemMaster AddAndConnectElectricCar(ProjectModel model, bool hasExternalBatterySystem,
            bool externalBatterySystemIsDcCoupled)
        {
            var electricCars = model.ElectricVehiclesModel;
            var batterySystem = new BatterySystemModelData {BatterySystem = CreateDefault()};
            batterySystem.BatterySystem.DurationEqualisation = 0;
            batterySystem.BatterySystem.DurationFull = 0;
            batterySystem.BatterySystem.CycleEqualisation = 0;
            batterySystem.BatterySystem.CycleFull = 0;
            batterySystem.BatterySystem.BoostDuration = 0;
            batterySystem.BatterySystem.SocBoostStart = 0.9;
            batterySystem.BatterySystem.SocBoostEnd = 0.92;
            var batterySystemMaster = AddBatterySystemMaster(hasExternalBatterySystem, externalBatterySystemIsDcCoupled);
            // Manual counter, so every car gets its loop position as index, even when two list
            // entries are equal.
            int index = 0;
            foreach (var eCarModel in electricCars.ListOfCars)
            {
                var battery = AddBatteryOngrid(eCarModel, index);
                var batterySystemClass = AddBatterySystemAsCar(batterySystemMaster, batterySystem, eCarModel, index,
                    model.AcGridModel);
                var availabilityController = AddAvailabilityController(eCarModel, index);
                // The availability signal feeds both the battery system and, through AddPort, the
                // battery itself.
                Plant.AddConnection(availabilityController.OutOnOff, batterySystemClass.InIsNowAvailable)
                     .AddPort(battery.InIsNowAvailable);
                Plant.AddConnection(availabilityController.OutOnOffNextSwitch,
                    batterySystemClass.InNextTimeCarAvailabilitySwitches);
                Plant.AddConnection(battery.OutU, batterySystemClass.UBatt);
                Plant.AddConnection(battery.PBatIn, batterySystemClass.OutP_batt);
                Plant.AddConnection(battery.PBatOut, batterySystemClass.InP_batt);
                Plant.AddConnection(battery.SOCOut, batterySystemClass.SOC, 1d.ToInvString());
                Plant.AddConnection(battery.CBatOut, batterySystemClass.CBatt);
                index++;
            }

            return batterySystemMaster;
        }
        #endregion AC E-Car

        /// <summary>
        /// Maps a battery system configuration to extra parameters and creates the battery with the
        /// given index and the configured number of systems; the upper SOC limit comes from
        /// SocEqualEnd, and batteries built here are never off-grid.
        /// </summary>
        public Batterie AddBatteryOngrid(BatterySystemModelData bsData, int index)
        {
            var batteryZusatzparameter = new BatteryZusatzparameter();
            batteryZusatzparameter.NumberOfBatteriesParallel = bsData.BatterySystem.NumberOfBatteryStrings;
            batteryZusatzparameter.NumberOfBatteryCellsInSeries = bsData.NumberOfBatteryCellsInSeries;
            batteryZusatzparameter.SocMin = bsData.BatterySystem.SocMin;
            batteryZusatzparameter.SocMax = bsData.BatterySystem.SocEqualEnd;
            batteryZusatzparameter.IsOffgrid = false;

            return AddBattery(bsData.BatterySystem.Battery, batteryZusatzparameter, index,
                              bsData.AnzahlBatterieSysteme);
        }
        #endregion
        #endregion
    }
}
