/*
 * Event arguments that wrap an exception for handlers of error events.
 */
using System;


namespace BravoMex.PV.GUI.Compositors.Plans
{
    public partial class DxfGenerationErrorArg : EventArgs
    {
        public Exception Exception { get; set; }

        public DxfGenerationErrorArg(Exception exception)
        {
            Exception = exception;
        }
    }
}
