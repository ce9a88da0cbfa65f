/*
 * Runs a batch of PV project simulations, writes each project's energy-balance results as a
 * semicolon-separated .epa file into a temp folder, copies that folder under a named results
 * directory, and compares two such directories value by value in a list view. ResultLogger owns a
 * FormResultLogger, attaches its control events in InitResultLogger, and stores the two chosen
 * comparison folders and the checkbox states in an XML ini file. The usual path starts with
 * Simuliere, which fills DirTempResults through ErzeugeErgebnisFile. SaveResults then copies those
 * files to DirResults plus a name and deletes the temp folder. Vergleiche reads the same-named
 * .epa file from both selected folders and colours each row by its relative deviation. Silent mode
 * runs the same steps without message boxes or status-label updates.
 */
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using QuareTix.Common;
using QuareTix.Common.DirectoryMethods;
using QuareTix.PV.IoC;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Infrastructure;
using static QuareTix.PV.Main.Results.ResultsGroup;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Main.Tests;
using QuareTix.PV.Main.Units;
using BravoMex.Common.UnitConversion;
using BravoMex.Common.UnitConversion.Internal;
using BravoMex.PV.Main.ProgramManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BravoMex.PV.Internal.ResultLogger
{
    /// <summary>
    /// Drives the result-logger form and the simulation runs behind it. The constructor creates the
    /// form, and InitResultLogger must run next so that the ini values, the event handlers and the
    /// project list are in place before the form loads.
    /// </summary>
    public class ResultLogger
    {
        /// <summary>
        /// Selects which project folders are used when no checkbox state applies, that is, in
        /// silent mode and in GetProjectFilesAsList: the plain project folder, the 3D folder, or
        /// both.
        /// </summary>
        public enum ProjectType
        {
            All,
            Only3D,
            OnlyNon3D
        }

        // Member-Variablen
        string currentProjectPath;
        /// <summary>
        /// Set per project inside the Simuliere loop and read by ErzeugeErgebnisFile to name the
        /// .epa file, so that method is only meaningful while the loop runs.
        /// </summary>
        string currentProjectName;
        /// <summary>
        /// Full path of comparison folder one. It is kept in step with resultFolderOne by LeseIni
        /// and comboBoxWert1, and Vergleiche reads the value column of each key from it.
        /// </summary>
        string resultDirOnePath;
        /// <summary>
        /// Folder name only, relative to DirResults. It is written back to the ini by SchreibeIni
        /// and also becomes the caption of list view column 2.
        /// </summary>
        string resultFolderOne;
        /// <summary>
        /// Folder name only, relative to DirResults. It is written back to the ini and becomes the
        /// caption of list view column 3.
        /// </summary>
        string resultFolderTwo;
        /// <summary>
        /// Full path of comparison folder two. Its file decides which rows appear in Vergleiche,
        /// because only its lines are filtered and listed.
        /// </summary>
        string resultDirTwoPath;
        /// <summary>
        /// Copied from InitResultLogger. FillList uses it to decide whether a folder-read error is
        /// shown in a message box.
        /// </summary>
        bool isSilentMode;
        /// <summary>
        /// File names (or full paths, when a caller fills it with them) of the projects shown in
        /// the checked list box. The list is cleared and refilled by FillProjectList.
        /// </summary>
        public readonly List<string> projects;
        public FormResultLogger formresultLogger = null;

        // Properties
        public string DirResults
        {
            get
            {
                // Both branches return the same folder, so the machine check has no effect on the
                // path.
                if (!IsResultsMachine)
                { return ResultLoggerFolders.Results; }

                return ResultLoggerFolders.Results;
            }
        }
        private bool IsResultsMachine
        {
            get
            {
                // The trailing true makes this property true on every machine.
                return Environment.MachineName.ToLower().Equals("hp1") || Environment.MachineName.ToLower().Equals("hp2") || true;
            }
        }
        /// <summary>
        /// Staging folder for .epa files between a simulation run and SaveResults. SaveResults,
        /// TempDirLoeschen and InitResultLogger delete it.
        /// </summary>
        public string DirTempResults { get { return Path.Combine(DirResults, "temp"); } }

        // Methoden
        public string GetKalenderWocheUndJahrBezeichnung()
        {
            // Get current time
            DateTime dateTime = DateTime.Now;

            // Get the current calendar used
            Calendar calendar = CultureInfo.CurrentCulture.Calendar;

            // Get the current week
            int calendarWeek = calendar.GetWeekOfYear(dateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

            // Get year
            int year = dateTime.Year;

            // Stays empty when the script cannot be started or fails, so the label then ends in a
            // bare dash.
            string commitHash = "";

            try
            {
                // Changes the current directory for the whole process, not just this call. This
                // lets the script name below resolve in the folder of the test assembly.
                Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(TestBase).Assembly.Location);

                // Output is redirected and the shell is not used, so the script's stdout can be
                // read directly instead of opening a window.
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = "pvsol+versiondirectprint.cmd";
                processStartInfo.Arguments = "x1 x2";
                processStartInfo.UseShellExecute = false;
                processStartInfo.RedirectStandardOutput = true;
                using (Process proc = Process.Start(processStartInfo))
                {
                    using (StreamReader reader = proc.StandardOutput)
                    {
                        // Line breaks and dots are removed, and a fixed digit sequence is cut out,
                        // so only the remaining text ends up in the folder label.
                        commitHash = reader.ReadToEnd().Replace("\r", "").Replace("\n", "").Replace(".", "").Replace("0131117226", "");
                    }
                }
            }
            catch (Exception ex)
            { }

            // The label has the form year, "-KW", two-digit week, "-", script text. For example,
            // week 5 of year Y with empty script output gives "Y-KW05-". Weeks follow the
            // first-four-day rule with Monday as the first day.
            return year.ToString() + "-KW" + calendarWeek.ToString("00") + "-" + commitHash;
        }
        /// <summary>
        /// Returns the calendar week of the date seven days back, followed by its year. The order,
        /// week first and then year, is the reverse of GetKalenderWocheUndJahrBezeichnung, and
        /// there is no "KW" prefix and no script suffix.
        /// </summary>
        public string GetVorherigeKalenderWocheUndJahrBezeichnung()
        {
            DateTime vortag = DateTime.Now.AddDays(-7);

            Calendar calendar = CultureInfo.CurrentCulture.Calendar;
            int calendarWeek = calendar.GetWeekOfYear(vortag, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            // The year is taken from the shifted date, so in the first week of a year the result
            // carries the previous year together with its last week number.
            int year = calendar.GetYear(vortag);

            return calendarWeek.ToString("00") + "-" + year;
        }
        /// <summary>
        /// Returns full paths from Directory.GetFiles, unlike FillList, which stores bare file
        /// names. The extension test is case-insensitive and checks containment, so ".PVPRJ" also
        /// matches.
        /// </summary>
        public List<string> GetProjectFilesAsList(ProjectType projectType)
        {
            List<string> files = new List<string>();

            if (projectType != ProjectType.Only3D)
            {
                foreach (string fileName in Directory.GetFiles(ResultLoggerFolders.Projects))
                {
                    if (Path.GetExtension(fileName).ToLower().Contains("pvprj"))
                    {
                        files.Add(fileName);
                    }
                }
                System.IO.DirectoryInfo di = new DirectoryInfo(ResultLoggerFolders.Projects);
                FileInfo[] fisl = di.GetFiles();
            }

            // For All, both branches run, so the plain projects come first in the list and the 3D
            // projects follow.
            if (projectType != ProjectType.OnlyNon3D)
            {
                foreach (string fileName in Directory.GetFiles(ResultLoggerFolders.Projects3D))
                {
                    if (Path.GetExtension(fileName).ToLower().Contains("p3d"))
                    {
                        files.Add(fileName);
                    }
                }
            }

            return files;
        }
        /// <summary>
        /// The order matters. LeseIni sets the checkboxes before Init_EventHandlers attaches
        /// CheckedChanged, so loading the ini does not trigger a list refill or an ini write-back.
        /// FillProjectList comes last because in interactive mode it reads those checkboxes. This
        /// method attaches the handlers on each call, so calling it twice attaches them twice.
        /// </summary>
        public void InitResultLogger(bool silentMode, ProjectType projectType)
        {
            isSilentMode = silentMode;

            // Starts each session without staged results, so SaveResults has nothing to copy until
            // Simuliere has run again.
            TempDirLoeschen();
            LeseIni();
            Init_EventHandlers();
            FillProjectList(silentMode, projectType);
        }
        /// <summary>
        /// Reads the ini only if it already exists. Any load or parse error is swallowed, so the
        /// checkboxes and folder fields keep their current values.
        /// </summary>
        public void LeseIni()
        {
            string fileName = ResultLoggerFolders.IniFile;

            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                XDocument xmldoc = XDocument.Load(fileName);
                // The file's root element is wrapped in a new element so that the loop over
                // Elements() visits that root and reads its attributes. If the root has another
                // name, the wrapper has no children and nothing is read.
                var element = new XElement("Element", xmldoc.Element("Element"));

                foreach (var singleElement in element.Elements())
                {
                    string inhalt = "";

                    if (singleElement.Attribute("_nur_2D_Projekte_simulieren_") != null)
                    {
                        inhalt = singleElement.Attribute("_nur_2D_Projekte_simulieren_").Value;
                        // Convert.ToBoolean accepts "True" or "False" in any case. Other text
                        // throws, and the catch then skips the attributes that follow.
                        formresultLogger.checkBoxNo3D.Checked = Convert.ToBoolean(inhalt);
                    }

                    if (singleElement.Attribute("_nur_3D_Projekte_simulieren_") != null)
                    {
                        inhalt = singleElement.Attribute("_nur_3D_Projekte_simulieren_").Value;
                        formresultLogger.checkBox3D.Checked = Convert.ToBoolean(inhalt);
                    }

                    if (singleElement.Attribute("_Referenzen_Vergleichsdirectory_oder_Datei_") != null)
                    {
                        inhalt = singleElement.Attribute("_Referenzen_Vergleichsdirectory_oder_Datei_").Value;
                        resultFolderOne = inhalt;
                        // Folder names are stored relative to DirResults and are turned into full
                        // paths here, just as the combo box handlers do.
                        resultDirOnePath = Path.Combine(DirResults, resultFolderOne);
                    }

                    if (singleElement.Attribute(("_Ergebnisse_Vergleichsdirectory_oder_Datei_")) != null)
                    {
                        inhalt = singleElement.Attribute(("_Ergebnisse_Vergleichsdirectory_oder_Datei_")).Value;
                        resultFolderTwo = inhalt;
                        resultDirTwoPath = Path.Combine(DirResults, resultFolderTwo);
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes the ini only when the file already exists, so a missing file is never created.
        /// The whole file is replaced with a single root element that carries all four attributes.
        /// </summary>
        public void SchreibeIni()
        {
            string filePath = ResultLoggerFolders.IniFile;

            if (!File.Exists(filePath))
            {
                return;
            }

            try
            {
                // If either folder field is still null, the XAttribute constructor throws. The
                // catch swallows that, and the file stays unchanged.
                XDocument xmldoc = new XDocument(
                    new XDeclaration("1.0", "UTF-8", "yes"),
                    new XElement("Element",
                        new XAttribute("_nur_2D_Projekte_simulieren_", Convert.ToString(formresultLogger.checkBoxNo3D.Checked)),
                        new XAttribute("_nur_3D_Projekte_simulieren_", Convert.ToString(formresultLogger.checkBox3D.Checked)),
                        new XAttribute("_Referenzen_Vergleichsdirectory_oder_Datei_", resultFolderOne),
                        new XAttribute("_Ergebnisse_Vergleichsdirectory_oder_Datei_", resultFolderTwo)));

                xmldoc.Save(ResultLoggerFolders.IniFile);
            }
            catch
            { }
        }
        /// <summary>
        /// Returns text for a list view cell rather than a number. Unparsable input gives "-", two
        /// zeros give "nicht vergleichbar", and a zero reference gives "n.a.".
        /// </summary>
        private string BerechneAbsoluteAbweichung(string aktuelleZahl, string referenzZahl)
        {
            double aktuelleZahlDecimal;
            double referenzZahlDecimal;

            try
            {
                aktuelleZahlDecimal = double.Parse(aktuelleZahl, CultureInfo.CurrentCulture);
                referenzZahlDecimal = double.Parse(referenzZahl, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            { return "-"; }

            // The both-zero case is tested before the zero-reference case, so a match of 0 against
            // 0 counts as comparable-equal rather than undefined.
            if (aktuelleZahlDecimal == 0.0 && referenzZahlDecimal == 0)
            { return "nicht vergleichbar"; }

            if (referenzZahlDecimal == 0)
            { return "n.a."; }

            // Reference minus current, rounded to 3 places, e.g. reference 105.5 and current 100
            // -> "5.5". Inputs are read in the current culture, the one the runs write them in.
            return (referenzZahlDecimal - aktuelleZahlDecimal).Round(3).ToString();
        }
        /// <summary>
        /// Same guards as BerechneAbsoluteAbweichung, but it returns a percentage. The result is
        /// always non-negative, and GetColorByString colours the row from it.
        /// </summary>
        private string BerechneRelativeAbweichung(string aktuelleZahl, string referenzZahl)
        {
            double aktuelleZahlDecimal;
            double referenzZahlDecimal;

            try
            {
                aktuelleZahlDecimal = double.Parse(aktuelleZahl, CultureInfo.CurrentCulture);
                referenzZahlDecimal = double.Parse(referenzZahl, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            { return "-"; }

            if (aktuelleZahlDecimal == 0.0 && referenzZahlDecimal == 0.0)
            { return "nicht vergleichbar"; }

            if (referenzZahlDecimal == 0)
            { return "n.a."; }

            // The difference is divided by the current value, not by the reference. For example,
            // current 100 and reference 105.5 give 5.5 / 100 × 100 = "5.5". This result is then
            // coloured Tomato, since it is at least 1.
            return (Math.Abs(aktuelleZahlDecimal - referenzZahlDecimal) / aktuelleZahlDecimal * 100.0).Round(3).ToString();
        }
        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < formresultLogger.checkedListBoxProj.Items.Count; i++)
            {
                formresultLogger.checkedListBoxProj.SetItemChecked(i, true);
            }
        }
        /// <summary>
        /// The checked items are the strings stored by FillList. They are passed on unchanged, and
        /// Simuliere resolves them against both project folders.
        /// </summary>
        private void buttonSimulieren_Click(object sender, EventArgs e)
        {
            List<string> simProjects = new List<string>();

            foreach (object item in formresultLogger.checkedListBoxProj.CheckedItems)
            {
                simProjects.Add(item.ToString());
            }

            // Runs in interactive mode, so Simuliere asks before reusing an existing temp folder
            // and updates the status label.
            Simuliere(simProjects, false, formresultLogger.checkBoxMinutenSim.Checked);
        }
        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            SaveResults(formresultLogger.textBoxVersion.Text, false);
        }
        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < formresultLogger.checkedListBoxProj.Items.Count; i++)
            {
                formresultLogger.checkedListBoxProj.SetItemChecked(i, false);
            }
        }
        private void buttonVergleichen_Click(object sender, EventArgs e)
        {
            Vergleiche(formresultLogger.textBoxFilterText.Text);
        }
        /// <summary>
        /// Both checkboxes are wired to this handler. Silent mode is false, so the project type
        /// argument is ignored and the list follows the checkbox states. The new state is then
        /// saved to the ini.
        /// </summary>
        private void checkBoxNo3D_CheckedChanged(object sender, EventArgs e)
        {
            FillProjectList(false, ProjectType.All);
            formresultLogger.FillProjTable(projects);
            SchreibeIni();
        }
        private void comboBoxWert1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the name and the full path together, then saves them, so the ini and the
            // next Vergleiche use the same folder.
            resultFolderOne = formresultLogger.comboBoxWert1.Text;
            resultDirOnePath = Path.Combine(DirResults, resultFolderOne);
            SchreibeIni();
        }
        private void comboBoxWert2_SelectedIndexChanged(object sender, EventArgs e)
        {
            resultFolderTwo = formresultLogger.comboBoxWert2.Text;
            resultDirTwoPath = Path.Combine(DirResults, resultFolderTwo);
            SchreibeIni();
        }
        private void FormResultLogger_Load(object sender, EventArgs e)
        {
            FormResultLogger_Load();
        }
        /// <summary>
        /// Runs once the form loads, after InitResultLogger. The combo boxes receive the folder
        /// names read from the ini, which preselects the saved comparison.
        /// </summary>
        private void FormResultLogger_Load()
        {
            formresultLogger.FillProjTable(projects);
            formresultLogger.InitGrid();
            formresultLogger.FillComboboxes(DirResults, resultFolderOne, resultFolderTwo);
            FuelleTextBoxVersion();
            formresultLogger.SetStatusLabel(true, "init finished");
        }
        /// <summary>
        /// The text box value is the default folder name for SaveResults. Its suffix marks
        /// one-minute runs, for example "…-KW05-…_min".
        /// </summary>
        public void FuelleTextBoxVersion()
        {
            string simZusatz = "";

            if (formresultLogger.checkBoxMinutenSim.Checked)
            {
                simZusatz = "_min";
            }

            formresultLogger.textBoxVersion.Text = GetKalenderWocheUndJahrBezeichnung() + simZusatz;
        }
        /// <summary>
        /// Copies only the top-level files of the temp folder into the target and overwrites files
        /// with the same name. Files already in the target that are not in the temp folder stay.
        /// </summary>
        private void KopiereResults(string path)
        {
            formresultLogger.SetStatusLabel(false, "Fuelle");

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            foreach (string sourcePath in Directory.GetFiles(DirTempResults))
            {
                File.Copy(sourcePath, Path.Combine(path, Path.GetFileName(sourcePath)), true);
            }

            formresultLogger.SetStatusLabel(true, "Fuellung fertig");
        }
        /// <summary>
        /// Clears the list first, so repeated calls never accumulate entries. Interactive mode
        /// follows the two checkboxes, and silent mode follows projectType. With both checkboxes
        /// unchecked the list stays empty.
        /// </summary>
        private void FillProjectList(bool silentMode, ProjectType projectType)
        {
            projects.Clear();

            if (!silentMode)
            {
                // nutzereingaben
                if (formresultLogger.checkBoxNo3D.Checked)
                {
                    FillList(ResultLoggerFolders.Projects);
                }

                if (formresultLogger.checkBox3D.Checked)
                {
                    FillList(ResultLoggerFolders.Projects3D);
                }
            }
            else
            {
                // programmintern
                if (projectType != ProjectType.Only3D)
                {
                    FillList(ResultLoggerFolders.Projects);
                }

                if (projectType != ProjectType.OnlyNon3D)
                {
                    FillList(ResultLoggerFolders.Projects3D);
                }
            }
        }
        /// <summary>
        /// The target folder is created directly under DirResults. The guards reject a missing temp
        /// folder, an empty name and the name "reference", and they only show a message when the
        /// call is not silent.
        /// </summary>
        public void SaveResults(string dirSave, bool silentMode)
        {
            string destPath = "";

            if (!Directory.Exists(DirTempResults))
            {
                if (!silentMode)
                {
                    MessageBox.Show("Speichern nicht moegliche - keine Ergebnisse vorhanden.");
                }
                return;
            }

            if (dirSave == "")
            {
                if (!silentMode)
                {
                    MessageBox.Show("Speichern meldet Fehler: kein gültiges Verzeichnis angegeben");
                }
                return;
            }

            if (dirSave == "reference")
            {
                if (!silentMode)
                {
                    MessageBox.Show("Speichern meldet Fehler: reference ist reserviert.");
                }
                return;
            }

            destPath = Path.Combine(DirResults, dirSave);

            // An existing target is overwritten without asking in silent mode. In interactive
            // mode, answering No leaves both the temp folder and the target unchanged.
            if (Directory.Exists(destPath))
            {
                if (!silentMode)
                {
                    if (MessageBox.Show("Soll wirklich überschrieben werden? - " + formresultLogger.textBoxVersion.Text + " -", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }
            }
            else
            {
                Directory.CreateDirectory(destPath);
            }

            KopiereResults(destPath);

            // The temp folder is removed after copying, so a second save without a new simulation
            // fails the first guard.
            TempDirLoeschen();

            if (!silentMode)
            {
                formresultLogger.FillComboboxes(DirResults, resultFolderOne, resultFolderTwo);
            }
        }
        /// <summary>
        /// buttonFilter and buttonVergleichen share one handler, so filtering simply reruns the
        /// comparison with the current filter text.
        /// </summary>
        private void Init_EventHandlers()
        {
            formresultLogger.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            formresultLogger.checkBoxNo3D.CheckedChanged += new System.EventHandler(this.checkBoxNo3D_CheckedChanged);
            formresultLogger.checkBox3D.CheckedChanged += new System.EventHandler(this.checkBoxNo3D_CheckedChanged);
            formresultLogger.comboBoxWert1.SelectedIndexChanged += new System.EventHandler(this.comboBoxWert1_SelectedIndexChanged);
            formresultLogger.comboBoxWert2.SelectedIndexChanged += new System.EventHandler(this.comboBoxWert2_SelectedIndexChanged);
            formresultLogger.buttonVergleichen.Click += new System.EventHandler(this.buttonVergleichen_Click);
            formresultLogger.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
            formresultLogger.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
            formresultLogger.buttonSimulieren.Click += new System.EventHandler(this.buttonSimulieren_Click);
            formresultLogger.buttonFilter.Click += new System.EventHandler(this.buttonVergleichen_Click);
            formresultLogger.Load += new System.EventHandler(this.FormResultLogger_Load);
        }
        /// <summary>
        /// Each project file is simulated in turn, its results are written to the temp folder or
        /// the project is saved as a zip, and a failed project is logged without stopping the loop.
        /// </summary>
        public void Simuliere(List<string> simProjects, bool silentMode, bool isIrradianceInOneMinuteResolution)
        {
            Console.WriteLine("anzahl projekte=" + simProjects.Count.ToString());

            if (!silentMode)
            {
                if (Directory.Exists(DirTempResults))
                {
                    // Declining returns before any initialization. Accepting keeps the old files,
                    // and each project's .epa file is then overwritten by name.
                    if (MessageBox.Show("Soll wirklich überschrieben werden?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                }
                else
                {
                    Directory.CreateDirectory(DirTempResults);
                }
            }
            else
            {
                // In silent mode there is no prompt. Directory.CreateDirectory does nothing when
                // the folder exists, so earlier files stay.
                Directory.CreateDirectory(DirTempResults);
            }

            if (!silentMode)
            {
                formresultLogger.SetStatusLabel(false, "simuliere");
            }

            Console.WriteLine("Init...");
            ProgramManagement.Init(typeof(BravoMex.PV.Desktop.WinForms.Program));
            // Hourly results must be saved because ErzeugeErgebnisFile passes the hourly results
            // path to the file writer.
            ProgramManagement.Ini.Results.SaveHourlySimulationResults = true;
            ProgramManagement.Ini.Results.SaveOneMinuteSimulationResults = isIrradianceInOneMinuteResolution;

            // The converter repository is set before the unit system is chosen from the ini.
            UnitConvert.Repository = new UnitConverterRepository(ProgramManagement.Paths.UnitConverterData);
            UnitSystems.CurrentSystemId = ProgramManagement.Ini.UserUnitSystem;

            Console.WriteLine("IOC Factory Init...");
            IoCFactory.Initialize(new IoCFactoryConfiguration()
            {
                ConsumptionSdfFilePath =
                    ProgramManagement.Paths.DbConsumptionUserPath,
                ExeName =
                    Path.GetFileNameWithoutExtension(ProgramManagement.AppInfo.ExeName),
                MeteoSynDirPath =
                    ProgramManagement.Paths.MeteoSynDirPath
            });

            Console.WriteLine("Create Mapping...");

            // Reading Handle creates the form's window handle if it does not exist yet. The handle
            // is then passed to every simulation call.
            var intPtr = formresultLogger.Handle;

            Mappings.CreateMappings();

            foreach (string project in simProjects)
            {
                SimulationResultsModel simResult = null;
                currentProjectPath = project;
                currentProjectName = Path.GetFileNameWithoutExtension(currentProjectPath);

                Console.WriteLine("**************************simuliere " + currentProjectPath + "**************************");

                // Set again for each project on the current thread and left in place afterwards.
                // Later parsing and formatting with CurrentCulture on this thread, as in the
                // deviation methods, then uses the German decimal comma.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");

                if (!silentMode)
                {
                    // Selects the list entry of the project now running, so the user can see the
                    // progress in interactive mode.
                    for (int i = 0; i < formresultLogger.checkedListBoxProj.CheckedItems.Count; i++)
                    {
                        if (formresultLogger.checkedListBoxProj.CheckedItems[i].ToString() == currentProjectPath)
                        {
                            formresultLogger.checkedListBoxProj.SelectedItem = formresultLogger.checkedListBoxProj.CheckedItems[i];
                        }
                    }
                }

                // simulieren
                if (File.Exists(Path.Combine(ResultLoggerFolders.Projects, currentProjectPath)))
                {
                    simResult = new SimulationTestMethoden().SimulateProjectResultLogger(Path.Combine(ResultLoggerFolders.Projects, currentProjectPath), false, isIrradianceInOneMinuteResolution, intPtr);
                }
                else if (File.Exists(Path.Combine(ResultLoggerFolders.Projects3D, currentProjectPath)))
                {
                    simResult = new SimulationTestMethoden().SimulateProjectResultLogger(Path.Combine(ResultLoggerFolders.Projects3D, currentProjectPath), true, isIrradianceInOneMinuteResolution, intPtr);
                }

                // When saving is chosen, no .epa file is written for this project. That checkbox
                // is read even in silent mode.
                if (formresultLogger.checkBoxSimUndSpeichern.Checked)
                {
                    lock (SerializationManager.AutosaveLockObject)
                    {
                        Save.SaveProjectAndZip(Path.Combine(ResultLoggerFolders.SavedProjects, currentProjectPath));
                    }
                }
                else
                {
                    ErzeugeErgebnisFile(simResult);
                }

                // A project found in neither folder also ends here with a null result.
                if (simResult == null)
                {
                    Console.WriteLine("##############ERROR Projektsimulation " + currentProjectPath + " meldet Fehler -> siehe oben##################");
                }
            }

            if (!silentMode)
            {
                formresultLogger.SetStatusLabel(true, "simuliere fertig");
            }
        }
        /// <summary>
        /// Needs currentProjectName from the Simuliere loop. Energy is written in kWh per year and
        /// temperature in kelvin to the project's .epa file in the temp folder.
        /// </summary>
        private void ErzeugeErgebnisFile(SimulationResultsModel simResult)
        {
            if (simResult == null)
            {
                return;
            }

            // "Bilanz-Werte" in eine Datei im Temp-Dir schreiben
            ExportOptions exOptions = new ExportOptions() { EnergyUnit = UnitCodeStrings.KilowattHourPerYear, TemperatureUnit = UnitCodeStrings.DegreeKelvin };
            ResultsToFileWriteController writeController = new ResultsToFileWriteController();
            writeController.WriteResultsToFile(
                Path.Combine(DirTempResults, currentProjectName + ".epa"),
                exOptions,
                true,
                ProgramManagement.Paths.SimResultsHourlyPath);

            // Abschattungsfaktor wird außerhalb von xxx_EnergyBalanceSimResults berechnet
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel = simResult;
            var energieBilanz = new ResultsPresenter(ProjectController.ProjectModel).CreateGridEnergieBilanz(true);

            // zusätzliche Zeile berechnen
            ResultsTable zusatzZeilenTable = energieBilanz.MainTable;
            // The yearly SI value is scaled by 100 and rounded to one decimal. For example, 0.0234
            // becomes 2.34 and then 2.3.
            double wert = ProjectController.ProjectModel.ResultModel.SimulationResultsModel.ErtragsminderungDurchAbschattung.YearlyValueSI * 100;
            zusatzZeilenTable.AddRow("EnergiebilanzZusatz", wert.Round(1), ProjectController.ProjectModel.ResultModel.SimulationResultsModel.ErtragsminderungDurchAbschattung.UnitPerYear);

            if (zusatzZeilenTable != null)
            {
                // Written to the same .epa path as the first export.
                SimulationFrameworkResultsManager.WriteDataToFile((DataTable)zusatzZeilenTable, Path.Combine(DirTempResults, currentProjectName + ".epa"));
            }
        }
        public void TempDirLoeschen()
        {
            if (Directory.Exists(DirTempResults))
            {
                AlsavexDirectory.DeleteSynchronously(DirTempResults, true, 5000);
            }
        }
        /// <summary>
        /// Shows one bold header row per checked project, followed by one row per key from
        /// comparison folder two. Each row pairs the value from folder one with the value from
        /// folder two, plus the absolute and relative deviation.
        /// </summary>
        private void Vergleiche(string filter)
        {
            formresultLogger.listView1.Clear();
            formresultLogger.listView1.SuspendLayout();

            // Clear removed items and columns, so the grid is rebuilt before Columns[2] and
            // Columns[3] are set below.
            formresultLogger.InitGrid();

            foreach (object item in formresultLogger.checkedListBoxProj.CheckedItems)
            {
                string currentProject = "";
                currentProject = Path.GetFileNameWithoutExtension(item.ToString()) + ".epa";

                formresultLogger.listView1.Columns[2].Text = resultFolderOne;
                formresultLogger.listView1.Columns[3].Text = resultFolderTwo;

                List<string[]> resultsCurrentProject = new List<string[]>();

                ListViewItem itemProject = new ListViewItem();
                itemProject.SubItems.Clear();
                itemProject.Text = item.ToString();
                itemProject.Font = new Font(formresultLogger.Font, FontStyle.Bold);
                formresultLogger.listView1.Items.Add(itemProject);

                List<string> logger = new List<string>();

                string refResult = Path.Combine(resultDirOnePath, currentProject);
                // The file from folder two drives the rows, and the file from folder one supplies
                // the matching values. If either file is missing, the project gets a single
                // "FEHLER!" row.
                string reference = Path.Combine(resultDirTwoPath, currentProject);

                if (File.Exists(refResult) && File.Exists(reference))
                {
                    using (StreamReader sr = new StreamReader(File.OpenRead(reference), Encoding.Default))
                    {
                        String line;
                        // Read lines from the file until the end of 
                        // the file is reached.
                        while ((line = sr.ReadLine()) != null)
                        {
                            // The filter is a case-insensitive substring test on the whole line.
                            // An empty filter keeps every line.
                            if (line.ToLower().Contains(filter.ToLower()))
                                logger.Add(line);
                        }
                    }
                    for (int i = 0; i < logger.Count; i++)
                    {
                        // The first kept line is only skipped as a header when no filter is set.
                        // With a filter, the header stays only if it contains the filter text.
                        if (i == 0 && filter.IsEmpty()) //headerzeile nur umschireiben wenn nichts gefiltert wird
                            continue;
                        string[] extract = logger[i].Split(new char[] { ';' });
                        // Each kept line needs at least three fields. Slot 0 is the key, slot 1
                        // takes field 2, and slot 3 takes field 1 as the folder-two value. Slots
                        // 2, 4 and 5 are filled later from folder one.
                        string[] zwischenstand = new string[6] { extract[0], extract[2], "", extract[1], "", "" };
                        resultsCurrentProject.Add(zwischenstand);
                    }
                    logger.Clear();

                    using (StreamReader sr = new StreamReader(File.OpenRead(refResult), Encoding.Default))
                    {
                        String line;
                        // Read lines from the file until the end of 
                        // the file is reached.
                        while ((line = sr.ReadLine()) != null)
                        {
                            logger.Add(line);
                        }
                    }
                    for (int i = 0; i < resultsCurrentProject.Count; i++)
                    {
                        string[] attribute = resultsCurrentProject[i];
                        string count = attribute[0];
                        bool gefunden = false;
                        for (int j = 0; j < logger.Count; j++)
                        {
                            // Matching is by the whole key, the line's first field. The last
                            // matching line wins.
                            if (logger[j].StartsWith(count + ";"))
                            {
                                string[] extract = logger[j].Split(new char[] { ';' });
                                attribute[2] = extract[1];
                                // The folder-one value is treated as current and the folder-two
                                // value as reference. For example, a folder-one value of 100
                                // against a folder-two value of 105.5 gives 5.5 and 5.5 percent.
                                attribute[4] = BerechneAbsoluteAbweichung(attribute[2], attribute[3]);
                                attribute[5] = BerechneRelativeAbweichung(attribute[2], attribute[3]);
                                gefunden = true;
                            }
                        }

                        // A key missing from folder one is shown as "error". Its empty relative
                        // cell leaves the row white.
                        if (!gefunden)
                        {
                            attribute[2] = "error";
                            attribute[4] = "-";
                            attribute[5] = "";
                        }
                        ListViewItem viewItem = new ListViewItem();
                        viewItem.SubItems.Clear();
                        viewItem.Text = attribute[0];
                        viewItem.SubItems.Add(attribute[1]);
                        viewItem.SubItems.Add(attribute[2]);
                        viewItem.SubItems.Add(attribute[3]);
                        viewItem.SubItems.Add(attribute[4]);
                        viewItem.SubItems.Add(attribute[5]);
                        viewItem.BackColor = GetColorByString(attribute[5]);

                        formresultLogger.listView1.Items.Add(viewItem);
                    }
                }
                else
                {
                    string[] fehlerhaft = new string[6] { "FEHLER!", "", "", "", "", "" };
                    resultsCurrentProject.Add(fehlerhaft);

                    string[] attribute = fehlerhaft;
                    ListViewItem viewItem = new ListViewItem();
                    viewItem.SubItems.Clear();
                    viewItem.Text = attribute[0];
                    viewItem.SubItems.Add(attribute[1]);
                    viewItem.SubItems.Add(attribute[2]);
                    viewItem.SubItems.Add(attribute[3]);
                    viewItem.SubItems.Add(attribute[4]);
                    viewItem.SubItems.Add(attribute[5]);
                    viewItem.BackColor = GetColorByString(attribute[5]);
                    formresultLogger.listView1.Items.Add(viewItem);
                }

            }
            formresultLogger.listView1.ResumeLayout();
        }
        /// <summary>
        /// Returns GreenYellow for "nicht vergleichbar" and for a magnitude below 0.1, Gold from
        /// 0.1 up to below 1, and Tomato from 1 upward. For example, "0.5" gives Gold.
        /// </summary>
        private Color GetColorByString(string test)
        {
            Color ret = Color.White;
            float abweichung;

            try
            {
                if (test.Equals("nicht vergleichbar"))
                {
                    ret = Color.GreenYellow;
                    return ret;
                }

                // Only the relative-deviation text reaches this method, written in the current
                // culture. "-", "n.a." and "" fail to parse and stay white.
                abweichung = float.Parse(test, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            { return ret; }

            // The magnitude is taken first, so the three ranges below are disjoint and cover every
            // parsed value.
            abweichung = Math.Abs(abweichung);
            if (abweichung < 0.1)
            {
                ret = Color.GreenYellow;
            }
            if (abweichung >= 0.1 && abweichung < 1)
            {
                ret = Color.Gold;
            }
            if (abweichung >= 1)
            {
                ret = Color.Tomato;
            }
            return ret;
        }
        /// <summary>
        /// Adds the name of every file in the folder, with no extension filter and without the
        /// path. If reading the folder fails, nothing from it is added and the error is only shown
        /// outside silent mode.
        /// </summary>
        private void FillList(string path)
        {
            try
            {
                System.IO.DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] files = di.GetFiles();

                foreach (FileInfo fisl in files)
                {
                    projects.Add(fisl.Name);
                }
            }
            catch (Exception fehler)
            {
                // The inner exception's message is appended when present, since it often holds the
                // more specific cause.
                string innermessage = ((fehler.InnerException != null) ? fehler.InnerException.Message : "");

                if (!isSilentMode)
                {
                    MessageBox.Show(fehler.Message + "\n" + innermessage);
                }
            }
        }
        /// <summary>
        /// Creates the form together with the logger, so formresultLogger is non-null for every
        /// method. Handlers and ini values are only set later by InitResultLogger.
        /// </summary>
        public ResultLogger()
        {
            projects = new List<string>();
            formresultLogger = new FormResultLogger();
        }
    }
}
