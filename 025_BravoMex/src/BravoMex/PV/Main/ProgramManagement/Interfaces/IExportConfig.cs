/*
 * Three export strings for energy unit, temperature unit and list separator, copied one way into
 * ExportOptions by CopyTo.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IExportConfig
    {
        void CopyTo(ExportOptions exportOptions); 
        string EnergyUnit { get; set; }
        string TemperatureUnit { get; set; }
        string ListSeparator { get; set; }
    }
}
