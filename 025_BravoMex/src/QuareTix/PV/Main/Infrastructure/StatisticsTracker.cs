/*
 * Reports how the application is used: page views, exception messages and a summary of the open
 * photovoltaic project go to a Piwik tracking server, and each project summary also becomes one
 * row in a SQL Server table. The public Track* methods check UsageStatistics.IsActive and hand the
 * work to Task.Run, so the caller isn't blocked. The inner methods lazily create one static
 * tracker that all instances share. For a project summary, TrackProjectInfoInner sends impressions
 * and events, scans the 3D scene file when the project is 3D, cuts a token out of one tracking
 * response URL and passes it with the model to PushTestDataToAzureSQLInner, which builds a
 * parameterised INSERT. ClearTestTable and GetNrOfTestEntries work directly on the same
 * TestStatistics table.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using QuareTix.PV.Main.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using Environment = System.Environment;

#endregion

namespace QuareTix.PV.Main.Infrastructure
{
    /// <summary>
    /// Holds no per-instance state: every instance shares the static tracker, and the SQL methods
    /// open and close their own connection on each call.
    /// </summary>
    public class StatisticsTracker
    {
        #region Variablen/Objekte

        /// <summary>
        /// Static and created on first use by TrackViewInner or TrackProjectInfoInner, so every
        /// instance and every background task reports through the same tracker object and its
        /// custom parameters.
        /// </summary>
        private static Piwik.Tracker.PiwikTracker Tracker;

        #endregion

        #region Methoden

        /// <summary>
        /// Sets the tracker's base URL and its OSType, Build and screen-resolution parameters once.
        /// Later calls change only single parameters on this shared object.
        /// </summary>
        private void InitializePiwikTracker()
        {
            Tracker = new Piwik.Tracker.PiwikTracker(5, BravoMex.PV.Main.ServerHost.Redirect("https://tracking.example/piwik.php"));

            // The tracked URL is the statistics base string followed by the program name, version
            // and release text, so reports can be split by build.
            Tracker.SetUrl(Resources.BaseStringStatistics + ProgramManagement.AppInfo.ProgrammNameVersionRelease);

            // Only the bitness of the operating system is sent, as one of two fixed texts.
            Tracker.SetCustomTrackingParameter("OSType",
                Environment.Is64BitOperatingSystem ? "Windows x64" : "Windows x86");
            Tracker.SetCustomTrackingParameter("Build", ProgramManagement.AppInfo.ProgrammNameVersionRelease);

            // Only the primary screen is measured, so on a machine with several monitors the
            // reported resolution is that of the main one.
            Tracker.SetResolution(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width,
                System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
        }

        /// <summary>
        /// Queues a page view without waiting for it. The surrounding try only catches failures in
        /// reading the setting or scheduling the task; an exception thrown inside the task stays in
        /// that task and never reaches this catch.
        /// </summary>
        public void TrackView(string pageName)
        {
            try
            {
                if (ProgramManagement.Ini.UsageStatistics.IsActive)
                {
                    // The lambda captures pageName, so the value at call time is the one sent,
                    // however late the task runs.
                    Task.Run(() => { TrackViewInner(pageName); });
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Runs on a pool thread. It is shared by TrackView, TrackProjectInfo and TrackException.
        /// </summary>
        private void TrackViewInner(string pageName)
        {
            // Checks the setting again, because it may have been switched off between queuing the
            // task and running it. A view queued just before that is then dropped.
            if (!ProgramManagement.Ini.UsageStatistics.IsActive) return;

            // Lazy creation: the first inner call of any kind builds the tracker, and later calls
            // reuse it.
            if (Tracker == null) InitializePiwikTracker();

            var response = Tracker.DoTrackPageView(pageName);
            // Takes the first query parameter after "?rec=1&" in the URL that was sent: for
            // "...piwik.php?rec=1&a=x&b=y" the result is "a=x". If the marker is absent, indexing
            // [1] throws, and that exception stays inside the task.
            var t = response.RequestedUrl.Split(new[] { "?rec=1&" }, StringSplitOptions.None)[1].Split('&')[0];
        }


        /// <summary>
        /// Starts two independent tasks that share the static tracker. Nothing orders them, so the
        /// page view may be sent before, during or after the project details.
        /// </summary>
        public void TrackProjectInfo(ProjectModel model)
        {
            try
            {
                if (ProgramManagement.Ini.UsageStatistics.IsActive)
                {
                    // Everything in TrackProjectInfoInner, the SQL insert included, runs only on
                    // this branch.
                    Task.Run(() => { TrackProjectInfoInner(model); });

                    Task.Run(() => { TrackViewInner("Projektzusammenfassung"); });
                }
                else
                {
                    // When statistics are disabled, TrackViewInner drops this page view, and no
                    // project details or SQL row are sent.
                    Task.Run(() => { TrackViewInner("Projektunzusammenfassung"); });
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Sends the exception as a page view. It does nothing when statistics are switched off.
        /// </summary>
        public void TrackException(Exception e)
        {
            try
            {
                if (ProgramManagement.Ini.UsageStatistics.IsActive)
                {
                    // The message text becomes the page name, so each distinct message shows up as
                    // its own page in the report.
                    Task.Run(() => { TrackViewInner(e.Message); });
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Has no IsActive check of its own and relies on TrackProjectInfo having checked it. It
        /// needs a model with at least one module area and one used inverter, because index [0] is
        /// read on both lists without a guard.
        /// </summary>
        private void TrackProjectInfoInner(ProjectModel model)
        {
            if (Tracker == null) InitializePiwikTracker();

            // Starts with every flag false. For 2D projects it stays that way, so the SQL row gets
            // false in all 3D columns, FileExists included.
            var infosOf3D = new FeaturesOf3D();

            // Sets Build again on the shared tracker before these impressions are sent.
            Tracker.SetCustomTrackingParameter("Build", ProgramManagement.AppInfo.ProgrammNameVersionRelease);
            Tracker.DoTrackContentImpression("CurrentCultureInfo", Thread.CurrentThread.CurrentCulture.ToString());
            Tracker.DoTrackContentImpression("Build", ProgramManagement.AppInfo.ProgrammNameVersionRelease);
            Tracker.DoTrackContentImpression("Sprache", ProgramManagement.Ini.LanguageTag);
            Tracker.DoTrackContentImpression("Systemtyp",
                model.SystemTypeInfo.Data.CurrentSystemType.Id.ToString());
            Tracker.DoTrackContentImpression("Systemtyp3D", model.SystemTypeInfo.Has3D ? "3D" : "2D");
            // Only this response is kept. Its RequestedUrl supplies the token that becomes the SQL
            // UserID, so moving the assignment to another call changes what is stored.
            var response = Tracker.DoTrackContentImpression("Land", model.MeteoModel.Data.ClimateLocationModel.Data.Country);
            Tracker.DoTrackContentImpression("Station", model.MeteoModel.Data.ClimateLocationModel.Data.Name);
            // A module without a company is reported as "none" instead of failing on a null
            // Company.
            Tracker.DoTrackContentImpression("PVModul,Hersteller",
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Company == null
                    ? "none"
                    : model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Company.Name);
            Tracker.DoTrackContentImpression("PVModul,ModelName",
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Name);
            // Appending "" turns the count into a string, because impressions take text.
            Tracker.DoTrackContentImpression("PVGeneratoren", model.PvGeneratorModel.Data.ModuleAreaList.Count + "");
            Tracker.DoTrackContentImpression("Wechselrichter,Hersteller",
                model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter.Company.Name);
            Tracker.DoTrackContentImpression("Wechselrichter",
                model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter.Name);

            // The value is the total of UsedModulAnzahl over every module area, sent as text.
            Tracker.DoTrackEvent("PV-Statistik", "WRAnzahlMax",
                "MaxNrOfWrRows",
                model.PvGeneratorModel.Data.ModuleAreaList.Sum(x => x.UsedModulAnzahl) + "");
            var Generatorleistung = model.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;
            Tracker.DoTrackEvent("PV-Statistik", "WatchList", "Generatorleistung",
                Generatorleistung.ToString(CultureInfo.InvariantCulture) + "");
            // Adds up AC_PowerRating / 1000 times Quantity for each inverter row: rows of 10000 x
            // 2 and 5000 x 1 give 10 * 2 + 5 * 1 = 25.
            var wrLeistung = model.AllInverterModel.UsedInverters.Sum(x =>
                x.Data.Inverter.Data.DbInverter.AC_PowerRating / 1000 * x.Data.Quantity);
            Tracker.DoTrackEvent("PV-Statistik", "WatchList", "WechselrichterLeistung",
                wrLeistung.ToString(CultureInfo.InvariantCulture) + "");
            // Generator power as a percentage of inverter power, rounded to two places. 30 against
            // 25 gives 120. With no inverter power the result is 0, so nothing is divided by zero.
            var roundedResult = wrLeistung > 0
                ? Math.Round((Generatorleistung / wrLeistung) * 100, 2)
                : 0;
            Tracker.DoTrackEvent("PV-Statistik", "WatchList", "WREQClippingProz",
                roundedResult.ToString(CultureInfo.InvariantCulture) + "");

            // 2D projects describe the mounting from the first module area's settings. 3D projects
            // take their features from the scene file instead.
            if (!model.SystemTypeInfo.Has3D)
            {
                // Together the three flags below split the four combinations of HasPhotoplan and
                // IsRoof.
                var dachintegriertWithoutGrafik = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.HasPhotoplan &&
                                                  !model.PvGeneratorModel.Data.ModuleAreaList[0].IsRoof;
                var dachintegriert = !model.PvGeneratorModel.Data.ModuleAreaList[0].Data.HasPhotoplan &&
                                     model.PvGeneratorModel.Data.ModuleAreaList[0].IsRoof;
                var dachintegriertWithGrafik = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.HasPhotoplan &&
                                               model.PvGeneratorModel.Data.ModuleAreaList[0].IsRoof;

                // Photoplan without roof gives DachDarst, roof without photoplan gives DachParam,
                // both give DachGrafik, and neither gives Freiland.
                Tracker.DoTrackContentImpression("Einbausituation",
                    dachintegriertWithoutGrafik ? "DachDarst" :
                    dachintegriert ? "DachParam" :
                    dachintegriertWithGrafik ? "DachGrafik" : "Freiland");

                // The raw KindOfTracking number is sent here. The SQL row stores the text from
                // TrackingDependingOnSitz instead.
                Tracker.DoTrackContentImpression("Tracking",
                    model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvTrackingModel.Data.KindOfTracking.Value + "");
            }
            else
            {
                // Replaces the all-false default with the flags found in the scene file. If the
                // file can't be read, all flags stay false.
                infosOf3D = FileSearchfor3DElementInFile();

                if (infosOf3D.MapImport)
                {
                    Tracker.DoTrackContentImpression("CurrentCultureInfo", "MapImport");
                }

                // Horizon and K2System are detected by the scan but not sent as impressions. They
                // only reach the SQL row.
                if (infosOf3D.Extruded3DObject)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "Extruded3DObject");
                }

                if (infosOf3D.MeshImport)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "MeshImport");
                }

                if (infosOf3D.RooftopSystem)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "RooftopSystem");
                }

                if (infosOf3D.MountedSystem)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "MountedSystem");
                }

                if (infosOf3D.OpenSpaceSystem)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "OpenSpaceSystem");
                }

                if (infosOf3D.CablePlan)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "CablePlan");
                }

                if (infosOf3D.TexturesManually)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "TexturesManually");
                }

                if (infosOf3D.CustomTextures)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "CustomTextures");
                }

                if (infosOf3D.StringSorting)
                {
                    Tracker.DoTrackContentImpression("Visu3D", "StringSorting");
                }
            }

            // The yearly consumption value is sent only for projects that include consumption.
            if (model.SystemTypeInfo.HasConsumption)
            {
                Tracker.DoTrackEvent("PV-Statistik", "WatchList", "VerbrauchMax",
                    model.ConsumptionModel.Verbrauch.JahreswertkWh + "");
            }

            if (model.SystemTypeInfo.HasBatterySystem)
            {
                // Expects ListOfBatterySystems to have at least one entry whenever
                // HasBatterySystem is set. With an empty list, FirstOrDefault returns null, the
                // property access throws inside the task, and the SQL row is never written.
                Tracker.DoTrackContentImpression("BatteriesystemManName",
                    model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.Company.Name);
                Tracker.DoTrackContentImpression("BatteriesystemName",
                    model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.Name);
                // NominalPower divided by 1000, so 5000 is reported as 5.
                Tracker.DoTrackEvent("PV-Statistik", "WatchList", "BatteriesystemLeistungMaxkW",
                    model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.NominalPower / 1000 +
                    "");
                // The calculator turns the first battery system into its energy content in kWh for
                // the event below.
                var batsystemCalculator = new BatterySystemCalculator();

                Tracker.DoTrackEvent("PV-Statistik", "WatchList", "BatteriesystemEnergiekWh",
                    batsystemCalculator.CalculateBatteryEnergyInKwh(model.BatterySystemModel.ListOfBatterySystems
                        .FirstOrDefault().BatterySystem) + "");
            }

            // Sent for every project type, whether or not a battery, consumption or 3D is present.
            Tracker.DoTrackContentImpression("EinspeiseVerlust?",
                model.AcGridModel.Data.IsGesamtverlust ? "Gesamt" : "Teil");

            Tracker.DoTrackContentImpression("EinspeisungsArt",
                model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept.ToString());
            Tracker.DoTrackContentImpression("PVGrafik", "Wird automatisch angelegt");


            // Same extraction as in TrackViewInner, applied to the "Land" response: for
            // "...?rec=1&a=x&b=y" the token is "a=x". It is passed on as the userId.
            var h = response.RequestedUrl.Split(new[] { "?rec=1&" }, StringSplitOptions.None)[1].Split('&')[0];

            // Reached only if every call above succeeded. Any exception earlier in this method
            // ends the task before the row is written.
            PushTestDataToAzureSQL(h, model, infosOf3D);
        }

        /// <summary>
        /// Reads MainviewData.epv in the 3D directory and sets a flag for each keyword found
        /// anywhere in a line, ignoring case.
        /// </summary>
        private FeaturesOf3D FileSearchfor3DElementInFile()
        {
            var features3D = new FeaturesOf3D();

            // A missing or unreadable file is caught, and the result then has FileExists and every
            // other flag false.
            try
            {
                var lines = File.ReadAllLines(Path.Combine(ProgramManagement.Paths.Visu3dDirPath, "MainviewData.epv"));
                // Set only after the read succeeds, so FileExists is true exactly when the file
                // could be read.
                features3D.FileExists = true;
                for (var i = 0; i < lines.Length; i++)
                {
                    // The else-if chain means a line sets at most one of the first ten flags. A
                    // line with "MeshImport Horizon" sets only MeshImport, because meshimport is
                    // tested before horizon.
                    if (lines[i].ToLower().Contains("mapimport"))
                    {
                        features3D.MapImport = true;
                    }
                    else if (lines[i].ToLower().Contains("extruded3dobject"))
                    {
                        features3D.Extruded3DObject = true;
                    }
                    else if (lines[i].ToLower().Contains("meshimport"))
                    {
                        features3D.MeshImport = true;
                    }
                    else if (lines[i].ToLower().Contains("horizon"))
                    {
                        features3D.Horizon = true;
                    }
                    else if (lines[i].ToLower().Contains("rooftopsystem"))
                    {
                        features3D.RooftopSystem = true;
                    }
                    else if (lines[i].ToLower().Contains("mountedsystem"))
                    {
                        features3D.MountedSystem = true;
                    }
                    else if (lines[i].ToLower().Contains("openspacesystem"))
                    {
                        features3D.OpenSpaceSystem = true;
                    }
                    else if (lines[i].ToLower().Contains("cableplan"))
                    {
                        features3D.CablePlan = true;
                    }
                    else if (lines[i].ToLower().Contains("texturesmanually"))
                    {
                        features3D.TexturesManually = true;
                    }
                    else if (lines[i].ToLower().Contains("customtextures"))
                    {
                        features3D.CustomTextures = true;
                    }
                    else
                    {
                        // The last two keywords are tested independently, so a line with both
                        // "stringsorting" and "k2system" sets both, but only if none of the
                        // earlier keywords matched that line.
                        if (lines[i].ToLower().Contains("stringsorting"))
                        {
                            features3D.StringSorting = true;
                        }

                        if (lines[i].ToLower().Contains("k2system"))
                        {
                            features3D.K2System = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            // The flags are ORed over all lines: once set, no later line clears them.
            return features3D;
        }


        /// <summary>
        /// One boolean per 3D column of the INSERT, all false by default. It is filled by
        /// FileSearchfor3DElementInFile and read by PushTestDataToAzureSQLInner.
        /// </summary>
        internal class FeaturesOf3D
        {
            internal bool FileExists;
            internal bool MapImport;
            internal bool Extruded3DObject;
            internal bool MeshImport;
            internal bool Horizon;
            internal bool RooftopSystem;
            internal bool MountedSystem;
            internal bool OpenSpaceSystem;
            internal bool CablePlan;
            internal bool TexturesManually;
            internal bool CustomTextures;
            internal bool StringSorting;
            internal bool K2System;
        }


        /// <summary>
        /// The path used by TrackProjectInfoInner: it carries the flags scanned from the 3D file.
        /// </summary>
        private void PushTestDataToAzureSQL(string userId, ProjectModel model, FeaturesOf3D infosOf3D)
        {
            PushTestDataToAzureSQLInner(userId, model, "TestStatistics", infosOf3D);
        }

        /// <summary>
        /// Public overload that writes with every 3D flag false, FileExists included. It doesn't
        /// check the usage-statistics setting.
        /// </summary>
        public void PushTestDataToAzureSQL(string userId, ProjectModel model)
        {
            PushTestDataToAzureSQLInner(userId, model, "TestStatistics", new FeaturesOf3D());
        }
        /// <summary>
        /// Deletes every row of TestStatistics, for all users. It doesn't check the
        /// usage-statistics setting.
        /// </summary>
        public void ClearTestTable()
        {
            var con = new SqlConnection(Settings.Default.AzureSQLDatabase);
            // Outside the try, so a connection failure is thrown to the caller. A failure of the
            // DELETE itself is caught and ignored.
            con.Open();

            string query = "DELETE FROM TestStatistics";
            SqlCommand command = new SqlCommand(query, con);
            try
            {
                // ExecuteNonQuery returns the number of rows affected. The variable holds that
                // number.
                var reader = command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }

            con.Close();
        }

        /// <summary>
        /// Counts TestStatistics rows whose UserID starts with the first seven hex characters of
        /// the MD5 hash of the Windows user name. It returns 0 if the query fails.
        /// </summary>
        public int GetNrOfTestEntries()
        {
            var con = new SqlConnection(Settings.Default.AzureSQLDatabase);
            // Open is outside the try, so a connection failure is thrown to the caller, not
            // counted as 0.
            con.Open();

            string query = "SELECT COUNT(Id) FROM [TestStatistics] WHERE UserID LIKE @UserIdPrefix";
            int count = 0;
            SqlCommand command = new SqlCommand(query, con);
            // A hash starting "3F2A9C1…" gives the LIKE pattern "3F2A9C1%". The prefix is passed
            // as a parameter, not spliced into the SQL.
            command.Parameters.AddWithValue("@UserIdPrefix", HashString(Environment.UserName).Substring(0, 7) + "%");
            try
            {
                SqlDataReader reader = command.ExecuteReader();

                // COUNT returns a single row, so one Read is enough.
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
            catch (Exception e)
            {
            }

            // Closing the connection also closes the open reader.
            con.Close();
            return count;
        }

        /// <summary>
        /// Builds one INSERT for the project and runs it. Every failure at opening or executing is
        /// caught, so the caller never learns whether a row was written.
        /// </summary>
        private void PushTestDataToAzureSQLInner(string userId, ProjectModel model, string azureTab, FeaturesOf3D infosOf3D)
        {
            var con = new SqlConnection(Settings.Default.AzureSQLDatabase);

            // The table name can't be a SQL parameter, so it is concatenated; both callers pass
            // the fixed name TestStatistics. Every @name in VALUES must get a parameter below, in
            // any order, or the command fails when run.
            var sqlquery = "INSERT INTO " +
                           azureTab +
                           @" (Date, UserID, CulturName, Build, Language, 
SystemType, SystemType3D, LocationCountry, LocationName, ClimateDataSource, 
Latitude, Longitude, HighIrradiance, IrriadianceModellDiffus, IrriadianceModellTransposition, 
NetzSpannung, Verschiebefaktor, AnzahlPhasen, Abregelung, 
ModulManName, ModelName, WRManName, WRName, NrOfModuleAreas, 
MaxInverterKWp, MaxModules, Neigung, Ausrichtung, Einbausituation, 
Shading, PVModulDegrad, Clipping, DachIntegriert, Tracking, 
AnzahlWR, Generatorleistung, VerbrauchMax, Auflösung, BatteriesystemTyp, 
BatteriesystemManName, BatteriesystemName, BatteriesystemLeistungMaxkW, BatteriesystemEnergiekWh, EVCarName, 
EVCarManName, EVCarLadeLeistung, BackupGeneratorName, BackupGeneratorManName, BackupGeneratorLeistung, 
AnzahlAbregelungen, InsertionType, Autoarrangement, DatabaseStringSorting, EditViewSettings, 
JustForTest, NrOfWrRows, Is3D, FileExists, MapImport, 
Extruded3DObject, MeshImport, Horizon, RooftopSystem, MountedSystem, 
OpenSpaceSystem, CablePlan, TexturesManually, CustomTextures, StringSorting,
K2System) 
VALUES (@Date, @UserId, @CulturName, @Build, @Language, 
@SystemType, @SystemType3D, @LocationCountry, @LocationName, @ClimateDataSource,
@Latitude, @Longitude, @HighIrradiance, @IrriadianceModellDiffus, @IrriadianceModellTransposition, 
@NetzSpannung, @Verschiebefaktor, @AnzahlPhasen, @Abregelung, 
@ModulManName, @ModelName, @WRManName, @WRName, @NrOfModuleAreas, 
@MaxInverterKWp, @MaxModules, @Neigung, @Ausrichtung, @Einbausituation, 
@Shading, @PVModulDegrad, @Clipping, @DachIntegriert, @Tracking, 
@AnzahlWR, @Generatorleistung, @VerbrauchMax, @Auflösung, @BatteriesystemTyp, 
@BatteriesystemManName, @BatteriesystemName, @BatteriesystemLeistungMaxkW, @BatteriesystemEnergiekWh, @EVCarName, 
@EVCarManName, @EVCarLadeLeistung, @BackupGeneratorName, @BackupGeneratorManName, @BackupGeneratorLeistung, 
@AnzahlAbregelungen, @InsertionType, @Autoarrangement, @DatabaseStringSorting, @EditViewSettings, 
@JustForTest, @NrOfWrRows, @Is3D, @FileExists, @MapImport, 
@Extruded3DObject, @MeshImport, @Horizon, @RooftopSystem, @MountedSystem, 
@OpenSpaceSystem, @CablePlan, @TexturesManually, @CustomTextures, @StringSorting,
@K2System)";


            // A failed Open is swallowed. The later ExecuteNonQuery then throws on the closed
            // connection, that is caught too, and no row is written.
            try
            {
                con.Open();
            }
            catch (Exception e)
            {
            }

            var cmd = new SqlCommand(sqlquery, con);

            cmd.Parameters.Add("@Date", System.Data.SqlDbType.DateTime);
            // The current time is turned into UTC and formatted with "d", the short date pattern
            // of the current culture, so the time of day is dropped.
            var currentArourHour = DateTime.Now;
            currentArourHour = currentArourHour.ToUniversalTime();
            cmd.Parameters["@Date"].Value = currentArourHour.ToString("d");

            cmd.Parameters.Add("@UserId", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@UserId"].Value = userId;

            cmd.Parameters.Add("@UserHash", System.Data.SqlDbType.VarChar);
            // The same seven-character prefix of the uppercase MD5 hex that GetNrOfTestEntries
            // searches for.
            cmd.Parameters["@UserHash"].Value = SubBeginningOfString(HashString(Environment.UserName), 7);

            cmd.Parameters.Add("@CulturName", System.Data.SqlDbType.VarChar);
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            cmd.Parameters["@CulturName"].Value = cultureInfo.ToString();

            cmd.Parameters.Add("@Build", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@Build"].Value = ProgramManagement.AppInfo.ProgrammNameVersionRelease;

            cmd.Parameters.Add("@Language", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@Language"].Value = ProgramManagement.Ini.LanguageTag;

            cmd.Parameters.Add("@SystemType", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@SystemType"].Value = "" + model.SystemTypeInfo.Data.CurrentSystemType.Id;

            cmd.Parameters.Add("@SystemType3D", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@SystemType3D"].Value = model.SystemTypeInfo.Has3D ? "3D" : "2D";


            cmd.Parameters.Add("@LocationCountry", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@LocationCountry"].Value = model.MeteoModel.Data.ClimateLocationModel.Data.Country;

            cmd.Parameters.Add("@LocationName", System.Data.SqlDbType.VarChar);
            // Long names are cut to their first 39 characters by SubBeginningOfString; the climate
            // data source below is cut to 30.
            cmd.Parameters["@LocationName"].Value =
                SubBeginningOfString(model.MeteoModel.Data.ClimateLocationModel.Data.Name, 39);

            cmd.Parameters.Add("@ClimateDataSource", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@ClimateDataSource"].Value =
                SubBeginningOfString(model.MeteoModel.Data.ClimateLocationModel.Data.ClimateDataSource, 30);

            cmd.Parameters.Add("@Latitude", System.Data.SqlDbType.Decimal);
            cmd.Parameters["@Latitude"].Value = model.MeteoModel.Data.ClimateLocationModel.Data.LatitudeInDegrees;

            cmd.Parameters.Add("@Longitude", System.Data.SqlDbType.Decimal);
            // The stored longitude is the model value negated: 11.5 is written as -11.5.
            cmd.Parameters["@Longitude"].Value = -model.MeteoModel.Data.ClimateLocationModel.Data.LongitudeInDegrees;

            cmd.Parameters.Add("@HighIrradiance", System.Data.SqlDbType.Bit);
            cmd.Parameters["@HighIrradiance"].Value = model.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

            cmd.Parameters.Add("@IrriadianceModellDiffus", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@IrriadianceModellDiffus"].Value = model.MeteoModel.Data.DiffuseModel.ToString();

            cmd.Parameters.Add("@IrriadianceModellTransposition", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@IrriadianceModellTransposition"].Value =
                model.MeteoModel.Data.TranspositionModel.ToString();

            cmd.Parameters.Add("@NetzSpannung", System.Data.SqlDbType.Decimal);
            cmd.Parameters["@NetzSpannung"].Value = model.AcGridModel.Data.NetzSpannung.Value;

            cmd.Parameters.Add("@Verschiebefaktor", System.Data.SqlDbType.Decimal);
            cmd.Parameters["@Verschiebefaktor"].Value = model.AcGridModel.Data.Verschiebefaktor.Value;

            cmd.Parameters.Add("@AnzahlPhasen", System.Data.SqlDbType.TinyInt);
            cmd.Parameters["@AnzahlPhasen"].Value = model.AcGridModel.Data.AnzahlPhasen.Value;

            cmd.Parameters.Add("@Abregelung", System.Data.SqlDbType.TinyInt);
            // Holds the curtailment percentage when curtailment is on, and 1 when it is off.
            cmd.Parameters["@Abregelung"].Value =
                model.AcGridModel.Data.HasAbregelung ? model.AcGridModel.Data.ProzentualeAbregelung.Value : 1;

            cmd.Parameters.Add("@ModulManName", System.Data.SqlDbType.VarChar);
            // A null Company gives "none"; otherwise the name is cut to 39 characters.
            cmd.Parameters["@ModulManName"].Value =
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Company == null
                    ? "none"
                    : SubBeginningOfString(
                        model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Company.Name, 39);

            cmd.Parameters.Add("@ModelName", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@ModelName"].Value = SubBeginningOfString(
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Name, 39);

            cmd.Parameters.Add("@WRManName", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@WRManName"].Value = SubBeginningOfString(
                model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter.Company.Name, 39);

            cmd.Parameters.Add("@WRName", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@WRName"].Value = SubBeginningOfString(
                model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter.Name, 39);

            cmd.Parameters.Add("@NrOfModuleAreas", System.Data.SqlDbType.SmallInt);
            cmd.Parameters["@NrOfModuleAreas"].Value = model.PvGeneratorModel.Data.ModuleAreaList.Count;

            cmd.Parameters.Add("@MaxModules", System.Data.SqlDbType.Int);
            // Total UsedModulAnzahl over all module areas, the same value the tracker sends as an
            // event.
            cmd.Parameters["@MaxModules"].Value =
                model.PvGeneratorModel.Data.ModuleAreaList.Sum(x => x.UsedModulAnzahl);

            var Generatorleistung = model.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;
            cmd.Parameters.Add("@Generatorleistung", System.Data.SqlDbType.Real);
            cmd.Parameters["@Generatorleistung"].Value = Generatorleistung;

            cmd.Parameters.Add("@Neigung", System.Data.SqlDbType.TinyInt);
            // Tilt, orientation and mounting come from the first module area only, even when there
            // are several.
            cmd.Parameters["@Neigung"].Value = model.PvGeneratorModel.Data.ModuleAreaList[0].UsedModulneigung;

            cmd.Parameters.Add("@Ausrichtung", System.Data.SqlDbType.SmallInt);
            cmd.Parameters["@Ausrichtung"].Value = model.PvGeneratorModel.Data.ModuleAreaList[0].UsedModulausrichtung;

            cmd.Parameters.Add("@Einbausituation", System.Data.SqlDbType.VarChar);
            // Uses the property's map: key 0 gives DachDarst, keys 1 to 4 give Freiland. Any other
            // value throws KeyNotFoundException here, outside every try, and ends the task before
            // the insert.
            cmd.Parameters["@Einbausituation"].Value =
                EinbausituationDependingOnSitz[
                    model.PvGeneratorModel.Data.ModuleAreaList[0].UsedEinbausituation];

            cmd.Parameters.Add("@Shading", System.Data.SqlDbType.Bit);
            cmd.Parameters["@Shading"].Value = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.ShadingModel.Data
                .IsHorizonShading;

            cmd.Parameters.Add("@PVModulDegrad", System.Data.SqlDbType.Bit);
            // True when the last degradation value is below 100, for example 98.
            cmd.Parameters["@PVModulDegrad"].Value =
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleDegradationModel.Data.LastValue.Value <
                100;

            // The same kW sum as in TrackProjectInfoInner: AC_PowerRating / 1000 times Quantity,
            // added over all inverter rows.
            var AC_PowerRatingTotal =
                model.AllInverterModel.UsedInverters.Sum(x => x.Data.Inverter.Data.DbInverter.AC_PowerRating / 1000 * x.Data.Quantity);
            cmd.Parameters.Add("@MaxInverterKWp", System.Data.SqlDbType.Real);
            cmd.Parameters["@MaxInverterKWp"].Value = AC_PowerRatingTotal;

            // Same ratio as the tracker event: 30 against 25 gives 120. It is 0 when no inverter
            // power is present.
            var roundedResult = AC_PowerRatingTotal > 0
                ? Math.Round((Generatorleistung / AC_PowerRatingTotal) * 100, 2)
                : 0;
            cmd.Parameters.Add("@Clipping", System.Data.SqlDbType.Decimal);
            cmd.Parameters["@Clipping"].Value = roundedResult;

            cmd.Parameters.Add("@DachIntegriert", System.Data.SqlDbType.VarChar);
            // Unlike the tracker's four-way choice, a photoplan gives DachDarst here whether or
            // not IsRoof is set. Otherwise a roof gives DachParam and anything else gives
            // Freiland.
            cmd.Parameters["@DachIntegriert"].Value = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.HasPhotoplan
                ? "DachDarst"
                : model.PvGeneratorModel.Data.ModuleAreaList[0].IsRoof
                    ? "DachParam"
                    : "Freiland";

            cmd.Parameters.Add("@Tracking", System.Data.SqlDbType.VarChar);
            // KindOfTracking 0 to 4 is turned into text through TrackingDependingOnSitz. Any other
            // value throws KeyNotFoundException, just as the mounting lookup above does.
            cmd.Parameters["@Tracking"].Value = TrackingDependingOnSitz[
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvTrackingModel.Data.KindOfTracking.Value];

            cmd.Parameters.Add("@AnzahlWR", System.Data.SqlDbType.SmallInt);
            cmd.Parameters["@AnzahlWR"].Value = model.AllInverterModel.AnzahlWR;

            cmd.Parameters.Add("@Verbrauch", System.Data.SqlDbType.Real);
            cmd.Parameters["@Verbrauch"].Value =
                model.SystemTypeInfo.HasConsumption ? model.ConsumptionModel.Verbrauch.JahreswertkWh : 0;

            cmd.Parameters.Add("@Auflösung", System.Data.SqlDbType.TinyInt);
            // A consumption series of 8760 values stores 60, one of 35040 values stores 15, and
            // any other length stores 1. Projects without consumption store 0.
            cmd.Parameters["@Auflösung"].Value = model.SystemTypeInfo.HasConsumption
                ? model.ConsumptionModel.Verbrauch.Data.NoOfValues == 8760
                    ? 60
                    : model.ConsumptionModel.Verbrauch.Data.NoOfValues == 35040
                        ? 15
                        : 1
                : 0;

            cmd.Parameters.Add("@VerbrauchMax", System.Data.SqlDbType.Real);
            cmd.Parameters["@VerbrauchMax"].Value =
                model.SystemTypeInfo.HasConsumption ? model.ConsumptionModel.VerbrauchsleistungMaxkW : 0;

            // Off-grid projects take their battery columns from the first cluster's battery
            // inverter instead of the battery system list. The same five parameters are filled in
            // either branch.
            if (!model.SystemTypeInfo.HasOffGrid)
            {
                cmd.Parameters.Add("@BatteriesystemTyp", System.Data.SqlDbType.VarChar);
                // The null-conditional and ?? give "" when the battery system has no Battery. The
                // FirstOrDefault result itself is not guarded.
                cmd.Parameters["@BatteriesystemTyp"].Value = model.SystemTypeInfo.HasBatterySystem
                    ? model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.Battery?.BatteryType.ToString() ?? ""
                    : "";

                cmd.Parameters.Add("@BatteriesystemManName", System.Data.SqlDbType.VarChar);
                cmd.Parameters["@BatteriesystemManName"].Value = model.SystemTypeInfo.HasBatterySystem
                    ? SubBeginningOfString(model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem
                        .Company.Name, 39)
                    : "";

                cmd.Parameters.Add("@BatteriesystemName", System.Data.SqlDbType.VarChar);
                cmd.Parameters["@BatteriesystemName"].Value = model.SystemTypeInfo.HasBatterySystem
                    ? SubBeginningOfString(
                        model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.Name, 39)
                    : "";

                cmd.Parameters.Add("@BatteriesystemLeistungMaxkW", System.Data.SqlDbType.Real);
                cmd.Parameters["@BatteriesystemLeistungMaxkW"].Value = model.SystemTypeInfo.HasBatterySystem
                    ? model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.NominalPower / 1000
                    : 0;

                cmd.Parameters.Add("@BatteriesystemEnergiekWh", System.Data.SqlDbType.Real);
                // The energy is computed only when there is a battery system.
                var batsystemCalculator = new BatterySystemCalculator();
                // The cast to double gives both branches of the conditional the same type.
                var batterieEnergieKWh = model.SystemTypeInfo.HasBatterySystem
                    ? (double)batsystemCalculator.CalculateBatteryEnergyInKwh(
                        model.BatterySystemModel.ListOfBatterySystems
                            .FirstOrDefault().BatterySystem)
                    : 0;
                cmd.Parameters["@BatteriesystemEnergiekWh"].Value =
                    (model.SystemTypeInfo.HasBatterySystem
                        ? batterieEnergieKWh
                        : 0);
            }
            else
            {
                cmd.Parameters.Add("@BatteriesystemTyp", System.Data.SqlDbType.VarChar);
                // Reads cluster 0 only, so off-grid projects need at least one cluster.
                cmd.Parameters["@BatteriesystemTyp"].Value =
                    model.ClusterConfigurationModel.Data.Clusters[0].Data.BatteryOffGridModel.Data.Battery?.BatteryType.ToString() ?? "";

                cmd.Parameters.Add("@BatteriesystemManName", System.Data.SqlDbType.VarChar);
                cmd.Parameters["@BatteriesystemManName"].Value = SubBeginningOfString(
                    model.ClusterConfigurationModel.Data.Clusters[0].Data.BatteryInverterOffGridModel.Data
                        .BatteryInverterOffgrid?.Company.Name, 39);

                cmd.Parameters.Add("@BatteriesystemName", System.Data.SqlDbType.VarChar);
                cmd.Parameters["@BatteriesystemName"].Value = SubBeginningOfString(
                    model.ClusterConfigurationModel.Data.Clusters[0].Data.BatteryInverterOffGridModel.Data
                        .BatteryInverterOffgrid?.Name, 39);

                cmd.Parameters.Add("@BatteriesystemLeistungMaxkW", System.Data.SqlDbType.Real);
                // Power and energy come from totals over the whole cluster configuration, not from
                // cluster 0 alone.
                cmd.Parameters["@BatteriesystemLeistungMaxkW"].Value =
                    model.ClusterConfigurationModel.GesamtLeistung;

                cmd.Parameters.Add("@BatteriesystemEnergiekWh", System.Data.SqlDbType.Real);
                cmd.Parameters["@BatteriesystemEnergiekWh"].Value =
                    model.ClusterConfigurationModel.GesamtBatterieenergieKwh;
            }

            cmd.Parameters.Add("@EVCarName", System.Data.SqlDbType.VarChar);
            // The first car from GetFirstOrDefaultCar feeds all three EV columns. They are filled
            // only when the project has an electric car.
            cmd.Parameters["@EVCarName"].Value = model.SystemTypeInfo.HasElectricCar
                ? SubBeginningOfString(
                    model.ElectricVehiclesModel.GetFirstOrDefaultCar().Data.CarAndStation.Company.Name, 39)
                : "";

            cmd.Parameters.Add("@EVCarManName", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@EVCarManName"].Value = model.SystemTypeInfo.HasElectricCar
                ? SubBeginningOfString(model.ElectricVehiclesModel.GetFirstOrDefaultCar().Data.CarAndStation.Name,
                    39)
                : "";

            cmd.Parameters.Add("@EVCarLadeLeistung", System.Data.SqlDbType.Real);
            cmd.Parameters["@EVCarLadeLeistung"].Value = model.SystemTypeInfo.HasElectricCar
                ? model.ElectricVehiclesModel.GetFirstOrDefaultCar().Data.CarAndStation.LadeLeistung
                : 0;

            cmd.Parameters.Add("@BackupGeneratorName", System.Data.SqlDbType.VarChar);
            // A generator whose company has no name is stored as "none". Projects without a
            // generator get "".
            cmd.Parameters["@BackupGeneratorName"].Value = model.SystemTypeInfo.HasBackUpGenerator
                ? model.BackupGeneratorModel.Data.ProductsGenerator.Company.Name == null
                    ? "none"
                    : SubBeginningOfString(model.BackupGeneratorModel.Data.ProductsGenerator.Company.Name, 39)
                : "";

            cmd.Parameters.Add("@BackupGeneratorManName", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@BackupGeneratorManName"].Value = model.SystemTypeInfo.HasBackUpGenerator
                ? SubBeginningOfString(model.BackupGeneratorModel.Data.ProductsGenerator.Name, 39)
                : "";

            cmd.Parameters.Add("@BackupGeneratorLeistung", System.Data.SqlDbType.Real);
            cmd.Parameters["@BackupGeneratorLeistung"].Value = model.SystemTypeInfo.HasBackUpGenerator
                ? model.BackupGeneratorModel.Data.ProductsGenerator.AC_RatedPower
                : 0;

            cmd.Parameters.Add("@AnzahlAbregelungen", System.Data.SqlDbType.TinyInt);
            // Stores 1 when curtailment is on and 0 when it is off.
            cmd.Parameters["@AnzahlAbregelungen"].Value = model.AcGridModel.Data.HasAbregelung ? 1 : 0;

            cmd.Parameters.Add("@Autoarrangement", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@Autoarrangement"].Value = model.AcGridModel.Data.IsGesamtverlust ? "Gesamt" : "Teil";

            cmd.Parameters.Add("@InsertionType", System.Data.SqlDbType.VarChar);
            cmd.Parameters["@InsertionType"].Value =
                model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept.ToString();

            // True when any inverter connection in the project uses a power optimizer product.
            cmd.Parameters.Add("@EditViewSettings", System.Data.SqlDbType.Bit);
            cmd.Parameters["@EditViewSettings"].Value = CheckOptiImported(model);

            cmd.Parameters.Add("@DatabaseStringSorting", System.Data.SqlDbType.Bit);
            cmd.Parameters["@DatabaseStringSorting"].Value = CheckStringSortingImported(model);

            cmd.Parameters.Add("@JustForTest", System.Data.SqlDbType.Bit);
            // Always false on this path.
            cmd.Parameters["@JustForTest"].Value = false;

            cmd.Parameters.Add("@NrOfWrRows", System.Data.SqlDbType.SmallInt);
            // Counts the entries in UsedInverters, not the sum of their quantities: rows of 2 and
            // 1 units give 2.
            cmd.Parameters["@NrOfWrRows"].Value = model.AllInverterModel.UsedInverters.Count;

            cmd.Parameters.Add("@Is3D", System.Data.SqlDbType.Bit);
            cmd.Parameters["@Is3D"].Value = model.SystemTypeInfo.Has3D;

            cmd.Parameters.Add("@FileExists", System.Data.SqlDbType.Bit);
            // From FileSearchfor3DElementInFile when called from TrackProjectInfoInner. The public
            // overload sends false here and in every flag below.
            cmd.Parameters["@FileExists"].Value = infosOf3D.FileExists;


            cmd.Parameters.Add("@MapImport", System.Data.SqlDbType.Bit);
            cmd.Parameters["@MapImport"].Value = infosOf3D.MapImport;

            cmd.Parameters.Add("@Extruded3DObject", System.Data.SqlDbType.Bit);
            cmd.Parameters["@Extruded3DObject"].Value = infosOf3D.Extruded3DObject;

            cmd.Parameters.Add("@MeshImport", System.Data.SqlDbType.Bit);
            cmd.Parameters["@MeshImport"].Value = infosOf3D.MeshImport;

            cmd.Parameters.Add("@Horizon", System.Data.SqlDbType.Bit);
            cmd.Parameters["@Horizon"].Value = infosOf3D.Horizon;

            cmd.Parameters.Add("@RooftopSystem", System.Data.SqlDbType.Bit);
            cmd.Parameters["@RooftopSystem"].Value = infosOf3D.RooftopSystem;

            cmd.Parameters.Add("@MountedSystem", System.Data.SqlDbType.Bit);
            cmd.Parameters["@MountedSystem"].Value = infosOf3D.MountedSystem;

            cmd.Parameters.Add("@OpenSpaceSystem", System.Data.SqlDbType.Bit);
            cmd.Parameters["@OpenSpaceSystem"].Value = infosOf3D.OpenSpaceSystem;

            cmd.Parameters.Add("@CablePlan", System.Data.SqlDbType.Bit);
            cmd.Parameters["@CablePlan"].Value = infosOf3D.CablePlan;

            cmd.Parameters.Add("@TexturesManually", System.Data.SqlDbType.Bit);
            cmd.Parameters["@TexturesManually"].Value = infosOf3D.TexturesManually;

            cmd.Parameters.Add("@CustomTextures", System.Data.SqlDbType.Bit);
            cmd.Parameters["@CustomTextures"].Value = infosOf3D.CustomTextures;

            cmd.Parameters.Add("@StringSorting", System.Data.SqlDbType.Bit);
            cmd.Parameters["@StringSorting"].Value = infosOf3D.StringSorting;

            cmd.Parameters.Add("@K2System", System.Data.SqlDbType.Bit);
            cmd.Parameters["@K2System"].Value = infosOf3D.K2System;

            try
            {
                // A failed insert is ignored. The connection is closed afterwards either way.
                var reader = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }

            con.Close();
        }

        /// <summary>
        /// Returns at most the first numberOfElements characters: "Musterstadt" with 5 gives
        /// "Muste", and shorter input comes back unchanged. Null input throws on input.Length.
        /// </summary>
        private string SubBeginningOfString(string input, int numberOfElements)
        {
            return input.Substring(0, input.Length > numberOfElements ? numberOfElements : input.Length);
        }

        /// <summary>
        /// Walks every inverter connection group and stops at the first inverter with
        /// WithPolyStringConnection. No groups, or none set, give false.
        /// </summary>
        private bool CheckStringSortingImported(ProjectModel model)
        {
            var isImported = false;

            //WR-Verschaltung
            foreach (var wrWrVerschaltung in model.AllInverterModel.Data.Verschaltungen)
            {
                foreach (var inverterWrModel in wrWrVerschaltung)
                {
                    if (inverterWrModel.WithPolyStringConnection)
                    {
                        isImported = true;
                        // This break leaves only the inner loop. The check below then leaves the
                        // outer one.
                        break;
                    }
                }

                if (isImported) break;
            }

            return isImported;
        }

        /// <summary>
        /// Same nested search as CheckStringSortingImported, but looks for
        /// WithPowerOptimizerProduct.
        /// </summary>
        private bool CheckOptiImported(ProjectModel model)
        {
            var isImported = false;

            //WR-Verschaltung
            foreach (var wrWrVerschaltung in model.AllInverterModel.Data.Verschaltungen)
            {
                foreach (var inverterWrModel in wrWrVerschaltung)
                {
                    if (inverterWrModel.WithPowerOptimizerProduct)
                    {
                        isImported = true;
                        break;
                    }
                }

                if (isImported) break;
            }

            return isImported;
        }

        /// <summary>
        /// An expression-bodied property, so each access builds a new dictionary. It maps mounting
        /// code 0 to DachDarst and 1 to 4 to Freiland.
        /// </summary>
        Dictionary<int, string> EinbausituationDependingOnSitz => new Dictionary<int, string>
        {
            {0, "DachDarst"},
            {1, "Freiland"},
            {2, "Freiland"},
            {3, "Freiland"},
            {4, "Freiland"}
        };

        /// <summary>
        /// Also rebuilt on each access. It maps tracking kinds 0 to 4 to fixed description texts.
        /// </summary>
        Dictionary<int, string> TrackingDependingOnSitz => new Dictionary<int, string>
        {
            {0, "none"},
            {1, "3a driven"},
            {2, "2a driven"},
            {3, "1a plus driven"},
            {4, "1a driven"}
        };

        #endregion

        #region Custom Bullshit


        /// <summary>
        /// Returns the 16-byte MD5 digest of the UTF-8 bytes of the input.
        /// </summary>
        byte[] GetHash(string inputString)
        {
            HashAlgorithm algorithm = MD5.Create();
            return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
        }


        /// <summary>
        /// Turns the digest into 32 uppercase hex characters, two per byte, so the seven-character
        /// prefixes taken elsewhere always fit.
        /// </summary>
        string HashString(string inputString)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in GetHash(inputString))
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        #endregion
    }
}
