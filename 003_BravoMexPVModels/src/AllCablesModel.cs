/*
 * Keeps the cable and protection-device plan of a PV system in step with its inverter model. It
 * holds one cable model per used inverter configuration, each with per-MPP-tracker cables, plus
 * device lists placed before and after the consumer. The constructor builds two GUID maps from the
 * current circuits and then synchronizes. MapInverterGuid later reads those maps to write the
 * earlier GUIDs back onto rebuilt circuits, so SetGuidMapper must run before it. Default device
 * lists are handed to cables created during synchronization. The feed-meter, clipping and
 * device-collection queries read the consumer-level lists and are gated by the system-type flags.
 */
namespace BravoMex.PV.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources;
using BravoMex.Simulation.Core;

[JsonObject(MemberSerialization.OptIn)]
public class AllCablesModel
{
    #region Fields

    /// <summary>
    /// Supplies the grid, consumption and backup-generator flags that gate the consumer-level
    /// queries; it is set once in the constructor.
    /// </summary>
    private readonly SystemTypeInfo _systemTypeInfo;

    /// <summary>
    /// Key is a circuit's connected module-area GUIDs concatenated into one string; value is that
    /// circuit's inverter configuration GUIDs in circuit order. Built by InitGuidMapper.
    /// </summary>
    private Dictionary<string, List<Guid>> _mapInverterConfig;
    /// <summary>
    /// Key is an inverter configuration GUID as a string; value is that inverter's MPP tracker IDs
    /// in order. Built by InitGuidMapper2.
    /// </summary>
    private Dictionary<string, List<Guid>> _mapMppTracker;

    private AllCablesModelData _data;
    private List<SecurityDevice> _defaultSecurityDevices_AfterInverter;
    private List<SecurityDevice> _defaultSecurityDevices_BeforeInverter;
    private List<SecurityDevice> _defaultSecurityDevices_Dc;
    private List<SecurityDevice> _defaultSecurityDevices_String;

    /// <summary>
    /// With a null inverter model, only empty data and empty default lists are set up, and both
    /// GUID maps stay unset. Otherwise the maps are captured before synchronizing, so they reflect
    /// the circuits exactly as passed in.
    /// </summary>
    public AllCablesModel(AllInverterModel allInverterModel, SystemTypeInfo systemTypeInfo)
    {
        Data = new AllCablesModelData();

        DefaultSecurityDevices_AfterInverter = new List<SecurityDevice>();
        DefaultSecurityDevices_BeforeInverter = new List<SecurityDevice>();
        DefaultSecurityDevices_Dc = new List<SecurityDevice>();
        DefaultSecurityDevices_String = new List<SecurityDevice>();

        _systemTypeInfo = systemTypeInfo;

        if (allInverterModel != null)
        {
            SetGuidMapper(allInverterModel);

            SynchronizeWithAllInverterModel(allInverterModel);
        }
    }

    #endregion

    [JsonProperty]
    public AllCablesModelData Data
    {
        get => _data;
        set => _data = value;
    }

    public bool HasFeedMeterIn
    {
        get
        {
            // False whenever the system is not on-grid, even if a unidirectional meter sits in the
            // before-consumer list.
            if (!FeedMeterInPossible)
            {
                return false;
            }

            return SecurityDevices_BeforeConsumer.Any(x => x.DeviceType == PlanElementType.ElectricMeter_Uni);
        }
    }

    public bool HasFeedMeterInOut
    {
        get
        {
            // Needs both on-grid and consumption; only then is the after-consumer list checked for
            // a bidirectional meter, dynamic or not.
            if (!FeedMeterInOutPossible)
            {
                return false;
            }

            return SecurityDevices_AfterConsumer.Any(x => x.DeviceType is PlanElementType.ElectricMeter_Bi or PlanElementType.ElectricMeter_Bi_Dynamic);
        }
    }

    public bool FeedMeterInPossible => _systemTypeInfo.HasOnGrid;

    public bool FeedMeterInOutPossible => _systemTypeInfo.HasOnGrid && _systemTypeInfo.HasConsumption;

    /// <summary>
    ///     Ob an lokalem Netz angeschkossen ist
    /// </summary>
    public bool HouseConnectionPossible => _systemTypeInfo.HasOnGrid && _systemTypeInfo.HasConsumption;

    /// <summary>
    ///     Ob an lokalem Netz angeschkossen ist
    /// </summary>
    public bool SecurityDevices_AfterConsumerPossible => _systemTypeInfo.HasOnGrid && _systemTypeInfo.HasConsumption ||
                                                         !_systemTypeInfo.HasOnGrid &&
                                                         _systemTypeInfo.HasBackUpGenerator;

