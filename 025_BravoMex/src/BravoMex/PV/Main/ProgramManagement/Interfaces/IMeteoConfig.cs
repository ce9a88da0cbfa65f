/*
 * Stores meteo defaults as strings and maps them onto a MeteoModel. CopyTo writes everything and
 * also takes prjTempDir. AssignVerlusteFrom and CopyVerlusteTo move only the Verluste part, one in
 * each direction.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IMeteoConfig
    {
        void CopyTo(MeteoModel meteo, string prjTempDir);
        void AssignVerlusteFrom(MeteoModel meteo);
        void CopyVerlusteTo(MeteoModel meteo);

        string MeteoId { get; set; }

        string VerlusteDurchSpektrumsAbweichung
        {
            get;
            set;
        }

        string MeteoLand
        {
            get;
            set;
        }

        string IsMinutenSimulation
        {
            get;
            set;
        }
    }
}
