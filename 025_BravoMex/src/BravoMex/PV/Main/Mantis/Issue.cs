/*
 * Turns an exception into an issue report that Newtonsoft.Json serializes under the keys given by
 * its JsonProperty attributes. The constructor switches the thread to the invariant culture,
 * builds a diagnostic description and a summary of at most 128 characters, fixes project, category
 * and reproducibility, takes severity from its argument, then restores both cultures. User problem
 * text, e-mail, database user ids and program version are not serialized as such; each property
 * reads or replaces one entry in the custom field list, which the description step already fills
 * with version and user ids.
 */
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.PV.Main.ProgramManagement;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;
using BravoMex.Infrastructure.Common;

namespace BravoMex.PV.Main.Mantis
{
    public class Issue : IMantisSerilizable
    {
        private readonly Category _category;
        private string _description;
        private List<CustomField> _customFields;
        private readonly Project _project;
        private readonly Severity _severity;
        private string _summary;
        private readonly Reproducibility _reproducibility;
        private readonly IAlsavexLogger _logger;

        /// <summary>
        /// Severity defaults to Crash; the cultures are saved first so the original regional
        /// culture can be reported and restored.
        /// </summary>
        public Issue(Exception exception, SeverityType severityType = SeverityType.Crash)
        {
            //Immer in englischer Kultur
            CultureInfo cultureBefore1 = Thread.CurrentThread.CurrentCulture;
            CultureInfo cultureBefore2 = Thread.CurrentThread.CurrentUICulture;
            // Both cultures are set to invariant so numbers and dates formatted while the report
            // is built do not follow the user's regional settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

            _logger = AlsavexLoggingConfiguration.GetLogger<Issue>();

            // Must exist before GetDescription runs, because GetDescription sets ProgramVersion
            // and DbUserIds, whose setters search and add to this list.
            CustomFields = new List<CustomField>();

            // Receives the saved culture rather than the current one, so the description records
            // the user's regional culture instead of the invariant culture now active.
            Description = GetDescription(exception, cultureBefore1);

            Summary = GetSummary(exception);

            // Project, category and reproducibility are the same fixed values for every report;
            // only severity varies, through the constructor argument.
            _project = new Project(124, "PV.NET");

            _reproducibility = new Reproducibility("always");

            _severity = new Severity(severityType);

            _category = new Category(383, "PV.NET");

            Thread.CurrentThread.CurrentCulture = cultureBefore1;
            Thread.CurrentThread.CurrentUICulture = cultureBefore2;
        }

        /// <summary>
        /// Builds a one-line title: the optional premium marker, the release version text with some
        /// resource texts replaced or removed, a dot, the exception type name without the word
        /// Exception, a dot and space, then the message.
        /// </summary>
        private string GetSummary(Exception ex)
        {
            string exceptionType = ex.GetType().Name;
            string msg = ex.Message;

            string premium = ProgramManagement.ProgramManagement.AppInfo.IsPremium ?
                " " + Resources.RS_SeeSaw81 + " " : "";

            // Trim applies only to the edited version text, so when the premium marker is present
            // its leading and trailing spaces stay in the result.
            string strProgrammNameVersionRelease = premium + ProgramManagement.ProgramManagement.AppInfo.VersionsnummerRelease.Replace(Resources.RS_Unendlich2345, " std ").Replace(Resources.RS_NEUESIMULATION702, "").Replace(Resources.RS_Trialversion, Resources.RS_TitleBalance12).Trim();

            // Example: version text V and an InvalidOperationException with message "Bad state"
            // give "V.InvalidOperation. Bad state".
            string summary = strProgrammNameVersionRelease + "." + exceptionType.Replace("Exception", "") + ". " + msg;

            // Caps the summary at 128 characters: a 150-character summary keeps its first 128,
            // while one of exactly 128 comes back unchanged in content.
            if (summary.Length >= 128)
            {
                return summary.Substring(0, 128);
            }

            return summary;
        }

