/*
 * Exposes a debug hook: an on/off switch, string-array events for outgoing, incoming and triggered
 * traffic, the registered command names, and direct invocation of their handlers.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Infrastructure.Ipc.Interfaces
{
    public interface IIpcDebugger
    {
        bool DebugSinkActive { get; set; }

        event EventHandler<string[]> IpcDebugSinkDataOut;
        event EventHandler<string[]> IpcDebugSinkDataIn;
        event EventHandler<string[]> IpcDebugSinkTriggered;

        IEnumerable<string> RegisteredCommands { get; }

        void CallRegisteredActionsFromDebugger(string command, string data);
    }
}
