using System;
using System.Collections.Generic;


namespace BravoMex.PV.Models
{
    /// <summary>
    /// Data of the simulation model for an inverter
    /// </summary>
    public class InverterModelData
    {
        internal InverterModelData()
        {
            ConnectedModuleAreaIDs = new List<Guid>();
            // A fresh configuration Guid is drawn per instance, so two default-constructed objects
            // never share one.
            InverterConfigurationGuid = Guid.NewGuid();
            // The default quantity is two inverters, not one; counts such as GesAnzahl multiply by
            // this value.
            Quantity = 2;
            // A blank product is wrapped so Inverter is never null after construction.
            ProductsPVInverter pvInveter = new ProductsPVInverter();
            Inverter = new InverterWrapper(pvInveter);
            ListOfMppTrackers = new List<MPPTrackerConfiguration>();
            // Guid.Empty stands for no power optimizer chosen.
            PowerOptimizerCompany = Guid.Empty;
        }

        /// <summary>
        /// IDs der Flächen
        /// </summary>
        public List<Guid> ConnectedModuleAreaIDs { get; set; }

        /// <summary>
        /// Anzahl der WR
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// The WR is operated with PolyStringConnection
        /// </summary>
        public bool WithPolyStringConnection { get; set; }

        /// <summary>
        /// Für welchen Leistungsoptimierer man ausgewählt hat,
        /// wenn man diese verwendet
        /// </summary>
        public Guid PowerOptimizerCompany { get; set; }

        /// <summary> The Inverter</summary>
        public InverterWrapper Inverter { get; set; }


        /// <summary>
        /// The MPP-Tracker-Configurations
        /// </summary>
        public List<MPPTrackerConfiguration> ListOfMppTrackers { get; set; }

        /// <summary>
        /// Anzahl der Anschlüsse an Phase1
        /// </summary>
        public int NrOfConnectionsToPhase1 { get; set; }

        /// <summary>
        /// Anzahl der Anschlüsse an Phase2
        /// </summary>
        public int NrOfConnectionsToPhase2 { get; set; }

        /// <summary>
        /// Anzahl der Anschlüsse an Phase3
        /// </summary>
        public int NrOfConnectionsToPhase3 { get; set; }

        /// <summary> The Guid of the actual inverter configuration</summary>
        public Guid InverterConfigurationGuid { get; set; }

        /// <summary>
        /// Code für die automatische WR-Vorauswahl
        /// </summary>
        public int AutomaticConfigurationCode { get; set; }
    }
}