        /// <summary>
        /// Assembles a multi-line plain-text report: program, language and regional culture, the
        /// full exception text with HResult, assembly and environment data, then optional sections.
        /// Each optional section has its own try block, so a failure there is logged and the report
        /// is still returned without that section.
        /// </summary>
        private string GetDescription(Exception ex, CultureInfo cutureInfo)
        {
            StringBuilder builder = new StringBuilder();

            string programmNameVersionRelease = ProgramManagement.ProgramManagement.AppInfo.ProgrammNameVersionRelease;
            // Side effect: also stores the program name and version as the ProgramVersion custom
            // field, which needs CustomFields to exist already.
            ProgramVersion = programmNameVersionRelease;
            builder.AppendFormat("Program: " + programmNameVersionRelease);
            builder.AppendLine();

            builder.AppendFormat("Language: " + ProgramManagement.ProgramManagement.Ini.LanguageTag);
            builder.AppendLine();

            builder.AppendFormat("System language(Regional): {0}", cutureInfo);
            builder.AppendLine();
            builder.AppendLine();

            builder.AppendLine(String.Format("{0}", ex));
            // X8 prints the 32-bit value as eight hex digits, so an HResult of -2147467259 appears
            // as 0x80004005.
            builder.AppendLine(String.Format("Exception HResult: 0x{0:X8}", ex.HResult));
            builder.AppendLine();

            // Only exceptions derived from ExternalException get an extra ErrorCode block, in the
            // same eight-digit hex form.
            var ee = ex as ExternalException;
            if (ee != null)
            {
                builder.AppendFormat("ExternalException");
                builder.AppendLine();
                builder.AppendFormat("ErrorCode: 0x{0:X8}", ee.ErrorCode);
                builder.AppendLine();
                builder.AppendLine();
            }

            // GetEntryAssembly can return null, for example when the process was not started by a
            // managed executable, so the executing assembly is used instead.
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            builder.AppendFormat("Assembly");
            builder.AppendLine();
            builder.AppendFormat("Name: {0}, Version: {1}", assembly.GetName(), assembly.GetName().Version);
            builder.AppendLine();
            builder.AppendFormat("Clr {0}", Environment.Version);
            builder.AppendLine();

            // The custom pattern gives day, month, four-digit year and 24-hour time; the time
            // separators come from the invariant culture active at this point.
            builder.AppendFormat("DateTimeNow {0}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            builder.AppendLine();

            builder.AppendFormat("OSPlatform: {0}, VersionString: {1}", Environment.OSVersion.Platform,
                Environment.OSVersion.VersionString);
            builder.AppendLine();
            builder.AppendFormat("ProcessorCount={0}", Environment.ProcessorCount);
            builder.AppendLine();

            builder.AppendLine("OSArchitecture=" + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine));
            builder.AppendFormat("PerformingShutdown?={0}", Environment.HasShutdownStarted ? "yes" : "no");
            builder.AppendLine();
            builder.AppendFormat("RequestedThread?={0}", Environment.CurrentManagedThreadId);
            builder.AppendLine();

            //Assemblies laden
            foreach (Assembly assemblyLoaded in AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.FullName.StartsWith("BravoMex") || assembly.FullName.StartsWith("QuareTix"))
                .OrderBy(assembly => assembly.FullName))
            {
                // Only loaded assemblies whose full name starts with BravoMex or QuareTix are
                // listed, sorted by full name, each on its own line with simple name and version.
                builder.AppendLine();
                builder.AppendFormat("Name: {0}, Version: {1}", assemblyLoaded.GetName().Name,
                    assemblyLoaded.GetName().Version);
            }

            builder.AppendLine();

            // Screens
            builder.AppendLine();
            try
            {
                builder.AppendLine("ScreenConfigurations:");
                foreach (AlsavexScreen screen in AlsavexScreen.AllScreens)
                {
                    // Each screen line shows physical width by height, left/top position and
                    // scaling as a percentage, e.g. a scaling factor of 1.25 prints as 125%.
                    builder.AppendLine(string.Format("   {0}x{1}, {2}/{3}, {4}%", screen.PhysicalBounds.Width,
                        screen.PhysicalBounds.Height, screen.PhysicalBounds.Left, screen.PhysicalBounds.Top,
                        screen.ScalingFactor * 100));
                }
            }
            catch (Exception ee2)
            {
                _logger.Error("Exception in AlsavexScreen.GetScreen", ee2);
            }

