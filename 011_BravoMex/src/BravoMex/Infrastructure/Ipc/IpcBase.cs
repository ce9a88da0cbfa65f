using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Messaging.Dispatch;
using PendingRequests;
using BravoMex.Infrastructure.Ipc.Interfaces;

namespace BravoMex.Infrastructure.Ipc
{
    public abstract class IpcBase : IIpcBase, IDisposable, IIpcDebugger
    {
        #region Public methods & properties

        public bool PartnerProcessRunning
        {
            get { return _partnerProcessRunning; }
            protected set { _partnerProcessRunning = value; }
        }

        /// <summary>
        ///  This is the constructor of the class.
        /// </summary>
        internal IpcBase()
        {
            // Init IPC log
            logger = new IpcLogger();
            // Get current process ID
            processId = Process.GetCurrentProcess().Id;
            // Create callback register
            _commandCallbackRegister = new MessageBus(logger);
            _commandTaskResultMap = new PendingResponseTracker();
        }

        public bool Send(string command, string data)
        {
            // Checked before the listener because both must hold. The writer is only usable while
            // the streams are open.
            if (PartnerProcessRunning == false)
            {
                logger.Error("Can't send data because partner process isn't running. Command: '" + command + "'; data: '" +
                              data + "'");
                return false;
            }

            if (isListening == false)
            {
                logger.Error("Can't send data because of missing listener. Command: '" + command + "'; data: '" + data + "'");
                return false;
            }

            // Example: command "Ping", data "42" is sent as the line "Ping|42".
            var castedString = CastToIpcString(command, data);

            // Log Ipc send data
            logger.Information("Ipc send: '" + castedString + "'");

            try
            {
                // Send data to partner process
                writer.WriteLine(castedString);
            }
            catch (Exception ex)
            {
                logger.Error("Exception during send. Command: '" + command + "'; data: '" + data + "'", ex);

                return false;
            }

            // Call debug sink handler
            if (DebugSinkActive)
            {
                // Invoke out debugger
                IpcDebugSinkDataOut?.Invoke(this, new[] { "IPC Data Out", command, data });
            }

            return true;
        }

        public Task<string> SendAndGetResponse(string requestCommand, string responseCommand, string data,
            int timeoutInMs = -1)
        {
            // The returned task always completes through tcs: result, InvalidOperationException,
            // IOException, TimeoutException, or whatever CancelAllTasks does on partner exit.
            var tcs = new TaskCompletionSource<string>();
            var responseTask = tcs.Task;

            if (PartnerProcessRunning == false)
            {
                string error = "Can't send data because partner process isn't running. Command: '" + requestCommand +
                                  "'; data: '" + data + "'; response command: '" + responseCommand + "'";
                logger.Error(error);

                tcs.SetException(new InvalidOperationException(error));

                return responseTask;
            }

            if (isListening == false)
            {
                string error = "Can't send data because of missing listener. Command: '" + requestCommand +
                                  "'; data: '" + data +
                                  "'; response command: '" + responseCommand + "'";
                logger.Error(error);

                tcs.SetException(new InvalidOperationException(error));

                return responseTask;
            }

            var lockObj = new object();
            CancellationTokenSource cts = new CancellationTokenSource();

            // Start timeout handler
            Task.Delay(timeoutInMs, cts.Token).ContinueWith(task =>
            {
                // The lock is shared with WaitCallback and the send-failure path so that only one
                // of timeout, response or send failure completes tcs. HasAndRemoveTaskById acts as
                // the claim on it.
                lock (lockObj)
                {
                    // Check for completed task
                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        // Remove callback handler
                        _commandCallbackRegister.Unsubscribe(responseCommand, WaitCallback);

                        // Check if task need completion?
                        if (_commandTaskResultMap.HasAndRemoveTaskById(tcs))
                        {
                            // Completed only if the tracker still held tcs. If a response or a
                            // partner exit already removed it, SetException would throw on an
                            // already completed source.
                            tcs.SetException(new TimeoutException("Request timed out"));
                        }
                    }

                    // Dispose delay task
                    task.Dispose();
                }
            }, TaskScheduler.Default);

