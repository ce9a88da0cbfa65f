using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Cable;

/// <summary>
/// Holds the plan elements offered for each cable location and maps every element type to its
/// localized display name. The lists are built once per instance and handed out by reference, so
/// callers must not modify them.
/// </summary>
public class PlanElementTypeHelper
{
    private readonly List<PlanElementType> _acElements;
    private readonly List<PlanElementType> _dcElements;
    private readonly List<PlanElementType> _dataElements;

    public PlanElementTypeHelper()
    {
        // The AC list is built from a fresh copy of the DC list, so it must be filled before or
        // independently of _dcElements; the two lists never share an instance, and adding to one
        // leaves the other unchanged.
        _acElements = GetAcElements();
        _dcElements = GetDcElements();
        _dataElements = GetDataElements();
    }

    /// <summary>
    /// Data cables use the right-facing variants of the protection devices, plus the custom
    /// element, grid protection and ripple-control receivers. Unlike the DC list it offers no
    /// conductors and no energy flow sensors.
    /// </summary>
    private List<PlanElementType> GetDataElements()
    {
        return
        [
            PlanElementType.SicherungRechts,
            PlanElementType.NHSicherungRechts,
            PlanElementType.ErdungRechts,
            PlanElementType.FehlerstromSchutzschalterRechts,
            PlanElementType.LeitungsschutzschalterRechts,
            PlanElementType.LasttrennschalterRechts,
            PlanElementType.UeberspannungsschutzRechts,
            PlanElementType.UeberspannungsschutzMitErdungRechts,
            PlanElementType.TransformatorRechts,
            PlanElementType.Benutzerdefiniert,
            PlanElementType.NetzundAnlagenschutzVereinfacht,
            PlanElementType.NetzundAnlagenschutzEinfachtRecht,
            PlanElementType.NetzundAnlagenschutzDoppeltRecht,
            PlanElementType.RundsteuerempfaengerVereinfachtUnten,
            PlanElementType.RundsteuerempfaengerUnten,
            PlanElementType.FunkrundsteuerempfaengerVereinfachtOben,
            PlanElementType.FunkrundsteuerempfaengerUnten,
            PlanElementType.FunkrundsteuerempfaengerOben
        ];
    }

    /// <summary>
    /// AC offers everything DC does plus dynamic feed-in limitation, so the AC list is the DC list
    /// with one extra entry at the end: 28 DC entries give 29 AC entries.
    /// </summary>
    private List<PlanElementType> GetAcElements()
    {
        var acElements = GetDcElements();
        acElements.Add(PlanElementType.DynamischeEinspeiseabregelung);
        return acElements;
    }

    /// <summary>
    /// Returns a new list on each call; GetAcElements relies on this to extend the result without
    /// touching _dcElements. The order here is the order callers receive.
    /// </summary>
    private List<PlanElementType> GetDcElements()
    {
        return
        [
            PlanElementType.SicherungUnten,
            PlanElementType.NHSicherungUnten,
            PlanElementType.ErdungUnten,
            PlanElementType.FehlerstromSchutzschalterUnten,
            PlanElementType.LeitungsschutzschalterUnten,
            PlanElementType.LasttrennschalterUnten,
            PlanElementType.UeberspannungsschutzUnten,
            PlanElementType.UeberspannungsschutzMitErdungUnten,
            PlanElementType.TransformatorUnten,
            PlanElementType.EnergieflusssensorAllgemein,
            PlanElementType.EnergieflusssensorMitWandlerUnten,
            PlanElementType.EnergieflusssensorMitWandlerOben,
            PlanElementType.Benutzerdefiniert,
            PlanElementType.ElektrischeLeitung,
            PlanElementType.EinLeiter,
            PlanElementType.ZweiLeiter,
            PlanElementType.DreiLeiter,
            PlanElementType.NeutralleiterN,
            PlanElementType.SchutzleiterPE,
            PlanElementType.NeutralleiterSchutzfunktionPEN,
            PlanElementType.NetzundAnlagenschutzVereinfacht,
            PlanElementType.NetzundAnlagenschutzAverfachtUnten,
            PlanElementType.NetzundAnlagenschutzDoppeltUnten,
            PlanElementType.RundsteuerempfaengerVereinfachtUnten,
            PlanElementType.RundsteuerempfaengerUnten,
            PlanElementType.FunkrundsteuerempfaengerVereinfachtOben,
            PlanElementType.FunkrundsteuerempfaengerUnten,
            PlanElementType.FunkrundsteuerempfaengerMitte
        ];
    }

