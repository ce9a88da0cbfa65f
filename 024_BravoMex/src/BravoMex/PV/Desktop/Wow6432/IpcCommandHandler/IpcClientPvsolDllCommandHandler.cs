/*
 * Listens for eight IPC commands, each with a plain string payload, and forwards each one to
 * PvsolDllWrapper. Every handler follows one pattern: log, call the wrapper inside try, log any
 * exception, and send the reply in finally. Calls that return a value put it into the reply as
 * text, using a default of -1 or false when the call throws. The other calls reply with an empty
 * string. Registration and unregistration list the same names and methods and must stay matched.
 */
using System;
using BravoMex.Infrastructure.Common.Logger;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc.Interfaces;
using BravoMex.PV.Desktop.Wow6432.PvsolDll;
using Newtonsoft.Json;

namespace BravoMex.PV.Desktop.Wow6432.IpcCommandHandler
{
    /// <summary>
    /// Routes roof and economy library commands to the wrapper; each handler replies with a
    /// matching done message whatever the outcome.
    /// </summary>
    internal class IpcClientPvsolDllCommandHandler : IpcClientCommandHandler
    {
        private readonly PvsolDllWrapper pvsolDllWrapper;

        public IpcClientPvsolDllCommandHandler(IIpcClient ipcClient, IntPtr ownerWindowHandle)
            : base(ipcClient, ownerWindowHandle, AlsavexLoggerProvider.GetLogger<IpcClientPvsolDllCommandHandler>())
        {
            pvsolDllWrapper = new PvsolDllWrapper(); // is no IDisposable => only wrapper for static methods
        }

        /// <summary>
        /// Each name here is paired with the same handler method in UnregisterForCommands; adding a
        /// command means adding it to both lists.
        /// </summary>
        public override void RegisterForCommands()
        {
            // With a null client the null-conditional skips registration silently rather than
            // throwing.
            IpcClient?.RegisterForCommand("PvsolDll:SetHelpPath", OnSetHelpPath);
            IpcClient?.RegisterForCommand("PvsolDll:SetLanguage", OnSetLanguage);

            IpcClient?.RegisterForCommand("Economy:OpenView", OnEconomyOpenView);
            IpcClient?.RegisterForCommand("Economy:Calculate", OnEconomyCalculate);

            IpcClient?.RegisterForCommand("Roof:ExportAsBmp", OnRoofExportAsBmp);
            IpcClient?.RegisterForCommand("Roof:SetMaxCntPvModules", OnRoofSetMaxCountPvModules);
            IpcClient?.RegisterForCommand("Roof:SetPhysUnitsSet", OnRoofSetPhysUnitsSet);
            IpcClient?.RegisterForCommand("Roof:OpenView", OnRoofOpenView);
        }

        public override void UnregisterForCommands()
        {
            IpcClient?.UnregisterForCommand("PvsolDll:SetHelpPath", OnSetHelpPath);
            IpcClient?.UnregisterForCommand("PvsolDll:SetLanguage", OnSetLanguage);

            IpcClient?.UnregisterForCommand("Economy:OpenView", OnEconomyOpenView);
            IpcClient?.UnregisterForCommand("Economy:Calculate", OnEconomyCalculate);

            IpcClient?.UnregisterForCommand("Roof:ExportAsBmp", OnRoofExportAsBmp);
            IpcClient?.UnregisterForCommand("Roof:SetMaxCntPvModules", OnRoofSetMaxCountPvModules);
            IpcClient?.UnregisterForCommand("Roof:SetPhysUnitsSet", OnRoofSetPhysUnitsSet);
            IpcClient?.UnregisterForCommand("Roof:OpenView", OnRoofOpenView);
        }

        /// <summary>
        /// The empty reply carries no status, so the receiver cannot tell a failed call from a
        /// successful one.
        /// </summary>
        private void OnSetHelpPath(string helpPath)
        {
            try
            {
                Logger.Info("Call wrapper to set help path ...");
                pvsolDllWrapper.SetHelpFile(helpPath);
                Logger.Info("Call wrapper to set help path done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to set help path done failed", e);
            }
            finally
            {
                Logger.Info("Send PvsolDllSetHelpPathDone ...");
                IpcClient.Send("PvsolDll:SetHelpPathDone", "");
                Logger.Info("Send PvsolDllSetHelpPathDone done");
            }
        }