            // Handle response of partner process
            void WaitCallback(string responseData)
            {
                // Runs on whatever thread Publish uses. The lock keeps it from racing the timeout
                // continuation over the same tcs.
                lock (lockObj)
                {
                    // Stop timeout handler
                    cts.Cancel();
                    // Remove callback handler
                    _commandCallbackRegister.Unsubscribe(responseCommand, WaitCallback);

                    // Check if task need completion?
                    if (_commandTaskResultMap.HasAndRemoveTaskById(tcs))
                    {
                        // Only the first matching response completes the task. Any other request
                        // waiting on the same responseCommand also gets this reply, because
                        // replies are matched by command name only.
                        tcs.SetResult(responseData);
                    }
                }
            }

            // Register for response command
            _commandCallbackRegister.Subscribe(responseCommand, WaitCallback);

            // Subscribe and track before sending, so a reply that arrives before Send returns
            // still finds its handler.
            _commandTaskResultMap.AddTaskById(tcs);

            // Send command
            if (!Send(requestCommand, data))
            {
                // If the send fails, undo the subscription and fail the task. The delay is not
                // cancelled, but its continuation finds tcs already removed and only unsubscribes
                // again.
                lock (lockObj)
                {
                    _commandCallbackRegister.Unsubscribe(responseCommand, WaitCallback);
                    // Check if task need completion?
                    if (_commandTaskResultMap.HasAndRemoveTaskById(tcs))
                    {
                        tcs.SetException(new IOException("Can't send request"));
                    }
                }
                return responseTask;
            }

            // Response task
            return responseTask;
        }

        public bool SendAndWaitForResponse(string requestCommand, string responseCommand, string requestData,
            int timeoutInMs = -1)
        {
            try
            {
                // Blocks the caller. If called on a context whose thread is needed for the
                // response handler, this can wait until the timeout or forever. The failure
                // arrives wrapped in AggregateException and is logged.
                SendAndGetResponse(requestCommand, responseCommand, requestData, timeoutInMs).Wait();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Exception during awaiting task result", ex);
                return false;
            }
        }

        public bool SendAndWaitForResponse(string requestCommand, string responseCommand, string requestData,
            out string responseData,
            int timeoutInMs = -1)
        {
            try
            {
                // Same blocking as above. Returns false with null data on timeout, send failure or
                // cancellation.
                responseData = SendAndGetResponse(requestCommand, responseCommand, requestData, timeoutInMs).Result;
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Exception during awaiting task result", ex);
                responseData = null;
                return false;
            }
        }

        public void RegisterForCommand(string command, Action<string> action)
        {
            // Captures the caller's SynchronizationContext, if any, so the handler runs on the
            // thread that registered it; on a pool thread this is null.
            _commandCallbackRegister.Subscribe(command, action, SynchronizationContext.Current);
        }

        public void RegisterForCommand(string command, Action<string> action, SynchronizationContext synchronizationContext)
        {
            _commandCallbackRegister.Subscribe(command, action, synchronizationContext);
        }

        public void UnregisterForCommand(string command, Action<string> action)
        {
            // Uses Unsubscribe2, not the Unsubscribe used for one-shot response handlers.
            _commandCallbackRegister.Unsubscribe2(command, action);
        }

        public void KillPartnerProcess()
        {
            try
            {
                // Throws if no process has partnerProcessId, for example when it was never set or
                // already exited. All errors are swallowed, and WaitForExit caps the wait at one
                // second.
                var partnerProcess = Process.GetProcessById(partnerProcessId);

                partnerProcess.Kill();

                partnerProcess.WaitForExit(1000);
            }
            catch
            {
                // ignored
            }
        }

        public IIpcLog IpcLog => logger;

        #endregion

        #region Protected methods (abstract)