    /// <summary>
    ///     Ob am Gesamt AC Sicherungsgerät ein risikoverhinderndes Element hängt
    /// </summary>
    public bool HasDynamicClippingElement => CheckHasDynamicClippingElement();

    public List<SecurityDevice> DefaultSecurityDevices_AfterInverter
    {
        get => _defaultSecurityDevices_AfterInverter;
        set => _defaultSecurityDevices_AfterInverter = value;
    }

    public List<SecurityDevice> DefaultSecurityDevices_BeforeInverter
    {
        get => _defaultSecurityDevices_BeforeInverter;
        set => _defaultSecurityDevices_BeforeInverter = value;
    }

    /// <summary>
    ///     Default Elemente werden in die untergeordneten Kabelmodels übertragen wenn diese mit <see cref="SynchronizeWithAllInverterModel" />
    ///     synchronisiert werden.
    /// </summary>
    public List<SecurityDevice> DefaultSecurityDevices_Dc
    {
        get => _defaultSecurityDevices_Dc;
        set => _defaultSecurityDevices_Dc = value;
    }

    /// <summary>
    ///     Default Elemente werden in die untergeordneten Kabelmodels übertragen wenn diese mit <see cref="SynchronizeWithAllInverterModel" />
    ///     synchronisiert werden.
    /// </summary>
    public List<SecurityDevice> DefaultSecurityDevices_String
    {
        get => _defaultSecurityDevices_String;
        set => _defaultSecurityDevices_String = value;
    }

    public bool DcConnectorSet
    {
        get
        {
            var ret = false;

            foreach (var invCable in Data.ListOfCablesPerInverter)
            {
                foreach (var mppKabel in invCable.Data.ListOfCablesPerMppTrackers)
                {
                    // True as soon as any MPP tracker cable has a DC connection; false when
                    // there are no cables.
                    ret = ret || !mppKabel.DcConnection_None;
                }
            }

            return ret;
        }
    }

    /// <summary>
    /// Brings the cable list into the membership and order of allInverterModel.UsedInverters. With
    /// adaptInverterGuids, GUIDs are first restored from the maps so that existing cables still
    /// match their inverters. Cables for unused configurations are dropped and missing ones are
    /// created with the default device lists. Each cable is then moved to its inverter's index and
    /// told to synchronize its own tracker cables with the DC and string defaults.
    /// </summary>
    public void SynchronizeWithAllInverterModel(AllInverterModel allInverterModel, bool adaptInverterGuids = false)
    {
        if (adaptInverterGuids)
        {
            MapInverterGuid(allInverterModel);
        }

        // The order of this list sets the final order of Data.ListOfCablesPerInverter.
        var usedWrGuids = allInverterModel.UsedInverters.Select(anWR => anWR.Data.InverterConfigurationGuid).ToList();

        // Remove unused
        Data.ListOfCablesPerInverter.RemoveAll(cable => !usedWrGuids.Contains(cable.CorrespondingInverterConfigurationGuid));

        // Add new cables
        for (var listIndex = 0; listIndex < usedWrGuids.Count; listIndex++)
        {
            var invConfGuid = usedWrGuids[listIndex];

            var anyInverterCable = Data.ListOfCablesPerInverter.Any(cable => cable.CorrespondingInverterConfigurationGuid == invConfGuid);
            var anWr = allInverterModel.GetInverterByInverterConfigurationId(invConfGuid);

            if (!anyInverterCable)
            {
                // Neues erstellen
                var newCable = new CablesPerInverterModel(anWr)
                {
                    SecurityDevices_AfterInverter = DefaultSecurityDevices_AfterInverter,
                    SecurityDevices_BeforeInverter = DefaultSecurityDevices_BeforeInverter
                };

                foreach (var mppKabel in newCable.Data.ListOfCablesPerMppTrackers)
                {
                    mppKabel.SecurityDevices_Dc = DefaultSecurityDevices_Dc;
                    mppKabel.SecurityDevices_String = DefaultSecurityDevices_String;
                }

                // Inserting at listIndex works because every earlier position already holds a
                // placed cable, so the list count is at least listIndex.
                Data.ListOfCablesPerInverter.Insert(listIndex, newCable);
            }

            // Remove-then-insert places an existing cable at its inverter's index. Example: used
            // [A, B], cables [B, A]. At index 0, A is moved to the front, giving [A, B]. At index
            // 1, B is removed and reinserted at 1, so the list stays [A, B].
            var cable = GetInverterCable(invConfGuid);
            Data.ListOfCablesPerInverter.Remove(cable);
            Data.ListOfCablesPerInverter.Insert(listIndex, cable);

            // Sicherungen aktualisieren
            cable.SynchronizeWithAllInverterModel(anWr, DefaultSecurityDevices_Dc, DefaultSecurityDevices_String);
        }
    }

