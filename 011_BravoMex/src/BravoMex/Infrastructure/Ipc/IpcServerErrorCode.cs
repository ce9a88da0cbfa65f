/*
 * Results of client start and sync; only NoError is zero.
 */
namespace BravoMex.Infrastructure.Ipc
{ 
    public enum IpcServerErrorCode : int
    {
        NoError = 0,
        ClientAlreadyRunning,
        StartClientProcessFailed,
        SyncWithRunningClientFailed
    }
}
