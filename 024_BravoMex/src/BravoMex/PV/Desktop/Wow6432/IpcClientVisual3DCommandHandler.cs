/*
 * Handles the Visual3D commands that arrive over the IPC client by passing each one to a
 * Visual3DWrapper built on the same client, then answering with a matching "...Done" message.
 * RegisterForCommands and UnregisterForCommands list the same four command names with the same
 * handler methods. Each handler catches and logs its exceptions and sends its reply from a finally
 * block. The other side therefore gets a reply even on failure, with a default payload in place of
 * a result.
 */
using System;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common.Logger;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc.Interfaces;
using BravoMex.PV.Desktop.Wow6432.IpcCommandHandler;
using BravoMex.PV.Desktop.Wow6432.Visual3D;

namespace BravoMex.PV.Desktop.Wow6432
{
    public class IpcClientVisual3DCommandHandler : IpcClientCommandHandler
    {
        /// <summary>
        /// Created once in the constructor and shared by all four handlers, so initialize, open
        /// view and state updates all act on one wrapper instance.
        /// </summary>
        private readonly Visual3DWrapper visual3DWrapper;

        public IpcClientVisual3DCommandHandler(IIpcClient ipcClient, IntPtr ownerWindowHandle)
            : base(ipcClient, ownerWindowHandle, AlsavexLoggerProvider.GetLogger<IpcClientVisual3DCommandHandler>())
        {
            visual3DWrapper = new Visual3DWrapper(ipcClient);
        }

        public override void RegisterForCommands()
        {
            // The null-conditional call skips registration entirely when the base holds no client.
            IpcClient?.RegisterForCommand("Visual3D:Initialize", OnVisual3DInitialize);
            IpcClient?.RegisterForCommand("Visual3D:Deinitialize", OnVisual3DDeinitialize);
            IpcClient?.RegisterForCommand("Visual3D:OpenView", OnVisual3DOpenView);
            IpcClient?.RegisterForCommand("Visual3D:UpdateApplicationState", OnUpdateApplicationState);
        }

        public override void UnregisterForCommands()
        {
            // Mirrors RegisterForCommands name for name and handler for handler.
            IpcClient?.UnregisterForCommand("Visual3D:Initialize", OnVisual3DInitialize);
            IpcClient?.UnregisterForCommand("Visual3D:Deinitialize", OnVisual3DDeinitialize);
            IpcClient?.UnregisterForCommand("Visual3D:OpenView", OnVisual3DOpenView);
            IpcClient?.UnregisterForCommand("Visual3D:UpdateApplicationState", OnUpdateApplicationState);
        }

        /// <summary>
        /// Like the other handlers, InitializeDone is always sent from a finally block; a failure
        /// only reaches the log.
        /// </summary>
        private void OnVisual3DInitialize(string data)
        {
            // Stays null if deserializing or Initialize throws, so the reply then carries the JSON
            // text "null".
            object initDoneModel = null;

            try
            {
                var hostInitModel = JsonConvert.DeserializeObject<Visual3DInitModel>(data);

                initDoneModel = visual3DWrapper.Initialize(OwnerWindowHandle, hostInitModel);
            }
            catch (Exception exception)
            {
                Logger.Error("Initialize failed", exception);
            }
            finally
            {
                IpcClient.Send("Visual3D:InitializeDone", JsonConvert.SerializeObject(initDoneModel));
            }
        }

        private void OnVisual3DDeinitialize(string obj)
        {
            try
            {
                visual3DWrapper.DeInitialize();
            }
            catch (Exception exception)
            {
                Logger.Error("DeInitialize failed", exception);
            }
            finally
            {
                // The payload is empty, so the reply tells the other side only that deinitialize
                // ended, not whether it succeeded.
                IpcClient.Send("Visual3D:DeinitializeDone", "");
            }
        }

        private void OnVisual3DOpenView(string data)
        {
            // -2 is sent unchanged when Open3DMainWindow throws; otherwise its return value is
            // sent as decimal text.
            var viewOpenResult = -2;

            try
            {
                viewOpenResult = visual3DWrapper.Open3DMainWindow();
            }
            catch (Exception exception)
            {
                Logger.Error("Open3DMainWindow failed", exception);
            }
            finally
            {
                IpcClient.Send("Visual3D:ViewDone", viewOpenResult.ToString());
            }
        }

        private void OnUpdateApplicationState(string data)
        {
            try
            {
                // data must be the text of a 16-bit integer: "3" parses, while "abc" or "40000"
                // fails. The early return still runs the finally block, so the Done reply is sent
                // anyway.
                if (short.TryParse(data, out var applicationState) == false)
                {
                    Logger.Error("Parse data to applicationState failed");
                    return;
                }

                visual3DWrapper.UpdateApplicationState(applicationState);
            }
            catch (Exception exception)
            {
                Logger.Error("UpdateApplicationState failed", exception);
            }
            finally
            {
                IpcClient.Send("Visual3D:UpdateApplicationStateDone", "");
            }
        }
    }
}
