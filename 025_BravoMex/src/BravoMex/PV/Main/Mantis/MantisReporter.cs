/*
 * Creates an issue in the tracker and then fans out follow-up work: a chat notification, an
 * optional mail to the user, and attachments that are copied into a per-issue temp folder,
 * uploaded and then deleted. A lazily created private singleton holds the REST helper, the logger
 * and a locked list of running tasks. Issue creation and file copying block the caller, while
 * notification, mail and upload run as tracked background tasks that WaitForPendingSubmits can
 * wait on. Failures after the issue exists are logged and also posted to it as notes.
 */
using QuareTix.Common.Logger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuareTix.Common;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.Serialization;
 using Environment = System.Environment;
 using Path = System.IO.Path;

namespace BravoMex.PV.Main.Mantis
{
    public class MantisReporter
    {
        /// <summary>
        /// Created on first access through Instance and kept for the life of the process, so every
        /// call shares one task list.
        /// </summary>
        private static MantisReporter _instance;
        private readonly MantisRestHelper mRestHelper;
        /// <summary>
        /// Holds background tasks that have not finished yet. Every access goes through
        /// lock(mTasks), because TaskFinished removes entries from thread-pool threads.
        /// </summary>
        private readonly List<Task> mTasks;
        private readonly IAlsavexLogger _logger;

        private static MantisReporter Instance
        {
            get { return _instance ?? (_instance = new MantisReporter()); }
        }

        private MantisReporter()
        {
            mTasks = new List<Task>();
            _logger = AlsavexLoggingConfiguration.GetLogger<MantisReporter>();
            mRestHelper = new MantisRestHelper();
        }

        /// <summary>
        /// Only chat notification, mail and upload run in the background. Issue creation and
        /// copying files into the folder happen on the caller's thread. If creation fails or yields
        /// id 0, the method returns at once, because AddIssueInMantis has already sent the chat
        /// message with id -1.
        /// </summary>
        public static void SubmitMantisReportAsync(Issue issue, bool attachLogFiles, bool attachProjectFiles)
        {
            var issueAdded = Instance.AddIssueInMantis(issue, out int issueId);
            if (!issueAdded)
            {
                return;
            }
            Instance.SubmitToMattermost(issueId, issue);
            Instance.SendMailToUserInBackground(issue, issueId);
            // The files are copied first, and the upload and deletion then share one task. This
            // way the folder is deleted only after every file in it has been tried.
            var attachmentFilesDirectory = Instance.StoreAttachmentsInDirectory(attachLogFiles, attachProjectFiles,
                issueId);
            if (!String.IsNullOrWhiteSpace(attachmentFilesDirectory))
            {
                Instance.AddBackgroundTask(() =>
                {
                    Instance.AddAttachmentsFromDirToIssue(issueId, attachmentFilesDirectory);
                    Instance.CleanupDirectory(attachmentFilesDirectory);
                });
            }
        }

        /// <summary>
        /// The task joins the list before it starts, so it cannot finish and try to remove itself
        /// before it is listed. The continuation runs on any outcome, including faulted, so
        /// finished tasks always leave the list.
        /// </summary>
        private void AddBackgroundTask(Action action)
        {
            var task = new Task(action);
            lock (mTasks)
            {
                mTasks.Add(task);
            }
            task.ContinueWith(TaskFinished, TaskScheduler.Default);
            task.Start(TaskScheduler.Default);
        }

        private void SendMailToUserInBackground(Issue issue, int issueId)
        {
            AddBackgroundTask(() => SendMailIfEmailAddressGiven(issue, issueId));
        }

        /// <summary>
        /// A null or empty address means no mail is sent; the task still runs and simply ends.
        /// </summary>
        private void SendMailIfEmailAddressGiven(Issue issue, int issueId)
        {
            if (!String.IsNullOrEmpty(issue.UserEmail))
            {
                var mailHelper = new MantisEmail();
                mailHelper.SendMailToUser(issue.UserEmail, issueId);
            }
        }