        private void OnSetLanguage(string languageCode)
        {
            try
            {
                // Records which synchronization context and task scheduler the command arrived on,
                // to show which thread context runs the native call.
                Logger.Info($"OnSetLanguage called, ctx:{System.Threading.SynchronizationContext.Current}, sch:{System.Threading.Tasks.TaskScheduler.Current}");
                Logger.Info("Call wrapper to set language ...");
                pvsolDllWrapper.SetLanguage(languageCode);
                Logger.Info("Call wrapper to set language done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to set language failed", e);
            }
            finally
            {
                Logger.Info("Send PvsolDllSetLanguageDone ...");
                IpcClient.Send("PvsolDll:SetLanguageDone", "");
                Logger.Info("Send PvsolDllSetLanguageDone done");
            }
        }

        private void OnEconomyOpenView(string economyPaths)
        {
            // Reported as -1 if the native call throws, as the program's own economy dialog call
            // does.
            var result = -1;

            try
            {
                Logger.Info("Call wrapper to open economy view ...");
                // The payload is a JSON string array, and ShowEconomyDialog reads indexes 0 to 2.
                // A payload like ["a","b"] throws IndexOutOfRangeException, and "null" throws
                // NullReferenceException; both are caught here and "-1" is sent.
                result = pvsolDllWrapper.ShowEconomyDialog(JsonConvert.DeserializeObject<string[]>(economyPaths));
                Logger.Info("Call wrapper to open economy view done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to open economy view failed", e);
            }
            finally
            {
                // The reply is the integer as decimal text, for example "-1" after an exception.
                IpcClient.Send("Economy:ViewDone", result.ToString());
            }
        }

        private void OnEconomyCalculate(string economyZipPath)
        {
            // Reported as -1 if the native call throws, so the caller sees an error code.
            var result = -1;

            try
            {
                Logger.Info("Call wrapper to calculate economy ...");
                // The wrapper's integer return is passed through unchanged in the reply.
                result = pvsolDllWrapper.CalculateEconomy(economyZipPath);
                Logger.Info("Call wrapper to calculate economy done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to calculate economy failed", e);
            }
            finally
            {
                IpcClient.Send("Economy:CalculateDone", result.ToString());
            }
        }

        private void OnRoofExportAsBmp(string roofExportModelString)
        {
            try
            {
                Logger.Info("Call wrapper to export roof as bmp ...");
                // A payload of "null" deserializes to null, so the next line throws
                // NullReferenceException; it is caught and the empty done reply is still sent.
                var roofExportModel = JsonConvert.DeserializeObject<RoofExportModel>(roofExportModelString);
                pvsolDllWrapper.RoofPicture(roofExportModel.RoofTempPath, roofExportModel.ImageFilePath);
                Logger.Info("Call wrapper to export roof as bmp done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to export roof as bmp failed", e);
            }
            finally
            {
                IpcClient.Send("Roof:ExportAsBmpDone", "");
            }
        }

        private void OnRoofSetMaxCountPvModules(string maxCount)
        {
            try
            {
                Logger.Info("Call wrapper to set max count of PvModules ...");
                // int.Parse throws FormatException for text such as "" or "12.5" and
                // OverflowException beyond Int32. In either case the wrapper is not called and
                // only the empty reply goes out.
                pvsolDllWrapper.SetMaxAnzahlModule(int.Parse(maxCount));
                Logger.Info("Call wrapper to set max count of PvModules done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to set max count of PvModules failed", e);
            }
            finally
            {
                IpcClient.Send("Roof:SetMaxCntPvModulesDone", "");
            }
        }

        private void OnRoofSetPhysUnitsSet(string system)
        {
            try
            {
                Logger.Info("Call wrapper to set unit set ...");
                // Same parsing rules as the module count: non-integer text skips the wrapper call
                // and still sends the done reply.
                pvsolDllWrapper.SetUnitSystem(int.Parse(system));
                Logger.Info("Call wrapper to set unit set done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to set unit set failed", e);
            }
            finally
            {
                IpcClient.Send("Roof:SetPhysUnitsSetDone", "");
            }
        }

        private void OnRoofOpenView(string roofTempPath)
        {
            // Reported as false if the call throws.
            var result = false;

            try
            {
                Logger.Info("Call wrapper to open roof view ...");
                result = pvsolDllWrapper.ShowRoofDialog(roofTempPath, OwnerWindowHandle);
                Logger.Info("Call wrapper to open roof view done");
            }
            catch (Exception e)
            {
                Logger.Error("Call wrapper to open roof view failed", e);
            }
            finally
            {
                // bool.ToString yields "True" or "False", capitalised, so the receiver must parse
                // it that way.
                IpcClient.Send("Roof:ViewDone", result.ToString());
            }
        }
    }
}
