/*
 * Declares the contract shared by both ends of a command-based channel: each message is a command
 * name plus string data, handlers are registered per command, and the partner process can be
 * checked or killed.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

namespace BravoMex.Infrastructure.Ipc.Interfaces
{
    public interface IIpcBase : IDisposable
    {
        bool Send(string command, string data);

        Task<string> SendAndGetResponse(string requestCommand, string responseCommand, string requestData, int timeoutInMs = -1);

        bool SendAndWaitForResponse(string requestCommand, string responseCommand, string requestData, int timeoutInMs = -1);
        /// <summary>
        /// Omitting the timeout passes -1; this overload also hands back the response data through
        /// the out parameter.
        /// </summary>
        bool SendAndWaitForResponse(string requestCommand, string responseCommand, string requestData, out string responseData, int timeoutInMs = -1);

        void RegisterForCommand(string command, Action<string> action);

        void RegisterForCommand(string command, Action<string> action, SynchronizationContext synchronizationContext);

        void UnregisterForCommand(string command, Action<string> action);

        void KillPartnerProcess();
        bool PartnerProcessRunning { get; }


        IIpcLog IpcLog { get; }
        
    }
}
