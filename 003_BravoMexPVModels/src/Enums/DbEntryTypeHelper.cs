/*
 * Maps model classes and enum values to an entry-type category and to display names.
 * GetDbEntryType<T> turns a class into a DbEntryType. GetName and GetNamePlural turn that value
 * into localized singular or plural text from the Resources strings. All three throw
 * ArgumentOutOfRangeException for anything they do not list, so any new entry type must be added
 * to every method.
 */
using System;
using BravoMex.Infrastructure.Resources.Manager;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.Enums;

public static class DbEntryTypeHelper
{
    /// <summary>
    /// Checks T against each known model class in the listed order, and the first match returns. A
    /// match is either the class itself or a class derived from it. IsSubclassOf does not follow
    /// interfaces, so a type that only implements an interface of one of these classes falls
    /// through to the exception.
    /// </summary>
    public static DbEntryType GetDbEntryType<T>() where T : class
    {
        Type typeOfT = typeof(T);
        // For example, a class derived from ProductsBattery fails the equality test, passes
        // IsSubclassOf and returns Battery.
        if (typeOfT == typeof(ProductsBattery) || typeOfT.IsSubclassOf(typeof(ProductsBattery)))
        {
            return DbEntryType.Battery;
        }
        if (typeOfT == typeof(ProductsBatterySystemOngrid) || typeOfT.IsSubclassOf(typeof(ProductsBatterySystemOngrid)))
        {
            return DbEntryType.BatterySystemGridConnected;
        }
        if (typeOfT == typeof(ProductsBatteryInverterOffgrid) || typeOfT.IsSubclassOf(typeof(ProductsBatteryInverterOffgrid)))
        {
            return DbEntryType.BatteryInverterStandAlone;
        }
        if (typeOfT == typeof(ProductsCarAndStation) || typeOfT.IsSubclassOf(typeof(ProductsCarAndStation)))
        {
            return DbEntryType.ElectricVehicle;
        }
        if (typeOfT == typeof(ProductsGenerator) || typeOfT.IsSubclassOf(typeof(ProductsGenerator)))
        {
            return DbEntryType.Generator;
        }
        if (typeOfT == typeof(ProductsPVInverter) || typeOfT.IsSubclassOf(typeof(ProductsPVInverter)))
        {
            return DbEntryType.Inverter;
        }
        if (typeOfT == typeof(ProductsPowerOptimizer) || typeOfT.IsSubclassOf(typeof(ProductsPowerOptimizer)))
        {
            return DbEntryType.PowerOptimizer;
        }
        if (typeOfT == typeof(ProductsPVModule) || typeOfT.IsSubclassOf(typeof(ProductsPVModule)))
        {
            return DbEntryType.PvModule;
        }
        if (typeOfT == typeof(ProductionTariff) || typeOfT.IsSubclassOf(typeof(ProductionTariff)))
        {
            return DbEntryType.ProductionTariff;
        }
        if (typeOfT == typeof(NetMeteringTariff) || typeOfT.IsSubclassOf(typeof(NetMeteringTariff)))
        {
            return DbEntryType.NetMeteringTariff;
        }
        if (typeOfT == typeof(DemandTariff) || typeOfT.IsSubclassOf(typeof(DemandTariff)))
        {
            return DbEntryType.DemandTariff;
        }
        if (typeOfT == typeof(Company) || typeOfT.IsSubclassOf(typeof(Company)))
        {
            return DbEntryType.Company;
        }
        // A resource string is passed as the parameter name and the Type as the actual value, and
        // the message ends with the unmatched type name.
        throw new ArgumentOutOfRangeException(Strings.RS_InvalidObjectType, typeOfT, Strings.RS_DbEntryTypeInvalidType + typeof(T).Name);
    }

    /// <summary>
    /// Covers the same twelve members as GetDbEntryType, with one localized resource string each,
    /// or two for the battery-system entries.
    /// </summary>
    public static string GetName(DbEntryType dbEntryType)
    {
        switch (dbEntryType)
        {
            case DbEntryType.Battery:
                return Resources.RS_Batterie;
            case DbEntryType.BatterySystemGridConnected:
                // Two resources are joined with a single space, so BatterySystemGridConnected
                // yields RS_Batteriesystem, a space, then RS_Netzgekoppelt.
                return Resources.RS_Batteriesystem + @" " + Resources.RS_Netzgekoppelt + "";
            case DbEntryType.BatteryInverterStandAlone:
                return Resources.RS_Batteriewechselrichter + @" " + Resources.RS_Netzautark + "";
            case DbEntryType.ElectricVehicle:
                return Resources.RS_ElektroAuto;
            case DbEntryType.Generator:
                return Resources.RS_Zusatzgenerator;
            case DbEntryType.Inverter:
                return Resources.RS_Wechselrichter;
            case DbEntryType.PowerOptimizer:
                return Resources.RS_Poweroptimizer;
            case DbEntryType.PvModule:
                return Resources.RS_PVModul;
            case DbEntryType.ProductionTariff:
                return Resources.RS_Einspeisetarif;
            case DbEntryType.NetMeteringTariff:
                return Resources.RS_NetMeteringTariff;
            case DbEntryType.DemandTariff:
                return Resources.RS_Bezugstarif;
            case DbEntryType.Company:
                return Resources.RS_Unternehmen;
            default:
                // Reached by any value outside the twelve cases, for example an integer cast to
                // DbEntryType that has no named member.
                throw new ArgumentOutOfRangeException(Strings.RS_InvalidObjectType, dbEntryType, null);
        }
    }

    /// <summary>
    /// Has the same case list as GetName, but picks plural resources, so the two switches must be
    /// kept in step.
    /// </summary>
    public static string GetNamePlural(DbEntryType dbEntryType)
    {
        switch (dbEntryType)
        {
            case DbEntryType.Battery:
                return Resources.RS_Batterien;
            case DbEntryType.BatterySystemGridConnected:
                // Keeps the singular form's qualifier RS_Netzgekoppelt and pluralizes only the
                // first word.
                return Resources.RS_Batteriesysteme + @" " + Resources.RS_Netzgekoppelt + "";
            case DbEntryType.BatteryInverterStandAlone:
                return Resources.RS_BatterieWRplural + @" " + Resources.RS_Netzautark + "";
            case DbEntryType.ElectricVehicle:
                return Resources.RS_ElektroAutos;
            case DbEntryType.Generator:
                return Resources.RS_Zusatzgeneratoren;
            case DbEntryType.Inverter:
                return Resources.RS_WechselrichterPlural;
            case DbEntryType.PowerOptimizer:
                return Resources.RS_Poweroptimizers;
            case DbEntryType.PvModule:
                return Resources.RS_PVModule;
            case DbEntryType.ProductionTariff:
                return Resources.RS_Einspeisetarife;
            case DbEntryType.NetMeteringTariff:
                return Resources.RS_NetMeteringTarife;
            case DbEntryType.DemandTariff:
                return Resources.RS_Bezugstarife;
            case DbEntryType.Company:
                return Resources.RS_UnternehmenPlural;
            // Has the same error path as GetName, with no message text.
            default:
                throw new ArgumentOutOfRangeException(Strings.RS_InvalidObjectType, dbEntryType, null);
        }
    }
}
