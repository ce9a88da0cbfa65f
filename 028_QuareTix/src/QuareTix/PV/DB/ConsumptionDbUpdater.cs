/*
 * Merges rows from a SQL Server Compact source database into a destination database. DoUpdate
 * upgrades and opens the destination, opens a temp copy of the source, and checks that both
 * Consumption tables have the same column count. It then merges MeasuringPoint,
 * ImportedConsumption and Consumption, in that order. Each merge loads the destination's ids and
 * timestamps into a dictionary and streams the source rows. It skips rows whose destination
 * timestamp is not older, and replaces the rest by an optional delete plus an insert inside one
 * transaction per row.
 */
namespace QuareTix.PV.DB
{
  using System;
  using System.Collections.Generic;
  using System.Data.SqlServerCe;
  using System.IO;
  using System.Windows.Forms;
  using Dapper;
  using QuareTix.Common.Logger;
  using QuareTix.PV.Contracts;
  using QuareTix.PV.Contracts.Model;
  using BravoMex.PV.DB.Infrastructure;
  using BravoMex.Infrastructure.Resources.Properties;

  public class ConsumptionDbUpdater
  {
    /// <summary>
    /// Destination database file: it is upgraded, opened and receives every inserted row.
    /// </summary>
    private string destdbpath;

    /// <summary>
    /// Source database file: it is only read through a temp copy made in DoUpdate, never opened
    /// under this path.
    /// </summary>
    private string sourcedbpath;

    /// <summary>
    /// Caller-owned list shared by reference; it may be null, and every add goes through a null
    /// check.
    /// </summary>
    private List<string> errorList;

    /// <summary>
    /// Optional progress sink; each call site checks it for null before use.
    /// </summary>
    private IDBUpdateProgress iDBUpdateProgress;

    private IAlsavexLogger log;

    /// <summary>
    /// Only enumerated at the end of DoUpdate, after the source connection has been disposed.
    /// </summary>
    private readonly ConsumptionDbContext _context;

    /// <summary>
    /// Clearing the passed list here means that, after DoUpdate, it holds only messages from this
    /// updater's run.
    /// </summary>
    public ConsumptionDbUpdater(string sourceDbPath, string destDbPath, IDBUpdateProgress iDbUpdateProgress, List<string> errorList, ConsumptionDbContext context)
    {
      this.destdbpath = destDbPath;
      this.sourcedbpath = sourceDbPath;
      this.iDBUpdateProgress = iDbUpdateProgress;
      this.errorList = errorList;
      this.log = AlsavexLoggingConfiguration.GetLogger<ConsumptionDbUpdater>();
      if (null != errorList)
      {
        this.errorList.Clear();
      }

      this._context = context;
    }

