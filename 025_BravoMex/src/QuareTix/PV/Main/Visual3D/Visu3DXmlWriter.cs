/*
 * Builds XML documents for a 3D visualization and writes each one to a fixed file path.
 * ModuleToVisu3D describes a single PV module by combining its geometry from
 * CreateModuleStandardDaten with its electrical data from GetZeichenObjektTypeModule.
 * VerschaltungToVisu3D fills a caller-supplied circuit XML as a tree: subsystem, then inverter
 * instance, then MPP tracker, then string, then module. It hands each tracker's strings to one of
 * three helpers, chosen by the polystring and series settings. ProjectDataToVisu3D merges current
 * project, location, grid and unit values into any existing project file. Every file is produced
 * through WriteXml.
 */
using QuareTix.Common;
using QuareTix.PV.Serialization1;
using QuareTix.PV.Serialization;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Vektor2DType = QuareTix.PV.Serialization.Vektor2DType;

namespace QuareTix.PV.Main.Visual3D
{
    /// <summary>
    /// Stateless helpers; the only shared state is the set of output paths in
    /// ProgramManagement.Paths.
    /// </summary>
    public static class Visu3DXmlWriter
    {
        /// <summary>
        /// Builds the module type key as the prefix plus the upper-cased Id in braces. Both the
        /// module export and every per-module entry in the circuit XML use this, so the two stay
        /// matched.
        /// </summary>
        public static string ConverterPvModuleGuid(ProductsPVModule productsPVModule)
        {
            return @"PVModuleType_{" + productsPVModule.Id.ToString().ToUpper() + @"}";
        }


        /// <summary>
        /// Get a obj with all doc for create 3d module 
        /// </summary>
        public static ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektModul GetZeichenObjektTypeModule(ProductsPVModule pvModule)
        {
            // Returns the electrical and type data only; the caller places it under a
            // reference-surface drawing object as the Modul choice.
            var modul = new ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektModul();

            modul.Modultyp_GUID_XML = ConverterPvModuleGuid(pvModule);
            modul.Modultyp_Version_XML = pvModule.Version.ToString();
            modul.Einbau = "2"; // Für Module immer parallel, die Serpentinenoption ist hinfällig

            // Divides by 1000 when the width is set, so 35 becomes "0.035". A width of 0 yields
            // the literal "2.0".
            modul.RahmenBreite = pvModule.WidthOfFrame != 0 ? (pvModule.WidthOfFrame / 1000d).ToInvString() : "2.0"; // Rahmenbreite, um ca. 1 bzw. 2 out of-range zu vermeiden

            modul.NennLeistung = pvModule.SpecifiedOutputPower.ToInvString();
            modul.MppSpannung = pvModule.MPP_Voltage.ToInvString();
            modul.MppStrom = pvModule.MPP_Current.ToInvString();
            modul.Hersteller = pvModule.Company.Name;
            modul.Gewicht = pvModule.Weight.ToInvString();



            // A result of -1 means the cell type was not found; ZellArt then falls back to "0".
            int cellTypeId = CellTypeHelper.GetCellTypesId(pvModule.CellType);

            modul.ZellArt = cellTypeId > -1 ? cellTypeId.ToString(CultureInfo.InvariantCulture) : "0";

            // A positive stored cell count always wins. Otherwise a default is picked by cell type
            // id; for example, id 6 with CellCount 0 gives "60". Ids outside 0 to 11, including
            // -1, leave AnzZellen unset.
            if (pvModule.CellCount > 0)
            {
                modul.AnzZellen = pvModule.CellCount.ToString();
            }
            else
            {
                switch (cellTypeId)
                {
                    case 0:
                        modul.AnzZellen = "72";
                        break;
                    case 1:
                        modul.AnzZellen = "156";
                        break;
                    case 2:
                        modul.AnzZellen = "132";
                        break;
                    case 3:
                        modul.AnzZellen = "72";
                        break;
                    case 4:
                        modul.AnzZellen = "144";
                        break;
                    case 5:
                        modul.AnzZellen = "72";
                        break;
                    case 6:
                        modul.AnzZellen = "60";
                        break;
                    case 7:
                        modul.AnzZellen = "72";
                        break;
                    case 8:
                        modul.AnzZellen = "72";
                        break;
                    case 9:
                        modul.AnzZellen = "66";
                        break;
                    case 10:
                        modul.AnzZellen = "54";
                        break;
                    case 11:
                        modul.AnzZellen = "132";
                        break;
                }
            }

            return modul;
        }


