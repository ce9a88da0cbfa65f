/*
 * Rebuilds a PV generator's module areas and loss settings from the deserialized project XML. Load
 * empties the area list and creates one area per XML module field. It then fills in roof geometry
 * from separate roof files and loads each area through LoadModuleArea, which also looks up the
 * module and power optimizer in the product database. Last, it sets the generator-level losses.
 * The static product lookup service is created at the start of each Load call and is used by
 * LoadModuleArea, so area loading only works once Load has set it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using QuareTix.Common;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadPvGeneratorModel
    {
        /// <summary>
        /// Set again at the start of every Load call and used by LoadModuleArea for the module and
        /// power optimizer lookups; the field is static, so it is shared by all calls.
        /// </summary>
        private static GetDbEntriesService sGetDbEntriesService;
        private static readonly IAlsavexLogger sLogger = AlsavexLoggingConfiguration.GetLogger<LoadPvGeneratorModel>();

        /// <summary>
        /// Returns false if any module area's product lookup failed. The areas that loaded are kept
        /// either way.
        /// </summary>
        internal static bool Load(PvGeneratorModel pvGeneratorModel, bool is3D, PVDataModulfelder[] pvDataModulfeldersXml, PVDataPVModule2 pvModule2, int programVersion)
        {
            sGetDbEntriesService = new GetDbEntriesService();

            ModuleAreaList areaList = pvGeneratorModel.Data.ModuleAreaList;
            // The list is emptied first, so the area count afterwards matches the XML rather than
            // any earlier content of the model.
            areaList.Clear();

            // A 3D project with no module fields keeps an empty area list and skips roof loading.
            // Only the generator-level losses are applied, and the call counts as successful.
            if (is3D && pvDataModulfeldersXml.Length == 0)
            {
                SetPvModuleLosses(pvModule2, pvGeneratorModel);
                return true;
            }

            // The list was just cleared, so this grows it until it has at least as many areas as
            // the XML has module fields; the loop below depends on that to index the XML array by
            // area position.
            while (areaList.Count < pvDataModulfeldersXml.Length)
            {
                areaList.NewArea();
            }

            // Roof files are assigned by area index, so this call has to come after the areas
            // exist; a file whose index has no area is ignored.
            LoadRoofDataFromSingleFiles(pvGeneratorModel.Data, ProgramManagement.ProgramManagement.General.RoofXmlFiles);

            bool loadSuccessful = true;
            for (int i = 0; i < areaList.Count; i++)
            {
                // The compound &= evaluates LoadModuleArea on every pass, so a failed area does
                // not stop the remaining areas from loading; the result is false if any single
                // area failed.
                loadSuccessful &= LoadModuleArea(pvDataModulfeldersXml[i], areaList[i], programVersion);
            }

            areaList.CorrectList();

            // Runs after the areas are loaded because, when the XML has no generator-level loss
            // block, the generator losses are derived from the areas' own loss models.
            SetPvModuleLosses(pvModule2, pvGeneratorModel);

            return loadSuccessful;
        }

        /// <summary>
        /// When pvModule2 is present, the per-area flag and the generator losses come from the XML.
        /// When it is absent, both are derived from the loaded areas.
        /// </summary>
        private static void SetPvModuleLosses(PVDataPVModule2 pvModule2, PvGeneratorModel pvGeneratorModel)
        {
            if (pvModule2 == null)
            {
                // With no areas there is nothing to compare, so the flag and the generator losses
                // keep their current values.
                if (pvGeneratorModel.Data.ModuleAreaList.Count != 0)
                {
                    // If every area has the same losses, the first area's model is copied to the
                    // generator and per-area losses are turned off. Otherwise per-area losses are
                    // turned on and the generator model is left as it is.
                    bool allAreEqual = pvGeneratorModel.AllPvModuleLossesAreEqual();
                    pvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = !allAreEqual;

                    if (allAreEqual)
                    {
                        pvGeneratorModel.Data.PvModuleLossesModel = pvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleLossesModel.Copy();
                    }
                }

                return;
            }

            // A null VerlusteSimulation leaves the generator loss model unchanged but still sets
            // the flag.
            pvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = pvModule2.VerlusteEinzelnDefinieren;
            LoadPvModuleLossesModel(pvGeneratorModel.Data.PvModuleLossesModel, pvModule2.VerlusteSimulation);
        }

        /// <summary>
        /// File names pick the target area. "roof2D" goes to area 0 and "roof2D3" goes to area 3.
        /// If the suffix is not a number, TryParse leaves the index at 0, so that file also goes to
        /// area 0.
        /// </summary>
        private static void LoadRoofDataFromSingleFiles(PvGeneratorModelData pvGeneratorModelData, IEnumerable<string> roofDataSingleFilePaths)
        {
            foreach (string singleFilePath in roofDataSingleFilePaths)
            {
                string xmlString = XmlHelper.ReadXML(singleFilePath);

                // The XML text is encoded again as UTF-8 bytes so that XmlSerializer can read it
                // from a stream.
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Roof2D));
                    string filename = Path.GetFileNameWithoutExtension(singleFilePath);

                    int areaIndex = 0;
                    if (filename != "roof2D")
                    {
                        string indexString = filename.Replace("roof2D", "");
                        int.TryParse(indexString, out areaIndex);
                    }

                    // Files for areas that do not exist are skipped without deserializing. A later
                    // file with the same index replaces the earlier roof data.
                    if (areaIndex < pvGeneratorModelData.ModuleAreaList.Count)
                    {
                        // The "as" cast gives null if the deserialized object is not a Roof2D.
                        pvGeneratorModelData.ModuleAreaList[areaIndex].Data.Roof2DModel.Data = xmlSerializer.Deserialize(ms) as Roof2D;
                    }
                }
            }
        }

        /// <summary>
        /// Copies one XML module field into an area model. Returns false, leaving the area partly
        /// filled, when the module or its power optimizer cannot be found in the product database.
        /// </summary>
        private static bool LoadModuleArea(PVDataModulfelder pvModulfelderXml, ModuleAreaModel moduleAreaModel, int programVersion)
        {
            moduleAreaModel.Data.Name = pvModulfelderXml.Modulname;
            // The Guid constructor throws on an ID string that is malformed, and that exception
            // propagates out of Load.
            moduleAreaModel.Data.Id = new Guid(pvModulfelderXml.ModulfeldID);

            LoadWerteTyp.Load(moduleAreaModel.Data.EinbausituationDirekteEingabe, pvModulfelderXml.Einbausituation);

            // The stored integer is cast directly to the enum, with no range check.
            moduleAreaModel.Data.PvSystemDesignType = (PvSystemDesignType)pvModulfelderXml.Generatorauslegung;

            LoadWerteTyp.Load(moduleAreaModel.Data.RatioPVToConsumption, pvModulfelderXml.SolareDeckungsrate);
            LoadWerteTyp.Load(moduleAreaModel.Data.GewuenschteGeneratorleistung, pvModulfelderXml.GewuenschteGeneratorleistung);

            PVDataModulfelderPVTracking pVTracking = pvModulfelderXml.PVTracking;
            // Without a tracking block, the area keeps its existing tracking settings.
            if (pVTracking != null)
            {
                LoadWerteTyp.Load(moduleAreaModel.Data.PvTrackingModel.Data.KindOfTracking, pVTracking.KindOfTracking);
                moduleAreaModel.Data.PvTrackingModel.Data.Backtracking.Value = pVTracking.Backtracking;
                LoadWerteTyp.Load(moduleAreaModel.Data.PvTrackingModel.Data.GroundUtilization, pVTracking.GroundUtilization);
                LoadWerteTyp.Load(moduleAreaModel.Data.PvTrackingModel.Data.RotationLimitOne, pVTracking.RotationLimitOne);
                LoadWerteTyp.Load(moduleAreaModel.Data.PvTrackingModel.Data.RotationLimitTwo, pVTracking.RotationLimitTwo);
            }

            // Runs whether or not tracking data was present, so it also sees the current tracking
            // values of areas that were not changed here.
            moduleAreaModel.CaptionTauschBeiNachfuehrung();

            PVDataModulfelderVerluste pvVerluste = pvModulfelderXml.Verluste;
            if (pvVerluste != null)
            {
                #region Verschattung

                // A plain shading percentage takes priority. The horizon object is read only when
                // no direct percentage is stored.
                if (pvVerluste.Verschattung != null)
                {
                    LoadWerteTyp.Load(moduleAreaModel.Data.ShadingModel.Data.ShadingInPercent, pvVerluste.Verschattung);
                }
                else if (pvVerluste.VerschattungsObjekt != null)
                {
                    PVDataModulfelderVerlusteVerschattungsObjekt pVDataModulfelderVerlusteVerschattungsObjekt = pvVerluste.VerschattungsObjekt;
                    moduleAreaModel.Data.ShadingModel.Data.IsHorizonShading = pVDataModulfelderVerlusteVerschattungsObjekt.IsHorizon;
                    // Any earlier horizon points are dropped. Dictionary.Add throws if two points
                    // share the same Ausrichtung.
                    moduleAreaModel.Data.ShadingModel.Data.HorizonPoints = new Dictionary<int, double>();

                    if (pVDataModulfelderVerlusteVerschattungsObjekt.HorizontPunkte != null)
                    {
                        foreach (PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte punkte in pVDataModulfelderVerlusteVerschattungsObjekt.HorizontPunkte)
                        {
                            moduleAreaModel.Data.ShadingModel.Data.HorizonPoints.Add(punkte.Ausrichtung, punkte.Hoehenwinkel);
                        }
                    }

                    LoadWerteTyp.Load(moduleAreaModel.Data.ShadingModel.Data.ShadingInPercent, pVDataModulfelderVerlusteVerschattungsObjekt.ProzentualeVerschattung);

                    // Longitude is read only when latitude is present; the two are treated as a
                    // pair.
                    if (pVDataModulfelderVerlusteVerschattungsObjekt.LatitudeOfHorizonLocation != null)
                    {
                        LoadWerteTyp.Load(moduleAreaModel.Data.ShadingModel.Data.LatitudeOfHorizonLocation, pVDataModulfelderVerlusteVerschattungsObjekt.LatitudeOfHorizonLocation);
                        LoadWerteTyp.Load(moduleAreaModel.Data.ShadingModel.Data.LongitudeOfHorizonLocation, pVDataModulfelderVerlusteVerschattungsObjekt.LongitudeOfHorizonLocation);
                    }
                }

                #endregion

                // Runs whenever the loss block exists; a null VerlusteSimulation leaves the area's
                // loss model unchanged.
                LoadPvModuleLossesModel(moduleAreaModel.Data.PvModuleLossesModel, pvVerluste.VerlusteSimulation);

                #region Mpdulrogradationsverlust

                moduleAreaModel.Data.PvModuleDegradationModel.Data.TypeOfDegradation = (ModuleDegradation)pvVerluste.ModuldegradationsArt;
                LoadWerteTyp.Load(moduleAreaModel.Data.PvModuleDegradationModel.Data.LastYear, pvVerluste.Jahr1);
                LoadWerteTyp.Load(moduleAreaModel.Data.PvModuleDegradationModel.Data.FirstYear, pvVerluste.Jahr2);
                LoadWerteTyp.Load(moduleAreaModel.Data.PvModuleDegradationModel.Data.LastValue, pvVerluste.Verlust1);
                LoadWerteTyp.Load(moduleAreaModel.Data.PvModuleDegradationModel.Data.FirstValue, pvVerluste.Verlust2);

                // Years and losses are paired by position. Example: years [5, 10, 15] with losses
                // [0.9, 0.8] give the points (5, 0.9) and (10, 0.8), and year 15 is dropped. Extra
                // loss values beyond the number of years are ignored.
                if (pvVerluste.DegradationFurtherPointsJahre != null && pvVerluste.DegradationFurtherPointsVerluste != null)
                {
                    moduleAreaModel.Data.PvModuleDegradationModel.Data.LinearPoints.Clear();

                    int counter = 0;
                    foreach (int yearValue in pvVerluste.DegradationFurtherPointsJahre)
                    {
                        if (counter < pvVerluste.DegradationFurtherPointsVerluste.Length)
                        {
                            moduleAreaModel.Data.PvModuleDegradationModel.Data.LinearPoints.Add(yearValue, pvVerluste.DegradationFurtherPointsVerluste[counter]);
                        }
                        counter++;
                    }
                }
                else if (moduleAreaModel.Data.PvModuleDegradationModel.Data.TypeOfDegradation == ModuleDegradation.Linear)
                {
                    // With no further points stored, a linear degradation gets one point built
                    // from the values loaded just above.
                    moduleAreaModel.Data.PvModuleDegradationModel.Data.LinearPoints.Clear();
                    moduleAreaModel.Data.PvModuleDegradationModel.Data.LinearPoints.Add(moduleAreaModel.Data.PvModuleDegradationModel.Data.LastYear.Value,
                                                                                        moduleAreaModel.Data.PvModuleDegradationModel.Data.LastValue.Value);
                }

                #endregion
            }

            moduleAreaModel.Data.IsWarning = pvModulfelderXml.IsWarning;

            // Einstellungen
            LoadWerteTyp.Load(moduleAreaModel.Data.ModulanzahlDirekteEingabe, pvModulfelderXml.Modulanzahl);
            LoadWerteTyp.Load(moduleAreaModel.Data.ModulausrichtungDirekteEingabe, pvModulfelderXml.Modulausrichtung);
            // The tilt is converted to an integer before it is stored.
            moduleAreaModel.Data.ModulneigungDirekteEingabe.Value = pvModulfelderXml.Modulneigung.Value.ToInt();
            moduleAreaModel.Data.HasPhotoplan = pvModulfelderXml.HasPhotoPlan;

            // In Versionen vor 6 wurde leider versäumt HasPhotoplan zu setzen, siehe #25153
            if (programVersion < 6)
            {
                // Lade die Photoplan-jobini um zu prüfen ob Photoplan möglich
                PhotoPlanModel ppm = new PhotoPlanModel(moduleAreaModel, ProgramManagement.ProgramManagement.Paths.PhotoplanDir, ProgramManagement.ProgramManagement.Paths.StartUpDir);
                // For projects saved with program version below 6, the stored flag is replaced by
                // a check for the Photoplan job ini file on disk.
                moduleAreaModel.Data.HasPhotoplan = File.Exists(ppm.JobIniPath);
            }

            // Modul
            string productVersion = null;
            // With no stored version, the lookup is made with a null version.
            if (pvModulfelderXml.ModulVersion != null)
            {
                productVersion = pvModulfelderXml.ModulVersion.Value;
            }

            ProductsPVModule module = sGetDbEntriesService.GetDbEntry<ProductsPVModule>(pvModulfelderXml.ModulID, productVersion);
            // A missing module stops this area here, so bifaciality and the module assignment
            // below are not applied.
            if (module == null)
            {
                sLogger.Error("Productdata not found. Document contains productId " + pvModulfelderXml.ModulID + ", version" + productVersion);

                return false;
            }

            // Lädt den Optimierer aus der Datenbank, falls er noch nicht geladen ist und Id und Version bekannt sind
            if (module.PowerOptimizer == null && module.PowerOptimizerId.HasValue)
            {
                // The optimizer is fetched only when the module does not already have one and both
                // its ID and version are known. An ID without a version leaves PowerOptimizer null
                // and loading goes on.
                if (module.PowerOptimizerVersion.HasValue)
                {
                    module.PowerOptimizer = sGetDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(module.PowerOptimizerId.Value, module.PowerOptimizerVersion.Value);

                    if (module.PowerOptimizer == null)
                    {
                        sLogger.Error($"Productdata not found. Document contains PowerOptimizerId {module.PowerOptimizerId}, version {module.PowerOptimizerVersion}");
                        return false;
                    }
                }
            }

            // Assigned only after the optimizer has been resolved. It must come before the
            // bifaciality block, which reads the module's width and height.
            moduleAreaModel.Data.PvModuleModel.Data = module;

            // Bifaciality
            PVDataModulfelderBifaciality pVDataModulfelderBifaciality = pvModulfelderXml.Bifaciality;
            if (pVDataModulfelderBifaciality != null)
            {
                moduleAreaModel.Data.BifacialityModel.Data.BacksideIrradianceModel = pVDataModulfelderBifaciality.BacksideIrradianceModel.Value;
                LoadWerteTyp.Load(moduleAreaModel.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure, pVDataModulfelderBifaciality.HeightFromGroundOfMountingStructure);
                LoadWerteTyp.Load(moduleAreaModel.Data.BifacialityModel.Data.RowDistanceOfMountingStructure, pVDataModulfelderBifaciality.RowDistanceOfMountingStructure);
                LoadWerteTyp.Load(moduleAreaModel.Data.BifacialityModel.Data.ShadingByMountingStructure, pVDataModulfelderBifaciality.ShadingByMountingStructure);
                LoadWerteTyp.Load(moduleAreaModel.Data.BifacialityModel.Data.WidthOfMountingStructure, pVDataModulfelderBifaciality.WidthOfMountingStructure);

                // The backside model is compared as a string with the name of the enum value None.
                // The module counts are worked out only when a backside irradiance model is
                // active.
                if (!moduleAreaModel.Data.BifacialityModel.Data.BacksideIrradianceModel.Equals(BravoMex.Simulation.Core.MeteoBacksideIrradianceModelType.None.ToString()))
                {
                    moduleAreaModel.Data.BifacialityModel.SetNrOfModulesAfterLoad(moduleAreaModel.Data.PvModuleModel.BreiteInMetern(), moduleAreaModel.Data.PvModuleModel.HoeheInMetern());
                }
            }

            return true;
        }

        /// <summary>
        /// A null source leaves the target model untouched. Otherwise the yearly values, fresh
        /// 12-month arrays, diode losses and mismatch losses are all overwritten.
        /// </summary>
        private static void LoadPvModuleLossesModel(PvModuleLossesModel pvModuleLossesModel, VerlusteSimulationType verlusteSimulationType)
        {
            if (verlusteSimulationType == null)
            {
                return;
            }

            pvModuleLossesModel.Data.HasAlbedoMonthlyValues = verlusteSimulationType.HatAlbedoMonatswerte;
            LoadWerteTyp.Load(pvModuleLossesModel.Data.AlbedoYearlyValue, verlusteSimulationType.AlbedoJahreswert);
            // A new 12-element array replaces the old one; the source needs at least 12 monthly
            // albedo entries.
            pvModuleLossesModel.Data.AlbedoMonthlyValues = new double[12];
            for (int monthIndex = 0; monthIndex < 12; monthIndex++)
            {
                // Albedo is rounded to 3 decimals, as soiling below; for example, 0.2049 becomes
                // 0.205.
                pvModuleLossesModel.Data.AlbedoMonthlyValues[monthIndex] = Math.Round(verlusteSimulationType.AlbedoMonatswerte[monthIndex].Albedo.ToFloat(), 3);
            }

            pvModuleLossesModel.Data.HasSoilingMonthlyValues = verlusteSimulationType.HatVerschmutzungsMonatswerte;
            LoadWerteTyp.Load(pvModuleLossesModel.Data.SoilingYearlyValue, verlusteSimulationType.VerschmutzungJahreswert);
            pvModuleLossesModel.Data.SoilingMonthlyValues = new double[12];
            for (int monthIndex = 0; monthIndex < 12; monthIndex++)
            {
                // Rounded to 3 decimals with Math.Round's default rounding; for example, 0.01234
                // becomes 0.012.
                pvModuleLossesModel.Data.SoilingMonthlyValues[monthIndex] = Math.Round(verlusteSimulationType.VerschmutzungMonatswerte[monthIndex].Verschmutzung.ToFloat(), 3);
            }

            // Diode and manufacturer-mismatch losses are loaded last and are not affected by the
            // monthly flags.
            LoadWerteTyp.Load(pvModuleLossesModel.Data.DiodeLosses, verlusteSimulationType.VerlusteInDioden);
            LoadWerteTyp.Load(pvModuleLossesModel.Data.MismatchDueToManufacturerSorting, verlusteSimulationType.MismatchHersteller);
        }
    }
}
