/*
 * Builds the list of result groups that a simulation run fills and reports. Each group ties one or
 * more result columns in a SimulationResultsModel to an aggregation delegate, and to logged
 * simulation ports with a label, a decimal count and a CSV flag. The constructor fixes the unit
 * strings and two shading flags. PrepareCommonSimulationResults then creates a fresh results model
 * and group list, with meteo, module-area, inverter and MPP results.
 * AddEnergyBalanceToSimulationResults must run after it, appending energy-balance groups for the
 * plant, each module area, each used MPP tracker and each inverter. Ports come from the live plant
 * when one exists, otherwise from detached components built only to expose them.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.Simulation.Core;
using QuareTix.PV.Plantbuilder;

#endregion

namespace QuareTix.PV.Main.Simulation
{
    #region Energiebilanz

    /// <summary>
    /// The inherited members used here carry all state shared between the two result-building
    /// methods: ResultsModel, resultGroups, Meldungen, SimDict, Plant, the lookup helpers and the
    /// Calculate* delegates. The shading flags are readonly and set once in the constructor, so a
    /// run with different shading settings needs a new instance.
    /// </summary>
    public class FullPlantResultManager : SimulationFrameworkResultsManager
    {
        #region Constructor

        /// <summary>
        /// Loads the localized unit suffixes and derives the two shading flags that later select
        /// the connection layout. Nothing here creates results, so PrepareCommonSimulationResults
        /// must still be called before any group exists.
        /// </summary>
        public FullPlantResultManager(
            ProjectModel model, 
            bool simulateWithoutShadow,
            string visu3DAbschGradeDirPath)
        {
            // ResourceManager.GetString returns null for a missing key, and a null unit simply
            // disappears when concatenated onto a label. A missing resource therefore produces
            // labels without a unit instead of an error. The keys are the literal strings shown,
            // so a renamed resource entry has to be renamed here too.
            UnitK = Resources.ResourceManager.GetString("UnitK");
            UnitM3 = Resources.ResourceManager.GetString("UnitM3");
            UnitNone = Resources.ResourceManager.GetString("UnitNone");
            UnitW = Resources.ResourceManager.GetString("UnitW");
            UnitV = Resources.ResourceManager.GetString("UnitV");
            UnitA = Resources.ResourceManager.GetString("UnitA");
            UnitWs = Resources.ResourceManager.GetString("UnitWs");
            // This key contains a slash and a superscript two, so it must match the resource name
            // exactly, character for character.
            UnitWsm = Resources.ResourceManager.GetString("UnitWs/m²");
            UnitSoc = Resources.ResourceManager.GetString("UnitSoc");
            UnitGG = Resources.ResourceManager.GetString("UnitGG");

            _simulateWithoutShadow = simulateWithoutShadow;

            // All three conditions must hold: the system type supports 3D, the 3D model carries
            // direct shading values, and a file exists at the given path. File.Exists returns
            // false for a null or empty path, so an unset path just yields false without throwing.
            bool visu3DAbschGradeDirPathExists =
                model.SystemTypeInfo.Has3D &&
                model.Visual3DModel.Data.HasDirectShadingValues &&
                File.Exists(visu3DAbschGradeDirPath);

            // The single & evaluates both operands but gives the same result as &&. The flag is
            // true only when shading is wanted and the 3D shading data and file are present. Both
            // methods pass its negation to the connection getter. For example,
            // simulateWithoutShadow false with a missing file passes true, the same value a run
            // without shadow passes.
            _simulateWithShadowsAndShadingAvailable = !SimulateWithoutShadow
                                                    & visu3DAbschGradeDirPathExists;
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Returns true when no ini settings or no result settings are loaded. Otherwise it returns
        /// true only when the plant has at most MaxNumberOfModuleAreasForResults module areas: with
        /// a limit of 5, five areas give true and six give false. Callers use it to decide whether
        /// the per-module-area groups, and in the energy balance the reduced per-field and
        /// per-inverter sets, are built at all.
        /// </summary>
        private bool ShowModuleareaResults(ProjectModel model)
        {
            // The || chain short-circuits, so Ini.Results is read only once Ini is known to be
            // non-null, and the area count is compared only when both exist.
            return BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini == null
                    || BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results == null
                    || model.PvGeneratorModel.Data.ModuleAreaList.Count <= BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfModuleAreasForResults;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set once at construction and read through the property, including by the constructor's
        /// own derivation of the second flag.
        /// </summary>
        private readonly bool _simulateWithoutShadow;
        public bool SimulateWithoutShadow => _simulateWithoutShadow;

        /// <summary>
        /// Its negation is the argument given to GetVerschaltung and
        /// MoreThanMaxInvertersOrMppTrackers in both result-building methods. It therefore decides
        /// which wiring the inverter, MPP and field loops iterate over.
        /// </summary>
        private readonly bool _simulateWithShadowsAndShadingAvailable;
        public bool SimulateWithShadowsAndShadingAvailable => _simulateWithShadowsAndShadingAvailable;

        /// <summary>
        /// Localized unit suffixes appended directly after label text, for example a step name
        /// followed by UnitWsm. They are public mutable fields, so changing one after construction
        /// changes every label built afterwards.
        /// </summary>
        public string UnitK;
        public string UnitM3;
        public string UnitNone;
        public string UnitW;
        public string UnitV;
        public string UnitA;
        public string UnitWs;
        public string UnitWsm;
        public string UnitSoc;
        public string UnitGG;

        #endregion

        /// <summary>
        /// Builds a group with one target column, one aggregation delegate and one logging. The
        /// label is the given text plus the port's own context unit in brackets: text "Irradiation"
        /// with unit "kWh" becomes "Irradiation [kWh]". Only the horizontal global irradiation
        /// group uses this helper. Every other group is built inline and takes its unit from the
        /// Unit* fields without brackets, so moving a group onto this helper changes its label
        /// format.
        /// </summary>
        private SimulationManagerResult CreateResultGroup(SimulationResult resultEnumerable, ResultsDelegate resultCalculationMethod, Port logPort, string resultText, int decimals)
        {
            var resultGroup = new SimulationManagerResult();
            resultGroup.DirectResultsList.Add(resultEnumerable, resultCalculationMethod);
            // The unit is read from the port's Context, so the port passed in must carry one.
            var unit = " [" + logPort.Context.Unit + "]";
            resultGroup.Loggings.Add(new SimulationManagerLogging(logPort, resultText + unit, decimals));

            return resultGroup;
        }

        /// <summary>
        /// Starts a results run. It replaces ResultsModel, the group list and the message list,
        /// then appends meteo groups, per-module-area groups when ShowModuleareaResults allows, and
        /// per-inverter and per-MPP groups when the connection check passes. Groups from any
        /// earlier call are discarded here. AddEnergyBalanceToSimulationResults must come
        /// afterwards so its groups land in this same list and model.
        /// </summary>
        public void PrepareCommonSimulationResults(ProjectModel model)
        {
            // A fresh model means every column object taken from it below starts from its new
            // state. These column objects are the targets the aggregation delegates write into.
            ResultsModel = new SimulationResultsModel();

            // AddEnergyBalanceToSimulationResults only appends to this list, so the final order
            // is: the groups added here, then the energy-balance groups.
            resultGroups = new List<SimulationManagerResult>();

            // Meldungen
            Meldungen = new List<string>();

            // 1-1 Globalstrahlung
            var irrHorizontalCalculationResult = CreateResultGroup(ResultsModel.Data.ResultsMeteo.IrradiationGlobalHorizontal, CalculateSum, new BravoMex.Simulation.Core.MeteoBlock(SimDict.MeteoBlock, null).IrradiationGlobalOut, Resources.RS_EinstrahlungHor, 0);
            resultGroups.Add(irrHorizontalCalculationResult);

            // 1-2 Diffuse irradiance
            var diffIrrHorizontalCalculationResult = new SimulationManagerResult();
            // Built inline rather than through CreateResultGroup, so UnitWsm is appended to the
            // label directly instead of a bracketed port unit.
            diffIrrHorizontalCalculationResult.DirectResultsList.Add(ResultsModel.Data.ResultsMeteo.IrradiationDiffuseHorizontal, CalculateSum);
            diffIrrHorizontalCalculationResult.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlock(SimDict.MeteoBlock, null).IrradiationDiffuseOut, Resources.RS_DiffusstrahlungHor + UnitWsm, 0));
            resultGroups.Add(diffIrrHorizontalCalculationResult);

            // 3-1 Aussentemperatur
            var ambientTemperatureCalculationResult = new SimulationManagerResult();
            // Ambient temperature is averaged over the run rather than summed and kept with 2
            // decimals. Its port comes from a detached PVGenerator keyed by SimDict.PVGenerator,
            // not from the meteo block.
            ambientTemperatureCalculationResult.DirectResultsList.Add(ResultsModel.Data.ResultsMeteo.AmbientTemperature, CalculateAverage);
            ambientTemperatureCalculationResult.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.PVGenerator(SimDict.PVGenerator, null).InTumgebung, Resources.RS_Außentemperatur + UnitK, 2));
            resultGroups.Add(ambientTemperatureCalculationResult);

            #region Modulbereichsspezifische Ergebnisse

            // 1-5 Einstrahlung unter Modulen
            // 3-2 Modultemperatur
            if (ShowModuleareaResults(model))
            {
                // k is the zero-based position of the area in ModuleAreaList. It is appended to
                // the names of the Nachfuehrung, MeteoBlockModule and reference-module components,
                // so each area logs its own components; the third area, for example, uses names
                // ending in 2. It must advance exactly once per area, which the increment at the
                // end of the loop body does.
                int k = 0;
                // für jeden ModuleArea wird folgendes berechnet:
                foreach (ModuleAreaModel moduleArea in model.PvGeneratorModel.Data.ModuleAreaList)
                {
                    // Eigentliche Ergebnisdaten
                    ResultsModel.Data.ResultsPVModule.Add(new ResultsPVModule());
                    // Last() after Add returns the row just appended, so all groups for the k-th
                    // area write into the k-th ResultsPVModule row.
                    var columnsDataRow = ResultsModel.Data.ResultsPVModule.Last();

                    var sunElevation = new SimulationManagerResult();
                    sunElevation.DirectResultsList.Add(ResultsModel.Data.ResultsMeteo.SunElevationDeg, CalculateAverage);
                    // The target column is the shared meteo SunElevationDeg, while port and label
                    // are per area. With several areas, several groups point at that same column.
                    sunElevation.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.Nachfuehrung(SimDict.Nachfuehrung + k.ToString(), null).SunElevationDeg, moduleArea.Data.Name + " - " + Resources.rs_Sonnenhöhe + UnitNone, 2));
                    resultGroups.Add(sunElevation);

                    // 1-3 Einstrahlung unter Modulen 
                    if (!moduleArea.Data.PvTrackingModel.HasKeineNachfuehrung)
                    {
                        // Inclination and azimuth groups are added only for areas that have
                        // tracking. For fixed areas (HasKeineNachfuehrung) both are skipped, so
                        // the number of groups per area depends on the tracking setting. Both
                        // target shared meteo columns and are averaged.
                        var moduleInclination = new SimulationManagerResult();
                        moduleInclination.DirectResultsList.Add(ResultsModel.Data.ResultsMeteo.ModuleInclination, CalculateAverage);
                        moduleInclination.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.Nachfuehrung(SimDict.Nachfuehrung + k.ToString(), null).GeneratorInclinationDeg, moduleArea.Data.Name + " - " + Resources.RS_Neigung + UnitNone, 2));
                        resultGroups.Add(moduleInclination);

                        var moduleOrientation = new SimulationManagerResult();
                        moduleOrientation.DirectResultsList.Add(ResultsModel.Data.ResultsMeteo.ModuleOrientation, CalculateAverage);
                        moduleOrientation.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.Nachfuehrung(SimDict.Nachfuehrung + k.ToString(), null).GeneratorAzimuthDeg, moduleArea.Data.Name + " - " + Resources.RS_Azimut + UnitNone, 2));
                        resultGroups.Add(moduleOrientation);
                    }

                    // 1-3a Einstrahlung unter Modulen
                    var moduleIrradiationGlobalTilted = new SimulationManagerResult();
                    // Tilted-plane irradiance before shading and reflection is summed into the
                    // area row and keeps the default CSV setting.
                    moduleIrradiationGlobalTilted.DirectResultsList.Add(columnsDataRow.IrradiationOnTiltedPlaneWithoutShadingAndReflection, CalculateSum);
                    moduleIrradiationGlobalTilted.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlockModule(SimDict.MeteoBlockModule + k.ToString(), null).IrradiationGlobalTiltedOut, moduleArea.Data.Name + " - " + Resources.RS_EinstrahlungGeneigt + UnitWsm, 0));
                    resultGroups.Add(moduleIrradiationGlobalTilted);

                    var moduleIrradiationGlobalTiltedReflexion = new SimulationManagerResult();
                    moduleIrradiationGlobalTiltedReflexion.DirectResultsList.Add(columnsDataRow.IrradiationOnTiltedPlane, CalculateSum);
                    // The after-reflection value fills IrradiationOnTiltedPlane but is kept out of
                    // the CSV export by ExportInCsv = false.
                    moduleIrradiationGlobalTiltedReflexion.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlockModule(SimDict.MeteoBlockModule + k.ToString(), null).IrradiationGlobalTiltedAfterReflexionOut, moduleArea.Data.Name + " - " + Resources.RS_EinstrahlungGeneigt + UnitWsm, 0) { ExportInCsv = false });
                    resultGroups.Add(moduleIrradiationGlobalTiltedReflexion);

                    // Mode 1 adds the diffuse, direct, isotropic and anisotropic tilted groups for
                    // every area. Mode 2 adds them only for the area whose one-based number equals
                    // DiffuseAndDirectIrradianceModuleAreaNr; number 3, for example, matches k ==
                    // 2. Any other mode value adds none of the four.
                    if (model.MeteoModel.Data.WithDiffuseAndDirectIrradiance == 1
                        || (model.MeteoModel.Data.WithDiffuseAndDirectIrradiance == 2
                            && k == (model.MeteoModel.Data.DiffuseAndDirectIrradianceModuleAreaNr - 1)))
                    {
                        var moduleIrradiationDiffuseTilted = new SimulationManagerResult();
                        moduleIrradiationDiffuseTilted.DirectResultsList.Add(columnsDataRow.DiffuseIrradiationOnTiltedPlane, CalculateSum);
                        moduleIrradiationDiffuseTilted.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlockModule(SimDict.MeteoBlockModule + k.ToString(), null).IrradiationDiffuseTiltedOut, moduleArea.Data.Name + " - " + Resources.RS_DiffusstrahlungGen + UnitWsm, 0));
                        resultGroups.Add(moduleIrradiationDiffuseTilted);

                        var moduleIrradiationDirectTilted = new SimulationManagerResult();
                        moduleIrradiationDirectTilted.DirectResultsList.Add(columnsDataRow.DirectIrradiationOnTiltedPlane, CalculateSum);
                        moduleIrradiationDirectTilted.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlockModule(SimDict.MeteoBlockModule + k.ToString(), null).IrradiationDirectTiltedOut, moduleArea.Data.Name + " - " + Resources.RS_DirektstrahlungGen + UnitWsm, 0));
                        resultGroups.Add(moduleIrradiationDirectTilted);

                        var moduleIrradiationIsoTilted = new SimulationManagerResult();
                        moduleIrradiationIsoTilted.DirectResultsList.Add(columnsDataRow.IsotropicIrradiationOnTiltedPlane, CalculateSum);
                        moduleIrradiationIsoTilted.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlockModule(SimDict.MeteoBlockModule + k.ToString(), null).IrradiationIsotropicTiltedOut, moduleArea.Data.Name + " - " + Resources.RS_IsotropeStrahlungGen + UnitWsm, 0));
                        resultGroups.Add(moduleIrradiationIsoTilted);

                        var moduleIrradiationAnTilted = new SimulationManagerResult();
                        moduleIrradiationAnTilted.DirectResultsList.Add(columnsDataRow.AnisotropicIrradiationOnTiltedPlane, CalculateSum);
                        moduleIrradiationAnTilted.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.MeteoBlockModule(SimDict.MeteoBlockModule + k.ToString(), null).IrradiationAnisotropicTiltedOut, moduleArea.Data.Name + " - " + Resources.RS_AnisotropeStrahlungGen + UnitWsm, 0));
                        resultGroups.Add(moduleIrradiationAnTilted);
                    }

                    // 3-2 Modultemperatur
                    var moduleTemperature = new SimulationManagerResult();
                    // Module temperature is averaged, not summed, and logged with 2 decimals.
                    moduleTemperature.DirectResultsList.Add(columnsDataRow.ModuleTemperature, CalculateAverage);

                    var moduleModel = moduleArea.Data.PvModuleModel.Data;
                    // The calculator is needed only to ask whether a two-dimensional model is
                    // possible for the module's cell count. Together with
                    // StandardPartLoadOperation, that answer lets IsPvsolModel choose which
                    // reference-module component models this area.
                    var moduleCalculator = new PVModuleCalculator(moduleModel);
                    var isPvsolModel = QuareTix.PV.Plantbuilder.MainPlantBuilder.IsPvsolModel(
                                                                                        moduleModel.StandardPartLoadOperation,
                                                                                        moduleCalculator.Is2DModelPossible(moduleModel.CellCount));

                    // The temperature port is taken from the PVSol-type reference module when
                    // IsPvsolModel is true, otherwise from the 2D reference module, both indexed
                    // by k. Both lookups go through the shortcuts at the end of the class, so
                    // without a plant they return detached components.
                    if (isPvsolModel)
                        moduleTemperature.Loggings.Add(new SimulationManagerLogging(GetRefPVModulPVSol(k).Modul.Tmod, moduleArea.Data.Name + " - " + Resources.RS_Modultemperatur + UnitK, 2));
                    else
                        moduleTemperature.Loggings.Add(new SimulationManagerLogging(GetRefPVModul2D(k).Modul.Tmod, moduleArea.Data.Name + " - " + Resources.RS_Modultemperatur + UnitK, 2));

                    resultGroups.Add(moduleTemperature);

                    k++;
                }
            }

            #endregion

            // Empties the inverter rows so that the rows appended below line up one to one with
            // the order in which inverters are visited.
            ResultsModel.Data.ResultsInverter.Clear();

            var moduleareaList = model.PvGeneratorModel.Data.ModuleAreaList;

            // Without ini settings the getter is built without limits. With them, the maximum
            // inverter and MPP counts from Ini.Results are passed in.
            var connectionGetter = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini == null ?
                    new VerschaltungsGetter(model) :
                    new VerschaltungsGetter(
                        model,
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults,
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfMppsForResults);

            // The argument is the negated shading flag: it is true whenever shading results are
            // not in use, including when shading was requested but the 3D data or file is missing.
            var connectionResult = connectionGetter.GetVerschaltung(model, !SimulateWithShadowsAndShadingAvailable);
            // Holds the negation of the getter's answer. It is true when
            // MoreThanMaxInvertersOrMppTrackers returns false for the same shading argument, and
            // only then are the per-inverter and per-MPP groups below created.
            var moreThanMaxInvertersOrMppTrackers = !connectionGetter.MoreThanMaxInvertersOrMppTrackers(!SimulateWithShadowsAndShadingAvailable);

            // MPPT-Spezifische Ergebnis für Wechselrichter erstellen
            var connection = connectionResult;

            if (moreThanMaxInvertersOrMppTrackers)
            {
                // Running count of inverters across all groups, used for the one-based number in
                // display names. With two inverters in the first group and one in the second, the
                // names carry 1, 2 and 3.
                int inverterIndex = 0;

                // connection is a list of groups and each group a list of inverters, so the outer
                // index picks the group and the inner index the position within it.
                for (int wrC = 0; wrC < connection.Count; wrC++)
                {
                    for (int wrId = 0; wrId < connection[wrC].Count; wrId++)
                    {
                        // The inverter balance zone's id is "<group index>_<position in group>", as
                        // the plant builder names it. For example, the second inverter of the first
                        // connection group is "0_1".
                        var inverterId = wrC + "_" + wrId;

                        // Eigentliche Ergebnisdaten für spätere Anzeige erstellen
                        ResultsModel.Data.ResultsInverter.Add(new ResultsInverter());
                        // The row just appended; every group built in this iteration writes into
                        // it.
                        var columnsInverter = ResultsModel.Data.ResultsInverter.Last();

                        // DC-Leistungskapazität
                        columnsInverter.DCPower = ValidationFactory.GetValidationWr(connection[wrC][wrId], moduleareaList.AreaList(connection[wrC][wrId].ConnectedModulAreaIDs), model).GeneratorleistungWr * connection[wrC][wrId].Data.Quantity;

                        // WREingespeisteEnergie
                        var wrXDeliverdEnergyAc = new SimulationManagerResult();
                        // This group fills two columns, AC energy and the specific annual yield
                        // added next, both with CalculateSum and both through the group's single
                        // logging.
                        wrXDeliverdEnergyAc.DirectResultsList.Add(columnsInverter.PVEnergyAC, CalculateSum);

                        // Spezifischer Ertrag
                        wrXDeliverdEnergyAc.DirectResultsList.Add(columnsInverter.SpecificAnnualEnergyYield, CalculateSum);

                        // The logging is created without label text and kept out of the CSV. Its
                        // port is the fed-in energy of this inverter's balance zone.
                        wrXDeliverdEnergyAc.Loggings.Add(new SimulationManagerLogging(GetBilanzzoneWRById(inverterId).WREingespeisteEnergie, 2) { ExportInCsv = false });

                        resultGroups.Add(wrXDeliverdEnergyAc);

                        // Standby-Verluste
                        var inverterStandbyLosses = new SimulationManagerResult();
                        // Standby losses are taken from the balance zone's own-consumption loss
                        // port and summed.
                        inverterStandbyLosses.DirectResultsList.Add(columnsInverter.InverterStandbyLosses, CalculateSum);

                        inverterStandbyLosses.Loggings.Add(new SimulationManagerLogging(GetBilanzzoneWRById(inverterId).WRVerlustEigenverbrauch, 2) { ExportInCsv = false });
                        resultGroups.Add(inverterStandbyLosses);

                        // Ausgangsstrom
                        var moduleOutputCurrentAC = new SimulationManagerResult();
                        // AC output current is averaged rather than summed.
                        moduleOutputCurrentAC.DirectResultsList.Add(columnsInverter.OutputCurrentAC, CalculateAverage);

                        // The inverter component is found by the name SimDict.Wechselrichter +
                        // group + "_INV_" + position; group 1, position 0 gives the prefix
                        // followed by 1_INV_0. It is cast to Wechselrichter to reach OutIAC. This
                        // group is the one here explicitly marked for CSV export.
                        moduleOutputCurrentAC.Loggings.Add(new SimulationManagerLogging(((BravoMex.Simulation.Core.Wechselrichter)GetPlantComponentByName(SimDict.Wechselrichter + wrC + "_INV_" + wrId)).OutIAC, Resources.rs_Strom + " " + connection[wrC][wrId].GetShortDescriptionWithName(inverterIndex + 1, Resources.RS_Wechselrichter) + " - " + UnitA, 2) { ExportInCsv = true });
                        resultGroups.Add(moduleOutputCurrentAC);

                        // Einstrahlung für PR Berechnung
                        var irradiationLossesCalculation = new SimulationManagerResult();
                        // Both PR-input groups use CalculateWithFlaechen. Each gets one logging
                        // per distinct meteo zone that feeds this inverter's used trackers. They
                        // are added to the group list only after the tracker loop has filled their
                        // loggings.
                        irradiationLossesCalculation.DirectResultsList.Add(columnsInverter.IrradiationLossesDueToReflexionForPRCalculation, CalculateWithFlaechen);

                        var irradiationModuleInclined = new SimulationManagerResult();
                        irradiationModuleInclined.DirectResultsList.Add(columnsInverter.IrradiationOnTiltedPlaneForPRCalculation, CalculateWithFlaechen);

                        // Meteo zone ids already logged for this inverter, so a zone shared by
                        // several trackers is added once. Trackers with MeteoID {0,1} and {1}
                        // yield loggings for zones 0 and 1 only.
                        List<int> writtenIds = new List<int>();

                        // für jeden MPPTracker des Wechslerichters muss der Wert des entsprechenden ModulArea in das richtige Result geschrieben werden
                        foreach (MPPTrackerConfiguration mppTracker in connection[wrC][wrId].Data.ListOfMppTrackers)
                        {
                            // MeteoID nur beschreiben, wenn der MPPTracker nicht leer ist
                            foreach (int meldeId in mppTracker.Data.MeteoID)
                            {
                                // Trackers whose strings are free contribute nothing, even when
                                // they list meteo ids.
                                if (!mppTracker.Data.Strings.IsFree && !writtenIds.Contains(meldeId))
                                {
                                    irradiationLossesCalculation.Loggings.Add(new SimulationManagerLogging(GetBilanzzoneMeteoById(meldeId).MeteoReflexion, 2) { ExportInCsv = false});
                                    irradiationModuleInclined.Loggings.Add(new SimulationManagerLogging(GetBilanzzoneMeteoById(meldeId).MeteoStrahlungOut, 2) { ExportInCsv = false });
                                    writtenIds.Add(meldeId);
                                }
                            }
                        }
                        // Added even when no tracker contributed, in which case the group has a
                        // target column but no logging.
                        resultGroups.Add(irradiationLossesCalculation);
                        resultGroups.Add(irradiationModuleInclined);


                        // für jeden MPPTracker des Wechslerichters muss der Wert des entsprechenden ModulArea in das richtige Result geschrieben werden
                        int tracker = 0;

                        // A second pass over the same trackers creates one PV field row and two
                        // voltage groups per used tracker. The index counts every tracker, free
                        // ones included, so field names keep list positions: with a free first
                        // tracker, the used second one gets index 1.
                        foreach (MPPTrackerConfiguration mppTracker in connection[wrC][wrId].Data.ListOfMppTrackers)
                        {
                            // Für leere Strings/MPPTracker werden keine Ergebnisse  benötigt.
                            if (mppTracker.Data.Strings.IsFree)
                            {
                                // The index still advances for a free tracker, so later field
                                // names match the tracker's position in the list.
                                tracker++;
                                continue;
                            }

                            ResultsModel.Data.ResultsPVFeld.Add(new ResultsPVFeld());
                            // One ResultsPVFeld row per used tracker, appended in visiting order
                            // across all inverters.
                            var columnsPvField = ResultsModel.Data.ResultsPVFeld.Last();

                            // The field name is SimDict.PVFeld followed by group, position and
                            // tracker joined by dashes. The third tracker of the second inverter
                            // in the first group gives the prefix plus 0-1-2. Balance zone ids use
                            // underscores instead.
                            var pvFieldName = string.Format("{0}{1}-{2}-{3}", SimDict.PVFeld, wrC, wrId, tracker);

                            // U_OC (Leerlaufspannung)
                            var openCircuitVoltageOfPvField = new SimulationManagerResult();
                            openCircuitVoltageOfPvField.DirectResultsList.Add(columnsPvField.Uoc, CalculateAverage);

                            // A detached PVFeld under a detached PVGenerator is built only to
                            // reach the OutUOC port for this field name. The value is averaged and
                            // logged with 0 decimals; the label names the MPP and the inverter
                            // with its running number.
                            openCircuitVoltageOfPvField.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.PVFeld(new BravoMex.Simulation.Core.PVGenerator(SimDict.PVGenerator, null), pvFieldName).OutUOC, Resources.RS_Leerlaufspannung + " " + mppTracker.MPPBezeichner + " - " + connection[wrC][wrId].GetShortDescriptionWithName(inverterIndex + 1, Resources.RS_Wechselrichter) + " - " + UnitV, 0));
                            resultGroups.Add(openCircuitVoltageOfPvField);

                            // U_MPP
                            var generatorMppVoltage = new SimulationManagerResult();
                            generatorMppVoltage.DirectResultsList.Add(columnsPvField.Umpp, CalculateAverage);
                            generatorMppVoltage.Loggings.Add(new SimulationManagerLogging(new BravoMex.Simulation.Core.PVFeld(new BravoMex.Simulation.Core.PVGenerator(SimDict.PVGenerator, null), pvFieldName).OutUMPP, Resources.RS_MPPSpannung + " " + mppTracker.MPPBezeichner + " - " + connection[wrC][wrId].GetShortDescriptionWithName(inverterIndex + 1, Resources.RS_Wechselrichter) + " - " + UnitV, 0));
                            resultGroups.Add(generatorMppVoltage);

                            tracker++;
                        }

                        // Advances once per inverter, after its trackers, keeping display numbers
                        // in step with the ResultsInverter rows appended above.
                        inverterIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the energy-balance groups to the list started by PrepareCommonSimulationResults,
        /// which must run first because ResultsModel and resultGroups are used here without being
        /// created. The order is: meteo balance for the plant and each area, PV balance for the
        /// plant and each used tracker, then inverter balance for the plant and each inverter.
        /// showInCSV sets ExportInCsv on every logging built here.
        /// </summary>
        public void AddEnergyBalanceToSimulationResults(bool showInCSV, ProjectModel model)
        {
            var connectionGetter = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini == null ?
                    new VerschaltungsGetter(model) :
                    new VerschaltungsGetter(
                        model,
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults,
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfMppsForResults);

            // The getter is set up as in PrepareCommonSimulationResults, but GetVerschaltung is
            // called without the model argument.
            var connection = connectionGetter.GetVerschaltung(!SimulateWithShadowsAndShadingAvailable);

            // The coupling type is read from the first battery system only. dcCouplingGen gates
            // the 12a/12b groups on the PV side, and dcCouplingIntermediateCircuit gates the
            // WR1a/WR1b groups on the inverter side.
            bool dcCouplingGen = model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingGenerator;
            bool dcCouplingIntermediateCircuit = model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingIntermediateCircuit;

            // The plant-wide energy balance component supplies every plant-total port below;
            // per-area, per-field and per-inverter ports come from its balance zones.
            var energybalance = (EnergieBilanz)GetPlantComponentByName(SimDict.EnergieBilanz);
            
            // Sets up the energy-balance row lists for the current wiring. Every indexed access
            // that follows relies on the lists it creates: row 0 for totals, then one row per
            // area, field or inverter.
            ResultsModel.InitializeEnergieBilanzresultTypes(!SimulateWithShadowsAndShadingAvailable, model);

            #region Meteorologischer Ertrag

            // Row 0 of the meteo balance holds plant totals; module area i uses row i+1 further
            // down.
            var currentWerte = ResultsModel.Data.ResultsEnergyBalanceMeteo[0];

            // 1. Globalstrahlung horizontal
            var globalIrradiationMeteoHorizontal = new SimulationManagerResult();
            globalIrradiationMeteoHorizontal.DirectResultsList.Add(currentWerte.EB_Meteo0_GlobalstrahlungHorizontal, CalculateSum);
            // Meteo balance steps are summed, carry UnitWsm and keep 2 decimals, while the PV and
            // inverter steps further down use UnitWs.
            globalIrradiationMeteoHorizontal.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoStrahlungIn, Resources.RS_EB_Meteo0_GlobalstrahlungHorizontal + UnitWsm, 2) { ExportInCsv = showInCSV});
            resultGroups.Add(globalIrradiationMeteoHorizontal);

            // 2. Abweichung vom Standardspektrum
            var specDiffResult = new SimulationManagerResult();
            specDiffResult.DirectResultsList.Add(currentWerte.EB_Meteo1_AbweichungVomStandardspektrum, CalculateSum);
            specDiffResult.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoSpektrumsAbweichung, Resources.RS_EB_Meteo1_AbweichungVomStandardspektrum + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(specDiffResult);

            // 3. Albedo-Erhöhung
            var albedoResult = new SimulationManagerResult();
            albedoResult.DirectResultsList.Add(currentWerte.EB_Meteo2_a_Bodenreflexion, CalculateSum);
            albedoResult.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoBodenreflexion, Resources.RS_Albedo + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(albedoResult);

            // 4. Aufständerung
            var irradAboveModules = new SimulationManagerResult();
            irradAboveModules.DirectResultsList.Add(currentWerte.EB_Meteo2_Aufständerung, CalculateSum);
            irradAboveModules.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoAufstaenderung, Resources.RS_EB_Meteo2_Aufständerung + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(irradAboveModules);

            // 5. Abschattung
            var shadedModuleResult = new SimulationManagerResult();
            shadedModuleResult.DirectResultsList.Add(currentWerte.EB_Meteo3_Verschattung, CalculateSum);
            shadedModuleResult.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoVerschattung, Resources.RS_EB_Meteo3_Verschattung + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(shadedModuleResult);

            // 6. Irr. Reflexion
            var reflexionResult = new SimulationManagerResult();
            reflexionResult.DirectResultsList.Add(currentWerte.EB_Meteo4_Reflexion, CalculateSum);
            reflexionResult.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoReflexion, Resources.RS_EB_Meteo4_Reflexion + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(reflexionResult);

            // 6a. Rückseitige Einstrahlung
            var closedLoopResult = new SimulationManagerResult();
            closedLoopResult.DirectResultsList.Add(currentWerte.EB_Meteo4a_BacksideIrradiance, CalculateSum);
            closedLoopResult.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoBacksideIrradiance, Resources.RS_EB_Meteo4a_BacksideIrradiance + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(closedLoopResult);

            // 8: Irradiance
            var irradianceIncludingAllLossesResult = new SimulationManagerResult();
            irradianceIncludingAllLossesResult.DirectResultsList.Add(currentWerte.EB_Meteo5_GlobalstrahlungAufModul, CalculateSum);
            irradianceIncludingAllLossesResult.Loggings.Add(new SimulationManagerLogging(energybalance.MeteoStrahlungOut, Resources.RS_EB_Meteo5_GlobalstrahlungAufModul + UnitWsm, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(irradianceIncludingAllLossesResult);

            // PV-Zone
            var moreThanMaxInvertersOrMppTrackers = !connectionGetter.MoreThanMaxInvertersOrMppTrackers(!SimulateWithShadowsAndShadingAvailable);

            #region Modulbereichsspezifische Ergebnisse

            // 1-5 Einstrahlung unter Modulen
            if (moreThanMaxInvertersOrMppTrackers)
            {
                // für jeden ModuleArea wird folgendes berechnet:
                for (int i=0; i< model.PvGeneratorModel.Data.ModuleAreaList.Count; i++)
                {
                    // Runs only when the negated getter check is true, giving the full eight-step
                    // meteo breakdown per area. The else branch builds a reduced set only when
                    // ShowModuleareaResults allows it.
                    var moduleArea = model.PvGeneratorModel.Data.ModuleAreaList[i];
                    // Eigentliche Ergebnisdaten
                    var currentResults = ResultsModel.Data.ResultsEnergyBalanceMeteo[i+1];
                    // The zone is fetched by the area's list index, so area i pairs the zone named
                    // SimDict.EnergieBilanzZoneMeteo + i with row i+1. Both lists must follow
                    // ModuleAreaList order.
                    var bilanzzoneID = GetBilanzzoneMeteoById(i);

                    var globalstrahlungsergebnis = new SimulationManagerResult();
                    globalstrahlungsergebnis.DirectResultsList.Add(currentResults.EB_Meteo0_GlobalstrahlungHorizontal, CalculateSum);
                    globalstrahlungsergebnis.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoStrahlungIn, moduleArea.Data.Name + " - " + Resources.RS_EB_Meteo0_GlobalstrahlungHorizontal + UnitWsm, 2) { ExportInCsv = showInCSV});
                    resultGroups.Add(globalstrahlungsergebnis);

                    var spectralResult = new SimulationManagerResult();
                    spectralResult.DirectResultsList.Add(currentResults.EB_Meteo1_AbweichungVomStandardspektrum, CalculateSum);
                    // Loss steps carry the RS_Verluste_durch prefix before the step name, gain
                    // steps the RS_Gewinne_durch prefix, and totals the step name alone.
                    spectralResult.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoSpektrumsAbweichung, moduleArea.Data.Name + " - " + Resources.RS_Verluste_durch + " " + Resources.RS_EB_Meteo1_AbweichungVomStandardspektrum + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(spectralResult);

                    var albedoErhöhung = new SimulationManagerResult();
                    albedoErhöhung.DirectResultsList.Add(currentResults.EB_Meteo2_a_Bodenreflexion, CalculateSum);
                    albedoErhöhung.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoBodenreflexion, moduleArea.Data.Name + " - " + Resources.RS_Verluste_durch + " " + Resources.RS_Albedo + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(albedoErhöhung);

                    var aufständerung = new SimulationManagerResult();
                    aufständerung.DirectResultsList.Add(currentResults.EB_Meteo2_Aufständerung, CalculateSum);
                    aufständerung.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoAufstaenderung, moduleArea.Data.Name + " - " + Resources.RS_Gewinne_durch + " " + Resources.RS_EB_Meteo2_Aufständerung + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(aufständerung);

                    var verschattung = new SimulationManagerResult();
                    verschattung.DirectResultsList.Add(currentResults.EB_Meteo3_Verschattung, CalculateSum);
                    verschattung.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoVerschattung, moduleArea.Data.Name + " - " + Resources.RS_Verluste_durch + " " + Resources.RS_EB_Meteo3_Verschattung + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(verschattung);

                    var reflexion = new SimulationManagerResult();
                    reflexion.DirectResultsList.Add(currentResults.EB_Meteo4_Reflexion, CalculateSum);
                    reflexion.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoReflexion, moduleArea.Data.Name + " - " + Resources.RS_EB_Meteo4_Reflexion + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(reflexion);

                    var closedLoopReflexion = new SimulationManagerResult();
                    closedLoopReflexion.DirectResultsList.Add(currentResults.EB_Meteo4a_BacksideIrradiance, CalculateSum);
                    closedLoopReflexion.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoBacksideIrradiance, moduleArea.Data.Name + " - " + Resources.RS_EB_Meteo4a_BacksideIrradiance + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(closedLoopReflexion);

                    var irradiance = new SimulationManagerResult();
                    irradiance.DirectResultsList.Add(currentResults.EB_Meteo5_GlobalstrahlungAufModul, CalculateSum);
                    irradiance.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoStrahlungOut, moduleArea.Data.Name + " - " + Resources.RS_EB_Meteo5_GlobalstrahlungAufModul + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(irradiance);
                }
            }
            else  if (ShowModuleareaResults(model))
            {
                // The reduced set keeps only reflection and irradiance on the module per area,
                // with the same row i+1 and zone i pairing.
                for (int i = 0; i < model.PvGeneratorModel.Data.ModuleAreaList.Count; i++)
                {
                    var moduleArea = model.PvGeneratorModel.Data.ModuleAreaList[i];
                    // Eigentliche Ergebnisdaten
                    var currentResults = ResultsModel.Data.ResultsEnergyBalanceMeteo[i + 1];
                    var bilanzzoneID = GetBilanzzoneMeteoById(i);

                    var reflexion = new SimulationManagerResult();
                    reflexion.DirectResultsList.Add(currentResults.EB_Meteo4_Reflexion, CalculateSum);
                    reflexion.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoReflexion, moduleArea.Data.Name + " - " + Resources.RS_EB_Meteo4_Reflexion + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(reflexion);

                    var irradiance = new SimulationManagerResult();
                    irradiance.DirectResultsList.Add(currentResults.EB_Meteo5_GlobalstrahlungAufModul, CalculateSum);
                    irradiance.Loggings.Add(new SimulationManagerLogging(bilanzzoneID.MeteoStrahlungOut, moduleArea.Data.Name + " - " + Resources.RS_EB_Meteo5_GlobalstrahlungAufModul + UnitWsm, 2) { ExportInCsv = showInCSV });
                    resultGroups.Add(irradiance);
                }
            }


            #endregion

            #endregion

            #region Configuration of total plant

            // Row 0 of the configuration balance holds plant totals; each used MPP tracker gets
            // row cPvFeld+1 below.
            var totalPlantEnergyBalancingResult = ResultsModel.Data.ResultsEnergyBalanceConfiguration[0];

            // PV0: 1. Übertragung von PV Gl. auf PV Gen.
            var globalirradiationPvgen = new SimulationManagerResult();
            // The plant-level PV steps take their ports from the EnergieBilanz component, sum
            // them, and carry UnitWs.
            globalirradiationPvgen.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV0_PVGlobalstrahlung, CalculateSum);
            globalirradiationPvgen.Loggings.Add(new SimulationManagerLogging(energybalance.PVGlobalstrahlung, Resources.RS_EB_PV0_PVGlobalstrahlung + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(globalirradiationPvgen);

            // PV1a: 2.x Bifacialität
            var energybalanceBifaciality = new SimulationManagerResult();
            energybalanceBifaciality.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV1a_Bifaciality, CalculateSum);
            energybalanceBifaciality.Loggings.Add(new SimulationManagerLogging(energybalance.PVBifaciality, Resources.RS_EB_PV1a_Bifaciality + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(energybalanceBifaciality);

            // PV1: 2. Verschmutzung
            var shadedModuleLosses = new SimulationManagerResult();
            shadedModuleLosses.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV1_Verschmutzung, CalculateSum);
            shadedModuleLosses.Loggings.Add(new SimulationManagerLogging(energybalance.PVVerschmutzung, Resources.RS_EB_PV1_Verschmutzung + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(shadedModuleLosses);

            // PV2: 3. STC-Konversion (Terminologie für Normeinstrahlung)
            var stcResult = new SimulationManagerResult();
            stcResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV2_STCKonversion, CalculateSum);
            stcResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVSTCKonversion, Resources.RS_EB_PV2_STCKonversion + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(stcResult);

            // PV3: 4. Nennenergie
            var nenn = new SimulationManagerResult();
            nenn.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV3_PVNennenergie, CalculateSum);
            nenn.Loggings.Add(new SimulationManagerLogging(energybalance.PVNennEnergie, Resources.RS_EB_PV3_PVNennenergie + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(nenn);

            // PV4: 4.1 Teillastverluste
            var partialLossResult = new SimulationManagerResult();
            partialLossResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV4_Teillast, CalculateSum);
            partialLossResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVTeillastVerlust, Resources.RS_EB_PV4_Teillast + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(partialLossResult);

            // PV4: 4.2 Modulverschattung
            var partialLossShadingResult = new SimulationManagerResult();
            partialLossShadingResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV4_3D_Modulabschattung, CalculateSum);
            partialLossShadingResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVModulverschattungsVerlust, Resources.RS_EB_PV4_3D_Modulabschattung + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(partialLossShadingResult);

            // PV5: 5. Temperaturverluste
            var temperatureLossResult = new SimulationManagerResult();
            temperatureLossResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV5_Temperatur, CalculateSum);
            temperatureLossResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVTemperaturVerlust, Resources.RS_EB_PV5_Temperatur + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(temperatureLossResult);

            // PV6: 6.2 Verluste-DiodenVerluste
            var diodenverlusteResult = new SimulationManagerResult();
            diodenverlusteResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV6_DiodenVerluste, CalculateSum);
            diodenverlusteResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVDiodenVerlust, Resources.RS_EB_PV6_DiodenVerluste + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(diodenverlusteResult);

            // PV7: 7. Verluste-MismatchUser
            var mismatchresult = new SimulationManagerResult();
            mismatchresult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV7_MismatchUser, CalculateSum);
            mismatchresult.Loggings.Add(new SimulationManagerLogging(energybalance.PVMismatchUserVerlust, Resources.RS_EB_PV7_MismatchUser + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(mismatchresult);

            // PV8: 8.1 MismatchVerschaltung
            var mismatchVerschaltung = new SimulationManagerResult();
            mismatchVerschaltung.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV8_MismatchVerschaltung, CalculateSum);
            mismatchVerschaltung.Loggings.Add(new SimulationManagerLogging(energybalance.PVMismatchVerschaltungVerlust, Resources.RS_EB_PV8_MismatchVerschaltung + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(mismatchVerschaltung);

            // PV8a: 8.2 Verluste Power-Optimizer
            var gleichspannungswandler = new SimulationManagerResult();
            gleichspannungswandler.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV8a_PowerOptimizerVerluste, CalculateSum);
            gleichspannungswandler.Loggings.Add(new SimulationManagerLogging(energybalance.PVPowerOptimizerVerlust, Resources.RS_EB_PV8a_PowerOptimizerVerluste + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(gleichspannungswandler);

            // 9. Verluste-String- bzw. Leerlaufkabelverlust
            // Bei Gesamtverlust wird Punkt 9 nicht angezeigt.
            if (!model.AcGridModel.Data.IsGesamtverlust)
            {
                // Under the overall-loss setting (IsGesamtverlust), string and DC cable losses are
                // not listed separately; the AC cable group further down is relabelled instead of
                // dropped.
                var stringLoss = new SimulationManagerResult();
                stringLoss.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV9_Stringverkabelung, CalculateSum);
                stringLoss.Loggings.Add(new SimulationManagerLogging(energybalance.PVStringVerkabelungVerlust, Resources.RS_Strangleitung + UnitWs, 2) { ExportInCsv = showInCSV });
                resultGroups.Add(stringLoss);


                // 10. Verluste-DC-Losses
                var dcWireLosses = new SimulationManagerResult();
                dcWireLosses.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV10_VerkabelungDC, CalculateSum);
                dcWireLosses.Loggings.Add(new SimulationManagerLogging(energybalance.PVVerlustDCVerkabelung, Resources.RS_DC_Leitung + UnitWs, 2) { ExportInCsv = showInCSV });
                resultGroups.Add(dcWireLosses);

            }

            //11. Möglich erzeugte Energie
            var possibleEnergieResult = new SimulationManagerResult();
            possibleEnergieResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV11_MöglichePVEnergie, CalculateSum);
            possibleEnergieResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVMoeglicheEnergie, Resources.RS_EB_PV11_MöglichePVEnergie + UnitWs, 2) { ExportInCsv = showInCSV });             
            resultGroups.Add(possibleEnergieResult);

            
            // 12a: DC-Kopplung PV-Batt (bei Bedarf) 
            if (model.SystemTypeInfo.HasBatterySystem & dcCouplingGen)
            {
                // Both battery groups appear only with a battery system coupled on the generator
                // side. The & evaluates both bools but gives the same result as &&.
                var dcKopplungPVinBatt = new SimulationManagerResult();
                dcKopplungPVinBatt.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV12a_DcKopplungPvInBatt, CalculateSum);
                dcKopplungPVinBatt.Loggings.Add(new SimulationManagerLogging(energybalance.PVDcKopplungPvInBatterie, Resources.RS_EB_PV12a_DcKopplungPvInBatt + UnitWs, 2) { ExportInCsv = showInCSV });
                resultGroups.Add(dcKopplungPVinBatt);

                // 12b: DC-Kopplung Batt-Load (bei Bedarf)
                var dcKopplungBattZuLast = new SimulationManagerResult();
                dcKopplungBattZuLast.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV12b_DcKopplungBattZuLast, CalculateSum);
                dcKopplungBattZuLast.Loggings.Add(new SimulationManagerLogging(energybalance.PVDcKopplungBatterieZuLast, Resources.RS_EB_PV12b_DcKopplungBattZuLast + UnitWs, 2) { ExportInCsv = showInCSV });
                resultGroups.Add(dcKopplungBattZuLast);
            }
            

            // 12c: Abregelung PDcStart
            var abregelungUnterschreitungPdcStartResult = new SimulationManagerResult();
            // Steps 12c to 17 are added for every plant, regardless of battery or cable settings.
            abregelungUnterschreitungPdcStartResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV12c_AbregelungPDcStart, CalculateSum);
            abregelungUnterschreitungPdcStartResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVAbregelungUnterschreitungPDCStart, Resources.RS_EB_PV12c_AbregelungPdcStart + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(abregelungUnterschreitungPdcStartResult);


            //12: Abregelung außerhalb des Trackingbereiches (Gesamt-Stringverluste)
            var trackingbereichResult = new SimulationManagerResult();
            trackingbereichResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV12_AbregelungU, CalculateSum);
            trackingbereichResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVAbregelungTrackingbereichVerlust, Resources.RS_EB_PV12_AbregelungU + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(trackingbereichResult);

            //13: Abregelung außerhalb Strombereich (Gesamt-Stringverluste)
            var stromResult = new SimulationManagerResult();
            stromResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV13_AbregelungI, CalculateSum);
            stromResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVAbregelungDCStromVerlust, Resources.RS_EB_PV13_AbregelungI + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(stromResult);

            //14: Abregelung außerhalb PDC (Gesamt-Stringverluste)
            var abregelungPdcLZResult = new SimulationManagerResult();
            abregelungPdcLZResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV14_AbregelungPDC, CalculateSum);
            abregelungPdcLZResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVAbregelungDCLeistungVerlust, Resources.RS_EB_PV14_AbregelungPDC + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(abregelungPdcLZResult);

            //15: Abregelung außerhalb PAC (Gesamt)
            var abregelungPacResult = new SimulationManagerResult();
            abregelungPacResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV15_AbregelungPAC, CalculateSum);
            abregelungPacResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVAbregelungACLeistungVerlust, Resources.RS_EB_PV15_AbregelungPAC + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(abregelungPacResult);

            //16: MPPT-Verluste (Gesamt-Stringverluste)
            var mpptResult = new SimulationManagerResult();
            mpptResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV16_MPPAnpassung, CalculateSum);
            mpptResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVVerlustMPPAnpassung, Resources.RS_EB_PV16_MPPAnpassung + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(mpptResult);

            //17: PV-Generator Erzeugte Energie
            var erzeugteEnergieResult = new SimulationManagerResult();
            // Generated PV energy closes the plant-level PV balance. It is also the only PV step
            // kept in the reduced per-field set.
            erzeugteEnergieResult.DirectResultsList.Add(totalPlantEnergyBalancingResult.EB_PV17_ErzeugtePVEnergie, CalculateSum);
            erzeugteEnergieResult.Loggings.Add(new SimulationManagerLogging(energybalance.PVErzeugteEnergie, Resources.RS_EB_PV17_ErzeugtePVEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(erzeugteEnergieResult);

            #endregion

            #region PV-Zone Configuration specific results

            // Da nur in Verschaltungen verschiedener MPPT gerechnet wird, ist das Ergebnis pro MPP

            if (moreThanMaxInvertersOrMppTrackers)
            {

                // cRow and cColumn are the group and position indices that build zone ids. cPvFeld
                // counts used trackers across the whole plant and picks the row. wrIndex is the
                // one-based running inverter number for labels.
                int cRow = 0;
                int cPvFeld = 0;
                int wrIndex = 0;

                foreach (WRVerschaltung cVerschaltung in connection)
                {
                    int cColumn = 0;

                    foreach (WrModel mWR in cVerschaltung)
                    {
                        int trackerNo = 0;
                        // Incremented before use, so the first inverter is shown as number 1.
                        wrIndex++;

                        foreach (MPPTrackerConfiguration tracker in mWR.Data.ListOfMppTrackers)
                        {
                            // MPPT wurde nicht belegt
                            if (tracker.Data.Strings.IsFree)
                            {
                                // trackerNo advances for a free tracker so zone ids keep their
                                // positions, but cPvFeld does not, so rows stay dense. If the
                                // first inverter's tracker 0 is free and tracker 1 used, the zone
                                // id is 0_0_1 while the row is 1.
                                trackerNo++;
                                continue;
                            }

                            // The PV field zone id is "<row>_<column>_<tracker>". For example,
                            // the third tracker of the second inverter in the first group is
                            // "0_1_2".
                            var bilanzzonePVId = cRow + "_" + cColumn + "_" + trackerNo;
                            var bilanzzone = GetBilanzzonePVFeldById(bilanzzonePVId);

                            // Row cPvFeld+1 belongs to the n-th used tracker in visiting order,
                            // counted over all groups and inverters; row 0 is the plant total.
                            var connectionResult = ResultsModel.Data.ResultsEnergyBalanceConfiguration[cPvFeld + 1];

                            StringBuilder gluedModuleNames = new StringBuilder();
                            // The label prefix is the inverter's short description with its
                            // running number, the MPP word, the one-based tracker number and the
                            // connected-to word. The names of all areas connected to the group
                            // follow.
                            gluedModuleNames.AppendFormat("{0} {1} {2} {3} ", mWR.GetShortDescription(wrIndex, Resources.RS_Wechselrichter), Resources.RS_MPP, trackerNo + 1, Resources.RS_An_imSinneVon_VerbundenMit);
                            foreach (Guid id in cVerschaltung.ConnectedModulAreaIDs)
                            {
                                gluedModuleNames.Append(model.PvGeneratorModel.Data.ModuleAreaList.Area(id).Data.Name + " + ");
                            }   
                            // Removes the trailing " + " left after the last area name, then
                            // appends " - " before the step text. With areas A and B, the prefix
                            // ends "A + B - ".
                            gluedModuleNames.Remove(gluedModuleNames.Length - 3, 3);

                            gluedModuleNames.Append(" - ");

                            // PV0: 1. Übertragung von PV Glob.(Horizontal) auf PV Gen.

                            var globalStrahlungResult = new SimulationManagerResult();
                            globalStrahlungResult.DirectResultsList.Add(connectionResult.EB_PV0_PVGlobalstrahlung, CalculateSum);
                            globalStrahlungResult.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVGlobalstrahlung, gluedModuleNames?.ToString() + Resources.RS_EB_PV0_PVGlobalstrahlung + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(globalStrahlungResult);

                            // PV1a: 2.x Bifacialität
                            var globalStrahlungBifacialitätResult = new SimulationManagerResult();
                            globalStrahlungBifacialitätResult.DirectResultsList.Add(connectionResult.EB_PV1a_Bifaciality, CalculateSum);
                            globalStrahlungBifacialitätResult.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVBifaciality, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV1a_Bifaciality + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(globalStrahlungBifacialitätResult);

                            // PV1: 2. Verschmutzung

                            var analyseResult2 = new SimulationManagerResult();
                            analyseResult2.DirectResultsList.Add(connectionResult.EB_PV1_Verschmutzung, CalculateSum);
                            analyseResult2.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVVerschmutzung, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV1_Verschmutzung + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(analyseResult2);


                            // PV2: 3. STC-Konversion (Terminologie für Normeinstrahlung)

                            var analyseResult7 = new SimulationManagerResult();
                            analyseResult7.DirectResultsList.Add(connectionResult.EB_PV2_STCKonversion, CalculateSum);
                            analyseResult7.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVSTCKonversion, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV2_STCKonversion + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(analyseResult7);


                            // PV3: 4. Nennenergie

                            var analyseResult8 = new SimulationManagerResult();
                            analyseResult8.DirectResultsList.Add(connectionResult.EB_PV3_PVNennenergie, CalculateSum);
                            analyseResult8.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVNennEnergie, gluedModuleNames?.ToString() + Resources.RS_EB_PV3_PVNennenergie + UnitWs, 2) { ExportInCsv = showInCSV });
                            
                            resultGroups.Add(analyseResult8);


                            // PV4 Verluste Modulverschattung

                            var analyseResult4 = new SimulationManagerResult();
                            analyseResult4.DirectResultsList.Add(connectionResult.EB_PV4_3D_Modulabschattung, CalculateSum);
                            // Per field, module shading is listed before part-load losses, the
                            // reverse of the plant-level order above.
                            analyseResult4.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVModulverschattungsVerlust, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV4_3D_Modulabschattung + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(analyseResult4);


                            // PV4a: 5.1 Verluste-Teillast 

                            var analyseResult4a = new SimulationManagerResult();
                            analyseResult4a.DirectResultsList.Add(connectionResult.EB_PV4_Teillast, CalculateSum);
                            analyseResult4a.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVTeillastVerlust, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV4_Teillast + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(analyseResult4a);


                            // PV5: 5.2 Verluste-Temperatur

                            var analyseResult6 = new SimulationManagerResult();
                            analyseResult6.DirectResultsList.Add(connectionResult.EB_PV5_Temperatur, CalculateSum);
                            analyseResult6.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVTemperaturVerlust, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV5_Temperatur + UnitWs, 2) { ExportInCsv = showInCSV });


                            resultGroups.Add(analyseResult6);


                            // PV6: 6.2 Verluste-DiodenVerluste

                            var analyseResult4b = new SimulationManagerResult();
                            analyseResult4b.DirectResultsList.Add(connectionResult.EB_PV6_DiodenVerluste, CalculateSum);
                            analyseResult4b.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVDiodenVerlust, gluedModuleNames?.ToString() + Resources.RS_EB_PV6_DiodenVerluste + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(analyseResult4b);


                            // PV7: 7. Verluste-MismatchUser

                            var analyseResult5 = new SimulationManagerResult();
                            analyseResult5.DirectResultsList.Add(connectionResult.EB_PV7_MismatchUser, CalculateSum);
                            analyseResult5.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVMismatchUserVerlust, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV7_MismatchUser + UnitWs, 2) { ExportInCsv = showInCSV });

                            resultGroups.Add(analyseResult5);


                            // PV8: 8.1 MismatchVerschaltung

                            var analyseMismatch = new SimulationManagerResult();
                            analyseMismatch.DirectResultsList.Add(connectionResult.EB_PV8_MismatchVerschaltung, CalculateSum);
                            analyseMismatch.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVMismatchVerschaltungVerlust, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV8_MismatchVerschaltung + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(analyseMismatch);


                            // PV8a: 8.2 Verluste Power-Optimizer

                            var analyseOptimizer = new SimulationManagerResult();
                            analyseOptimizer.DirectResultsList.Add(connectionResult.EB_PV8a_PowerOptimizerVerluste, CalculateSum);
                            analyseOptimizer.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVPowerOptimizerVerlust, gluedModuleNames?.ToString() + Resources.RS_EB_PV8a_PowerOptimizerVerluste + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(analyseOptimizer);
                            

                            // PV9: 9. Strangverkabelung
                            if (!model.AcGridModel.Data.IsGesamtverlust)
                            {
                                // Skipped under the overall-loss setting, as at plant level. These
                                // labels use the RS_Verluste prefix rather than RS_Verluste_durch.
                                var analyseStringVerl = new SimulationManagerResult();
                                analyseStringVerl.DirectResultsList.Add(connectionResult.EB_PV9_Stringverkabelung, CalculateSum);
                                analyseStringVerl.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVStringVerkabelungVerlust, gluedModuleNames?.ToString() + Resources.RS_Verluste + " " + Resources.RS_Strangleitung + UnitWs, 2) { ExportInCsv = showInCSV });

                                resultGroups.Add(analyseStringVerl);

                                // PV10: 10. Verkabelung DC
                                var analyseDCVerkab = new SimulationManagerResult();
                                analyseDCVerkab.DirectResultsList.Add(connectionResult.EB_PV10_VerkabelungDC, CalculateSum);
                                analyseDCVerkab.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVVerlustDCVerkabelung, gluedModuleNames?.ToString() + Resources.RS_Verluste + " " + Resources.RS_DC_Leitung + UnitWs, 2) { ExportInCsv = showInCSV });
                                resultGroups.Add(analyseDCVerkab);
                            }

                            //11. Möglich erzeugte Energie

                            var opt = new SimulationManagerResult();
                            opt.DirectResultsList.Add(connectionResult.EB_PV11_MöglichePVEnergie, CalculateSum);
                            opt.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVMoeglicheEnergie, gluedModuleNames?.ToString() + Resources.RS_EB_PV11_MöglichePVEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(opt);


                            // 12a/12b: DC-Kopplung PV-Batt (bei Bedarf)
                            if (model.SystemTypeInfo.HasBatterySystem & dcCouplingGen)
                            {
                                // Same battery condition as at plant level, checked per field;
                                // both groups use this field zone's ports and row.
                                var storageConnection = new SimulationManagerResult();
                                storageConnection.DirectResultsList.Add(connectionResult.EB_PV12a_DcKopplungPvInBatt, CalculateSum);
                                storageConnection.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVDcKopplungPVinBatt, gluedModuleNames?.ToString() + Resources.RS_EB_PV12a_DcKopplungPvInBatt + UnitWs, 2) { ExportInCsv = showInCSV });
                                resultGroups.Add(storageConnection);

                                var streampdcBattZuLast = new SimulationManagerResult();
                                streampdcBattZuLast.DirectResultsList.Add(connectionResult.EB_PV12b_DcKopplungBattZuLast, CalculateSum);
                                streampdcBattZuLast.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVDcKopplungBattZuLast, gluedModuleNames?.ToString() + Resources.RS_EB_PV12b_DcKopplungBattZuLast + UnitWs, 2) { ExportInCsv = showInCSV });
                                resultGroups.Add(streampdcBattZuLast);
                            }

                            // 12c: Abregelung PDcStart
                            var unterschreitungPdcStart = new SimulationManagerResult();
                            unterschreitungPdcStart.DirectResultsList.Add(connectionResult.EB_PV12c_AbregelungPDcStart, CalculateSum);
                            unterschreitungPdcStart.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVAbregelungUnterschreitungPDCStart, gluedModuleNames?.ToString() + Resources.RS_EB_PV12c_AbregelungPdcStart + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(unterschreitungPdcStart);

                            //12: Abregelung außerhalb des Trackingbereiches

                            var pvAbregelungTrackingbereichVerlust = new SimulationManagerResult();
                            pvAbregelungTrackingbereichVerlust.DirectResultsList.Add(connectionResult.EB_PV12_AbregelungU, CalculateSum);
                            pvAbregelungTrackingbereichVerlust.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVAbregelungTrackingbereichVerlust, gluedModuleNames?.ToString() + Resources.RS_EB_PV12_AbregelungU + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(pvAbregelungTrackingbereichVerlust);

                            //13: Abregelung außerhalb Strombereich

                            var abregelungStrombereichVerlust = new SimulationManagerResult();
                            abregelungStrombereichVerlust.DirectResultsList.Add(connectionResult.EB_PV13_AbregelungI, CalculateSum);
                            abregelungStrombereichVerlust.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVAbregelungDCStromVerlust, gluedModuleNames?.ToString() + Resources.RS_EB_PV13_AbregelungI + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(abregelungStrombereichVerlust);

                            //14: Abregelung außerhalb PDC

                            var pvAbregelungDCLeistungVerlust = new SimulationManagerResult();
                            pvAbregelungDCLeistungVerlust.DirectResultsList.Add(connectionResult.EB_PV14_AbregelungPDC, CalculateSum);
                            pvAbregelungDCLeistungVerlust.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVAbregelungDCLeistungVerlust, gluedModuleNames?.ToString() + Resources.RS_EB_PV14_AbregelungPDC + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(pvAbregelungDCLeistungVerlust);

                            //15: Abregelung außerhalb PAC

                            var pvAbregelungACLeistungVerlust = new SimulationManagerResult();
                            pvAbregelungACLeistungVerlust.DirectResultsList.Add(connectionResult.EB_PV15_AbregelungPAC, CalculateSum);
                            pvAbregelungACLeistungVerlust.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVAbregelungACLeistungVerlust, gluedModuleNames?.ToString() + Resources.RS_EB_PV15_AbregelungPAC + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(pvAbregelungACLeistungVerlust);

                            //16: MPPT-Verluste

                            var mpptAnpassungResult = new SimulationManagerResult();
                            mpptAnpassungResult.DirectResultsList.Add(connectionResult.EB_PV16_MPPAnpassung, CalculateSum);
                            mpptAnpassungResult.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVVerlustMPPAnpassung, gluedModuleNames?.ToString() + Resources.RS_Verluste_durch + " " + Resources.RS_EB_PV16_MPPAnpassung + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(mpptAnpassungResult);

                            //17: PV-Generator Erzeugte Energie
                            var ergebnis19 = new SimulationManagerResult();
                            ergebnis19.DirectResultsList.Add(connectionResult.EB_PV17_ErzeugtePVEnergie, CalculateSum);
                            ergebnis19.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVErzeugteEnergie, gluedModuleNames?.ToString() + Resources.RS_EB_PV17_ErzeugtePVEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(ergebnis19);


                            trackerNo++;
                            // Both counters advance only for used trackers. cColumn advances once
                            // per inverter and cRow once per group, after their loops.
                            cPvFeld++;

                        }
                        cColumn++;
                    }
                    cRow++;
                }


            }
            else if (ShowModuleareaResults(model))
            {
                // The reduced per-field set uses the same ids, row indices and label prefix as the
                // full set but adds only generated PV energy.
                int cRow = 0;
                int cPvFeld = 0;
                int wrIndex = 0;

                foreach (WRVerschaltung cVerschaltung in connection)
                {
                    int cColumn = 0;

                    foreach (WrModel mWR in cVerschaltung)
                    {
                        int trackerNo = 0;
                        wrIndex++;

                        foreach (MPPTrackerConfiguration tracker in mWR.Data.ListOfMppTrackers)
                        {
                            // MPPT wurde nicht belegt
                            if (tracker.Data.Strings.IsFree)
                            {
                                trackerNo++;
                                continue;
                            }

                            var bilanzzonePVId = cRow + "_" + cColumn + "_" + trackerNo;
                            var bilanzzone = GetBilanzzonePVFeldById(bilanzzonePVId);

                            var connectionResult = ResultsModel.Data.ResultsEnergyBalanceConfiguration[cPvFeld + 1];

                            StringBuilder gluedModuleNames = new StringBuilder();
                            gluedModuleNames.AppendFormat("{0} {1} {2} {3} ", mWR.GetShortDescription(wrIndex, Resources.RS_Wechselrichter), Resources.RS_MPP, trackerNo + 1, Resources.RS_An_imSinneVon_VerbundenMit);
                            foreach (Guid id in cVerschaltung.ConnectedModulAreaIDs)
                            {
                                gluedModuleNames.Append(model.PvGeneratorModel.Data.ModuleAreaList.Area(id).Data.Name + " + ");
                            }
                            gluedModuleNames.Remove(gluedModuleNames.Length - 3, 3);

                            gluedModuleNames.Append(" - ");

                            //17: PV-Generator Erzeugte Energie
                            var ergebnis19 = new SimulationManagerResult();
                            ergebnis19.DirectResultsList.Add(connectionResult.EB_PV17_ErzeugtePVEnergie, CalculateSum);
                            ergebnis19.Loggings.Add(new SimulationManagerLogging(bilanzzone.PVErzeugteEnergie, gluedModuleNames?.ToString() + Resources.RS_EB_PV17_ErzeugtePVEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(ergebnis19);
                            trackerNo++;
                            cPvFeld++;
                        }
                        cColumn++;
                    }
                    cRow++;
                }
            }
            #endregion

            #region Wechselrichter Configuration

            #region Standardansicht

            // First() is row 0, the plant total of the inverter balance; each inverter uses row
            // invetertWrID+1 below.
            var inverterConnectionResult = ResultsModel.Data.ResultsEnergyBalanceInverter.First();
            
            // WR0 eingehende Erzeugte Energie
            var inverterInputConnectionResult = new SimulationManagerResult();
            inverterInputConnectionResult.DirectResultsList.Add(inverterConnectionResult.EB_WR0_EingangsEnergie, CalculateSum);
            inverterInputConnectionResult.Loggings.Add(new SimulationManagerLogging(energybalance.WREingangsEnergie, Resources.RS_EB_WR0_EingangsEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(inverterInputConnectionResult);

            // WR1A DC-Kopplung Zwischenkreis
            if (model.SystemTypeInfo.HasBatterySystem & dcCouplingIntermediateCircuit)
            {
                // The intermediate-circuit coupling groups reuse the PV 12a/12b label resources
                // but point at inverter-side ports and columns.
                var wrDeviationDcCouplingintermediateCircuitPvInBattery = new SimulationManagerResult();
                wrDeviationDcCouplingintermediateCircuitPvInBattery.DirectResultsList.Add(inverterConnectionResult.EB_WR1a_DcKopplungPvInBatt, CalculateSum);
                wrDeviationDcCouplingintermediateCircuitPvInBattery.Loggings.Add(new SimulationManagerLogging(energybalance.WRDcKopplungZwischenkreisPvInBatt, Resources.RS_EB_PV12a_DcKopplungPvInBatt + UnitWs, 2) { ExportInCsv = showInCSV });
                resultGroups.Add(wrDeviationDcCouplingintermediateCircuitPvInBattery);
                // WR1B DC-Kopp

                var wrDeviationDcCouplingintermediateCircuitBattToLoad = new SimulationManagerResult();
                wrDeviationDcCouplingintermediateCircuitBattToLoad.DirectResultsList.Add(inverterConnectionResult.EB_WR1b_DcKopplungBattZuLast, CalculateSum);
                wrDeviationDcCouplingintermediateCircuitBattToLoad.Loggings.Add(new SimulationManagerLogging(energybalance.WRDcKopplungZwischenkreisBattZuLast, Resources.RS_EB_PV12b_DcKopplungBattZuLast + UnitWs, 2) { ExportInCsv = showInCSV });
                resultGroups.Add(wrDeviationDcCouplingintermediateCircuitBattToLoad);
                
            }

            // WR1 Abweichung von U zur UNenn

            var inverterDeviationFromUdcToUDcn = new SimulationManagerResult();
            inverterDeviationFromUdcToUDcn.DirectResultsList.Add(inverterConnectionResult.EB_WR1_AbweichungUzuUnenn, CalculateSum);
            inverterDeviationFromUdcToUDcn.Loggings.Add(new SimulationManagerLogging(energybalance.WRVerlustAbweichungUVonUnenn, Resources.RS_EB_WR1_AbweichungUzuUnenn + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(inverterDeviationFromUdcToUDcn);

            // WR2 DC-AC Wandlung

            var inverterDcAcConversion = new SimulationManagerResult();
            inverterDcAcConversion.DirectResultsList.Add(inverterConnectionResult.EB_WR2_DCAC, CalculateSum);
            inverterDcAcConversion.Loggings.Add(new SimulationManagerLogging(energybalance.WRVerlustDCACWandlung, Resources.RS_EB_WR2_DCAC + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(inverterDcAcConversion);

            // WR3 Eigenverbrauch

            var inverterSelfConsumption = new SimulationManagerResult();
            inverterSelfConsumption.DirectResultsList.Add(inverterConnectionResult.EB_WR3_Eigenverbrauch, CalculateSum);
            inverterSelfConsumption.Loggings.Add(new SimulationManagerLogging(energybalance.WRVerlustEigenverbrauch, Resources.RS_EB_WR3_Eigenverbrauch + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(inverterSelfConsumption);

            // WR4 Verlustmöglichkeit AC-Verkabelung

            var inverterUnbuyableConnectionResult = new SimulationManagerResult();
            // The group and its column are always added; only the label depends on
            // IsGesamtverlust.
            inverterUnbuyableConnectionResult.DirectResultsList.Add(inverterConnectionResult.EB_WR4_VerkabelungAC, CalculateSum);
            // With individual losses the label is the AC cable text. Under the overall-loss
            // setting it becomes the overall-cabling text, which then stands in for the string and
            // DC cable steps skipped above.
            if (!model.AcGridModel.Data.IsGesamtverlust)
            {
                inverterUnbuyableConnectionResult.Loggings.Add(new SimulationManagerLogging(energybalance.WRVerlustACVerkabelung, Resources.RS_ACKabel + UnitWs, 2) { ExportInCsv = showInCSV });
            }
            else
            {
                inverterUnbuyableConnectionResult.Loggings.Add(new SimulationManagerLogging(energybalance.WRVerlustACVerkabelung, Resources.RS_EB_WR4_Alternativ_VerkabelungGesamt + UnitWs, 2) { ExportInCsv = showInCSV });
            }
            resultGroups.Add(inverterUnbuyableConnectionResult);


            // WR5 AC-Energie

            var inverterACEnergy = new SimulationManagerResult();
            // Two columns share this group: AC PV energy through CalculateSum, and
            // self-consumption covered from the grid through CalculateSumOfNegativeValues.
            inverterACEnergy.DirectResultsList.Add(inverterConnectionResult.EB_WR5_PVEnergieAC, CalculateSum);
            inverterACEnergy.DirectResultsList.Add(inverterConnectionResult.EB_WR5a_EigenverbrauchAusDemNetzGedeckt, CalculateSumOfNegativeValues);
            inverterACEnergy.Loggings.Add(new SimulationManagerLogging(energybalance.WRAcEnergie, Resources.RS_EB_WR5_AcEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(inverterACEnergy);

            // WR6 Eingespeiste Energie

            var inverterFedInEnergy = new SimulationManagerResult();
            inverterFedInEnergy.DirectResultsList.Add(inverterConnectionResult.EB_WR6_EingespeisteEnergie, CalculateSum);
            inverterFedInEnergy.Loggings.Add(new SimulationManagerLogging(energybalance.WREingespeisteEnergie, Resources.RS_EB_WR6_EingespeisteEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
            resultGroups.Add(inverterFedInEnergy);

            // pro WR werden Ergebnisse erstellt
            if (moreThanMaxInvertersOrMppTrackers)
            {
                // Running index across all groups. It picks row invetertWrID+1 and the one-based
                // number in the label, so the third inverter visited uses row 3 and number 3.
                int invetertWrID = 0;
                for (int invertercount = 0; invertercount < connection.Count; invertercount++)
                {
                    for (int inverterModelnumber = 0; inverterModelnumber < connection[invertercount].Count; inverterModelnumber++)
                    {
                        // The inverter entry at this group position; only its short description is
                        // used from it.
                        var nameOfInvertertype = connection[invertercount][inverterModelnumber];

                        // für jeden WR
                        var wrId = invertercount + "_" + inverterModelnumber;
                        // The zone id uses the same "<group>_<position>" form as the inverter ids
                        // in PrepareCommonSimulationResults.
                        var anlagenkomponente = GetBilanzzoneWRById(wrId);

                        // The label prefix reads "<inverter description>: <connected to>: A + B -
                        // ". The area names come from the whole group, so every inverter in one
                        // group lists the same areas.
                        var stringbuilder = new StringBuilder();
                        stringbuilder.Append(nameOfInvertertype.GetShortDescription(invetertWrID + 1, Resources.RS_Wechselrichter) + ": ");
                        stringbuilder.Append(Resources.RS_An_imSinneVon_VerbundenMit + ": ");
                        foreach (Guid areaId in connection[invertercount].ConnectedModulAreaIDs)
                        {
                            stringbuilder.Append(model.PvGeneratorModel.Data.ModuleAreaList.Area(areaId).Data.Name + " + ");
                        }
                        // Drops the trailing " + " after the last area name before the separator
                        // is appended.
                        stringbuilder.Remove(stringbuilder.Length - 3, 3);
                        stringbuilder.Append(" - ");

                        // Eigentliche Ergebnisdaten
                        var currentResults = ResultsModel.Data.ResultsEnergyBalanceInverter[invetertWrID + 1];

                        // WR0 Eingangsenergie
                        var inverterDeviation = new SimulationManagerResult();
                        inverterDeviation.DirectResultsList.Add(currentResults.EB_WR0_EingangsEnergie, CalculateSum);
                        inverterDeviation.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WREingangsEnergie, stringbuilder + Resources.RS_EB_WR0_EingangsEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterDeviation);


                        // nur wenn ein Batteriesystem mit DC-Kopplung im Zwischenkreis existiert
                        if (model.SystemTypeInfo.HasBatterySystem & dcCouplingIntermediateCircuit)
                        {
                            // Wechselrichter Abweichung PV-DcKopplung
                            var storageConnectionInverter = new SimulationManagerResult();
                            // Added only when a battery system is coupled in the inverter's
                            // intermediate circuit, mirroring the plant-level WR1a and WR1b
                            // groups.
                            storageConnectionInverter.DirectResultsList.Add(currentResults.EB_WR1a_DcKopplungPvInBatt, CalculateSum);
                            storageConnectionInverter.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRDcKopplungZwischenkreisPVinBatt, stringbuilder + Resources.RS_EB_PV12a_DcKopplungPvInBatt + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(storageConnectionInverter);

                            // Wechselrichter Abweichung PV-DcKopplung
                            var streampdcBattZuLastInverter = new SimulationManagerResult();
                            streampdcBattZuLastInverter.DirectResultsList.Add(currentResults.EB_WR1b_DcKopplungBattZuLast, CalculateSum);
                            streampdcBattZuLastInverter.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRDcKopplungZwischenkreisBattZuLast, stringbuilder + Resources.RS_EB_PV12b_DcKopplungBattZuLast + UnitWs, 2) { ExportInCsv = showInCSV });
                            resultGroups.Add(streampdcBattZuLastInverter);
                        }

                        // WR1 Abweichung von U zur UNenn
                        var deviation = new SimulationManagerResult();
                        deviation.DirectResultsList.Add(currentResults.EB_WR1_AbweichungUzuUnenn, CalculateSum);
                        deviation.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRVerlustAbweichungUVonUnenn, stringbuilder + Resources.RS_Verluste_durch + " " + Resources.RS_EB_WR1_AbweichungUzuUnenn + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(deviation);

                        // WR2 DC-AC Wandlung
                        var inverterConDcAc = new SimulationManagerResult();
                        inverterConDcAc.DirectResultsList.Add(currentResults.EB_WR2_DCAC, CalculateSum);
                        inverterConDcAc.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRVerlustDCACWandlung, stringbuilder + Resources.RS_Verluste_durch + " " + Resources.RS_EB_WR2_DCAC + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterConDcAc);

                        // WR3 Eigenverbrauch
                        var inverterOwnEnergy = new SimulationManagerResult();
                        inverterOwnEnergy.DirectResultsList.Add(currentResults.EB_WR3_Eigenverbrauch, CalculateSum);
                        inverterOwnEnergy.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRVerlustEigenverbrauch, stringbuilder + Resources.RS_EB_WR3_Eigenverbrauch + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterOwnEnergy);

                        // WR4 Verlustmöglichkeit AC-Verkabelung
                        var inverterConnectionLossesAC = new SimulationManagerResult();
                        inverterConnectionLossesAC.DirectResultsList.Add(currentResults.EB_WR4_VerkabelungAC, CalculateSum);
                        // As at plant level, IsGesamtverlust changes only the label text, never
                        // whether the group exists.
                        if (!model.AcGridModel.Data.IsGesamtverlust)
                        {
                            inverterConnectionLossesAC.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRVerlustACVerkabelung, stringbuilder + Resources.RS_Verluste + " " + Resources.RS_ACKabel + UnitWs, 2) { ExportInCsv = showInCSV });
                        }
                        else
                        {
                            inverterConnectionLossesAC.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRVerlustACVerkabelung, stringbuilder + Resources.RS_EB_WR4_Alternativ_VerkabelungGesamt + UnitWs, 2) { ExportInCsv = showInCSV });
                        }
                        resultGroups.Add(inverterConnectionLossesAC);


                        // WR5 AC-Energie
                        var inverterEnergy = new SimulationManagerResult();
                        inverterEnergy.DirectResultsList.Add(currentResults.EB_WR5_PVEnergieAC, CalculateSum);
                        inverterEnergy.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRAcEnergie, stringbuilder + Resources.RS_EB_WR5_AcEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterEnergy);


                        // WR6 Eingespeiste Energie
                        var inverterFedEnergy = new SimulationManagerResult();
                        inverterFedEnergy.DirectResultsList.Add(currentResults.EB_WR6_EingespeisteEnergie, CalculateSum);
                        inverterFedEnergy.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WREingespeisteEnergie, stringbuilder + Resources.RS_EB_WR6_EingespeisteEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterFedEnergy);


                        invetertWrID++;
                    }
                }
            }
            else if (ShowModuleareaResults(model))
            {
                // The reduced per-inverter set adds only own consumption and AC energy. It still
                // advances invetertWrID once per inverter, so row indices match the full layout.
                int invetertWrID = 0;
                for (int invertercount = 0; invertercount < connection.Count; invertercount++)
                {
                    for (int inverterModelnumber = 0; inverterModelnumber < connection[invertercount].Count; inverterModelnumber++)
                    {
                        // für jeden WR
                        var stringbuilder = new StringBuilder();

                        stringbuilder.Append(connection[invertercount][inverterModelnumber].GetShortDescription(invetertWrID + 1, Resources.RS_Wechselrichter) + ": ");
                        stringbuilder.Append(Resources.RS_An_imSinneVon_VerbundenMit + ": ");
                        foreach (Guid areaId in connection[invertercount].ConnectedModulAreaIDs)
                        {
                            stringbuilder.Append(model.PvGeneratorModel.Data.ModuleAreaList.Area(areaId).Data.Name + " + ");
                        }
                        stringbuilder.Remove(stringbuilder.Length - 3, 3);
                        stringbuilder.Append(" - ");

                        // The zone id uses the same group_position form as the full branch, so
                        // zone and row stay paired.
                        var id = invertercount + "_" + inverterModelnumber;
                        var anlagenkomponente = GetBilanzzoneWRById(id);

                        // Eigentliche Ergebnisdaten
                        var currentResults = ResultsModel.Data.ResultsEnergyBalanceInverter[invetertWrID + 1];

                        // WR3 Eigenverbrauch
                        var inverterOwnEnergy = new SimulationManagerResult();
                        inverterOwnEnergy.DirectResultsList.Add(currentResults.EB_WR3_Eigenverbrauch, CalculateSum);
                        inverterOwnEnergy.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRVerlustEigenverbrauch, stringbuilder + Resources.RS_EB_WR3_Eigenverbrauch + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterOwnEnergy);

                        // WR5 AC-Energie
                        var inverterEnergy = new SimulationManagerResult();
                        inverterEnergy.DirectResultsList.Add(currentResults.EB_WR5_PVEnergieAC, CalculateSum);
                        inverterEnergy.Loggings.Add(new SimulationManagerLogging(anlagenkomponente.WRAcEnergie, stringbuilder + Resources.RS_EB_WR5_AcEnergie + UnitWs, 2) { ExportInCsv = showInCSV });
                        resultGroups.Add(inverterEnergy);


                        invetertWrID++;
                    }
                }
            }

            #endregion

            #endregion
        }

        #region Shortcuts

        /// <summary>
        /// Returns the 2D reference module for area index i. With a plant, the existing
        /// subcomponent named SimDict.RefPVModul2D + i is fetched and cast. Without one, a module
        /// of that name is created under a detached PVGenerator, so its ports can still be
        /// referenced while groups are set up.
        /// </summary>
        private BravoMex.Simulation.Core.RefPVModul2D GetRefPVModul2D(int i)
        {
            // Each call without a plant builds new components, so two calls with the same index
            // return different objects.
            if (Plant == null)
            { 
                var pv = new BravoMex.Simulation.Core.PVGenerator(SimDict.PVGenerator, new BravoMex.Simulation.Core.SimulationInfo());
                return new BravoMex.Simulation.Core.RefPVModul2D(pv, SimDict.RefPVModul2D + i);

            }
            else
                return (BravoMex.Simulation.Core.RefPVModul2D)GetSubcomponentByName(SimDict.RefPVModul2D + i);
        }

        /// <summary>
        /// Same lookup as for the 2D reference module, but for the PVSol-type module named
        /// SimDict.RefPVModulPvSol + i; the caller picks between the two through IsPvsolModel.
        /// </summary>
        private BravoMex.Simulation.Core.RefPVModulPVSol GetRefPVModulPVSol(int i)
        {
            if (Plant == null)
            {
                var pv = new BravoMex.Simulation.Core.PVGenerator(SimDict.PVGenerator, new BravoMex.Simulation.Core.SimulationInfo());
                return new BravoMex.Simulation.Core.RefPVModulPVSol(pv, SimDict.RefPVModulPvSol + i);

            }
            else
                return (BravoMex.Simulation.Core.RefPVModulPVSol)GetSubcomponentByName(SimDict.RefPVModulPvSol + i);
        }

        /// <summary>
        /// Meteo balance zone for a module-area index: the zone named
        /// SimDict.EnergieBilanzZoneMeteo + id, so id 2 gives the prefix followed by 2. Without a
        /// plant it is built under a detached EnergieBilanz with a fresh SimulationInfo.
        /// </summary>
        private BravoMex.Simulation.Core.BilanzzoneMeteo GetBilanzzoneMeteoById(int id)
        {
            if (Plant == null)
            {
                var energyBalanceTemp = new BravoMex.Simulation.Core.EnergieBilanz(SimDict.EnergieBilanz, new BravoMex.Simulation.Core.SimulationInfo());
                return new BravoMex.Simulation.Core.BilanzzoneMeteo(energyBalanceTemp, SimDict.EnergieBilanzZoneMeteo + id);

            }
            else
                return (BravoMex.Simulation.Core.BilanzzoneMeteo)GetSubcomponentByName(SimDict.EnergieBilanzZoneMeteo + id);
        }

        /// <summary>
        /// Same pattern for the PV field balance zones. The id takes the
        /// "&lt;row&gt;_&lt;column&gt;_&lt;tracker&gt;" form built by the caller.
        /// </summary>
        private BravoMex.Simulation.Core.BilanzzonePVFeld GetBilanzzonePVFeldById(string id)
        {
            // Without a plant, each call creates its own detached EnergieBilanz and zone, so the
            // ports exist but belong to no running simulation.
            if (Plant == null)
            {
                var energyBalanceTemp = new BravoMex.Simulation.Core.EnergieBilanz(SimDict.EnergieBilanz, new BravoMex.Simulation.Core.SimulationInfo());
                return new BravoMex.Simulation.Core.BilanzzonePVFeld(energyBalanceTemp, SimDict.EnergieBilanzZonePV + id);

            }
            else
                return (BravoMex.Simulation.Core.BilanzzonePVFeld)GetSubcomponentByName(SimDict.EnergieBilanzZonePV + id);
        }

        /// <summary>
        /// Same pattern for the inverter balance zones. The id takes the
        /// "&lt;group&gt;_&lt;position&gt;" form.
        /// </summary>
        private BravoMex.Simulation.Core.BilanzzoneWR GetBilanzzoneWRById(string id)
        {
            // Same plant check as the other shortcuts. Callers pass ids such as 0_1 built from
            // group and position, and the zone name is SimDict.EnergieBilanzZoneWR followed by
            // that id.
            if (Plant == null)
            {
                var energyBalanceTemp = new BravoMex.Simulation.Core.EnergieBilanz(SimDict.EnergieBilanz, new BravoMex.Simulation.Core.SimulationInfo());
                return new BravoMex.Simulation.Core.BilanzzoneWR(energyBalanceTemp, SimDict.EnergieBilanzZoneWR + id);

            }
            else
                return (BravoMex.Simulation.Core.BilanzzoneWR)GetSubcomponentByName(SimDict.EnergieBilanzZoneWR + id);
        }
        #endregion

    }
    #endregion
}