        /// <summary>
        /// Issue creation failures use this with issueId -1 and a non-empty errorMessage.
        /// Successful reports pass the real id and an empty message.
        /// </summary>
        private void SubmitToMattermost(int issueId, Issue issueToSubmit, string errorMessage = "")
        {
            AddBackgroundTask(() => InformDevsAboutMantisReport(issueId, issueToSubmit, errorMessage));
        }

        private void InformDevsAboutMantisReport(int issueId, Issue issueToSubmit, string errorMessage = "")
        {
            var mattermostNotifier = new MattermostNotifier(_logger);

            mattermostNotifier.SendMantisBugToChatClientInNewestRoom(issueId, issueToSubmit, errorMessage);
        }

        /// <summary>
        /// Takes a snapshot of the list and empties it under the lock, then waits up to timeoutInMs
        /// for all of the tasks. A timeout just returns, and the AggregateException from faulted
        /// tasks is swallowed. Tasks still running after the call keep going but are no longer
        /// tracked, so a second call does not wait for them.
        /// </summary>
        public static void WaitForPendingSubmits(int timeoutInMs)
        {
            Task[] tasks;
            lock (Instance.mTasks)
            {
                tasks = Instance.mTasks.ToArray();
                Instance.mTasks.Clear();
            }
            if (tasks.Any())
            {
                try
                {
                    Task.WaitAll(tasks, timeoutInMs);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true only when the REST call succeeded and a non-zero id was parsed. In every
        /// failure case issueId stays 0, the error is logged and chat is told with id -1. A parsed
        /// id of 0 is handled the same way as a parse exception.
        /// </summary>
        private bool AddIssueInMantis(Issue issue, out int issueId)
        {
            issueId = 0;
            string mantisMessage;
            try
            {
                mantisMessage = mRestHelper.AddIssue(issue);
            }
            catch (Exception ex)
            {
                var msg = "Fehler beim Anlegen des Mantis-Issues: " + GetDescription(issue);
                _logger.Error(msg, ex);
                SubmitToMattermost(-1, issue, msg);
                return false;
            }
            try
            {
                issueId = mRestHelper.ParseMantisIssueId(mantisMessage);
                if (issueId == 0)
                {
                    var msg = "Fehler beim Ermitteln der Mantis-Issue-ID: " + mantisMessage + " - " +
                              GetDescription(issue);
                    _logger.Error(msg);
                    SubmitToMattermost(-1, issue, msg);
                }
            }
            catch (Exception ex)
            {
                var msg = "Fehler beim Ermitteln der Mantis-Issue-ID: " + mantisMessage + " - " +
                          GetDescription(issue);
                _logger.Error(msg, ex);
                SubmitToMattermost(-1, issue, msg);
            }

            return issueId != 0;
        }

        /// <summary>
        /// For the description "Crash on save" this yields two line breaks, "Description:", one
        /// line break and then "Crash on save". That text is appended to the error messages above.
        /// </summary>
        private string GetDescription(Issue issue)
        {
            return Environment.NewLine + Environment.NewLine + "Description:" + Environment.NewLine + issue.Description;
        }

        /// <summary>
        /// Returns null when neither flag is set or the folder cannot be created, and the caller
        /// then schedules no upload. A failed copy does not change the result, so the folder may
        /// come back with fewer files or none.
        /// </summary>
        private string StoreAttachmentsInDirectory(bool attachLogFiles, bool attachProjectFiles, int issueId)
        {
            string attachmentFilesDirectory = null;
            if ((attachLogFiles || attachProjectFiles))
            {
                attachmentFilesDirectory = CreateTemporaryAttachmentDirAndCheckWritePermission(issueId);
                if (!string.IsNullOrEmpty(attachmentFilesDirectory))
                {
                    if (attachProjectFiles)
                    {
                        AddAutosaveToDirectory(issueId, attachmentFilesDirectory);
                        AddNewestAutosaveZipToDirectory(issueId, attachmentFilesDirectory);
                    }
                    if (attachLogFiles)
                    {
                        AddLogFilesToDirectory(issueId, attachmentFilesDirectory);
                    }
                }
            }

            return attachmentFilesDirectory;
        }

        /// <summary>
        /// For issue 1234 the folder is
        /// LocalApplicationData\&lt;GardazoFolderName&gt;\LogProject1234. CreateDirectory also
        /// succeeds when the folder already exists. A failure is logged and added to the issue as a
        /// note, and returning null then skips all attachments.
        /// </summary>
        private string CreateTemporaryAttachmentDirAndCheckWritePermission(int issueId)
        {
            try
            {
                var tempgardazoDir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    ProgramManagement.ProgramManagement.AppInfo.GardazoFolderName,
                    "LogProject" + issueId);
                Directory.CreateDirectory(tempgardazoDir);
                return tempgardazoDir;
            }
            catch (Exception ex)
            {
                Instance._logger.Error("Create Directory 'tempGardazoDir' failed.", ex);
                Instance.AddExceptionAsNoteToMantisIssue("Create Directory 'tempGardazoDir' failed.", ex, issueId);
                return null;
            }
        }

        /// <summary>
        /// Names the file after the current project, or NEW_PROJECT if there is none, adds the
        /// suffix _ISSUE and then Autosave.Extension. For example, project Roof.xyz becomes
        /// &lt;temp&gt;\Roof_ISSUE with the autosave extension.
        /// </summary>
        private void AddAutosaveToDirectory(int issueId, string tempgardazoDir)
        {
            // using filename of project. will be generated if not present
            string fileName = string.IsNullOrEmpty(QuareTix.PV.Main.ProjectController.FileName)
                ? "NEW_PROJECT"
                : Path.GetFileNameWithoutExtension(QuareTix.PV.Main.ProjectController.FileName);
            // simply add as suffix to display issue to project in mantis
            fileName += "_ISSUE";
            // build filename with autosave extension and path of temp directory
            var autosaveFileName = Path.Combine(tempgardazoDir, (Path.ChangeExtension(fileName, Autosave.Extension)));

            try
            {
                // The save reports a failure in its result; it is handed to the catch below.
                var saveResult = Save.SaveProjectAndZipForAutosave(autosaveFileName);
                if (saveResult.Failed)
                {
                    throw new IOException("Autosave failed: " + saveResult.Error);
                }
            }
            catch (Exception ex)
            {
                // Both thrown and reported save failures end here. Only a note is added, and the
                // remaining attachments are still gathered.
                var msg = String.Format("Can not serialize current project for adding to mantis issue {0}.", issueId);
                _logger.Error(msg, ex);
                AddExceptionAsNoteToMantisIssue(msg, ex, issueId);
            }
        }

        /// <summary>
        /// Takes the first entry of Autosave.GetFileList() as the newest autosave and copies it
        /// under its own name. File.Copy does not overwrite here, so a name that already exists in
        /// the folder throws and is logged and noted like any other failure. An empty list adds
        /// nothing.
        /// </summary>
        private void AddNewestAutosaveZipToDirectory(int issueId, string tempDir)
        {
            var files = Autosave.GetFileList();

            if (files.Count > 0)
            {
                try
                {
                    var newestAutosaveFile = Path.GetFileName(files[0]);
                    if (!string.IsNullOrEmpty(newestAutosaveFile))
                    {
                        File.Copy(files[0], Path.Combine(tempDir, newestAutosaveFile));
                    }
                }
                catch (Exception ex)
                {
                    var msg = String.Format("Can not delete previous zipped autosaves for adding to mantis issue {0}.",
                        issueId);
                    _logger.Error(msg, ex);
                    AddExceptionAsNoteToMantisIssue(msg, ex, issueId);
                }
            }
        }

        /// <summary>
        /// The main log is copied under a .vpa name, so the upload step sends it through private
        /// data removal. The .diag log and the startup log keep their names and are uploaded
        /// unchanged.
        /// </summary>
        private void AddLogFilesToDirectory(int issueId, string tempDir)
        {
            //Attachments aus den Logs
            AddOneLogFileToDirectory(issueId, AlsavexLoggingConfiguration.LogFilePath, true, tempDir);
            AddOneLogFileToDirectory(issueId, AlsavexLoggingConfiguration.LogFilePath + ".diag", false, tempDir);
            AddOneLogFileToDirectory(issueId, BravoMex.Infrastructure.Common.Wow6432Models.Wow6432Constants.StartupLogFilePath,
                false, tempDir);
        }

        /// <summary>
        /// A log that does not exist is skipped without a note. The copy overwrites, so a folder
        /// left over from an earlier run with the same issue id does not cause a failure. With
        /// createNewLogFileName true, app.log is stored as app.vpa.
        /// </summary>
        private void AddOneLogFileToDirectory(int issueId, string logFilePath, bool createNewLogFileName, string tempDir)
        {
            //Wenn Log-Datei vorhanden, füge es in die temp-Directory ein, wird später mit Mantis gesamt deleted (nicht Log)
            if (File.Exists(logFilePath))
            {
                var logFileName = Path.GetFileName(logFilePath);
                try
                {
                    if (!string.IsNullOrEmpty(logFileName))
                    {
                        // ersetze logname durch gardazo project (passend zu temp dir)
                        var newLogFileName = createNewLogFileName
                            ? Path.ChangeExtension(logFileName, ".vpa")
                            : logFileName;

                        var outFile = Path.Combine(tempDir, newLogFileName);
                        File.Copy(logFilePath, outFile, true);
                    }
                }
                catch (Exception ex)
                {
                    var msg = String.Format("Can not copy {0} for mantis issue {1}.", logFileName, issueId);
                    _logger.Error(msg, ex);

                    AddExceptionAsNoteToMantisIssue(msg, ex, issueId);
                }
            }
        }

        /// <summary>
        /// Uploads every file in the folder. A file whose lowercased extension contains ".vpa" (for
        /// example .VPA) first has its private data removed. Each send method catches its own
        /// errors, so one failing file does not stop the rest.
        /// </summary>
        private void AddAttachmentsFromDirToIssue(int issueId, string attachDir)
        {
            if (!string.IsNullOrEmpty(attachDir))
            {
                var filePaths = Directory.GetFiles(attachDir);

                foreach (var filePath in filePaths)
                {
                    if (Path.GetExtension(filePath).ToLower().Contains(".vpa"))
                    {
                        SendAttachedLogInIssueWithoutPrivateData(issueId, filePath);
                    }
                    else
                    {
                        SendAttachmentInIssue(issueId, filePath);
                    }
                }
            }
        }

        /// <summary>
        /// Removal works on the file in the temp folder, not on the source log. If removal throws,
        /// the file is not uploaded at all and only a note is added, so only files that went
        /// through removal are sent.
        /// </summary>
        private void SendAttachedLogInIssueWithoutPrivateData(int issueId, string valProj)
        {
            if (!File.Exists(valProj))
            {
                return;
            }

            try
            {
                Zipper.RemovePrivateDataFromProject(valProj);
            }
            catch (Exception ex)
            {
                var msg = String.Format("Can not execute private data reset on {0} for mantis issue {1}.",
                    Path.GetFileName(valProj), issueId);
                _logger.Error(msg, ex);

                AddExceptionAsNoteToMantisIssue(msg, ex, issueId);
                return;
            }
            SendAttachmentInIssue(issueId, valProj);
        }

        /// <summary>
        /// Attachment reads the whole file into memory and the helper then posts it. Errors from
        /// reading and from uploading alike end as a log entry plus a note on the issue.
        /// </summary>
        private void SendAttachmentInIssue(int issueId, string valProj)
        {
            if (!File.Exists(valProj))
            {
                return;
            }

            try
            {
                var attachment = new Attachment(valProj);
                mRestHelper.AddAttachment(issueId, attachment);
            }
            catch (Exception ex)
            {
                var msg = String.Format("Can not add attachment {0} to mantis issue {1}.", Path.GetFileName(valProj),
                    issueId);
                _logger.Error(msg, ex);

                AddExceptionAsNoteToMantisIssue(msg, ex, issueId);
            }
        }

        /// <summary>
        /// The note holds the message, the exception message and the stack trace on separate lines.
        /// If the note itself fails, it is only logged, so error reporting never throws back into
        /// the attachment steps.
        /// </summary>
        private void AddExceptionAsNoteToMantisIssue(string message, Exception ex, int issueId)
        {
            try
            {
                mRestHelper.AddNote(issueId,
                    new IssueNote(message + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace));
            }
            catch (Exception ex2)
            {
                _logger.Error("Can not add note to mantis issue " + issueId, ex2);
            }
        }

        /// <summary>
        /// Deletes the folder recursively, with 5000 passed as the last argument. Any error is
        /// ignored, so a locked file only leaves the folder behind.
        /// </summary>
        private void CleanupDirectory(string dirPath)
        {
            try
            {
                if (Directory.Exists(dirPath))
                {
                    QuareTix.Common.DirectoryMethods.AlsavexDirectory.DeleteSynchronously(dirPath, true, 5000);
                }
            }
            catch
            {
                // Fehler bei Zugriff ist ok
            }
        }

        /// <summary>
        /// Runs as the continuation of every background task. If WaitForPendingSubmits has already
        /// cleared the list, Remove finds nothing and does nothing.
        /// </summary>
        private void TaskFinished(Task task)
        {
            lock (mTasks)
            {
                mTasks.Remove(task);
            }
        }
    }

    /// <summary>
    /// One attachment block of a chat post. Json.NET writes each property under its JsonProperty
    /// name, and Fields is created empty and filled by callers through the getter.
    /// </summary>
    internal class MattermostMessageAttachment
    {
        private readonly string mColor;
        private string mText;
        private string mTitle;
        private string mTitleLink;
        private readonly List<MattermostAttachmentField> mAttachmentFields;

        public MattermostMessageAttachment(System.Drawing.Color color)
        {
            // Passing the color through its ARGB value gives an unnamed color, so ToHtml returns a
            // #RRGGBB string instead of a color name. For example, Color.Red becomes #FF0000 and
            // the alpha channel is dropped.
            mColor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(color.ToArgb()));
            mAttachmentFields = new List<MattermostAttachmentField>();
        }

        [Newtonsoft.Json.JsonProperty("color")]
        public string Color
        {
            get { return mColor; }
        }

        [Newtonsoft.Json.JsonProperty("text")]
        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        [Newtonsoft.Json.JsonProperty("title")]
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        [Newtonsoft.Json.JsonProperty("title_link")]
        public string TitleLink
        {
            get { return mTitleLink; }
            set { mTitleLink = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("fields")]
        public List<MattermostAttachmentField> Fields
        {
            get { return mAttachmentFields; }
        }
    }

    /// <summary>
    /// One title and value pair shown inside a chat attachment; Short is written as the "short"
    /// flag.
    /// </summary>
    internal class MattermostAttachmentField
    {
        private readonly bool mIsShort;
        private readonly string mTitle;
        private readonly string mValue;

        public MattermostAttachmentField(bool isShort, string title, string value)
        {
            mIsShort = isShort;
            mTitle = title;
            mValue = value;
        }

        [Newtonsoft.Json.JsonProperty("short")]
        public bool Short
        {
            get { return mIsShort; }
        }

        [Newtonsoft.Json.JsonProperty("title")]
        public string Title
        {
            get { return mTitle; }
        }

        [Newtonsoft.Json.JsonProperty("value")]
        public string Value
        {
            get { return mValue; }
        }
    }
    
    /// <summary>
    /// The top-level chat post with a user name, text and attachments. The attachment list starts
    /// empty and callers fill it through the getter.
    /// </summary>
    internal class MattermostMessage
    {
        private readonly string mUserName;
        private readonly string mText;
        private readonly List<MattermostMessageAttachment> mAttachments;

        public MattermostMessage(string userName, string text)
        {
            mUserName = userName;
            mText = text;
            mAttachments = new List<MattermostMessageAttachment>();
        }

        [Newtonsoft.Json.JsonProperty("username")]
        public string UserName
        {
            get { return mUserName; }
        }

        [Newtonsoft.Json.JsonProperty("text")]
        public string Text
        {
            get { return mText; }
        }

        [Newtonsoft.Json.JsonProperty("attachments")]
        public List<MattermostMessageAttachment> Attachments
        {
            get { return mAttachments; }
        }
    }
}