    /// <summary>
    /// The order matters: the column check gates all merges, and MeasuringPoint rows go in before
    /// the Consumption rows.
    /// </summary>
    public void DoUpdate()
    {
      // A failed upgrade is only written to the console; the merge still goes ahead against the
      // destination as it stands.
      try { DbAdmin.UpgradeDb(destdbpath); }
      catch (Exception exception)
      {
        Console.WriteLine(exception);
      }

      // The connection string is a format string whose {0} receives the database path; the same
      // pattern opens the temp source below.
      using (SqlCeConnection sqlCeConnectionDestAll = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), this.destdbpath)))
      {
        try
        {
          // When opening fails, a SqlCeException is handed to SqlCeErrorReporter for logging, and
          // any exception is caught, so control moves on to the copy step.
          sqlCeConnectionDestAll.Open();
        }
        catch (Exception exc)
        {
          SqlCeException ceException = exc as SqlCeException;
          if (null != ceException)
          {
            SqlCeErrorReporter.ReportSqlCeError(ceException, this.log);
          }
        }

        // copy sourcedb to temp, otherwise it is not possible to open a sqlce-db when source and dest are the same.
        string tempSourceDbFile;
        try
        {
          var tempPath = Path.GetTempPath();
          var tempSourceDbName = Path.GetRandomFileName();
          // A random file name with a .temp extension in the user's temp folder, e.g.
          // "abcd1234.temp"; File.Copy with overwrite true replaces any file already there.
          tempSourceDbName = Path.ChangeExtension(tempSourceDbName, "temp");
          var tempDbPathName = Path.Combine(tempPath, tempSourceDbName);
          File.Copy(this.sourcedbpath, tempDbPathName, true);
          tempSourceDbFile = tempDbPathName;
        }
        catch (Exception e)
        {
          this.log.Error("Fehler beim Kopieren der Datenbank.", e);
          // The message tells the user the temp folder path; returning here leaves the destination
          // upgraded but unmerged.
          MessageBox.Show(string.Format(Resources.RS_UpdateVerbrauchsdatenbankGehtWegenVollemTempDirNicht, Path.GetTempPath()));
          return;
        }

        // This connection points at the temp copy, so all source reads come from the snapshot
        // taken above.
        using (SqlCeConnection sqlCeConnectionSourceAll = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), tempSourceDbFile)))
        {
          sqlCeConnectionSourceAll.Open();

          // comparison columns
          if (!this.CompareNrColumnsEqual(sqlCeConnectionDestAll, sqlCeConnectionSourceAll))
          {
            // A mismatch, or any failure inside the comparison, ends the run before any merge, so
            // the destination gets no rows from this run.
            errorList?.Add("Die Tabellen haben unterschiedliche Spalten.");
            return;
          }

          // Measuring points go first so that, by the time Consumption rows arrive, the
          // MeasuringPoint rows they carry ids of are already in the destination.
          this.MergeMeasuringPoint(sqlCeConnectionDestAll, sqlCeConnectionSourceAll);

          // Besides merging, this call creates any missing auxiliary tables in the destination
          // through PrepareSchemaDestDb.
          this.MergeImportedConsumption(sqlCeConnectionDestAll, sqlCeConnectionSourceAll);

          this.MergeConsumption(sqlCeConnectionDestAll, sqlCeConnectionSourceAll);
        }

        foreach (ImportedConsumption item in this._context.ImportedConsumptions)
        {
        }
      }
    }

    /// <summary>
    /// Compares only how many columns the Consumption table has in each database, not their names
    /// or types. Example: 21 and 21 give true, while 21 and 20 give false.
    /// </summary>
    private bool CompareNrColumnsEqual(SqlCeConnection destConnection, SqlCeConnection sourceConnection)
    {
      // If Consumption is absent, COUNT(*) yields 0, so both databases lacking the table compare
      // as equal, while only one lacking it compares as unequal.
      string sqlCmdColumns = @"SELECT COUNT(*) FROM information_schema.columns WHERE table_name = 'Consumption'";

      try
      {
        SqlCeCommand cmdDestColumns = new SqlCeCommand(sqlCmdColumns, destConnection);
        SqlCeCommand cmdSourceColumns = new SqlCeCommand(sqlCmdColumns, sourceConnection);
        int columnDestCount = 0;
        int columnSourceCount = 0;
        using (SqlCeDataReader readerDest = cmdDestColumns.ExecuteReader())
        {
          readerDest.Read();
          columnDestCount = readerDest.GetInt32(0);
          readerDest.Close();
        }

        using (SqlCeDataReader readerSource = cmdSourceColumns.ExecuteReader())
        {
          readerSource.Read();
          columnSourceCount = readerSource.GetInt32(0);
          readerSource.Close();
        }

        return columnDestCount.Equals(columnSourceCount);
      }
      catch (Exception exc)
      {
        this.log.Error(
          "Anzahl Spalten konnte nicht verglichen werden. Entweder exisitert die Spalte nicht, ist die Datenbankverbindung offen oder eine andere Exception.",
          exc);

        // Any exception counts as unequal, which makes DoUpdate add the column message and stop.
        return false;
      }
    }

    /// <summary>
    /// Upserts Consumption rows from the source into the destination, creating the destination
    /// table first when it is missing.
    /// </summary>
    private void MergeConsumption(SqlCeConnection connectionDestAll, SqlCeConnection connectionSourceAll)
    {
      // The created table has the same 21 columns that the source SELECT below lists, so the
      // generated INSERT matches it.
      if (!connectionDestAll.TableExists(@"Consumption"))
      {
        string sqlCmdCreateDestConsumption = @"
CREATE TABLE [dbo].[Consumption](
            [ConsumptionId] [uniqueidentifier] NOT NULL,
            [MeasuringPointId] [uniqueidentifier] NULL,
            [InvoicePortalLogCons] [nvarchar](255) NULL,
            [ImportTimestamp] [datetime] NULL,
            [DateStart] [datetime] NULL,
            [DateStop] [datetime] NULL,
            [ValueIn] [float] NULL,
            [ConsumedValueIn] [float] NULL,
            [UnitIn] [nvarchar](50) NULL,
            [ValueOut] [float] NULL,
            [ConsumedValueOut] [float] NULL,
            [UnitOut] [nvarchar](50) NULL,
            [Currency] [nvarchar](100) NULL,
            [PriceId] [uniqueidentifier] NULL,
            [Invoice] [uniqueidentifier] NULL,
            [Creator] [nvarchar](50) NULL,
            [CreateTimestamp] [datetime] NULL,
            [Updater] [nvarchar](50) NULL,
            [UpdateTimestamp] [datetime] NULL,
                    [IsActivated] [bit] NULL,
                    [IsProduction] bit NULL
)
";

        connectionDestAll.Execute(sqlCmdCreateDestConsumption);
      }

      string sqlCommandSourceConsCount = @"
SELECT ConsumptionId, ImportTimestamp, UpdateTimestamp
  FROM Consumption";

      // Despite the names, this query runs on the destination connection and collects the ids
      // already stored there.
      SqlCeCommand cmdDestCons = new SqlCeCommand(sqlCommandSourceConsCount, connectionDestAll);
      // Keyed by ConsumptionId; Dictionary.Add throws if the destination holds the same id twice.
      Dictionary<Guid, DbUpdateItem> sourceConsumptions = new Dictionary<Guid, DbUpdateItem>();
      using (SqlCeDataReader readerSource = cmdDestCons.ExecuteReader())
      {
        while (readerSource.Read())
        {
          Guid id = readerSource.GetGuid(0);
          string name = readerSource.GetString(1);
          DateTime updateTimestamp = readerSource.GetDateTime(2);
          sourceConsumptions.Add(
            id,
            new DbUpdateItem() { Id = id, Name = name, UpdatedAt = updateTimestamp });
        }

        readerSource.Close();
      }

      string sqlCommandSourceCons = @"
SELECT [ConsumptionId]
      ,[MeasuringPointId]
      ,[InvoicePortalLogCons]
      ,[ImportTimestamp]
      ,[DateStart]
      ,[DateStop]
      ,[ValueIn]
     ,[ConsumedValueIn]
      ,[UnitIn]
      ,[ValueOut]
  ,[ConsumedValueOut]
      ,[UnitOut]
      ,[Currency]
      ,[PriceId]
      ,[Invoice]
      ,[Creator]
      ,[CreateTimestamp]
      ,[Updater]
      ,[UpdateTimestamp]
            ,[IsActivated]
            ,[IsProduction]
  FROM Consumption";

      var cmdSourceCons = new SqlCeCommand(sqlCommandSourceCons, connectionSourceAll);
      using (SqlCeDataReader sourceReader = cmdSourceCons.ExecuteReader())
      {
        // Read once before the loop, because the column names are the same for every row.
        List<string> allFieldsInDb = this.GetFieldNamesOfReader(sourceReader);

        while (sourceReader.Read())
        {
          // wenn bisher nicht vorhanden oder die SourceDb neuer ist, dann Record upserten
          int idOrdinal = sourceReader.GetOrdinal("ConsumptionId");
          Guid id = sourceReader.GetGuid(idOrdinal);
          int importTimestampOrdinal = sourceReader.GetOrdinal("ImportTimestamp");
          DateTime importTimstamp = sourceReader.GetDateTime(importTimestampOrdinal);

          int invoicePortalLogConsOrdinal = sourceReader.GetOrdinal("InvoicePortalLogCons");
          sourceReader.GetString(invoicePortalLogConsOrdinal);
          // The destination's third column from the query above is compared with the source's
          // ImportTimestamp. Example: stored 10:00 and source 09:00 means skip, while source 11:00
          // means replace; an id not in the destination is always inserted.
          if (sourceConsumptions.ContainsKey(id) && sourceConsumptions[id].UpdatedAt >= importTimstamp)
          {
            continue;
          }

          // Replacing is done as delete then insert in one transaction, so a failed insert
          // leaves the row in place.
          var transaction = connectionDestAll.BeginTransaction();
          // The delete runs only for ids already in the destination; new ids go straight to the
          // insert.
          if (sourceConsumptions.ContainsKey(id))
          {
            string sqlCommandDeleteDestRecord = $"DELETE FROM [Consumption] WHERE ConsumptionId = CAST ( '{id}' AS uniqueidentifier)";
            new SqlCeCommand(sqlCommandDeleteDestRecord, connectionDestAll, transaction).ExecuteNonQuery();
          }

          this.iDBUpdateProgress?.AddUpdateInfos(new List<string>());

          // With columns A and B this builds "INSERT INTO [Consumption] (A,B) VALUES ({0})", and
          // the Format below turns that into "VALUES (@A,@B)"; the doubled braces keep {0} literal
          // in the interpolated string.
          string allFieldsInDbString = string.Join(",", allFieldsInDb.ToArray());
          string sqlCommandInsertDestConsumption =
            $"INSERT INTO [Consumption] ({allFieldsInDbString}) VALUES ({{0}})";

          // The {0} slot takes the @ parameters that are added below, one per column.
          var cmdDestInsertCons =
            new SqlCeCommand(string.Format(sqlCommandInsertDestConsumption, "@" + string.Join(",@", allFieldsInDb)), connectionDestAll, transaction);

          // iterate over all fields in Consumption Table
          for (int sourceFieldCounter = 0; sourceFieldCounter < sourceReader.FieldCount; sourceFieldCounter++)
          {
            // Each source column binds to the parameter with its own name, in reader order; null
            // columns come through as DBNull.Value.
            cmdDestInsertCons.Parameters.Add(
              new SqlCeParameter(
                string.Format("@{0}", sourceReader.GetName(sourceFieldCounter)),
                sourceReader.GetValue(sourceFieldCounter)));
          }

          string test = cmdDestInsertCons.CommandText;

          cmdDestInsertCons.ExecuteNonQuery();
          // Each row commits on its own, so rows merged before a later failure stay in the
          // destination.
          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// Same as GetFieldNamesOfReader, but each name is wrapped in brackets, e.g. "[UnitIn]".
    /// </summary>
    private List<string> GetFieldNamesOfReaderBracket(SqlCeDataReader sourceReader)
    {
      List<string> allFields = new List<string>();

      for (int index = 0; index < sourceReader.FieldCount; index++)
      {
        allFields.Add("[" + sourceReader.GetName(index) + "]");
      }

      return allFields;
    }

    /// <summary>
    /// Returns the reader's column names in ordinal order, unbracketed, e.g. "ConsumptionId",
    /// "MeasuringPointId".
    /// </summary>
    private List<string> GetFieldNamesOfReader(SqlCeDataReader sourceReaderConsumption)
    {
      List<string> allFieldsInConsumption = new List<string>();

      // iterate over all fields in Consumption Table
      for (int index = 0; index < sourceReaderConsumption.FieldCount; index++)
      {
        allFieldsInConsumption.Add(sourceReaderConsumption.GetName(index));
      }

      return allFieldsInConsumption;
    }

    /// <summary>
    /// Creates LogCons, RenumerationReduction, ImportedConsumption, ConsumptionOtherInfoAreas,
    /// Producer and PriceElement in the destination, each only when the destination lacks it.
    /// </summary>
    private void PrepareSchemaDestDb(SqlCeConnection sqlCeConnectionDest, SqlCeConnection sqlCeConnectionSource)
    {
      // The command below runs on the destination connection, so the list holds the destination's
      // tables.
      string sqlCmdTableNames = string.Format(@"
SELECT TABLE_NAME FROM information_schema.tables");

      SqlCeCommand cmdTableNames = new SqlCeCommand()
      {
        Connection = sqlCeConnectionDest,
        CommandText = sqlCmdTableNames
      };

      SqlCeDataReader readerTableNames = cmdTableNames.ExecuteReader();
      // The table names are the rows of the result, bare, as the checks below look for them.
      List<string> sourceTablesList = new List<string>();
      while (readerTableNames.Read()) sourceTablesList.Add(readerTableNames.GetString(0));
      readerTableNames.Close();

      // LogCons vorhanden ?
      if (!sourceTablesList.Contains(@"LogCons"))
      {
        // Unlike the other tables created here, LogCons gets a clustered primary key on LogConsID.
        string sqlCreateLogCons = @"
CREATE TABLE [dbo].[LogCons](
  [LogConsID] [uniqueidentifier] NOT NULL,
  [ConsumptionId] [uniqueidentifier] NULL,
  [InvoicePortalLogCons] [nvarchar](255) NULL,
  [ImportTimestamp] [datetime] NULL,
  [EndImportTimestamp] [datetime] NULL,
  [StatusEndImport] [nvarchar](50) NULL,
  [ErrorMessage] [nvarchar](500) NULL,
  [Source] [nvarchar](50) NULL,
  [Creator] [nvarchar](50) NULL,
[CreateTimestamp] [datetime] NULL,
[Updater] [nvarchar](50) NULL,
[UpdateTimestamp] [datetime] NULL,
 CONSTRAINT [PK__WechVerb__323E3FF902FA6F5D] PRIMARY KEY CLUSTERED
(
  [LogConsID] ASC
)WITH (PAD_INDEX  = OFF,
STATISTICS_NORECOMPUTE  = OFF,
IGNORE_DUP_KEY = OFF,
ALLOW_PAGE_LOCKS  = ON,
ALLOW_ROW_LOCKS  = ON)
)";
        Dapper.SqlMapper.Execute(sqlCeConnectionDest, sqlCreateLogCons);
      }

      // List.Contains compares exactly, case included, so a table stored under a differently cased
      // name is not found.
      if (!sourceTablesList.Contains(@"RenumerationReduction"))
      {
        Dapper.SqlMapper.Execute(
          sqlCeConnectionDest,
          @"Create table RenumerationReduction (RenumerationReductionID [uniqueidentifier] NOT NULL
,  ConsumptionId [uniqueidentifier] Default Null
,  Text [nvarchar](255) Default Null
,  Type [nvarchar](255) Default Null
,  Size [real] Default Null
,  Unit [nvarchar](255) Default Null
,  Include  [Bit] Default Null
,Creator [nvarchar](50) Not Null
,CreateTimestamp [datetime] Not Null
,Updater [nvarchar](50) NOT NULL
,UpdateTimestamp [datetime] Not Null)");
      }

      if (!sourceTablesList.Contains(@"ImportedConsumption"))
      {
        Dapper.SqlMapper.Execute(
          sqlCeConnectionDest,
          @"Create table ImportedConsumption (ImportedConsumptionID [uniqueidentifier] NOT NULL,
 ImportPathAndName [nvarchar](255) Default Null,
Creator [nvarchar](50) Not Null,
CreateTimestamp [datetime] Not Null,
Updater [nvarchar](50) Not Null,
UpdateTimestamp [datetime] Not Null)");
      }

      if (!sourceTablesList.Contains(@"ConsumptionOtherInfoAreas"))
      {
        Dapper.SqlMapper.Execute(
          sqlCeConnectionDest,
          @"Create table ConsumptionOtherInfoAreas (ConsumptionOtherInfoAreasID [uniqueidentifier] NOT NULL,
  ConsumptionId [uniqueidentifier] Default Null
, ArtAusgewiesenerBereich [nvarchar](255) COLLATE Latin1_General_CI_AI Default Null
,AnzahlKodiertTeilzeitFahrAngeboteInStunden [float] Default Null
,AngebotStundenBereitsUmfasst [Bit] Default Null
, Anteil [real] Default Null
, AusgewiesenerBereichAltStr [nvarchar](255) COLLATE Latin1_General_CI_AI Default Null
, Creator [nvarchar](50) Not Null
,CreateTimestamp [datetime] Not Null
, Updater [nvarchar](50) Not Null
, UpdateTimestamp [datetime] Not Null)");
      }

      if (!sourceTablesList.Contains(@"Producer"))
      {
        Dapper.SqlMapper.Execute(
          sqlCeConnectionDest,
          @"  Create table Producer (  ProducerID [uniqueidentifier] NOT NULL,
  ConsumptionId [uniqueidentifier] Default Null,
  SerialNrOfItem [nvarchar](255) Default Null,
  ConnectionPoint [bit] Default Null,
  Creator [nvarchar](50) Not Null,
  CreateTimestamp [datetime] Not Null,
  Updater [nvarchar](50) Not Null,
  UpdateTimestamp [datetime] Not Null)");
      }

      if (!sourceTablesList.Contains(@"PriceElement"))
      {
        Dapper.SqlMapper.Execute(
          sqlCeConnectionDest,
          @"Create table PriceElement (  PriceElementID [uniqueidentifier] NOT NULL,
  ConsumptionId [uniqueidentifier] Default Null,
  PriceType [nvarchar](50) Default Null,
  Price [real] Default Null,
  Currency [nvarchar](50) Default Null,
  Unit [nvarchar](50) Default Null,
  ConsumptionOrProduction [Bit] Default Null,
  PriceElementName [nvarchar](100) Default Null,
  Creator [nvarchar](50) Not Null,
  CreateTimestamp [datetime] Not Null,
  Updater [nvarchar](50) Not Null,
  UpdateTimestamp datetime Not Null)")
;
      }
    }

    /// <summary>
    /// Upserts ImportedConsumption rows with the same skip, delete and insert pattern as the other
    /// merges, keyed by ImportedConsumptionID and compared by UpdateTimestamp.
    /// </summary>
    private void MergeImportedConsumption(
      SqlCeConnection connectionDestAll,
      SqlCeConnection connectionSourceAll)
    {
      // check dest and merge
      if (!connectionDestAll.TableExists(@"ImportedConsumption"))
      {
        string sqlCmdCreateDestConsumption = @"
CREATE TABLE [dbo].[ImportedConsumption](
[ImportedConsumptionID] [uniqueidentifier] NOT NULL,
[ImportPathAndName] [nvarchar](255) NULL,
[Creator] [nvarchar](50) NOT NULL,
[CreateTimestamp] [datetime] NOT NULL,
[Updater] [nvarchar](50) NOT NULL,
[UpdateTimestamp] [datetime] NOT NULL,
 CONSTRAINT [PK__Imported__FE3C4F3804E4BC85] PRIMARY KEY CLUSTERED
(
[ImportedConsumptionID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_PAGE_LOCKS  = ON, ALLOW_ROW_LOCKS  = ON))";

        connectionDestAll.Execute(sqlCmdCreateDestConsumption);
      }

      // Because ImportedConsumption is created just above when missing, the ImportedConsumption
      // branch in PrepareSchemaDestDb finds the table already present.
      this.PrepareSchemaDestDb(connectionDestAll, connectionSourceAll);

      // The loop below reads the id, the name and the update time.
      string sqlCommandSelectTransferTableCount =
        @"SELECT ImportedConsumptionId, ImportPathAndName, UpdateTimestamp FROM ImportedConsumption";

      SqlCeCommand cmdDestTransferTableCount = new SqlCeCommand(sqlCommandSelectTransferTableCount, connectionDestAll);
      // Holds the destination's rows by id; a duplicate id there makes Add throw.
      Dictionary<Guid, DbUpdateItem> dest = new Dictionary<Guid, DbUpdateItem>();
      using (SqlCeDataReader readerSource = cmdDestTransferTableCount.ExecuteReader())
      {
        while (readerSource.Read())
        {
          Guid id = readerSource.GetGuid(0);
          string name = readerSource.GetString(1);
          DateTime updateTimestamp = readerSource.GetDateTime(2);
          dest.Add(
            id,
            new DbUpdateItem() { Id = id, Name = name, UpdatedAt = updateTimestamp });
        }

        readerSource.Close();
      }

      string sqlCommandSelectTransferTable = @"SELECT * FROM ImportedConsumption";
      // The variable is reused, but this command reads all source rows from the temp copy.
      cmdDestTransferTableCount = new SqlCeCommand(sqlCommandSelectTransferTable, connectionSourceAll);
      using (SqlCeDataReader sourceReaderConsumption =
               new SqlCeCommand(sqlCommandSelectTransferTable, connectionDestAll).ExecuteReader())
      {
        using (SqlCeDataReader sourceReader = cmdDestTransferTableCount.ExecuteReader())
        {
          // The column list comes from the destination table's SELECT *, while values come from
          // the source reader, bound by parameter name.
          List<string> allFieldsInDb = this.GetFieldNamesOfReader(sourceReaderConsumption);

          while (sourceReader.Read())
          {
            // upsert reocrd, if not already there
            int consumptionIdOrdinal = sourceReader.GetOrdinal("ImportedConsumptionID");
            Guid id = sourceReader.GetGuid(consumptionIdOrdinal);

            int updateTimestampOrdinal = sourceReader.GetOrdinal("UpdateTimestamp");
            DateTime updateTimestamp = sourceReader.GetDateTime(updateTimestampOrdinal);

            int pathOrdinal = sourceReader.GetOrdinal("ImportPathAndName");
            string path = sourceReader.GetString(pathOrdinal);

            // Example: stored 08:00 against source 08:00 is skipped, because an equal timestamp
            // counts as not newer.
            if (dest.ContainsKey(id) && dest[id].UpdatedAt >= updateTimestamp)
            {
              continue;
            }

            var transaction = connectionDestAll.BeginTransaction();
            if (dest.ContainsKey(id))
            {
              string sqlCommandDeleteDestRecord = $"DELETE FROM [ImportedConsumption] WHERE ImportedConsumptionId = CAST ( '{id}' AS uniqueidentifier)";
              new SqlCeCommand(sqlCommandDeleteDestRecord, connectionDestAll, transaction).ExecuteNonQuery();
            }

            if (null != this.iDBUpdateProgress)
            {
              this.iDBUpdateProgress.AddUpdateInfos(new List<string>());
            }

            string allFieldsInDbString = string.Join(",", allFieldsInDb.ToArray());
            string sqlCommandInsertDestConsumption =
              $"INSERT INTO [ImportedConsumption] ({allFieldsInDbString}) VALUES ({{0}})";

            var cmdDestInsertTransferTable =
              new SqlCeCommand(string.Format(sqlCommandInsertDestConsumption, "@" + string.Join(",@", allFieldsInDb)), connectionDestAll, transaction);

            // ITerate über alle Felder der Tabelle ImportedConsumption
            string name;
            for (int index = 0; index < sourceReader.FieldCount; index++)
            {
              name = string.Format("@{0}", sourceReader.GetName(index));
              // Parameter names come from the source column names, so they must match the
              // destination column names used in the INSERT text.
              cmdDestInsertTransferTable.Parameters.Add(new SqlCeParameter(name, sourceReader.GetValue(index)));
            }

            string test = cmdDestInsertTransferTable.CommandText;

            cmdDestInsertTransferTable.ExecuteNonQuery();
            transaction.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Upserts MeasuringPoint rows keyed by MeasuringPointId and compared by UpdateTimestamp;
    /// unlike the other merges, it neither checks for nor creates the table.
    /// </summary>
    private void MergeMeasuringPoint(SqlCeConnection connectionDestAll, SqlCeConnection connectionSourceAll)
    {
      string sqlCommandSourceConsCount = @"
SELECT MeasuringPointId, Name, UpdateTimestamp
  FROM MeasuringPoint";

      // Runs on the destination, collecting the stored id, name and update time for each measuring
      // point.
      SqlCeCommand cmdDestTransferTableCount = new SqlCeCommand(sqlCommandSourceConsCount, connectionDestAll);
      Dictionary<Guid, DbUpdateItem> sourceMeasuringPoints = new Dictionary<Guid, DbUpdateItem>();
      using (SqlCeDataReader readerSource = cmdDestTransferTableCount.ExecuteReader())
      {
        while (readerSource.Read())
        {
          Guid id = readerSource.GetGuid(0);
          // Column 1 is the name, column 2 the update time.
          string name = readerSource.GetString(1);
          DateTime updateTimestamp = readerSource.GetDateTime(2);
          sourceMeasuringPoints.Add(
            id,
            new DbUpdateItem() { Id = id, Name = name, UpdatedAt = updateTimestamp });
        }

        readerSource.Close();
      }

      string sqlCommandSourceCons = @"
SELECT [MeasuringPointId]
  ,[Name]
  ,[InvoicePortal]
  ,[Selfconsumption]
  ,[ImportFunction]
  ,[ImportPath]
      ,[ImportedInterval]
  ,[CheckMode]
  ,[ReCalcBasic]
  ,[InvoiceAddress]
  ,[FixingDate]
  ,[LastImportAttempt]
  ,[LastFromDate]
  ,[LastToDate]
  ,[LastSuccessfulImportAttempt]
  ,[LastStatus]
  ,[LastErrorMessage]
  ,[FromDate]
  ,[ToDate]
  ,[Creator]
  ,[CreateTimestamp]
  ,[Updater]
  ,[UpdateTimestamp]
FROM MeasuringPoint";

      var cmdSourceMeasuringPoints = new SqlCeCommand(sqlCommandSourceCons, connectionSourceAll);
      using (SqlCeDataReader sourceReader = cmdSourceMeasuringPoints.ExecuteReader())
      {
        List<string> allFieldsInDb = this.GetFieldNamesOfReader(sourceReader);

        while (sourceReader.Read())
        {
          int consumptionIdOrdinal = sourceReader.GetOrdinal("MeasuringPointId");
          Guid id = sourceReader.GetGuid(consumptionIdOrdinal);

          int updateTimestampOrdinal = sourceReader.GetOrdinal("UpdateTimestamp");
          DateTime updateTimestamp = sourceReader.GetDateTime(updateTimestampOrdinal);

          int nameOrdinal = sourceReader.GetOrdinal("Name");
          string name = sourceReader.GetString(nameOrdinal);

          // Example: stored UpdateTimestamp 12:00 and source 12:30 means the stored row is deleted
          // and the source row inserted within one transaction.
          if (sourceMeasuringPoints.ContainsKey(id) && sourceMeasuringPoints[id].UpdatedAt >= updateTimestamp)
          {
            continue;
          }

          var transaction = connectionDestAll.BeginTransaction();
          if (sourceMeasuringPoints.ContainsKey(id))
          {
            string sqlCommandDeleteDestRecord = $"DELETE FROM [MeasuringPoint] WHERE MeasuringPointId = CAST ( '{id}' AS uniqueidentifier)";
            new SqlCeCommand(sqlCommandDeleteDestRecord, connectionDestAll, transaction).ExecuteNonQuery();
          }

          if (null != this.iDBUpdateProgress)
          {
            this.iDBUpdateProgress.AddUpdateInfos(new List<string>());
          }

          string allFieldsInDbString = string.Join(",", allFieldsInDb.ToArray());
          string sqlCommandInsertDestConsumption =
            $"INSERT INTO [MeasuringPoint] ({allFieldsInDbString}) VALUES ({{0}})";

          var cmdDestInsertMeasuringPoints =
            new SqlCeCommand(string.Format(sqlCommandInsertDestConsumption, "@" + string.Join(",@", allFieldsInDb)), connectionDestAll, transaction);

          // ITerate über alle Felder der Table MeasuringPoint
          string nameParamDb;
          for (int index = 0; index < sourceReader.FieldCount; index++)
          {
            nameParamDb = string.Format("@{0}", sourceReader.GetName(index));
            cmdDestInsertMeasuringPoints.Parameters.Add(
              new SqlCeParameter(nameParamDb, sourceReader.GetValue(index)));
          }

          string test = cmdDestInsertMeasuringPoints.CommandText;

          try
          {
            cmdDestInsertMeasuringPoints.ExecuteNonQuery();
          }
          catch (SqlCeException ex)
          {
            // A key or unique-index violation is recognised only by this English message text and
            // is ignored, so the loop continues; any other SqlCeException is rethrown.
            if (!ex.Message.Contains("A primary key constraint or unique index constraint on the table is being violated"))
            {
              throw;
            }
          }
          // Commits even after an ignored key violation, keeping whatever the delete above did.
          transaction.Commit();
        }
      }
    }
  }
}
