/*
 * Turns the project's calculation models into circuit-diagram plan elements and fills in their
 * texts, the legend and the drawing frame. GetAcCable, GetInverters/GetInverter and
 * AddBatterySystems build the AC line, the inverters with their DC and string cables, and the
 * battery symbols. SetElementsInAllInverters then matches those elements back to the cable models
 * by GUID and attaches security devices and cable info texts. SetLegend and
 * SetDynamicPowerClipping read state left by earlier calls: the string counts that GetInverter
 * records in _dictionaryForSetStrings, and the last dynamic meter or power clipping element
 * remembered by CreateSecurityDevicesLineElements. The element building therefore has to run
 * before them. Several legend methods also write each legend index into the matching diagram
 * symbols' SVG text.
 */
using QuareTix.Common;
using QuareTix.PV.Main.Cable;
using SharpDX;
using Svg;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProjectManagement.Cable;



namespace BravoMex.PV.GUI.Compositors.Plans
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;

    
    /// <summary>
    /// An instance carries state between calls (the string-count dictionary and the dynamic power
    /// clipping tuple). The same instance must therefore be used for building inverters, setting
    /// their elements and writing the legend, or the later steps fall back to defaults.
    /// </summary>
    public class CircuitDiagramDataAdapter
    {
        #region Variables

        /// <summary>
        /// Instanz der <see cref="SvgElementIds"/> Klasse, in der alle Element-ids drin stehen
        /// </summary>
        private readonly SvgElementIds _svgElementIds = new SvgElementIds();

        /// <summary>
        /// Instanz der <see cref="PlanElementTypeHelper"/> Klasse, die die Namen der Planelemente liefert
        /// </summary>
        private readonly PlanElementTypeHelper _typeHelper = new PlanElementTypeHelper();

        /// <summary>
        /// Converts model cross-section values into the text shown on cable info labels through
        /// GetGuiCrossSection.
        /// </summary>
        private readonly CableUnitController _unitController = new CableUnitController();

        /// <summary>
        /// Element and info text of the last ElectricMeter_Bi_Dynamic or DynamicPowerClipping
        /// device passed through CreateSecurityDevicesLineElements; a later such device overwrites
        /// an earlier one. It starts as (null, null), and SetDynamicPowerClipping passes that on
        /// unchanged if no such device was built.
        /// </summary>
        private (ISvgPlanElement securityDevice, string deviceInfoText) _dynamicPowerClipping = (null, null);

        /// <summary>
        /// Parallel string count per string cable, filled by GetInverter for the cables of every
        /// inverter it builds. Cables not found here fall back to the MPP tracker's non-empty
        /// string count.
        /// </summary>
        private readonly Dictionary<IStringCable, int> _dictionaryForSetStrings = new Dictionary<IStringCable, int>();


        #endregion

        #region Methods

        /// <summary>
        /// Walks the cable models inverter by inverter and MPP tracker by tracker, finds the
        /// diagram element for each by GUID, and copies security devices, string connectors and
        /// cable info texts onto it. Inverters or DC cables without a matching diagram element are
        /// skipped without error, so cable models can outnumber the drawn symbols.
        /// </summary>
        public void SetElementsInAllInverters(IAcCable acCable, List<IInverter> inverters, AllCablesModel allCablesModel, AcGridModel acGridModel, AllInverterModel allInverterModel, ModuleAreaList moduleAreaList, bool withPlanElements)
        {
            // The AC line's security devices are set in both modes; this is the only step that
            // runs when withPlanElements is false.
            SetSecurityDevices(acCable, allCablesModel, withPlanElements);

            if (!withPlanElements)
            {
                return; // If without planElements return, there is nothing more to do
            }

            // Cable lengths and cross sections are written only when IsGesamtverlust is off;
            // security devices and string connectors are still set either way.
            bool showCableInfoText = !acGridModel.Data.IsGesamtverlust;

            // Used here only to look up the MPP tracker configuration that belongs to each tracker
            // cable model.
            CableController cableController = new CableController(allCablesModel, allInverterModel, acGridModel, moduleAreaList);


            List<CablesPerInverterModel> cablesPerInverterModels = allCablesModel.Data.ListOfCablesPerInverter;
            foreach (CablesPerInverterModel cablePerInverter in cablesPerInverterModels)
            {
                // Cable models are tied to diagram inverters through the inverter configuration
                // GUID that GetInverter and GetInverters passed to CreateInverter.
                IInverter inverter = inverters.FirstOrDefault(x => x.InverterConfigurationGuid == cablePerInverter.CorrespondingInverterConfigurationGuid);
                if (inverter == null)
                {
                    continue;
                }

                SetInfoFromCablesModels(inverter, cablePerInverter, showCableInfoText);

                List<CablesPerMppTrackerModel> cablesPerMppTrackerModels = cablePerInverter.Data.ListOfCablesPerMppTrackers;
                foreach (CablesPerMppTrackerModel cablePerMppTracker in cablesPerMppTrackerModels)
                {
                    // The tracker is looked up before the DC cable check; its string count is
                    // needed only as the fallback for string cables that are absent from
                    // _dictionaryForSetStrings.
                    MPPTrackerConfiguration mppTracker = cableController.GetCorrespondingMppTracker(cablePerMppTracker);
                    // The DC cable is matched by comparing its DCCableGuid with the tracker GUID
                    // stored in the cable model.
                    IDcCable dcCable = inverter.ConnectedDcCables.Values.FirstOrDefault(x => x.DCCableGuid == cablePerMppTracker.Data.CorrespondingMppTrackerGuid);

                    if (dcCable == null)
                    {
                        continue;
                    }

                    SetInfoFromCablesModels(dcCable, cablePerMppTracker, showCableInfoText);

                    foreach (IStringCable stringCable in dcCable.ConnectedStringCables.Values)
                    {
                        int stringCount;
                        // Counts recorded by GetInverter take precedence over the tracker's own
                        // count, because GetInverter knows how many parallel strings each single
                        // string cable stands for.
                        if (_dictionaryForSetStrings.ContainsKey(stringCable))
                        {
                            stringCount = _dictionaryForSetStrings[stringCable];
                        }
                        else
                        {
                            // Fallback: the tracker's count of non-empty strings with
                            // alleTeilStraenge false. For example, a tracker with three used
                            // strings gives the same "3 x length" on every string cable of that
                            // tracker.
                            stringCount = mppTracker.Data.Strings.GetStringCountNotEmpty(alleTeilStraenge: false);
                        }

                        // All string cables of one tracker share the same tracker cable model, so
                        // their length, cross section and devices come from it; only the count
                        // differs between them.
                        SetInfoFromCablesModels(stringCable, cablePerMppTracker, showCableInfoText, stringCount);
                    }
                }
            } // foreach (CablesPerInverterModel cablePerInverter in cablesPerInverterModels)
        } //public void SetElementsInAllInverters

        /// <summary>
        /// Setzt die Sicherungselemente vor und nach dem Verbraucher.
        /// Ohne Planelemente werden nur Einspeisezähler, Zweirichtungszähler und Hausanschluss übernommen.
        /// </summary>
        /// <param name="acCable"></param>
        /// <param name="allCablesModel"></param>
        /// <param name="withPlanElements"></param>
        private void SetSecurityDevices(IAcCable acCable, AllCablesModel allCablesModel, bool withPlanElements)
        {
            // With plan elements, the full configured before- and after-consumer lists replace the
            // line elements. The after-consumer list is set only when
            // SecurityDevices_AfterConsumerPossible is true; otherwise it is left as it was.
            if (withPlanElements)
            {
                acCable.SecurityDevicesBeforeConsumer.LineElements = CreateSecurityDevicesLineElements(allCablesModel.SecurityDevices_BeforeConsumer, withDeviceInfoText: true);
                if (allCablesModel.SecurityDevices_AfterConsumerPossible)
                {
                    acCable.SecurityDevicesAfterConsumer.LineElements = CreateSecurityDevicesLineElements(allCablesModel.SecurityDevices_AfterConsumer, withDeviceInfoText: true);
                }

                return;
            }
            

            // Without plan elements, only the feed meter is kept before the consumer, and without
            // its info text.
            if (allCablesModel.FeedMeterInPossible)
            {
                // Only uni-directional meters are kept. If FeedMeterInPossible is false, the
                // before-consumer line elements are not touched at all.
                var securityDevices = allCablesModel.SecurityDevices_BeforeConsumer.Where(x => x.DeviceType == PlanElementType.ElectricMeter_Uni);
                acCable.SecurityDevicesBeforeConsumer.LineElements = CreateSecurityDevicesLineElements(securityDevices, withDeviceInfoText: false);
            }

            // The after-consumer list is built fresh. When neither FeedMeterInOutPossible nor
            // HouseConnectionPossible is true, it ends up empty instead of keeping earlier
            // elements.
            if (allCablesModel.SecurityDevices_AfterConsumerPossible)
            {
                List<ISvgPlanElement> result = new List<ISvgPlanElement>();

                // Both static and dynamic bi-directional meters qualify. A dynamic one also
                // becomes the remembered _dynamicPowerClipping element, here with an empty info
                // text.
                if (allCablesModel.FeedMeterInOutPossible)
                {
                    var securityDevices = allCablesModel.SecurityDevices_AfterConsumer.Where(x => x.DeviceType == PlanElementType.ElectricMeter_Bi || x.DeviceType == PlanElementType.ElectricMeter_Bi_Dynamic);
                    var abc = CreateSecurityDevicesLineElements(securityDevices, withDeviceInfoText: false);
                    result.AddRange(abc);
                }
                // Meters are added before the house connection, which fixes their order on the
                // line.
                if (allCablesModel.HouseConnectionPossible)
                {
                    var securityDevices = allCablesModel.SecurityDevices_AfterConsumer.Where(x => x.DeviceType == PlanElementType.HouseConnection);
                    var abc = CreateSecurityDevicesLineElements(securityDevices, withDeviceInfoText: false);
                    result.AddRange(abc);
                }

                acCable.SecurityDevicesAfterConsumer.LineElements = result;
            }
        }

        /// <summary>
        /// Sets an inverter's before- and after-inverter devices and its AC cable label from the
        /// per-inverter cable model.
        /// </summary>
        private void SetInfoFromCablesModels(IInverter inverter, CablesPerInverterModel cablesPerInverter, bool showCableInfo)
        {
            // After-inverter devices go to SecurityDevices and before-inverter devices go to
            // InverterElements; both lists are replaced, not appended to.
            inverter.SecurityDevices.LineElements = CreateSecurityDevicesLineElements(cablesPerInverter.SecurityDevices_AfterInverter, withDeviceInfoText: true);
            inverter.InverterElements.LineElements = CreateSecurityDevicesLineElements(cablesPerInverter.SecurityDevices_BeforeInverter, withDeviceInfoText: true);

            // Hinweis: Kabeldaten nur vom aktuellen WR realisieren und ausgeben
            if (showCableInfo)
            {
                // The label gets two lines from GetCableInfo: the cross section first, then the
                // length with its unit.
                var length = cablesPerInverter.Data.CableLengthAc.ValueAndUnit;
                var crossSection = _unitController.GetGuiCrossSection(cablesPerInverter.Data.CrossSectionAc.Value);
                var infoAc = GetCableInfo(length, crossSection);
                inverter.CableInfoText.SetInfoText(infoAc);
            }
        }

        /// <summary>
        /// Applies one tracker's cable model to its DC cable: the security devices, the DC cable
        /// label and at most one string connector symbol.
        /// </summary>
        private void SetInfoFromCablesModels(IDcCable dcCable, CablesPerMppTrackerModel cablePerMppTracker, bool showCableInfo)
        {
            // With no DC connection, the cable is only marked as not set; its label, devices and
            // string connector keep whatever they held before.
            if (cablePerMppTracker.DcConnection_None)
            {
                dcCable.DcCableIsSet = false;
                return;
            }

            if (showCableInfo)
            {
                // Hinweis: Kabeldaten nur vom aktuellen WR realisieren und ausgeben
                var length = cablePerMppTracker.Data.CableLength_Dc.ValueAndUnit;
                var crossSection = _unitController.GetGuiCrossSection(cablePerMppTracker.Data.CrossSection_Dc.Value);
                var info = GetCableInfo(length, crossSection);
                dcCable.CableInfoText.SetInfoText(info);
            }

            // DcCableIsSet is set to true even when the label was skipped because showCableInfo is
            // false.
            dcCable.DcCableIsSet = true;
            dcCable.SecurityDevices.LineElements = CreateSecurityDevicesLineElements(cablePerMppTracker.SecurityDevices_Dc, withDeviceInfoText: true);
                
            // The connector list is cleared first, so repeated calls leave exactly zero or one
            // connector.
            dcCable.StringConnector.LineElements.Clear();
            // DcConnectionType.None is checked separately because
            // GetPlanElementTypeFromDcConnectionType throws for it.
            if (!cablePerMppTracker.DcConnectionType.Equals(DcConnectionType.None))
            {
                var planElementType = GetPlanElementTypeFromDcConnectionType(cablePerMppTracker.DcConnectionType);
                var stringConnector = SvgPlanElementFactory.Instance.CreateSvgPlanElement(planElementType);
                dcCable.StringConnector.LineElements.Add(stringConnector);
            }
        }

        /// <summary>
        /// Labels one string cable and sets its devices; stringCount is the number of parallel
        /// strings the cable stands for.
        /// </summary>
        private void SetInfoFromCablesModels(IStringCable stringCable, CablesPerMppTrackerModel cablePerMppTracker, bool showCableInfo, int stringCount)
        {
            //Hinweis: kabeldaten nur vom aktuellen WR realisieren und ausgeben
            if (showCableInfo)
            {
                var crossSection = _unitController.GetGuiCrossSection(cablePerMppTracker.Data.CrossSection_String.Value);
                // The length is prefixed with the count. For example, stringCount 2 and a length
                // value of "30 m" give "2 x 30 m".
                var length = $"{stringCount} x {cablePerMppTracker.Data.CableLength_String.ValueAndUnit}";
                var info = GetCableInfo(length, crossSection);
                stringCable.CableInfoText.SetInfoText(info);
            }

            // Devices are set regardless of showCableInfo, always from the tracker's string device
            // list.
            stringCable.SecurityDevices.LineElements = CreateSecurityDevicesLineElements(cablePerMppTracker.SecurityDevices_String, withDeviceInfoText: true);
        }

        /// <summary>
        /// Builds the two-line label used by every cable: the cross section on the first line and
        /// the length on the second.
        /// </summary>
        private List<string> GetCableInfo(string infoLength, string infoCrossSection)
        {
            List<string> infoList = new List<string>();
            infoList.Add(infoCrossSection);
            infoList.Add(infoLength);

            return infoList;
        }


        /// <summary>
        /// Rebuilds the whole legend in this order: module area samples, PV modules, power
        /// optimizers, inverters, electric vehicles, batteries, backup generator, DC connection
        /// types, security devices and thermal devices. Outside the short version, it also writes
        /// each legend index into the matching diagram symbols. In the mode without plan elements,
        /// it reads the AC cable's line elements, so SetSecurityDevices must already have run
        /// through SetElementsInAllInverters.
        /// </summary>
        public void SetLegend(IPlanLegend legend, ICircuitDiagram circuitDiagram, ProjectModel projectModel, bool isShortVersion, bool withPlanElements)
        {
            ElectricVehiclesModel electricVehiclesModel = projectModel.ElectricVehiclesModel;
            BatterySystemModel batterySystemModel = projectModel.BatterySystemModel;
            ClusterConfigurationModel clusterConfigurationModel = projectModel.ClusterConfigurationModel;
            SystemTypeInfo systemTypeInfo = projectModel.SystemTypeInfo;
            AllCablesModel allCablesModel = projectModel.AllCablesModel;
            AllInverterModel allInverterModel = projectModel.AllInverterModel;
            ModuleAreaList moduleAreaList = projectModel.PvGeneratorModel.Data.ModuleAreaList;
            BackupGeneratorModel backupGeneratorModel = projectModel.BackupGeneratorModel;
            AcGridModel acGridModel = projectModel.AcGridModel;
            ThermalModel thermalModel = projectModel.ThermalModel;


            // The legend is cleared before the early returns, so a diagram without a legend or
            // without module areas ends with an empty legend.
            legend.SvgLegendEntries.Clear();

            if (!circuitDiagram.HasLegend)
            {
                return;
            }

            var allModuleAreas = circuitDiagram.GetAllModuleAreas();
            if (!allModuleAreas.Any())
            {
                return;
            }

            // Both flags can be true at once when some areas have optimizers and others do not;
            // together they decide which sample entries AddPvLegendEntriesForModuleAreas adds.
            bool thereArePowerOptimizer = allModuleAreas.Any(module => module.HasPowerOptimizer);
            bool thereAreModuleAreas = allModuleAreas.Any(module => !module.HasPowerOptimizer);

            AddPvLegendEntriesForModuleAreas(legend, moduleAreaList, thereArePowerOptimizer, thereAreModuleAreas);

            SetLegendPvModules(legend, projectModel.PvGeneratorModel, allModuleAreas, isShortVersion);

            if (thereArePowerOptimizer)
            {
                SetLegendPowerOptimizer(legend, allModuleAreas, allInverterModel, isShortVersion);
            }

            // Inverters are numbered among themselves; each section restarts its own numbering at
            // 1.
            SetLegendInverters(legend, circuitDiagram.Inverters, allInverterModel, isShortVersion);

            // The same symbol list serves the electric-vehicle and the battery sections, because
            // AddBatterySystems creates both kinds as IBatterySystem.
            List<IBatterySystem> allBatterySystems = circuitDiagram.GetAllBatterySystems();
            SetLegendElektroCars(legend, allBatterySystems, systemTypeInfo, electricVehiclesModel, isShortVersion);
            SetLegendBatterySystems(legend, allBatterySystems, systemTypeInfo, clusterConfigurationModel, batterySystemModel, isShortVersion);

            SetLegendBackupGenerator(legend, systemTypeInfo.HasBackUpGenerator, backupGeneratorModel);

            if (withPlanElements)
            {
                // Collects the connection type of every tracker of every inverter cable model,
                // each type only once; None is dropped later in SetDcConnectionTypes.
                SetDcConnectionTypes(legend, allCablesModel.Data.ListOfCablesPerInverter.SelectMany(cabelPerInverter => cabelPerInverter.Data.ListOfCablesPerMppTrackers, (cabelPerInverter, cabelPerMpp) => cabelPerMpp.DcConnectionType).Distinct());
                // Each device type from the cable models appears once in the legend, however often
                // it is used.
                SetSecurityDevices(legend, allCablesModel.GetAllSecurityDevices().Select(securityDevice => securityDevice.DeviceType).Distinct(), acGridModel);
            }
            else
            {
                // Without plan elements, the legend lists only what SetSecurityDevices actually
                // placed on the AC line. After-consumer types are added first, and a type present
                // on both sides is listed twice.
                List<PlanElementType> afterConsumer = circuitDiagram.AcCable.SecurityDevicesAfterConsumer.LineElements.Select(x => x.PlanElementType).ToList();
                List<PlanElementType> beforeConsumer = circuitDiagram.AcCable.SecurityDevicesBeforeConsumer.LineElements.Select(x => x.PlanElementType).ToList();

                List<PlanElementType> planElementTypes = new List<PlanElementType>();
                planElementTypes.AddRange(afterConsumer);
                planElementTypes.AddRange(beforeConsumer);

                SetSecurityDevices(legend, planElementTypes, acGridModel);
            }

            // Heat pump and heating rod get legend entries through the same path as security
            // devices, matching the symbols GetAcCable adds for them.
            if (projectModel.SystemTypeInfo.HasThermal)
            {
                if (thermalModel.HasWaermepumpe)
                {
                    SetSecurityDevices(legend, new List<PlanElementType> { PlanElementType.HeatPump }, acGridModel);
                }
                if (thermalModel.HasHeizstab)
                {
                    SetSecurityDevices(legend, new List<PlanElementType> { PlanElementType.HeatingRodWithStorage }, acGridModel);
                }
            }

            // Hinweis: Reihenfolge der Elemente in der Legende ist das Wichtigste
            if (legend.SvgLegendEntries.Any())
            {
                // Sections are added in the order above, but OrderElements decides the final
                // order.
                legend.OrderElements();
            }
        } //public void SetLegend

        /// <summary>
        /// Adds one line per distinct PV module, numbered from 1 and formatted as "index. maker -
        /// name (power Wp)". Outside the short version, the same number is written into every module
        /// area using that module id and version.
        /// </summary>
        private void SetLegendPvModules(IPlanLegend circuitDiagramLegend, PvGeneratorModel pvGeneratorModel, List<IModuleArea> allModuleAreas, bool isShortVersion)
        {
            // The PV module entry uses the PvModule plan element type directly as its symbol.
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(PlanElementType.PvModule);

            // Hinweis: Title in die Legende schreiben
            var title = Resources.RS_PVModul;
            legendEntry.AddText(title, 0);

            // Numbering follows the order in which GetDistinctPvModules returns the modules,
            // starting at 1. For example, two distinct modules get the lines "1..." and "2...".
            var pvModules = pvGeneratorModel.GetDistinctPvModules();

            int index = 1;
            foreach (var pvModule in pvModules)
            {
                var indexText = $"{index}";
                // Hinweis: Ausgabe des Name von PV-module in die Legende
                var modelManufacturer = pvModule.Company.Name;
                var modelName = pvModule.Name;
                // The specified output power is rounded to whole watts peak before the unit
                // resource is appended.
                var modelPower = $"{pvModule.SpecifiedOutputPower.Round(0)} {Resources.RS_Wp}";
                legendEntry.AddText(indexText + Resources.RS_PunktRS + modelManufacturer + Resources.RS_Strich + modelName + Resources.RS_Klammer_Auf + modelPower + Resources.RS_Klammer_Zu, 1);

                // Hinweis: Auswahl des passende Indexes in der Legende, falls alle Texte sichtbar sind im Schaltplan
                if (!isShortVersion)
                {
                    // An area matches only when both the module GUID and the version are equal, so
                    // two versions of the same module get separate numbers.
                    var correspondingModuleAreas = allModuleAreas.Where(module => module.GuidPVModule == pvModule.Id &&
                                                                                  module.VersionPvModule == pvModule.Version);

                    foreach (var module in correspondingModuleAreas)
                    {
                        // Optimizer areas use a different SVG template, so the text id that
                        // receives the module number differs.
                        var legendId = module.HasPowerOptimizer
                            ? _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendModule)
                            : _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLegend);

                        SvgManipulator.ChangeText(module.SvgModuleArea, legendId, indexText, false);
                    }
                }

                index++;
            }

            circuitDiagramLegend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Adds a sample symbol entry for plain module areas, for optimizer module areas, or for
        /// both. The sample's texts show headings and placeholders, and the per-area details appear
        /// as text lines.
        /// </summary>
        private void AddPvLegendEntriesForModuleAreas(IPlanLegend circuitDiagramLegend, ModuleAreaList moduleAreaList, bool thereArePowerOptimizer, bool thereAreModuleAreas)
        {
            // When present, the plain entry carries the list of all module areas.
            if (thereAreModuleAreas)
            {
                // A fresh sample symbol: its side texts become column headings, its middle shows
                // the placeholder, and its legend number text is blanked.
                var modeuleAreaSimplePlanElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ModuleArea);
                var subId = _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLeft);
                //Name der Modulfläche
                SvgManipulator.ChangeText(modeuleAreaSimplePlanElement, subId, Resources.RS_NameDerModulflaeche, false);
                subId = _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextRight);
                //"Anzahl Strings Anzahl PV-Module pro String"
                SvgManipulator.ChangeText(modeuleAreaSimplePlanElement, subId, Resources.RS_Anzahl + Resources.RS_Strich + Resources.RS_Straenge + Resources.RS_Strich + Resources.RS_PVModule, false);
                //Platzhalter
                subId = _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextMiddle);
                SvgManipulator.ChangeText(modeuleAreaSimplePlanElement, subId, Resources.RS_Platzhalter, false);
                subId = _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLegend);
                SvgManipulator.ChangeText(modeuleAreaSimplePlanElement, subId, string.Empty, false);
                var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(modeuleAreaSimplePlanElement);
                AddModuleAreasToLegendEntry(moduleAreaList, legendEntry, _typeHelper.GetName(PlanElementType.ModuleArea));

                circuitDiagramLegend.SvgLegendEntries.Add(legendEntry);
            }

            // Without optimizers, only the plain entry is added.
            if (!thereArePowerOptimizer)
            {
                return;
            }

            // Same idea as the plain sample, but the optimizer template has separate module and
            // middle placeholders and two legend number texts, which are all set or blanked.
            var modeuleAreaPowerOptimizerSimplePlanElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ModuleAreaPowerOptimizer);
            var moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLeft);
            //Name der Modulfläche
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, Resources.RS_NameDerModulflaeche, false);
            moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextRight);
            //"Anzahl Strings Anzahl PV-Module pro String"
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, Resources.RS_Anzahl + Resources.RS_Strich + Resources.RS_Straenge + Resources.RS_Strich + Resources.RS_PVModule, false);
            //Platzhalter
            moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.ModuleTextLeft);
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, Resources.RS_Platzhalter, false);
            moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.ModuleTextRight);
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, Resources.RS_Platzhalter, false);
            moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextMiddle);
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, Resources.RS_Platzhalter, false);
            moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendModule);
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, string.Empty, false);
            moduleAndPowerOptimizerSubId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendPowerOptimizer);
            SvgManipulator.ChangeText(modeuleAreaPowerOptimizerSimplePlanElement, moduleAndPowerOptimizerSubId, string.Empty, false);

            var legendEntryForModuleAndPowerOptimizer = SvgLegendEntryFactory.Instance.CreateEntry(modeuleAreaPowerOptimizerSimplePlanElement);
            var planElementName = _typeHelper.GetName(PlanElementType.ModuleAreaPowerOptimizer);

            // The module area list is written only once. If the plain entry already carries it,
            // the optimizer entry shows only its name; otherwise the optimizer entry carries the
            // list itself.
            if (thereAreModuleAreas)
            {
                legendEntryForModuleAndPowerOptimizer.AddSingleText(planElementName);
            }
            else
            {
                AddModuleAreasToLegendEntry(moduleAreaList, legendEntryForModuleAndPowerOptimizer, planElementName);
            }

            circuitDiagramLegend.SvgLegendEntries.Add(legendEntryForModuleAndPowerOptimizer);
        }

        /// <summary>
        /// Lists each distinct power optimizer product used by any inverter. Outside the short
        /// version, it writes the product's number into the optimizer number text of every module
        /// area that uses it.
        /// </summary>
        private void SetLegendPowerOptimizer(IPlanLegend legend, List<IModuleArea> allModuleAreas, AllInverterModel allInverterModel, bool isShortVersion)
        {
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(PlanElementType.ExternPowerOptimizer);
            var powerOptimizerEntry = Resources.RS_Poweroptimizer;
            legendEntry.AddText(powerOptimizerEntry, 0);

            // Flattens inverters to trackers to strings, keeps strings that are used and have an
            // optimizer, and removes duplicate products with DbEntryMinimalComparer.
            var distinctPowerOptimizers = allInverterModel.UsedInverters.SelectMany(
                inverter => inverter.Data.ListOfMppTrackers,
                (inverter, mppTracker) => new { inverter, mppTracker })
                .SelectMany(x => x.mppTracker.Data.Strings, (mppTracker, strings) => new { mppTracker.inverter, mppTracker.mppTracker, strings })
                .Where(x => !x.strings.IsFree && x.strings.HasPowerOptimizer)
                .Select(x => x.strings.Data.PowerOptimizer.ProductPowerOptimizer)
                .Distinct(new DbEntryMinimalComparer<ProductsPowerOptimizer>());


            int index = 1;
            foreach (var powerOptimizer in distinctPowerOptimizers)
            {
                // The index text is captured before the increment, so the first optimizer is
                // numbered "1".
                var indexText = $"{index}";
                ++index;
                // RatedDCOutputPower is printed as it is, without rounding.
                legendEntry.AddText($"{indexText}{Resources.RS_PunktRS}{powerOptimizer.Company.Name}{Resources.RS_Strich}{powerOptimizer.Name}{Resources.RS_Klammer_Auf}{powerOptimizer.RatedDCOutputPower}{Resources.RS_Klammer_Zu}", 1);

                if (!isShortVersion)
                {
                    foreach (var module in allModuleAreas)
                    {
                        if (!module.HasPowerOptimizer)
                        {
                            continue;
                        }

                        // Matching uses both the optimizer GUID and the version; plain areas are
                        // skipped before this test.
                        if (module.GuidPowerOptimizer != powerOptimizer.Id ||
                            module.VersionPowerOptimizer != powerOptimizer.Version)
                        {
                            continue;
                        }

                        var legendId = _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendPowerOptimizer);
                        SvgManipulator.ChangeText(module.SvgModuleArea, legendId, indexText, false);
                    }
                }
            }

            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Adds one inverter line per distinct product, showing the total quantity across all
        /// inverter models, and stamps the line number into the matching inverter symbols.
        /// </summary>
        private void SetLegendInverters(IPlanLegend legend, List<IInverter> inverters, AllInverterModel inverterModel, bool isShortVersion)
        {
            // The sample symbol's legend text shows the placeholder; the same subId is later
            // reused for the real inverter symbols.
            var wrSimplePlanElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.Inverter);
            var subId = _svgElementIds.GetSubId(SvgElementIds.Inverter_SubId.TextLegend);
            SvgManipulator.ChangeText(wrSimplePlanElement, subId, Resources.RS_Platzhalter, false);

            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(wrSimplePlanElement);
            var legendTitle = _typeHelper.GetName(PlanElementType.Inverter);
            legendEntry.AddText(legendTitle, 0);

            int index = 1;
            //Gesamtanzahl der jeweiligen (gleichen) Wechselrichter ermitteln 
            Dictionary<(Guid id, int version), int> dictionaryForTotalQuantity = new Dictionary<(Guid, int), int>();
            // Sums quantities per (Id, Version) of the database inverter. For example, two
            // inverter models of the same product with quantities 2 and 3 give a total of 5.
            foreach (var inverter in inverterModel.UsedInverters)
            {
                var wichRealyInverter = inverter.Data.Inverter.Data.DbInverter;
                var key = (wichRealyInverter.Id, wichRealyInverter.Version);
                if (dictionaryForTotalQuantity.ContainsKey(key))
                {
                    dictionaryForTotalQuantity[key] += inverter.Data.Quantity;
                }
                else
                {
                    dictionaryForTotalQuantity.Add(key, inverter.Data.Quantity);
                }
            }

            //Ausgabe aller WR-Typ je einer Zeile in der Legende
            foreach (var inverter in inverterModel.GetDistinctProductsPvInverters())
            {
                // Welches Product soll einer Legendenzeile zugeordnet werden.
                var key = (inverter.Id, inverter.Version);

                //Anzahl des jeweiligen WR Typs
                var totalQuantity = dictionaryForTotalQuantity[key];
                // The dictionary lookup above requires every distinct product to appear among
                // UsedInverters; a missing key throws KeyNotFoundException.
                var legendIndex = $"{index}";
                // Hinweis: Ausgabe des WR-Namen in die Legende
                var legendEntryText = $"{legendIndex}{Resources.RS_PunktRS}{totalQuantity}{Resources.RS_MalRS}{inverter.Company.Name}{Resources.RS_Strich}{inverter.Name}{Resources.RS_Klammer_Auf}{(inverter.AC_PowerRating.Round(1) / 1000d).ToString()}{Resources.RS_Klammer_Zu}";
                // The power is AC_PowerRating rounded to one decimal and then divided by 1000. For
                // example, 4600 gives 4.6.
                legendEntry.AddText(legendEntryText, 1);
                index++;

                // Hinweis: Auswahl des passende Indexes in der Legende, falls alle Texte sichtbar sind im Schaltplan
                if (isShortVersion)
                {
                    continue;
                }

                // Diagram inverters match by product GUID and version, and each gets the same
                // index text in its TextLegend element.
                IEnumerable<IInverter> correctInverters = inverters.Where(iInverter => iInverter.InverterProductGuid == key.Item1 && iInverter.InverterProductVersion == key.Item2);
                foreach (var iInverter in correctInverters)
                {
                    SvgManipulator.ChangeText(iInverter.SvgInverter, subId, legendIndex, false);
                }
            }

            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Lists each electric-vehicle product once, and only when the system has an electric car.
        /// </summary>
        private void SetLegendElektroCars(IPlanLegend legend, List<IBatterySystem> batterySystems, SystemTypeInfo systemTypeInfo, ElectricVehiclesModel electricVehiclesModel, bool isShortVersion)
        {
            if (!systemTypeInfo.HasElectricCar)
            {
                return;
            }

            var planElementElectricalVehicle = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ElectricalVehicle);
            var subId = _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.TextTop);
            SvgManipulator.ChangeText(planElementElectricalVehicle, subId, Resources.RS_Platzhalter, false);
            subId = _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.TextBottom);
            var textBottom = Resources.RS_AnzahlFahrzeuge;
            SvgManipulator.ChangeText(planElementElectricalVehicle, subId, textBottom, false);
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(planElementElectricalVehicle);
            var planElementText = _typeHelper.GetName(PlanElementType.ElectricalVehicle);
            legendEntry.AddText(planElementText, 0);

            int index = 1;
            // Duplicates by (Id, Version) are skipped, so the quantity and charging power shown
            // come from the first car model of that product.
            List<(Guid id, int version)> ids = new List<(Guid, int)>();
            foreach (var electricCarModel in electricVehiclesModel.ListOfCars)
            {
                var electricCar = electricCarModel.Data.CarAndStation;

                var key = (electricCar.Id, electricCar.Version);
                if (ids.Contains(key))
                {
                    continue;
                }
                ids.Add(key);
                
                var modelManufacturer = electricCar.Company.Name;
                var modelName = electricCar.Name;
                var quantity = electricCarModel.Data.AnzahlFahrzeuge;
                // The charging power is printed as it is, while the capacity is rounded to one
                // decimal.
                var loadingPower = $"{electricCarModel.Ladeleistung_in_kW}";
                var carCapacity = $"{electricCar.AkkuKapazitaet.Round(1)}";
                var indexText = $"{index}";
                // Unlike the other sections, this line starts with the quantity and puts the index
                // after it.
                var legendEntryText = $"{quantity}{Resources.RS_MalRS}{indexText}{Resources.RS_PunktRS}{modelManufacturer}{Resources.RS_Strich}{modelName}{Resources.RS_Klammer_Auf}{loadingPower}{Resources.RS_kW}{Resources.RS_Strich}{carCapacity}{Resources.RS_kWh}{Resources.RS_Klammer_Zu}";

                if (!isShortVersion)
                {
                    // Battery symbols created for cars carry the car product's GUID and version,
                    // which is how they are found here.
                    var correspondingBatterySystems = batterySystems.Where(battery => battery.BatterySystemGuid == key.Id &&
                                                                                      battery.BatterySystemVersion == key.Version);

                    foreach (var battery in correspondingBatterySystems)
                    {
                        SvgManipulator.ChangeText(battery.SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.TextTop), indexText, false);
                    }
                }

                legendEntry.AddText(legendEntryText, 1);
                index++;
            }
            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Builds one battery entry that covers normal battery systems and off-grid clusters,
        /// numbered continuously across both.
        /// </summary>
        private void SetLegendBatterySystems(IPlanLegend legend, List<IBatterySystem> batterySystems, SystemTypeInfo systemTypeInfo, ClusterConfigurationModel clusterConfigurationModel, BatterySystemModel batterySystemModel, bool isShortVersion)
        {
            // The entry is needed when there is a battery system, or when the system is off-grid
            // with at least one cluster.
            bool systemTypeNeeded = systemTypeInfo.HasBatterySystem ||
                                    (systemTypeInfo.HasOffGrid && clusterConfigurationModel.Data.Clusters.Any());
            if (!systemTypeNeeded)
            {
                return;
            }

            var planElementBatterySystem = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.BatterySystem);

            var subId = _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.TextTop);
            SvgManipulator.ChangeText(planElementBatterySystem, subId, Resources.RS_Platzhalter, false);
            subId = _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.TextBottom);
            var textBottom = Resources.RS_AnzahlBatterieSysteme;
            SvgManipulator.ChangeText(planElementBatterySystem, subId, textBottom, false);
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(planElementBatterySystem);
            legendEntry.AddText(_typeHelper.GetName(PlanElementType.BatterySystem), 0);

            // The counter is shared: if two battery systems are listed, the first off-grid cluster
            // gets index 3.
            int index = 1;

            // Hinweis: normale Batteriesysteme und netzgekopplte
            if (systemTypeInfo.HasBatterySystem)
            {
                // Battery systems are not deduplicated, so two entries of the same product produce
                // two lines, and the symbols of that product end up showing the later index.
                foreach (var batterySystemModelData in batterySystemModel.ListOfBatterySystems)
                {
                    var batterySystem = batterySystemModelData.BatterySystem;
                    var modelManufacturer = batterySystem.Company.Name;
                    var modelName = batterySystem.Name;
                    var quantity = batterySystemModelData.AnzahlBatterieSysteme;
                    // The energy text comes from BatterySystemCalculator and is printed without
                    // further rounding.
                    var cenergyInKwhWithoutUnitAsString = new BatterySystemCalculator().CalculateBatteryEnergyInKwh(batterySystem);
                    var cenergyInKwhAsString = $"{cenergyInKwhWithoutUnitAsString}";
                    var indexAsString = $"{index}";
                    var infoText = $"{indexAsString}{Resources.RS_PunktRS}{quantity}{Resources.RS_MalRS}{modelManufacturer}{Resources.RS_Strich}{modelName}{Resources.RS_Klammer_Auf}{cenergyInKwhAsString}{Resources.RS_kWh}{Resources.RS_Klammer_Zu}";
                    if (!isShortVersion)
                    {
                        var correspondingBatterySystems = batterySystems.Where(system => system.BatterySystemGuid == batterySystem.Id &&
                                                                                         system.BatterySystemVersion == batterySystem.Version);

                        foreach (var system in correspondingBatterySystems)
                        {
                            SvgManipulator.ChangeText(system.SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.TextTop), indexAsString, false);
                        }

                    }

                    legendEntry.AddText(infoText, 1);
                    index++;
                }
            }

            // Clusters are deduplicated by their off-grid battery inverter product.
            if (systemTypeInfo.HasOffGrid && clusterConfigurationModel.Data.Clusters.Any())
            {
                List<(Guid id, int version)> ids = new List<(Guid id, int version)>();
                foreach (var clusterModel in clusterConfigurationModel.Data.Clusters)
                {
                    var sain = clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid;
                    var key = (sain.Id, sain.Version);
                    if (ids.Contains(key))
                    {
                        continue;
                    }
                    ids.Add(key);
                    var modelManufacturer = sain.Company.Name;
                    var modelName = sain.Name;
                    // Above 1000 W the power is shown in kW to one decimal; for example, 4600
                    // gives 4.6 kW. Exactly 1000 W stays in watts, because the test is strictly
                    // greater than.
                    var modelPower = sain.AC_RatedPower_25C > 1000
                        ? $"{(sain.AC_RatedPower_25C / 1000).Round(1)}{Resources.RS_kW}"
                        : $"{sain.AC_RatedPower_25C.Round(0)}{Resources.RS_W}";
                    var batteryInKwH = clusterModel.BattKapKWh;
                    var quantityAsString = $"{clusterModel.Data.AnzahlWR.Value}";
                    var indexAsString = $"{index}";
                    // The quantity is the cluster's AnzahlWR, and the energy is BattKapKWh of the
                    // first cluster with this product.
                    var systemModelText = $"{quantityAsString}{Resources.RS_MalRS}{indexAsString}{Resources.RS_PunktRS}{modelManufacturer}{Resources.RS_Strich}{modelName}{Resources.RS_Klammer_Auf}{modelPower}{Resources.RS_Zeichen_Minus}{batteryInKwH}{Resources.RS_kWh}{Resources.RS_Klammer_Zu}";

                    if (!isShortVersion)
                    {
                        var correspondingBatterySystems = batterySystems.Where(system => system.BatterySystemGuid == key.Id &&
                                                                                         system.BatterySystemVersion == key.Version);
                        foreach (var system in correspondingBatterySystems)
                        {
                            SvgManipulator.ChangeText(system.SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.TextTop), indexAsString, false);
                        }
                    }

                    legendEntry.AddText(systemModelText, 1);
                    index++;
                }
            }

            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Adds a single-line generator entry, with AC_RatedPower after the name, only when a
        /// backup generator exists.
        /// </summary>
        private void SetLegendBackupGenerator(IPlanLegend legend, bool hasBackUpGenerator, BackupGeneratorModel backupGeneratorModel)
        {
            if (!hasBackUpGenerator)
            {
                return;
            }

            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(PlanElementType.Generator);
            var backupLegendEntryTitle = _typeHelper.GetName(PlanElementType.Generator);
            // Hinweis: Backup-Generator und Leistung ausgeben
            legendEntry.AddSingleText($"{backupLegendEntryTitle} {backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower}");
            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Adds one symbol entry per DC connection type; the caller already passes distinct types.
        /// </summary>
        private void SetDcConnectionTypes(IPlanLegend legend, IEnumerable<DcConnectionType> connections)
        {
            foreach (var connection in connections)
            {
                // None has no symbol, and GetPlanElementTypeFromDcConnectionType would throw for
                // it.
                if (connection == DcConnectionType.None)
                {
                    continue;
                }
                var planType = GetPlanElementTypeFromDcConnectionType(connection);
                SetSvgPlanElementIntoLegend(legend, planType);
            }
        }

        /// <summary>
        /// Adds one legend entry per plan element type; duplicates in the input give duplicate
        /// entries.
        /// </summary>
        private void SetSecurityDevices(IPlanLegend legend, IEnumerable<PlanElementType> securityDevices, AcGridModel acGridModel)
        {
            foreach (var securityDevice in securityDevices)
            {
                // The element is built with the legend variant of the factory, and its text slot
                // is given an empty string.
                ISvgPlanElement element = SvgPlanElementFactory.Instance.CreateSvgPlanElementForLegend(securityDevice);
                // Hinweis: Bezeichnung der Sicherheitselemente an die Legende hinzufügen
                AddInfoToItem(element, securityDevice, string.Empty);

                // Dynamic meters and dynamic power clipping get the extended entry with interface
                // and curtailment lines.
                switch (securityDevice)
                {
                    case PlanElementType.ElectricMeter_Bi_Dynamic:
                    case PlanElementType.DynamicPowerClipping:
                        SetSpgMainCommandAndInterface(legend, element, acGridModel);
                        break;
                    default:
                        SetSvgPlanElementIntoLegend(legend, element);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the heading at level 0, then, for each module area, its name at level 1 and two
        /// detail lines at level 2.
        /// </summary>
        private void AddModuleAreasToLegendEntry(
            ModuleAreaList moduleAreaList,
            ISvgLegendEntry legendEntry,
            string planElementName)
        {
            legendEntry.AddText(planElementName, 0);

            foreach (var moduleArea in moduleAreaList)
            {
                legendEntry.AddText(moduleArea.Data.Name, 1);

                var quantity = moduleArea.UsedModulAnzahl;

                // A quantity of zero or one uses the singular resource.
                var modules = quantity <= 1 ? Resources.RS_PVModul : Resources.RS_PVModule;

                var powerAndUnit = moduleArea.GeneratorleistungText;

                var azimuth = moduleArea.UsedModulausrichtungAndUnit;
                var slope = moduleArea.UsedModulneigungAndUnit;
                // Quantity, module word and generator power text on one line. For example, 12
                // modules are followed by the area's power text.
                var infoGeneration = $"{quantity}{Resources.RS_MalRS}{modules} {powerAndUnit}"; legendEntry.AddText(infoGeneration, 2);
                // Azimuth and slope, each with its unit, are joined with the RS_Punkt and RS_Komma
                // resources.
                var infoAzimuthSlope = Resources.RS_Ausrichtung + Resources.RS_Punkt + azimuth + Resources.RS_Komma + Resources.RS_Neigung + Resources.RS_Punkt + slope;
                legendEntry.AddText(infoAzimuthSlope, 2);
            }
        }

        /// <summary>
        /// Builds the entry for a dynamic meter or power clipping device from the info text
        /// remembered in _dynamicPowerClipping, not from the element passed in.
        /// </summary>
        private void SetSpgMainCommandAndInterface(IPlanLegend legend, ISvgPlanElement spgPlanElement, AcGridModel acGridModel)
        {
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(spgPlanElement);
            var planElementName = _typeHelper.GetName(spgPlanElement.PlanElementType);

            // Without remembered info text, only the element's name is shown.
            if (string.IsNullOrEmpty(_dynamicPowerClipping.deviceInfoText))
            {
                legendEntry.AddSingleText(planElementName);
            }
            else
            {
                legendEntry.AddText(planElementName, 0);

                var interfaceText = Resources.RS_Schnittstelle + Resources.RS_DoppelpunktRS + _dynamicPowerClipping.deviceInfoText;
                legendEntry.AddText(interfaceText, 1);

                // The curtailment line appears only when HasAbregelung is set and AbregelungAmWR
                // is not.
                if (acGridModel.Data.HasAbregelung)
                {
                    if (!acGridModel.Data.AbregelungAmWR)
                    {
                        var abregelungText = Resources.RS_EingespeistePvLeistung + Resources.RS_DoppelpunktRS + acGridModel.TextAbregelung();
                        legendEntry.AddText(abregelungText, 1);
                    }
                }
            }

            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Creates a symbol from the type alone and labels it with the type's name.
        /// </summary>
        private void SetSvgPlanElementIntoLegend(IPlanLegend legend, PlanElementType planType)
        {
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(planType);
            AddInfoToLegendItem(legend, legendEntry, planType);
        }

        /// <summary>
        /// Uses an already built element as the symbol, keeping any text set on it.
        /// </summary>
        private void SetSvgPlanElementIntoLegend(IPlanLegend legend, ISvgPlanElement element)
        {
            var legendEntry = SvgLegendEntryFactory.Instance.CreateEntry(element);
            AddInfoToLegendItem(legend, legendEntry, element.PlanElementType);
        }

        /// <summary>
        /// Adds a single-line entry with the plan element's name from PlanElementTypeHelper to the
        /// legend.
        /// </summary>
        private void AddInfoToLegendItem(IPlanLegend legend, ISvgLegendEntry legendEntry, PlanElementType planType)
        {
            var legendEntryText = _typeHelper.GetName(planType);
            legendEntry.AddSingleText(legendEntryText);
            legend.SvgLegendEntries.Add(legendEntry);
        }

        /// <summary>
        /// Fills each title block field with a heading and one or more value lines through
        /// SetTitleBlockData.
        /// </summary>
        public void SetDrawingFrame(IDrawingFrame drawingFrame, ProjectInfoModel projectInfoModel, AcGridModel acGridModel, ModuleAreaList moduleAreaList, string systemType, List<string> companyData)
        {
            var titleBlock = drawingFrame.TitleBlock;
            // companyData is passed as the list itself, so padding in SetTitleBlockData appends
            // empty strings to the caller's list.
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.Company), Resources.RS_Firma, companyData);

            // A single empty value line still lets the heading be written and sized.
            List<string> approvedInfo = new List<string>();
            approvedInfo.Add(string.Empty);
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.Approved), Resources.RS_Genehmigt_von, approvedInfo);

            List<string> sheet = new List<string>();
            sheet.Add(1.ToString());
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.Sheet), Resources.RS_Blatt, sheet);

            List<string> date = new List<string>();
            // The dots are quoted literals, so the output is always dd.MM.yyyy, whatever the
            // culture's date separator is.
            date.Add(DateTime.Today.ToString("dd'.'MM'.'yyyy"));
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.Date), Resources.RSt_Ausgabedatum, date);

            List<string> partNumberInfo = new List<string>();
            partNumberInfo.Add(string.Empty);
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.PartNumber), Resources.RS_Sachnummer, partNumberInfo);

            // Hinweis: Text für das Dokumentenart Feld
            List<string> documentTypeInfo = new List<string>();
            documentTypeInfo.Add(Resources.RS_Schaltplan);
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.DocumentType), Resources.RS_Dokumentenart, documentTypeInfo);

            // Hinweis: Text für das Einspeisephasen Feld im Zeichnenrahmen
            List<string> feedInInfo = new List<string>();
            feedInInfo.Add(acGridModel.TextPhasen());
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.FeedInPhase), Resources.RS_Einspeisephasen, feedInInfo);

            // Hinweis: Text für das Anlagenleistung Feld im Zeichnenrahmen
            List<string> systemOutputInfo = new List<string>();
            systemOutputInfo.Add(moduleAreaList.GeneratorleistungText);
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.SystemOutput), Resources.RS_Anlagenleistung, systemOutputInfo);

            // Hinweis: Text für das Anlagenart Feld im Zeichnenrahmen
            List<string> typeOfSystemInfo = BreakTypeOfSystem(systemType);
            // The system type is split into at most two lines by BreakTypeOfSystem.
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.TypeOfSystem), Resources.RS_Anlagenart, typeOfSystemInfo);

            // Hinweis: Text für das Titel Feld im Zeichnenrahmen
            List<string> titleInfo = new List<string>();
            titleInfo.Add(projectInfoModel.Data.Projekttitel.Value);
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.Title), Resources.RS_Titel, titleInfo);

            // Hinweis: Text für das Erstellt_duch Feld im Zeichnenrahmen
            List<string> createdByInfo = new List<string>();
            createdByInfo.Add(projectInfoModel.Data.Bearbeiterin.Value);
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.CreatedBy), Resources.RS_Erstellt_duch, createdByInfo);

            // Hinweis: Text für das Anlagenstandort Feld im Zeichnenrahmen
            var location = projectInfoModel.Data.AnlagenStandort.Value.Replace("\r", string.Empty).Split('\n').ToList();
            // Carriage returns are removed before splitting on line feeds, which gives one line
            // per address line for both CRLF and LF text; for example, "A\r\nB" becomes "A" and
            // "B".
            SetTitleBlockData(titleBlock, _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId.SystemAddress), Resources.RS_Adresse_Anlage, location);
        }

        /// <summary>
        /// Hinweis: Hier wird der Text des Anlagenart Feldes im Zeichenrahmen aufgebrochen in 2 Zeilen 
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private List<string> BreakTypeOfSystem(string text)
        {
            // Splits the text into two lines at a space, so that the first line ends near 70
            // characters.
            List<string> liste = new List<string>();

            // Text of 70 characters or less stays on one line.
            if (text.Length <= 70)
            {
                liste.Add(text);
                return liste;
            }

            // Hinweis: Zeilenumbruch an der letzten Stelle, an der ein Leerzeichen übrig ist
            List<int> spaceIndex = new List<int>(); 

            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == Convert.ToChar(" "))
                {
                    spaceIndex.Add(i);
                }
            }
            // Finds the first space past position 70, then steps back to the space before it. For
            // example, spaces at 30, 65 and 75 in an 80-character text give the split at 65. If
            // the first space past 70 is also the first space of all, it is kept, and the first
            // line is longer than 70.
            var index = spaceIndex.FindIndex(position => position > 70) ;
            // If no space lies past 70, the last space is used. For example, spaces at 30 and 65
            // give the split at 65.
            if (index == -1)
            {
                index = spaceIndex.Count - 1;
            }
            else
            {
                // Hinweis: Anlagenart nicht übervoll
                if (index > 0) index = index - 1;
            } 

            // The space itself is dropped: the first line ends before it and the second starts
            // after it.
            liste.Add(text.Substring(0,spaceIndex[index]));
            liste.Add(text.Substring(spaceIndex[index] + 1));

            return liste;
        }

        /// <summary>
        /// Writes a heading and the value lines into one title block field. It shrinks fonts until
        /// each text fits, then gives all value lines the same size.
        /// </summary>
        private void SetTitleBlockData(ISvgPlanElement titleBlock, string subGroupId, string headingValue, List<string> textValues)
        {
            SvgElementIds _svgElementIds = new SvgElementIds();
            string headerId = _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId_SubId.Header);
            string textGroupId = _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId_SubId.TextGroup);
            string textBoxId = _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId_SubId.TextBox);
            string frameId = _svgElementIds.GetSubId(SvgElementIds.TitleBlock_SubId_SubId.Frame);

            // Elements are found by joining the field's group id with the fixed sub-ids.
            SvgText headerText = titleBlock.FindElementInSvgGroup<SvgText>(subGroupId + headerId);
            SvgRectangle frame = titleBlock.FindElementInSvgGroup<SvgRectangle>(subGroupId + frameId);

            // schreibt erste Überschrift "..." im Textfeld
            SvgManipulator.ReplaceText(headerText, headingValue);
            // Hinweis zu "while": Manuelle Anpassung der Schriftgröße von von "..." im Textfeld an den vorgesehenen Bereich
            while (headerText.Bounds.Width > frame.Bounds.Width)
            {
                // Shrinks the heading in steps of 0.15 until it is no wider than the frame.
                headerText.FontSize -= 0.15f;
            }

            

            // Hinweis: Behälter, in dem die Textfelder definiert sind, die bei der Ausgabe im Text mit der
            // gleichen Schriftgröße im Feld angezeigt werden
            SvgRectangle textBox = titleBlock.FindElementInSvgGroup<SvgRectangle>(subGroupId + textBoxId);

            // The number of text children fixes how many value lines the field can show.
            var textValueGroup = titleBlock.FindElementInSvgGroup<SvgGroup>(subGroupId + textGroupId);

            // Hinweis: überprüfen ob wir die nötigen Textfelder haben
            int availableTextCount = textValueGroup.Children.Count;

            // With fewer values than text children, the list is padded with empty strings; for
            // example, 3 children and 1 value add 2 empty entries. Values beyond the number of
            // children are never written.
            int textToInsert = textValues.Count;

            if (availableTextCount > textToInsert)
            {
                for (int i = 0; i < (availableTextCount - textToInsert); ++i)
                {
                    textValues.Add(string.Empty);
                }
            }

            // Hinweis: schreibt den weiteren Text ins Textfeld
            var textSizes = new List<float>();

            // Each child is used as an SvgText through the as cast.
            for (int i = 0; i < textValueGroup.Children.Count; i++)
            {
                SvgText SysAdressText = textValueGroup.Children[i] as SvgText;
                SvgManipulator.ReplaceText(SysAdressText, textValues[i]);

                // Hinweis zu "while": Manuelle Anpassung der Schriftgröße im Textfeld
                while (SysAdressText.Bounds.Width > textBox.Width)
                {
                    // Each line shrinks by 0.15 until it fits the text box width.
                    SysAdressText.FontSize -= 0.15f;
                }
                // The final size of each line is recorded for the equalizing step.
                textSizes.Add(SysAdressText.FontSize.Value);
            }

            // Sizes are equalized to the smallest; for example, 10, 9.7 and 10 all become 9.7.
            if (textSizes.Min() != textSizes.Max())
            {
                var minTextSize = textSizes.Min();

                foreach (var item in textValueGroup.Children)
                {
                    var text = item as SvgText;
                    text.FontSize = minTextSize;
                }
            }
        }
        #endregion

        #region Zusätzliche Methoden

        /// <summary>
        /// Methode, um die Batterie der Schaltpläne auszugeben
        /// </summary>
        /// <param name="acCable"></param>
        /// <param name="inverters"></param>
        /// <param name="projectModel"></param>
        /// <param name="isShortVersion"></param>
        public void AddBatterySystems(IAcCable acCable, List<IInverter> inverters, ProjectModel projectModel, bool isShortVersion)
        {
            // Places battery symbols. Electric vehicles, AC-coupled batteries and off-grid
            // clusters go on the AC line; DC-coupled batteries go on the DC cable or inverter they
            // are connected to.
            ElectricVehiclesModel electricVehiclesModel = projectModel.ElectricVehiclesModel;
            BatterySystemModel batterySystemModel = projectModel.BatterySystemModel;
            ClusterConfigurationModel clusterConfigurationModel = projectModel.ClusterConfigurationModel;
            SystemTypeInfo systemTypeInfo = projectModel.SystemTypeInfo;


            var connectionToTheBatterySystems = acCable.BatterySystems;
            // The AC line's list is cleared first, so calling this again rebuilds it instead of
            // adding duplicates.
            connectionToTheBatterySystems.ConnectedBatterySystems.Clear();

            //Auflistung von "IBatterySystem" in den Speicherklassen "IBatterySystems"
            if (systemTypeInfo.HasElectricCar)
            {
                foreach (var electricCarModel in electricVehiclesModel.ListOfCars)
                {
                    var electricCar = electricCarModel.Data.CarAndStation;
                    // The short version shows one vehicle per car model; otherwise the count is
                    // the model's AnzahlFahrzeuge.
                    var batterySystem = PlanElementFactory.Instance.CreateBatterySystem(BatterySystemsType.ElectricalVehicleAc, isShortVersion ? 1 : electricCarModel.Data.AnzahlFahrzeuge, electricCar.Id, electricCar.Version);

                    connectionToTheBatterySystems.ConnectedBatterySystems.Add(batterySystem);
                }
            }

            if (systemTypeInfo.HasBatterySystem)
            {
                foreach (var batterySystemModelData in batterySystemModel.ListOfBatterySystems)
                {
                    // Computed for every battery; AC-coupled ones get empty GUIDs and take none of
                    // the lookup branches below.
                    var key = GetCorrespondingInverterGuid(batterySystemModelData, projectModel.AllInverterModel);
                    int quantity = batterySystemModelData.AnzahlBatterieSysteme;
                    var battery = batterySystemModelData.BatterySystem;
                    IBatterySystem newBatterySystem;
                    // Branches for AC coupling, DC coupling on the generator side and DC coupling
                    // on the intermediate circuit; any other case is drawn as AC.
                    if (batterySystemModelData.IsAcCoupling)
                    {
                        // AC-Coupling
                        if (isShortVersion)
                        {
                            quantity = 1;
                        }
                        // The quantity is forced to 1 only here in the short version; DC-coupled
                        // batteries keep their real quantity.
                        newBatterySystem = PlanElementFactory.Instance.CreateBatterySystem(BatterySystemsType.BatterySystemAc, quantity, battery.Id, battery.Version);
                        connectionToTheBatterySystems.ConnectedBatterySystems.Add(newBatterySystem); // add new to existing BatterySystems
                    }
                    else if (batterySystemModelData.IsDcCouplingGenerator)
                    {// DC-Coupling-Generator
                        IBatterySystems theConnectionBetweenWrAndBs;
                        if (isShortVersion)
                        {
                            // The short version has one inverter with one DC cable, so the battery
                            // attaches there, whatever its configured target. At least one
                            // inverter with one DC cable is required.
                            theConnectionBetweenWrAndBs = inverters.First().ConnectedDcCables.Values.First().BatterySystems;
                        }
                        else
                        {
                            // Looks up the inverter by configuration GUID and then its DC cable by
                            // the tracker id from GetCorrespondingInverterGuid; First throws if
                            // either is absent.
                            theConnectionBetweenWrAndBs = inverters
                                .First(x => x.InverterConfigurationGuid == key.inverterGuid).ConnectedDcCables.Values
                                .First(x => x.DCCableGuid == key.dcCableGuid).BatterySystems;
                        }
                        // The target list is cleared before adding, so a second battery on the
                        // same target replaces the first.
                        theConnectionBetweenWrAndBs.ConnectedBatterySystems.Clear();

                        newBatterySystem = PlanElementFactory.Instance.CreateBatterySystem(BatterySystemsType.BatterySystemDc, quantity, battery.Id, battery.Version);
                        theConnectionBetweenWrAndBs.ConnectedBatterySystems.Add(newBatterySystem); // add new to existing BatterySystems
                    }
                    else if (batterySystemModelData.IsDcCouplingIntermediateCircuit)
                    {//DC-Coupling-Intermediate circuit
                        IBatterySystems theConnectionBetweenWrAndBs;
                        if (isShortVersion)
                        {
                            // Intermediate-circuit batteries attach to the inverter's own battery
                            // list, not to a DC cable.
                            theConnectionBetweenWrAndBs = inverters.First().BatterySystems;
                        }
                        else
                        {
                            theConnectionBetweenWrAndBs = inverters.First(x => x.InverterConfigurationGuid == key.inverterGuid).BatterySystems;
                        }

                        theConnectionBetweenWrAndBs.ConnectedBatterySystems.Clear();

                        newBatterySystem = PlanElementFactory.Instance.CreateBatterySystem(BatterySystemsType.BatterySystemDc, quantity, battery.Id, battery.Version);
                        theConnectionBetweenWrAndBs.ConnectedBatterySystems.Add(newBatterySystem); // add new to existing BatterySystems
                    }
                    else
                    {// normal AC-Coupling
                        // Battery models that match none of the coupling flags are drawn as AC
                        // batteries.
                        newBatterySystem = PlanElementFactory.Instance.CreateBatterySystem(BatterySystemsType.BatterySystemAc, quantity, battery.Id, battery.Version);
                        connectionToTheBatterySystems.ConnectedBatterySystems.Add(newBatterySystem);
                    }
                }
            }

            // Each off-grid cluster becomes an AC battery symbol identified by its battery
            // inverter product, which is how SetLegendBatterySystems matches its index.
            if (systemTypeInfo.HasOffGrid)
            {
                foreach (var clusterModel in clusterConfigurationModel.Data.Clusters)
                {
                    var combibox = clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid;
                    var newBatterySystem = PlanElementFactory.Instance.CreateBatterySystem(BatterySystemsType.BatterySystemAc, clusterModel.Data.AnzahlWR.Value, combibox.Id, combibox.Version);

                    acCable.BatterySystems.ConnectedBatterySystems.Add(newBatterySystem);
                }
            }
        }

        /// <summary>
        /// Methode, um die WS-Verschaltung-zeile des Schaltplans zu zeichnen
        /// </summary>
        /// <param name="systemTypeInfo"></param>
        /// <param name="acGrid"></param>
        /// <param name="consumptionModel"></param>
        /// <param name="consumersDrawingOption"></param>
        /// <param name="connectionLineText"></param>
        /// <returns></returns>
        public IAcCable GetAcCable(SystemTypeInfo systemTypeInfo, AcGridModel acGrid, ConsumptionModel consumptionModel, ConsumersDrawingOption consumersDrawingOption, string connectionLineText, ThermalModel thermalModel)
        {
            // Creates the AC line with its grid, consumers and thermal devices.
            var acCable = PlanElementFactory.Instance.CreateAcCable();
            
            acCable.SubElementsConnectionLineText = connectionLineText;

            // The grid type is assigned in order, so a system that is both off-grid and has a
            // backup generator ends with BackupGenerator.
            if (systemTypeInfo.HasOffGrid)
            {
                acCable.GridType = GridType.None;
            }

            if (systemTypeInfo.HasBackUpGenerator)
            {
                acCable.GridType = GridType.BackupGenerator;
            }

            // On-grid systems get the grid symbol with the voltage and cos φ, the latter rounded
            // to two places.
            if (systemTypeInfo.HasOnGrid)
            {
                var gridName = Resources.RS_AC_Netz;
                var gridVoltage = $"U = {acGrid.Data.NetzSpannung.ValueAndUnit}";
                var gridPhaseShift = $"cos φ = {acGrid.Data.Verschiebefaktor.ValueGuiRounded(2)}";
                acCable.CreateGrid(gridName, gridVoltage, gridPhaseShift);
            }

            if (systemTypeInfo.HasConsumption)
            {
                switch (consumersDrawingOption)
                {
                    // All draws one combined consumer for the whole consumption model.
                    case ConsumersDrawingOption.All:
                        CreateConsumptionConsumer(acCable, consumptionModel);
                        break;
                    // Single draws one consumer for each entry of every group's consumption lists,
                    // plus a surplus consumer when that option is on.
                    case ConsumersDrawingOption.Single:
                        foreach (var consumptionGroupModel in consumptionModel.Data.ConsumptionGroups)
                        {
                            AddConsumers(acCable, consumptionGroupModel.Data.Einzelverbraucher, consumptionModel);
                            AddConsumers(acCable, consumptionGroupModel.Data.EinzelverbraucherNeu, consumptionModel);
                            AddConsumers(acCable, consumptionGroupModel.Data.ImportedLastprofil, consumptionModel);
                            AddConsumers(acCable, consumptionGroupModel.Data.Lastprofil, consumptionModel);
                            AddConsumers(acCable, consumptionGroupModel.Data.LastprofilNeu, consumptionModel);
                            AddConsumers(acCable, consumptionGroupModel.Data.NetMeteringVerbrauch, consumptionModel);

                            if (consumptionGroupModel.Data.UeberschussVerbrauch.IsOn)
                            {
                                acCable.CreateConsumer(Resources.RS_Ueberschussverbrauch, consumptionGroupModel.Data.UeberschussVerbrauch.Name, string.Empty);
                            }
                        }

                        // If no single consumer was created, the combined consumer is drawn
                        // instead, so the line always has at least one consumer.
                        if (!acCable.ConsumerElements.HasConsumer)
                        {
                            CreateConsumptionConsumer(acCable, consumptionModel);
                        }

                        break;
                    default:
                        // Any other drawing option is rejected.
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The heat pump and heating rod symbols mirror the entries that SetLegend adds for
            // them.
            if (systemTypeInfo.HasThermal)
            {
                if (thermalModel.HasWaermepumpe)
                {
                    acCable.CreateHeatPump();
                }
                if (thermalModel.HasHeizstab)
                {
                    acCable.CreateHeatingRod();
                }
            }

            return acCable;
        }

        /// <summary>
        /// The combined consumer shows the annual energy and the model's maximum power, followed by
        /// the RS_Fragezeichen resource.
        /// </summary>
        private void CreateConsumptionConsumer(IAcCable acCable, ConsumptionModel consumptionModel)
        {
            var consumerName = Resources.RS_Verbrauch;
            var consumption = "W = " + consumptionModel.Verbrauch.JahreswertGui + Resources.RS_kWhJa;
            var consumptionPowerText = GetMaxConsumptionPowerText(consumptionModel, consumptionModel.VerbrauchsleistungMaxWatt);
            consumptionPowerText += Resources.RS_Fragezeichen;
            acCable.CreateConsumer(consumerName, consumption, consumptionPowerText);
        }
        
        /// <summary>
        /// Each consumption gets its own consumer symbol with its energy and maximum power; Max
        /// requires at least one value.
        /// </summary>
        private void AddConsumers(IAcCable acCable, IEnumerable<IConsumption> consumptions, ConsumptionModel consumptionModel)
        {
            foreach (var consumption in consumptions)
            {
                var name = consumption.Name;
                var energyText = "W = " + consumption.Values.JahreswertGui + Resources.RS_kWhJa;
                var max = consumption.Values.Data.Max();
                var powerText = GetMaxConsumptionPowerText(consumptionModel, max);
                powerText += Resources.RS_Fragezeichen;
                acCable.CreateConsumer(name, energyText, powerText);
            }
        }

        /// <summary>
        /// Formats a maximum power value for a consumer label.
        /// </summary>
        private string GetMaxConsumptionPowerText(ConsumptionModel consumptionModel, double consumptionMaxWatt)
        {
            string result;
            // From 1000 W on, the model's own text is used, and null is replaced by an empty
            // string.
            if (consumptionMaxWatt >= 1000)
            {
                result = consumptionModel.GetVerbrauchsleistungMaxText(consumptionMaxWatt) ?? string.Empty;
            }
            else
            {
                // Below 1000 W the value is rounded to whole watts; for example, 850.4 gives "P =
                // 850" followed by the watt resource.
                result = $"P = {Math.Round(consumptionMaxWatt, 0).ToString()}{Resources.RS_Watt}";
            }

            return result;
        }

        /// <summary>
        /// Methode, um die WRs des Schaltplans zu zeichnen
        /// </summary>
        /// <param name="inverterModel"></param>
        /// <param name="moduleAreaList"></param>
        /// <param name="isShortVersion"></param>
        /// <param name="thereArePowerOptimizer"></param>
        /// <returns></returns>
        public List<IInverter> GetInverters(AllInverterModel inverterModel, ModuleAreaList moduleAreaList, bool isShortVersion, bool thereArePowerOptimizer)
        {
            // Hinweis: Alle WRs des aktuellen projects auflisten
            var inverters = inverterModel.UsedInverters;

            // Hinweis : Liste, die alle IInverter enthält, die dann wieder zurück gegeben wird
            List<IInverter> iInverterList = new List<IInverter>();

            // Hinweis: Verbindliche Info
            // Mehrere "Modulflächen bzw. Strings"  an 1 "WR" werden bei diversen Modellen wohl nicht unterstützt

            if (isShortVersion)
            {
                // Hinweis: In der Kurzform des Plans die WRs zusammenfassen, um mehr Platz zu schaffen und die Übersicht zu verbessern

                // Hinweis: für IInverter
                // Hinweis: Erste Inverter des ersten Gruppe von WRs wird ausgelesen und damit wird ein „IInverter“-Objekt für die Kurzform des Plans angelegt
                var firstWr = inverters.First();
                // The short version draws a single symbol from the first inverter model and its
                // first tracker; this requires at least one used inverter with at least one
                // tracker and string.
                var firstMppTracker = firstWr.Data.ListOfMppTrackers.First();
                var iVersionInverter = firstWr.Data.Inverter.Data.DbInverter;
                // Where GetInverter passes the quantity and the tracker count, 2 and 1 are passed
                // here instead.
                var inverter = PlanElementFactory.Instance.CreateInverter(2, 1, true, true, false,
                                                                          iVersionInverter.NumberOfPhases, iVersionInverter.Id, iVersionInverter.Version,
                                                                          firstWr.Data.InverterConfigurationGuid);
                iInverterList.Add(inverter);
                // Hinweis: für IDcCable
                // Hinweis: Es wird ein Kabelstrang für den WR-MPP angelegt
                var dcCable = PlanElementFactory.Instance.CreateDcCable(firstMppTracker.MppTrackerId);
                // The single DC cable sits at tracker position 1.
                inverter.AddDcCable(1, dcCable);

                // Hinweis: for IStringCable
                // Hinweis: zuerst wird einkalkuliert, dass je WR-MPP 1 oder mehrere Strings (in Reihe verschaltete PV-Module) maximal
                // zulässig sein können. Soll heißen, es können auch mehrere sog. Unterstrings zu 1 Strang kombiniert sein.
                var allStrings = firstMppTracker.Data.Strings.GetStringsWithSubstrings(false);
                // Only the first substring of the first string decides which module area, and so
                // which PV module, is shown.
                var firstString = allStrings.First().First();
                var moduleArea = moduleAreaList.Area(firstString.Data.ModuleAreaID);

                var pvModule = moduleArea.Data.PvModuleModel.Data;

                var pvModueId = pvModule.Id;
                var pvModuleVersion = pvModule.Version;
                // Hinweis: für IModuleAreaText
                // Für die Kurzversion des Schaltplans wird die Anzahl der zu liefernden Unterstring immer auf "1" gesetzt
                IModuleArea moduleAndSvgModuleArea;

                if (thereArePowerOptimizer)
                {
                    // Hinweis: es wurde mindestens ein Power optimizer gefunden
                    moduleAndSvgModuleArea = PlanElementFactory.Instance.CreateModuleArea(string.Empty, 1, 1, 1,
                        1, Guid.NewGuid(), -1, pvModueId, pvModuleVersion);
                    // Every text of the optimizer module area is blanked, so the short version
                    // shows the symbol without counts, names or legend numbers. A new random GUID
                    // and version -1 serve as the optimizer ids.
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.ModuleTextLeft), string.Empty, false);
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.ModuleTextRight), string.Empty, false);
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextMiddle), string.Empty, false);
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLeft), string.Empty, false);
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextRight), string.Empty, false);
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendPowerOptimizer),
                        string.Empty, false);
                    SvgManipulator.ChangeText(
                        moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendModule),
                        string.Empty, false);
                }
                else
                {
                    // Hinweis: es wurde keine Power optimizer gefunden
                    moduleAndSvgModuleArea = PlanElementFactory.Instance.CreateModuleArea(string.Empty, 1, 1, pvModueId, pvModuleVersion);
                    // The same blanking is done for the plain module area template.
                    SvgManipulator.ChangeText(moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextMiddle), string.Empty, false);
                    SvgManipulator.ChangeText(moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLeft), string.Empty, false);
                    SvgManipulator.ChangeText(moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextRight), string.Empty, false);
                    SvgManipulator.ChangeText(moduleAndSvgModuleArea.SvgModuleArea,
                        _svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLegend),
                        string.Empty, false);
                }
                // Hinweis: es wird hier ein String-Kabelsymbol erstellt
                var stringCable = PlanElementFactory.Instance.CreateStringCable();
                // Hinweis: Der String-Kabelstrang hat nun eine Modulfläche bzw. Modulfelder enthalten
                stringCable.AddModuleArea(moduleAndSvgModuleArea);
                
                // Hinweis: Nun wird der DC-Kabelstrang fertiggestellt mit einem String-Kabelstrang in 1 Reihe.
                // Dieser String-Kabelstranges ist der erste String.
                dcCable.AddString(1, stringCable);
            }
            else
            {
                // Hinweis: normale schrittweise Ausgabe der WRs soll erfolgen
                foreach (var wrModel in inverters)
                {
                    // Hinweis: Hier wird aus dem WR-Model das Planzeichnungsobjekt "IInverter" erstellt
                    var createdInverter = GetInverter(wrModel, moduleAreaList);
                    // The full version builds one symbol per used inverter model, in model order.
                    iInverterList.Add(createdInverter);
                }
            }

            return iInverterList;
        }

        /// <summary>
        /// Hinweis: Hier wird 1 IInverter an Hand der zugrunde liegenden IModuleArea-Objektes und anderer Faktoren realisiert
        /// </summary>
        /// <param name="wrModel"></param>
        /// <param name="moduleAreaList"></param>
        /// <returns></returns>
        public IInverter GetInverter(WrModel wrModel, ModuleAreaList moduleAreaList)
        {
            // Hinweis: Ausgehend von der Konfiguration des WRs werden diverse Parameter abgefragt und berechnet
            int phaseCount = wrModel.Data.Inverter.Data.DbInverter.NumberOfPhases;
            // Builds the symbol for one inverter model with a DC cable per used tracker and a
            // string cable per used substring, and records each string cable's parallel count in
            // _dictionaryForSetStrings.
            int mppTrackerCount = wrModel.Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers();
            var quantity = wrModel.Data.Quantity;

            // Hinweis: Die Anzahl der tatsächlich verwendeten MPP-Tracker des WRs berücksichtigen, das heißt
            // Anzahl mit den mehrfach genutzten MPP-Tracker bereinigen
            foreach (var item in wrModel.Data.ListOfMppTrackers)
            {
                var tmpValue = item.Data.RelatedMpps.Count;
                // Trackers combined with others reduce the count: a tracker with n related MPPs
                // removes n - 1. For example, a 3-tracker inverter whose trackers have related
                // counts 2 and 1 is drawn with 2 inputs.
                mppTrackerCount = mppTrackerCount - (tmpValue - 1);
            }

            // Hinweis: Das IInverter-Schaltplan-Symbol wird erstellt
            var iVersionInverter = wrModel.Data.Inverter.Data.DbInverter;
            // The inverter configuration GUID passed here is what SetElementsInAllInverters
            // matches cable models against.
            var inverter = PlanElementFactory.Instance.CreateInverter(quantity, mppTrackerCount, true, true, false, phaseCount, iVersionInverter.Id, iVersionInverter.Version, wrModel.Data.InverterConfigurationGuid);
            // Hinweis: In Abhängigkeit der Phasenanzahl des WRs werden die Phasen-Symbole an der rechte Seite des WR Schaltplan-Symbols angebracht
            var phasenText = wrModel.GetPhasenText();

            // The phase text from the model labels the phase side of the symbol.
            inverter.PhaseInfoText.SetInfoText(phasenText);

            // Hinweis: Schaltplan-Zeichnungsobjekt
            // Abbildung des DC-Kabelstrangs bzw. von WR-MPP

            for (var indexMppTracker = 0; indexMppTracker < wrModel.Data.ListOfMppTrackers.Count; indexMppTracker++)
            {
                var mppConfig = wrModel.Data.ListOfMppTrackers[indexMppTracker];
                // Hinweis: die Mpp-Nummerierung beginnt mit "1" in der Grafischen Darstellung
                var mpp = indexMppTracker + 1;
                //Hinweis: Falls der Mppp leer ist, nichts tun
                if (mppConfig.Data.Strings.IsFree)
                {
                    continue;
                }

                // Hinweis: Es wird ein Sammlungsobjekt vom "IDcCable" angelegt und der MPP angehängt
                var dcCable = PlanElementFactory.Instance.CreateDcCable(mppConfig.MppTrackerId);
                // The position is the 1-based index in the tracker list, so a skipped empty
                // tracker leaves a gap; for example, trackers 1 and 3 are drawn when the second is
                // empty.
                inverter.AddDcCable(mpp, dcCable);
                // Hinweis: Es wird die Liste von String-Kabelsträngen ermittelt
                var strings = mppConfig.Data.Strings.GetStringsWithSubstrings(false);

                // stringNumber counts string groups, not substrings, so all substrings of one
                // group share a number.
                var stringNumber = 0;
                foreach (var stringItem in strings)
                {
                    // The number advances even when every substring of the group is free.
                    stringNumber++;

                    //Hinweis: alle Strings in der Reihe
                    foreach (var s in stringItem)
                    {
                        if (s.IsFree)
                        {
                            continue;
                        }

                        // The parallel string count of this substring becomes the count on the
                        // module area and later the "n x" on the string cable label.
                        var numberOfStringsParallel = s.Data.Strings;

                        // Hinweis: IModuleArea wird jedes Mal neu erstellt, da bei zusammengefassten WRs die Labels mehrfach gezeichnet werden
                        IModuleArea moduleAndSvgModuleArea = CreateModuleArea(s, moduleAreaList, numberOfStringsParallel);

                        // Hinweis: Es wird ein String-Kabelsymbol (im Prinzip Wire) für das allein stehende Paralellstring erstellt
                        var stringCable = PlanElementFactory.Instance.CreateStringCable();
                        // Hinweis: Der String-Kabelstrang hat nun eine Modulfläche bzw. Modulfelder enthalten
                        stringCable.AddModuleArea(moduleAndSvgModuleArea);
                        // Hinweis: Nun wird der String-Kabelstrang an den DC-Kabelstrang unter seiner Stringnummer angehängt.
                        dcCable.AddString(stringNumber, stringCable);
                        // The count is stored under the string cable just created;
                        // SetElementsInAllInverters later finds that cable among the DC cable's
                        // string cables.
                        _dictionaryForSetStrings[stringCable] = numberOfStringsParallel;
                    } // foreach (var s in stringItem)
                }     // foreach (var stringItem in strings)
            }
            return inverter;
        }

        /// <summary>
        /// Creates the module area symbol for one substring with its name, parallel count, modules
        /// in series and module product ids. With an optimizer, it also passes the optimizer count,
        /// optimizers in series and optimizer product ids.
        /// </summary>
        private IModuleArea CreateModuleArea(SingleConfiguration s, ModuleAreaList moduleAreaList, int stringCount)
        {
            // The module area is found by the substring's ModuleAreaID.
            var moduleArea = moduleAreaList.Area(s.Data.ModuleAreaID);
            var moduleAreaName = moduleArea.Data.Name;
            var tmpNumberInSeries = s.Data.NumberInSeries;
            var pvModuleDbOfTheModuleArea = moduleArea.Data.PvModuleModel.Data;
            var moduleId = pvModuleDbOfTheModuleArea.Id;
            var moduleVersion = pvModuleDbOfTheModuleArea.Version;

            IModuleArea theModuleArea;

            if (s.HasPowerOptimizer)
            {
                // Hinweis: es wurde mindestens ein Power optimizer gefunden
                SingleConfiguration powerOptimizerConfiguration = s.Data.PowerOptimizer;
                var numberOfPowerOptimizers = powerOptimizerConfiguration.Data.Strings;
                var numberInSeries = powerOptimizerConfiguration.Data.NumberInSeries;
                var data = s.Data.PowerOptimizer.ProductPowerOptimizer;
                theModuleArea = PlanElementFactory.Instance.CreateModuleArea(moduleAreaName, stringCount, tmpNumberInSeries, numberOfPowerOptimizers, numberInSeries, data.Id, data.Version, moduleId, moduleVersion);
            }
            else
            {
                // Hinweis: es wurde keine Power optimizer gefunden
                theModuleArea = PlanElementFactory.Instance.CreateModuleArea(moduleAreaName, stringCount, tmpNumberInSeries, moduleId, moduleVersion);
            }

            return theModuleArea;
        }

        /// <summary>
        /// Hinweis: Erstellt die Planelemente der Sicherungselemente, ggf. mit ihrem Infotext
        /// </summary>
        /// <param name="securityDevices"></param>
        /// <param name="withDeviceInfoText"></param>
        /// <returns></returns>
        private List<ISvgPlanElement> CreateSecurityDevicesLineElements(IEnumerable<SecurityDevice> securityDevices, bool withDeviceInfoText)
        {
            // Creates one symbol per device, in input order.
            List<ISvgPlanElement> result = new List<ISvgPlanElement>();

            foreach (var securityDevice in securityDevices)
            {
                var element = SvgPlanElementFactory.Instance.CreateSvgPlanElement(securityDevice.DeviceType);

                string deviceInfoText;
                // The info text is used only when requested and non-empty; otherwise an empty
                // string is passed instead.
                if (withDeviceInfoText && !string.IsNullOrEmpty(securityDevice.InfoText))
                {
                    deviceInfoText = securityDevice.InfoText;
                }
                else
                {
                    deviceInfoText = string.Empty;
                }

                // AddInfoToItem changes nothing for types that have no text slot.
                AddInfoToItem(element, securityDevice.DeviceType, deviceInfoText);
                result.Add(element);

                switch (securityDevice.DeviceType)
                {
                    case PlanElementType.ElectricMeter_Bi_Dynamic:
                    case PlanElementType.DynamicPowerClipping:
                        // Remembers the device for the legend and for SetDynamicPowerClipping;
                        // with several such devices, the last one processed wins.
                        _dynamicPowerClipping = (element, deviceInfoText);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes infoText into the text slot of the symbol types that have one; each plain type
        /// and its _Inverter variant share the same slot id.
        /// </summary>
        private void AddInfoToItem(ISvgPlanElement svgPlanElement, PlanElementType securityDevice, string infoText)
        {
            string additionalInfoId = String.Empty;

            switch (securityDevice)
            {
                case PlanElementType.UserDefined_Circle:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.UserDefined_Circle_SubId.Text);
                    break;
                case PlanElementType.UserDefined_Rectangle:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.UserDefined_Rectangle_SubId.Text);
                    break;
                case PlanElementType.EnergyFlowSensor_Bi:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.EnergyFlowSensor_Bi_SubId.Text);
                    break;
                case PlanElementType.EnergyFlowSensor_UniLeft:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.EnergyFlowSensor_UniLeft_SubId.Text);
                    break;
                case PlanElementType.EnergyFlowSensor_UniRight:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.EnergyFlowSensor_UniRight_SubId.Text);
                    break;
                case PlanElementType.Fuse:
                case PlanElementType.Fuse_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.Fuse_SubId.Text);
                    break;
                case PlanElementType.NhFuse:
                case PlanElementType.NhFuse_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.NhFuse_SubId.Text);
                    break;
                case PlanElementType.Ground:
                case PlanElementType.Ground_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.Ground_SubId.Text);
                    break;
                case PlanElementType.ResidualCurrentDevice:
                case PlanElementType.ResidualCurrentDevice_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.ResidualCurrentDevice_SubId.Text);
                    break;
                case PlanElementType.CircuitBreaker:
                case PlanElementType.CircuitBreaker_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.CircuitBreaker_SubId.Text);
                    break;
                case PlanElementType.LoadBreakSwitch:
                case PlanElementType.LoadBreakSwitch_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.LoadBreakSwitch_SubId.Text);
                    break;
                case PlanElementType.SurgeProtectionDevice:
                case PlanElementType.SurgeProtectionDevice_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.SurgeProtectionDevice_SubId.Text);
                    break;
                case PlanElementType.SurgeProtectionDevice_ground:
                case PlanElementType.SurgeProtectionDevice_ground_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.SurgeProtectionDevice_ground_SubId.Text);
                    break;
                case PlanElementType.Transformer:
                case PlanElementType.Transformer_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.Transformer_SubId.Text);
                    break;
                case PlanElementType.GridAndSystemProtection_Simple:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Simple_SubId.TextBottom);
                    break;
                case PlanElementType.RippleControlReceiver_Simple:
                case PlanElementType.RadioRippleControlReceiver_Simple:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.RippleControlReceiver_Simple_SubId.TextBottom);
                    break;
                case PlanElementType.RippleControlReceiver:
                case PlanElementType.RadioRippleControlReceiver_InternAntenna:
                // RadioRippleControlReceiver_ExternAntenna_Inverter shares the
                // RippleControlReceiver slot, while the variant without _Inverter has its own slot
                // below.
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.RippleControlReceiver_SubId.Text);
                    break;
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.RadioRippleControlReceiver_ExternAntenna_SubId.Text);
                    break;
                case PlanElementType.GridAndSystemProtection_Single:
                case PlanElementType.GridAndSystemProtection_Single_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Single_SubId.Text);
                    break;
                case PlanElementType.GridAndSystemProtection_Double:
                case PlanElementType.GridAndSystemProtection_Double_Inverter:
                    additionalInfoId = _svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Double_SubId.Text);
                    break;
            }

            // Types not listed leave additionalInfoId empty and are returned unchanged.
            if (additionalInfoId == string.Empty) return;

            SvgManipulator.ChangeText(svgPlanElement, additionalInfoId, infoText, false);
        }


        /// <summary>
        /// Resolves a DC-coupled battery's ConnectedWrOrMppIndex to the inverter configuration GUID
        /// and, for generator-side coupling, also to the tracker id.
        /// </summary>
        private (Guid inverterGuid, Guid dcCableGuid) GetCorrespondingInverterGuid(BatterySystemModelData batterySystemModel, AllInverterModel allInverterModel)
        {
            // Hinweis: AC-Coupling
            if (batterySystemModel.IsAcCoupling)
            {
                // AC-coupled batteries have no target.
                return (Guid.Empty, Guid.Empty);
            }

            var indexOfRelatedInverter = batterySystemModel.ConnectedWrOrMppIndex;

            // All inverter models of all Verschaltungen, flattened in order.
            var wrModels = allInverterModel.Data.Verschaltungen.SelectMany(x => x);

            // For generator-side coupling, the index counts distinct used (inverter, tracker)
            // pairs. For example, two inverters with two used trackers each give four pairs, and
            // index 3 picks the second tracker of the second inverter.
            if (batterySystemModel.IsDcCouplingGenerator)
            {
                List<(Guid inverterGuid, Guid dcCableGuid)> list = new List<(Guid inverterGuid, Guid dcCableGuid)> { };
                foreach (var wrModel in wrModels)
                {
                    var mppConfigs = wrModel.GetMppOrStrangListe();

                    foreach (var mppConfig in mppConfigs)
                    {
                        if (mppConfig.IsFree)
                        {
                            continue;
                        }
                        var currenctValue = (wrModel.Data.InverterConfigurationGuid, mppConfig.Data.MppTrackerId);

                        // A pair already seen is not counted again.
                        if (list.Contains(currenctValue))
                        {
                            continue;
                        }

                        list.Add(currenctValue);
                    }
                }

                // An index outside the list makes the indexer throw ArgumentOutOfRangeException.
                return list[indexOfRelatedInverter];
            }

            // For intermediate-circuit coupling, the index counts inverter models directly, and
            // Guid.Empty stands in the tracker position.
            var inverterConfigurationGuids = wrModels.Select(x => x.Data.InverterConfigurationGuid).ToList();

            return (inverterConfigurationGuids[indexOfRelatedInverter], Guid.Empty);
        }

        /// <summary>
        /// Maps the four DC connection types that have a symbol; None and any other value throw.
        /// </summary>
        private PlanElementType GetPlanElementTypeFromDcConnectionType(DcConnectionType dcConnectionType)
        {
            switch (dcConnectionType)
            {
                case DcConnectionType.GCB:
                    return PlanElementType.GeneratorConnectionBox;
                case DcConnectionType.TPlug:
                    return PlanElementType.TPlug;
                case DcConnectionType.GCB_spd:
                    return PlanElementType.GeneratorConnectionBox_spd;
                case DcConnectionType.TPlug_spd:
                    return PlanElementType.TPlug_spd;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dcConnectionType), dcConnectionType, null);
            }
        }

        #endregion
        /// <summary>
        /// Passes the remembered dynamic meter or clipping element and its info text to the
        /// diagram, so it must be called after the security devices have been created.
        /// </summary>
        public void SetDynamicPowerClipping(ICircuitDiagram circuitDiagram, AllCablesModel allCablesModel)
        {
            circuitDiagram.CreateDynamicPowerClipping(_dynamicPowerClipping.deviceInfoText, _dynamicPowerClipping.securityDevice);
        }

    }
}
