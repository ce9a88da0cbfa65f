/*
 * Holds public string, double and integer fields that the parameterless constructor presets. No
 * member computes or validates anything, so keeping related values consistent is left to whoever
 * assigns them.
 */
namespace Plantbuilder.Model
{
    public class PVGenerator
    {
        public string Hersteller;
        public string Modell;
        public double NeigungGrad;
        public double AusrichtungGrad;
        public int Einbausituation;
        public double AlbedoProzent;
        public double VerschattungProzent;
        public double VerschmutzungProzent;
        public string ID;
        public double Isc;
        public double Impp;
        public double Uoc;
        public double Umpp;
        public double GTL;
        public double IscTL;
        public double ImppTL;
        public double UocTL;
        public double UmppTL;
        public double DuDt_inVolt;
        public double DiDt_inAmpere;
        public double DetaDt_0bis1;
        public double Flaeche;
        public double Gewicht;
        public int AnzahlZellen;
        public int AnzahlDioden;
        /// <summary>
        /// The constructor does not assign this field, so it keeps the int default of 0 until a
        /// caller sets it.
        /// </summary>
        public int Zelltyp;
        public PVGenerator()
        {
            Hersteller = "Paul Mustermann";
            Modell = "My-04711";
            NeigungGrad = 30;
            AusrichtungGrad = 180;
            Einbausituation = 0;
            AlbedoProzent = 20;
            VerschattungProzent = 0;
            VerschmutzungProzent = 0;
            ID = "MyProdukt.P.1234";
            Isc = 7.7;
            Impp = 7.07;
            Uoc = 36.1;
            Umpp = 28.3;
            // The TL-suffixed values sit beside the unsuffixed Isc, Impp, Uoc and Umpp, but each
            // is set on its own; nothing here derives one from the other.
            GTL = 300;
            IscTL = 2.31;
            ImppTL = 2.229;
            UocTL = 31.381;
            UmppTL = 25.748;
            // These three values are stored with their signs as given, and nothing in this class
            // applies them to the other fields.
            DuDt_inVolt = -0.123;
            DiDt_inAmpere = 0.0026;
            DetaDt_0bis1 = -0.004;
            Flaeche = 1.676675;
            Gewicht = 22;
            AnzahlZellen = 60;
            AnzahlDioden = 3;
        }
    }
}
