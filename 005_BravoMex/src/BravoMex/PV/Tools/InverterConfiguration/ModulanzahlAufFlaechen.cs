using System;

namespace BravoMex.PV.Tools.InverterConfiguration {
    /// <summary>
    /// Holds, per area, the modules built on it against the sum wired into the MPP, so the two
    /// counts can be compared.
    /// </summary>
    public class ModulanzahlAufFlaechen {
        /// <summary> Die auf den Flächen aufgebauten Module </summary>
        public int ModulanzahlFlaeche { get; set; }

        /// <summary> Summe der Modulanzahlen aller Flächen des MPP </summary>
        public int VerschalteteAnzahlFleache { get; set; }

        /// <summary> Bezeichnung der Fläche </summary>
        public string Bezeichner { get; set; }

        /// <summary> Id der Fläche </summary>
        public Guid ID { get; set; }
    }
}