        /// <summary>
        /// Dimensions are divided by 1000 and oriented so the shorter side is BreiteR and the
        /// longer side is Hoehe. For example, Width 1700 and Height 1000 give BreiteR "1" and Hoehe
        /// "1.7". A depth of 0 or less falls back to "0.045".
        /// </summary>
        private static StandardDatenType CreateModuleStandardDaten(ProductsPVModule a)
        {
            var abmessungen = new AbmessungenType // Ebene 1 der Modulstandarddaten
            {
                BreiteR = (Math.Min(a.Width, a.Height) / 1000d).ToInvString(),
                TiefeR = a.DepthOfPanel > 0 ? (a.DepthOfPanel / 1000d).ToInvString() : "0.045"
            };

            // Level 2 reuses the level-1 width and depth strings and only adds the height, so both
            // levels always agree on those values.
            var abmessungen2 = new AbmessungenType // Ebene 2 der Modulstandarddaten
            {
                BreiteR = abmessungen.BreiteR,
                TiefeR = abmessungen.TiefeR,
                Hoehe = (Math.Max(a.Width, a.Height) / 1000d).ToInvString()
            };

            var zweifacheSkalierung = new ZweifacheSkalierungType
            {
                Ebene1 = abmessungen,
                Ebene2 = abmessungen2
            };

            // The handle point sits at the relative centre of the module face.
            var relativerHandlePunkt = new Vektor2DType
            {
                X = "0.5",
                Y = "0.5"
            };

            StandardDatenType standardDatenType = new StandardDatenType
            {
                Item = relativerHandlePunkt,
                ZweifacheSkalierung = zweifacheSkalierung,
                Bezeichnung = GetModuleBezeichnungForStandardDaten(a)
            };

            return standardDatenType;
        }

        //bezeichnung den 3d objekt
        public static string GetModuleBezeichnungForStandardDaten(ProductsPVModule pvModule)
        {
            // Yields text such as "Company / Name / 400Wp". The power is appended through plain
            // string concatenation, so it is formatted with the current culture rather than
            // through ToInvString.
            return pvModule.Company.Name + @" / " + pvModule.Name + @" / " +
                   pvModule.SpecifiedOutputPower + @"Wp";
        }


