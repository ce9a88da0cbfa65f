using System;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    /// <summary>
    /// Data holder pairing an inverter Guid with two integer counts.
    /// </summary>
    public class SortType
    {
        public Guid FirstInv { get; set; }
        public int WrAnzahl { get; set; }
        public int WrCount { get; set; }
    }
}
