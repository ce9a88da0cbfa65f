-- Offline product database: the plainest working schema with a few rows each.
-- Built into an SQLite file by Databases.targets (sqlite3); the SQL CE stand-in
-- (stubs/System.Data.SqlServerCe) opens that file as the .sdf the program reads.
--
-- Tables and columns are named as the project reads them:
--   * 023 OfflineDatabaseAccess: table names (GetTableName), the joins on DbEntry
--     (Id, Version, Modified, Obsolete), the filters and orderings
--     (Tariff.TariffType/CountryId, Product_PVModule.FacadeMounting/BalkonModule/
--     BuildingIntegrated, Product_PVInverter.PVInverterChargerBuiltIn,
--     Product_BatterySystem.AdditionalGenerators, Product_PowerOptimizer.BalkonModule/
--     DemoEntry, TariffConcept.TariffId/TariffVersion, TariffRangeValue.TariffConceptId,
--     PublishDate, Company.DbUserId);
--   * 013 readers (DbDataReader): every GetOrdinal name; types as read (GetGuid ->
--     uniqueidentifier, GetInt32 -> int, GetBoolean -> bit, GetDouble -> float,
--     GetDateTime -> datetime, GetString -> nvarchar, (byte[])GetValue -> image).
--   Where a reader's column names are hidden (013 TariffLoader, BatteryLoader,
--   OffgridInverterLoader, BatterySystemOngridLoader), the columns take the names of the
--   model properties they fill (003), except Product_BatterySystem, whose names come from
--   013's plain-text BatterySystemOngridReader.
--   The names the lists are ordered by ("order by Name") compare ignoring case, as in SQL CE's
--   default collation.
--
-- Values: GUIDs as lower-case text "D" form (Guid.ToString()), as the stand-in keeps them.
-- The entries the program opens by fixed id (025 ProjectController.GetDefaultDatabaseEntry,
-- 012 DefaultGuids: CompanyExample, ProductionTariff_DEU, NetMeteringTariff_DEU,
-- DemandTariff_DEU) carry those ids; the example company has inverters with one, two and
-- three MPP trackers (ProjectController.GetDefaultProductsPVInverter).
-- Dates as text 'yyyy-MM-dd HH:mm:ss' (UTC), all before any maintenance end the program
-- passes (DbEntry.Modified < @Id0, PublishDate < @Id0).
-- DatabaseVersion: OfflineDatabaseAccess accepts only major version 4.
-- Values in the units the program reads: inverter, battery-system and car powers in W,
-- efficiencies, states of charge and a module's IncreaseU0 as fractions, a battery's RatedVoltage per cell.

