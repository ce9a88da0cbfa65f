/*
 * Reports an exception to an issue tracker through its SOAP client, whose calls all pass the login
 * and password from Settings. The constructor turns the exception, runtime details and an optional
 * context into Summary and Description, and takes the project id from settings unless the
 * three-argument constructor overrides it. ReportIssue creates the issue and stores the returned
 * id in IssueId. AddNote and AddAttachment take an issue id explicitly and record what they send
 * in AttachedText and AttachedFileNames. The notification class reads those two lists when it
 * builds its chat message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using BravoMex.Infrastructure.Common.MantisConnectService;

namespace BravoMex.Infrastructure.Common
{
    public class AlsavexMantis
    {
        /// <summary>
        /// Created in the constructor but not contacted there; the first service call happens in
        /// ReportIssue, AddNote, AddAttachment, DeleteIssue or GetIssue.
        /// </summary>
        private readonly MantisConnectPortTypeClient mantisConnect;
        private string projectId;
        /// <summary>
        /// AttachedText gathers every note text passed to AddNote, and AttachedFileNames gathers
        /// names of files whose upload call returned; both start empty and have public setters, so
        /// a caller can replace them with null.
        /// </summary>
        private List<string> attachedText;
        private List<string> attachedFileNames;
        private string description;
        private string issueId;
        private string summary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlsavexMantis(Exception e, string context)
        {
            mantisConnect = new MantisConnectPortTypeClient(MantisConnectConfiguration.CreateBinding(), MantisConnectConfiguration.EndpointAddress);
            AttachedText = new List<string>();
            AttachedFileNames = new List<string>();

            var currentOsPlatformInformation = Environment.OSVersion;
            var sb = new StringBuilder();
            sb.AppendFormat("Culture: {0}\n", Thread.CurrentThread.CurrentCulture);
            sb.AppendFormat("Exception: {0}\n", e);

            // For ExternalException and its subclasses the numeric ErrorCode is written on its own
            // line after the exception text.
            if (e is ExternalException)
            {
                sb.AppendFormat("ExternalException: {0}\n", (e as ExternalException).ErrorCode);
            }

            // GetEntryAssembly returns null when the process was started from unmanaged code; the
            // assembly containing this class is reported instead.
            var asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

            // The date uses local time with the dd.MM.yyyy HH:mm:ss pattern; asm.GetName() prints
            // the full assembly name, so the version appears twice.
            sb.AppendFormat("Executable: {0} Version: {1} (.NET {2})\nDatetime: {3}\nPlatform: {4} Version: {5} ProcessorCount: {6}, Process in shutdown: {7}, Current Thread ID: {8}\n", asm.GetName(), asm.GetName().Version, Environment.Version, DateTime.Now.ToString(@"dd.MM.yyyy HH:mm:ss"), currentOsPlatformInformation.Platform, currentOsPlatformInformation.VersionString, Environment.ProcessorCount, Environment.HasShutdownStarted ? "Yes" : "No", Environment.CurrentManagedThreadId);

            // Lists only the loaded assemblies whose full name starts with "QUARETIX"; the match
            // is case-sensitive.
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies().Where(c => c.FullName.StartsWith("QUARETIX")))
            {
                sb.AppendFormat("Assembly: {0}, Version: {1}\n", a.GetName().Name, a.GetName().Version);
            }

            // A null or empty context adds no Context section.
            if (!string.IsNullOrEmpty(context))
            {
                sb.AppendFormat("\nContext: {0}\n", context);
            }

            // Only the exception message becomes the summary; everything else goes into
            // Description, which ReportIssue sends as the issue body. Both can still be changed
            // through their setters before ReportIssue.
            Description = sb.ToString();
            Summary = e.Message;

            // Default project; the three-argument constructor overwrites it after this body has
            // run.
            projectId = Settings.Default.MantisProjektID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlsavexMantis(Exception e, string context, string projectId) : this(e, context)
        {
            // The chained constructor has completed, so this replaces the project id read from
            // settings.
            this.projectId = projectId;
        }

        public List<string> AttachedText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return attachedText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                attachedText = value;
            }
        }

        public List<string> AttachedFileNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return attachedFileNames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                attachedFileNames = value;
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                description = value;
            }
        }

        public string IssueId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return issueId;
            }
            // Only ReportIssue assigns it, with either the new id or a fixed failure text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                issueId = value;
            }
        }

        public string Summary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return summary;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                summary = value;
            }
        }

        /// <summary>
        /// Reads the whole file into memory, derives extension and name from the path text, and
        /// uploads it to the given issue. Example: for C:\logs\app.log the extension is "log" and
        /// the file name is "app.log"; a path with no dot yields the whole path as the extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAttachment(string attachmentPath, string addIssueId)
        {
            try
            {
                using (FileStream fs = new FileStream(attachmentPath, FileMode.Open, FileAccess.Read))
                {
                    byte[] file = new byte[fs.Length];
                    // A single Read call fills the buffer; a length above int.MaxValue throws and
                    // ends up in the catch below.
                    fs.Read(file, 0, Convert.ToInt32(fs.Length));
                    var fileids = attachmentPath.Split('.');
                    var fileextension = fileids[fileids.Length - 1];
                    var filenames = attachmentPath.Split('\\', '/');
                    var filename = filenames[filenames.Length - 1];
                    mantisConnect.mc_issue_attachment_add(Settings.Default.MantisUserLogin, Settings.Default.MantisUserPW, addIssueId, filename, fileextension, file);
                    // The name is recorded only after the upload call returns without an
                    // exception.
                    AttachedFileNames.Add(filename);
                }
            }
            catch (Exception ex)
            {
                // Any failure (missing file, read error, upload error) becomes a note on the same
                // issue with the path, message and stack trace. If that note also fails, both
                // messages go to the console and nothing reaches the caller.
                try
                {
                    AddNote(addIssueId, string.Format(@"Fehler beim Anhängen vom Path {0}", attachmentPath) + "\r\nException: " + ex.Message + "\r\nException: " + ex.StackTrace);
                }
                catch (Exception t)
                {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(t.Message);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNote(string issueId, string noteText)
        {
            var note = new IssueNoteData { text = noteText };
            // The text is recorded before the remote call, so it stays in AttachedText even when
            // mc_issue_note_add throws; that exception propagates to the caller.
            AttachedText.Add(noteText);
            mantisConnect.mc_issue_note_add(Settings.Default.MantisUserLogin, Settings.Default.MantisUserPW, issueId, note);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteIssue(string issueId)
        {
            mantisConnect.mc_issue_delete(Settings.Default.MantisUserLogin, Settings.Default.MantisUserPW, issueId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IssueData GetIssue(string issueId)
        {
            // Returns the service's record for the id; service errors propagate.
            return mantisConnect.mc_issue_get(Settings.Default.MantisUserLogin, Settings.Default.MantisUserPW, issueId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReportIssue()
        {
            // The severity lookup in the initializer below is a separate service call that runs
            // before the try. Its failures, including a list with fewer than seven entries for
            // index 6, therefore propagate to the caller instead of producing the failure text.
            var userData = new AccountData { id = Settings.Default.MantisUserID };

            // Assemble issue.
            var issueData = new IssueData
            {
                category = string.Empty,
                priority = new ObjectRef(),
                severity = mantisConnect.mc_enum_severities(Settings.Default.MantisUserLogin, Settings.Default.MantisUserPW)[6],
                status = new ObjectRef(),
                resolution = new ObjectRef(),
                reproducibility = new ObjectRef(),
                projection = new ObjectRef(),
                eta = new ObjectRef(),
                view_state = new ObjectRef(),
                version = null,
                id = string.Empty,
                project = new ObjectRef { id = projectId },
                reporter = userData,
                summary = Summary,
                description = Description
            };

            try
            {
                // On success IssueId holds the id the service assigned, and the method returns it.
                IssueId = mantisConnect.mc_issue_add(Settings.Default.MantisUserLogin, Settings.Default.MantisUserPW, issueData);
            }
            catch (Exception ex)
            {
                // On any failure this fixed text is stored and returned in place of an id, and the
                // exception is only written to the console.
                IssueId = "Issue Eintrag nicht möglich.";
                Console.WriteLine(ex);
            }

            return IssueId;
        }
    }
}
