/*
 * Declares error, warning and information log events sharing one delegate that takes a sender and
 * IpcLogArgs.
 */
namespace BravoMex.Infrastructure.Ipc.Interfaces
{
    public interface IIpcLog
    {
        event IpcLogEventHandler LogError;

        event IpcLogEventHandler LogWarning;

        event IpcLogEventHandler LogInformation;

    }

    public delegate void IpcLogEventHandler(object sender, IpcLogArgs e);

}
