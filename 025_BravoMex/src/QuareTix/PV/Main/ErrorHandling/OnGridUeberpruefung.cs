/*
 * Runs the project's plausibility checks and gathers what they find into one flat list of Error
 * entries, where ErrorType sets the severity. CheckAll is the full pass. It first computes one
 * PruefstellenResultsDTO per connected module area, then appends, in a fixed order, the results of
 * the autosave, serialization, wiring, presentation, grid, optional consumption, thermal, battery
 * and vehicle, 3D, report, tariff and dynamic-clipping checks, and ends with a test for the
 * climate file. VerschaltungsFehlerAus3D runs only the wiring check, fed from the two static 3D
 * lists, so both must be assigned before it is called. IsSchieflast also writes phase assignments
 * back into the inverter entities while it checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoMapper;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.Visual3D;
using QuareTix.PV.Plantbuilder;
using QuareTix.PV.Serialization1;
using GalaSoft.MvvmLight.Messaging;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.PV.Tools.InverterConfiguration.Validation;
using NecTemperatures = BravoMex.PV.Tools.CalculationModule.NecTemperatures;

namespace QuareTix.PV.Main.ErrorHandling
{
    /// <summary>
    /// Diese Klasse prüft die Verschaltung nach den Rahmenbedingungen, die in der MPP Liste der Module gepflegt sind
    /// </summary>
    public class OnGridUeberpruefung
    {
        /// <summary>
        /// Holds the result of the latest CheckAll call. Each call replaces it with a new list, so
        /// a list returned earlier is not changed by a later run.
        /// </summary>
        private List<Error> m_FehlerList;

        /// <summary>
        /// Static, so the value is shared by every OnGridUeberpruefung instance.
        /// VerschaltungsFehlerAus3D looks up module areas here by the IDs found in
        /// Tmp3dListOfVerschaltungen, so the two lists have to describe the same 3D layout.
        /// </summary>
        private static ModuleAreaList m_tmp3dListOfModulAreas;

        public static ModuleAreaList Tmp3dListOfModulAreas
        {
            get { return m_tmp3dListOfModulAreas; }
            set { m_tmp3dListOfModulAreas = value; }
        }

        /// <summary>
        /// Static wiring source for VerschaltungsFehlerAus3D. It is iterated directly, so it must
        /// be assigned before that method runs.
        /// </summary>
        private static WRVerschaltungen _tmp3dListOfVerschaltungen;

        public static WRVerschaltungen Tmp3dListOfVerschaltungen
        {
            get => _tmp3dListOfVerschaltungen;
            set => _tmp3dListOfVerschaltungen = value;
        }

        /// <summary>
        /// Does the same Prüfstellen precomputation as CheckAll, but takes the inverters and areas
        /// from the static 3D lists. It returns only the wiring findings and leaves m_FehlerList
        /// untouched.
        /// </summary>
        public List<Error> VerschaltungsFehlerAus3D(ProjectModel projectModel)
        {
            // All three voltage limits are read through .Value, so the limits object must have
            // GLeerU, GMaxMppU and GMinMppU filled before this check runs.
            VerschaltungsGrenzen verschaltungsgrenzen = projectModel.AllInverterModel.Verschaltungsgrenzen;
            // Keyed by module area ID. Each area gets at most one entry, even when several
            // inverters are connected to it.
            var pruefstellenResultsDi = new Dictionary<Guid, PruefstellenResultsDTO>();
            foreach (var wrVerschaltung in Tmp3dListOfVerschaltungen)
            {
                foreach (var wrModel in wrVerschaltung)
                {
                    foreach (var connectedModulAreaId in wrModel.ConnectedModulAreaIDs)
                    {
                        var module = Tmp3dListOfModulAreas.FirstOrDefault(x => x.Data.Id.Equals(connectedModulAreaId));
                        // A new NecTemperatures and DTO are built for every connection, including
                        // ones whose area already has an entry. Only the first connection to an
                        // area reaches Calculate.
                        var nectemp = new NecTemperatures(projectModel);
                        var pDTO = new PruefstellenDTO
                        {
                            Einbausituation = module.UsedEinbausituation,
                            PvModuleModel = module.Data.PvModuleModel,
                            GLeer = verschaltungsgrenzen.GLeerU.Value,
                            GMax = verschaltungsgrenzen.GMaxMppU.Value,
                            GMin = verschaltungsgrenzen.GMinMppU.Value,
                            TLeer = nectemp.TLeerlauf,
                            TMax = nectemp.TMax,
                            TMin = nectemp.TMin
                        };
                        // The ContainsKey guard keeps Add from throwing on a duplicate key. For an
                        // area shared by two inverters, the result computed for the first
                        // connection is kept.
                        if (!pruefstellenResultsDi.ContainsKey(connectedModulAreaId))
                        {
                            pruefstellenResultsDi.Add(connectedModulAreaId, CalculatePruefstellen.Instance.Calculate(pDTO));
                        }
                    }
                }
            }

            // Passing true as from3D leaves out the imported-and-changed inverter and module
            // errors, which only the project path reports.
            return CheckVerschaltung(Tmp3dListOfVerschaltungen, true, Tmp3dListOfModulAreas, projectModel, pruefstellenResultsDi);
        }

        /// <summary>
        /// Builds the complete error list for a project. Every sub-check appends to m_FehlerList,
        /// so the output order is the call order below. That order is the order in which the
        /// messages are listed.
        /// </summary>
        public List<Error> CheckAll(ProjectModel projectModel)
        {
            m_FehlerList = new List<Error>();
            // Autosave findings come first. CheckAutoSaveBackUp swallows its own exceptions, so a
            // failure there does not stop the other checks.
            m_FehlerList.AddRange(CheckAutoSaveBackUp());
            m_FehlerList.AddRange(SerializationError.Instance.GetFehlerID());



            VerschaltungsGrenzen verschaltungsgrenzen = projectModel.AllInverterModel.Verschaltungsgrenzen;
            var pruefstellenResultsDi = new Dictionary<Guid, PruefstellenResultsDTO>();
            // Same precomputation as VerschaltungsFehlerAus3D, but fed from the project's own
            // inverter wiring and generator module areas rather than the static 3D lists.
            foreach (var wrVerschaltung in projectModel.AllInverterModel.Data.Verschaltungen)
            {
                foreach (var wrModel in wrVerschaltung)
                {
                    foreach (var connectedModulAreaId in wrModel.ConnectedModulAreaIDs)
                    {
                        var module = projectModel.PvGeneratorModel.Data.ModuleAreaList.FirstOrDefault(x => x.Data.Id.Equals(connectedModulAreaId));
                        var nectemp = new NecTemperatures(projectModel);
                        var pDTO = new PruefstellenDTO
                        {
                            Einbausituation = module.UsedEinbausituation,
                            PvModuleModel = module.Data.PvModuleModel,
                            GLeer = verschaltungsgrenzen.GLeerU.Value,
                            GMax = verschaltungsgrenzen.GMaxMppU.Value,
                            GMin = verschaltungsgrenzen.GMinMppU.Value,
                            TLeer = nectemp.TLeerlauf,
                            TMax = nectemp.TMax,
                            TMin = nectemp.TMin
                        };
                        if (!pruefstellenResultsDi.ContainsKey(connectedModulAreaId))
                        {
                            pruefstellenResultsDi.Add(connectedModulAreaId, CalculatePruefstellen.Instance.Calculate(pDTO));
                        }
                    }
                }
            }

            // The dictionary built above is passed down so that
            // VerschaltungModuleAreaController.FehlerListe can use the per-area Prüfstellen
            // results for each inverter.
            m_FehlerList.AddRange(CheckVerschaltung(
                projectModel.AllInverterModel.Data.Verschaltungen,
                false,
                projectModel.PvGeneratorModel.Data.ModuleAreaList,
                projectModel,
                pruefstellenResultsDi));

            m_FehlerList.AddRange(CheckPraesentation(projectModel));

            m_FehlerList.AddRange(CheckOnGrid(projectModel));
            // The consumption, thermal, battery and electric-car checks run only when
            // SystemTypeInfo says the project includes that component. For the others, their
            // models are never read.
            if (projectModel.SystemTypeInfo.HasConsumption)
            {
                m_FehlerList.AddRange(CheckConsumption(projectModel.ConsumptionModel, projectModel));
            }

            if (projectModel.SystemTypeInfo.HasThermal)
            {
                m_FehlerList.AddRange(CheckThermalSystem03(projectModel.ThermalModel, projectModel));
            }

            if(projectModel.SystemTypeInfo.HasBatterySystem)
            {
                m_FehlerList.AddRange(CheckBatteryGeneral(projectModel));
            }

            if (projectModel.SystemTypeInfo.HasElectricCar)
            {
                m_FehlerList.AddRange(CheckElectricCars(projectModel));
            }

            // ValidateProject3D checks Has3D itself, so it is called without a guard here.
            m_FehlerList.AddRange(ValidateProject3D(projectModel));

            m_FehlerList.AddRange(CheckReport(projectModel));

            m_FehlerList.AddRange(CheckTarif(projectModel));

            m_FehlerList.AddRange(CheckControlSignalDynamicClipping(projectModel));

            // The climate file path is checked last. A missing file produces an Error whose text
            // is formatted with that path.
            if (!File.Exists(projectModel.MeteoModel.GetMeteoFile))
            {
                m_FehlerList.Add(new Error(string.Format(Resources.RS_KeineKlimadatenGefunden, projectModel.MeteoModel.GetMeteoFile), ErrorType.Error));
            }

            return m_FehlerList;
        }

        /// <summary>
        /// Nach EU-System Services Ordinance 7.1.3.1 Controlling signal. Standard VDE-AR-N 4110 EEG-Tarif
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Error> CheckControlSignalDynamicClipping(ProjectModel projectModel)
        {
            // Returns nothing unless the cable plan contains a dynamic clipping element. The
            // message is then added in two cases: when no Abregelung is configured at all, or when
            // it is configured at the inverter (AbregelungAmWR). Only an Abregelung that is on and
            // not at the inverter adds nothing.
            var errorList = new List<Error>();

            if (!projectModel.AllCablesModel.HasDynamicClippingElement)
            {
                return errorList;
            }

            // Built once and added at most once. The two branches below exclude each other.
            var dynamicClippingOptions = new Error(Resources.RS_SieVerwendenEinSchaltsymbolFuerDieDynamischeEinspeiseabregelungOhneAktivierteAbregelungAmEinspeisepunkt_OptionenAcNetz, ErrorType.Success);
            if (projectModel.AcGridModel.Data.HasAbregelung)
            {
                if (projectModel.AcGridModel.Data.AbregelungAmWR)
                {
                    errorList.Add(dynamicClippingOptions);
                }
            }
            else
            {
                errorList.Add(dynamicClippingOptions);
            }

            return errorList;
        }

        /// <summary>
        /// Check if inverters are combined within chance to phase asymmetric load(Schieflast). In this case Module Area can't be fittet exactly
        /// </summary>
        /// <param name="verschaltungsListe"></param>
        /// <param name="from3D"></param>
        /// <param name="areaList"></param>
        /// <param name="pruefstellenResultsDTO"></param>
        public List<Error> CheckVerschaltung(WRVerschaltungen verschaltungsListe, bool from3D, ModuleAreaList areaList, ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            // Collects wiring findings in a fixed order: import state (project path only), ZalbeRa
            // grouping, phase imbalance, phase count against the grid, then per-Verschaltung
            // checks. A single combined sizing-factor warning, if any, is added last.
            var errorList = new List<Error>();

            // from3D is true only when called from VerschaltungsFehlerAus3D, which uses the
            // temporary 3D lists. The import-state flags belong to the project models, so they are
            // checked only on the project path.
            if (!from3D)
            {
                if (model.AllInverterModel.HasImportedAndChangedInverters)
                {
                    errorList.Add(new Error(Resources.RS_DieWechselrichterKoennenNichtImportiertWerden, ErrorType.Error));
                }

                if (model.PvGeneratorModel.Data.ModuleAreaList.HasImportedAndChangedModuls)
                {
                    errorList.Add(new Error(Resources.RS_DiePVModuleKoennenNichtImportiertWerden, ErrorType.Error));
                }
            }

            // Returns on the first ZalbeRa type whose count does not divide evenly; later types
            // are not reported in the same run. Item5 is the name, Item2 the allowed group size,
            // Item3 the count used.
            var hasCompleteGroup = IsAllSonnenBatteryInCompleteGroup(model, verschaltungsListe);
            if (!hasCompleteGroup.Item1)
            {
                var errorMsg = string.Format(Resources.RS_Die_Anzahl_Wechselrichter_vom_Typ_x_muss_ein_Vielfaches_von_y_sein, hasCompleteGroup.Item5, hasCompleteGroup.Item2, hasCompleteGroup.Item3);
                errorList.Add(new Error(errorMsg, ErrorType.Success));
            }

            // IsSchieflast also stores each inverter's phase connection counts on the inverter
            // data, so calling this method changes the model even when no message is added.
            if (IsSchieflast(model, verschaltungsListe))
            {
                errorList.Add(new Error(Resources.RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum, ErrorType.Success));
            }

            // A single-phase grid may not take an inverter with more than one phase, and a
            // two-phase grid may not take a three-phase inverter. Both checks are limited to the
            // inverters in verschaltungsListe.
            if (model.AcGridModel.IsEinPhasig && model.AllInverterModel.HasInverterWithMoreThanOnePhase(verschaltungsListe))
            {
                errorList.Add(new Error(Resources.RS_Meldung_MehrPhasigerWRbeiEinphasigemNetz, ErrorType.Error));
            }

            if (model.AcGridModel.IsZweiPhasig && model.AllInverterModel.HasInverterWith3Phase(verschaltungsListe))
            {
                errorList.Add(new Error(Resources.RS_Meldung_DreiPhasigerWRbeiZweiphasigemNetz, ErrorType.Error));
            }

            // The counter and label text collect every Verschaltung that has an inverter over
            // maxDim, so that one combined warning can be added after the loop instead of one per
            // Verschaltung.
            int dimWarnungNumberOfInverters = 0;
            string errorTextVerschaltungDimWarnung = string.Empty;
            // Limit for the rounded sizing factor returned by DimensionsierungsfaktorRound. It is
            // also passed into the warning text as its format argument.
            const double maxDim = 115d;
            foreach (var verschaltung in verschaltungsListe)
            {
               
                // Narrows areaList to the module areas whose IDs this Verschaltung is connected
                // to. The count and trafo checks below compare against that subset only.
                ModuleAreaList verschaltetModuleAreaList = areaList.AreaList(verschaltung.ConnectedModulAreaIDs);
                // IndexOf gives a zero-based position, so adding 1 makes the label one-based. The
                // second Verschaltung is labelled with the resource text followed by " 2".
                var index = verschaltungsListe.IndexOf(verschaltung) + 1;

                VerschaltungModuleAreaController verschaltungModuleAreaShared = new VerschaltungModuleAreaController(verschaltung, verschaltetModuleAreaList);

                // With exactly one Verschaltung the label is empty, and CreateErrorText and
                // CreateWarningText then add the message without a prefix.
                string errorTextVerschaltung = verschaltungsListe.Count != 1 ? Resources.RS_Verschaltung + " " + index : string.Empty;

                // FehlerListe is called once per inverter position, with i + 1 as a one-based
                // inverter number. Each call also receives the Prüfstellen results keyed by area
                // ID.
                for (int i = 0; i < verschaltung.Count; i++)
                {
                    var error = verschaltungModuleAreaShared.FehlerListe(errorTextVerschaltung, i + 1, model, pruefstellenResultsDTO);
                    errorList.AddRange(error);
                }

                // Adds an error when the module count of the connected areas differs from the
                // count wired in this Verschaltung. The message shows the area name, the area
                // module count and the wired count.
                if (verschaltetModuleAreaList.IsEqual(verschaltung.Modulanzahl) == false)
                {
                    var errorTextModuleanzahl = String.Format(Resources.RS_ModulanzahlUngleichVerschalteterModulanzahl, verschaltetModuleAreaList.Bezeichnung, verschaltetModuleAreaList.ModulAnzahl, verschaltung.Modulanzahl);
                    errorList.Add(CreateErrorText(errorTextVerschaltung, errorTextModuleanzahl));
                }

                if (verschaltungModuleAreaShared.IsConsistenceTrafo == false)
                {
                    errorList.Add(CreateWarningText(errorTextVerschaltung, Resources.RS_DasPVModulIstNurFuerWechselrichterMitTrafoGeeignetSieHabenEinenTrafolosenWechselrichterAusgewaehlt));
                }

                // Only the first inverter above the limit in each Verschaltung is counted, because
                // both branches break. The warning is skipped entirely when irradiance data is in
                // one-minute resolution.
                foreach (var inverter in verschaltung)
                {
                    var validationWr = ValidationFactory.GetValidationWr(inverter, verschaltetModuleAreaList, model);
                    if (validationWr.DimensionsierungsfaktorRound(model) > maxDim && model.MeteoModel.Data.IsIrradianceInOneMinuteResolution == false)
                    {
                        dimWarnungNumberOfInverters++;
                        // The first hit sets the label. Later hits append only the index. With
                        // hits in Verschaltungen 2 and 3 of three, the text becomes the resource
                        // text followed by " 2 3". With a single Verschaltung it stays empty.
                        if (dimWarnungNumberOfInverters == 1)
                        {
                            errorTextVerschaltungDimWarnung = verschaltungsListe.Count != 1 ? Resources.RS_Verschaltung + " " + index : string.Empty;
                            break;
                        }

                        errorTextVerschaltungDimWarnung = errorTextVerschaltungDimWarnung + " " + index;
                        break;
                    }
                }

                foreach (var wrModel in verschaltung)
                {
                    // Despite the name, this sums the string counts over all MPP trackers of the
                    // inverter. numMppTrackers is the larger of the database DC input count and
                    // the number of configured trackers.
                    var numMppt = wrModel.Data.ListOfMppTrackers.Sum(x => x.Data.Strings.GetStringCount(false, true));
                    var numMppTrackers = Math.Max(wrModel.Data.Inverter.Data.DbInverter.DC_InputCount, wrModel.Data.ListOfMppTrackers.Count);

                    // Example: DC_InputCount 2, two trackers and 3 strings gives 2 < 3, so the
                    // warning applies, unless the cable plan for this inverter configuration has a
                    // tracker cable whose DcConnectionType is not Off. In that case the loop moves
                    // on to the next inverter.
                    if (numMppTrackers < numMppt)
                    {
                        var cablesPerInverterModels = model.AllCablesModel.Data.ListOfCablesPerInverter;
                        var cablesPerInverterModel = cablesPerInverterModels.FirstOrDefault(x => x.CorrespondingInverterConfigurationGuid == wrModel.Data.InverterConfigurationGuid);
                        if (cablesPerInverterModel != null)
                        {
                            if (cablesPerInverterModel.Data.ListOfCablesPerMppTrackers.Any(x => x.DcConnectionType != DcConnectionType.Off))
                            {
                                continue;
                            }
                        }

                        errorList.Add(CreateWarningText(errorTextVerschaltung, Resources.RS_EsGibtMehrParalleleStringsAlsEingaengeAmWrBitteAufKabelseitePruefen));
                        // At most one such warning is added per Verschaltung, because the loop
                        // stops after the first inverter that triggers it.
                        break;

                    }
                }
            }

            // Adds the combined sizing-factor warning once, labelled with every collected
            // Verschaltung index, with maxDim filled into the text.
            if (dimWarnungNumberOfInverters > 0)
            {
                errorList.Add(CreateWarningText(
                    errorTextVerschaltungDimWarnung,
                    string.Format(
                        Resources.RS_DimFaktorBesserMitMinutenwerten
                        + " "
                        + Resources.RS_DieseFunktionenImDialogAktivieren, maxDim)));
            }

            return errorList;
        }

        /// <summary>
        /// Prefixes the message with the Verschaltung label and ": ", unless the label is empty. An
        /// empty label occurs when the project has only one Verschaltung.
        /// </summary>
        private Error CreateErrorText(string verschaltungText, string text)
        {
            if (verschaltungText == string.Empty)
            {
                return new Error(text, ErrorType.Error);
            }

            return new Error(verschaltungText + ": " + text, ErrorType.Error);
        }

        /// <summary>
        /// Same prefixing as CreateErrorText, but the entry gets ErrorType.Success instead of
        /// ErrorType.Error.
        /// </summary>
        private Error CreateWarningText(string verschaltungText, string text)
        {
            if (verschaltungText == string.Empty)
            {
                return new Error(text, ErrorType.Success);
            }

            return new Error(verschaltungText + ": " + text, ErrorType.Success);
        }

        /// <summary>
        /// Checks whether the number of each ZalbeRa inverter type is a multiple of its allowed group size
        /// </summary>
        /// <param name="model"></param>
        /// <param name="verschaltungsListe"></param>
        /// <returns></returns>
        private (bool isAllSonnenBatteryInCompleteGroup, int allowedInverterCount, int usedInverterCount, Guid inverterId, string inverterName) IsAllSonnenBatteryInCompleteGroup(ProjectModel model, WRVerschaltungen verschaltungsListe)
        {
            // Var defaults
            bool isAllSonnenBatteryInCompleteGroup = true;
            // These defaults are returned when every ZalbeRa type forms complete groups, or when
            // there are none; callers read the other fields only when Item1 is false.
            int usedInverterCount = 1;
            // The default allowed count is 1, so a caller that reads Item2 without checking Item1
            // gets no meaningful group size.
            Guid inverterId = Guid.Empty;
            string inverterName = "";
            int allowedInverterCount = 1;

            // ListWr yields the inverters of the given wiring. An inverter type that appears
            // several times is counted and tested again on each visit, with the same outcome.
            var wrVon3D = model.AllInverterModel.ListWr(verschaltungsListe);
            foreach (var inverter in wrVon3D)
            {
                if (!inverter.IsHerstellerZalbeRa)
                {
                    continue;
                }

                var inverterIdForCheck = inverter.Data.Inverter.Data.DbInverter.Id;
                // countOfInverter is the number of inverters with this database ID across the
                // whole wiring, not within one Verschaltung.
                var countOfInverter = verschaltungsListe.GetCountInverterId(inverterIdForCheck);
                var allowedInverterCountPerId = ZalbeRaRules.Get.GetAllowedInverterCount(inverterIdForCheck);
                
                // Example: allowed group size 3 and 4 inverters of the type gives 4 % 3 = 1, so
                // the method returns (false, 3, 4, id, name). Seven inverters with a group size of
                // 7 pass. Zero inverters of the type never reach this point.
                if ((countOfInverter % allowedInverterCountPerId) != 0)
                {
                    isAllSonnenBatteryInCompleteGroup = false;
                    usedInverterCount = countOfInverter;
                    inverterId = inverterIdForCheck;
                    inverterName = inverter.Data.Inverter.Data.DbInverter.Name;
                    allowedInverterCount = allowedInverterCountPerId;

                    return (isAllSonnenBatteryInCompleteGroup, allowedInverterCount, usedInverterCount, inverterId, inverterName);
                }
            }

            return (isAllSonnenBatteryInCompleteGroup, allowedInverterCount, usedInverterCount, inverterId, inverterName);
        }

        /// <summary>
        /// Check phase difference (Schieflast) against the allowed maximum.
        /// </summary>
        /// <param name="verschaltungsListe"></param>
        /// <returns></returns>
        private bool IsSchieflast(ProjectModel model, WRVerschaltungen verschaltungsListe)
        {
            // Builds the phase-imbalance calculation from the wired inverters, the allowed
            // imbalance from the wiring limits, and whether the grid is three-phase. The result
            // says whether the limit is exceeded.
            var verschaltung = model.AllInverterModel.ListWr(verschaltungsListe);
            var verschaltungsgrenzen = model.AllInverterModel.Verschaltungsgrenzen;

            var shared = new SchieflastDTO
            {
                AllowedSchieflast = verschaltungsgrenzen.Schieflast.Value,
                HasSchieflast = verschaltungsgrenzen.IstSchieflast,
                DreiPhasigesNetz = model.AcGridModel.IsDreiPhasig
            };

            // SchieflastFactory chooses the calculation from the inverters, the shared limits and
            // the project's SchieflastListe. When nothing was calculated, the method returns false
            // before any inverter data is written.
            var schieflast = SchieflastFactory.CreateSchieflast(verschaltung, shared, model.AllInverterModel.SchieflastListe);
            var result = schieflast.CalculateSchieflast();
            if (result.KeineSchieflastBerechnet)
            {
                return false;
            }

            foreach (var inverter in verschaltung)
            {
                // PhasenList is read by the inverter's position in the list, so the result must
                // hold one entry per inverter, in the same order.
                int index = verschaltung.IndexOf(inverter);
                // Ergebnisse einmalig in ENTITY speichern, der typische "Dirty Workaround".
                inverter.Data.NrOfConnectionsToPhase1 = result.PhasenList[index].Phase1;
                // These counts stay on the inverter data after the check and are overwritten by
                // the next call.
                inverter.Data.NrOfConnectionsToPhase2 = result.PhasenList[index].Phase2;
                inverter.Data.NrOfConnectionsToPhase3 = result.PhasenList[index].Phase3;
            }

            return result.SchieflastUeberschritten;
        }

        /// <summary>
        /// Checks the 3D planning for consistency
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Error> ValidateProject3D(ProjectModel projectModel)
        {
            // Does nothing for projects without 3D. For a 3D project with an empty generator it
            // adds a single warning and stops, because the shading and meteo checks below would
            // have nothing to compare.
            var fehlerliste = new List<Error>();

            if (!projectModel.SystemTypeInfo.Has3D)
            {
                return fehlerliste;
            }

            if (projectModel.ProjectIs3DAndPvGeneratorIsEmpty)
            {
                var error = new Error(Resources.rs_FehlerKeine3DAnlage, ErrorType.Warning);
                fehlerliste.Add(error);
                return fehlerliste;
            }

            // Unconnected modules in the 3D scene add a message of type Success. The remaining
            // checks still run.
            if (projectModel.Visual3DModel.HasUnconfiguredModules)
            {
                var error = new Error(Resources.RS_Warnung_unverschaltete_Module, ErrorType.Success);
                fehlerliste.Add(error);
            }

            if (projectModel.MeteoLocationOfHostDiffersFrom3D)
            {
                // The 3D project data is read from disk only when the meteo locations differ. The
                // K2 variant of the message is chosen when that file yields K2SysJsons, and is
                // formatted with 5, the 3D meteo name and an identifier built from C_KONST.EK2.Id
                // and K2SystemJson.CurVersion.
                var projDaten = Visual3DXmlReader.ReadXml<ProjektDaten_XML>(ProgramManagement.Paths.Visu3DProjDatenPath);
                bool K2NotNull = projDaten != null && projDaten.K2SysJsons != null;
                if (K2NotNull)
                {
                    var error = new Error(string.Format(Resources.RS_KlimadatenUngleich3DPlanung_K2System, 5d, projectModel.Visual3DModel.Data.MeteoName, C_KONST.EK2.Id + K2SystemJson.CurVersion), ErrorType.Error);
                    fehlerliste.Add(error);
                }
                else
                {
                    var error = new Error(Resources.RS_KlimadatenUngleich3DPlanung, ErrorType.Error);
                    fehlerliste.Add(error);
                }
            }

            // The missing-shading error and the skipped-simulation message below exclude each
            // other through the ShadingSimulationWasSkipped flag, so a project gets at most one of
            // the two.
            if (!projectModel.ProjectIs3DNotEmptyAndShadingSimulationWasSkipped && projectModel.ProjectIs3DNotEmptyAndHasNoShading)
            {
                var error = new Error(Resources.RS_AbschattungNichtVorhanden, ErrorType.Error);
                fehlerliste.Add(error);
            }

            if (projectModel.ProjectIs3DNotEmptyAndShadingSimulationWasSkipped)
            {
                var error = new Error(Resources.RS_AbschattungsSimulationUebersprungen + Environment.NewLine + Resources.RS_AbschattungNichtVorhanden, ErrorType.Success);
                fehlerliste.Add(error);
            }

            // When the direct shading file exists without its diffuse counterpart, an error is
            // added and the binaries are not opened.
            if (File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath) &&
                !File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDiffPath))
            {
                var errorText = Resources.RS_AbschattungswerteFehlerhaft;
                //Dieser Fehler kann beim Import auftreten und wird hier als Fehler angezeigt.
                // wird die 3D Anlage über neuen Button nach dem erkennen der Ungültigkeit korregiert ,tritt der Fehler ebenfalls nicht mehr auf.
                var error = new Error(errorText, ErrorType.Error);
                fehlerliste.Add(error);

            }
            else
            {
                // When the simulation was not skipped, both binaries are read and their value
                // counts compared. Example: 1000 direct and 998 diffuse values add an error, while
                // zero direct values never do, whatever the diffuse count.
                if (!projectModel.ProjectIs3DNotEmptyAndShadingSimulationWasSkipped)
                {
                    int direct = MainPlantBuilder.GetDirectShadowValuesFrom3DBinary(ProgramManagement.Paths.Visu3DAbschGradeDirPath).Count;
                    int diffuse = MainPlantBuilder.GetDiffuseShadowValuesFrom3DBinary(ProgramManagement.Paths.Visu3DAbschGradeDiffPath).Count;
                    if (direct > 0 && direct != diffuse)
                    {
                        var errorText = Resources.RS_AbschattungswerteFehlerhaft;
                        var error = new Error(errorText, ErrorType.Error);
                        fehlerliste.Add(error);
                    }
                }
            }
            return fehlerliste;
        }

        /// <summary>
        /// Adds an Info message when abandoned autosave files are found. Any exception from the
        /// autosave lookup is caught and discarded, so this method returns an empty list instead of
        /// failing CheckAll.
        /// </summary>
        private IEnumerable<Error> CheckAutoSaveBackUp()
        {
            List<Error> list = new List<Error>();
            try
            {
                int count = Autosave.GetCountFilesAbandoned();
                if (count > 0)
                {
                    string str = Resources.RS_WiederhergestellteAutosaveDateienVorhanden;
                    // The message has two parts: the restored-files notice, then on a new line the
                    // autosave backup location text built from three resource strings.
                    str = str + Environment.NewLine + Resources.RS_Datei + " " + Resources.AutosaveSicherungen + " " +
                          Resources.RS_WiederhergestellteDateien;
                    list.Add(new Error(str, ErrorType.Info));
                }
            }
            catch
            {
                // Hier kann nichts geändert werden
            }

            return list;
        }

        private IEnumerable<Error> CheckBatteryGeneral(ProjectModel projectModel)
        { 
            var batterySystemModel = projectModel.BatterySystemModel;

            var errorList = new List<Error>();

            #region Errors

            // The coupling text of every battery system is compared. Two or more distinct values,
            // for example one AC and one DC system, add an error.
            bool haveDifferentCouplingTypes = batterySystemModel.ListOfBatterySystems.Select(x => x.BatCouplingText).Distinct().Count() > 1;

            if (haveDifferentCouplingTypes)
            {
                errorList.Add(new Error(Resources.RS_KopplungsartMussBeiAllenBatteriesystemenIdentischSein, ErrorType.Error));
            }

            // Despite the name, this is true when the first battery system is not AC coupled. The
            // count and duplicate checks below then use that first system's DC coupling kind for
            // the whole list.
            bool isFirstBattAcCoupling = (!batterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling);

            if (isFirstBattAcCoupling)
            {
                int numberOfBatteries = batterySystemModel.ListOfBatterySystems.Count;

                if (batterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingIntermediateCircuit)
                {
                    // For intermediate-circuit coupling, the limit is the total number of
                    // inverters, summed as the Count of every Verschaltung.
                    int numberOfInverters = projectModel.AllInverterModel.Data.Verschaltungen.Sum(x => x.Count);

                    if (numberOfBatteries > numberOfInverters)
                    {
                        errorList.Add(new Error(Resources.RS_AnzahlDCBatterieSystemGruppenFehler, ErrorType.Error));
                    }

                    // Item1 identifies the inverter that each system connects to. Two systems with
                    // the same identifier share an inverter, which adds the one-per-inverter
                    // error.
                    var strings = batterySystemModel.ListOfBatterySystems.Select(x => x.GetIdentifierStringsFromBatteryConnectionIndex(projectModel).Item1).ToList();
                    var duplicatedItems = strings.GroupBy(x => x).Where(x => x.Count() > 1).ToList();

                    if(duplicatedItems.Count > 0)
                    {
                        errorList.Add(new Error(Resources.RS_NurEinDCZKBatteriesystemProWR, ErrorType.Error));
                    }
                }
                else
                {
                    // For the other DC coupling, the limit is the total number of MPP trackers
                    // over all inverters, and duplicates are looked for in Item2 (the tracker
                    // identifier) instead of the inverter one.
                    int numberOfMppTracker = projectModel.AllInverterModel.Data.Verschaltungen.Sum(x => x.Sum(y => y.Data.ListOfMppTrackers.Count));

                    if (numberOfBatteries > numberOfMppTracker)
                    {
                        errorList.Add(new Error(Resources.RS_AnzahlDCBatterieSystemGruppenFehlerMppTracker, ErrorType.Error));
                    }

                    var strings = batterySystemModel.ListOfBatterySystems.Select(x => x.GetIdentifierStringsFromBatteryConnectionIndex(projectModel).Item2).ToList();
                    var duplicatedItems = strings.GroupBy(x => x).Where(x => x.Count() > 1).ToList();

                    if (duplicatedItems.Count > 0)
                    {
                        errorList.Add(new Error(Resources.RS_NurEinDCGenBatteriesystemProMppTracker, ErrorType.Error));
                    }
                }
            }

            foreach (var item in batterySystemModel.ListOfBatterySystems)
            {
                // A system with zero batteries per string gets a Message-type note that the system
                // voltage does not fit.
                if (item.BatterySystem.NumberOfBatteriesPerString == 0)
                {
                    errorList.Add(new Error(Resources.RS_Batteriesytemspannung_passt_nicht, ErrorType.Message));
                }

                // The limit of three battery strings applies only to batteries that are not
                // lithium. Lithium systems are not checked against it here.
                if (!item.BatterySystem.Battery.IsLithium() && item.BatterySystem.NumberOfBatteryStrings > 3)
                {
                    errorList.Add(new Error(Resources.RS_Nicht_mehr_als_drei_Batteriestränge, ErrorType.Success));
                }

                var boostLoadCalculator = new BatterySystemCalculator();
                // Compares the minimum boost-load power with 1.2 times MaxCharge. Example:
                // MaxCharge 2000 gives a limit of 2400, so a minimum of 3000 triggers the message,
                // which shows 3000 / 1200 rounded to one decimal, that is 2.5.
                double minimumBoostLoadChargePower = boostLoadCalculator.CalculateMinimumBoostLoadPower(item.BatterySystem);
                if (minimumBoostLoadChargePower > 1.2 * item.BatterySystem.MaxCharge)
                {
                    errorList.Add(new Error(string.Format(Resources.RS_BattSys_BoostLoadBrauchtHoehereLadeleistung, Math.Round((minimumBoostLoadChargePower / 1200d), 1)), ErrorType.Success));
                }

                if (item.IsDcCouplingGenerator
                    || item.IsDcCouplingIntermediateCircuit)
                {
                    // The coupled-count check needs at least one Verschaltung to index into, so it
                    // is skipped when no inverter wiring exists.
                    if (projectModel.AllInverterModel.Data.Verschaltungen.Count > 0)
                    {
                        var amountOfBatteriesForCoupling = item.AnzahlBatterieSysteme;
                        var batteryConnectionIndex = item.GetIdentifierStringsFromBatteryConnectionIndex(projectModel);
                        // Item1 names the inverter as the battery system writes it, "WR-<group>;
                        // String-<inverter>" with zero-based numbers; the indexes below are not
                        // range checked.
                        var itemIndex = batteryConnectionIndex.Item1.Split(';').Select(x => x.Split('-').Last()).ToArray();
                        // Example: "WR-0;String-1" is split into "0" and "1", which gives group 0
                        // and inverter 1. The message below then shows them one-based, as inverter
                        // 2 of group 1.
                        var numInverterGroup = int.Parse(itemIndex[0]);
                        var inverterIndex = int.Parse(itemIndex[1]);
                        var wrQuantity = projectModel.AllInverterModel.Data.Verschaltungen[numInverterGroup][inverterIndex].Data.Quantity;
                        // Adds an error when fewer battery systems are coupled than the Quantity
                        // of the inverter they are connected to.
                        if (amountOfBatteriesForCoupling < wrQuantity)
                        {
                            errorList.Add(new Error(string.Format(Resources.RS_AnzahlAngeschlossenerDCBatteriesysteme1, inverterIndex + 1, numInverterGroup + 1), ErrorType.Error));
                        }
                    }
                }

                if (projectModel.SystemTypeInfo.Has3D)
                {
                    if (item.IsDcCouplingIntermediateCircuit || item.IsDcCouplingGenerator)
                    {
                        // Runs only when the 3D direct shading file exists. The parsed group and
                        // inverter indexes are range-checked against the wiring before use.
                        if (File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath))
                        {
                            var batteryConnectionIndex = item.GetIdentifierStringsFromBatteryConnectionIndex(projectModel);
                            var itemIndex = batteryConnectionIndex.Item1.Split(';').Select(x => x.Split('-').Last()).ToArray();
                            var numInverterGroup = int.Parse(itemIndex[0]);
                            var inverterIndex = int.Parse(itemIndex[1]);
                            if (projectModel.AllInverterModel.Data.Verschaltungen.Count > numInverterGroup)
                            {
                                if (projectModel.AllInverterModel.Data.Verschaltungen[numInverterGroup].Count > inverterIndex)
                                {
                                    int numberOf3DInverters = projectModel.AllInverterModel.Data.Verschaltungen[numInverterGroup].Count;
                                    int amountOfBatteriesForCoupling = projectModel.AllInverterModel.Data.Verschaltungen[numInverterGroup][inverterIndex].Data.Quantity;
                                    // VerschaltungsGetter gives the project's wiring. Its inverter
                                    // count for the same group is compared with the count in
                                    // AllInverterModel.
                                    var projektVerschaltungen = new VerschaltungsGetter(projectModel).GetVerschaltung();
                                    if (projektVerschaltungen.Count > numInverterGroup) 
                                    {
                                        int numberOfProjectInverters = projektVerschaltungen[numInverterGroup].Count;
                                        // Only inverters whose Quantity is above 1 take part. A
                                        // mismatch in group size between the two wirings then adds
                                        // an error.
                                        if (amountOfBatteriesForCoupling > 1 && numberOf3DInverters != numberOfProjectInverters)
                                        {
                                            errorList.Add(new Error(Resources.RS_DcGekoppelteBatSysUnd3DWechselrichter, ErrorType.Error));
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }

            #endregion

            return errorList;
        }

        /// <summary>
        /// Checks each car against its range, its required charging power and the grid's minimum
        /// charging power. Every message is prefixed with a one-based car number in list order.
        /// </summary>
        private IEnumerable<Error> CheckElectricCars(ProjectModel projectModel)
        {
            var errorList = new List<Error>();

            int autoID = 1;

            foreach (var car in projectModel.ElectricVehiclesModel.ListOfCars)
            {
                var name = Resources.RS_ElektroAuto + " " + autoID + ": ";

                #region Errors

                // The distance per trip is compared with the car's NEFC range. A trip longer than
                // the range adds an error.
                if (car.GetFahrleistungProWegfahrt() > car.Data.CarAndStation.ReichweiteNefc)
                {
                    errorList.Add(new Error(name + Resources.RS_FehlerElektroAutoReichweite, ErrorType.Error));
                }

                // The needed power is in kW (kWh per trip over hours at home), the station's in W.
                if (car.GetMaximalNotwendigeLadeleistung() > car.Data.CarAndStation.LadeLeistung / 1000d)
                {
                    errorList.Add(new Error(
                        string.Format(name + Resources.RS_FehlerElektroAutoLadeleistung,
                        Math.Round(car.GetMaximalNotwendigeLadeleistung(), 2),
                        car.GetKürzesteLadezeitInDerWoche(),
                        Math.Round(car.GetVerbrauchProFahrt(), 2)
                        ), ErrorType.Error));
                }

                // The minimum depends on whether the car has automatic phase switching. It is
                // compared with LadeLeistung directly and shown divided by 1000, so both share one
                // unit. Example: 3700 against 4140 is shown as 3.7 and 4.1.
                double minimalChargingPower = projectModel.AcGridModel.GetMinimalChargingPowerForElectricCars(car.Data.HasAutomatischePhasenumschaltung);
                if (car.Data.CarAndStation.LadeLeistung < minimalChargingPower)
                {
                    errorList.Add(new Error(string.Format(Resources.RS_DieLadeleistungDesFahrzeugsInGruppeXyLiegtUnterhalbDerMindestladeleistung, Math.Round(car.Data.CarAndStation.LadeLeistung / 1000d, 1), car.Data.Name, Math.Round(minimalChargingPower / 1000d, 1)), ErrorType.Error));
                }

                #endregion

                autoID++;
            }

            return errorList;
        }

        /// <summary>
        /// Adds hints about the time resolution: first about the features that suggest one-minute
        /// irradiance data, then about a mismatch between the resolution of the consumption profile
        /// and the simulation.
        /// </summary>
        private IEnumerable<Error> CheckOnGrid(ProjectModel projectModel)
        {
            var errorList = new List<Error>();

            bool isMinutes = projectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

#region Errors

            // Only when the irradiance data is not in one-minute resolution. Clipping without
            // battery or off-grid gives one hint. Clipping together with a battery or off-grid
            // gives the matching combined hint, and both can appear. Battery or off-grid without
            // clipping gives its own hint.
            if (isMinutes == false)
            {
                bool isMinLim = projectModel.AcGridModel.Data.HasAbregelung;
                bool isBatteryCalc = projectModel.SystemTypeInfo.HasBatterySystem;
                bool isOffgrid = projectModel.SystemTypeInfo.HasOffGrid;

                if (isMinLim && (!isOffgrid && !isBatteryCalc)) errorList.Add(new Error(Resources.RS_MinutenwerteAbregelung + Environment.NewLine + Resources.RS_DieseFunktionenImDialogAktivieren, ErrorType.Success));
                if (isMinLim && isBatteryCalc) errorList.Add(new Error(Resources.RS_MinutenwerteAbregelungBatteriesystem + Environment.NewLine + Resources.RS_DieseFunktionenImDialogAktivieren, ErrorType.Success));
                if (isMinLim && isOffgrid) errorList.Add(new Error(Resources.RS_MinutenwerteAbregelungOffgrid + Environment.NewLine + Resources.RS_DieseFunktionenImDialogAktivieren, ErrorType.Success));
                if (isBatteryCalc && !isMinLim) errorList.Add(new Error(Resources.RS_MinutenwerteBatteriesystem + Environment.NewLine + Resources.RS_DieseFunktionenImDialogAktivieren, ErrorType.Success));
                if (isOffgrid && !isMinLim) errorList.Add(new Error(Resources.RS_MinutenwerteOffgrid + Environment.NewLine + Resources.RS_DieseFunktionenImDialogAktivieren, ErrorType.Success));
            }

            if (projectModel.SystemHasConsumption && projectModel.ConsumptionModel.Verbrauch.Vorhanden)
            {
                var values = projectModel.ConsumptionModel.Verbrauch.Data.NoOfValues;
                // Derives the step length from the number of consumption values: 105120 gives 5,
                // 52560 gives 10, 35040 gives 15, 17520 gives 30 and 8760 gives 60. Any other
                // count falls back to 1, so it is treated as minute data.
                int stepTime = values == 105120 ? 5 : values == 52560 ? 10 : values == 35040 ? 15 : values == 17520 ? 30 : values == 8760 ? 60 : 1;
                // A minute-based simulation with a coarser consumption profile, for example 8760
                // values giving 60, adds a hint.
                if (isMinutes && stepTime > 1)
                {
                    errorList.Add(new Error(Resources.RS_SimulationInMinutenVerbraucherInStunden, ErrorType.Success));
                }

                // An hourly simulation with a finer profile adds a hint naming the step. For
                // example, 35040 values give the text "15 Minuten".
                if (!isMinutes && stepTime < 60)
                {
                    errorList.Add(new Error(string.Format(Resources.RS_SimulationInStundenVerbraucherInMinuten, stepTime.ToString() + " Minuten"), ErrorType.Success));
                }
            }
#endregion

            return errorList;
        }

        /// <summary>
        /// Off-grid projects return no tariff messages. Otherwise the feed-in tariffs are checked
        /// unless the project uses net metering, and the demand or net-metering tariff is checked
        /// when consumption is modelled.
        /// </summary>
        private IEnumerable<Error> CheckTarif(ProjectModel projectModel)
        {
            EconomyModel energy = projectModel.EconomyModel;
            var list = new List<Error>();
            if (projectModel.SystemTypeInfo.HasOffGrid)
            {
                return list;
            }


            var land = projectModel.MeteoModel.Data.ClimateLocationModel.Data.Country;

            if (energy.Data.BilanzierungsModel.Data.Einspeisekonzept != Einspeisekonzept.NetMetering)
            {
                var einspeisung = energy.Data.ProductionTariffList.ProductionTariffModels;
                // One message is added when any feed-in tariff has a country that differs from the
                // climate location's country, however many tariffs differ.
                if (einspeisung.Any(t => t.Data.CountryIso != land))
                {
                    var error = new Error(Resources.RS_BitteEinspeisetarifPruefen, ErrorType.Success);
                    list.Add(error);
                }

                foreach (var tarif in einspeisung)
                {
                    if (tarif == null)
                        continue;

                    var startOfSimulation = projectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value;
                    string msg = Resources.RS_BittePruefenSieEinspeisetarifAnwendungsGueltigkeit;
                    // Both dates are cut to the first day of their month, so only year and month
                    // count. A commissioning date late in a month and a tariff in use from early
                    // in the same month compare as equal.
                    var startSim = new DateTime(startOfSimulation.Year, startOfSimulation.Month, 1);
                    var startTarif = new DateTime(tarif.Data.InUseFrom.Year, tarif.Data.InUseFrom.Month, 1);
                    if (startSim.CompareTo(startTarif) <= 0 ||
                        list.FindAll(x => x.ErrorText.Equals(msg)).Count != 0)
                    {
                        msg = Resources.RS_BittePruefenSieEinspeisetarifAuszahlungsGueltigkeit;
                        // The payout-validity message is added when the tariff's ValidFrom is
                        // after its InUseFrom. The FindAll check keeps it to one entry across all
                        // tariffs.
                        if (tarif.Data.ValidFrom.CompareTo(tarif.Data.InUseFrom) > 0
                            && list.FindAll(x => x.ErrorText.Equals(msg)).Count == 0)
                        {
                            list.Add(new Error(msg, ErrorType.Success));
                        }
                    }
                }
            }

            if (projectModel.SystemTypeInfo.HasConsumption)
            {
                // Which tariff's country is checked depends on the concept: the demand tariff for
                // Ueberschusseinspeisung, the net-metering tariff for NetMetering.
                if (energy.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.Ueberschusseinspeisung)
                {
                    if (land != energy.Data.DemandTariffModel.Data.CountryIso)
                    {
                        var error = new Error(Resources.RS_BitteBezugstarifPruefen, ErrorType.Success);
                        list.Add(error);
                    }
                }

                if (energy.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                {
                    if (land != energy.Data.NetMeteringTariffModel.Data.CountryIso)
                    {
                        var error = new Error(Resources.rs_BitteNetMeteringtarifPruefen, ErrorType.Success);
                        list.Add(error);
                    }
                }
            }

            return list;
        }

        #region Fehlerüberprüfung_Gerät

        /// <summary>
        /// Checks each module area of the generator: changed module parameters on roof areas, a
        /// Photoplan result that no longer matches, and degradation data that fails CheckData.
        /// </summary>
        private IEnumerable<Error> CheckPraesentation(ProjectModel projectModel)
        {
            List<Error> errorList = new List<Error>();

            foreach (ModuleAreaModel vollstModuleArea in projectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                if (vollstModuleArea.IsRoof && vollstModuleArea.Data.IsWarning)
                {
                    errorList.Add(new Error(String.Format(Resources.RS_SieHabenDiePVModulparameterVeraendertBittePruefenSieNochmalDieBelegungDerDachflaeche, vollstModuleArea.Data.Name), ErrorType.Error));
                }

                // The Photoplan model is built for every area. Its result is compared only when
                // the area has a Photoplan and the result file is valid.
                var photoplan = new PhotoPlanModel(vollstModuleArea, ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir);
                if (vollstModuleArea.Data.HasPhotoplan && photoplan.HasValidResultFile)
                {
                    var ergebnis = photoplan.PhotoPlanResultsModel;
                    // Either a different module count or a different tilt from the current area
                    // settings makes the Photoplan result inconsistent.
                    if (ergebnis.Data.NumberOfModules != vollstModuleArea.UsedModulAnzahl ||
                        ergebnis.Data.ModulesTilt != vollstModuleArea.UsedModulneigung)
                    {
                        errorList.Add(new Error(String.Format(Resources.RS_PhotoplanNichtMehrKonsistent, vollstModuleArea.Data.Name), ErrorType.Success));
                    }
                }

                if (!vollstModuleArea.Data.PvModuleDegradationModel.CheckData())
                {
                    errorList.Add(new Error(Resources.RS_KeineFunktion, ErrorType.Error));
                }
            }

            return errorList;
        }

        /// <summary>
        /// Without consumption data and without surplus, a single error is returned and the
        /// net-metering check is skipped.
        /// </summary>
        private IEnumerable<Error> CheckConsumption(ConsumptionModel consumptionModel, ProjectModel projectModel)
        {
            var errorList = new List<Error>();
            if (!consumptionModel.Verbrauch.Vorhanden && !consumptionModel.HasUeberschuss)
            {
                errorList.Add(new Error(Resources.RS_MeldungKeinVerbrauch, ErrorType.Error));
                return errorList;
            }

            if (projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
            { 
                BilanzierungCalculator bilanz = new BilanzierungCalculator(projectModel);
                // The number of tariff periods from the balancing calculator must equal the number
                // of values in the net-metering consumption: the yearly list or the monthly list,
                // depending on IsYearlyValue.
                int anzahlTarifZeiten = bilanz.AnzahlTarifZeiten();
                int anzahlMonatsrechnung = 0;
                foreach (var verbrauch in consumptionModel.Data.ConsumptionGroups)
                {
                    foreach (var val in verbrauch.Data.NetMeteringVerbrauch)
                    {
                        var netMeteringVal = val as NetMeteringConsumptionModelData;
                        if (netMeteringVal.IsYearlyValue)
                        {
                            anzahlMonatsrechnung = netMeteringVal.YearlyValues.Count;
                        }
                        else
                        {
                            anzahlMonatsrechnung = netMeteringVal.MonatsListe.Count;
                        }

                        if (anzahlTarifZeiten != anzahlMonatsrechnung)
                        {
                            // The message shows the consumption's count first and the tariff's
                            // count second.
                            errorList.Add(new Error(string.Format(Resources.RS_Die_Anzahl_Tarifzeiten_im_Net_Metering_Verbraucher___0___und_im_Net_Metering_Tarif___1___stimmen_nicht_überein, anzahlMonatsrechnung, anzahlTarifZeiten), ErrorType.Error));
                        }

                        return errorList;
                    }
                }
            }

            return errorList;
        }


        /// <summary>
        /// Führt die Fehlerüberprüfung aus und gibt eine Liste der Fehler zurück
        /// </summary>
        /// <returns>Liste der Fehler</returns>
        public List<Error> CheckThermalSystem(ProjectModel projectModel)
        {

            // Public entry point that runs only the thermal checks, without the rest of CheckAll.
            List<Error> errors = new List<Error>();
            errors.AddRange(CheckThermalSystem03(projectModel.ThermalModel, projectModel));
            return errors;

        }

        /// <summary>
        /// // Check the quality of thermal Data
        /// </summary>
        private IEnumerable<Error> CheckThermalSystem03(ThermalModel model, ProjectModel projectModel)
        {
            List<Error> errorList = new List<Error>();

            // Aus Forschungsbericht
            double specHeatDemand = model.GesamtWaermebedarfInKWh / model.Data.HeatingProfileAreaEffective;

            // The specific heat demand is the total heat demand in kWh divided by the effective
            // heated area. Example: 15000 over 100 is 150, which adds nothing, while 800 over 100
            // is 8, below 10, which adds the low warning. By double arithmetic, a zero area with
            // positive demand gives infinity and so the high warning.
            if (specHeatDemand < 10)
            {
                // Neuer Fehler : #25802 Warnung bei sehr niedrigem oder sehr hohem spezifischen Wärmebedarf
                Error err1 = new Error(String.Format(Resources.RS_DerSpezifischeWaermebedarfIstSehrNiedrig), ErrorType.Success);
                errorList.Add(err1);
            }

            if (specHeatDemand > 250)
            {
                // Neuer Fehler : #25802 Warnung bei sehr niedrigem oder sehr hohem spezifischen Wärmebedarf
                Error err1 = new Error(String.Format(Resources.RS_DerSpezifischeWaermebedarfIstSehrHoch), ErrorType.Success);
                errorList.Add(err1);
            }

            // The heating rod's maximum power is compared with the sum of Generatorleistung over
            // all module areas, rounded to two decimals. The check is skipped for a 3D project
            // whose generator is empty.
            if (!projectModel.ProjectIs3DAndPvGeneratorIsEmpty)
            {
                if (model.HeizstabMaxLeistung > Math.Round((projectModel.PvGeneratorModel.Data.ModuleAreaList.Sum(x => x.Generatorleistung)), 2))
                {
                    //Neuer Fehler #25280
                    Error err1 = new Error(String.Format(Resources.RS_HeizstabLeistungGroesserAlsGeneratorLeistung), ErrorType.Success);
                    errorList.Add(err1);
                }
            }

            #region Errors

            // The switch-off phase checks apply only when a heat pump exists and switch-off is
            // enabled. HeatPumpNumberOfSwitchOffPhases decides how many of the three start/end
            // pairs are read.
            if (model.HasWaermepumpe && model.Data.HeatPumpHasSwitchOff)
            {
                // A phase whose start is not before its end adds an error for that phase.
                if (model.Data.HeatPumpNumberOfSwitchOffPhases > 0
                    && model.Data.HeatPumpSwitchOff1Start >= model.Data.HeatPumpSwitchOff1End)
                {
                    errorList.Add(new Error(String.Format(Resources.RS_StartzeitSperrzeitMussMindestensEineStundeVorEndzeitLiegen, Resources.RS__SperrZeit1), ErrorType.Error));
                }

                if (model.Data.HeatPumpNumberOfSwitchOffPhases > 1)
                {
                    if (model.Data.HeatPumpSwitchOff2Start >= model.Data.HeatPumpSwitchOff2End)
                    {
                        errorList.Add(new Error(String.Format(Resources.RS_StartzeitSperrzeitMussMindestensEineStundeVorEndzeitLiegen, Resources.RS__SperrZeit2), ErrorType.Error));
                    }

                    // The start of a later phase must be at least 7200 after the end of the one
                    // before it, on the same scale as the stored start and end values.
                    if (model.Data.HeatPumpSwitchOff2Start - model.Data.HeatPumpSwitchOff1End < 7200)
                    {
                        errorList.Add(new Error(string.Format(Resources.RS_StartzeitSperrzeitXMussMindestensZweiStundenNachEndzeitSperrzeitYLiegen, Resources.RS__SperrZeit2, Resources.RS__SperrZeit1), ErrorType.Error));
                    }
                }
                if (model.Data.HeatPumpNumberOfSwitchOffPhases > 2)
                {
                    if (model.Data.HeatPumpSwitchOff3Start >= model.Data.HeatPumpSwitchOff3End)
                    {
                        errorList.Add(new Error(String.Format(Resources.RS_StartzeitSperrzeitMussMindestensEineStundeVorEndzeitLiegen, Resources.RS__SperrZeit3), ErrorType.Error));
                    }

                    // The same gap rule between phases 3 and 2 applies only when three phases are
                    // set.
                    if (model.Data.HeatPumpSwitchOff3Start - model.Data.HeatPumpSwitchOff2End < 7200)
                    {
                        errorList.Add(new Error(string.Format(Resources.RS_StartzeitSperrzeitXMussMindestensZweiStundenNachEndzeitSperrzeitYLiegen, Resources.RS__SperrZeit3, Resources.RS__SperrZeit2), ErrorType.Error));
                    }
                }
            }

            #endregion

            return errorList;
        }

        /// <summary>
        /// Checks whether the report and its diagrams could be created
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Error> CheckReport(ProjectModel projectModel)
        {
            // Adds one message when report creation failed as a whole, and one per recorded
            // diagram failure, each prefixed with the presentation label.
            List<Error> errorList = new List<Error>();

            if (projectModel.ReportModel.ReportCreationFailed)
            {
                errorList.Add(new Error(Resources.RS_DiePraesentationKannNichtErzeugtWerden, ErrorType.Success));
            }

            foreach (ReportModel.ReportErrors reportError in projectModel.ReportModel.ReportCreationErrors)
            {
                string errorText;
                switch (reportError)
                {
                    case ReportModel.ReportErrors.SchematicDiagramCreationFailed:
                        errorText = Resources.RS_DasSchaltschemaKonnteNichtErstelltWerden;
                        break;
                    case ReportModel.ReportErrors.CircuitDiagramCreationFailed:
                        errorText = Resources.RS_DerSchaltplanKonnteNichtErstelltWerden;
                        break;
                    default:
                        // Only the two diagram error kinds are mapped. Any other value throws, and
                        // the exception leaves CheckAll with no list returned.
                        throw new ArgumentOutOfRangeException();
                }

                errorList.Add(new Error(Resources.RS_Presentation + ": " + errorText, ErrorType.Success));
            }

            return errorList;
        }

        #endregion

    }
}
