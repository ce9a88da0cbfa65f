/*
 * Holds a simple data model of how inverters and modules are wired together, with defaults that
 * create a working setup on construction. A wiring holds inverter nodes. Each node holds an
 * inverter, a count and MPP nodes, and each MPP node gives strings and modules per string. Every
 * constructor fills its lists, so a new Verschaltung already contains one inverter node with one
 * MPP node.
 */
using System;
using System.Collections.Generic;

namespace Plantbuilder.Model
{
    public class Verschaltung
    {
        public List<WRVerschaltungsknoten> WRVerschaltungsknotenList;

        public Verschaltung()
        {
            WRVerschaltungsknotenList = new List<WRVerschaltungsknoten>()
            {
                new WRVerschaltungsknoten()
            };
        }
    }

    public class WRVerschaltungsknoten
    {
        public Wechselrichter Wechselrichter;
        public Int32 Anzahl;
        
        public List<MppVerschaltungsknoten> MppVerschaltungsknotenList;

        public WRVerschaltungsknoten()
        {
            this.Wechselrichter = new Wechselrichter();
            // New nodes default to 2 inverters of the same type.
            Anzahl = 2;
            MppVerschaltungsknotenList = new List<MppVerschaltungsknoten>()
            {
                new MppVerschaltungsknoten()
            };
        }
    }

    public class MppVerschaltungsknoten
    {
        public Int32 AnzahlStrings;
        public Int32  AnzahlModuleProString;

        public MppVerschaltungsknoten()
        {
            // Default layout: one string of 9 modules.
            AnzahlModuleProString = 9;
            AnzahlStrings = 1;
        }
    }

    public class Wechselrichter
    {
        public string Hersteller;
        public string Modell;
        public Int32 AnzahlPhasen;
        /// <summary>
        /// Seven efficiency points; this initializer runs for each instance, so instances do not
        /// share the array.
        /// </summary>
        private double[] DefaultEtaKennlinie = new double[7] { 0, 0.8943, 0.9288, 0.9427, 0.9439, 0.9461, 0.9417 };
        public double[] EtaKennlinie;

        public double PdcNenn;
        public double PdcStart;
        public double PStandby;
        public double PNacht;
        public double AbweichungNennwirkungsgrad;
        public double UdcNenn;

        public double SacMax;

        public MppTracker[] MppTrackers;

        public Wechselrichter()
        {
            Hersteller = "Allgemein";
            Modell = "Allgemeiner String-WR";
            AnzahlPhasen = 1;
            // Assigns the array itself, not a copy: changing entries in EtaKennlinie also changes
            // DefaultEtaKennlinie on the same object.
            EtaKennlinie = DefaultEtaKennlinie;
            PdcNenn = 1800;
            PdcStart = 2;
            PStandby = 0.4;
            PNacht = 0;
            AbweichungNennwirkungsgrad = 0.002;
            UdcNenn = 450;
            SacMax = 1750;
            // A new inverter has exactly one default MPP tracker.
            MppTrackers = new MppTracker[1];
            MppTrackers[0] = new MppTracker();
        }
    }
}
