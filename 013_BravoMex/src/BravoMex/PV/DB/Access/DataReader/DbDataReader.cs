/*
 * Fills an already-created model object from the current row of an IDataRecord by choosing a
 * dedicated reader for the object's kind and handing all column work to it. Read<T> first compares
 * the generic type argument with four exact types. It then switches on DbEntryType for any object
 * that is a DbEntry, and finally tries the remaining exact types. Each reader is built lazily on
 * first use and cached in a field, so one DbDataReader reuses the same readers across rows. All
 * product readers share one ProductBaseReader, which wraps the cached DbEntryReader.
 */
using System;
using System.Data;
using Batteries.Loading;
using CarAndStationReaders;
using ChangelogMapping;
using CompanyReaders;
using CountryMapping;
using DatabaseVersionMapping;
using DbEntryReaders;
using GeneratorReaders;
using Inverters.Loading;
using BatterySystems.Loading;
using PowerOptimizerReaders;
using ProductDataMapping;
using ProductReaders;
using PublishMetadataReaders;
using PvInverterReaders;
using TariffConceptReaders;
using TariffRangeValueReaders;
using Tariffs.Loading;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.DBModel.ProductsCarAndStation;

namespace BravoMex.PV.DB.Access.DataReader;

/// <summary>
/// Holds no per-row state, only the cached readers, so one instance can be kept and called once per
/// row.
/// </summary>
public class DbDataReader
{
    /// <summary>
    /// Returns true when a reader filled the object and false when nothing matched. It throws
    /// ArgumentOutOfRangeException for a DbEntry whose DbEntryType has no case. The record must
    /// already be positioned on a row.
    /// </summary>
    public bool Read<T>(T dbEntry, IDataRecord dataRecord)
    {
        // The exact-type checks compare the static type argument, not the runtime class. For
        // example, Read<ProductsBase> given a more specific product still takes the ProductsBase
        // branch rather than that product's own reader.
        var type = typeof(T);

        if (type == typeof(DbEntryMinimal))
        {
            ReadDbEntryMinimal((dbEntry as DbEntryMinimal)!, dataRecord);
            return true;
        }

        if (type == typeof(ProductsBase))
        {
            ReadProductsBase((dbEntry as ProductsBase)!, dataRecord);
            return true;
        }

        if (type == typeof(ProductsCarAndStationForMinimal))
        {
            ReadProductsCarAndStationForMinimal((dbEntry as ProductsCarAndStationForMinimal)!, dataRecord);
            return true;
        }

        // Tariff is matched here by type and again in the switch by DbEntryType, so a Tariff
        // reaches ReadTariff through either route.
        if (type == typeof(Tariff))
        {
            ReadTariff((dbEntry as Tariff)!, dataRecord);
            return true;
        }

        // Runtime type test: a null dbEntry fails it and, unless T matched above, ends at return
        // false. A DbEntry that gets here never reaches the checks below; it is either handled by
        // the switch or throws.
        if (dbEntry is DbEntry dbEntry2)
        {
            // Each case casts to the class its DbEntryType implies and relies on the two agreeing.
            // If they disagree, as yields null and that null is passed to the reader.
            switch (dbEntry2.DbEntryType)
            {
                // The three tariff kinds share one loader, the same one used by the exact Tariff
                // check above.
                case DbEntryType.ProductionTariff:
                case DbEntryType.NetMeteringTariff:
                case DbEntryType.DemandTariff:
                    ReadTariff((dbEntry2 as Tariff)!, dataRecord);
                    return true;
                case DbEntryType.Battery:
                    ReadProductsBattery((dbEntry2 as ProductsBattery)!, dataRecord);
                    return true;
                case DbEntryType.BatterySystemGridConnected:
                    ReadProductsBatterySystemOngrid((dbEntry2 as ProductsBatterySystemOngrid)!, dataRecord);
                    return true;
                case DbEntryType.BatteryInverterStandAlone:
                    ReadProductsBatteryInverterOffgrid((dbEntry2 as ProductsBatteryInverterOffgrid)!, dataRecord);
                    return true;
                case DbEntryType.ElectricVehicle:
                    ReadProductsCarAndStation((dbEntry2 as ProductsCarAndStation)!, dataRecord);
                    return true;
                case DbEntryType.Generator:
                    ReadProductsGenerator((dbEntry2 as ProductsGenerator)!, dataRecord);
                    return true;
                case DbEntryType.Inverter:
                    ReadProductsPVInverter((dbEntry2 as ProductsPVInverter)!, dataRecord);
                    return true;
                case DbEntryType.PowerOptimizer:
                    ReadProductsPowerOptimizer((dbEntry2 as ProductsPowerOptimizer)!, dataRecord);
                    return true;
                case DbEntryType.PvModule:
                    ReadProductsPVModule((dbEntry2 as ProductsPVModule)!, dataRecord);
                    return true;

                // Company is the only non-product, non-tariff kind in the switch; its reader fills
                // the common DbEntry columns itself.
                case DbEntryType.Company:
                    ReadCompany((dbEntry2 as Company)!, dataRecord);
                    return true;

                // Any DbEntryType without a case throws here instead of returning false, so each
                // new kind needs its own case.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        // Reached only when dbEntry is not a DbEntry or is null; these kinds are matched by exact
        // type argument, like the first group.
        if (type == typeof(TariffConcept))
        {
            ReadTariffConcept((dbEntry as TariffConcept)!, dataRecord);
            return true;
        }

        if (type == typeof(TariffRangeValue))
        {
            ReadTariffRangeValue((dbEntry as TariffRangeValue)!, dataRecord);
            return true;
        }

        if (type == typeof(Country))
        {
            ReadCountry((dbEntry as Country)!, dataRecord);
            return true;
        }

        if (type == typeof(PublishMetadata))
        {
            ReadPublishMetadata((dbEntry as PublishMetadata)!, dataRecord);
            return true;
        }

        if (type == typeof(DatabaseVersion))
        {
            ReadDatabaseVersion((dbEntry as DatabaseVersion)!, dataRecord);
            return true;
        }

        if (type == typeof(ChangelogEntry))
        {
            ReadChangelogEntry((dbEntry as ChangelogEntry)!, dataRecord);
            return true;
        }

        // False tells the caller nothing was read and the object was left untouched.
        return false;
    }

    /// <summary>
    /// Every reader below follows one pattern: a nullable backing field, a property that creates
    /// the reader with ??= on first access, and a one-line forwarder that Read calls.
    /// </summary>
    private PublishMetadataReader? _publishMetadataReader;
    private PublishMetadataReader PublishMetadataReader => _publishMetadataReader ??= new();
    private void ReadPublishMetadata(PublishMetadata metadata, IDataRecord record) => PublishMetadataReader.ReadPublishMetadata(metadata, record);

    private DatabaseVersionMapper? _databaseVersionMapper;
    private DatabaseVersionMapper DatabaseVersionMapper => _databaseVersionMapper ??= new();
    private void ReadDatabaseVersion(DatabaseVersion version, IDataRecord record) => DatabaseVersionMapper.FillFromRecord(version, record);

    private ChangelogEntryMapper? _changelogEntryMapper;
    private ChangelogEntryMapper ChangelogEntryMapper => _changelogEntryMapper ??= new();
    private void ReadChangelogEntry(ChangelogEntry entry, IDataRecord record) => ChangelogEntryMapper.FillFromRecord(entry, record);

    private CompanyReader? _companyReader;
    private CompanyReader CompanyReader => _companyReader ??= new();
    private void ReadCompany(Company company, IDataRecord record) => CompanyReader.ReadCompany(company, record);

    private CountryMapper? _countryMapper;
    private CountryMapper CountryMapper => _countryMapper ??= new();
    private void ReadCountry(Country country, IDataRecord record) => CountryMapper.FillFromRecord(country, record);

    private TariffLoader? _tariffLoader;
    private TariffLoader TariffLoader => _tariffLoader ??= new();
    private void ReadTariff(Tariff tariff, IDataRecord record) => TariffLoader.LoadTariff(tariff, record);

    private TariffConceptReader? _tariffConceptReader;
    private TariffConceptReader TariffConceptReader => _tariffConceptReader ??= new();
    private void ReadTariffConcept(TariffConcept concept, IDataRecord record) => TariffConceptReader.ReadTariffConcept(concept, record);

    private TariffRangeValueReaders.TariffRangeValueReader? _tariffRangeValueReader;
    private TariffRangeValueReaders.TariffRangeValueReader TariffRangeValueReader => _tariffRangeValueReader ??= new();
    private void ReadTariffRangeValue(TariffRangeValue rangeValue, IDataRecord record) => TariffRangeValueReader.ReadTariffRangeValue(rangeValue, record);

    private DbEntryReader? _dbEntryReader;
    private DbEntryReader DbEntryReader => _dbEntryReader ??= new();
    private void ReadDbEntryMinimal(DbEntryMinimal entry, IDataRecord record) => DbEntryReader.ReadDbEntryMinimal(entry, record);

    private ProductBaseReader? _productBaseReader;
    /// <summary>
    /// Creation follows property access. The first use of any product reader builds
    /// ProductBaseReader, which first builds DbEntryReader, so both are single shared instances.
    /// </summary>
    private ProductBaseReader ProductBaseReader => _productBaseReader ??= new(DbEntryReader);
    /// <summary>
    /// Generic over ProductsBase subclasses, although Read only calls it for an exact ProductsBase
    /// type argument.
    /// </summary>
    private void ReadProductsBase<T>(T product, IDataRecord record)
        where T : ProductsBase
    {
        ProductBaseReader.ReadProductBase(product, record);
    }

    private BatteryLoader? _batteryLoader;
    /// <summary>
    /// This and every product reader after it are given the same cached ProductBaseReader.
    /// </summary>
    private BatteryLoader BatteryLoader => _batteryLoader ??= new(ProductBaseReader);
    private void ReadProductsBattery(ProductsBattery product, IDataRecord record) => BatteryLoader.LoadBattery(product, record);

    private BatterySystemOngridReader? _batterySystemOngridLoader;
    private BatterySystemOngridReader BatterySystemOngridLoader => _batterySystemOngridLoader ??= new(ProductBaseReader);
    private void ReadProductsBatterySystemOngrid(ProductsBatterySystemOngrid product, IDataRecord record) => BatterySystemOngridLoader.Read(product, record);

    private OffgridInverterLoader? _offgridInverterLoader;
    private OffgridInverterLoader OffgridInverterLoader => _offgridInverterLoader ??= new(ProductBaseReader);
    private void ReadProductsBatteryInverterOffgrid(ProductsBatteryInverterOffgrid product, IDataRecord record) => OffgridInverterLoader.LoadOffgridInverter(product, record);

    private CarAndStationReader? _carAndStationReader;
    /// <summary>
    /// One CarAndStationReader serves both the ElectricVehicle case and the
    /// ProductsCarAndStationForMinimal check, and whichever runs first creates it.
    /// </summary>
    private CarAndStationReader CarAndStationReader => _carAndStationReader ??= new(ProductBaseReader);
    private void ReadProductsCarAndStation(ProductsCarAndStation product, IDataRecord record) => CarAndStationReader.ReadCarAndStation(product, record);
    private void ReadProductsCarAndStationForMinimal(ProductsCarAndStationForMinimal product, IDataRecord record) => CarAndStationReader.ReadCarAndStationMinimal(product, record);

    private PvModuleMapper? _pvModuleMapper;
    private PvModuleMapper PvModuleMapper => _pvModuleMapper ??= new(ProductBaseReader);
    private void ReadProductsPVModule(ProductsPVModule product, IDataRecord record) => PvModuleMapper.MapRecord(product, record);

    private PowerOptimizerReaders.PowerOptimizerReader? _powerOptimizerReader;
    private PowerOptimizerReaders.PowerOptimizerReader PowerOptimizerReader => _powerOptimizerReader ??= new(ProductBaseReader);
    private void ReadProductsPowerOptimizer(ProductsPowerOptimizer product, IDataRecord record) => PowerOptimizerReader.ReadPowerOptimizer(product, record);

    private PvInverterReader? _pvInverterReader;
    private PvInverterReader PvInverterReader => _pvInverterReader ??= new(ProductBaseReader);
    private void ReadProductsPVInverter(ProductsPVInverter product, IDataRecord record) => PvInverterReader.ReadPvInverter(product, record);

    private GeneratorReader? _generatorReader;
    private GeneratorReader GeneratorReader => _generatorReader ??= new(ProductBaseReader);
    private void ReadProductsGenerator(ProductsGenerator product, IDataRecord record) => GeneratorReader.ReadGenerator(product, record);
}
