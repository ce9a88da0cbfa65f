/*
 * Controls 3D visualisation through the main form handle. It covers Initialize and Deinitialize,
 * OpenView, an Is3DOpen state and callbacks around saving. Events report when the process starts
 * (with an int argument), ends or crashes.
 */
using System;
using BravoMex.Infrastructure.Common.Wow6432Models;

namespace BravoMex.PV.Main.Wow6432
{
    public interface IVisual3DController
    {
        bool Initialize(bool isResultLogger, IntPtr formMainHandle);

        void Deinitialize();

        int OpenView();

        bool Is3DOpen { get; }

        bool BeforeSaveCallback();

        void SaveCompleteCallback(string filePath);

        void UpdateApplicationState(short applicationState);

        Visual3DCallbacks Visual3DCallbacks { get; }

        event EventHandler<int> Visual3DProcessStarted;
        event EventHandler Visual3DProcessEnded;
        event EventHandler Visual3DCrashed;
    }
}