            // Forms
            builder.AppendLine();
            try
            {
                // Forms are gathered into a separate string and appended under the "Active
                // forms..." heading only if at least one form was found.
                var stringForms = string.Empty;
                foreach (Form form in Application.OpenForms)
                {
                    stringForms += string.Format("Formname: {0} Visible:{1} {2}", form.Name, form.Visible,
                        Environment.NewLine);
                    Control control = form.ActiveControl;
                    if (control != null)
                    {
                        stringForms += string.Format("Control: {0} Visible:{1} {2}", control.Name,
                            control.Visible, Environment.NewLine); ;
                        // Follows the chain of active controls down through nested containers; the
                        // loop ends when a level has no active control or the control is not a
                        // ContainerControl, since null is never a ContainerControl.
                        while (control is ContainerControl)
                        {
                            control = ((ContainerControl)control).ActiveControl;
                            if (control != null)
                            {
                                stringForms += string.Format("Subcontrol: {0} Visible:{1} {2}",
                                    control.Name, control.Visible, Environment.NewLine); ;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(stringForms))
                {
                    builder.AppendFormat("Active forms..." + Environment.NewLine + stringForms);
                }
            }
            catch (Exception ee2)
            {
                _logger.Error("Exception in ActiveForm", ee2);
            }
            // Wpf window
            try
            {
                var stringWpf = string.Empty;
                // Application.Current is null when no WPF application object exists, e.g. in a
                // pure Windows Forms process; the null-conditional then skips the WPF section.
                var windows = System.Windows.Application.Current?.Windows;
                if (windows != null)
                {
                    foreach (System.Windows.Window wpfFormWindow in windows)
                    {
                        stringWpf += string.Format("WpfFormWindow: {0} Visible:{1} {2}", wpfFormWindow.GetType().Name,
                            wpfFormWindow.IsVisible, Environment.NewLine);
                    }
                    if (!string.IsNullOrEmpty(stringWpf))
                    {
                        builder.AppendLine();
                        builder.AppendFormat("WpfWindows..." + Environment.NewLine + stringWpf);
                    }
                }
            }
            catch (Exception ee2)
            {
                _logger.Error("Exception in Application.Current", ee2);
            }

            // AntiVirus
            try
            {
                // Both security sections call OsSecurity helpers that return ready-formatted text;
                // a failure in either is logged and the other section still runs.
                string antiVirus = OsSecurity.GetAvSoftwareInfosAsFormattedString();
                builder.AppendLine();
                builder.AppendFormat("AntiVirus..." + Environment.NewLine + antiVirus);
            }
            catch (Exception ee2)
            {
                _logger.Error("Exception in AntiVirus", ee2);
            }

            // AntiSpyware
            try
            {
                string antiSpyWare = OsSecurity.GetAntiSpyWareInfosAsFormattedString();
                builder.AppendLine();
                builder.AppendFormat("AntiSpyWare..." + Environment.NewLine + antiSpyWare);
            }
            catch (Exception ee2)
            {
                _logger.Error("Exception in AntiSpyWare", ee2);
            }

            // DbUserIds
            try
            {
                // The Any check is required because Aggregate without a seed throws on an empty
                // sequence.
                if (ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.Any())
                {
                    // Joins the ids with semicolons, e.g. a, b and c become a;b;c.
                    var dbUserIds = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.Aggregate((e1, e2) => e1 + ";" + e2);
                    builder.AppendFormat(Environment.NewLine);
                    builder.Append("DbUserIds ");
                    builder.AppendFormat(dbUserIds);
                    builder.AppendFormat(Environment.NewLine);

                    // Also stored as the DbUserId custom field, so the ids reach the serialized
                    // report beside the description text.
                    DbUserIds = dbUserIds;
                }
            }
            catch (Exception ee2)
            {
                _logger.Error("Exception in AntiSpyWare", ee2);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Chosen by the constructor's caller and passed to the Severity object; Crash is the
        /// default.
        /// </summary>
        public enum SeverityType
        {
            Crash,
            Major,
            Minor
        }

        [JsonProperty("custom_fields")]
        internal List<CustomField> CustomFields
        {
            get { return _customFields; }
            set { _customFields = value; }
        }

        [JsonProperty("summary")]
        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }

        [JsonProperty("description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [JsonProperty("category")]
        public Category Category
        {
            get { return _category; }
        }

        [JsonProperty("project")]
        public Project Project
        {
            get { return _project; }
        }

        [JsonProperty("severity")]
        internal Severity Severity
        {
            get { return _severity; }
        }

        [JsonProperty("reproducibility")]
        internal Reproducibility Reproducibility
        {
            get { return _reproducibility; }
        }

        /// <summary>
        /// Stored as a custom field; null or empty clears it. The four custom-field properties here
        /// follow the same pattern, differing only in field name and numeric field id.
        /// </summary>
        [JsonIgnore]
        public string UserProblemDescription
        {
            get
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "UserProblemDescription");
                return customField != null ? customField.Value : null;
            }
            set
            {
                // Removes at most one existing entry before adding, so setting the value twice
                // leaves a single entry with the latest text; an empty value only removes.
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "UserProblemDescription");
                if (customField != null) CustomFields.Remove(customField);

                if (String.IsNullOrEmpty(value))
                    return;

                var @field = new CustomField(new Field(8, "UserProblemDescription"), value);
                CustomFields.Add(@field);
            }
        }


        [JsonIgnore]
        public string UserEmail
        {
            get
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "UserEmail");
                return customField != null ? customField.Value : null;
            }
            set
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "UserEmail");
                if (customField != null) CustomFields.Remove(customField);

                if (String.IsNullOrEmpty(value))
                    return;

                var @field = new CustomField(new Field(7, "UserEmail"), value);
                CustomFields.Add(@field);
            }
        }

        [JsonIgnore]
        public string DbUserIds
        {
            get
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "DbUserId");
                return customField != null ? customField.Value : null;
            }
            set
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "DbUserId");
                if (customField != null) CustomFields.Remove(customField);

                if (String.IsNullOrEmpty(value))
                    return;

                var @field = new CustomField(new Field(9, "DbUserId"), value);
                CustomFields.Add(@field);
            }
        }

        /// <summary>
        /// Normally filled by GetDescription from the application info during construction.
        /// </summary>
        [JsonIgnore]
        public string ProgramVersion
        {
            get
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "ProgramVersion");
                return customField != null ? customField.Value : null;
            }
            set
            {
                CustomField customField = CustomFields.FirstOrDefault(c => c.Field.Name == "ProgramVersion");
                if (customField != null) CustomFields.Remove(customField);

                if (String.IsNullOrEmpty(value))
                    return;

                var @field = new CustomField(new Field(10, "ProgramVersion"), value);
                CustomFields.Add(@field);
            }
        }
    }
}
