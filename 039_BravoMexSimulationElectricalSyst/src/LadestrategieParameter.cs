using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// <para>Type: class</para>
    /// <para>Package: Battery</para>
    /// </summary>
    public class LadestrategieParameter
    {
        // Parameter für Vollladung, Ausgleichsladung
        /// <summary>
        /// NutzereinstellungInProjekt
        /// </summary>
        public double ZyklusFull;
        /// <summary>
        /// NutzereinstellungInProjekt
        /// </summary>
        public double ZyklusEqual;

        /// <summary>
        /// Maximal Ladezeit für die Boost-Ladung
        /// </summary>
        public double TLadeBoost;
        /// <summary>
        /// Maximal Ladezeit für die Full-Ladung
        /// </summary>
        public double TLadeFull;
        /// <summary>
        /// Maximal Ladezeit für die Equal-Ladung
        /// </summary>
        public double TLadeEqual;

        // Parameter für Autonom-Betrieb
        /// <summary>
        /// NutzereinstellungInProjekt
        /// </summary>
        public double SOCMin;
        /// <summary>
        /// Mindest-Float-Ladezeit-zyklusstart
        /// </summary>
        public double SOCFloatStart;
        /// <summary>
        /// Mindest-Boost-Ladezeit-zyklusstart
        /// </summary>
        public double SOCBoostStart;
        /// <summary>
        /// Mindest-Boost-Ladezeit-zyklusende
        /// </summary>
        public double SOCBoostEnd;
        /// <summary>
        /// Mindest-Full-Ladezeit-zyklusende
        /// </summary>
        public double SOCFullEnd;
        /// <summary>
        /// Mindest-Equal-Ladezeit-zyklusende
        /// </summary>
        public double SOCEqualEnd;
        /// <summary>
        /// Maximale Ladeleistung
        /// </summary>
        public double PChargeMax;
        /// <summary>
        /// Maximale Entladeleistung
        /// </summary>
        public double PDischargeMax;
        /// <summary>
        /// Anzahl der in Serien geschalteten Batteriekomponenten
        /// </summary>
        public double NumberOfBatteriesInSeries;
        /// <summary>
        /// Anzahl der parallel geschalteten Batteriekomponenten
        /// </summary>
        public double NumberOfBatteriesParallel;
        /// <summary>
        /// bei jeder Boost-,Full-,Equal-Ladung speichern den Wert von Batterie-SoC beim Entladen (abschlussfestsetzung)
        /// </summary>
        public double Sv_SocBeiSpannungsLadeEnde;
        /// <summary>
        /// bei jeder Boost-,Full-,Equal-Ladung speichern den Wert von Gesamtladezeit für Summe Boost-,Full-,Equal-Ladezeit 
        /// </summary>
        public double Sv_SummeLadeZeit;
        /// <summary>
        /// Nach Fullzyklus die Zeit updaten
        /// </summary>
        public double Sv_FullEnde;
        /// <summary>
        /// Nach Equal-Zyklus die Zeit update
        /// </summary>
        public double Sv_EqualizingEnde;
        /// <summary>
        /// Bei Floatladung die Kapazität des Batterie ist Entladen
        /// </summary>
        public double Sv_KumulierteEntladungbeiFloat;
        /// <summary>
        /// True: Nach U0 Ladung hat entladen mehr als 1 Prozent; False: Nach U0 Ladung hat entladen nicht mehr als 1 Prozent;
        /// </summary>
        public bool Sv_EntladungNachU0UnterbrechungMehrAls1Prozent;
    }
}
