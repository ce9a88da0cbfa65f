/*
 * Internal data holder pairing a SortedList of double keys to double values with identifying
 * strings and one flag; nothing is initialised, so Verschattung360Grad starts null.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    internal class HorizontVerschattungData
    {
        public SortedList<double, double> Verschattung360Grad { get; set; }

        public string Name { get; set; }

        public string ModelflaechenNr { get; set; }

        public string ModulflaechenId { get; set; }

        public string Beschreibung { get; set; }

        public string Quelle { get; set; }

        public bool IsHorizontVerschattung { get; set; }
    }
}
