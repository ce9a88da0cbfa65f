using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Hält die ausgewählten Wechselrichter Eigenschaften des Wechselrichters
    /// analog ClsINVModell
    /// </summary>
    [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
    public class InverterWrapper
    {
        /// <summary>
        /// The MPP list is created before ParallelEntry is set, because the setter rebuilds it
        /// right away and would otherwise work on a null list.
        /// </summary>
        public InverterWrapper(ProductsPVInverter inverter, ParallelEintrag aParallelEntry)
        {
            MppWrapperListe = new List<MppWrapper>();
            Data = new InverterWrapperData(inverter, aParallelEntry);
            ParallelEntry = aParallelEntry;
        }

        /// <summary>
        /// No parallel entry is set here, so MppWrapperListe stays empty until ParallelEntry is
        /// assigned.
        /// </summary>
        public InverterWrapper(ProductsPVInverter inverter)
        {
            MppWrapperListe = new List<MppWrapper>();
            Data = new InverterWrapperData(inverter);
        }

        [Newtonsoft.Json.JsonProperty]
        public InverterWrapperData Data { get; set; }
        
        public List<MppWrapper> MppWrapperListe { get; set; }

        #region "Enum"

        public enum Parallelbetrieb
        {
            /// <summary>
            /// Kein Parallelbetrieb, der Wechselrichter hat mehrere MPPs, welche eine unterschiedliche Anzahl verschalteter Module enthalten
            /// </summary>
            [Display(Name = "RSl_ZusammenschaltenMPPnichtMoeglich", ResourceType = typeof(Resources))]
            KeinParallelbetrieb = 0,
            /// <summary>
            /// Parallelbetrieb möglich, bzw. ein MPP kann beliebig zusammengeschaltet werden
            /// mit einem anderen MPP
            /// </summary>
            [Display(Name = "RS_ZusammenschaltenMPPisMoeglich", ResourceType = typeof(Resources))]
            Parallelbetrieb = 1,
            /// <summary>
            /// kein Parallelbetrieb, aber so viele Module zusammengeschaltet, dass alle MPP's am Maximum ihrer Strangspannung betrieben werden(180V)
            /// bzw., das der Wechselrichter zumindest einen MPP vollständig nutzt
            /// </summary>
            [Display(Name = "RSkeineOderAlleMPPzusmmengeschaltet", ResourceType = typeof(Resources))]
            KeinParallelbetriebUndAlleMpp = 2
        }

        #endregion

        /// <summary>
        /// The stored ParallelOperating number is cast straight to the enum; a value outside 0..2
        /// gives an enum value that has no name.
        /// </summary>
        public Parallelbetrieb ParallelMode => (Parallelbetrieb)Data.DbInverter.ParallelOperating;

        public bool HasAnyParallelbetrieb => ParallelMode != Parallelbetrieb.KeinParallelbetrieb;

        public ParallelEintrag ParallelEntry
        {
            get => Data.ParallelEntry;
            // Every assignment, even of the same entry, rebuilds MppWrapperListe.
            set
            {
                Data.ParallelEntry = value;
                CalculateMppListAfterParallelEntryChanged();
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn die beiden uebergebenen MPP's bis auf die Strangstrombegrenzung
        /// die gleichen Merkmale haben (bezüglich Spannungsgrenze und Maximalleistung, bzw. Strangspannung)
        /// </summary>
        /// <remarks></remarks>
        public bool InvValueEqual(InvMPP anObjToCompare, InvMPP anObjToCompare2)
        {
            // As the summary says, the current limit is left out; both voltage limits and the
            // maximum power are compared.
            return anObjToCompare2.U_MPP_Min == anObjToCompare.U_MPP_Min && anObjToCompare2.U_MPP_Max == anObjToCompare.U_MPP_Max && anObjToCompare2.MaxPowerPerMPP_Tracker == anObjToCompare.MaxPowerPerMPP_Tracker;
        }

        /// <summary>
        /// Mpp-Liste anhand der Gruppen des Parallel-Eintrags neu aufbauen
        /// </summary>
        /// <remarks></remarks>
        private void CalculateMppListAfterParallelEntryChanged()
        {
            // The list is cleared first, so each group of the parallel entry becomes exactly one
            // new MPP entry.
            MppWrapperListe.Clear();
            var mppTrackerList = ProductsPVInverterExtensions.GetListOfMppTrackers(Data.DbInverter);

            foreach (Gruppe gruppe in ParallelEntry)
            {
                //Strom, Leistung der Gruppe zusammenrechnen, Spannungswerte übernehmen
                MppWrapper anInvMPPNew = new MppWrapper();
                foreach (int anIndex in gruppe)
                {
                    // Indexes outside the tracker list are skipped without an error; a group with
                    // only such indexes adds an MPP entry whose values are all 0.
                    if (mppTrackerList.Count > anIndex && anIndex >= 0)
                    {
                        MppWrapper anInvMPP = mppTrackerList.ElementAt(anIndex);

                        // Currents and power add up over the group, e.g. two trackers of 10 A and
                        // 3000 W give 20 A and 6000 W.
                        anInvMPPNew.MaxCurrent += System.Convert.ToDouble(anInvMPP.MaxCurrent);
                        anInvMPPNew.MaxShortCircuitCurrent += System.Convert.ToDouble(anInvMPP.MaxShortCircuitCurrent);
                        anInvMPPNew.MaxPower += System.Convert.ToDouble(anInvMPP.MaxPower);
                        // Voltage limits are not added up; the last valid tracker in the group
                        // sets them.
                        anInvMPPNew.UmppMax = System.Convert.ToDouble(anInvMPP.UmppMax);
                        anInvMPPNew.UmppMin = System.Convert.ToDouble(anInvMPP.UmppMin);
                    }
                }
                MppWrapperListe.Add(anInvMPPNew);
            }
        }

        public bool MppAreEqual
        {
            get
            {
                // Compares every pair; with zero or one entry there is nothing to compare and the
                // result is true.
                for (int i = 0; i < MppWrapperListe.Count - 1; i++)
                {
                    MppWrapper invMPPOuter = MppWrapperListe[i];

                    for (int j = i + 1; j < MppWrapperListe.Count; j++)
                    {
                        MppWrapper invMPPinner = MppWrapperListe[j];

                        if (!invMPPOuter.ValueEqual( invMPPinner)) return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Verschiebefaktor wird als zusätzliche Information noch mitgegeben,
        /// da sich die Wirkleistung mit/ohne Verschiebefaktor bei diesem Wechselrichter verändert
        /// </summary>
        /// <remarks></remarks>
        public double WirkleistungInKW(double verschiebefaktor)
        {
            // The result is the smaller of the rated AC power and the max AC power times the
            // factor, in kW, e.g. min(5000, 6000 × 0.9) / 1000 = 5.0.
            return System.Math.Min(Data.DbInverter.AC_PowerRating, (Data.DbInverter.MaxAC_Power * verschiebefaktor)) / 1000;
        }
    }
    
    public class MppWrapper
    {
        /// <summary>
        ///     Leistungs-Kennlinie 
        /// </summary>
        /// <remarks></remarks>
        public MppWrapper()
        {
            MaxCurrent = 0;
            MaxShortCircuitCurrent = 0;
            MaxPower = 0;
        }

        /// <summary>
        /// ValueEqual vergleicht zwei Objekte anhand aller ihrer Werte
        /// </summary>
        public bool ValueEqual(MppWrapper anObjToCompare)
        {
            // Exact double comparison, so values that differ only by rounding count as different.
            return MaxCurrent == anObjToCompare.MaxCurrent &&
                   MaxShortCircuitCurrent == anObjToCompare.MaxShortCircuitCurrent &&
                   UmppMin == anObjToCompare.UmppMin &&
                   UmppMax == anObjToCompare.UmppMax &&
                   MaxPower == anObjToCompare.MaxPower;
        }

        /// <summary>
        ///     Strangstrombegrenzung [A]   parallel zusammengeschaltete Strings erlaubt
        /// </summary>
        /// <remarks>Max. zulässige Eingangsstromstärke kann aufgrund d. PV-Modul-Herstellers niedriger sein</remarks>
        public double MaxCurrent { get; set; }

        /// <summary>
        ///     Strangkurzschlussstrom
        /// </summary>
        /// <remarks>Max. zulässige Eingangsstromstärke kann aufgrund d. PV-Modul-Herstellers niedriger sein</remarks>
        public double MaxShortCircuitCurrent { get; set; }

        /// <summary>
        ///     Anlagenleistung (berechnet aus der Strangstrombegrenzung. Wird u.U. gekürzt falls die maximale
        ///     Begrenzung des Wechselrichters überschritten wird. Spalte 0-->Belegung eines Mppt-Eingangs
        ///     Spalte 1-->Belegung von einem Eingang
        /// </summary>
        public double MaxPower { get; set; }

        /// <summary>
        ///     'Maximale Eingangsspannung bei Nennausgangsleistung [V]
        /// </summary>
        public double UmppMax { get; set; }

        /// <summary>
        ///     Umpp_min  'Minimale Eingangsspannung
        /// </summary>
        public double UmppMin { get; set; }
    }

    public class InverterWrapperData
    {
        public ParallelEintrag ParallelEntry { get; set; }
        public ProductsPVInverter DbInverter { get; set; }

        /// <summary>
        ///     Initialisiert den Wechselrichter anhand des übergebenen Datenbankwechselrichters
        /// </summary>
        /// <remarks></remarks>
        internal InverterWrapperData( ProductsPVInverter inverter, ParallelEintrag aEintrag)
        {
            DbInverter = inverter;
            ParallelEntry = aEintrag;
        }

        /// <summary>
        ///     Initialisiert den Wechselrichter anhand des übergebenen Datenbankwechselrichter
        /// </summary>
        /// <remarks></remarks>
        internal InverterWrapperData(ProductsPVInverter inverter)
        {
            DbInverter = inverter;
        }
    }
}
