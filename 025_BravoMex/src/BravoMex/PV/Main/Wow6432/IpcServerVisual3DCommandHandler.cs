/*
 * Bridges commands arriving from the Visual3D process over an IPC server to callbacks in the host
 * program, and answers them. RegisterForCommands binds each command name to a private handler, and
 * UnregisterForCommands removes the same pairs. Most handlers follow one pattern: they preset a
 * default result, call the matching Visual3DCallbacks method inside try, log the exception and
 * usually show an error dialog, and in finally send the result back under the same command name.
 * Because of that finally, the other side gets a reply even after a failure or an early return.
 * Show3DHelp is the one command that sends no reply.
 */
using QuareTix.Common.Logger;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.GUI.Forms;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Main.Wow6432
{
    /// <summary>
    /// Verarbeitet Visual3D Kommandos
    /// </summary>
    public class IpcServerVisual3DCommandHandler
    {
        /// <summary>
        /// Used both to subscribe the handlers and to send each reply, always under the command
        /// name that triggered it.
        /// </summary>
        private readonly IIpcServer _ipcServer;
        /// <summary>
        /// Does the actual work for every command; the handlers here only parse the payload, call
        /// it and turn its result into a reply string.
        /// </summary>
        private readonly Visual3DCallbacks _visual3DCallbacks;
        private readonly IAlsavexLogger _logger;

        /// <summary>
        /// Only stores the dependencies and gets a logger; no command is handled until
        /// RegisterForCommands is called.
        /// </summary>
        public IpcServerVisual3DCommandHandler(IIpcServer ipcServer ,Visual3DCallbacks visual3DCallbacks )
        {
            _logger = AlsavexLoggingConfiguration.GetLogger<IpcServerVisual3DCommandHandler >();
            _ipcServer = ipcServer;
            _visual3DCallbacks = visual3DCallbacks;
        }

        /// <summary>
        /// Each command name maps to exactly one handler here. A new command needs a line both here
        /// and in UnregisterForCommands, otherwise it is never removed.
        /// </summary>
        public void RegisterForCommands()
        {
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.NewProject, OnNewProject);
            
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.OpenHorizonDialog, OnOpenHorizonDialog);
            
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ShowMap, OnShowMap);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ShowPvModuleDialog, OnShowPvModuleDialog);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ShowInverterConfiguration, OnShowInverterConfiguration);
            
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.CheckPvModuleInDb, OnCheckIfPvModuleGuidExistsInDb);

            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.GetWrAnzPhasen, OnGetWrAnzPhasen);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.GetWrACNennLeistung, OnGetWrACNennLeistung);

            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ShowMassPlan, OnShowMassPlan);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ShowStrangPlan, OnShowStrangPlan);
            
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.Show3DHelp, OnShow3DHelp);

            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ShowSystemCheck, OnShowSystemCheck);

            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ProjectSave, OnProjectSave);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ProjectSaveAs, OnProjectSaveAs);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.ProjectAutosave, OnProjectAutosave);

            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.MinimizeHost, OnMinimizeHost);

            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.TakeHorizontScreenShot, OnTakeHorizontScreenShot);
            _ipcServer.RegisterForCommand(Visual3DContract.CommandNames.UnzipK2BaseFiles, OnUnzipK2BaseFiles);
        }

        /// <summary>
        /// Passes the same name and handler pairs as RegisterForCommands. Method-group delegates
        /// for the same instance and method compare equal, so each pair here matches the one that
        /// was registered.
        /// </summary>
        public void UnregisterForCommands()
        {
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.NewProject, OnNewProject);
            
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.OpenHorizonDialog, OnOpenHorizonDialog);
            
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ShowMap, OnShowMap);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ShowPvModuleDialog, OnShowPvModuleDialog);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ShowInverterConfiguration, OnShowInverterConfiguration);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.CheckPvModuleInDb, OnCheckIfPvModuleGuidExistsInDb);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.GetWrAnzPhasen, OnGetWrAnzPhasen);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.GetWrACNennLeistung, OnGetWrACNennLeistung);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ShowMassPlan, OnShowMassPlan);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ShowStrangPlan, OnShowStrangPlan);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.Show3DHelp, OnShow3DHelp);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ShowSystemCheck, OnShowSystemCheck);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ProjectSave, OnProjectSave);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ProjectSaveAs, OnProjectSaveAs);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.ProjectAutosave, OnProjectAutosave);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.MinimizeHost, OnMinimizeHost);

            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.TakeHorizontScreenShot, OnTakeHorizontScreenShot);
            _ipcServer.UnregisterForCommand(Visual3DContract.CommandNames.UnzipK2BaseFiles, OnUnzipK2BaseFiles);
        }

        /// <summary>
        /// Replies with a folder path for a new 3D project. The default is the Visu3d directory
        /// from the program paths. If the callback throws, the error is only logged, with no
        /// dialog, and Visual3D still receives that default path rather than nothing.
        /// </summary>
        private void OnNewProject(string obj)
        {
            var newProjectFolder = ProgramManagement.ProgramManagement.Paths.Visu3dDirPath;
            try
            {
                newProjectFolder = _visual3DCallbacks.OnNew3dProject();
                
            }
            catch (Exception e)
            {
                _logger.Error("OnNewProject", e);
            }
            finally
            {
                // Ergebnis zurück an Visual3D Projekt
                _ipcServer.Send(Visual3DContract.CommandNames.NewProject, newProjectFolder);
            }
        }

     
        /// <summary>
        /// Replies with bool.ToString(), so the text is True or False. False is also sent when the
        /// callback throws, after the error is logged and shown to the user.
        /// </summary>
        private void OnOpenHorizonDialog(string obj)
        {
            var isOk = false;
            try
            {
                // Horizont laden und zurücksenden
                isOk = _visual3DCallbacks.OnOpenHorizonDialog();
            }
            catch (Exception e)
            {
                _logger.Error("OnOpenHorizonDialog", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.OpenHorizonDialog, isOk.ToString());
            }
        }

        private void OnShowMap(string obj)
        {
            // PvSol Send immer OK zurück ans Visual3D Projekt (falls der Benutzer einen Fehler macht
   
            var visual3DMapModel = JsonConvert.DeserializeObject<Visual3DMapModel>(obj);

            // The deserialization above runs outside this try. An exception while parsing obj
            // therefore leaves the handler before the finally, and no reply is sent.
            try
            {
                // A null model, for example when obj is the JSON text null, returns early. The
                // finally still runs and sends SerializeObject(null), which is the text null.
                if (visual3DMapModel == null)
                {
                    _logger.Error("OnShowMap: Keine Daten vorhanden");
                    return;
                }

                // The invisible form provides a window handle: bgForm.Invoke runs OnStartPVSolMap
                // on the thread that owns the form, and the form is disposed when the using block
                // ends.
                using (var bgForm = new FormUIBackgroundWorkerInvisible())
                {
                    var bgSettings = new UIBackgroundWorkerSettings(bgForm, null, null);
                    // visual3DMapModel is captured by the lambda. An assignment inside it is what
                    // the finally serializes, provided the lambda has run by the time DoWork
                    // returns.
                    UIBackgroundWorker.DoWork(bgSettings, () =>
                    {
                        // NEU: PVSolMap ohne Dialog aufrufen
                        var visual3DMapModelNew = (Visual3DMapModel)bgForm.Invoke(new StartPVSolMapDelegate(_visual3DCallbacks.OnStartPVSolMap));
                        // The incoming model is replaced only when the new one reports Success;
                        // otherwise the model Visual3D sent is returned unchanged.
                        if (visual3DMapModelNew.Success)
                        {
                            visual3DMapModel = visual3DMapModelNew;
                        }
                    });
                }
            }
            catch (Exception e)
            {
                _logger.Error("OnShowMap", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ShowMap, JsonConvert.SerializeObject(visual3DMapModel));
            }
        }

        /// <summary>
        /// Same reply scheme as the other dialog handlers, but the error dialog uses a dedicated
        /// inverter resource message instead of the generic one.
        /// </summary>
        private void OnShowInverterConfiguration(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnShowInverterConfiguration();
            }
            catch (Exception e)
            {
                _logger.Error("OnShowInverterConfiguration", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_BeiDerWechselrichterverschaltungIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ShowInverterConfiguration, isOk.ToString());
            }
        }
        /// <summary>
        /// Ignores obj. Replies with the callback's bool, or with False after a logged and shown
        /// error.
        /// </summary>
        private void OnShowPvModuleDialog(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnShowPvModuleDialog();
            }
            catch (Exception e)
            {
                _logger.Error("OnShowPvModuleDialog", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ShowPvModuleDialog, isOk.ToString());
            }
        }
        /// <summary>
        /// Expects JSON with ModuleGuid and ModuleVersion. Parsing is inside the try here, so
        /// malformed JSON is logged, shown and answered with False. A null model also ends as
        /// False, but without a dialog.
        /// </summary>
        private void OnCheckIfPvModuleGuidExistsInDb(string obj)
        {
            bool isGuidInDb = false;
            try
            {
                var checkPvModuleInDbModel = JsonConvert .DeserializeObject<Visual3DCheckPvModuleModel>(obj);
                if (checkPvModuleInDbModel == null)
                {
                    _logger.Error("OnCheckIfPvModuleGuidExistsInDb: Keine Daten vorhanden");
                    return;
                }
                    
                isGuidInDb = _visual3DCallbacks.OnCheckPvModuleInDb(checkPvModuleInDbModel.ModuleGuid, checkPvModuleInDbModel.ModuleVersion);
            }
            catch (Exception e)
            {
                _logger.Error("OnCheckIfPvModuleGuidExistsInDb", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.CheckPvModuleInDb, isGuidInDb.ToString());
            }
        }
        private void OnGetWrAnzPhasen(string obj)
        {
            // 1 is the fallback value that is sent when the payload is null or the lookup throws.
            double anzPhasen = 1;
            try
            {
                var inverterInfoModel = JsonConvert.DeserializeObject<Visual3DGetInverterInfoModel>(obj);
                if (inverterInfoModel == null)
                {
                    _logger.Error("OnGetWrAnzPhasen: Keine Daten vorhanden");
                    return;
                }

                anzPhasen = _visual3DCallbacks.OnGetWrAnzPhasen(inverterInfoModel.WrGuid, inverterInfoModel.WrVersion);
                
            }
            catch (Exception e)
            {
                _logger.Error("OnGetWrAnzPhasen", e); 
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                // Invariant culture keeps a dot as the decimal separator whatever the host culture
                // is. For example, 1.5 is sent as 1.5 and not 1,5, and a whole value like 3 is
                // sent as 3.
                _ipcServer.Send(Visual3DContract.CommandNames.GetWrAnzPhasen, anzPhasen.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Same shape as OnGetWrAnzPhasen, with the same WrGuid and WrVersion payload. The fallback
        /// sent on null input or failure is also 1, formatted with the invariant culture.
        /// </summary>
        private void OnGetWrACNennLeistung(string obj)
        {
            double acLeistung = 1;
            try
            {
                var inverterInfoModel = JsonConvert.DeserializeObject<Visual3DGetInverterInfoModel>(obj);
                if (inverterInfoModel == null)
                {
                    _logger.Error("OnGetWrACNennLeistung: Keine Daten vorhanden");
                    return;
                }

                acLeistung = _visual3DCallbacks.OnGetWrACNennLeistung(inverterInfoModel.WrGuid, inverterInfoModel.WrVersion);

            }
            catch (Exception e)
            {
                _logger.Error("OnGetWrACNennLeistung", e); 
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.GetWrACNennLeistung, acLeistung.ToString(System.Globalization.CultureInfo.InvariantCulture ));
            }
        }

        /// <summary>
        /// obj is passed to the callback unparsed. The reply is its bool as True or False, or False
        /// after a failure.
        /// </summary>
        private void OnShowMassPlan(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnShowMassPlan(obj);
            }
            catch (Exception e)
            {
                _logger.Error("OnShowMassPlan", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ShowMassPlan, isOk.ToString());
            }
        }

        /// <summary>
        /// Same as OnShowMassPlan: obj goes through as is, and the callback's bool is the reply.
        /// </summary>
        private void OnShowStrangPlan(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnShowStrangPlan(obj);
            }
            catch (Exception e)
            {
                _logger.Error("OnShowStrangPlan", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ShowStrangPlan, isOk.ToString());
            }
        }

        /// <summary>
        /// The only handler without a reply. obj must be an integer in text form; for example "12"
        /// is passed as 12. Null or non-numeric text makes int.Parse throw, which is logged and
        /// shown like a callback failure.
        /// </summary>
        private void OnShow3DHelp(string obj)
        {
            try
            {
                _visual3DCallbacks.OnShow3DHelp(int.Parse(obj));
            }
            catch (Exception e)
            {
                _logger.Error("OnShow3DHelp", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
        }

        /// <summary>
        /// Ignores obj and replies False when the callback throws.
        /// </summary>
        private void OnShowSystemCheck(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnShowSystemCheck();
            }
            catch (Exception e)
            {
                _logger.Error("OnShowSystemCheck", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ShowSystemCheck, isOk.ToString());
            }
        }
                
        /// <summary>
        /// Save, SaveAs and Autosave share one pattern; of the three, only Autosave suppresses the
        /// error dialog.
        /// </summary>
        private void OnProjectSave(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnProjectSave();
            }
            catch (Exception e)
            {
                _logger.Error("OnProjectSave", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ProjectSave, isOk.ToString());
            }
        }

        private void OnProjectSaveAs(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnProjectSaveAs();
            }
            catch (Exception e)
            {
                _logger.Error("OnProjectSaveAs", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.ProjectSaveAs, isOk.ToString());
            }
        }   

        private void OnProjectAutosave(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnProjectAutosave();
            }
            catch (Exception e)
            {
                // Kein Fehler anzeigen, da die Visual-Anwendung im Autosave int REleativem Pfad nicht schreiben darf
                _logger.Error("OnProjectAutosave", e);
            }
            finally
            {
                // False goes back on failure, so Visual3D learns the autosave did not succeed,
                // while the user sees no dialog.
                _ipcServer.Send(Visual3DContract.CommandNames.ProjectAutosave, isOk.ToString());
            }
        }

        /// <summary>
        /// As with autosave, a failure here is only logged, with no dialog, and False is sent.
        /// </summary>
        private void OnMinimizeHost(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnMinimizeHost();
            }
            catch (Exception e)
            {
                _logger.Error("OnMinimizeHost", e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.MinimizeHost, isOk.ToString());
            }
        }
        /// <summary>
        /// The command name and the callback name are spelled differently and must stay as they
        /// are. Replies False if the callback throws, after logging and showing the error.
        /// </summary>
        private void OnTakeHorizontScreenShot(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnTakeHorizonScreenShot();
            }
            catch (Exception e)
            {
                _logger.Error("OnTakeHorizontScreenShot", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.TakeHorizontScreenShot, isOk.ToString());
            }
        }

        /// <summary>
        /// obj is handed to the callback as is. Replies True or False, with False also after a
        /// logged and shown failure.
        /// </summary>
        private void OnUnzipK2BaseFiles(string obj)
        {
            var isOk = false;
            try
            {
                isOk = _visual3DCallbacks.OnUnzipK2BaseFiles(obj);
            }
            catch (Exception e)
            {
                _logger.Error("OnUnzipK2BaseFiles", e);
                ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten
                    + " " + Resources.RS_DafuerBittenWirUmEntschuldigung, e);
            }
            finally
            {
                _ipcServer.Send(Visual3DContract.CommandNames.UnzipK2BaseFiles, isOk.ToString());
            }
        }                                      
    }
}
