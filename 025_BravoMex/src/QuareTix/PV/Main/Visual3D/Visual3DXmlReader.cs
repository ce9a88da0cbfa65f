/*
 * Reads the XML, text and binary files that the 3D view leaves in the project paths and turns them
 * into the shared project model: module areas, inverter wiring, 3D metadata, screenshots, cable
 * losses, horizon points and the shading configuration. Read3DAndImportToPVSOL runs a full import.
 * It keeps some per-area models, resets the project, rebuilds areas and then inverters from the
 * wiring XML, and finishes with horizon, shading and cable data. A positional map, written before
 * the project lists are cleared, records which area each old inverter and string used, and the
 * wiring readers fall back on it when the XML lacks a usable GUID. Parsed files are cached in
 * fields and loaded lazily where still null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel;
using QuareTix.PV.Serialization;
using QuareTix.PV.Serialization1;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.PV.Plantbuilder;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Shared;
using BravoMex.Simulation.Core;
using ProductsPowerOptimizer = BravoMex.PV.Models.ProductsPowerOptimizer;
using QuareTix.PV.Main.ErrorHandling;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;

namespace QuareTix.PV.Main.Visual3D
{
    /// <summary>
    /// Keeps the parsed project data and wiring between calls. This lets Convert3DDataTo3DModel,
    /// CompleteShadingSimDataAfterLoad and Convert3DDataToCableModel work on the files that
    /// Read3DAndImportToPVSOL has just read, instead of reading them again.
    /// </summary>
    public class Visual3DXmlReader
    {
        /// <summary>
        /// Taken from the project once, in the constructor. CompleteShadingSimDataAfterLoad and
        /// Read3DAndImportToPVSOLAndThenCheck reach the shading model through ProjectController
        /// instead, so both paths touch the same object only while the project's Visual3DModel is
        /// not replaced after construction.
        /// </summary>
        private readonly Visual3DModel _visu3DModel;
        /// <summary>
        /// Wiring XML cached per instance. Read3DAndImportToPVSOL(fileName) overwrites it on each
        /// call. Otherwise it is loaded from Visu3DModul_VerschaltungPath on first use by
        /// Convert3DDataToCableModel or CompleteShadingSimDataAfterLoad. Nothing else clears it,
        /// and it is null when the file was missing.
        /// </summary>
        private Modulverschaltung_PVSol _modulverschaltung;
        /// <summary>
        /// Project data XML, cached the same way. It is overwritten on each Read3DAndImportToPVSOL
        /// and loaded lazily by Convert3DDataTo3DModel when still null.
        /// </summary>
        private ProjektDaten_XML _projectData;
        /// <summary>
        /// One logger is shared by all instances; some methods fetch a separate logger for the same
        /// class instead.
        /// </summary>
        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<Visual3DXmlReader>();

        /// <summary>
        /// Positional map from the project state before an import to positions in the module area
        /// list of that moment. Keys are "v_i" for inverter i of Verschaltung v and "v_i_m_s" for
        /// string s of MPP tracker m. The value is -1 when the referenced GUID was not in the list.
        /// WriteReferenceIdsForAreasOfUnassignedModules rebuilds it from scratch.
        /// </summary>
        private Dictionary<string, int> ModuleAreaOfUnassignedModules;

        #region Constructors

        /// <summary>
        /// ProjectController.ProjectModel must already be set, since it is dereferenced here to
        /// bind the instance to the project's Visual3DModel.
        /// </summary>
        public Visual3DXmlReader()
        {
            _visu3DModel = ProjectController.ProjectModel.Visual3DModel;
        }

        #endregion Constructors

        /// <summary>
        /// Parses the import wiring file into an InputToVerschaltungDTO without replacing the
        /// project's module area list or Verschaltungen. It does rebuild the positional map and the
        /// project's SchieflastListe. The flag turns false when any module, inverter or power
        /// optimizer product could not be found in the database.
        /// </summary>
        public ValueTuple<InputToVerschaltungDTO, bool> Read3DAndImportToWiring()
        {
            bool allInverterDataReadProperly = true;
            // The map is built from the project as it stands, so the GUID fallbacks inside
            // GetWrVerschaltungenFromModulverschaltung can resolve positions. Nothing is cleared
            // here.
            WriteReferenceIdsForAreasOfUnassignedModules();
            var inputToWiring = new InputToVerschaltungDTO();
            inputToWiring.vsListe = new WRVerschaltungen();

            // Reads from Visu3DImportModulflaechen, a different path from the one the full import
            // uses. A missing file gives null, which leaves the DTO with only its empty vsListe.
            var modulverschaltung =
                ReadXml<Modulverschaltung_PVSol>(ProgramManagement.ProgramManagement.Paths
                    .Visu3DImportModulflaechen);
            // Areas are built only when at least one reference module exists. Otherwise areaList
            // keeps whatever value the DTO starts with, and the wiring step below is skipped if
            // that value is null.
            if (modulverschaltung?.ReferenzModul != null && modulverschaltung.ReferenzModul.Length != 0)
            {
                var pair = GetModuleAreasFromModulverschaltung(modulverschaltung);
                inputToWiring.areaList = pair.Item1;
                // A module product missing from the database clears the flag, but the area list is
                // still used.
                allInverterDataReadProperly &= pair.Item2;
            }

            if (modulverschaltung != null && modulverschaltung.Verschaltung != null && inputToWiring.areaList != null)
            {
                var pair = GetWrVerschaltungenFromModulverschaltung(modulverschaltung, inputToWiring.areaList);
                var vsList = pair.Item1;
                allInverterDataReadProperly &= pair.Item2;
                // A fresh list replaces any Schieflast entries from earlier imports before this
                // loop adds new ones.
                ProjectController.ProjectModel.AllInverterModel.SchieflastListe = new List<WrSchieflast>();
                foreach (WRVerschaltung wrVerschaltung in vsList)
                {
                    // Each inverter group is routed by the first entry of its connected area IDs.
                    // Groups whose first area is among the imported areas go to the DTO; all
                    // others become Schieflast entries. The lookup assumes the group reports at
                    // least one connected area.
                    if (inputToWiring.areaList.HasId(wrVerschaltung.ConnectedModulAreaIDs[0]))
                    {
                        inputToWiring.vsListe.Add(wrVerschaltung);
                    }
                    else
                    {
                        HandleInvsWithoutModules(wrVerschaltung);
                    }
                }
            }

            // The parsed XML is handed back as well, null included, so the caller can read further
            // parts of it.
            inputToWiring.xml = modulverschaltung;

            return (inputToWiring, allInverterDataReadProperly);
        }

        /// <summary>
        /// The Reset()-method in VisuXMLReader also resets the area list
        /// </summary>
        public void ResetAll()
        {
            // The map has to be written first. It reads the area list and Verschaltungen that the
            // next two lines clear, and afterwards it would come out empty.
            WriteReferenceIdsForAreasOfUnassignedModules();
            ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Clear();
            ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen.Clear();
            // Cable values and flags go back to their defaults; Convert3DDataToCableModel fills
            // them again when cable data exists.
            _visu3DModel.Data.CableLossesAbsolute = 0;
            _visu3DModel.Data.CableLossesRelative = 0;
            _visu3DModel.Data.HasCompleteCables = false;
            _visu3DModel.Data.HasMountedSystems = false;
            // Switches off per-area module losses in the generator data.
            RemoveIniLossesUnconfiguredModules();
        }

        /// <summary>
        /// Records, for every inverter and string in the current project, the position of its
        /// module area in the current area list. Example: if Verschaltungen[1][0] is first
        /// connected to the area at position 2, key "1_0" maps to 2. If its MPP tracker 0 has a
        /// string at position 1 whose area ID is not in the list, key "1_0_0_1" maps to -1.
        /// Positions come from IndexOf, so they are first-occurrence positions.
        /// </summary>
        private void WriteReferenceIdsForAreasOfUnassignedModules()
        {
            List<Guid> moduleAreaGuids = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList
                .Select(x => x.Data.Id).ToList();
            ModuleAreaOfUnassignedModules = new Dictionary<string, int>();

            foreach (WRVerschaltung verschaltung in ProjectController.ProjectModel.AllInverterModel.Data
                         .Verschaltungen)
            {
                var verschaltungIndex =
                    ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen.IndexOf(verschaltung);
                foreach (WrModel wrModel in verschaltung)
                {
                    var invIndex = verschaltung.IndexOf(wrModel);
                    // An inverter with no connected areas yields Guid.Empty from FirstOrDefault.
                    // That maps to -1 unless the list holds an area with an empty ID.
                    var moduleAreaIndex = moduleAreaGuids.IndexOf(wrModel.ConnectedModulAreaIDs.FirstOrDefault());
                    ModuleAreaOfUnassignedModules.Add($"{verschaltungIndex}_{invIndex}",
                        moduleAreaIndex);

                    foreach (var mpp in wrModel.GetMppListe())
                    {
                        // Tracker and string positions are zero-based. They are built to match the
                        // positions that the wiring readers count later with mpptN and their
                        // string counter.
                        var mppIndex = wrModel.GetMppListe().IndexOf(mpp);
                        foreach (var strangIndex in mpp.Data.Strings)
                        {
                            var index = mpp.Data.Strings.IndexOf(strangIndex);
                            var moduleAreaId = moduleAreaGuids.IndexOf(strangIndex.Data.ModuleAreaID);
                            ModuleAreaOfUnassignedModules.Add(
                                $"{verschaltungIndex}_{invIndex}_{mppIndex}_{index}", moduleAreaId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the full import on the default wiring path and returns its completeness flag.
        /// </summary>
        public bool Read3DAndImportToPVSOL()
        {
            return Read3DAndImportToPVSOL(ProgramManagement.ProgramManagement.Paths.Visu3DModul_VerschaltungPath);
        }

        /// <summary>
        /// This method is called after clicking the "Save Project" button or the "Send measurements" button on the 3D screen.
        /// Then it is checked whether shadowing baking was successful and a check of the 3D data is also carried out.
        /// </summary>
        public void Read3DAndImportToPVSOLAndThenCheck()
        {
            // The import comes first because Convert3DDataTo3DModel replaces the
            // Visual3DShadingModel with a new object, so shadows set before it would be lost. The
            // import's completeness flag is not used here.
            this.Read3DAndImportToPVSOL(ProgramManagement.ProgramManagement.Paths.Visu3DModul_VerschaltungPath);
            List<List<ShadingRate>> shadingValuesSouthList = null;
            List<double> shadingValuesEastWestList = null;

            // Both binary shading files are read after the import and handed together to
            // SetShadows on the freshly built shading model.
            shadingValuesSouthList =
                MainPlantBuilder.GetDirectShadowValuesFrom3DBinary(ProgramManagement.ProgramManagement.Paths
                    .Visu3DAbschGradeDirPath);
            shadingValuesEastWestList = QuareTix.PV.Plantbuilder.MainPlantBuilder.GetDiffuseShadowValuesFrom3DBinary(
                ProgramManagement.ProgramManagement.Paths.Visu3DAbschGradeDiffPath);

            ProjectController.ProjectModel.Visual3DModel.Data.Visual3DShadingModel.SetShadows(shadingValuesSouthList,
                shadingValuesEastWestList);

            // The on-grid check runs last so that it sees the imported areas, inverters and
            // shadows.
            new OnGridUeberpruefung().CheckAll(ProjectController.ProjectModel);
        }

        /// <summary>
        /// Full import from the given wiring file into the project, in this order: keep per-area
        /// models, reset the project, read project data, rebuild 3D metadata, rebuild areas and
        /// restore the kept models, rebuild inverter wiring, then horizon, shading configuration
        /// and cable data. It returns true on the early exits that find no data, and false when any
        /// database lookup failed.
        /// </summary>
        public bool Read3DAndImportToPVSOL(string fileName)
        {
            //Die Methode muss bei jeder Veränderung der 3D-Konfiguration aufgerufen werden

            bool allInverterDataReadProperly = true;

            // These snapshots are taken before ResetAll clears the area list, as lists of (area
            // GUID, model) pairs. After the rebuild, an imported area with the same GUID gets back
            // the old mounting-structure shading value and the old losses and degradation model
            // objects. Areas with new GUIDs keep freshly built defaults.
            var dict3 = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Select(x =>
                    new KeyValuePair<Guid, BifacialityModel>(x.Data.Id, x.Data.BifacialityModel))
                .ToList();
            var dict4 = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Select(x =>
                    new KeyValuePair<Guid, PvModuleLossesModel>(x.Data.Id, x.Data.PvModuleLossesModel))
                .ToList();
            var dict5 = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Select(x =>
                    new KeyValuePair<Guid, PvModuleDegradationModel>(x.Data.Id, x.Data.PvModuleDegradationModel))
                .ToList();

            // ResetAll also writes the positional map, so it must run while the old areas and
            // wiring are still present, as they are here.
            ResetAll();

            _projectData =
                ReadXml<ProjektDaten_XML>(ProgramManagement.ProgramManagement.Paths.Visu3DProjDatenPath);
            if (_projectData == null)
            {
                IAlsavexLogger logger2 = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<Visual3DXmlReader>();
                logger2.Error("ReadXml returns null! there is no creation of projekt data xml");
                // Returns true with the project already reset, so areas and wiring stay empty. A
                // missing project data file is not reported as a failed read.
                return true;
            }

            // Project data without a total module count also ends the import with the project
            // reset. Proj_DatenAllg itself must be present in the XML.
            if (_projectData.Proj_DatenAllg.AnzPVModuleGesamt == null)
            {
                IAlsavexLogger logger3 = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<Visual3DXmlReader>();
                logger3.Error("ReadXml is 0! there is no module in the project so far");
                return true;
            }
            
            // A missing file yields null here; the check after Convert3DDataTo3DModel handles that
            // case.
            _modulverschaltung =
                ReadXml<Modulverschaltung_PVSol>(fileName);
            
            //MPP-Simulation in Probedatenblatt zurücksetzen
            ProjectController.ProjectModel.AllInverterModel.HasImportedAndChangedInverters = false;

            // 3D metadata is rebuilt even when the wiring turns out to have no reference modules.
            Convert3DDataTo3DModel();
            // Without reference modules the import stops with empty areas and wiring. Horizon and
            // shading configuration are not refreshed on this path, and cable values stay at the
            // zeros that ResetAll set.
            if (_modulverschaltung?.ReferenzModul == null || _modulverschaltung.ReferenzModul.Length < 1)
            {
                RemoveIniLossesUnconfiguredModules();
                return true;
            }
            // The imported area list replaces the project's list outright, and a failed module
            // lookup clears the completeness flag.
            var pairR = GetModuleAreasFromModulverschaltung(_modulverschaltung);
            ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList = pairR.Item1;
            allInverterDataReadProperly &= pairR.Item2;

            foreach (var moduleArea in
                     ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                // Only the ShadingByMountingStructure value is copied into the new bifaciality
                // model, so the geometry read from the mounting system file is kept.
                foreach (var tempBifacialModel in dict3.Where(tempBifacialModel =>
                             moduleArea.Data.Id.Equals(tempBifacialModel.Key)))
                {
                    moduleArea.Data.BifacialityModel.Data.ShadingByMountingStructure.Value =
                        tempBifacialModel.Value.Data.ShadingByMountingStructure.Value;
                }

                foreach (var pvLossesModule in dict4.Where(pvLossesModule =>
                             moduleArea.Data.Id.Equals(pvLossesModule.Key)))
                {
                    // Losses and degradation models are reassigned as whole objects. For matching
                    // GUIDs, this overrides the degradation values copied from the Ini during area
                    // creation.
                    moduleArea.Data.PvModuleLossesModel = pvLossesModule.Value;
                }

                foreach (var pvLossesModule in dict5.Where(pvLossesModule =>
                             moduleArea.Data.Id.Equals(pvLossesModule.Key)))
                {
                    moduleArea.Data.PvModuleDegradationModel = pvLossesModule.Value;
                }
            }

            // Inverters are matched against the newly built area list, so GUIDs from the XML and
            // positions from the map both resolve into it.
            var pairV = GetWrVerschaltungenFromModulverschaltung(_modulverschaltung,
                ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList);
            ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen = pairV.Item1;
            allInverterDataReadProperly &= pairV.Item2;

            // Horizon comes first. The shading configuration follows because it compares the XML
            // inverter groups with the Verschaltungen set just above. Cable values come next, and
            // per-area losses are switched off last.
            HorizonFromVisu3D();
            CompleteShadingSimDataAfterLoad();
            Convert3DDataToCableModel();
            RemoveIniLossesUnconfiguredModules();

            return allInverterDataReadProperly;
        }

        /// <summary>
        /// Rebuilds the 3D metadata from the project data XML. Every field it owns is reset first,
        /// so an early return on missing data leaves cleared values. The earlier direct-shading
        /// flag is kept to detect a change.
        /// </summary>
        public void Convert3DDataTo3DModel()
        {
            this._visu3DModel.Data.ProjectScreenshot = null;
            this._visu3DModel.Data.ScreenshotsPerModuleArea = null;
            this._visu3DModel.Data.Visual3DShadingModel = new Visual3DShadingModel();
            this._visu3DModel.Data.NumberOfPvModulesTotal = 0;
            this._visu3DModel.Data.NumberOfUnconfiguredPvModules = 0;
            this._visu3DModel.Data.NumberOfConfiguredModuleAreas = 0;
            var previousHasDirectShadingValues = _visu3DModel.Data.HasDirectShadingValues;
            this._visu3DModel.Data.HasDirectShadingValues = false;
            this._visu3DModel.Data.IsShadingMissing = true;
            this._visu3DModel.Data.ScreenshotsMultipleHorizons.Clear();

            // Reads the file lazily when called outside a full import; if it still comes back
            // null, the method stops with the cleared values.
            if (_projectData == null)
                _projectData =
                    ReadXml<ProjektDaten_XML>(ProgramManagement.ProgramManagement.Paths.Visu3DProjDatenPath);
            if (_projectData == null)
                return;

            ProjektDaten_XMLProj_DatenAllg datenAllg = this._projectData.Proj_DatenAllg;
            if (_projectData.Proj_DatenAllg.AnzPVModuleGesamt == null)
                return;
            this._visu3DModel.Data.MeteoName = datenAllg.Standort.Name;
            // Coordinates are stored in radians and converted to degrees; for example, 0.8727
            // becomes about 50.0.
            this._visu3DModel.Data.Latitude = datenAllg.Standort.BreitenGrad.ToDouble() * 180.0 / Math.PI;
            this._visu3DModel.Data.Longitude = datenAllg.Standort.LaengenGrad.ToDouble() * 180.0 / Math.PI;
            this._visu3DModel.LoadProjScreenShot(ProgramManagement.ProgramManagement.Paths
                .ProjScreenShot3DPath);

            // Builds one path per entry, in file order, by joining each DateiName to the 3D
            // directory. The array stays null when the section is absent or empty.
            if (this._projectData.ScrShots_Premium != null && ((IEnumerable<ScreenShotType>)this._projectData.ScrShots_Premium).Count<ScreenShotType>() != 0)
            {
                this._visu3DModel.Data.ScreenshotsPerModuleArea =
                    new string[((IEnumerable<ScreenShotType>)this._projectData.ScrShots_Premium).Count<ScreenShotType>()];
                for (int index = 0; index < ((IEnumerable<ScreenShotType>)this._projectData.ScrShots_Premium).Count<ScreenShotType>(); ++index)
                {
                    ScreenShotType screenShotType = this._projectData.ScrShots_Premium[index];
                    this._visu3DModel.Data.ScreenshotsPerModuleArea[index] =
                        Path.Combine(ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, screenShotType.DateiName);
                }
            }
            
            // Module and area counts are overwritten only after the location and screenshots have
            // been read.
            this._visu3DModel.Data.NumberOfPvModulesTotal = datenAllg.AnzPVModuleGesamt.ToInt();
            this._visu3DModel.Data.NumberOfUnconfiguredPvModules = datenAllg.AnzPVModuleUnverschaltet.ToInt();
            this._visu3DModel.Data.NumberOfConfiguredModuleAreas = datenAllg.AnzBelegterFlaechen.ToInt();
            // A change of the direct-shading flag since the last import clears
            // ModelStringWithoutShadow in the simulation results. Abschattung must be present in
            // the XML.
            if (previousHasDirectShadingValues != this._projectData.Abschattung.DirektAbschVorhanden.ToBool())
            {
                ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
            }
            this._visu3DModel.Data.HasDirectShadingValues = this._projectData.Abschattung.DirektAbschVorhanden.ToBool();
            // IsShadingMissing is the inverse of SimDurchgefuehrt; all three shading flags go
            // through ToBool.
            this._visu3DModel.Data.IsShadingMissing = !this._projectData.Abschattung.SimDurchgefuehrt.ToBool();
            this._visu3DModel.Data.IsSimulationSkipped = this._projectData.Abschattung.SimUebersprungen.ToBool();

            // The report list is cleared and refilled from up to five groups in a fixed order.
            // AddReportScreenshots drops any group whose array is null or empty.
            this._visu3DModel.Data.ScreenshotsProjectReport.Clear();
            ProjektDaten_XMLScrShots_ProjBericht scrShotsProjBericht = this._projectData.ScrShots_ProjBericht;
            if (scrShotsProjBericht != null)
            {
                AddReportScreenshots(scrShotsProjBericht.SchattenUmgebung, Resources.RS_ScreenshotGroup_ShadingEnvironment);

                AddReportScreenshots(scrShotsProjBericht.ModulBelegung, Resources.RS_ScreenshotGroup_ModuleOccupation);

                AddReportScreenshots(scrShotsProjBericht.ModulVerschaltung,
                    Resources.RS_ScreenshotGroup_ModuleWiring);

                AddReportScreenshots(scrShotsProjBericht.HfgkVerteilung, Resources.RS_ScreenshotGroup_HighVoltageWiring);

                AddReportScreenshots(scrShotsProjBericht.KabelPlan, Resources.RS_ScreenshotGroup_CablePlan);
            }

            // The horizon screenshot list was cleared at the top of the method, so at most one
            // group titled RS_Multiple_Horizons exists after this block.
            var shs = _visu3DModel.Data.ScreenshotsMultipleHorizons;
            ScreenShotType[] multipleHorizonsScreenShots = this._projectData.ScrShots_MehrfHorz;
            if (multipleHorizonsScreenShots != null && ((IEnumerable<ScreenShotType>)multipleHorizonsScreenShots).Count<ScreenShotType>() > 0)
            {
                var temp = new ScreenShotsPerTitle { Title = Resources.RS_Multiple_Horizons };
                shs.Add(temp);
                foreach (ScreenShotType multipleHorizonsScreenShot in multipleHorizonsScreenShots)
                {
                    var screenShot = new ScreenShot();
                    temp.ScreenShots.Add(screenShot);
                    SetStandardScreenshotAttributes(multipleHorizonsScreenShot, screenShot);
                }
            }

            // Maps each full file path to the label of the area it belongs to, and a repeated
            // DateiName makes Dictionary.Add throw ArgumentException. The result goes to static
            // StandardVektoren, so it is visible beyond this instance. Null replaces any earlier
            // plans when the section is missing.
            if (this._projectData.BemassungsPlaene != null)
            {
                Dictionary<string, string> dictionary1 = new Dictionary<string, string>(((IEnumerable<ProjektDaten_XMLBemassungsPlaene>)this._projectData.BemassungsPlaene).Count<ProjektDaten_XMLBemassungsPlaene>());
                foreach (ProjektDaten_XMLBemassungsPlaene bemassungsPlaene in this._projectData.BemassungsPlaene)
                {
                    string path2 = bemassungsPlaene.DateiName;
                    string fileName1 = Path.Combine(ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, path2);
                    string bezeichnungBelegFL = bemassungsPlaene.BezeichnungBelegFL;
                    dictionary1.Add(fileName1, bezeichnungBelegFL);
                }
                StandardVektoren.Bemassungsplaene = dictionary1;
            }
            else
                StandardVektoren.Bemassungsplaene = null;
            
            // Strang plans are handled the same way, with the same rule for duplicate file names.
            if (this._projectData.StrangPlaene != null)
            {
                Dictionary<string, string> dictionary2 = new Dictionary<string, string>(((IEnumerable<ProjektDaten_XMLStrangPlaene>)this._projectData.StrangPlaene).Count<ProjektDaten_XMLStrangPlaene>());
                foreach (ProjektDaten_XMLStrangPlaene strangPlaene in this._projectData.StrangPlaene)
                {
                    string path2 = strangPlaene.DateiName;
                    string fileName1 = Path.Combine(ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, path2);
                    string bezeichnungBelegFL = strangPlaene.BezeichnungBelegFL;
                    dictionary2.Add(fileName1, bezeichnungBelegFL);
                }
                StandardVektoren.Strangplaene = dictionary2;
            }
            else
                StandardVektoren.Strangplaene = null;
        }

        /// <summary>
        /// Builds one titled group from a screenshot array, joining paths to the 3D directory as
        /// SetStandardScreenshotAttributes does. Null or empty arrays add nothing, so this method
        /// adds no empty groups.
        /// </summary>
        private void AddReportScreenshots(ScreenShotType[] screenshots, string title)
        {
            if (screenshots == null)
                return;
            if (!((IEnumerable<ScreenShotType>)screenshots).Any<ScreenShotType>())
                return;
            ScreenShotsPerTitle temp = new ScreenShotsPerTitle()
            {
                Title = title
            };
            foreach (ScreenShotType screenshot in screenshots)
            {
                var screenShot = new ScreenShot
                {
                    Description = screenshot.Bezeichnung,
                    FilePath = Path.Combine(ProgramManagement.ProgramManagement.Paths.Visu3dDirPath,
                        screenshot.DateiName)
                };
                temp.ScreenShots.Add(screenShot);
            }
            this._visu3DModel.Data.ScreenshotsProjectReport.Add(temp);
        }

        /// <summary>
        /// Copies the label and the full file path onto an existing screenshot; it is used for the
        /// multiple-horizon group.
        /// </summary>
        private void SetStandardScreenshotAttributes(ScreenShotType screenShotType, ScreenShot screenShot)
        {
            screenShot.Description = screenShotType.Bezeichnung;
            screenShot.FilePath = Path.Combine(ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, screenShotType.DateiName);
        }

        /// <summary>
        /// Creates one module area per reference module, in XML order, and returns the list with a
        /// flag that is false when a module product could not be found. Such an area stays in the
        /// list but skips everything from the product lookup on, including mounting data and Ini
        /// degradation.
        /// </summary>
        private static ValueTuple<ModuleAreaList, bool> GetModuleAreasFromModulverschaltung(Modulverschaltung_PVSol modulverschaltungPvSol)
        {
            GetDbEntriesService readDbService = new GetDbEntriesService();
            bool allDataReadProperly = true;
            ModuleAreaList moduleAreaList = new ModuleAreaList();
            foreach (Modul_PVSOLType moduleType in modulverschaltungPvSol.ReferenzModul)
            {
                // A missing or empty GUID gets a new random one, so that area cannot match the
                // snapshots kept by Read3DAndImportToPVSOL. A non-empty value that is not a GUID
                // makes Guid.Parse throw.
                Guid moduleAreaGuid = 
                    moduleType.GUID_XML == null || moduleType.GUID_XML.IsEmpty()
                    ? Guid.NewGuid()
                    : Guid.Parse(moduleType.GUID_XML);
                ModuleAreaModel moduleAreaModel = 
                    new ModuleAreaModel(moduleAreaGuid, Resources.RS_Modulflaeche);
                moduleAreaList.Add(moduleAreaModel);
                // Angles arrive in radians. Convert.ToInt32 rounds to the nearest integer with
                // ties to even: 0.5236 rad gives 30.0 and then 30, while 22.5 degrees gives 22.
                double inclination = MathHelper.RadToDeg(moduleType.AusrichtungStatisch.Neigung.ToDouble());
                moduleAreaModel.Data.ModulneigungDirekteEingabe.Value = Convert.ToInt32(inclination);
                double orientation = MathHelper.RadToDeg(moduleType.AusrichtungStatisch.Azimut.ToDouble());
                moduleAreaModel.Data.ModulausrichtungDirekteEingabe.Value = Convert.ToInt32(orientation);
                moduleAreaModel.Data.PvSystemDesignType = PvSystemDesignType.Modulanzahl;
                int moduleCount = moduleType.ModulAnzahl.ToInt();
                moduleAreaModel.Data.ModulanzahlDirekteEingabe.Value = moduleCount;
                moduleAreaModel.Data.Name = moduleType.FlaechenBezeichnung;
                // Values above 5 become 0, then 0 and 2 swap and all other values stay. So 7 gives
                // 2, 0 gives 2, 2 gives 0 and 1 stays 1.
                int temperatureSetting = moduleType.RandbedingungenTemperatur.Hinterlueftung.ToInt();
                if (temperatureSetting > 5)
                    temperatureSetting = 0;
                switch (temperatureSetting)
                {
                    case 0:
                        temperatureSetting = 2;
                        break;

                    case 2:
                        temperatureSetting = 0;
                        break;

                    default:
                        break;
                }

                moduleAreaModel.Data.EinbausituationDirekteEingabe.Value = temperatureSetting;
                // Looks up the exact version first, then any version of the same product. Only
                // when both fail is the flag cleared and the rest skipped.
                ProductsPVModule pvModule = readDbService.GetDbEntry<ProductsPVModule>(
                    moduleType.Modultyp_GUID_XML, moduleType.Modultyp_Version_XML);
                if (pvModule == null)
                {
                    Logger.Error(
                        "Warning: PV module not found: " + moduleType.Modultyp_GUID_XML + " Version " +
                        moduleType.Modultyp_Version_XML);
                    pvModule = readDbService.GetDbEntry<ProductsPVModule>(
                        moduleType.Modultyp_GUID_XML, null);
                    if (pvModule == null)
                    {
                        allDataReadProperly = false;
                        continue;
                    }
                }

                moduleAreaModel.Data.PvModuleModel = new PvModuleModel { Data = pvModule };

                // Backside irradiance is reset to None first. Mounting geometry is read only for
                // bifacial modules, and only when the mounting system file exists.
                moduleAreaModel.Data.BifacialityModel.Data.BacksideIrradianceModel =
                    MeteoBacksideIrradianceModelType.None.ToString();
                if (pvModule.BifacialityFactor > 0 &&
                    File.Exists(ProgramManagement.ProgramManagement.Paths.Visu3DMoSysPath))
                {
                    var moSysType = GetMoSysSettingsFromModuleConfigurations(moduleType);
                    if (moSysType != null)
                    {
                        // These XML fields deserialize as XmlNode arrays, so each value is the
                        // parsed InnerText of the first node. Form type 2 leaves the bifaciality
                        // type unchanged; other types derive it from the relative inclination,
                        // converted from radians to degrees.
                        int formType = ((XmlNode[])moSysType.Typ)[0].InnerText.ToInt();
                        if (formType != 2)
                        {
                            double degree =
                                ((XmlNode[])moSysType.NeigungRelativ_RAD)[0].InnerText.ToDouble() *
                                180d / Math.PI;
                            moduleAreaModel.Data.BifacialityModel.SetBifacialityModelTypeFromInclination(degree, true);
                        }

                        moduleAreaModel.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value =
                            ((XmlNode[])moSysType.HoeheUnterkante)[0].InnerText.ToDouble();
                        moduleAreaModel.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value =
                            ((XmlNode[])moSysType.ReihenAbst)[0].InnerText.ToDouble();
                        moduleAreaModel.Data.BifacialityModel.Data.WidthOfMountingStructure.Value =
                            ((XmlNode[])moSysType.DimModulTisch.Y)[0].InnerText.ToDouble();
                        // Modules across the table are the table width divided by the module width
                        // that GetModuleWidthB picks from the module's width and height, rounded
                        // with Math.Round. For example, a 4.1 m table with a 2.0 m module width
                        // gives 2.05, which rounds to 2.
                        moduleAreaModel.Data.BifacialityModel.AnzahlModule =
                            (int)Math.Round(moduleAreaModel.Data.BifacialityModel.Data
                                .WidthOfMountingStructure.Value /
                                            moduleAreaModel.Data.BifacialityModel.GetModuleWidthB(
                                                moduleAreaModel.Data.PvModuleModel.BreiteInMetern(),
                                                moduleAreaModel.Data.PvModuleModel.HoeheInMetern()));
                    }
                }

                // Every area with a found product starts with the Ini degradation values.
                // Read3DAndImportToPVSOL may later replace the whole model with the one kept from
                // before.
                ProgramManagement.ProgramManagement.Ini.PvModuleDegradation.CopyTo(
                    moduleAreaModel.Data.PvModuleDegradationModel);
            }

            return (moduleAreaList, allDataReadProperly);
        }

        /// <summary>
        /// Finds the mounting system for an area by matching its FormsList signatures against the
        /// module row formations in the geometric data. The first formation with a matching
        /// signature whose MoSys_GUID exists in the mounting system file wins; a match whose GUID
        /// is absent does not stop the search. Returns null without FormsList or without any
        /// resolved match. Both files are read again on every call.
        /// </summary>
        private static MoSysType GetMoSysSettingsFromModuleConfigurations(Modul_PVSOLType moduleArea)
        {
            MoSysType moSysType = null;
            string[] formsList = moduleArea.FormsList;
            if (formsList == null)
                return null;
            // The caller checks only that the mounting system file exists. The geometric data file
            // must exist too, since its Szene is dereferenced directly.
            MoSys_XML moSysXml = ReadXml<MoSys_XML>(ProgramManagement.ProgramManagement.Paths.Visu3DMoSysPath);
            VerschDatenGesamt verschDatenGesamt =
                ReadXml<VerschDatenGesamt>(ProgramManagement.ProgramManagement.Paths
                    .Visu3DGeometrischeDatenPath);
            foreach (ZeichenObjektType zeichenObjektType in verschDatenGesamt.Szene.ZeichenObjekt)
            {
                if (zeichenObjektType.SpezifDaten != null &&
                    zeichenObjektType.SpezifDaten.ItemElementName == ItemChoiceType2.ModulreihenFormation)
                {
                    string moSysGuid =
                        (zeichenObjektType.SpezifDaten.Item as ZeichenObjektTypeSpezifDatenModulreihenFormation)
                        .MoSys_GUID;
                    foreach (ModulreiheSparVarType modulreiheSparVarType in
                             ((ZeichenObjektTypeSpezifDatenModulreihenFormation)zeichenObjektType.SpezifDaten.Item)
                             .ModulreiheSparVar)
                    {
                        foreach (var formsMrf in modulreiheSparVarType.FormsMRF)
                        {
                            string signaturXml = formsMrf.SignaturXML;
                            if (formsList.Contains(signaturXml))
                            {
                                // The inner break leaves the signature loop, and the null checks
                                // below then end the outer loops once a mounting system is found.
                                moSysType = moSysXml.MoSys.FirstOrDefault(x =>
                                    ((XmlNode[])x.GUID)[0].InnerText.Equals(moSysGuid));
                                break;
                            }
                        }

                        if (moSysType != null)
                            break;
                    }
                }

                if (moSysType != null)
                    break;
            }

            return moSysType;
        }

        /// <summary>
        /// Die Methode geht die in einem Wr vorhandenen Modulflächen durch, von denen keine im ModuleAreaModel verfügbar ist.
        /// Die Invs werden in die SchieflastListe übertragen um dort die AnzahlModule auswerten zu können.
        /// </summary>
        /// <param name="verschaltung"></param>
        private void HandleInvsWithoutModules(WRVerschaltung verschaltung)
        {
            foreach (WrModel wrModel in verschaltung)
            {
                var schieflast = new WrSchieflast(wrModel.Data.Quantity)
                {
                    ACNennleistung = wrModel.Data.Inverter.Data.DbInverter.AC_PowerRating / 1000d,
                    AnzahlPhasenInv = wrModel.Data.Inverter.Data.DbInverter.NumberOfPhases
                };
                ProjectController.ProjectModel.AllInverterModel.SchieflastListe.Add(schieflast);
            }
        }

        /// <summary>
        /// Builds one inverter group per TeilAnlage in two passes. The first pass builds throw-away
        /// models for each inverter, to collect all connected area IDs of the group and to check
        /// that IndexGleicherElektrKnoten never decreases. The second pass builds the kept models
        /// and gives each the collected IDs. Consecutive inverters with the same node index are
        /// merged into one model with Quantity above 1 when allowed. Database lookups and their log
        /// entries happen in both passes.
        /// </summary>
        private ValueTuple<WRVerschaltungen, bool> GetWrVerschaltungenFromModulverschaltung(
            Modulverschaltung_PVSol modulverschaltung, ModuleAreaList moduleAreaList)
        {
            WRVerschaltungen wrVerschaltungen = new WRVerschaltungen();

            bool allDataReadProperly = true;
            int verschaltungsIndex = 0;
            // Reused for each TeilAnlage and cleared at its start; it carries the area IDs from
            // the first pass over to every model of the same group.
            var moduleAreasOfTwoInvs = new List<Guid>();
            foreach (VerschaltungTypeTeilAnlage teilAnlage in modulverschaltung.Verschaltung.TeilAnlage)
            {
                moduleAreasOfTwoInvs.Clear();
                WRVerschaltung wrVerschaltung = new WRVerschaltung();
                List<int> rememberMergedInverterConnections = new List<int>();
                var modStringIsNull = new List<int>();
                bool noOverlap = true;
                // A DC-coupled battery in the project rules out merging inverters, and the first
                // battery system decides the coupling type.
                bool hasBatteryWithDcCoupling = ProjectController.ProjectModel.SystemTypeInfo.HasBatterySystem &&
                                                !ProjectController.ProjectModel.BatterySystemModel.ListOfBatterySystems
                                                    .FirstOrDefault()
                                                    .IsAcCoupling;
                int prevIndex = 0;
                for (int invInTaIndex = 0; invInTaIndex < teilAnlage.WechselRichter.Length; invInTaIndex++)
                {
                    WrModel wrModel = new WrModel();
                    var wrModulverschaltung = teilAnlage.WechselRichter[invInTaIndex];
                    Guid guidTemp;
                    // Fallback order for the group GUID: first the TeilAnlage GUID, if it parses
                    // and names an imported area. Next comes the area at the position recorded
                    // under "v_i", and last the first area. Any exception in the map step, such as
                    // a missing key or a -1 position, selects the first area.
                    bool moduleAreaIsValid =
                        Guid.TryParse(teilAnlage.AllgDaten.GUID_XML, out guidTemp);
                    if (!moduleAreaIsValid ||
                        !moduleAreaList.Any(x => x.Data.Id.Equals(guidTemp)))
                    {
                        try
                        {
                            guidTemp = moduleAreaList[
                                    ModuleAreaOfUnassignedModules[
                                        $"{verschaltungsIndex}_{invInTaIndex}"]]
                                .Data.Id;
                        }
                        catch (Exception)
                        {
                            guidTemp = moduleAreaList.FirstOrDefault().Data.Id;
                        }
                    }

                    allDataReadProperly &= GetWrVerschaltungFromVisu3D(wrModulverschaltung,
                        wrModel, guidTemp, verschaltungsIndex, invInTaIndex, moduleAreaList);
                    moduleAreasOfTwoInvs.AddRange(wrModel.ConnectedModulAreaIDs);

                    // search GleichModulSpeise-Connection ("Parallel_Gleichspeisung") that is not appending, but a new Inverter is expected
                    var newInverterIndexTemp =
                        wrModulverschaltung.AllgDaten.IndexGleicherElektrKnoten.ToInt();
                    // Example: node indices 0, 0, 1 pass. With 0, 1, 0, the third inverter sets
                    // noOverlap to false and stops this pass, so area IDs of later inverters are
                    // not collected.
                    if (newInverterIndexTemp < prevIndex)
                    {
                        noOverlap = false;
                        break;
                    }

                    prevIndex = newInverterIndexTemp;
                }

                for (int invInTaIndex = 0; invInTaIndex < teilAnlage.WechselRichter.Length; invInTaIndex++)
                {
                    var wrModulverschaltung = teilAnlage.WechselRichter[invInTaIndex];
                    var newInverterIndex =
                        wrModulverschaltung.AllgDaten.IndexGleicherElektrKnoten.ToInt();
                    // Inverters whose node index was merged into an earlier model are skipped.
                    // Example: inverter 0 has Quantity 2 and node index 3, and inverter 1 also has
                    // index 3. Inverter 0 records 3 and inverter 1 is not built, so one model
                    // stands for both.
                    if (rememberMergedInverterConnections.Count > 0 &&
                        rememberMergedInverterConnections.IndexOf(newInverterIndex) > -1)
                        continue;

                    WrModel wrModel = new WrModel();
                    wrVerschaltung.Add(wrModel);

                    Guid guidTemp;
                    // Unlike the first pass, this only checks that the GUID parses. Its fallback
                    // looks positions up in the project's area list rather than in the list passed
                    // in; in a full import these are the same list.
                    bool moduleAreaIsValid =
                        Guid.TryParse(teilAnlage.AllgDaten.GUID_XML, out guidTemp);
                    if (!moduleAreaIsValid)
                    {
                        try
                        {
                            guidTemp = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[
                                    ModuleAreaOfUnassignedModules[
                                        $"{verschaltungsIndex}_{invInTaIndex}"]]
                                .Data.Id;
                        }
                        catch (Exception)
                        {
                            guidTemp = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList
                                .FirstOrDefault().Data.Id;
                        }
                    }

                    allDataReadProperly &= GetWrVerschaltungFromVisu3D(wrModulverschaltung,
                        wrModel, guidTemp, verschaltungsIndex, invInTaIndex, moduleAreaList);

                    foreach (Guid moduleAreaId in moduleAreasOfTwoInvs)
                    {
                        wrModel.AddConnectedModulAreaID(moduleAreaId);
                    }

                    // Merging needs the next inverter's node index to equal this one, and the next
                    // index is clamped to the last inverter, so the last one compares with itself.
                    // Merging is refused after an earlier split of the same index, on overlap, or
                    // with a DC-coupled battery. It is also refused for an Anlagen inverter whose
                    // strings use a different number of distinct areas than its connected-area
                    // list holds.
                    if (wrModel.Data.Quantity > 1)
                    {
                        var nextIndexTemp = teilAnlage.WechselRichter.Length >= invInTaIndex
                            ? teilAnlage.WechselRichter[
                                    Math.Min(invInTaIndex + 1, teilAnlage.WechselRichter.Length - 1)]
                                .AllgDaten.IndexGleicherElektrKnoten.ToInt()
                            : -1;

                        var newModuleAreaGuids = new List<Guid>();
                        foreach (var mpp in wrModel.Data.ListOfMppTrackers)
                        {
                            foreach (var strangeTemp in mpp.Data.Strings)
                            {
                                newModuleAreaGuids.Add(strangeTemp.Data.ModuleAreaID);
                            }
                        }

                        var invIsAnlagenWr = wrModel.IsAnlagenWr &&
                                             !(newModuleAreaGuids.Distinct().ToList().Count ==
                                               wrModel.ConnectedModulAreaIDs.Count);
                        if (nextIndexTemp == newInverterIndex && !modStringIsNull.Contains(newInverterIndex) &&
                            noOverlap && !hasBatteryWithDcCoupling && !invIsAnlagenWr)
                            rememberMergedInverterConnections.Add(newInverterIndex);
                        else
                        {
                            // A refused merge keeps this inverter as a single unit and records its
                            // node index, so later inverters with that index are also kept single
                            // instead of merged.
                            wrModel.Data.Quantity = 1;
                            modStringIsNull.Add(newInverterIndex);
                        }
                    }

                    wrModel.ExchangeEmptyModuleAreaIDs();
                }

                // The counter is the "v" part of map keys, so TeilAnlage v is paired with the old
                // Verschaltungen[v].
                verschaltungsIndex++;
                wrVerschaltungen.Add(wrVerschaltung);
            }

            return (wrVerschaltungen, allDataReadProperly);
        }

        /// <summary>
        /// Fills one inverter model from an XML inverter: quantity, product, poly-string and power
        /// optimizer settings, and one MPP tracker configuration per XML tracker. most and most2
        /// fill the first two positions of map keys, and firstModuleAreaId is the fallback area.
        /// Returns false when the inverter or a power optimizer product is missing; a missing
        /// inverter is replaced by the default product.
        /// </summary>
        private bool GetWrVerschaltungFromVisu3D(
            VerschaltungTypeTeilAnlageWechselRichter verschaltungTypeTeilAnlageWechselRichter, WrModel wrTemp,
            Guid firstModuleAreaId, int most, int most2, ModuleAreaList moduleAreaList)
        {
            bool result = true;
            wrTemp.Data.ListOfMppTrackers.Clear();
            wrTemp.Data.Quantity =
                verschaltungTypeTeilAnlageWechselRichter.AllgDaten.HaeufigkeitGleicherElektrKnoten.ToInt();

            ProductsPVInverter inverter = new GetDbEntriesService().GetDbEntry<ProductsPVInverter>(
                verschaltungTypeTeilAnlageWechselRichter.AllgDaten.GUID_XML,
                verschaltungTypeTeilAnlageWechselRichter.AllgDaten.Version_XML);

            if (inverter == null)
            {
                Logger.Error("Warning: Inverter not found: " +
                             verschaltungTypeTeilAnlageWechselRichter.AllgDaten.GUID_XML + " Version " +
                             verschaltungTypeTeilAnlageWechselRichter.AllgDaten.Version_XML);
                result = false;
                inverter = ProjectController.GetDefaultProductsPVInverter(1);
            }

            wrTemp.Data.Inverter = new InverterWrapper(inverter);

            //Überprüfung ob MPP-Tracker mit PowerOptimizer vorhanden, bzw. ob insgesamt in der Anlage mind. ein MPP-Tracker mit PowerOptimiter benutzt wird.
            wrTemp.WithPolyStringConnection = verschaltungTypeTeilAnlageWechselRichter.PolyString != null &&
                                              verschaltungTypeTeilAnlageWechselRichter.PolyString.Equals("1");
            // The company is set to the default optimizer GUID only for "S/E" with PolyString
            // present. It is overwritten after the tracker loop when the model reports an
            // optimizer product.
            if (verschaltungTypeTeilAnlageWechselRichter.PolyString != null &&
                verschaltungTypeTeilAnlageWechselRichter.PowerOptimizer != null &&
                verschaltungTypeTeilAnlageWechselRichter.PowerOptimizer.Equals("S/E"))
                wrTemp.Data.PowerOptimizerCompany = DefaultGuids.DefaultPoGuid;
            else
                wrTemp.Data.PowerOptimizerCompany = Guid.Empty;

            int mpptN = 0;
            foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker verschaltungTypeTeilAnlageWechselRichterMppTracker in
                     verschaltungTypeTeilAnlageWechselRichter.MPP_Tracker)
            {
                int stringsInParallel = 0;
                int numOfModules = 0;
                // The parallel string count comes from the Strang array and the modules per string
                // from its first entry. Both stay 0 when there is no Strang or the first one has
                // no modules.
                if (verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang?[0].Modul != null)
                {
                    stringsInParallel = verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang.Count();
                    numOfModules =
                        verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang[0].Modul.Count();
                }

                // The tracker's area GUID is resolved in order. It starts as the tracker's own
                // GUID, or Guid.Empty when the tracker has no Strang. If still empty, it takes the
                // area at map key "most_most2_mpptN_0", or firstModuleAreaId when that lookup
                // fails. Finally, the first Strang's GUID overrides all of these when set. A
                // non-empty value that is not a GUID makes the Guid constructor throw.
                string moduleAreaGuidTag =
                    verschaltungTypeTeilAnlageWechselRichterMppTracker.AllgDaten.GUID_XML;

                if (verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang == null)
                {
                    Guid emptyGuid = Guid.Empty;
                    moduleAreaGuidTag = emptyGuid.ToString();
                }

                if (string.IsNullOrEmpty(moduleAreaGuidTag))
                {
                    try
                    {
                        var areaIndex =
                            ModuleAreaOfUnassignedModules[$"{most}_{most2}_{mpptN}_{0}"];
                        moduleAreaGuidTag = moduleAreaList[areaIndex].Data.Id.ToString();
                    }
                    catch
                    {
                        moduleAreaGuidTag = firstModuleAreaId.ToString();
                    }
                }

                if (!string.IsNullOrEmpty(verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang?[0]
                                              .AllgDaten.GUID_XML))
                {
                    moduleAreaGuidTag =
                        verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang[0].AllgDaten.GUID_XML;
                }

                var mStringFieldId = new Guid(moduleAreaGuidTag);
                MPPTrackerConfiguration mppTrackerConfiguration = new MPPTrackerConfiguration(stringsInParallel,
                    numOfModules, mStringFieldId, wrTemp.Data.InverterConfigurationGuid,
                    wrTemp.WithPolyStringConnection);
                // Without poly-string, the optimizer is attached to the first string only, and the
                // series count is divided by the optimizer's AnzahlModule: 20 modules with
                // AnzahlModule 2 become 10. An optimizer whose product is missing keeps its counts
                // but clears the completeness flag.
                if (wrTemp.WithPowerOptimizerProduct && !wrTemp.WithPolyStringConnection)
                {
                    mppTrackerConfiguration.Data.Strings[0].AddPowerOptimizer(null);
                    if (verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang != null &&
                        verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang[0].Optimizer != null)
                    {
                        var po =
                            verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang[0].Optimizer;
                        mppTrackerConfiguration.Data.Strings[0].Data.PowerOptimizer.Data.NumberInSeries =
                            po.ModuleInReihe.ToInt();
                        mppTrackerConfiguration.Data.Strings[0].Data.PowerOptimizer.Data.Strings =
                            po.ModuleInParallel.ToInt();
                        mppTrackerConfiguration.Data.Strings[0].Data.NumberInSeries /=
                            mppTrackerConfiguration.Data.Strings[0].Data.PowerOptimizer.AnzahlModule;
                        var productPo = new GetDbEntriesService()
                            .GetDbEntry<ProductsPowerOptimizer>(po.PO_GUID, po.PO_Version);
                        if (productPo == null)
                        {
                            Logger.Error("Warning: PowerOptimizer not found: " + po.PO_GUID + " Version " +
                                         po.PO_Version);
                            result = false;
                        }
                        else
                            mppTrackerConfiguration.Data.Strings[0].Data.PowerOptimizer.ProductPowerOptimizer =
                                productPo;
                    }
                    else
                        mppTrackerConfiguration.Data.Strings[0].Data.PowerOptimizer.ProductPowerOptimizer = null;
                }

                // With poly-string, the strings made by the constructor are discarded and rebuilt
                // from the XML. The rebuild makes one entry per module-bearing SubStrang when all
                // strings are in series, and one per Strang otherwise.
                if (wrTemp.WithPolyStringConnection)
                {
                    mppTrackerConfiguration.Data.Strings.StringsInSeries =
                        verschaltungTypeTeilAnlageWechselRichterMppTracker.AlleStraengeInReihe.Equals("1");
                    mppTrackerConfiguration.Data.Strings.Clear();
                    if (mppTrackerConfiguration.Data.Strings.StringsInSeries)
                    {
                        // id counts Strang entries, so all SubStrang entries of one Strang share
                        // the same number.
                        int id = 0;
                        if (verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang != null)
                            foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang
                                     verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang in
                                     verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang)
                            {
                                foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang
                                         subString in verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang
                                             .SubStrang.Where(substrang => substrang.Modul != null))
                                {
                                    Guid moduleAreaIdTemp;
                                    try
                                    {
                                        // When a SubStrang GUID does not parse, the map key uses
                                        // the SubStrang's position among all SubStrang entries of
                                        // its Strang, including those without modules. A failed
                                        // map lookup is not caught inside this method.
                                        moduleAreaIdTemp = Guid.Parse(subString.AllgDaten.GUID_XML);
                                    }
                                    catch
                                    {
                                        var areaIndex =
                                            ModuleAreaOfUnassignedModules[
                                                $"{most}_{most2}_{mpptN}_{verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.SubStrang.ToList().IndexOf(subString)}"];
                                        var tmp = moduleAreaList[areaIndex].Data.Id;
                                        moduleAreaIdTemp = tmp;
                                    }

                                    wrTemp.AddConnectedModulAreaID(moduleAreaIdTemp);
                                    var strang = mppTrackerConfiguration.Data.Strings.AddStrangAndNr(
                                        mppTrackerConfiguration.MppTrackerId,
                                        mppTrackerConfiguration.InverterConfigurationGuid,
                                        moduleAreaIdTemp, id, wrTemp.WithPowerOptimizerProduct);
                                    // Each entry is one string whose series count is its module
                                    // count. When optimizer data is present, that count is then
                                    // divided by the optimizer's AnzahlModule.
                                    strang.Data.Strings = 1;
                                    strang.Data.NumberInSeries = subString.Modul.Count();

                                    if (wrTemp.WithPowerOptimizerProduct)
                                    {
                                        strang.AddPowerOptimizer(null);
                                        if (subString.Optimizer != null)
                                        {
                                            strang.Data.PowerOptimizer.Data.NumberInSeries =
                                                subString.Optimizer.ModuleInReihe.ToInt();
                                            strang.Data.PowerOptimizer.Data.Strings =
                                                subString.Optimizer.ModuleInParallel.ToInt();
                                            strang.Data.NumberInSeries /=
                                                strang.Data.PowerOptimizer.AnzahlModule;
                                            var productPo = new GetDbEntriesService()
                                                .GetDbEntry<ProductsPowerOptimizer>(
                                                    subString.Optimizer.PO_GUID,
                                                    subString.Optimizer.PO_Version);
                                            if (productPo == null)
                                            {
                                                Logger.Error("Warning: PowerOptimizer not found: " +
                                                             subString.Optimizer.PO_GUID + " Version " +
                                                             subString.Optimizer.PO_Version);
                                                result = false;
                                            }
                                            else
                                                strang.Data.PowerOptimizer.ProductPowerOptimizer = productPo;
                                        }
                                        else
                                            strang.Data.PowerOptimizer.ProductPowerOptimizer = null;
                                    }
                                }

                                id++;
                            }
                    }
                    else
                    {
                        int id = 0;
                        // Strings are built from the XML only when the first Strang has modules.
                        // Otherwise a single placeholder string with zero strings and zero modules
                        // keeps the tracker on the resolved area.
                        if (verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang != null &&
                            verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang.Length > 0 &&
                            verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang[0].Modul != null)
                            foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang
                                     verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang in
                                     verschaltungTypeTeilAnlageWechselRichterMppTracker.Strang)
                            {
                                Guid moduleAreaIdTemp;
                                try
                                {
                                    moduleAreaIdTemp = Guid.Parse(
                                        verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.AllgDaten
                                            .GUID_XML);
                                }
                                catch
                                {
                                    // The map key here uses the Strang counter id, and as above a
                                    // failed lookup is not caught in this method.
                                    var areaIndex =
                                        ModuleAreaOfUnassignedModules[$"{most}_{most2}_{mpptN}_{id}"];
                                    var tmp = moduleAreaList[areaIndex].Data.Id;
                                    moduleAreaIdTemp = tmp;
                                }

                                wrTemp.AddConnectedModulAreaID(moduleAreaIdTemp);
                                // The optimizer argument here depends on whether this Strang has
                                // optimizer data. The block below still checks the inverter-wide
                                // WithPowerOptimizerProduct.
                                var strang = mppTrackerConfiguration.Data.Strings.AddStrangAndNr(
                                    mppTrackerConfiguration.MppTrackerId,
                                    wrTemp.Data.InverterConfigurationGuid, moduleAreaIdTemp, id,
                                    verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.Optimizer != null);
                                strang.Data.Strings = 1;
                                strang.Data.NumberInSeries =
                                    verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.Modul.Count();
                                if (wrTemp.WithPowerOptimizerProduct)
                                {
                                    strang.AddPowerOptimizer(null);
                                    if (verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.Optimizer !=
                                        null)
                                    {
                                        strang.Data.PowerOptimizer.Data.NumberInSeries =
                                            verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.Optimizer
                                                .ModuleInReihe
                                                .ToInt();
                                        strang.Data.PowerOptimizer.Data.Strings =
                                            verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.Optimizer
                                                .ModuleInParallel
                                                .ToInt();
                                        strang.Data.NumberInSeries /= strang.Data.PowerOptimizer.AnzahlModule;
                                        var productPo = new GetDbEntriesService()
                                            .GetDbEntry<ProductsPowerOptimizer>(verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang
                                            .Optimizer.PO_GUID, 
                                                verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang.Optimizer
                                                    .PO_Version);
                                        if (productPo == null)
                                        {
                                            Logger.Error("Warning: PowerOptimizer not found: " +
                                                         verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang
                                                             .Optimizer.PO_GUID + " Version " +
                                                         verschaltungTypeTeilAnlageWechselRichterMppTrackerStrang
                                                             .Optimizer.PO_Version);
                                            result = false;
                                        }
                                        else
                                            strang.Data.PowerOptimizer.ProductPowerOptimizer = productPo;
                                    }
                                    else
                                        strang.Data.PowerOptimizer.ProductPowerOptimizer = null;
                                }

                                id++;
                            }
                        else
                        {
                            var strang1 = mppTrackerConfiguration.Data.Strings.AddStrangAndNr(
                                mppTrackerConfiguration.MppTrackerId,
                                wrTemp.Data.InverterConfigurationGuid, mStringFieldId, id,
                                wrTemp.WithPowerOptimizerProduct);
                            strang1.Data.Strings = 0;
                            strang1.Data.NumberInSeries = 0;
                        }
                    }

                    // Identical strings are combined only in the parallel case; series strings
                    // keep one entry per SubStrang.
                    if (!mppTrackerConfiguration.Data.Strings.StringsInSeries)
                        mppTrackerConfiguration.Data.Strings.GleicheStraengeZusammenfassen();
                }

                // Nummer may join several tracker numbers with '+', and each is stored zero-based,
                // so "1+2" gives 0 and 1. An empty Nummer falls back to the count of trackers
                // already added: the first tracker gives "0" and then -1.
                string mppTag = verschaltungTypeTeilAnlageWechselRichterMppTracker.AllgDaten.Nummer;
                mppTag = mppTag.IsEmpty() ? wrTemp.Data.ListOfMppTrackers.Count.ToString() : mppTag;
                string[] mppStrings = mppTag.Split('+');
                foreach (string str in mppStrings)
                    mppTrackerConfiguration.Data.RelatedMpps.Add(str.ToInt() - 1);
                wrTemp.Data.ListOfMppTrackers.Add(mppTrackerConfiguration);
                // The first string's area joins the inverter's connected areas unless it is
                // Guid.Empty, which is what a tracker without Strang resolves to.
                if (mppTrackerConfiguration.Data.Strings.Count > 0 &&
                    mppTrackerConfiguration.Data.Strings[0].Data.ModuleAreaID != Guid.Empty)
                    wrTemp.AddConnectedModulAreaID(mppTrackerConfiguration.Data.Strings[0].Data.ModuleAreaID);
                mpptN++;
            }

            // The optimizer company becomes the company of the first optimizer in the inverter, or
            // CompanyZalbeRa when none is found.
            if (wrTemp.WithPowerOptimizerProduct)
            {
                PowerOptimizer powerOptimizer = wrTemp.GetFirstPOInWR();
                wrTemp.Data.PowerOptimizerCompany = powerOptimizer != null
                    ? powerOptimizer.ProductPowerOptimizer.CompanyId
                    : DefaultGuids.CompanyZalbeRa;
            }

            // AdaptMPPs runs once all trackers exist, and the resulting parallel list is then
            // handed to the inverter wrapper.
            wrTemp.AdaptMPPs();
            wrTemp.Data.Inverter.ParallelEntry = wrTemp.ParallelList;
            return result;
        }

        /// <summary>
        /// Resets the cable values, then reads total-plant cable losses from the wiring XML,
        /// loading it from the default path when it is not cached. Without the file or that
        /// section, the values stay 0 and false.
        /// </summary>
        public void Convert3DDataToCableModel()
        {
            _visu3DModel.Data.CableLossesAbsolute = 0;
            _visu3DModel.Data.CableLossesRelative = 0;
            _visu3DModel.Data.HasCompleteCables = false;
            _visu3DModel.Data.HasMountedSystems = false;

            if (_modulverschaltung == null)
                _modulverschaltung =
                    ReadXml<Modulverschaltung_PVSol>(ProgramManagement.ProgramManagement.Paths
                        .Visu3DModul_VerschaltungPath);

            if (_modulverschaltung?.Verschaltung?.KabelverlusteGesamtAnlage == null)
                return;

            var klvGesamtAnlage = _modulverschaltung.Verschaltung.KabelverlusteGesamtAnlage;
            _visu3DModel.Data.CableLossesAbsolute = klvGesamtAnlage.AbsoluteKabelVerluste.ToDouble();
            _visu3DModel.Data.CableLossesRelative = klvGesamtAnlage.RelativeKabelVerluste.ToDouble();
            _visu3DModel.Data.HasCompleteCables = klvGesamtAnlage.KabelVollstaendig.ToBool();
            _visu3DModel.Data.HasMountedSystems = klvGesamtAnlage.AufgestVorh.ToBool();
        }

        /// <summary>
        /// Only switches off per-area module losses in the generator data; no loss values are
        /// removed.
        /// </summary>
        private void RemoveIniLossesUnconfiguredModules()
        {
            ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = false;
        }

        /// <summary>
        /// Deserializes a file into T with XmlSerializer. A missing file returns null for the
        /// reference types used here, and malformed XML lets the serializer's exception through.
        /// Convert.ChangeType returns the deserialized object unchanged because it already has type
        /// T.
        /// </summary>
        public static T ReadXml<T>(string path)
        {
            if (!File.Exists(path))
                return (T)Convert.ChangeType(null, typeof(T));
            using (TextReader textReader = new StreamReader(path))
                return (T)Convert.ChangeType(new XmlSerializer(typeof(T)).Deserialize(textReader), typeof(T));
        }

        /// <summary>
        /// Serializes data as T into the file, creating or overwriting it.
        /// </summary>
        private static void WriteXml<T>(
          object data,
          string path)
        {
            using (TextWriter textWriter = (TextWriter)new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(textWriter, data);
        }

        /// <summary>
        /// Marks shading as not done: sets the three shading flags in the project data XML to "0",
        /// writes the XML back and deletes both binary shading files. When the XML is missing, a
        /// new document holding only these flags is written. File.Delete does nothing for an absent
        /// file in an existing directory.
        /// </summary>
        public void RemoveShadingData(Visual3DModel visu3DModel)
        {
            var projektDatenXml = File.Exists(ProgramManagement.ProgramManagement.Paths
                .Visu3DProjDatenPath)
                ? ReadXml<ProjektDaten_XML>(ProgramManagement.ProgramManagement.Paths
                    .Visu3DProjDatenPath)
                : new ProjektDaten_XML();
            if (projektDatenXml.Abschattung == null)
                projektDatenXml.Abschattung = new ProjektDaten_XMLAbschattung();
            projektDatenXml.Abschattung.SimDurchgefuehrt = "0";
            projektDatenXml.Abschattung.DirektAbschVorhanden = "0";
            projektDatenXml.Abschattung.HorizontVorhanden = "0";
            WriteXml<ProjektDaten_XML>(projektDatenXml,
                ProgramManagement.ProgramManagement.Paths.Visu3DProjDatenPath);
            File.Delete(ProgramManagement.ProgramManagement.Paths.Visu3DAbschGradeDirPath);
            File.Delete(ProgramManagement.ProgramManagement.Paths.Visu3DAbschGradeDiffPath);
            visu3DModel.Data.IsShadingMissing = true;
        }

        /// <summary>
        /// After refreshing the 3D view we check whether the changes that occurred are consistent.
        /// The check is carried out by comparing the serial connection of modules in the 3D file with the data already transferred to the project.
        /// If the serial connection cannot be mapped 1:1, then existing shadowing datasets are deleted.
        /// </summary>
        public void CompleteShadingSimDataAfterLoad()
        {
            if (_modulverschaltung == null)
            {
                _modulverschaltung = ReadXml<Modulverschaltung_PVSol>(ProgramManagement.ProgramManagement.Paths.Visu3DModul_VerschaltungPath);
            }

            // Without wiring, the method logs and leaves the current shading model unchanged.
            if (_modulverschaltung == null)
            {
                IAlsavexLogger logger2 = AlsavexLoggingConfiguration.GetLogger<Visual3DXmlReader>();
                logger2.Info("Warning: no modulverschaltung_pvsol.xml found!");
                return;
            }

            if (_modulverschaltung.Verschaltung == null)
            {
                IAlsavexLogger logger2 = AlsavexLoggingConfiguration.GetLogger<Visual3DXmlReader>();
                logger2.Info("Warning: no verschaltung part in modulverschaltung_pvsol.xml found!");
                return;
            }

            // Group counts must match before positions can be paired. On a mismatch the saved
            // shading files are discarded and the shading model is left as it is.
            if (_modulverschaltung.Verschaltung.TeilAnlage.Count() !=
                ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen.Count)
            {
                this.RemoveShadingData(_visu3DModel);
                return;
            }

            ProjectController.ProjectModel.Visual3DModel.Data.Visual3DShadingModel =
                new Visual3DShadingModel();
            int mIdMapper = 0;
            for (int way = 0; way < _modulverschaltung.Verschaltung.TeilAnlage.Count(); way++)
            {
                VerschaltungTypeTeilAnlage verschaltungTypeTeilAnlage =
                    _modulverschaltung.Verschaltung.TeilAnlage[
                        way];
                WRVerschaltung localModel =
                    ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen
                        [way];
                int val3 = 0;
                foreach (WrModel localModelInvSys in localModel)
                {
                    val3 += localModelInvSys.Data.Quantity;
                }

                // Example: models A (Quantity 2) and B (Quantity 1) match three XML inverters. Any
                // other total skips this group and does not advance mIdMapper.
                if (val3 == verschaltungTypeTeilAnlage.WechselRichter.Count())
                {
                    Visual3DShadingConfigurationInverterSystemModel invSys = ProjectController.ProjectModel
                        .Visual3DModel.Data.Visual3DShadingModel.NewInverterSystem();
                    invSys.Data.ConnectedModelInvSys = localModel;
                    int j = 0;
                    int numOfSameInv = 0;

                    // j walks the models, and numOfSameInv counts the XML inverters already
                    // assigned to model j. Continuing the example, inverters 0 and 1 go to A with
                    // index mIdMapper + 0, inverter 2 goes to B with mIdMapper + 1, and j ends at
                    // 2.
                    for (int y = 0; y < verschaltungTypeTeilAnlage.WechselRichter.Count(); y++)
                    {
                        VerschaltungTypeTeilAnlageWechselRichter verschaltungTypeTeilAnlageWechselRichter =
                            verschaltungTypeTeilAnlage.WechselRichter[y];
                        Visual3DShadingConfigurationInverterModel visual3DShadingConfigurationInverterModel =
                            invSys.NewInverter();
                        visual3DShadingConfigurationInverterModel.Data.ConnectedModelInv = localModel[j];
                        ProjectController.ProjectModel.Visual3DModel.Data.Visual3DShadingModel.SetWrIndexMapper(
                            mIdMapper + j);
                        numOfSameInv++;
                        var localModelMppTrackers = localModel[j].Data;
                        if (localModel[j].Data.Quantity == numOfSameInv)
                        {
                            j++;
                            numOfSameInv = 0;
                        }

                        // Tracker u of the XML inverter is paired with tracker u of its model, so
                        // the model must hold at least as many trackers as the XML lists.
                        for (int u = 0; u < verschaltungTypeTeilAnlageWechselRichter.MPP_Tracker.Count(); u++)
                        {
                            VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker
                                verschaltungTypeTeilAnlageWechselRichterMppTracker =
                                    verschaltungTypeTeilAnlageWechselRichter.MPP_Tracker[u];

                            Visual3DShadingConfigurationMPPModel visual3DShadingConfigurationMppModel =
                                visual3DShadingConfigurationInverterModel.NewMPP();
                            SetShadingRates(verschaltungTypeTeilAnlageWechselRichterMppTracker,
                                visual3DShadingConfigurationMppModel,
                                localModelMppTrackers.ListOfMppTrackers[u].Data.Strings);
                        }
                    }

                    // mIdMapper advances by the number of models in the group, which gives the
                    // next group's first index.
                    mIdMapper += j;
                }
            }
        }

        /// <summary>
        /// Fills one MPP shading entry with per-string lists of shading-array module indices and
        /// their area IDs. Nothing is added when the tracker has no Strang.
        /// </summary>
        private void SetShadingRates(VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker subStrangModel,
            Visual3DShadingConfigurationMPPModel mppModel, StringConfigurations localModelStrs)
        {
            if (subStrangModel.Strang != null)
            {
                // All strings in series: one string per Strang and one substring per SubStrang
                // with modules. Each substring uses its SubStrang's GUID, which must parse as a
                // GUID.
                if (subStrangModel.AlleStraengeInReihe != null &&
                    subStrangModel.AlleStraengeInReihe.Equals("1"))
                {
                    foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang strang in
                             subStrangModel.Strang)
                    {
                        Visual3DShadingConfigurationStringModel strangModel = mppModel.NewStr();

                        foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang
                                 verschaltungTypeTeilAnlageWechselRichterMppTrackerStrangSubStrang in
                                 strang.SubStrang)
                        {
                            if (verschaltungTypeTeilAnlageWechselRichterMppTrackerStrangSubStrang.Modul != null)
                            {
                                Visual3DShadingConfigurationSubstringModel subStrangModelEntry =
                                    new Visual3DShadingConfigurationSubstringModel();

                                foreach (ModulType modulType in
                                         verschaltungTypeTeilAnlageWechselRichterMppTrackerStrangSubStrang
                                             .Modul)
                                {
                                    subStrangModelEntry.Data.PVModuleIndices.Add(
                                        modulType.AbschGrad.Index_SchattenArray.ToInt());
                                    // The area ID is written once per module with the same value,
                                    // so an empty module list leaves it unset.
                                    subStrangModelEntry.Data.ModuleAreaId = new Guid(
                                        verschaltungTypeTeilAnlageWechselRichterMppTrackerStrangSubStrang
                                            .AllgDaten.GUID_XML);
                                }

                                strangModel.Data.Substrings.Add(subStrangModelEntry);
                            }
                        }
                    }
                }
                else
                {
                    // The counter grows for every Strang, with or without modules, so it equals
                    // the current Strang's position.
                    int numOfSubStringsMissing = 0;

                    foreach (VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang strang in subStrangModel.Strang)
                    {
                        // The string entry is created before the module check, so a Strang without
                        // modules still leaves an empty string in the MPP entry.
                        Visual3DShadingConfigurationStringModel strangModel = mppModel.NewStr();
                        if (strang.Modul == null)
                        {
                            numOfSubStringsMissing++;
                            continue;
                        }

                        Visual3DShadingConfigurationSubstringModel subStrangModelEntry = new Visual3DShadingConfigurationSubstringModel();

                        foreach (ModulType modulType in strang.Modul)
                        {
                            subStrangModelEntry.Data.PVModuleIndices.Add(modulType.AbschGrad.Index_SchattenArray.ToInt());
                            var isGuid = Guid.TryParse(strang.AllgDaten.GUID_XML, out Guid localModelStrId);

                            // A missing or empty Strang GUID falls back to the project string at
                            // the same position, or to the first project string when the project
                            // has fewer. For the third Strang with two project strings, that is
                            // string 0.
                            if (!isGuid || localModelStrId.Equals(Guid.Empty))
                            {
                                if (localModelStrs.Count > numOfSubStringsMissing && numOfSubStringsMissing != -1)
                                    localModelStrId = localModelStrs[numOfSubStringsMissing].Data.ModuleAreaID;
                                else
                                    localModelStrId = localModelStrs[0].Data.ModuleAreaID;                                    
                            }
                            
                            subStrangModelEntry.Data.ModuleAreaId = localModelStrId;
                        }

                        strangModel.Data.Substrings.Add(subStrangModelEntry);
                        numOfSubStringsMissing++;
                    }
                }
            }
        }

        #region Horizonmessung

        /// <summary>
        /// Clears the project's 3D horizon points and reloads them from the temporary horizon file
        /// if present, otherwise from the basic horizon file. With neither file, the horizon stays
        /// empty.
        /// </summary>
        public static void HorizonFromVisu3D()
        {
            //Hand Measured Horizon: Basic Horizon also is „hand measured“ - „HBasicMount.dat“;
            //Depending on the project status data is imported either from the "hand measured" or from the automatic "pre-calculated" horizon.
            try
            {
                ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints.Clear();
                if (File.Exists(ProgramManagement.ProgramManagement.Paths.Visu3DTempHorizonDataPath))
                {
                    ReadHorizonFile(ProgramManagement.ProgramManagement.Paths.Visu3DTempHorizonDataPath,
                        ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data
                            .HorizonPoints);
                }
                else if (File.Exists(ProgramManagement.ProgramManagement.Paths.Visu3DBasicHorizonDataPath))
                {
                    ReadHorizonFile(ProgramManagement.ProgramManagement.Paths.Visu3DBasicHorizonDataPath,
                        ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data
                            .HorizonPoints);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads lines of the form "key value", separated by one space and parsed with the
        /// invariant culture, so "90 12.5" adds key 90 with value 12.5. The first value for a key
        /// wins and repeats are logged. A blank line or a doubled space leaves an empty field, and
        /// Convert then throws FormatException.
        /// </summary>
        private static void ReadHorizonFile(string path, IDictionary<int, double> horPoints)
        {
            using (StreamReader stream = new StreamReader(path))
            {
                string line;
                do
                {
                    line = stream.ReadLine();
                    if (line == null) return;

                    var splitArray = line.Split(new [] {' '});
                    var key = Convert.ToInt32(splitArray[0], CultureInfo.InvariantCulture);
                    var value = Convert.ToDouble(splitArray[1], CultureInfo.InvariantCulture);
                    if (!horPoints.ContainsKey(key))
                    {
                        horPoints.Add(key, value);
                    }
                    else
                    {
                        IAlsavexLogger logger2 = AlsavexLoggingConfiguration.GetLogger<Visual3DXmlReader>();
                        logger2.Error($"KeyValuePair({key:D},{value:F},{path}) already exists!");
                    }
                } while (line != null);
            }
        }

        #endregion Horizonmessung
    }
}