    /// <summary>
    /// Returns the stored list itself, not a copy. Any location other than DC, Data or AC throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public IEnumerable<PlanElementType> GetCableElements(SecurityDeviceTemplateLocation location)
    {
        switch (location)
        {
            case SecurityDeviceTemplateLocation.DC:
                return _dcElements;

            case SecurityDeviceTemplateLocation.Data:
                return _dataElements;

            case SecurityDeviceTemplateLocation.AC:
                return _acElements;

            default:
                throw new ArgumentOutOfRangeException(nameof(location), location, null);
        }
    }

    /// <summary>
    /// Maps an element type to its name from the resource file, so the text follows the UI culture.
    /// Orientation variants such as Unten and Rechts share one name. Any type not listed here
    /// returns an empty string rather than throwing, so a newly added type shows a blank name until
    /// a case is added.
    /// </summary>
    public string GetName(PlanElementType deviceType)
    {
        switch (deviceType)
        {
            case PlanElementType.Waermepumpe:
                return Resources.RS_Wärmepumpe;

            case PlanElementType.Heizstab:
                return Resources.RS_Heizstab;

            case PlanElementType.ZweirichtungszaehlerMitIntegrierterDynamischerEinspeiseabregelung:
                return Resources.RS_ZweirichtungszaehlerMitIntegrierterDynamischerEinspeiseabregelung;

            case PlanElementType.DynamischeEinspeiseabregelung:
                return Resources.RS_DynamischeEinspeiseabregelung;

            case PlanElementType.SicherungUnten:
            case PlanElementType.SicherungRechts:
                return Resources.RS_Sicherung;
            case PlanElementType.NHSicherungUnten:
            case PlanElementType.NHSicherungRechts:
                return Resources.RS_NHSicherung;
            case PlanElementType.ErdungUnten:
            case PlanElementType.ErdungRechts:
                return Resources.RS_Erdung;
            case PlanElementType.FehlerstromSchutzschalterUnten:
            case PlanElementType.FehlerstromSchutzschalterRechts:
                return Resources.RS_Fehlerstromschutzschalter;
            case PlanElementType.LeitungsschutzschalterUnten:
            case PlanElementType.LeitungsschutzschalterRechts:
                return Resources.RS_Leitungsschutzschalter;
            case PlanElementType.LasttrennschalterUnten:
            case PlanElementType.LasttrennschalterRechts:
                return Resources.RS_Lasttrennschalter;
            case PlanElementType.UeberspannungsschutzUnten:
            case PlanElementType.UeberspannungsschutzRechts:
                return Resources.RS_Ueberspannungsschutz;
            case PlanElementType.UeberspannungsschutzMitErdungUnten:
            case PlanElementType.UeberspannungsschutzMitErdungRechts:
                return Resources.RS_UeberspannungsschutMitErdung;
            case PlanElementType.TransformatorUnten:
            case PlanElementType.TransformatorRechts:
                return Resources.RS_Transformator;
            case PlanElementType.GeneratoranschlusskastenUnten:
                return Resources.RS_Generatoranschlusskasten;
            case PlanElementType.GeneratoranschlusskastenMitUeberspannungsschutzUnten:
                return Resources.RS_GeneratoranschlusskastenMitUeberspannungsschutz;
            case PlanElementType.TStecker:
                return Resources.RS_T_Stecker;
            case PlanElementType.TSteckerMitUeberspannungsschutz:
                return Resources.RS_TSteckerMitUeberspannungsschutz;
            case PlanElementType.EinspeisezählerMitDrehstromWandler:
                return Resources.RS_Einspeisezähler;
            case PlanElementType.ZweirichtungszaehlerMitDrehstromWandler:
                return Resources.RS_Zweirichtungszähler;

            case PlanElementType.HausanschlusskastenAllgemein:
                return Resources.RS_Hausanschluss;

            case PlanElementType.Solarmodul:
                return Resources.RS_Modulflaeche;

            case PlanElementType.SolarmodulMitPowerOptimizerOben:
                return Resources.RS_ModulflaecheMitLeistungsoptimierer;
            case PlanElementType.Wechselrichter:
                return Resources.RS_Wechselrichter;

            case PlanElementType.Generator:
                return Resources.RS_Generator;

            case PlanElementType.Batterie:
                return Resources.RS_Batteriesystem;

            case PlanElementType.ElektroAuto:
                return Resources.RS_ElektroAuto;
            case PlanElementType.PvModul:
                return Resources.RS_PVModul;
            case PlanElementType.PowerOptimizer:
                return Resources.RS_Poweroptimizer;

            case PlanElementType.EnergieflusssensorAllgemein:
            case PlanElementType.EnergieflusssensorMitWandlerOben:
            case PlanElementType.EnergieflusssensorMitWandlerUnten:
                return Resources.RS_Energieflusssensor;

            // A plain electrical line is shown under the same name as a custom element.
            case PlanElementType.Benutzerdefiniert:
            case PlanElementType.ElektrischeLeitung:
                return Resources.RS_Benutzerdefiniert;

            case PlanElementType.EinLeiter:
                return Resources.RS_EinLeiter;
            case PlanElementType.NeutralleiterN:
                return Resources.RS_NeutralleiterN;
            case PlanElementType.SchutzleiterPE:
                return Resources.RS_SchutzleiterPE;
            case PlanElementType.NeutralleiterSchutzfunktionPEN:
                return Resources.RS_NeutralleiterSchutzfunktionPEN;
            case PlanElementType.ZweiLeiter:
                return Resources.RS_ZweiLeiter;
            case PlanElementType.DreiLeiter:
                return Resources.RS_DreiLeiter;
            case PlanElementType.NetzundAnlagenschutzVereinfacht:
                return Resources.RS_NetzUndAnlagenschutz_vereinfacht;
            // The single-protection variants for both orientations map to the same resource.
            case PlanElementType.NetzundAnlagenschutzAverfachtUnten:
                return Resources.RS_NetzUndAnlagenschutz_einfach;
            case PlanElementType.NetzundAnlagenschutzEinfachtRecht:
                return Resources.RS_NetzUndAnlagenschutz_einfach;
            case PlanElementType.NetzundAnlagenschutzDoppeltUnten:
                return Resources.RS_NetzUndAnlagenschutz_doppelt;
            case PlanElementType.NetzundAnlagenschutzDoppeltRecht:
                return Resources.RS_NetzUndAnlagenschutz_doppelt;
            case PlanElementType.RundsteuerempfaengerVereinfachtUnten:
                return Resources.RS_Rundsteuerempfaenger_Vereinfacht;
            case PlanElementType.FunkrundsteuerempfaengerVereinfachtOben:
                return Resources.RS_Funkrundsteuerempfaenger_Vereinfacht;
            case PlanElementType.RundsteuerempfaengerUnten:
                return Resources.RS_Rundsteuerempfaenger;

            case PlanElementType.FunkrundsteuerempfaengerUnten:
                return Resources.RS_Funkrundsteuerempfaenger_IntegrierteAntenne;
            // Both placements of this receiver, Mitte and Oben, share the detached-antenna name,
            // while the Unten variant uses the integrated-antenna name.
            case PlanElementType.FunkrundsteuerempfaengerMitte:
                return Resources.RS_Funkrundsteuerempfaenger_AbgesetzteAntenne;
            case PlanElementType.FunkrundsteuerempfaengerOben:
                return Resources.RS_Funkrundsteuerempfaenger_AbgesetzteAntenne;
            default:
                return string.Empty;
        }
    }
}
