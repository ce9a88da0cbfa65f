/*
 * Adds client-side setup from two server pipe handles, plus the server's process id and its exit
 * and shutdown events.
 */
using System;

namespace BravoMex.Infrastructure.Ipc.Interfaces
{
    public interface IIpcClient : IIpcBase
    {
        bool InitAndSyncWithIpcServer(string serverInPipeHandle, string serverOutPipeHandle, int syncTimeOutInMs);

        event EventHandler ServerProcessExited;

        event EventHandler ShotDownRequested;

        int ServerProcessId { get; }
    }
}