        /// <summary>
        /// Builds a one-object scene for a single module and writes it to the temporary module
        /// path, replacing any earlier file there.
        /// </summary>
        public static void ModuleToVisu3D(ProductsPVModule pvModule)
        {
            try
            {
                VerschDatenGesamt dataGesamt = new VerschDatenGesamt();
                VerschDatenGesamtSzene scene = new VerschDatenGesamtSzene();
                ZeichenObjektType zeichenObjektType = new ZeichenObjektType();
                ZeichenObjektTypeSpezifDaten zeichenObjektTypeSpezifDaten = new ZeichenObjektTypeSpezifDaten();
                ZeichenObjektTypeSpezifDatenBezugsFlaechenObjekt zeichenObjektBezugsFlaeche = new ZeichenObjektTypeSpezifDatenBezugsFlaechenObjekt();

                // Objects are linked by reference, so filling them after linking still reaches the
                // serialized tree.
                dataGesamt.Szene = scene;
                scene.ZeichenObjekt = new ZeichenObjektType[] { zeichenObjektType };
                zeichenObjektType.StandardDaten = CreateModuleStandardDaten(pvModule);
                zeichenObjektType.SpezifDaten = zeichenObjektTypeSpezifDaten;
                // ItemElementName is set in step with Item so the serializer writes the element
                // name that matches the object stored in Item.
                zeichenObjektTypeSpezifDaten.ItemElementName = ItemChoiceType2.BezugsFlaechenObjekt;
                zeichenObjektTypeSpezifDaten.Item = zeichenObjektBezugsFlaeche;
                zeichenObjektBezugsFlaeche.ItemElementName = ItemChoiceType1.Modul;
                zeichenObjektBezugsFlaeche.Item = GetZeichenObjektTypeModule(pvModule);

                // Any exception from building or writing is passed back to the caller.
                WriteXml<VerschDatenGesamt>(dataGesamt, ProgramManagement.Paths.Visu3DTempModulPath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static string GetInverterBezeichnung(ProductsPVInverter productsPVInverter)
        {
            return productsPVInverter.Company.Name + @" / " +
                   productsPVInverter.Name;
        }

        /// <summary>
        /// Sends a XML to the 3D graphicsEngine to create or update a Circuit
        /// </summary>
        public static bool VerschaltungToVisu3D(InputToVerschaltungDTO input)
        {
            // One TeilAnlage is created per entry of vsListe. countWR also drives the return
            // value.
            int countWR = input.vsListe.Count;

            int anz = input.areaList.Count;

            // Copies each area's name into ReferenzModul by index. ReferenzModul must therefore
            // have at least as many entries as areaList, in the same order.
            for (int i = 0; i < anz; i++)
            {
                input.xml.ReferenzModul[i].FlaechenBezeichnung = input.areaList[i].Data.Name;
            }

            input.xml.Verschaltung = new VerschaltungType { TeilAnlage = new VerschaltungTypeTeilAnlage[countWR] };

            for (int i = 0; i < countWR; i++)
            {
                WRVerschaltung verschaltung = input.vsListe[i];

                // sort by customer sorting of circuit
                if (verschaltung.GroupBy(x => x.CreateWrHashForSorting()).Count() < verschaltung.Count)
                {
                    var sortWrModels = verschaltung.OrderBy(anWr => anWr.CreateWrHashForSorting()).ToList();
                    verschaltung = new WRVerschaltung();
                    verschaltung.AddRange(sortWrModels);
                }

                input.xml.Verschaltung.TeilAnlage[i] = new VerschaltungTypeTeilAnlage { AllgDaten = new ElektrStrangType() };
                var teilAnlage = input.xml.Verschaltung.TeilAnlage[i];

                // Selects the areas this inverter group is connected to; their combined
                // Bezeichnung names the subsystem.
                var areas = input.areaList.AreaList(verschaltung.ConnectedModulAreaIDs);

                teilAnlage.AllgDaten.Bezeichnung_XML = areas.Bezeichnung;

                // Only non-plant inverters get an area GUID, taken from the first connected area.
                // This requires at least one connected area.
                if (!verschaltung.IsAnlagenWr)
                {
                    string areaId = areas[0].Data.Id.ToString().ToUpper();
                    teilAnlage.AllgDaten.GUID_XML = @"FeldIndStdType_{" + areaId + @"}";
                }

                // The boolean is written as "0" or "1". The same pattern is used for PolyString,
                // PowerOptimizer and AlleStraengeInReihe.
                teilAnlage.AllgDaten.Flag_IstAnlWR = Convert.ToInt32(verschaltung.IsAnlagenWr).ToInvString();
                // Sized by GesAnzahl, while the loop below writes one entry per unit of each
                // WrModel's Quantity. GesAnzahl must equal that total: a larger total overruns the
                // array, and a smaller one leaves null slots.
                teilAnlage.WechselRichter = new VerschaltungTypeTeilAnlageWechselRichter[verschaltung.GesAnzahl];

                int countWr = 0;

                foreach (WrModel wr in verschaltung)
                {
                    // A model with Quantity 3 produces three identical inverter entries and
                    // advances countWr by 3.
                    for (int count = 0; count < wr.Data.Quantity; count++)
                    {
                        ProductsPVInverter dbInverter = wr.Data.Inverter.Data.DbInverter;
                        teilAnlage.WechselRichter[countWr] = new VerschaltungTypeTeilAnlageWechselRichter { AllgDaten = new ElektrStrangType() };
                        var teilAnlageWr = teilAnlage.WechselRichter[countWr];

                        teilAnlageWr.PolyString = Convert.ToInt32(wr.WithPolyStringConnection).ToInvString();
                        teilAnlageWr.PowerOptimizer = Convert.ToInt32(wr.WithPowerOptimizerProduct).ToInvString();
                        teilAnlageWr.AllgDaten.Bezeichnung_XML = GetInverterBezeichnung(dbInverter);
                        // The inverter GUID is the plain Id string, without the prefix and braces
                        // used for module and area keys.
                        teilAnlageWr.AllgDaten.GUID_XML = dbInverter.Id.ToString();
                        teilAnlageWr.AllgDaten.Version_XML = dbInverter.Version.ToString();

                        teilAnlageWr.MPP_Tracker = new VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker[wr.Data.ListOfMppTrackers.Count];

                        for (int j = 0; j < wr.Data.ListOfMppTrackers.Count; j++)
                        {
                            var mppTracker = wr.Data.ListOfMppTrackers[j];

                            teilAnlageWr.MPP_Tracker[j] = new VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker { AllgDaten = new ElektrStrangType() };
                            var teilAnlMppTrack = teilAnlageWr.MPP_Tracker[j];
                            teilAnlMppTrack.AllgDaten.Nummer = mppTracker.BezugsText;

                            // A tracker whose minimum number in series is 0 keeps only its Nummer,
                            // and Strang stays null. countWr is unaffected because it advances
                            // outside this loop.
                            if (mppTracker.Data.Strings.GetMinNumbersInSeries(true) == 0) { continue; }
                            // Sized by the number of non-empty strings; the chosen helper fills
                            // these slots from index 0.
                            teilAnlMppTrack.Strang = new VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang[mppTracker.Data.Strings.GetStringCountNotEmpty()];

                            if (!wr.WithPolyStringConnection) { InverterWithoutPolystring(mppTracker, teilAnlMppTrack, input.areaList); }
                            else
                            {
                                teilAnlMppTrack.AlleStraengeInReihe = Convert.ToInt32(mppTracker.Data.Strings.StringsInSeries).ToInvString();
                                if (mppTracker.Data.Strings.StringsInSeries) { InverterWithPolystringSameInSeries(mppTracker, teilAnlMppTrack, input.areaList); }
                                else { InverterWithPolystringDifferntInSeries(mppTracker, teilAnlMppTrack, input.areaList); }
                            }
                        }
                        countWr++;
                    }
                }
            }

            // The whole input XML is written, including the ReferenzModul names set above, even
            // when there are no inverter groups.
            WriteXml<Modulverschaltung_PVSol>(input.xml, ProgramManagement.Paths.Visu3DImportModulflaechen);

            // True only when at least one inverter group was exported.
            return countWR > 0;
        }

        /// <summary>
        /// Each configuration is repeated Data.Strings times as separate Strang entries. Free
        /// configurations add nothing and do not advance strangNo, so the count of non-free
        /// repetitions must fit the Strang array.
        /// </summary>
        private static void InverterWithPolystringDifferntInSeries(MPPTrackerConfiguration mppTracker, VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker teilAnlMppTrack, ModuleAreaList areaList)
        {
            int strangNo = 0;
            foreach (SingleConfiguration strang in mppTracker.Data.Strings)
            {
                for (int t = 0; t < strang.Data.Strings; t++)
                {
                    SingleConfiguration conf = strang;
                    if (conf.IsFree) { continue; }
                    // Each series position holds one module, or AnzahlModule modules when a power
                    // optimizer is attached. For example, 10 in series with a 2-module optimizer
                    // gives 20 module entries.
                    int lengthForOptimizerString = conf.HasPowerOptimizer ? ((SingleConfiguration)conf.Data.PowerOptimizer).AnzahlModule : 1;
                    teilAnlMppTrack.Strang[strangNo] = new VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang
                    {
                        Modul = new ModulType[conf.Data.NumberInSeries * lengthForOptimizerString],
                        AllgDaten = new ElektrStrangType(),
                    };

                    if (conf.HasPowerOptimizer)
                    {
                        // The optimizer's own configuration supplies the parallel and series
                        // counts passed to Optimizer.
                        var opt = Optimizer(
                        ((SingleConfiguration)conf.Data.PowerOptimizer).Data.Strings,
                        ((SingleConfiguration)conf.Data.PowerOptimizer).Data.NumberInSeries,
                        conf.Data.PowerOptimizer.ProductPowerOptimizer);

                        teilAnlMppTrack.Strang[strangNo].Optimizer = opt;
                    }

                    for (int stringModuleNo = 0; stringModuleNo < conf.Data.NumberInSeries * lengthForOptimizerString; stringModuleNo++)
                    {
                        teilAnlMppTrack.Strang[strangNo].Modul[stringModuleNo] = new ModulType();
                        teilAnlMppTrack.Strang[strangNo].Modul[stringModuleNo].Zugehoerigkeit = new ModulTypeZugehoerigkeit();
                        // Every module entry carries the module type key of the module assigned to
                        // its configuration's area.
                        teilAnlMppTrack.Strang[strangNo].Modul[stringModuleNo].Zugehoerigkeit.GUID_Modul = ConverterPvModuleGuid(areaList.Area(conf.Data.ModuleAreaID).Data.PvModuleModel.Data);
                    }
                    // Tags the string with its area key, using the same prefix format as subsystem
                    // GUIDs.
                    string areaIdOfStrang = conf.Data.ModuleAreaID.ToString().ToUpper();
                    teilAnlMppTrack.Strang[strangNo].AllgDaten.GUID_XML = @"FeldIndStdType_{" + areaIdOfStrang + @"}";
                    strangNo++;
                }
            }
        }

        /// <summary>
        /// Each group returned by GetStringsWithSubstrings becomes one Strang, and each
        /// configuration in the group becomes one SubStrang. The Data.Strings repetition and the
        /// IsFree check used in the other polystring case are not applied here.
        /// </summary>
        private static void InverterWithPolystringSameInSeries(MPPTrackerConfiguration mppTracker, VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker teilAnlMppTrack, ModuleAreaList areaList)
        {
            List<StringConfigurations> stringsList = mppTracker.Data.Strings.GetStringsWithSubstrings();  //Sortiert die Strings in Sub-Listen

            for (int i = 0; i < stringsList.Count; i++)
            {
                StringConfigurations item = stringsList[i];

                teilAnlMppTrack.Strang[i] = new VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang
                {
                    Modul = new ModulType[0],
                    AllgDaten = new ElektrStrangType(),
                };
                teilAnlMppTrack.Strang[i].SubStrang = new VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang[item.Count];

                for (int j = 0; j < item.Count; j++)
                {
                    // Module count per SubStrang is NumberInSeries times the optimizer's
                    // AnzahlModule, or times 1 without an optimizer.
                    int lengthOfArray = item[j].HasPowerOptimizer ? ((SingleConfiguration)item[j].Data.PowerOptimizer).AnzahlModule : 1;
                    teilAnlMppTrack.Strang[i].SubStrang[j] = new VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang()
                    {
                        Modul = new ModulType[item[j].Data.NumberInSeries * lengthOfArray],
                        AllgDaten = new ElektrStrangType(),
                    };

                    if (item[j].HasPowerOptimizer)
                    {
                        var opt = Optimizer(
                        ((SingleConfiguration)item[j].Data.PowerOptimizer).Data.Strings,
                        ((SingleConfiguration)item[j].Data.PowerOptimizer).Data.NumberInSeries,
                        item[j].Data.PowerOptimizer.ProductPowerOptimizer);

                        teilAnlMppTrack.Strang[i].SubStrang[j].Optimizer = opt;
                    }

                    for (int stringModuleNo = 0; stringModuleNo < item[j].Data.NumberInSeries * lengthOfArray; stringModuleNo++)
                    {
                        teilAnlMppTrack.Strang[i].SubStrang[j].Modul[stringModuleNo] = new ModulType();
                        teilAnlMppTrack.Strang[i].SubStrang[j].Modul[stringModuleNo].Zugehoerigkeit = new ModulTypeZugehoerigkeit();
                        teilAnlMppTrack.Strang[i].SubStrang[j].Modul[stringModuleNo].Zugehoerigkeit.GUID_Modul = ConverterPvModuleGuid(areaList.Area(item[j].Data.ModuleAreaID).Data.PvModuleModel.Data);
                    }

                    string areaIdOfStrang = item[j].Data.ModuleAreaID.ToString().ToUpper();
                    teilAnlMppTrack.Strang[i].SubStrang[j].AllgDaten.GUID_XML = @"FeldIndStdType_{" + areaIdOfStrang + @"}";
                }
            }
        }

        /// <summary>
        /// Only the first string configuration is read. It is emitted Data.Strings times, so every
        /// string on this tracker has the same length, area and optimizer. Strang must hold at
        /// least that many entries.
        /// </summary>
        private static void InverterWithoutPolystring(MPPTrackerConfiguration mppTracker, VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker teilAnlMppTrack, ModuleAreaList areaList)
        {
            for (int j = 0; j < mppTracker.Data.Strings[0].Data.Strings; j++)
            {
                // The multiplier of 1 means a string without an optimizer has exactly
                // NumberInSeries module entries.
                int lengthOfArray = mppTracker.Data.Strings.HasPowerOptimizer ? ((SingleConfiguration)mppTracker.Data.Strings[0].Data.PowerOptimizer).AnzahlModule : 1;

                teilAnlMppTrack.Strang[j] = new VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang
                {
                    Modul = new ModulType[mppTracker.Data.Strings[0].Data.NumberInSeries * lengthOfArray],
                    AllgDaten = new ElektrStrangType(),
                };

                if (mppTracker.Data.Strings[0].HasPowerOptimizer)
                {
                    var opt = Optimizer(
                    ((SingleConfiguration)mppTracker.Data.Strings[0].Data.PowerOptimizer).Data.Strings,
                    ((SingleConfiguration)mppTracker.Data.Strings[0].Data.PowerOptimizer).Data.NumberInSeries,
                    mppTracker.Data.Strings[0].Data.PowerOptimizer.ProductPowerOptimizer);

                    teilAnlMppTrack.Strang[j].Optimizer = opt;
                }

                for (int z = 0; z < mppTracker.Data.Strings[0].Data.NumberInSeries * lengthOfArray; z++)
                {
                    teilAnlMppTrack.Strang[j].Modul[z] = new ModulType();
                    teilAnlMppTrack.Strang[j].Modul[z].Zugehoerigkeit = new ModulTypeZugehoerigkeit();
                    // All modules in these strings share the module type key of the first
                    // configuration's area.
                    teilAnlMppTrack.Strang[j].Modul[z].Zugehoerigkeit.GUID_Modul = ConverterPvModuleGuid(areaList.Area(mppTracker.Data.Strings[0].Data.ModuleAreaID).Data.PvModuleModel.Data);
                }

                string areaId = mppTracker.Data.Strings[0].Data.ModuleAreaID.ToString().ToUpper();
                teilAnlMppTrack.Strang[j].AllgDaten.GUID_XML = @"FeldIndStdType_{" + areaId + @"}";
            }
        }

        /// <summary>
        /// Maps the optimizer layout and product onto the XML element: strings becomes
        /// ModuleInParallel and inReihe becomes ModuleInReihe. The GUID is the plain Id string.
        /// </summary>
        public static Optimizer Optimizer(int strings, int inReihe, ProductsPowerOptimizer po)
        {
            Optimizer opt = new Optimizer
            {
                ModuleInParallel = strings.ToString(),
                ModuleInReihe = inReihe.ToString(),
                PO_GUID = po.Id.ToString(),
                PO_Version = po.Version.ToString(),
                Bezeichnung = po.Name,
            };

            return opt;
        }

        /// <summary>
        /// Sends a XML to the 3D to upload all required project data
        /// </summary>
        public static void ProjectDataToVisu3D()
        {
            try
            {
                // The directory is created first so that both the read check and the final write
                // find a valid folder.
                if (!Directory.Exists(ProgramManagement.Paths.Visu3dDirPath))
                {
                    Directory.CreateDirectory(ProgramManagement.Paths.Visu3dDirPath);
                }

                // An existing file is read back so that sections not set here, such as
                // Abschattung, survive the rewrite. Otherwise the method starts from an empty
                // document.
                var pData = File.Exists(ProgramManagement.Paths.Visu3DProjDatenPath)
                    ? Visual3DXmlReader.ReadXml<ProjektDaten_XML>(ProgramManagement.Paths.Visu3DProjDatenPath)
                    : new ProjektDaten_XML();

                var meteoLocationModel = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel;

                // The assignment inside ?? creates a missing section in place, so the values set
                // later land inside pData and are serialized.
                var projStandortDaten = pData.Proj_DatenAllg ?? (pData.Proj_DatenAllg = new ProjektDaten_XMLProj_DatenAllg());

                var projStandort = projStandortDaten.Standort ?? (projStandortDaten.Standort = new ProjektDaten_XMLProj_DatenAllgStandort());

                var projAcNetz = projStandortDaten.AcNetz ?? (projStandortDaten.AcNetz = new ProjektDaten_XMLProj_DatenAllgAcNetz());

                projStandortDaten.Proj_Bezeichnung = ProjectController.ProjectModel.ProjectInfoModel.Data.Projekttitel.Value;
                projStandortDaten.Proj_Nr = ProjectController.ProjectModel.ProjectInfoModel.Data.Projektnummer.Value;

                projStandort.Name = meteoLocationModel.Data.Name;
                // Latitude and longitude are written in radians.
                projStandort.BreitenGrad = meteoLocationModel.LatitudeInRad.ToInvString();
                projStandort.LaengenGrad = meteoLocationModel.LongitudeInRad.ToInvString();
                projStandort.ZeitZone = meteoLocationModel.Data.TimeZone.ToInvString();
                // Reset to "false" on every export and set to "true" only when the host location
                // differs from the 3D one.
                projStandort.Geaendert = "false";

                projAcNetz.AnzahlPhasen = ProjectController.ProjectModel.AcGridModel.Data.AnzahlPhasen.Value.ToString(CultureInfo.InvariantCulture);
                projAcNetz.Spannung = ProjectController.ProjectModel.AcGridModel.Data.NetzSpannung.Value.ToString(CultureInfo.InvariantCulture);
                projAcNetz.CosPhi = ProjectController.ProjectModel.AcGridModel.Data.Verschiebefaktor.Value.ToString(CultureInfo.InvariantCulture);

                if (ProjectController.ProjectModel.MeteoLocationOfHostDiffersFrom3D)
                {
                    // A changed location marks any existing shading simulation as not done. This
                    // only happens when a shading section was already present.
                    if (pData.Abschattung != null)
                    {
                        pData.Abschattung.SimDurchgefuehrt = "false";
                    }

                    projStandort.Geaendert = "true";
                }

                // The units section is replaced on every export. A unit system other than the
                // three handled below leaves EinheitenSystem unset.
                Units.UnitEnum unitEnum = Units.UnitSystems.CurrentSystem;

                var einheitenSystem = new ProjektDaten_XMLEinheiten();
                pData.Einheiten = einheitenSystem;

                switch (unitEnum)
                {
                    case Units.UnitEnum.PVexpress:
                        einheitenSystem.EinheitenSystem = "PVExpress";
                        break;
                    case Units.UnitEnum.US:
                        einheitenSystem.EinheitenSystem = "US";
                        break;

                    case Units.UnitEnum.USmetric:
                        einheitenSystem.EinheitenSystem = "USmetric";
                        break;
                }

                WriteXml<ProjektDaten_XML>(pData, ProgramManagement.Paths.Visu3DProjDatenPath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// T, not the runtime type of xml, sets the serializer's root type, so xml must be a T. The
        /// StreamWriter creates or overwrites the file at path, and the using block closes it even
        /// if serialization throws.
        /// </summary>
        public static void WriteXml<T>(object xml, string path)
        {
            using (TextWriter writer = new StreamWriter(path))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(writer, xml);
            }
        }
    }
}
