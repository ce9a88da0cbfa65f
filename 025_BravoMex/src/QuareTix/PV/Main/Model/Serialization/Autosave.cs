/*
 * Keeps periodic autosave copies of the open project in Paths.AutosaveDir and sorts out leftover
 * autosaves from earlier runs or other instances. Init first scans the directory with
 * findAutosaves, then SetOptions starts a System.Threading.Timer whose callback calls ForceOnce.
 * ForceOnce writes a uniquely named file and records it in autosavePaths, dropping the oldest once
 * ten are queued. Deinit stops the timer, waits for any running callback, then deletes this
 * session's files and abandoned files past their age limit. All state is static and is shared by
 * timer callbacks and caller threads.
 */
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.Model.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.Properties;

namespace QuareTix.PV.Main.Model.Serialization;

using static QuareTix.PV.Main.SerializationManager;
using static QuareTix.PV.Main.Serialization.Save;
using static BravoMex.PV.Main.ProgramManagement.ProgramManagement;

public class Autosave
{
    /// <summary>
    /// Win32 error code checked in findAutosaves: access denied to another process's main module is
    /// logged as a warning, and any other code is logged as an error.
    /// </summary>
    private const int ERROR_ACCESS_DENIED = 5;

    /// <summary>
    /// Autosave files end like project files.
    /// </summary>
    public const string Extension = PVProjectExtension;

    private static IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<Autosave>();

    /// <summary>
    /// Created by SetOptions on first enable and disposed when autosave is turned off; the callback
    /// changes its period while a retry phase is active.
    /// </summary>
    private static Timer autosaveTimer;

    /// <summary>
    /// Files written by this session, oldest first; ForceOnce enqueues and rotates it, GetFileList
    /// reads it, and Deinit empties it. It is touched from timer callbacks as well as from caller
    /// threads.
    /// </summary>
    private static readonly ConcurrentQueue<string> autosavePaths = new ConcurrentQueue<string>();

    /// <summary>
    /// Autosaves carrying this machine's hash whose owning process was not found running at Init;
    /// GetFileListAbandoned lists them and the delete methods empty the queue.
    /// </summary>
    private static readonly Queue<string> secondAbandonedPath = new Queue<string>();

    /// <summary>
    /// Autosaves whose bracketed tag does not name this machine's hash; Deinit deletes them from
    /// disk once they are 30 days old.
    /// </summary>
    private static List<string> firstAutosaveAbandonedPath = new List<string>();

    /// <summary>
    /// True from starting the timer until stopping it in SetOptions; decides whether an enable call
    /// creates a timer or only adjusts its period.
    /// </summary>
    private static bool isStart;

    /// <summary>
    /// Normal timer period in seconds, restored after a retry phase ends.
    /// </summary>
    private static int IntervalSecondsCurrent = 300;

    /// <summary>
    /// Short retry period used while ForceOnce reports the autosave lock as busy.
    /// </summary>
    private static int tempIntervallSeconds = 15;

    /// <summary>
    /// Set while the timer runs at the retry period, so the switch and its log line happen once per
    /// busy phase.
    /// </summary>
    private static bool isFailForWrite;

    /// <summary>
    /// Passed to the timer as callback state; the callback takes it with TryEnter so ticks never
    /// overlap, and SetOptions locks it so stopping waits for a running tick.
    /// </summary>
    private static object objectForAutosaveLock;

    /// <summary>
    /// Eight hex digits from the hash code of the machine name; written into every autosave name
    /// and compared by isParentlessPath.
    /// </summary>
    private static string myProcessId = createMachineHash();

    /// <summary>
    /// Begin and Complete are raised around each ForceOnce save and handed to
    /// ThreadHelper.BeginInvokeEventHandlerOnUIMainThread with no sender or arguments.
    /// </summary>
    public static event EventHandler Begin;

    public static event EventHandler Complete;

    private static void raiseBegin()
    {
        ThreadHelper.BeginInvokeEventHandlerOnUIMainThread(Begin, null, null);
    }

    private static void raiseComplete()
    {
        ThreadHelper.BeginInvokeEventHandlerOnUIMainThread(Complete, null, null);
    }

