using netDxf.Entities;
using netDxf.Tables;
using System;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Datenobjekt zur Übermittlung von DXF-Daten an die GUI-Schicht der Anwendung.
    /// </summary>
    public partial class DxfGenerationErrorArg
    {
        /// <summary>
        /// Fehlercode.
        /// </summary>
        public Int16 errorCode;
        /// <summary>
        /// Fehlertext.
        /// </summary>
        public String errorString;
    }
}