        /// <summary>
        /// Implementations close the transport before the streams are released in CloseStreams.
        /// </summary>
        private protected abstract void CloseTransport();

        /// <summary>
        /// The logger is disposed before CloseStreams, which still logs through it.
        /// </summary>
        public virtual void Dispose()
        {
            // Call abstract method
            CloseTransport();

            // Dispose IPC log
            logger?.ClearHandlers();

            // Call main dispose method
            CloseStreams();
        }

        #endregion

        #region Protected event handlers

        /// <summary>
        /// Order matters. The flag is cleared first so new sends fail fast, then pending requests
        /// are cancelled, then the streams are closed, which also stops the listen loop.
        /// </summary>
        private protected virtual void OnPartnerProcessExited(object sender, EventArgs e)
        {
            PartnerProcessRunning = false;

            logger.Information($"Detected exit of partner process '{partnerProcessId}'");

            _commandTaskResultMap.CancelAllTasks();

            CloseStreams();
        }

        #endregion

        #region Protected fields

        /// <summary>
        ///  Process ID of this process.
        /// </summary>
        private protected int processId;

        /// <summary>
        ///  Process ID of partner process.
        /// </summary>
        private protected int partnerProcessId;

        private protected int PartnerPid { get => partnerProcessId; set => partnerProcessId = value; }

        /// <summary>
        ///  Pipe to send data to partner process.
        /// </summary>
        private protected PipeStream outputPipe;

        /// <summary>
        ///  Pipe to receive data from partner process.
        /// </summary>
        private protected PipeStream inputPipe;

        /// <summary>
        ///  Stream reader to receive data from partner process.
        /// </summary>
        private protected TextReader reader;

        /// <summary>
        ///  Stream writer to send data to partner process.
        /// </summary>
        private protected TextWriter writer;

        /// <summary>
        ///  IPC log.
        /// </summary>
        private protected readonly IpcLogger logger;

        #endregion

        #region Protected methods