CREATE TABLE DbEntry (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Modified datetime NOT NULL,
  Obsolete bit NOT NULL DEFAULT 0,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Company (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  DbUserId nvarchar(255) NULL,
  ShortName nvarchar(255) NULL,
  Website nvarchar(255) NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Country (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL,
  UpdatedAt datetime NOT NULL,
  IsoCode nvarchar(3) NOT NULL,
  IsoCode2 nvarchar(2) NOT NULL,
  DEU nvarchar(255) NOT NULL,
  FRA nvarchar(255) NOT NULL,
  ENG nvarchar(255) NOT NULL,
  ESP nvarchar(255) NOT NULL,
  POL nvarchar(255) NOT NULL,
  ITA nvarchar(255) NOT NULL,
  PRT nvarchar(255) NOT NULL,
  CES nvarchar(255) NOT NULL,
  TUR nvarchar(255) NOT NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_PVModule (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  CellType int NOT NULL,
  OnlyTransformerInverter bit NULL,
  CellCount int NOT NULL,
  DiodeCount int NOT NULL,
  LossVoltagePerBypassDiode float NOT NULL,
  IsHalfCellModule bit NOT NULL,
  PowerOptimizerId uniqueidentifier NULL,
  PowerOptimizerVersion int NULL,
  StandardCellConnection bit NOT NULL,
  Width float NOT NULL,
  Height float NOT NULL,
  DepthOfPanel float NOT NULL,
  WidthOfFrame float NOT NULL,
  Weight float NOT NULL,
  SpecifiedOutputPower float NOT NULL,
  MPP_Voltage float NOT NULL,
  MPP_Current float NOT NULL,
  OpenCircuitVoltage float NOT NULL,
  ShortCircuitCurrent float NOT NULL,
  IncreaseU0 float NOT NULL,
  StandardPartLoadOperation bit NOT NULL,
  G2 float NOT NULL,
  Umpp2 float NOT NULL,
  Impp2 float NOT NULL,
  Uoc2 float NOT NULL,
  Isc2 float NOT NULL,
  VoltageCoefficient float NOT NULL,
  CurrentCoefficient float NOT NULL,
  OutputpowerCoefficient float NOT NULL,
  IAM float NOT NULL,
  MaxSysVoltage float NOT NULL,
  BifacialityFactor float NULL,
  FacadeMounting bit NOT NULL DEFAULT 0,
  BalkonModule bit NOT NULL DEFAULT 0,
  BuildingIntegrated bit NOT NULL DEFAULT 0,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_PVInverter (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  DC_PowerRating float NOT NULL,
  MaxDC_Power float NOT NULL,
  NominalVoltageDC float NOT NULL,
  MaxInputVoltageDC float NOT NULL,
  MaxCurrentDC float NOT NULL,
  MaxShortCircuitCurrentDC float NOT NULL,
  DC_InputCount float NOT NULL,
  AC_PowerRating float NOT NULL,
  MaxAC_Power float NOT NULL,
  VoltageAC float NULL,
  NumberOfPhases int NOT NULL,
  WithTransformer bit NOT NULL,
  ChangeEtaDependentOnVoltage float NOT NULL,
  FeedInFrom float NOT NULL,
  StandbyConsumption float NOT NULL,
  NightConsumption float NOT NULL,
  MatchingEtaMPP20 float NOT NULL,
  MatchingEtaMPP100 float NOT NULL,
  ParallelOperating int NOT NULL,
  MPPT1_NrOf int NOT NULL,
  MPPT1_MaxCurrent float NOT NULL,
  MPPT1_MaxShortCircuitCurrent float NOT NULL,
  MPPT1_MaxPower float NOT NULL,
  MPPT1_U_MPP_Min float NOT NULL,
  MPPT1_U_MPP_Max float NOT NULL,
  MPPT2_NrOf int NOT NULL,
  MPPT2_MaxCurrent float NOT NULL,
  MPPT2_MaxShortCircuitCurrent float NOT NULL,
  MPPT2_MaxPower float NOT NULL,
  MPPT2_U_MPP_Min float NOT NULL,
  MPPT2_U_MPP_Max float NOT NULL,
  MPPT3_NrOf int NOT NULL,
  MPPT3_MaxCurrent float NOT NULL,
  MPPT3_MaxShortCircuitCurrent float NOT NULL,
  MPPT3_MaxPower float NOT NULL,
  MPPT3_U_MPP_Min float NOT NULL,
  MPPT3_U_MPP_Max float NOT NULL,
  E0 float NOT NULL,
  E5 float NOT NULL,
  E10 float NOT NULL,
  E20 float NOT NULL,
  E30 float NOT NULL,
  E50 float NOT NULL,
  E75 float NOT NULL,
  E100 float NOT NULL,
  PVInverterChargerBuiltIn bit NOT NULL DEFAULT 0,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_Battery (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  BatteryType int NOT NULL,
  RatedVoltage float NOT NULL,
  NumberOfCellsSerie int NOT NULL,
  NumberOfCellsParallel int NOT NULL,
  InternalResistance float NOT NULL,
  Selfdischarge float NOT NULL,
  LifeCycles20 float NOT NULL,
  LifeCycles40 float NOT NULL,
  LifeCycles60 float NOT NULL,
  LifeCycles80 float NOT NULL,
  CapacityAt0167 float NOT NULL,
  CapacityAt05 float NOT NULL,
  CapacityAt1 float NOT NULL,
  CapacityAt5 float NOT NULL,
  CapacityAt10 float NOT NULL,
  CapacityAt100 float NOT NULL,
  Length float NOT NULL,
  Width float NOT NULL,
  Height float NOT NULL,
  Weight float NOT NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_BatteryInverter (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  AC_RatedVoltage float NOT NULL,
  AC_RatedPower_25C float NOT NULL,
  AC_30MinPower float NOT NULL,
  AC_60MinPower float NOT NULL,
  AC_MaxGenCurrent float NOT NULL,
  Batt_RatedInputVoltage float NOT NULL,
  Batt_MinInputVoltage float NOT NULL,
  Batt_MaxInputVoltage float NOT NULL,
  Batt_MaxCurrent float NOT NULL,
  Consumption_WithoutLoad float NOT NULL,
  Consumption_Standby float NOT NULL,
  E0 float NOT NULL,
  E5 float NOT NULL,
  E10 float NOT NULL,
  E20 float NOT NULL,
  E30 float NOT NULL,
  E50 float NOT NULL,
  E75 float NOT NULL,
  E100 float NOT NULL,
  MaxNumberParallel1Phase int NOT NULL,
  MaxNumberParallel2Phase int NOT NULL,
  MaxNumberParallel3Phase int NOT NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_BatterySystem (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  BS_NominalPower float NOT NULL,
  BS_EtaMaxCharge float NOT NULL,
  BS_EtaMaxDischarge float NOT NULL,
  BS_Coupling int NOT NULL,
  BS_E0 float NOT NULL,
  BS_E5 float NOT NULL,
  BS_E10 float NOT NULL,
  BS_E20 float NOT NULL,
  BS_E30 float NOT NULL,
  BS_E50 float NOT NULL,
  BS_E75 float NOT NULL,
  BS_E100 float NOT NULL,
  SOC_min float NOT NULL,
  SOC_BoostStart float NOT NULL,
  SOC_BoostEnd float NOT NULL,
  SOC_FloatStart float NOT NULL,
  SOC_FullEnd float NOT NULL,
  SOC_EqualEnd float NOT NULL,
  Boost_Duration float NOT NULL,
  Duration_Full float NOT NULL,
  Duration_Equalisation float NOT NULL,
  Cycle_Full float NOT NULL,
  Cycle_Equalisation float NOT NULL,
  BatteryId uniqueidentifier NOT NULL,
  BatteryVersion int NOT NULL,
  NumberOfBatteriesPerString int NOT NULL,
  NumberOfBatteryStrings int NOT NULL,
  AdditionalGenerators bit NOT NULL DEFAULT 0,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_CarAndStation (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  ReichweiteNefc float NOT NULL,
  AkkuKapazitaet float NOT NULL,
  VerbrauchInKwhPro100km float NOT NULL,
  AnzahlSitzplaetze int NOT NULL,
  MotorLeistung float NOT NULL,
  Hoechstgeschwindigkeit float NOT NULL,
  Leergewicht float NOT NULL,
  Zuladung float NOT NULL,
  AC_EntladeLeistung float NOT NULL,
  CanDischarge bit NOT NULL,
  AC_Ladeleistung float NOT NULL,
  LadeTechnik int NOT NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_Generator (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  AC_RatedVoltage float NOT NULL,
  AC_RatedCurrent float NOT NULL,
  AC_RatedPower float NOT NULL,
  AC_MaxPower float NOT NULL,
  NumberOfPhases int NOT NULL,
  FuelConsumptionAt0 float NOT NULL,
  FuelConsumptionAt25 float NOT NULL,
  FuelConsumptionAt50 float NOT NULL,
  FuelConsumptionAt75 float NOT NULL,
  FuelConsumptionAt100 float NOT NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE Product_PowerOptimizer (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  IsCorrupt bit NULL,
  ModuleIntegrated bit NOT NULL,
  PowerOptimizerMode int NOT NULL,
  RatedDCOutputPower float NOT NULL,
  MaxInputCurrent float NOT NULL,
  MaxInputVoltage float NOT NULL,
  MaxOutputCurrent float NOT NULL,
  MaxOutputVoltage float NOT NULL,
  VocReduction float NOT NULL,
  U_MPP_Min float NOT NULL,
  U_MPP_Max float NOT NULL,
  MaxMismatch float NOT NULL,
  ZalbeRaIndOP bit NOT NULL,
  ZalbeRaMaxOutputCurrentAtThirdPartyInverter float NOT NULL,
  E0 float NOT NULL,
  E5 float NOT NULL,
  E10 float NOT NULL,
  E20 float NOT NULL,
  E30 float NOT NULL,
  E50 float NOT NULL,
  E75 float NOT NULL,
  E100 float NOT NULL,
  BalkonModule bit NOT NULL DEFAULT 0,
  DemoEntry bit NOT NULL DEFAULT 0,
  PRIMARY KEY (Id, Version)
);

-- TariffType: 0 production (feed-in), 1 net-metering, 2 demand tariff (003 TariffType; 023 GetFilter_TariffType).
CREATE TABLE Tariff (
  Id uniqueidentifier NOT NULL,
  Version int NOT NULL,
  Name nvarchar(255) NOT NULL COLLATE NOCASE,
  Description ntext NULL,
  LastOnlineUpdateAt datetime NULL,
  Graphic image NULL,
  TariffType int NOT NULL,
  IsAvailable bit NULL,
  CompanyId uniqueidentifier NOT NULL,
  CountryId uniqueidentifier NOT NULL,
  City nvarchar(255) NOT NULL,
  PayoutDuration int NOT NULL,
  Zoning bit NOT NULL,
  IsDemandTariff bit NOT NULL,
  TypeOfCustomer int NOT NULL,
  InstallationType nvarchar(255) NOT NULL,
  IsNetMetering bit NOT NULL,
  PeriodicDuration nvarchar(255) NOT NULL,
  SaldoRollover bit NOT NULL,
  ThresholdType_1 nvarchar(255) NOT NULL,
  ThresholdValue_1 float NULL,
  HtNtJson image NULL,
  MinimumPrice float NULL,
  MinimumPriceUnitId int NULL,
  ValidFrom datetime NOT NULL,
  PRIMARY KEY (Id, Version)
);

CREATE TABLE TariffConcept (
  Id uniqueidentifier NOT NULL PRIMARY KEY,
  TariffId uniqueidentifier NOT NULL,
  TariffVersion int NOT NULL,
  Concept int NOT NULL,
  TariffUnit nvarchar(255) NOT NULL,
  IsExpense bit NOT NULL
);

CREATE TABLE TariffRangeValue (
  Id uniqueidentifier NOT NULL PRIMARY KEY,
  TariffConceptId uniqueidentifier NOT NULL,
  RangeUpperMax float NOT NULL,
  [Key] float NOT NULL,
  [Value] float NOT NULL
);

CREATE TABLE DatabaseVersion (
  MajorVersion int NOT NULL,
  MinorVersion int NOT NULL,
  VersionChangedAt datetime NOT NULL,
  Comment nvarchar(255) NOT NULL,
  PRIMARY KEY (MajorVersion, MinorVersion)
);

CREATE TABLE PublishMetadata (
  PublishDate datetime NOT NULL PRIMARY KEY,
  MajorVersion int NOT NULL,
  MinorVersion int NOT NULL
);

-- DbEntryType as 003's BravoMex.PV.Models.Enums.DbEntryType (108 PV module, ...);
-- EntryTag as ChangelogEntry.ChangelogEntryTag (0 Created, 1 NewVersion).
CREATE TABLE Changelog (
  PropertyId int NOT NULL PRIMARY KEY,
  PublishDate datetime NOT NULL,
  DbEntryType int NOT NULL,
  EntryTag int NOT NULL,
  DbEntryGuid uniqueidentifier NOT NULL,
  DbEntryVersion int NOT NULL,
  DbEntryName nvarchar(255) NOT NULL,
  CompanyName nvarchar(255) NOT NULL
);

-- ---------------------------------------------------------------------------------------
-- Rows

INSERT INTO DatabaseVersion VALUES (4, 0, '2020-01-01 00:00:00', 'Sample offline database');

INSERT INTO PublishMetadata VALUES ('2020-01-01 00:00:00', 4, 0);

-- One DbEntry row per (Id, Version) of every entry table below.
INSERT INTO DbEntry (Id, Version, Modified, Obsolete) VALUES
  ('c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 1, '2020-01-01 00:00:00', 0), -- Company: Sample Solar
  ('11111111-1111-1111-0000-000000000002', 1, '2020-01-01 00:00:00', 0), -- Company: Sample Storage
  ('33333333-3333-3333-0000-000000000001', 1, '2020-01-01 00:00:00', 0), -- Country: Germany
  ('50877eb2-d736-4937-9187-d896b5891e46', 1, '2020-01-01 00:00:00', 0), -- PV module 400
  ('22222222-2222-2222-0000-000000000002', 1, '2020-01-01 00:00:00', 0), -- PV module 330
  ('2eb31ff2-e8a1-4ada-b7b8-892c5cd17d62', 1, '2020-01-01 00:00:00', 0), -- PV inverter 5 kW
  ('44444444-4444-4444-0000-000000000002', 1, '2020-01-01 00:00:00', 0), -- PV inverter 10 kW
  ('44444444-4444-4444-0000-000000000003', 1, '2020-01-01 00:00:00', 0), -- PV inverter 3 kW
  ('c464a837-0321-44bb-978d-071022f889b0', 1, '2020-01-01 00:00:00', 0), -- Battery
  ('55555555-5555-5555-0000-000000000002', 1, '2020-01-01 00:00:00', 0), -- Battery (lead)
  ('d15c4cac-5aba-4199-a443-10a4645e3840', 1, '2020-01-01 00:00:00', 0), -- Battery inverter
  ('a6effb6c-0085-41de-88ab-59e6c7a91b8f', 1, '2020-01-01 00:00:00', 0), -- Battery system
  ('9dadbdb6-c418-40b3-8c59-8b2c5db8e1e1', 1, '2020-01-01 00:00:00', 0), -- Car and station
  ('d11b16a1-9556-404d-add6-7435ec8210a1', 1, '2020-01-01 00:00:00', 0), -- Generator
  ('bbbe7286-520d-4760-a53d-30fb101d2af5', 1, '2020-01-01 00:00:00', 0), -- Power optimizer
  ('d2790130-4298-436b-960e-6a24d6d21cdd', 1, '2020-01-01 00:00:00', 0), -- Production tariff
  ('264e1c8c-b9ff-437c-b6e0-765786f3aa6c', 1, '2020-01-01 00:00:00', 0), -- Net-metering tariff
  ('9f026940-7610-4658-a2a0-06f8556f49f8', 1, '2020-01-01 00:00:00', 0); -- Demand tariff

INSERT INTO Company (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, DbUserId, ShortName, Website) VALUES
  ('c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 1, 'Sample Solar', 'Sample manufacturer of modules and inverters', '2020-01-01 00:00:00', NULL, NULL, 'SampleSolar', 'https://example.com/solar'),
  ('11111111-1111-1111-0000-000000000002', 1, 'Sample Storage', 'Sample manufacturer of storage, vehicles and generators', '2020-01-01 00:00:00', NULL, NULL, 'SampleStorage', 'https://example.com/storage');

INSERT INTO Country VALUES
  ('33333333-3333-3333-0000-000000000001', 1, 'Germany', '2020-01-01 00:00:00', 'DEU', 'DE',
   'Deutschland', 'Allemagne', 'Germany', 'Alemania', 'Niemcy', 'Germania', 'Alemanha', 'Německo', 'Almanya');

INSERT INTO Product_PVModule (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  CellType, OnlyTransformerInverter, CellCount, DiodeCount, LossVoltagePerBypassDiode, IsHalfCellModule,
  PowerOptimizerId, PowerOptimizerVersion, StandardCellConnection, Width, Height, DepthOfPanel, WidthOfFrame, Weight,
  SpecifiedOutputPower, MPP_Voltage, MPP_Current, OpenCircuitVoltage, ShortCircuitCurrent, IncreaseU0,
  StandardPartLoadOperation, G2, Umpp2, Impp2, Uoc2, Isc2, VoltageCoefficient, CurrentCoefficient, OutputpowerCoefficient,
  IAM, MaxSysVoltage, BifacialityFactor, FacadeMounting, BalkonModule, BuildingIntegrated) VALUES
  ('50877eb2-d736-4937-9187-d896b5891e46', 1, 'SP-400M', 'Monocrystalline half-cell module 400 W', '2020-01-01 00:00:00', NULL, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 0,
   0, 0, 108, 3, 0.5, 1,
   NULL, NULL, 1, 1134.0, 1722.0, 30.0, 30.0, 21.5,
   400.0, 31.0, 12.9, 37.1, 13.8, 0.03,
   1, 200.0, 30.4, 2.58, 35.3, 2.76, -100.2, 6.624, -0.0035,
   0.95, 1000.0, NULL, 0, 0, 0),
  ('22222222-2222-2222-0000-000000000002', 1, 'SP-330P', 'Polycrystalline module 330 W with power optimizer', '2020-01-01 00:00:00', NULL, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 0,
   1, 0, 72, 3, 0.5, 0,
   'bbbe7286-520d-4760-a53d-30fb101d2af5', 1, 1, 992.0, 1956.0, 40.0, 35.0, 22.0,
   330.0, 37.6, 8.78, 46.0, 9.28, 0.03,
   1, 200.0, 36.8, 1.75, 43.9, 1.86, -142.6, 4.64, -0.004,
   0.95, 1000.0, NULL, 0, 0, 0);

INSERT INTO Product_PVInverter (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  DC_PowerRating, MaxDC_Power, NominalVoltageDC, MaxInputVoltageDC, MaxCurrentDC, MaxShortCircuitCurrentDC, DC_InputCount,
  AC_PowerRating, MaxAC_Power, VoltageAC, NumberOfPhases, WithTransformer, ChangeEtaDependentOnVoltage, FeedInFrom,
  StandbyConsumption, NightConsumption, MatchingEtaMPP20, MatchingEtaMPP100, ParallelOperating,
  MPPT1_NrOf, MPPT1_MaxCurrent, MPPT1_MaxShortCircuitCurrent, MPPT1_MaxPower, MPPT1_U_MPP_Min, MPPT1_U_MPP_Max,
  MPPT2_NrOf, MPPT2_MaxCurrent, MPPT2_MaxShortCircuitCurrent, MPPT2_MaxPower, MPPT2_U_MPP_Min, MPPT2_U_MPP_Max,
  MPPT3_NrOf, MPPT3_MaxCurrent, MPPT3_MaxShortCircuitCurrent, MPPT3_MaxPower, MPPT3_U_MPP_Min, MPPT3_U_MPP_Max,
  E0, E5, E10, E20, E30, E50, E75, E100, PVInverterChargerBuiltIn) VALUES
  ('2eb31ff2-e8a1-4ada-b7b8-892c5cd17d62', 1, 'SI-5000', 'Single-phase inverter 5 kW, two MPP trackers', '2020-01-01 00:00:00', NULL, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 0,
   5150.0, 7500.0, 360.0, 600.0, 32.0, 40.0, 2.0,
   5000.0, 5000.0, 230.0, 1, 0, 0.0, 10.0,
   2.0, 0.5, 0.99, 0.997, 0,
   1, 16.0, 20.0, 3750.0, 90.0, 550.0,
   1, 16.0, 20.0, 3750.0, 90.0, 550.0,
   0, 0.0, 0.0, 0.0, 0.0, 0.0,
   0.0, 0.88, 0.925, 0.955, 0.963, 0.968, 0.969, 0.967, 0),
  ('44444444-4444-4444-0000-000000000002', 1, 'SI-10000', 'Three-phase inverter 10 kW, three MPP trackers', '2020-01-01 00:00:00', NULL, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 0,
   10300.0, 15000.0, 600.0, 1000.0, 60.0, 75.0, 3.0,
   10000.0, 10000.0, 400.0, 3, 0, 0.0, 20.0,
   5.0, 1.0, 0.99, 0.998, 0,
   1, 20.0, 25.0, 5000.0, 160.0, 800.0,
   1, 20.0, 25.0, 5000.0, 160.0, 800.0,
   1, 20.0, 25.0, 5000.0, 160.0, 800.0,
   0.0, 0.89, 0.935, 0.963, 0.972, 0.977, 0.978, 0.976, 0),
  ('44444444-4444-4444-0000-000000000003', 1, 'SI-3000', 'Single-phase inverter 3 kW, one MPP tracker', '2020-01-01 00:00:00', NULL, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 0,
   3100.0, 4500.0, 360.0, 600.0, 16.0, 20.0, 1.0,
   3000.0, 3000.0, 230.0, 1, 0, 0.0, 8.0,
   2.0, 0.5, 0.99, 0.997, 0,
   1, 16.0, 20.0, 4500.0, 90.0, 550.0,
   0, 0.0, 0.0, 0.0, 0.0, 0.0,
   0, 0.0, 0.0, 0.0, 0.0, 0.0,
   0.0, 0.87, 0.92, 0.952, 0.961, 0.966, 0.967, 0.965, 0);

INSERT INTO Product_Battery (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  BatteryType, RatedVoltage, NumberOfCellsSerie, NumberOfCellsParallel, InternalResistance, Selfdischarge,
  LifeCycles20, LifeCycles40, LifeCycles60, LifeCycles80,
  CapacityAt0167, CapacityAt05, CapacityAt1, CapacityAt5, CapacityAt10, CapacityAt100,
  Length, Width, Height, Weight) VALUES
  ('c464a837-0321-44bb-978d-071022f889b0', 1, 'SB-LFP 100Ah', 'Lithium iron phosphate battery 51.2 V', '2020-01-01 00:00:00', NULL, 1,
   '11111111-1111-1111-0000-000000000002', 0,
   201, 3.2, 16, 1, 0.01, 3.0,
   20000.0, 12000.0, 8000.0, 6000.0,
   90.0, 95.0, 98.0, 100.0, 100.0, 100.0,
   480.0, 440.0, 180.0, 48.0),
  ('55555555-5555-5555-0000-000000000002', 1, 'SB-AGM 200Ah', 'Lead acid AGM battery 12 V', '2020-01-01 00:00:00', NULL, 1,
   '11111111-1111-1111-0000-000000000002', 0,
   103, 2.0, 6, 1, 0.004, 3.0,
   3000.0, 1200.0, 800.0, 600.0,
   120.0, 140.0, 160.0, 190.0, 200.0, 220.0,
   522.0, 240.0, 224.0, 62.0);

INSERT INTO Product_BatteryInverter (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  AC_RatedVoltage, AC_RatedPower_25C, AC_30MinPower, AC_60MinPower, AC_MaxGenCurrent,
  Batt_RatedInputVoltage, Batt_MinInputVoltage, Batt_MaxInputVoltage, Batt_MaxCurrent,
  Consumption_WithoutLoad, Consumption_Standby,
  E0, E5, E10, E20, E30, E50, E75, E100,
  MaxNumberParallel1Phase, MaxNumberParallel2Phase, MaxNumberParallel3Phase) VALUES
  ('d15c4cac-5aba-4199-a443-10a4645e3840', 1, 'SBI-4400', 'Stand-alone battery inverter 4.4 kW', '2020-01-01 00:00:00', NULL, 1,
   '11111111-1111-1111-0000-000000000002', 0,
   230.0, 4400.0, 5000.0, 4600.0, 50.0,
   48.0, 41.0, 63.0, 110.0,
   25.0, 4.0,
   0.0, 0.85, 0.90, 0.93, 0.94, 0.95, 0.945, 0.935,
   3, 2, 4);

INSERT INTO Product_BatterySystem (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  BS_NominalPower, BS_EtaMaxCharge, BS_EtaMaxDischarge, BS_Coupling,
  BS_E0, BS_E5, BS_E10, BS_E20, BS_E30, BS_E50, BS_E75, BS_E100,
  SOC_min, SOC_BoostStart, SOC_BoostEnd, SOC_FloatStart, SOC_FullEnd, SOC_EqualEnd,
  Boost_Duration, Duration_Full, Duration_Equalisation, Cycle_Full, Cycle_Equalisation,
  BatteryId, BatteryVersion, NumberOfBatteriesPerString, NumberOfBatteryStrings, AdditionalGenerators) VALUES
  ('a6effb6c-0085-41de-88ab-59e6c7a91b8f', 1, 'SBS-5 AC', 'AC-coupled battery system 5 kW with 2 x SB-LFP 100Ah', '2020-01-01 00:00:00', NULL, 1,
   '11111111-1111-1111-0000-000000000002', 0,
   5000.0, 5000.0, 5000.0, 1,
   0.0, 0.85, 0.90, 0.94, 0.95, 0.955, 0.955, 0.95,
   0.1, 0.3, 0.9, 0.95, 1.0, 1.0,
   2.0, 2.0, 2.0, 14.0, 30.0,
   'c464a837-0321-44bb-978d-071022f889b0', 1, 2, 1, 0);

INSERT INTO Product_CarAndStation (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  ReichweiteNefc, AkkuKapazitaet, VerbrauchInKwhPro100km, AnzahlSitzplaetze, MotorLeistung, Hoechstgeschwindigkeit,
  Leergewicht, Zuladung, AC_EntladeLeistung, CanDischarge, AC_Ladeleistung, LadeTechnik) VALUES
  ('9dadbdb6-c418-40b3-8c59-8b2c5db8e1e1', 1, 'Sample EV', 'Electric car with wall box, type 2 charging', '2020-01-01 00:00:00', NULL, 1,
   '11111111-1111-1111-0000-000000000002', 0,
   400.0, 58.0, 16.0, 5, 150000.0, 160.0,
   1800.0, 450.0, 7000.0, 0, 11000.0, 2);

INSERT INTO Product_Generator (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  AC_RatedVoltage, AC_RatedCurrent, AC_RatedPower, AC_MaxPower, NumberOfPhases,
  FuelConsumptionAt0, FuelConsumptionAt25, FuelConsumptionAt50, FuelConsumptionAt75, FuelConsumptionAt100) VALUES
  ('d11b16a1-9556-404d-add6-7435ec8210a1', 1, 'SG-6 Diesel', 'Diesel generator 6 kW', '2020-01-01 00:00:00', NULL, 1,
   '11111111-1111-1111-0000-000000000002', 0,
   230.0, 26.0, 6000.0, 6500.0, 1,
   0.6, 1.1, 1.6, 2.1, 2.7);

INSERT INTO Product_PowerOptimizer (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, IsAvailable, CompanyId, IsCorrupt,
  ModuleIntegrated, PowerOptimizerMode, RatedDCOutputPower, MaxInputCurrent, MaxInputVoltage, MaxOutputCurrent, MaxOutputVoltage,
  VocReduction, U_MPP_Min, U_MPP_Max, MaxMismatch, ZalbeRaIndOP, ZalbeRaMaxOutputCurrentAtThirdPartyInverter,
  E0, E5, E10, E20, E30, E50, E75, E100, BalkonModule, DemoEntry) VALUES
  ('bbbe7286-520d-4760-a53d-30fb101d2af5', 1, 'SPO-350', 'Power optimizer 350 W', '2020-01-01 00:00:00', NULL, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 0,
   0, 0, 350.0, 11.0, 60.0, 15.0, 60.0,
   0.0, 8.0, 48.0, 0.0, 0, 0.0,
   0.0, 0.95, 0.97, 0.985, 0.988, 0.99, 0.99, 0.988, 0, 0);

INSERT INTO Tariff (Id, Version, Name, Description, LastOnlineUpdateAt, Graphic, TariffType, IsAvailable, CompanyId, CountryId,
  City, PayoutDuration, Zoning, IsDemandTariff, TypeOfCustomer, InstallationType, IsNetMetering, PeriodicDuration,
  SaldoRollover, ThresholdType_1, ThresholdValue_1, HtNtJson, MinimumPrice, MinimumPriceUnitId, ValidFrom) VALUES
  ('d2790130-4298-436b-960e-6a24d6d21cdd', 1, 'Sample feed-in and consumption tariff', 'Feed-in and consumption prices', '2020-01-01 00:00:00', NULL, 0, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', '33333333-3333-3333-0000-000000000001',
   '', 20, 0, 0, 0, '', 0, '',
   0, '16A', 0.0, NULL, NULL, NULL, '2020-01-01 00:00:00'),
  ('264e1c8c-b9ff-437c-b6e0-765786f3aa6c', 1, 'Sample net-metering tariff', 'Yearly net metering of the energy drawn', '2020-01-01 00:00:00', NULL, 1, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', '33333333-3333-3333-0000-000000000001',
   '', 0, 0, 1, 0, '', 1, 'Jaehrlich',
   0, '16A', 0.0, NULL, 0.0, 1, '2020-01-01 00:00:00'),
  ('9f026940-7610-4658-a2a0-06f8556f49f8', 1, 'Sample household tariff', 'Base price per month and energy price', '2020-01-01 00:00:00', NULL, 2, 1,
   'c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', '33333333-3333-3333-0000-000000000001',
   '', 0, 0, 1, 0, '', 0, 'Jaehrlich',
   0, '16A', 0.0, NULL, 0.0, 1, '2020-01-01 00:00:00');

-- Concept: production tariffs 0 feed-in, 1 consumption; net-metering and demand tariffs
-- 0 base price (currency per month), 1 demand, 2 energy (003 OldModels/Enums.cs).
INSERT INTO TariffConcept (Id, TariffId, TariffVersion, Concept, TariffUnit, IsExpense) VALUES
  ('cccccccc-cccc-cccc-0000-000000000001', 'd2790130-4298-436b-960e-6a24d6d21cdd', 1, 0, 'TariffUnitElectricityTariff|TariffUnitElectricityTariff', 0),
  ('cccccccc-cccc-cccc-0000-000000000002', 'd2790130-4298-436b-960e-6a24d6d21cdd', 1, 1, 'TariffUnitElectricityTariff|TariffUnitElectricityTariff', 1),
  ('cccccccc-cccc-cccc-0000-000000000003', '264e1c8c-b9ff-437c-b6e0-765786f3aa6c', 1, 0, 'currency per month', 1),
  ('cccccccc-cccc-cccc-0000-000000000004', '264e1c8c-b9ff-437c-b6e0-765786f3aa6c', 1, 2, 'TariffUnitElectricityTariff', 1),
  ('cccccccc-cccc-cccc-0000-000000000005', '9f026940-7610-4658-a2a0-06f8556f49f8', 1, 0, 'currency per month', 1),
  ('cccccccc-cccc-cccc-0000-000000000006', '9f026940-7610-4658-a2a0-06f8556f49f8', 1, 1, 'TariffUnitElectricityTariff', 1),
  ('cccccccc-cccc-cccc-0000-000000000007', '9f026940-7610-4658-a2a0-06f8556f49f8', 1, 2, 'TariffUnitElectricityTariff', 1);

INSERT INTO TariffRangeValue (Id, TariffConceptId, RangeUpperMax, [Key], [Value]) VALUES
  ('dddddddd-dddd-dddd-0000-000000000001', 'cccccccc-cccc-cccc-0000-000000000001', 10.0, 0.0, 0.082),
  ('dddddddd-dddd-dddd-0000-000000000002', 'cccccccc-cccc-cccc-0000-000000000001', 40.0, 10.0, 0.071),
  ('dddddddd-dddd-dddd-0000-000000000003', 'cccccccc-cccc-cccc-0000-000000000002', 0.0, 0.0, 0.30),
  ('dddddddd-dddd-dddd-0000-000000000004', 'cccccccc-cccc-cccc-0000-000000000003', 0.0, 0.0, 10.0),
  ('dddddddd-dddd-dddd-0000-000000000005', 'cccccccc-cccc-cccc-0000-000000000004', 0.0, 0.0, 0.30),
  ('dddddddd-dddd-dddd-0000-000000000006', 'cccccccc-cccc-cccc-0000-000000000005', 0.0, 0.0, 10.0),
  ('dddddddd-dddd-dddd-0000-000000000007', 'cccccccc-cccc-cccc-0000-000000000006', 0.0, 0.0, 0.0),
  ('dddddddd-dddd-dddd-0000-000000000008', 'cccccccc-cccc-cccc-0000-000000000007', 0.0, 0.0, 0.30);

INSERT INTO Changelog (PropertyId, PublishDate, DbEntryType, EntryTag, DbEntryGuid, DbEntryVersion, DbEntryName, CompanyName) VALUES
  (1, '2020-01-01 00:00:00', 108, 0, '50877eb2-d736-4937-9187-d896b5891e46', 1, 'SP-400M', 'Sample Solar'),
  (2, '2020-01-01 00:00:00', 106, 0, '2eb31ff2-e8a1-4ada-b7b8-892c5cd17d62', 1, 'SI-5000', 'Sample Solar');
