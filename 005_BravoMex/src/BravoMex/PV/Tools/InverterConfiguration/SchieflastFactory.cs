using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    /// <summary>
    /// Factory-Klasse zur Erzeugung der Schieflast-Klasse
    /// </summary>
    public class SchieflastFactory
    {
        /// <summary>
        /// Factory-Methode zur Erzeugung der Schieflast-Klasse
        /// </summary>
        public static Schieflast CreateSchieflast(List<WrModel> wrListe, SchieflastDTO schieflast, List<WrSchieflast> weitereVs)
        {
            List<WrSchieflast> wrSchieflastListe = new List<WrSchieflast>();
            foreach (var wr in wrListe)
            {
                var wrSchieflast = new WrSchieflast(wr.Data.Quantity);
                // AC_PowerRating is divided by 1000, so a 5000 rating becomes 5.0 in the imbalance
                // entry.
                wrSchieflast.ACNennleistung = wr.Data.Inverter.Data.DbInverter.AC_PowerRating / 1000d;
                wrSchieflast.AnzahlPhasenInv = wr.Data.Inverter.Data.DbInverter.NumberOfPhases;
                wrSchieflastListe.Add(wrSchieflast);
            }
            // Liste mit der Anzahl aller WR in der Anlage erzeugt -> zur Anzahl weiteren WR hinzufügen
            if (weitereVs != null)
            {
                // Extra entries are appended after the inverters from the list, so the imbalance
                // covers both; a null list adds nothing. Each is added as a fresh entry, as the
                // inverters above are, since the calculation counts the entries' remainders down.
                wrSchieflastListe.AddRange(weitereVs.Select(wr => new WrSchieflast(wr.HaeufigkeitWr) { ACNennleistung = wr.ACNennleistung, AnzahlPhasenInv = wr.AnzahlPhasenInv }));
            }
            // The passed DTO is modified in place: its previous list is replaced, not merged.
            schieflast.WrSchieflastList = wrSchieflastListe;
            return new Schieflast(schieflast);
        }
    }
}