        /// <summary>
        /// This method listens for incoming messages from partner process.
        /// Message model: "Command"|"Data"
        /// </summary>
        private protected void StartListening()
        {
            // The loop runs on a pool thread. The continuation only logs its end state, including
            // a faulted state.
            Task.Run(ListenForMessages).ContinueWith(delegate(Task task)
            {
                logger.Information($"Listen task status: {task.Status}");
                task.Dispose();
            }, TaskScheduler.Default);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// This method listens for incoming messages from partner process.
        /// </summary>
        private void ListenForMessages()
        {
            // Log enter listen loop
            logger.Information("Enter listen loop");
            // Listen while the pipe is connected
            while (isListening)
            {
                string receivedString;

                // Read line from partner process
                try
                {
                    // Returns null at end of stream. Null is skipped, so a closed pipe spins here
                    // until isListening is cleared.
                    receivedString = reader.ReadLine();
                }
                catch (ObjectDisposedException)
                {
                    // Log listen loop disposing
                    logger.Information("Listener is disposed");
                    // Dispose listener is OK
                    break;
                }
                catch (Exception ex)
                {
                    // Log listen exception
                    logger.Warning("Exception occurred. Message: " + ex.Message);
                    // Dispose listener is OK
                    break;
                }

                // Empty lines are ignored. Handlers run synchronously here unless the bus posts
                // them to a context, so a slow handler delays further reads.
                if (!string.IsNullOrEmpty(receivedString))
                {
                    // Log Ipc receive data
                    logger.Information("Ipc receive: '" + receivedString + "'");

                    // Parse data
                    GetCommandAndData(receivedString, out var commandString, out var dataString);

                    // Send callbacks by callback register
                    _commandCallbackRegister.Publish(commandString, dataString);

                    // Call debug sink handler
                    if (DebugSinkActive)
                    {
                        // Invoke in debugger
                        IpcDebugSinkDataIn?.Invoke(this, new[] { "IPC Data In", commandString, dataString });
                    }
                }
            }
            // Log exit listen loop
            logger.Information("Exit listen loop");
        }

        /// <summary>
        /// Disconnects and cleans up pipes.
        /// </summary>
        private protected void CloseStreams()
        {
            // Log cleanup
            logger.Information("Enter ClosePipe()");
            // Stop listening thread
            isListening = false;

            // Cleanup
            if (reader != null)
            {
                try
                {
                    reader.Close();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                try
                {
                    reader.Dispose();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                reader = null;
            }

            if (inputPipe != null)
            {
                // Close pipe to receive
                try
                {
                    inputPipe.Close();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                // Dispose pipe to receive
                try
                {
                    inputPipe.Dispose();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                inputPipe = null;
            }

            if (writer != null)
            {
                // Close writer
                try
                {
                    // writer was already null-checked. The ?. changes nothing, and each step is
                    // wrapped so one failure does not block the rest of the cleanup.
                    writer?.Close();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                // Dispose writer
                try
                {
                    writer?.Dispose();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                writer = null;
            }

            if (outputPipe != null)
            {
                // Close pipe to send
                try
                {
                    outputPipe?.Close();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                try
                {
                    outputPipe?.Dispose();
                }
                catch (Exception ex)
                {
                    logger.Warning(ex.ToString());
                }

                outputPipe = null;
            }

            logger.Information("Exit ClosePipe()");
        }

        /// <summary>
        /// This method combines the given command and data
        /// </summary>
        /// <param name="command"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string CastToIpcString(string command, string data)
        {
            // Neither part is escaped. A '|' in command moves the split point on the receiving
            // side, and a newline in either part splits the message into two lines.
            return command + "|" + data;
        }

        /// <summary>
        /// This method separate the received string into command and data
        /// </summary>
        /// <param name="ipcString"></param>
        /// <param name="commandString"></param>
        /// <param name="dataString"></param>
        private static void GetCommandAndData(string ipcString, out string commandString, out string dataString)
        {
            // Splits on the first '|' only, so data may itself contain '|'. A line with no '|'
            // yields a one-element array and is taken as a command with empty data.
            var commandDataArray = ipcString.Split(new[] { '|' }, 2);
            commandString = commandDataArray[0];
            dataString = commandDataArray.Length > 1 ? commandDataArray[1] : string.Empty;
        }

        #endregion

        #region Private fields

        /// <summary>
        ///  Partner process is running.
        /// </summary>
        private bool _partnerProcessRunning = false;

        /// <summary>
        ///  Listener is running.
        /// </summary>
        private protected bool isListening = false;
        
        /// <summary>
        /// Collection with registered actions for specific command
        /// </summary>
        private readonly MessageBus _commandCallbackRegister;

        private readonly PendingResponseTracker _commandTaskResultMap;

        #endregion

        #region Debug sink stuff

        private bool _debugSinkActive = false;

        /// <summary>
        /// Enables/Disables debug data sink.
        /// </summary>
        public bool DebugSinkActive
        {
            get => _debugSinkActive;
            set => _debugSinkActive = value;
        }
         
        public event EventHandler<string[]> IpcDebugSinkDataIn;
        
        public event EventHandler<string[]> IpcDebugSinkDataOut;
        
        public event EventHandler<string[]> IpcDebugSinkTriggered;
        
        /// <summary>
        /// Gets a collection of registered commands.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> RegisteredCommands => _commandCallbackRegister.subscribers.Keys.ToArray();
        
        /// <summary>
        /// Executes all registered actions for specific command
        /// </summary>
        /// <param name="command"></param>
        /// <param name="data"></param>
        public void CallRegisteredActionsFromDebugger(string command, string data)
        {
            // Publishes locally without touching the pipe, so handlers can be tested without the
            // partner process.
            _commandCallbackRegister.Publish(command, data);

            // Call debug sink handler
            if (DebugSinkActive)
            {
                // Invoke trigger
                IpcDebugSinkTriggered?.Invoke(this, new[] { "IPC Debugger Trigger", command, data });
            }
        }

        #endregion
    }
}
