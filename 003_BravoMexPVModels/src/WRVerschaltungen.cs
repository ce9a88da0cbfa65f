using System;
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Klass für alle Verschaltungen
    /// </summary>
    public class WRVerschaltungen : List<WRVerschaltung>
    {
        /// <summary>
        /// Fügt sortiert die Verschaltung in die Liste ein. Sortierung nach dem kleinsten Index der verschalteten Modulfelder.
        /// </summary>
        /// <param name="areaList"></param>
        /// <param name="newVs"></param>
        public int InsertVs(ModuleAreaList areaList, WRVerschaltung newVs)
        {
            // The position of the new wiring is its smallest module-area index in areaList.
            int retCode1 = areaList.MinIndex(newVs.ConnectedModulAreaIDs);
            for (int i = 0; i < Count; i++)
            {
                int retCode2 = areaList.MinIndex(this[i].ConnectedModulAreaIDs);
                // Strict less-than places a wiring after existing ones with the same index,
                // keeping insertion order among ties.
                if (retCode1 < retCode2)
                {
                    Insert(i, newVs);
                    // Returns the index the wiring was inserted at; Count-1 when it was appended
                    // at the end.
                    return i;
                }
            }
            Add(newVs);
            return Count-1;
        }

        /// <summary>
        /// Entfernt die angegebenne Verschaltungen von der Liste
        /// </summary>
        /// <param name="listOfVerschaltungen"></param>
        public void RemoveVs(WRVerschaltungen listOfVerschaltungen)
        {
            foreach (WRVerschaltung aVs in listOfVerschaltungen)
            {
                // Remove matches by List equality; entries not present are ignored.
                Remove(aVs);
            }
        }

        /// <summary>
        /// Gibt die Anzahl aller Wechselrichter mit der Wechselrichter-ID zurück
        /// </summary>
        /// <param name="InverterId"></param>
        /// <returns></returns>
        public int GetCountInverterId(Guid InverterId)
        {
            int count = 0;
            foreach (WRVerschaltung vs in this)
            {
                foreach (WrModel wr in vs)
                {
                    // Adds quantities, so one model with Quantity 4 counts as four inverters.
                    if (wr.Data.Inverter.Data.DbInverter.Id == InverterId)
                        count += wr.Data.Quantity;
                }
            }

            return count;
        }
    }
}
