/*
 * Supplies the plan element types that can be chosen for a cable location, and the display name of
 * each plan element type. The constructor fills three lists once, GetCableElements hands one out
 * by SecurityDeviceTemplateLocation, and GetName maps any PlanElementType to a resource string.
 * The DC list is the base set. The AC list extends a separate copy of it with
 * DynamicPowerClipping. The inverter-integrated list holds the _Inverter variants of the
 * protection devices plus some types shared with the cable lists. Every type in the three lists
 * has its own case in GetName.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Cable;

public class PlanElementTypeHelper
{
    /// <summary>
    /// Returned for AcCable. It is its own list object, not _dcElements, so the entry added to it
    /// never shows up in the DC result.
    /// </summary>
    private readonly List<PlanElementType> _acElements;
    /// <summary>
    /// Returned for DcCable. Its 28 types also form the first 28 entries of _acElements, in the
    /// same order.
    /// </summary>
    private readonly List<PlanElementType> _dcElements;
    /// <summary>
    /// Returned for InverterIntegrated. Its 18 types are mostly _Inverter variants, so a device
    /// inside an inverter is a different type from the same device on a cable while sharing its
    /// name in GetName.
    /// </summary>
    private readonly List<PlanElementType> _dataElements;

    /// <summary>
    /// Builds all three lists once, so every later GetCableElements call for a location on this
    /// instance gets the same list object. The three calls do not use each other's results, so
    /// their order does not matter.
    /// </summary>
    public PlanElementTypeHelper()
    {
        _acElements = GetAcElements();
        _dcElements = GetDcElements();
        _dataElements = GetDataElements();
    }

    /// <summary>
    /// Entries without an _Inverter suffix, such as Custom, GridAndSystemProtection_Simple,
    /// RippleControlReceiver_Simple and RippleControlReceiver, also appear in the DC list, so those
    /// types are offered both inside the inverter and on cables. The single and double grid
    /// protection and the external-antenna receiver use their _Inverter forms here.
    /// </summary>
    private List<PlanElementType> GetDataElements()
    {
        return
        [
            PlanElementType.Fuse_Inverter,
            PlanElementType.NhFuse_Inverter,
            PlanElementType.Ground_Inverter,
            PlanElementType.ResidualCurrentDevice_Inverter,
            PlanElementType.CircuitBreaker_Inverter,
            PlanElementType.LoadBreakSwitch_Inverter,
            PlanElementType.SurgeProtectionDevice_Inverter,
            PlanElementType.SurgeProtectionDevice_ground_Inverter,
            PlanElementType.Transformer_Inverter,
            PlanElementType.Custom,
            PlanElementType.GridAndSystemProtection_Simple,
            PlanElementType.GridAndSystemProtection_Single_Inverter,
            PlanElementType.GridAndSystemProtection_Double_Inverter,
            PlanElementType.RippleControlReceiver_Simple,
            PlanElementType.RippleControlReceiver,
            PlanElementType.RadioRippleControlReceiver_Simple,
            PlanElementType.RadioRippleControlReceiver_InternAntenna,
            PlanElementType.RadioRippleControlReceiver_ExternAntenna_Inverter
        ];
    }

    /// <summary>
    /// Takes a fresh list from GetDcElements, which builds a new collection on each call, and
    /// appends DynamicPowerClipping. The result has 29 entries: the 28 DC types in their order,
    /// then DynamicPowerClipping. Appending to _dcElements itself would add the entry to the DC
    /// result as well.
    /// </summary>
    private List<PlanElementType> GetAcElements()
    {
        var acElements = GetDcElements();
        acElements.Add(PlanElementType.DynamicPowerClipping);
        return acElements;
    }

    /// <summary>
    /// Returns a new list on every call, and GetAcElements relies on that to extend its own copy.
    /// This order is the order callers receive, and a type added here also appears in the AC list.
    /// </summary>
    private List<PlanElementType> GetDcElements()
    {
        return
        [
            PlanElementType.Fuse,
            PlanElementType.NhFuse,
            PlanElementType.Ground,
            PlanElementType.ResidualCurrentDevice,
            PlanElementType.CircuitBreaker,
            PlanElementType.LoadBreakSwitch,
            PlanElementType.SurgeProtectionDevice,
            PlanElementType.SurgeProtectionDevice_ground,
            PlanElementType.Transformer,
            PlanElementType.EnergyFlowSensor_Bi,
            PlanElementType.EnergyFlowSensor_UniLeft,
            PlanElementType.EnergyFlowSensor_UniRight,
            PlanElementType.Custom,
            PlanElementType.ConnectionLine,
            PlanElementType.Conductor_One,
            PlanElementType.Conductor_Two,
            PlanElementType.Conductor_Three,
            PlanElementType.Conductor_One_Neutral,
            PlanElementType.Conductor_One_Protective,
            PlanElementType.Conductor_One_Protective_Neutral,
            PlanElementType.GridAndSystemProtection_Simple,
            PlanElementType.GridAndSystemProtection_Single,
            PlanElementType.GridAndSystemProtection_Double,
            PlanElementType.RippleControlReceiver_Simple,
            PlanElementType.RippleControlReceiver,
            PlanElementType.RadioRippleControlReceiver_Simple,
            PlanElementType.RadioRippleControlReceiver_InternAntenna,
            PlanElementType.RadioRippleControlReceiver_ExternAntenna
        ];
    }

    /// <summary>
    /// Returns the stored list instance itself, typed as IEnumerable, not a copy. For example,
    /// AcCable yields the 29 AC types, ending with DynamicPowerClipping.
    /// </summary>
    public IEnumerable<PlanElementType> GetCableElements(SecurityDeviceTemplateLocation location)
    {
        switch (location)
        {
            case SecurityDeviceTemplateLocation.DcCable:
                return _dcElements;

            case SecurityDeviceTemplateLocation.InverterIntegrated:
                return _dataElements;

            case SecurityDeviceTemplateLocation.AcCable:
                return _acElements;

            default:
                // Any other value, including a number outside the enum's defined members, throws
                // instead of yielding an empty sequence.
                throw new ArgumentOutOfRangeException(nameof(location), location, null);
        }
    }

    /// <summary>
    /// Maps a type to its string from Resources. Suffix variants often share one name, so the name
    /// alone does not tell a cable device from its inverter-integrated form, or one sensor
    /// direction from another.
    /// </summary>
    public string GetName(PlanElementType deviceType)
    {
        switch (deviceType)
        {
            case PlanElementType.HeatPump:
                return Resources.RS_Wärmepumpe;

            case PlanElementType.HeatingRodWithStorage:
                return Resources.RS_Heizstab;

            case PlanElementType.ElectricMeter_Bi_Dynamic:
                return Resources.RS_ZweirichtungszaehlerMitIntegrierterDynamischerEinspeiseabregelung;

            case PlanElementType.DynamicPowerClipping:
                return Resources.RS_DynamischeEinspeiseabregelung;

            case PlanElementType.Fuse:
            // A cable device and its inverter-integrated twin share one name. The same pairing
            // repeats for the other protection devices, down to Transformer_Inverter.
            case PlanElementType.Fuse_Inverter:
                return Resources.RS_Sicherung;
            case PlanElementType.NhFuse:
            case PlanElementType.NhFuse_Inverter:
                return Resources.RS_NHSicherung;
            case PlanElementType.Ground:
            case PlanElementType.Ground_Inverter:
                return Resources.RS_Erdung;
            case PlanElementType.ResidualCurrentDevice:
            case PlanElementType.ResidualCurrentDevice_Inverter:
                return Resources.RS_Fehlerstromschutzschalter;
            case PlanElementType.CircuitBreaker:
            case PlanElementType.CircuitBreaker_Inverter:
                return Resources.RS_Leitungsschutzschalter;
            case PlanElementType.LoadBreakSwitch:
            case PlanElementType.LoadBreakSwitch_Inverter:
                return Resources.RS_Lasttrennschalter;
            case PlanElementType.SurgeProtectionDevice:
            case PlanElementType.SurgeProtectionDevice_Inverter:
                return Resources.RS_Ueberspannungsschutz;
            case PlanElementType.SurgeProtectionDevice_ground:
            case PlanElementType.SurgeProtectionDevice_ground_Inverter:
                return Resources.RS_UeberspannungsschutMitErdung;
            case PlanElementType.Transformer:
            case PlanElementType.Transformer_Inverter:
                return Resources.RS_Transformator;
            case PlanElementType.GeneratorConnectionBox:
                return Resources.RS_Generatoranschlusskasten;
            case PlanElementType.GeneratorConnectionBox_spd:
                return Resources.RS_GeneratoranschlusskastenMitUeberspannungsschutz;
            case PlanElementType.TPlug:
                return Resources.RS_T_Stecker;
            case PlanElementType.TPlug_spd:
                return Resources.RS_TSteckerMitUeberspannungsschutz;
            case PlanElementType.ElectricMeter_Uni:
                return Resources.RS_Einspeisezähler;
            case PlanElementType.ElectricMeter_Bi:
                return Resources.RS_Zweirichtungszähler;

            case PlanElementType.HouseConnection:
                return Resources.RS_Hausanschluss;

            case PlanElementType.ModuleArea:
                return Resources.RS_Modulflaeche;

            case PlanElementType.ModuleAreaPowerOptimizer:
                return Resources.RS_ModulflaecheMitLeistungsoptimierer;
            case PlanElementType.Inverter:
                return Resources.RS_Wechselrichter;

            case PlanElementType.Generator:
                return Resources.RS_Generator;

            case PlanElementType.BatterySystem:
                return Resources.RS_Batteriesystem;

            case PlanElementType.ElectricalVehicle:
                return Resources.RS_ElektroAuto;
            case PlanElementType.PvModule:
                return Resources.RS_PVModul;
            case PlanElementType.ExternPowerOptimizer:
                return Resources.RS_Poweroptimizer;

            // All three energy flow sensor directions, bidirectional, right and left, get the same
            // name.
            case PlanElementType.EnergyFlowSensor_Bi:
            case PlanElementType.EnergyFlowSensor_UniRight:
            case PlanElementType.EnergyFlowSensor_UniLeft:
                return Resources.RS_Energieflusssensor;

            // ConnectionLine shares the name of Custom.
            case PlanElementType.Custom:
            case PlanElementType.ConnectionLine:
                return Resources.RS_Benutzerdefiniert;

            case PlanElementType.Conductor_One:
                return Resources.RS_EinLeiter;
            case PlanElementType.Conductor_One_Neutral:
                return Resources.RS_NeutralleiterN;
            case PlanElementType.Conductor_One_Protective:
                return Resources.RS_SchutzleiterPE;
            case PlanElementType.Conductor_One_Protective_Neutral:
                return Resources.RS_NeutralleiterSchutzfunktionPEN;
            case PlanElementType.Conductor_Two:
                return Resources.RS_ZweiLeiter;
            case PlanElementType.Conductor_Three:
                return Resources.RS_DreiLeiter;
            case PlanElementType.GridAndSystemProtection_Simple:
                return Resources.RS_NetzUndAnlagenschutz_vereinfacht;
            case PlanElementType.GridAndSystemProtection_Single:
                return Resources.RS_NetzUndAnlagenschutz_einfach;
            // The _Inverter grid protection variants reuse the names of their cable forms, each
            // returning the same resource as the case above it.
            case PlanElementType.GridAndSystemProtection_Single_Inverter:
                return Resources.RS_NetzUndAnlagenschutz_einfach;
            case PlanElementType.GridAndSystemProtection_Double:
                return Resources.RS_NetzUndAnlagenschutz_doppelt;
            case PlanElementType.GridAndSystemProtection_Double_Inverter:
                return Resources.RS_NetzUndAnlagenschutz_doppelt;
            case PlanElementType.RippleControlReceiver_Simple:
                return Resources.RS_Rundsteuerempfaenger_Vereinfacht;
            case PlanElementType.RadioRippleControlReceiver_Simple:
                return Resources.RS_Funkrundsteuerempfaenger_Vereinfacht;
            case PlanElementType.RippleControlReceiver:
                return Resources.RS_Rundsteuerempfaenger;

            case PlanElementType.RadioRippleControlReceiver_InternAntenna:
                return Resources.RS_Funkrundsteuerempfaenger_IntegrierteAntenne;
            case PlanElementType.RadioRippleControlReceiver_ExternAntenna:
                return Resources.RS_Funkrundsteuerempfaenger_AbgesetzteAntenne;
            case PlanElementType.RadioRippleControlReceiver_ExternAntenna_Inverter:
                return Resources.RS_Funkrundsteuerempfaenger_AbgesetzteAntenne;
            // A type with no case here gets an empty string rather than an exception, so callers
            // see a blank name.
            default:
                return string.Empty;
        }
    }
}