    /// <summary>
    /// Searches the tracker cables of every inverter cable in list order and returns the first one
    /// with the given tracker GUID, or null when none matches.
    /// </summary>
    public CablesPerMppTrackerModel GetMppTrackerCable(Guid mppTrackerGuid)
    {
        return Data.ListOfCablesPerInverter.SelectMany(cable => cable.Data.ListOfCablesPerMppTrackers).FirstOrDefault(mppkabel => mppkabel.Data.CorrespondingMppTrackerGuid == mppTrackerGuid);
    }

    /// <summary>
    /// Returns null when no cable belongs to the given inverter configuration GUID; if there are
    /// duplicates, the first in list order wins.
    /// </summary>
    public CablesPerInverterModel GetInverterCable(Guid inverterGuid)
    {
        return Data.ListOfCablesPerInverter.FirstOrDefault(cable => cable.CorrespondingInverterConfigurationGuid == inverterGuid);
    }

    /// <summary>
    /// Data holds these devices in the form produced by SecurityDevice.GetListSecurityDeviceIds,
    /// and the getter converts them back with GetListSecurityDevices on every read.
    /// </summary>
    public List<SecurityDevice> SecurityDevices_BeforeConsumer
    {
        get => SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_BeforeConsumer);
        set => Data.SecurityDevices_BeforeConsumer = SecurityDevice.GetListSecurityDeviceIds(value);
    }

    public List<SecurityDevice> SecurityDevices_AfterConsumer
    {
        get => SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_AfterConsumer);
        set => Data.SecurityDevices_AfterConsumer = SecurityDevice.GetListSecurityDeviceIds(value);
    }

    public List<SecurityDevice> GetAllSecurityDevices()
    {
        // Consumer-level devices come first, then each inverter cable's devices are appended in
        // cable order.
        var ret = GetSecurityDevicesAllInverterCable();

        foreach (var invCable in Data.ListOfCablesPerInverter)
        {
            ret.AddRange(invCable.GetSecurityDevicesPerInverterCable());
        }

        return ret;
    }

    /// <summary>
    ///     Baut eine Liste mit allen Elementen vor und nach dem Zähler zusammen.
    /// </summary>
    private List<SecurityDevice> GetSecurityDevicesAllInverterCable()
    {
        var ret = new List<SecurityDevice>();

        ret.AddRange(SecurityDevices_BeforeConsumer);

        // After-consumer devices are left out when the system type doesn't allow that position,
        // even if Data still holds some.
        if (SecurityDevices_AfterConsumerPossible)
        {
            ret.AddRange(SecurityDevices_AfterConsumer);
        }

        return ret;
    }

    /// <summary>
    /// Synchronizes first so that each used inverter has a cable. It then pairs the source and
    /// target module areas' inverters by position and copies each source cable onto the target
    /// cable at the same index. Nothing is copied when the source area has no circuit. When the
    /// target area has none, each iteration is skipped.
    /// </summary>
    public void CopyCable(AllInverterModel allInverterModel, Guid moduleAreaSource, Guid moduleAreaTarget)
    {
        SynchronizeWithAllInverterModel(allInverterModel);

        var wrVsSource = allInverterModel.VsForModulArea(allInverterModel.Data.Verschaltungen, moduleAreaSource);
        if (wrVsSource == null)
        {
            return;
        }

        for (var index = 0; index < wrVsSource.Count; index++)
        {
            var source = GetInverterCable(wrVsSource[index].Data.InverterConfigurationGuid);
            var wrVsTarget = allInverterModel.VsForModulArea(allInverterModel.Data.Verschaltungen, moduleAreaTarget);

            if (wrVsTarget != null)
            {
                var target = GetInverterCable(wrVsTarget[index].Data.InverterConfigurationGuid);
                target.Copy(source);
            }
        }
    }

    /// <summary>
    ///     Erstellt ein Mapping der MPP Tracker Guids und der Inverterguids aller Verschaltungen.
    /// </summary>
    public void SetGuidMapper(AllInverterModel allInverterModel)
    {
        InitGuidMapper(allInverterModel);
        InitGuidMapper2(allInverterModel);
    }

    /// <summary>
    /// Dictionary.Add throws if two circuits produce the same module-area key.
    /// </summary>
    private void InitGuidMapper(AllInverterModel allInverterModel)
    {
        _mapInverterConfig = new Dictionary<string, List<Guid>>();

        foreach (var vs in allInverterModel.Data.Verschaltungen)
        {
            var vsMaps = new List<Guid>();
            _mapInverterConfig.Add(GetConnectedModuleAreaGuidsString(vs.ConnectedModulAreaIDs), vsMaps);

            foreach (var anWr in vs)
            {
                vsMaps.Add(anWr.Data.InverterConfigurationGuid);
            }
        }
    }

    /// <summary>
    /// Dictionary.Add throws if the same inverter configuration GUID appears twice across the
    /// circuits.
    /// </summary>
    private void InitGuidMapper2(AllInverterModel allInverterModel)
    {
        _mapMppTracker = new Dictionary<string, List<Guid>>();

        foreach (var vs in allInverterModel.Data.Verschaltungen)
        {
            foreach (var anWr in vs)
            {
                var trackerMaps = new List<Guid>();

                foreach (var anMpp in anWr.Data.ListOfMppTrackers)
                {
                    trackerMaps.Add(anMpp.MppTrackerId);
                }

                _mapMppTracker.Add(anWr.Data.InverterConfigurationGuid.ToString(), trackerMaps);
            }
        }
    }

    /// <summary>
    /// Each Guid is appended in its default 36-character form with no separator, so the fixed
    /// length keeps keys unambiguous. The same areas in a different order give a different key,
    /// though.
    /// </summary>
    private static string GetConnectedModuleAreaGuidsString(IEnumerable<Guid> connectedModuleAreaGuids)
    {
        var names = new StringBuilder();

        foreach (var moduleAreaId in connectedModuleAreaGuids)
        {
            names.Append(moduleAreaId);
        }

        return names.ToString();
    }

    /// <summary>
    ///     Gibt die Guids über das Mapping an die aktuellen Verschaltungen im Projekt weiter
    /// </summary>
    public void MapInverterGuid(AllInverterModel allInverterModel)
    {
        // Circuits whose module-area key was not captured keep their current GUIDs. For a matched
        // circuit, the stored GUIDs are assigned by position to as many inverters as both lists
        // cover. For example, 3 stored GUIDs and 2 current inverters reassign only the first 2.
        foreach (var vs in allInverterModel.Data.Verschaltungen)
        {
            var connectedModuleAreaGuidsString = GetConnectedModuleAreaGuidsString(vs.ConnectedModulAreaIDs);

            if (!_mapInverterConfig.ContainsKey(connectedModuleAreaGuidsString))
            {
                continue;
            }

            var connectedModuleAreaGuids = _mapInverterConfig[connectedModuleAreaGuidsString];

            var min = Math.Min(vs.Count, connectedModuleAreaGuids.Count);

            for (var loop = 0; loop < min; loop++)
            {
                var anWr = vs[loop];
                anWr.Data.InverterConfigurationGuid = connectedModuleAreaGuids[loop];

                // Tracker IDs are restored only when the reassigned inverter GUID has a tracker
                // entry, and they are also assigned by position. Every string under a tracker then
                // gets both the tracker ID and the inverter GUID, so its references match the
                // restored IDs.
                if (!_mapMppTracker.ContainsKey(connectedModuleAreaGuids[loop].ToString()))
                {
                    continue;
                }

                var loopGuids = _mapMppTracker[connectedModuleAreaGuids[loop].ToString()];
                var min2 = Math.Min(anWr.Data.ListOfMppTrackers.Count, loopGuids.Count);

                for (var loop2 = 0; loop2 < min2; loop2++)
                {
                    anWr.Data.ListOfMppTrackers[loop2].MppTrackerId = loopGuids[loop2];

                    foreach (var single in anWr.Data.ListOfMppTrackers[loop2].Data.Strings)
                    {
                        single.Data.MppTrackerId = loopGuids[loop2];
                        single.Data.InverterConfigurationGuid = connectedModuleAreaGuids[loop];
                    }
                }
            }
        }
    }

    /// <summary>
    ///     Prüft ob ein risikoverhinderndes Element vorhanden ist
    /// </summary>
    private bool CheckHasDynamicClippingElement()
    {
        // Looks only at consumer-level devices, not at those inside inverter cables.
        var allSecurityDevices = GetSecurityDevicesAllInverterCable();

        return allSecurityDevices.Any(x => x.DeviceType is PlanElementType.ElectricMeter_Bi_Dynamic or PlanElementType.DynamicPowerClipping);
    }
}
