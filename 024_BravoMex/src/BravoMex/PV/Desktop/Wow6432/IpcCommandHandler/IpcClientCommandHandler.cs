/*
 * Abstract base for IPC command handlers. It holds the client, the owner window handle and a
 * logger, all set once in the constructor. Subclasses decide which command names they register and
 * unregister.
 */
using System;
using BravoMex.Infrastructure.Logger;
using BravoMex.Infrastructure.Ipc.Interfaces;

namespace BravoMex.PV.Desktop.Wow6432.IpcCommandHandler
{
    public abstract class IpcClientCommandHandler
    {
        protected readonly IIpcClient IpcClient;
        protected readonly IntPtr OwnerWindowHandle;
        protected readonly IAlsavexLogger Logger;

        public abstract void RegisterForCommands();

        public abstract void UnregisterForCommands();

        protected IpcClientCommandHandler(IIpcClient ipcClient, IntPtr ownerWindowHandle, IAlsavexLogger logger)
        {
            IpcClient = ipcClient;
            OwnerWindowHandle = ownerWindowHandle;
            Logger = logger;
        }
    }
}
