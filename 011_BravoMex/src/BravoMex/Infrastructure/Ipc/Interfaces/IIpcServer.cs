using System;

namespace BravoMex.Infrastructure.Ipc.Interfaces
{
    public interface IIpcServer : IIpcBase
    {
        /// <summary>
        /// Start another instance of this executable assembly
        /// and pass parameters used for inter process communication.
        /// </summary>
        /// <param name="additionalArgsCmdLine"><br />
        /// Example: "UserId=\"123\" UserName=\"ABC\""<br />
        /// Retrieve these values in the started client process:<br />
        /// IpcArgs.AdditionCommandLineArgs.ArgsDictionary["UserId"]<br />
        /// IpcArgs.AdditionCommandLineArgs.ArgsDictionary["UserName"]<br /><br />
        /// Important:<br />
        /// Make sure additionalArgsCmdLine must NOT contain <code>-GARDAZOIPCFLAG-</code>   <br />                                                                            
        /// </param>
        /// <param name="waitForInputIdleTimeout">
        /// 0 = Ignore idle state<br />
        /// > 0 = Process.WaitForInputIdle after client process is started. Note: This parameter does not effect the sync. timeout
        /// </param>
        IpcServerErrorCode StartClientProcessAndSyncWithIpcClient(string processFileName, int syncTimeOutInMs, IntPtr ownerWindowHandle,
            string additionalArg = null, string additionalArgsCmdLine = null, int waitForInputIdleTimeout = 0);


        /// <summary>
        /// Returns a bool; timeoutInMsBeforeKill is how long to wait before the client is killed.
        /// </summary>
        bool ShutdownClient(int timeoutInMsBeforeKill);

        /// <summary>
        /// Raised with IpcClientProcessExitedEvtArgs when the started client process exits.
        /// </summary>
        event IpcClientProcessExitedEventHandler ClientProcessExited;

        int ClientProcessId { get; }
        
    }

    public delegate void IpcClientProcessExitedEventHandler(object sender, IpcClientProcessExitedEvtArgs e);

}
