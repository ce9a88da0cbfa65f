using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Eine Wechsrichterverschaltung besteht aus einer Lagerung der Moduele zu einem Wechselrichter
    /// </summary>
    public class WRVerschaltung : List<WrModel>
    {
        /// <summary>
        /// Anzahl aller Wechselrichtertypen dieser Verschaltung
        /// </summary>
        public int GesAnzahl
        {
            // Sums Quantity, not list entries: two models with Quantity 2 and 3 give 5.
            get { return this.Sum(awr => awr.Data.Quantity); }
        }

        /// <summary>
        /// true wenn Es in Der Verschaltung min. 1 WR mit >1 Phasen gibt
        /// </summary>
        public bool HasInverterWithMoreThanOnePhase
        {
            // Reads the inverter product of every entry, so each Inverter and its Data must be
            // set.
            get { return this.Any(anWr => anWr.Data.Inverter.Data.DbInverter.NumberOfPhases > 1); }
        }

        /// <summary>
        /// true wenn Es in Der Verschaltung min. 1 WR mit 3 Phasen gibt
        /// </summary>
        public bool HasInverterWith3Phase
        {
            get { return this.Any(anWr => anWr.Data.Inverter.Data.DbInverter.NumberOfPhases == 3); }
        }

        /// <summary>
        /// Gibt true wenn der WR mehrere Modulflächen hat.
        /// </summary>
        public bool IsAnlagenWr
        {
            // Uses the distinct area IDs, so two models on the same area still count as one area.
            get { return ConnectedModulAreaIDs.Count > 1; }
        }

        /// <summary>
        /// Anzahl aller verschalteten Moduele der Verschaltung
        /// </summary>
        public int Modulanzahl
        {
            // Modules per model are scaled by its quantity: 10 modules times Quantity 3 gives 30.
            get { return this.Sum(aWr => aWr.Modulanzahl*aWr.Data.Quantity); }
        }

        /// <summary> 
        /// Gibt Liste von Gleichen Wechselrichtern (nach Id und Version) für die Eingabe im Wechselrichter Inbetriebnahme-Protokoll
        /// </summary>
        public List<IGrouping<ValueTuple<Guid, int>, WrModel>> SameInverters 
        {
            // Groups by the pair of product Id and Version, so two versions of one product form
            // separate groups.
            get { return this.GroupBy(c => new ValueTuple<Guid, int>(c.Data.Inverter.Data.DbInverter.Id, c.Data.Inverter.Data.DbInverter.Version)).ToList(); }
        }

        /// <summary>
        /// Gibt true wenn die Verschaltung aus einem WR mit genau einem Modul besteht.
        /// </summary>
        public bool IsModulWr
        {
            get
            {
                // Quantity is not checked; a single entry with one module counts even if its
                // quantity is above one.
                if (this.Count == 1 && this[0].Modulanzahl==1) return true;
                
                return false;
            }
        }

        /// <summary>
        /// Gibt eine Liste mit den IDs der Modulfelder die Verschaltet sind.
        /// </summary>
        public List<Guid> ConnectedModulAreaIDs
        {
            get
            {
                var ret = new List<Guid>();
                for (int i = 0; i < this.Count; i++)
                {
                    ret.AddRange(this[i].ConnectedModulAreaIDs);
                }

                // Distinct removes areas shared by several models, keeping first-seen order.
                return ret.Distinct().ToList();
            }
        }

        /// <summary>
        /// Anzahl aller belegten MPP-Stränge bzw. Polystrings.
        /// </summary>
        public int AnzahlAllerBelegtenMppStraenge
        {
            get
            {
                int count = 0;
                foreach (WrModel aWr in this)
                {
                    // Poly-string models count their used poly-strings, all others their used MPP
                    // trackers; quantity is not applied here.
                    if (aWr.WithPolyStringConnection)
                    {
                        count += aWr.PolystringCountWithoutFree;
                    }
                    else
                    {
                        count += aWr.MppCountWithoutFreeMpp;
                    }
                }
                return count;
            }
        }


        /// <summary>
        /// Gibt ein dictionary mit den IDs der Modulfelder und der Anzahl 
        /// der Verschalteten Module des WRs.
        /// </summary>
        public Dictionary<Guid, int> VerschalteteModuleProModulfeld
        {
            get
            {
                var retVal = new Dictionary<Guid, int>();
                foreach (WrModel awr in this)
                {
                    foreach (var res in awr.VerschalteteModuleProModulfeld)
                    {
                        if (retVal.ContainsKey(res.Key))
                        {
                            // Each model's per-area count is scaled by its quantity and added
                            // across models sharing that area.
                            retVal[res.Key] = retVal[res.Key] + res.Value * awr.Data.Quantity;
                        }
                        else
                        {
                            retVal.Add(res.Key,res.Value * awr.Data.Quantity);
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Kopiert von dem anObj die Werte in diese Liste (Überschreibt)
        /// </summary>
        /// <param name="anObj">Die Liste von der kopiert werden soll.</param>
        /// <param name="newGuid">Die Guid der neu kopierten Wechselrichter.</param>
        public void Assign(WRVerschaltung anObj, Guid newGuid)
        {
            // Entries are appended, not replacing existing ones, so the target should be empty for
            // a true copy.
            foreach (WrModel awr in anObj)
            {
                var newInverter = new WrModel();

                newInverter.Data.Quantity = awr.Data.Quantity;
                // The inverter wrapper is rebuilt from the same product and parallel entry before
                // Copy runs.
                newInverter.Data.Inverter = new InverterWrapper(awr.Data.Inverter.Data.DbInverter, awr.Data.Inverter.ParallelEntry);
               
                // The new model's own configuration Guid is passed along with newGuid.
                newInverter.Copy(awr, newInverter.Data.InverterConfigurationGuid, newGuid, false);
                this.Add(newInverter);
            }
        }

        /// <summary>
        /// Prüft, ob die Modulfelder noch Frei sind in der Wrverschaltung.
        /// </summary>
        /// <param name="anModulfeldId"></param>
        /// <returns></returns>
        public bool IsFree(Guid anModulfeldId)
        {
            // An area that no tracker uses reports true; with any using tracker, all of them must
            // be free.
            bool ret = true;
            foreach (WrModel awr in this)
            {
                foreach (MPPTrackerConfiguration Mppt in awr.Data.ListOfMppTrackers)
                {
                    if (Mppt.Data.Strings.HasModuleAreaID(anModulfeldId))
                    {
                        ret = ret && Mppt.Data.Strings.IsFree;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        ///     Gibt liste mit den verwendeten Leistungsoptimierern und der Anzahl zurück
        /// </summary>
        /// <param name="alist"></param>
        /// <returns></returns>
        public Dictionary<ProductsPowerOptimizer, int> GetUsedPowerOptimizerWithCount(Dictionary<ProductsPowerOptimizer, int> alist = null)
        {
            // With a dictionary passed in, counts are added to it and the same instance comes
            // back.
            Dictionary<ProductsPowerOptimizer, int> retVal = alist ?? new Dictionary<ProductsPowerOptimizer, int>();

            foreach (WrModel awr in this)
            {
                // Each model receives the running dictionary, so counts accumulate over all
                // models.
                retVal = awr.GetUsedPowerOptimizerWithCount(retVal);
            }
            return retVal;
        }
    }
}