    /// <summary>
    /// Scans the directory before the timer exists, so no file from this session is mixed into the
    /// abandoned lists, then applies the stored enable flag and interval.
    /// </summary>
    public static void Init(bool bFirstPVSOLInstance)
    {
        // Hole die Parameter und baue die Listen auf

        findAutosaves(bFirstPVSOLInstance);

        SetOptions(Ini.Autosave.AutoSaveEnabled, Ini.Autosave.AutoSaveIntervall);
    }

    /// <summary>
    /// Stopping first ensures no timer callback can enqueue a new file while deleteAllAutosaveFiles
    /// empties the queue.
    /// </summary>
    public static void Deinit()
    {
        SetOptions(false, 0);

        deleteAllAutosaveFiles();
    }

    /// <summary>
    /// A zero or negative interval turns autosave off. When autosave is already running, a
    /// different interval resets both due time and period, so the next save comes a full interval
    /// later; for example, 300 becomes 300000 ms. When autosave is stopped, enabling it creates a
    /// fresh lock object and timer whose first tick is one interval away.
    /// </summary>
    public static void SetOptions(bool autosaveEnabled, int autosaveIntervalInSeconds)
    {
        // prüfen, ob Parameter korrekt übergeben wurden
        if (autosaveEnabled && (autosaveIntervalInSeconds == 0 || autosaveIntervalInSeconds < 0))
            autosaveEnabled = false;

        if (autosaveEnabled == true)
        {
            if (isStart)
            {
                if (IntervalSecondsCurrent != autosaveIntervalInSeconds)
                {
                    logger.Info($"Autosave modified with autosave interval {autosaveIntervalInSeconds} seconds");
                    autosaveTimer?.Change(autosaveIntervalInSeconds * 1000, autosaveIntervalInSeconds * 1000);

                    IntervalSecondsCurrent = autosaveIntervalInSeconds;
                }
            }
            else
            {
                logger.Info($"Autosave started with autosave interval {autosaveIntervalInSeconds} seconds");
                objectForAutosaveLock = new object();
                autosaveTimer = new Timer(autosaveCallBack, objectForAutosaveLock, autosaveIntervalInSeconds * 1000, autosaveIntervalInSeconds * 1000);

                IntervalSecondsCurrent = autosaveIntervalInSeconds;
                isStart = true;
            }
        }
        else
        {
            if (isStart)
            {
                if (autosaveTimer != null)
                {
                    logger.Info("Autosave stopping");

                    // Taking the callback's lock waits for a tick in progress to end, and ticks
                    // firing meanwhile fail TryEnter and are skipped. Dispose(WaitHandle) signals
                    // once queued callbacks have finished; until then the loop logs an error every
                    // second.
                    lock (objectForAutosaveLock)
                    {
                        var waitHandle = new ManualResetEvent(false);
                        autosaveTimer.Dispose(waitHandle);

                        var count = 0;
                        while (!waitHandle.WaitOne(1000))
                            logger.Error($"Waiting for wait handle to complete ({++count})");
                    }

                    logger.Info("Autosave stopped and confirmed");
                }
                // Cleared even when autosaveTimer was null, so the next enable builds a new timer.
                isStart = false;
            }
        }
    }

