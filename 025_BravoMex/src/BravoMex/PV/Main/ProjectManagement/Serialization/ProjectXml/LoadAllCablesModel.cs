/*
 * Builds a project's cable model from its saved data. It chooses between the per-inverter format,
 * the older single cable path, and a fallback used when the inverters failed to load. The
 * per-inverter format creates a new AllCablesModel and fills its inverter and MPP tracker entries
 * position by position. The old format fills the model passed in, reading the Kabel section. In
 * every path, the default security devices are then taken from the program's local settings, and
 * saved security devices become lists of (type, info text, amount) tuples.
 */
using System.Collections.Generic;
using QuareTix.Common;
using QuareTix.Common.Logger;
using System;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
using SecurityDevice = BravoMex.PV.Models.SecurityDevice;

namespace BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml;

    internal class LoadAllCablesModel
    {
        /// <summary>
        /// The returned model is not always the one passed in. When AllCables is present, a new
        /// instance is built and returned; otherwise allCablesModel itself is filled and returned.
        /// isGesamtVerlust affects only the old format.
        /// </summary>
        internal static AllCablesModel Load(AllCablesModel allCablesModel, PVData projectXmlData, AllInverterModel allInverterModel, SystemTypeInfo systemTypeInfo, bool loadingInverterSuccess, bool isGesamtVerlust)
        {
            if (loadingInverterSuccess)
            {
                // if the Inverter loading is successful then the Cable loading shouldn't fail
                //   because in this case there are default loading paths, saving the datas that's
                //   relevant for beginners
                if (projectXmlData.AllCables != null)
                    return LoadNewVersion(projectXmlData.AllCables, allInverterModel, systemTypeInfo);
                // Without AllCables, the file is treated as the old format and
                // projectXmlData.Kabel is read.
                LoadOldVersionFromCables(allCablesModel, projectXmlData.Kabel, isGesamtVerlust, allInverterModel);
            }
            else
            {
                // if the Inverter loading fails, an empty Inverter list is inserted, 
                // which must here be synchronized with CablesModel
                allCablesModel.SynchronizeWithAllInverterModel(allInverterModel, false);
                LoadDefaultSecurityDevices(allCablesModel);
            }

            return allCablesModel;
        }

        /// <summary>
        /// v6.7.0 and above. The cable path is calculated for every single inverter, So for every inverter there
        /// is an individual list of security devices.
        /// </summary>
        private static AllCablesModel LoadNewVersion(PVDataAllCables cables, AllInverterModel allInverterModel, SystemTypeInfo systemTypeInfo)
        {
            // Values below are copied into the per-inverter list this instance holds. If that list
            // is empty, no per-inverter values are copied.
            var allCablesModel = new AllCablesModel(allInverterModel, systemTypeInfo);

            if (cables == null) return allCablesModel;

            // Files without BeforeConsumer store the meters and the house connection as flags plus
            // separate device lists, and the two lists are rebuilt in path order. For example,
            // HasFeedMeterIn with two devices after it gives [uni meter, device, device] before
            // the consumer.
            if (cables.SecurityDevices_BeforeConsumer == null)
            {
                var beforeConsumer = new List<SecurityDevice>();
                if (cables.HasFeedMeterIn)
                    beforeConsumer.Add(new SecurityDevice(Infrastructure.Common.Enums.PlanElementType.ElectricMeter_Uni));
                beforeConsumer.AddRange(SecurityDevice.GetListSecurityDevices(ConvertToTupleListForLoading(cables.SecurityDevices_AfterFeedMeterIn)));
                allCablesModel.SecurityDevices_BeforeConsumer = beforeConsumer;

                // After the consumer the order is: the devices before the bidirectional meter, the
                // meter if HasFeedMeterInOut, the devices after it, then the house connection if
                // HasHouseConnection.
                var afterConsumer = new List<SecurityDevice>();
                afterConsumer.AddRange(SecurityDevice.GetListSecurityDevices(ConvertToTupleListForLoading(cables.SecurityDevices_BeforeFeedMeterInOut)));
                if (cables.HasFeedMeterInOut)
                    afterConsumer.Add(new SecurityDevice(Infrastructure.Common.Enums.PlanElementType.ElectricMeter_Bi));
                afterConsumer.AddRange(SecurityDevice.GetListSecurityDevices(ConvertToTupleListForLoading(cables.SecurityDevices_AfterFeedMeterInOut)));
                if (cables.HasHouseConnection)
                    afterConsumer.Add(new SecurityDevice(Infrastructure.Common.Enums.PlanElementType.HouseConnection));
                allCablesModel.SecurityDevices_AfterConsumer = afterConsumer;
            }
            else
            {
                // Files that store both lists directly put them into the model's Data as tuple
                // lists, rather than through the SecurityDevice list properties used above.
                allCablesModel.Data.SecurityDevices_BeforeConsumer = ConvertToTupleListForLoading(cables.SecurityDevices_BeforeConsumer);
                allCablesModel.Data.SecurityDevices_AfterConsumer = ConvertToTupleListForLoading(cables.SecurityDevices_AfterConsumer);
            }

            allCablesModel.Data.ListOfCablesPerInverter = LoadCablesPerInverter(allCablesModel.Data.ListOfCablesPerInverter,
                                                                                 cables.CablesPerInverter);

            // Defaults are set last, so they apply whichever security device format was read.
            LoadDefaultSecurityDevices(allCablesModel);

            return allCablesModel;
        }

        /// <summary>
        /// v6.6.0 and below. There is only one cable path for all inverters. So there is only one list of security devices which
        /// are used for all inverters.
        /// </summary>
        private static void LoadOldVersionFromCables(AllCablesModel allCablesModel, PVDataKabel pvDataKabelModel, bool isGesamtVerlust, AllInverterModel allInverterModel)
        {
            // Runs before the loop below indexes into ListOfCablesPerInverter.
            allCablesModel.SynchronizeWithAllInverterModel(allInverterModel, false);
            if (pvDataKabelModel.HasZaehler != null && pvDataKabelModel.HasZaehler.ToBool()) // Fallback = ACHTUNG: wird nicht überschrieben, wenn gespeichert wird
                allCablesModel.SecurityDevices_BeforeConsumer = new List<SecurityDevice> { new(Infrastructure.Common.Enums.PlanElementType.ElectricMeter_Uni) };
            LoadDefaultSecurityDevices(allCablesModel);
            
            // In total loss mode the individual cable values are not loaded.
            if (isGesamtVerlust) return;
            
            // Saved cable objects are paired with inverter entries by position. For example, three
            // saved objects and two inverters copy only the first two, and surplus entries on
            // either side are left as they are.
            for (var index = 0; index < Math.Min(pvDataKabelModel.KabelObjekt.Length, allCablesModel.Data.ListOfCablesPerInverter.Count); index++)
            {
                LoadOldCableDataFromKabel(pvDataKabelModel.KabelObjekt[index], allCablesModel.Data.ListOfCablesPerInverter[index]);
            }
        }

        /// <summary>
        /// Loads the default properties for inverter, AC and DC Cables from the LocalIni
        /// </summary>
        private static void LoadDefaultSecurityDevices(AllCablesModel allCablesModel)
        {
            // These defaults come from the program-wide ProgramManagement.Ini, not from the
            // project file.
            IDefaultSecurityDevices defaultSecurityDevices = ProgramManagement.ProgramManagement.Ini.DefaultSecurityDevices;
            allCablesModel.DefaultSecurityDevices_AfterInverter = defaultSecurityDevices.SecurityDevices_AfterInverter;
            allCablesModel.DefaultSecurityDevices_BeforeInverter = defaultSecurityDevices.SecurityDevices_BeforeInverter;
            allCablesModel.DefaultSecurityDevices_Dc = defaultSecurityDevices.SecurityDevices_Dc;
            allCablesModel.DefaultSecurityDevices_String = defaultSecurityDevices.SecurityDevices_String;
        }

        /// <summary>
        /// Never returns null. A missing or empty array gives an empty list; otherwise there is one
        /// tuple per device, in array order.
        /// </summary>
        private static List<(string deviceType, string infoText, int amount)> ConvertToTupleListForLoading(
            ProjectManagment.LoadAndSave.SecurityDevice[] securityDevices)
        {
            var list = new List<(string deviceType, string infoText, int amount)>();
            if (securityDevices == null || securityDevices.Length == 0) return list;

            foreach (var element in securityDevices)
            {
                _ = element.AmountDevices;
                var amount = element.AmountDevices;
                list.Add((element.DeviceType, element.InfoText, amount));
            }

            return list;
        }

        /// <summary>
        /// Load the CablesPerInverter Models. Because this is a list and we need single models, it is inserted single.
        /// The list is inserted from the project under inverters.
        /// </summary>
        private static List<CablesPerInverterModel> LoadCablesPerInverter(List<CablesPerInverterModel> list,
                                                                          PVDataAllCablesCablesPerInverter[] cablesPerInverters)
        {
            // Nothing is copied when either side is empty. The same list instance is returned in
            // every case, so the assignment at the call site keeps the model's own list.
            if (cablesPerInverters == null || cablesPerInverters.Length == 0 || list.Count == 0)
                return list;
            // Entries are matched by index. With 4 saved entries and 3 inverters, 3 are filled;
            // with 3 saved entries and 4 inverters, the fourth inverter keeps its current values.
            var count = Math.Min(cablesPerInverters.Length, list.Count);
            for (var inverterIndex = 0; inverterIndex < count; inverterIndex++)
            {
                var inverter = list[inverterIndex];
                var cablesPerInverter = cablesPerInverters[inverterIndex];

                LoadWerteTyp.Load(inverter.Data.CrossSectionAc, cablesPerInverter.CrossSectionAc);
                LoadWerteTyp.Load(inverter.Data.CableLengthAc, cablesPerInverter.CableLengthAc);
                inverter.Data.MaterialAcId = cablesPerInverter.MaterialAc;
                inverter.Data.SecurityDevices_BeforeInverter = ConvertToTupleListForLoading(cablesPerInverter.SecurityDevices_BeforeInverter);
                inverter.Data.SecurityDevices_AfterInverter = ConvertToTupleListForLoading(cablesPerInverter.SecurityDevices_AfterInverter);
                // Each inverter's MPP tracker entries are filled the same way, from that
                // inverter's saved trackers.
                inverter.Data.ListOfCablesPerMppTrackers = LoadCablesPerMppTrackers(inverter.Data.ListOfCablesPerMppTrackers,
                                                                                    cablesPerInverter.CablesPerMppTrackers);
            }

            return list;
        }

        /// <summary>
        /// Load the CablesPerMppTrackers Models. Because this is a list and we need single models, it is inserted single.
        /// The list is inserted from the Inverter model(readable under: "CablesPerInverterModel").
        /// </summary>
        private static List<CablesPerMppTrackerModel> LoadCablesPerMppTrackers(List<CablesPerMppTrackerModel> list,
                                                                               PVDataAllCablesCablesPerInverterCablesPerMppTrackers[]
                                                                                   cablesPerMppTrackers)
        {
            // Returns the list unchanged when the file has no tracker data. An empty model list
            // makes count 0, so the loop does nothing.
            if (cablesPerMppTrackers == null || cablesPerMppTrackers.Length == 0)
                return list;
            var count = Math.Min(cablesPerMppTrackers.Length, list.Count);
            for (var mppIndex = 0; mppIndex < count; mppIndex++)
            {
                var cablesPerMpptracker = list[mppIndex];
                var cablesPerMppTracker = cablesPerMppTrackers[mppIndex];

                LoadWerteTyp.Load(cablesPerMpptracker.Data.CrossSection_String, cablesPerMppTracker.CrossSection_String);
                LoadWerteTyp.Load(cablesPerMpptracker.Data.CrossSection_Dc, cablesPerMppTracker.CrossSection_Dc);
                LoadWerteTyp.Load(cablesPerMpptracker.Data.CableLength_String, cablesPerMppTracker.CableLength_String);
                LoadWerteTyp.Load(cablesPerMpptracker.Data.CableLength_Dc, cablesPerMppTracker.CableLength_Dc);

                // Ids and device lists are assigned directly, unlike the WerteType values above,
                // which go through LoadWerteTyp.
                cablesPerMpptracker.Data.DcConnectionTypeId = cablesPerMppTracker.DcConnectionType;
                cablesPerMpptracker.Data.Material_Dc_Id = cablesPerMppTracker.Material_Dc;
                cablesPerMpptracker.Data.Material_String_Id = cablesPerMppTracker.Material_String;
                cablesPerMpptracker.Data.SecurityDevices_String = ConvertToTupleListForLoading(cablesPerMppTracker.SecurityDevices_String);
                cablesPerMpptracker.Data.SecurityDevices_Dc = ConvertToTupleListForLoading(cablesPerMppTracker.SecurityDevices_Dc);
            }

            return list;
        }

        /// <summary>
        /// SO CALLED OLD SYSTEM, WITH THE CalculationInput.cs !
        /// </summary>
        private static void LoadOldCableDataFromKabel(PVDataKabelKabelObjekt pvDataKabelKabelObjekt, CablesPerInverterModel cablesPerInverterModel)
        {
            LoadWerteTyp.Load(cablesPerInverterModel.Data.CableLengthAc, pvDataKabelKabelObjekt.KabellaengeAC);
            LoadWerteTyp.Load(cablesPerInverterModel.Data.CrossSectionAc, pvDataKabelKabelObjekt.QuerschnittAC);
            // A missing material defaults to copper; otherwise the stored integer is cast to
            // CableMaterial.
            cablesPerInverterModel.MaterialAc = pvDataKabelKabelObjekt.KabelMaterialAC == null
                ? CableCalculations.CableMaterial.Copper
                : (CableCalculations.CableMaterial)pvDataKabelKabelObjekt.KabelMaterialAC.Value.ToInt();

            // Iterates over the model's trackers rather than the saved ones, so every tracker
            // receives values.
            for (var trackerIndex = 0; trackerIndex < cablesPerInverterModel.Data.ListOfCablesPerMppTrackers.Count; trackerIndex++)
            {
                var mppTracker = cablesPerInverterModel.Data.ListOfCablesPerMppTrackers[trackerIndex];
                // When fewer MPP cable entries are saved than the inverter has trackers, the last
                // saved entry is reused. For example, three trackers and two entries read entries
                // 0, 1, 1.
                var mppIndex = Math.Min(trackerIndex, pvDataKabelKabelObjekt.MPPKabel.Length - 1); // fallback fuer die ersten testprojekte.
                var pvDataKabelKabelObjektMPPKabel = pvDataKabelKabelObjekt.MPPKabel[mppIndex];
                
                LoadWerteTyp.Load(mppTracker.Data.CableLength_Dc, pvDataKabelKabelObjektMPPKabel.KabellaengeDC);
                LoadWerteTyp.Load(mppTracker.Data.CrossSection_Dc, pvDataKabelKabelObjektMPPKabel.QuerschnittDC);
                mppTracker.Material_Dc = pvDataKabelKabelObjektMPPKabel.KabelMaterialDC == null
                    ? CableCalculations.CableMaterial.Copper
                    : (CableCalculations.CableMaterial)pvDataKabelKabelObjektMPPKabel.KabelMaterialDC.Value.ToInt();
                // When no connection type is stored, DcConnectionType.None is used.
                mppTracker.DcConnectionType = pvDataKabelKabelObjektMPPKabel.DCVerknuepfung == null
                    ? DcConnectionType.None
                    : (DcConnectionType)pvDataKabelKabelObjektMPPKabel.DCVerknuepfung.Value.ToInt();

                // daten für String-Kabel aus den DC-Daten vorbelegen
                LoadWerteTyp.Load(mppTracker.Data.CableLength_String, pvDataKabelKabelObjektMPPKabel.KabellaengeString);
                LoadWerteTyp.Load(mppTracker.Data.CrossSection_String, pvDataKabelKabelObjektMPPKabel.QuerschnittString);
                mppTracker.Material_String = pvDataKabelKabelObjektMPPKabel.KabelMaterialString == null
                    ? CableCalculations.CableMaterial.Copper
                    : (CableCalculations.CableMaterial)pvDataKabelKabelObjektMPPKabel.KabelMaterialString.Value.ToInt();
            }
        }
    }
