-- Consumption database (load profiles and single consumers): the plainest working schema.
-- Built into an SQLite file by Databases.targets (sqlite3); the SQL CE stand-in
-- (stubs/System.Data.SqlServerCe) opens that file as the .sdf the program reads.
-- The program copies it to the user's database folder on first start
-- (025 ProgramManagementGeneral.EnsureValidUserConsumptionDb).
--
-- Tables:
--   * tbl_SoftwareStatus: read by 025 DatabaseChecker.DatabaseHasAllowedVersion, which
--     accepts the file when "dbschemaversion.dbschemaversionminor" equals
--     ProgramInfoController.DbVersionConsumption (1), i.e. 1 and 0.
--   * DBVersion, ImportedConsumptions, Einzelverbrauchers, GeneratedConsumptions: the
--     entities of 028 ConsumptionDbContext as EF6 maps them by convention (pluralized table
--     names, [Table("DBVersion")] on 003's DBVersion, key "ID", non-nullable value types
--     NOT NULL, [Required] strings NOT NULL, [StringLength] sizes, [MaxLength] byte[] as image).
--     Their profile columns hold GZip-packed arrays of little-endian doubles, as 025
--     ConsumptionService writes and reads them (a NULL column reads as zeros). Imported
--     profiles ship without rows; one generated profile and one single consumer ship below,
--     under the ids that 012 DefaultGuids gives them.
--   * MeasuringPoint, Consumption, ImportedConsumption: read by 028 ConsumptionDbUpdater
--     (the startup merge of the shipped file into the user's file) before it creates any
--     table; column lists as its SELECT and CREATE TABLE statements name them. Empty.
--
-- Values: GUIDs as lower-case text "D" form (Guid.ToString()); dates as text
-- 'yyyy-MM-dd HH:mm:ss'.

CREATE TABLE tbl_SoftwareStatus (
  dbschemaversion int NOT NULL,
  dbschemaversionminor int NOT NULL
);

CREATE TABLE DBVersion (
  ID uniqueidentifier NOT NULL PRIMARY KEY,
  Version int NOT NULL,
  MinorVersion int NOT NULL,
  MinorVersion2 int NULL,
  UpdatedAt datetime NOT NULL
);

CREATE TABLE ImportedConsumptions (
  ID uniqueidentifier NOT NULL PRIMARY KEY,
  Version int NULL,
  Name nvarchar(255) NOT NULL,
  Description nvarchar(1024) NULL,
  CreatedBy nvarchar(255) NULL,
  CreatedAt datetime NOT NULL,
  UpdatedBy nvarchar(255) NULL,
  UpdatedAt datetime NOT NULL,
  IsUserDefined bit NULL,
  NumberOfDays int NULL,
  Intervall int NULL,
  [Values] image NULL
);

CREATE TABLE Einzelverbrauchers (
  ID uniqueidentifier NOT NULL PRIMARY KEY,
  Version int NULL,
  Name nvarchar(255) NOT NULL,
  IsUserDefined bit NOT NULL,
  CreatedBy nvarchar(255) NULL,
  CreatedAt datetime NOT NULL,
  UpdatedBy nvarchar(255) NULL,
  UpdatedAt datetime NOT NULL,
  ZeitschaltuhrTyp1 image NULL,
  Jahresschaltuhr image NULL,
  Typ int NOT NULL,
  Leistung float NOT NULL,
  StandbyLeistung float NOT NULL,
  Jahresstrombedarf float NOT NULL,
  IsDauerverbraucher bit NOT NULL,
  schaltetAlle int NOT NULL,
  StundenOrMinuten int NOT NULL,
  WeitereEinschraenkungTyp1 int NOT NULL,
  NutzungsdauerOrStrombedarf float NOT NULL,
  NutzungsdauerOrStrombedarfisActive int NOT NULL,
  AlleTageGleich bit NOT NULL,
  Tag int NOT NULL,
  BenutzungenProStunde image NULL,
  WeitereEinschraenkungTyp3 int NOT NULL,
  ZeitschaltuhrTyp3 image NULL
);

CREATE TABLE GeneratedConsumptions (
  ID uniqueidentifier NOT NULL PRIMARY KEY,
  Version int NULL,
  Name nvarchar(255) NOT NULL,
  CreatedBy nvarchar(255) NULL,
  Gruppe nvarchar(255) NULL,
  CreatedAt datetime NOT NULL,
  UpdatedBy nvarchar(255) NULL,
  UpdatedAt datetime NOT NULL,
  Urlaubstag image NULL,
  Tagesverlauf image NULL,
  Wochenverlauf image NULL,
  Werktag image NULL,
  Samstag image NULL,
  Sonntag image NULL,
  Wintertag image NULL,
  Sommertag image NULL,
  Uebergangstag image NULL,
  WinterWerktag image NULL,
  WinterSamstag image NULL,
  WinterSonntag image NULL,
  UebergangWerktag image NULL,
  UebergangSamstag image NULL,
  UebergangSonntag image NULL,
  SommerWerktag image NULL,
  SommerSamstag image NULL,
  SommerSonntag image NULL,
  Jahresverlauf image NULL,
  IsUserDefined bit NOT NULL,
  HasDifferentTagesverlauf bit NOT NULL,
  HasDifferentWochenverlauf bit NOT NULL,
  HasDifferentJahresverlauf bit NOT NULL,
  HasUrlaubszeiten bit NOT NULL,
  Von datetime NOT NULL,
  Von1 datetime NOT NULL,
  Von2 datetime NOT NULL,
  Bis datetime NOT NULL,
  Bis1 datetime NOT NULL,
  Bis2 datetime NOT NULL,
  StrombedarfUrlaub int NOT NULL,
  StrombedarfUrlaub1 int NOT NULL,
  StrombedarfUrlaub2 int NOT NULL
);

CREATE TABLE MeasuringPoint (
  MeasuringPointId uniqueidentifier NOT NULL PRIMARY KEY,
  Name nvarchar(255) NOT NULL,
  InvoicePortal nvarchar(255) NULL,
  Selfconsumption bit NULL,
  ImportFunction nvarchar(255) NULL,
  ImportPath nvarchar(255) NULL,
  ImportedInterval int NULL,
  CheckMode nvarchar(50) NULL,
  ReCalcBasic bit NULL,
  InvoiceAddress nvarchar(255) NULL,
  FixingDate datetime NULL,
  LastImportAttempt datetime NULL,
  LastFromDate datetime NULL,
  LastToDate datetime NULL,
  LastSuccessfulImportAttempt datetime NULL,
  LastStatus nvarchar(50) NULL,
  LastErrorMessage nvarchar(500) NULL,
  FromDate datetime NULL,
  ToDate datetime NULL,
  Creator nvarchar(50) NULL,
  CreateTimestamp datetime NULL,
  Updater nvarchar(50) NULL,
  UpdateTimestamp datetime NULL
);

CREATE TABLE Consumption (
  ConsumptionId uniqueidentifier NOT NULL,
  MeasuringPointId uniqueidentifier NULL,
  InvoicePortalLogCons nvarchar(255) NULL,
  ImportTimestamp datetime NULL,
  DateStart datetime NULL,
  DateStop datetime NULL,
  ValueIn float NULL,
  ConsumedValueIn float NULL,
  UnitIn nvarchar(50) NULL,
  ValueOut float NULL,
  ConsumedValueOut float NULL,
  UnitOut nvarchar(50) NULL,
  Currency nvarchar(100) NULL,
  PriceId uniqueidentifier NULL,
  Invoice uniqueidentifier NULL,
  Creator nvarchar(50) NULL,
  CreateTimestamp datetime NULL,
  Updater nvarchar(50) NULL,
  UpdateTimestamp datetime NULL,
  IsActivated bit NULL,
  IsProduction bit NULL
);

CREATE TABLE ImportedConsumption (
  ImportedConsumptionID uniqueidentifier NOT NULL PRIMARY KEY,
  ImportPathAndName nvarchar(255) NULL,
  Creator nvarchar(50) NOT NULL,
  CreateTimestamp datetime NOT NULL,
  Updater nvarchar(50) NOT NULL,
  UpdateTimestamp datetime NOT NULL
);

-- ---------------------------------------------------------------------------------------
-- Rows

INSERT INTO tbl_SoftwareStatus (dbschemaversion, dbschemaversionminor) VALUES (1, 0);

INSERT INTO DBVersion (ID, Version, MinorVersion, MinorVersion2, UpdatedAt) VALUES
  ('eeeeeeee-eeee-eeee-0000-000000000001', 1, 0, NULL, '2020-01-01 00:00:00');

-- The generated profile "constant consumption" (DefaultGuids.LastgangMitKonstantemStromverbrauch):
-- daily curve 24 x 100/24 %, yearly curve 12 x 100/12 % (MakeProfile scales them to the yearly
-- demand entered on the page), no weekly curve, no holidays. Its other curves are NULL.
INSERT INTO GeneratedConsumptions (ID, Version, Name, CreatedBy, Gruppe, CreatedAt, UpdatedBy, UpdatedAt,
  Tagesverlauf, Jahresverlauf, IsUserDefined, HasDifferentTagesverlauf, HasDifferentWochenverlauf,
  HasDifferentJahresverlauf, HasUrlaubszeiten, Von, Von1, Von2, Bis, Bis1, Bis2,
  StrombedarfUrlaub, StrombedarfUrlaub1, StrombedarfUrlaub2) VALUES
  ('c55d3adb-8d65-4dd7-9ff6-c454267fb70e', 1, 'Lastgang mit konstantem Stromverbrauch', NULL, '',
   '2020-01-01 00:00:00', NULL, '2020-01-01 00:00:00',
   X'1F8B08000000000002035BBD0A04041C560F511A00561672A0C0000000',
   X'1F8B08000000000002035BBD0A04141C56D3880600B73541B560000000',
   0, 0, 0, 0, 0,
   '2020-01-01 00:00:00', '2020-01-01 00:00:00', '2020-01-01 00:00:00',
   '2020-01-01 00:00:00', '2020-01-01 00:00:00', '2020-01-01 00:00:00',
   100, 100, 100);

-- The single consumer "fridge" (DefaultGuids.Kuehlschrank) with placeholder values: a continuous
-- consumer (Typ 0) of 100 W, no standby, 876 kWh a year, switched on every day of the year
-- (Jahresschaltuhr: 365 x 1). Its weekly switch clocks and uses per hour are NULL.
INSERT INTO Einzelverbrauchers (ID, Version, Name, IsUserDefined, CreatedBy, CreatedAt, UpdatedBy, UpdatedAt,
  Jahresschaltuhr, Typ, Leistung, StandbyLeistung, Jahresstrombedarf, IsDauerverbraucher, schaltetAlle,
  StundenOrMinuten, WeitereEinschraenkungTyp1, NutzungsdauerOrStrombedarf, NutzungsdauerOrStrombedarfisActive,
  AlleTageGleich, Tag, WeitereEinschraenkungTyp3) VALUES
  ('4a264db6-e2f6-43c9-99db-8d519a6c4499', 1, 'Kuehlschrank (placeholder values)', 0, NULL,
   '2020-01-01 00:00:00', NULL, '2020-01-01 00:00:00',
   X'1F8B0800000000000203EDC5310D00000803B039C3BF1B242C78E06C9F266727B66DDBB6DF2EF9A517C5680B0000',
   0, 100.0, 0.0, 876.0, 1, 1,
   0, 0, 0.0, 0,
   1, 0, 0);