    /// <summary>
    /// Files that isParentlessPath accepts go to firstAutosaveAbandonedPath. For a later instance,
    /// other running processes with the same name and major version are found, and every file whose
    /// name without extension ends with '.' plus that process's start-time hash is dropped as still
    /// owned. What remains goes to secondAbandonedPath; for the first instance nothing is dropped,
    /// so all of this machine's files count as abandoned.
    /// </summary>
    private static void findAutosaves(bool isFirstInstance)
    {
        var filesZipInDir = Directory.GetFiles(Paths.AutosaveDir, FileSystemItemSpecs.BestProjectOrAutoSaveFilesAllVersions);

        firstAutosaveAbandonedPath = filesZipInDir.Where(a => isParentlessPath(a)).ToList();

        var tempAutosavePaths = filesZipInDir.ToList();

        tempAutosavePaths.RemoveAll(filePath => firstAutosaveAbandonedPath.Contains(filePath));

        if (!isFirstInstance && tempAutosavePaths.Any())
        {
            var currentProcess = Process.GetCurrentProcess();

            var ownMajorPart = currentProcess.MainModule.FileVersionInfo.FileMajorPart;

            // Berechte, welche Prozesse bereits existieren und PVSOL Prozesse sind
            var pvsolProcesses = Process.GetProcessesByName(currentProcess.ProcessName);

            // Only processes with the same executable name are candidates, and the current process
            // is excluded.
            var notAbondeedPVSOLProcesses = pvsolProcesses.Where(process => process.Id != currentProcess.Id);

            List<string> processHashesOfRunningPVSOLs = new();
            foreach (var process in notAbondeedPVSOLProcesses)
            {
                bool isPVSOL;
                try
                {
                    isPVSOL = (process.MainModule.FileVersionInfo.FileMajorPart == ownMajorPart);
                }
                catch (Exception exception)
                {
                    if (exception is Win32Exception win32Exception)
                    {
                        if (win32Exception.NativeErrorCode == ERROR_ACCESS_DENIED)
                        {
                            logger.Warn("Could not access module via process", exception);
                        }
                        else
                        {
                            logger.Error("Unknown error", exception);
                        }
                    }
                    else
                    {
                        logger.Error("Unknown error", exception);
                    }

                    // When the module cannot be read, a window title containing the major version
                    // number counts as a match. If even the title cannot be read, the process is
                    // treated as a running instance, so its files stay out of the abandoned queue.
                    try
                    {
                        isPVSOL = process.MainWindowTitle.Contains(ownMajorPart.ToString());
                    }
                    catch
                    {
                        isPVSOL = true;
                    }
                }
                if (isPVSOL == true)
                {
                    processHashesOfRunningPVSOLs.Add(createProcessHash(process));
                }
            }

            // Prüfe, ob eine Autosave Datei der ggf. sichtbaren Instanzen gehört
            foreach (var processID in processHashesOfRunningPVSOLs)
            {
                // ForceOnce builds names ending in '.{machineHash}.{startHash}.{extension}', so
                // once the extension is cut the start-time hash is the last dotted part.
                tempAutosavePaths.RemoveAll(filePath => Path.GetFileNameWithoutExtension(filePath)?.EndsWith($".{processID}") ?? false);
            }
        }

        foreach (var item in tempAutosavePaths)
        {
            secondAbandonedPath.Enqueue(item);
        }

        // For a name like "Plant.(A1B2C3D4_2024-05-17 14-03-09).A1B2C3D4.0F0F0F0F.ext", the text
        // between the last '(' and ')' is the machine hash and the save time. The file is parentless
        // unless that text contains '_' and the part before the first '_' equals this machine's hash.
        bool isParentlessPath(string filePath)
        {
            // Am Ende des Dateinamen sollte in Klammern die ursprüngliche Datei stehen.
            int nPosFirstBracket = filePath.LastIndexOf('(');
            int nPosLastBracket = filePath.LastIndexOf(')');

            // A file counts as parentless when either bracket is missing or there is no '_' inside
            // the brackets.
            if (nPosFirstBracket > 0 && nPosLastBracket > 0)
            {
                var parentFileName = filePath.Substring(nPosFirstBracket + 1, nPosLastBracket - nPosFirstBracket - 1);

                // Muss man den Dateinamen nun aber noch in seine Bestandteile zerlegen
                int nPosDot = parentFileName.IndexOf('_');
                if (nPosDot > 0)
                {
                    string[] arrOfParts = parentFileName.Split('_');
                    return arrOfParts[0] != myProcessId;
                }
            }

            return true;
        }
    }
    /// <summary>Gibt die abfragenden Autosavedateien von PVSOL zurück.</summary>
    public static List<string> GetFileList()
    {
        // Lists this session's autosaves that still exist and carry a project extension, newest
        // creation time first; entries missing on disk are skipped but stay queued.
        List<string> autosaveFilesInfos = [];
        foreach (var filePath in autosavePaths)
        {
            if (File.Exists(filePath))
            {
                if (FileFunctions.FileHasProjectFileExtension(filePath))
                {
                    autosaveFilesInfos.Add(filePath);
                }
            }
        }

        return autosaveFilesInfos.OrderByDescending(f => new FileInfo(f).CreationTime).ToList();
    }

