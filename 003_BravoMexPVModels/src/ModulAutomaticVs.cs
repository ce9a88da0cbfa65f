/*
 * Holds one candidate of automatic wiring: a module count with an inverter index and a combination
 * index. Fill builds the WrModel result from the calculation list only when the count is not zero.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class ModulAutomaticVs
    {
        public ModulAutomaticVs(int aAnzahl, int aWRIndex, int aKombiIndex)
        {
            Anzahl = aAnzahl;
            WRIndex = aWRIndex;
            KombiIndex = aKombiIndex;
            ErgObj = new WrModel();
        }

        public int Anzahl { get; set; }

        public WrModel ErgObj { get; set; }

        public int KombiIndex { get; set; }

        public int WRIndex { get; set; }

        public void Fill(List<WrBerechnung> listWRBerechnung)
        {
            if (Anzahl != 0)
                ErgObj.Fill(this, listWRBerechnung);
        }
    }
}