    /// <summary>
    /// Same filtering and order as GetFileList, applied to the files found abandoned at Init.
    /// </summary>
    public static List<string> GetFileListAbandoned()
    {
        List<string> autosaveFilesInfos = [];
        foreach (var filePath in secondAbandonedPath)
        {
            if (File.Exists(filePath))
            {
                if (FileFunctions.FileHasProjectFileExtension(filePath))
                {
                    autosaveFilesInfos.Add(filePath);
                }
            }
        }

        return autosaveFilesInfos.OrderByDescending(f => new FileInfo(f).CreationTime).ToList();
    }

    /// <summary>
    /// Counts queued entries without checking the disk, so the result can exceed the count from
    /// GetFileListAbandoned when files have gone.
    /// </summary>
    public static int GetCountFilesAbandoned()
    {
        return secondAbandonedPath.Count;
    }

    /// <summary>
    /// Deletes every file this session wrote, logging failures without retrying, then removes
    /// abandoned files by age: seven days for this machine's files and thirty for the rest.
    /// </summary>
    private static void deleteAllAutosaveFiles()
    {
        while (!autosavePaths.IsEmpty)
        {
            if (autosavePaths.TryDequeue(out string filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    logger.Error($"Deleting autosave file was not successful.", ex);
                }
            }
        }

        DeleteExpiredFilesInList(secondAbandonedPath, 7);

        deleteExpiredFilesInList(firstAutosaveAbandonedPath, 30);
    }

    public static void DeleteFilesAbandoned()
    {
        DeleteExpiredFilesInList(secondAbandonedPath, 0);
    }

    /// <summary>
    /// Age is counted in calendar days: a file created yesterday at 23:59 and checked today at
    /// 00:01 gives 1. Every entry is dequeued whether deleted or not, so the queue ends empty and
    /// younger files stay on disk but drop out of GetFileListAbandoned. With 0 days, as
    /// DeleteFilesAbandoned passes, any file not dated in the future is deleted.
    /// </summary>
    private static void DeleteExpiredFilesInList(Queue<string> ExpiredFilesAllowedList, int daysExipired)
    {

        while (ExpiredFilesAllowedList.Count > 0)
        {
            var filePath = ExpiredFilesAllowedList.Dequeue();
            var days = (DateTime.Now.Date - File.GetCreationTime(filePath).Date).Days;
            if (days >= daysExipired)
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    logger.Error($"Deleting autosave file was not successful.", ex);
                }
            }

        }
    }
    /// <summary>
    /// List counterpart using the same calendar-day rule, but it leaves the list unchanged.
    /// </summary>
    private static void deleteExpiredFilesInList(List<string> ExpiredFilesAllowedList, int daysExipired)
    {
        foreach (var filePath in ExpiredFilesAllowedList)
        {
            var days = (DateTime.Now.Date - File.GetCreationTime(filePath).Date).Days;
            if (days >= daysExipired)
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    logger.Error($"Deleting autosave file was not successful.", ex);
                }
            }
        }
    }

    /// <summary>
    /// Runs on a thread-pool thread for each timer tick. A busy autosave lock switches the timer to
    /// the retry period once, and the next result that is not busy, whether success or another
    /// error, restores the normal period. For example, with 300 s, a busy tick leads to retries
    /// every 15 s and then back to 300 s.
    /// </summary>
    private static void autosaveCallBack(object syncRootForZipperLock)
    {
        if (Monitor.TryEnter(syncRootForZipperLock))
        {
            try
            {
                var saveResult = ForceOnce();


                if (saveResult.Error == SaveError.AutosaveLockBusy)
                {
                    if (isFailForWrite == false)
                    {
                        logger.Warn($"Could not obtain access to ZIP File for autosave. Autosave will try again in {tempIntervallSeconds} seconds.");
                        autosaveTimer?.Change(tempIntervallSeconds * 1000, tempIntervallSeconds * 1000);
                        isFailForWrite = true;
                    }
                }
                else
                {
                    if (isFailForWrite == true)
                    {
                        logger.Warn($"Could again obtain access to ZIP File for autosave. Autosave will try next time in {IntervalSecondsCurrent} seconds.");
                        autosaveTimer?.Change(IntervalSecondsCurrent * 1000, IntervalSecondsCurrent * 1000);
                        isFailForWrite = false;
                    }
                }
            }
            finally
            {
                Monitor.Exit(syncRootForZipperLock);
            }
        }
        else
        {
            logger.Error("Error in CallBack - Monitor not avalaible and no Trying Listing");
        }
    }

    /// <summary>
    /// Eight hex digits from the hash code of the process start time; the same function tags this
    /// instance's files and identifies other instances' files in findAutosaves.
    /// </summary>
    private static string createProcessHash(Process instance)
    {
        return instance.StartTime.GetHashCode().ToString("X8");
    }

    private static string createMachineHash()
    {
        return Environment.MachineName.GetHashCode().ToString("X8");
    }

    /// <summary>
    /// Führt einmalig den Autosave durch und speichert im Autosave Ordner die aktuellen BPs, Dateitexte und Datenbanken in dieser Instanz von PVSOL.
    /// </summary>
    public static SaveResult ForceOnce()
    {
        logger.Info($"Autosave Zwinger check");
        // Once ten files are queued, the oldest is deleted before writing, so a steady run keeps
        // ten. This happens even if the save below is then skipped because the lock is busy.
        if (autosavePaths.Count >= 10)
        {
            if (autosavePaths.TryDequeue(out string path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    logger.Error($"Deleting autosave file was not successful.", ex);
                }
            }
        }

        string pathParent = "";
        // Without an open project file name, the autosave name starts directly with the bracketed
        // tag.
        if (!string.IsNullOrEmpty(ProjectController.FileName))
            pathParent = Path.GetFileNameWithoutExtension(ProjectController.FileName) + ".";

        // The machine hash in brackets is what isParentlessPath reads; the timestamp after it, with
        // no '_' and no character a file name cannot take, keeps successive file names unique.
        string autosaveFileNameAddInfo = $"({myProcessId}_{DateTime.Now:yyyy-MM-dd HH-mm-ss}).";

        // Full name parts, separated by dots: project name, bracketed tag, machine hash,
        // start-time hash, extension.
        string processIdHash = createMachineHash();
        string currentProcessStartHash = createProcessHash(Process.GetCurrentProcess());
        // Autosave-Datei wird mit aktuellem Zeitstempel im Autosave-Verzeichnis erstellt.
        string autosaveFileName = $"{pathParent}{autosaveFileNameAddInfo}{processIdHash}.{currentProcessStartHash}.{PVProjectExtension}";

        string autosaveFilePath = Path.Combine(Paths.AutosaveDir, autosaveFileName);

        // TryEnter instead of waiting: if another save holds AutosaveLockObject, the call returns
        // AutosaveLockBusy at once, and autosaveCallBack uses that to switch to retries.
        if (!Monitor.TryEnter(AutosaveLockObject))
        {
            logger.Warn("Could not obtain AutosaveLockObject. Skipping autosave.");
            return new SaveResult(SaveError.AutosaveLockBusy, "");
        }

        try
        {
            AutoSaveCurrentlyRunning = true;

            raiseBegin();

            // Checked before saving, so a path written again within the same second is not queued
            // twice.
            bool filenotexist = !File.Exists(autosaveFilePath);
            var autosaveResult = SaveProjectAndZipForAutosave(autosaveFilePath);

            if (!autosaveResult.Failed && filenotexist)
            {
                autosavePaths.Enqueue(Path.Combine(Paths.AutosaveDir, autosaveFilePath));
            }
            return autosaveResult;
        }
        catch (Exception ex)
        {
            // Exceptions become an UnexpectedError result carrying the message instead of escaping
            // to the timer thread.
            logger.Error("Error in Autosave", ex);
            return new SaveResult(SaveError.UnexpectedError, ex.Message);
        }
        finally
        {
            // Runs on every path once the lock is held, so the flag is cleared and the lock
            // released even when saving throws.
            raiseComplete();
            AutoSaveCurrentlyRunning = false;
            Monitor.Exit(AutosaveLockObject);
        }
    }
}
