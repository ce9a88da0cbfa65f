using System;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    // Modellierung des Zusammenhanges zwischen U und I an den Anschlußpunkten
    // eines PV-Moduls mit beliebigen U-I-Wertepaaren als Referenzmessung.
    public class PVSolModel //'PVSOL Version 1.3
    {
        #region Konstante des Models

        /// <summary>
        /// Static fields are shared process-wide; every call to CalcutateStandardParameters
        /// overwrites them, so concurrent calls for different modules interfere and readers see
        /// whatever module ran last.
        /// </summary>
        public class ModelParameter
        {
            public static double UocTL;
            public static double IscTL;
            public static double UmppTL;
            public static double ImppTL;
            public static double GTL;
        }
        /// <summary>
        /// Returns {GTL in W/m², ut in V, diode factor n, adjustment factor af} for the cell type;
        /// callers index by position, so the order of the four values must not change. Unlisted
        /// cell types throw.
        /// </summary>
        private static double[] GetGTLUtAF90(PVModulEnums.CellTypes cellType)
        {
            switch (cellType)
            {
                case 0:
                    return new double[4] { 200.0, 1E-4, 1.0, 1.05 };
                case (PVModulEnums.CellTypes)1:
                    return new double[4] { 200.0, 1E-4, 1.0, 1.05 };
                case (PVModulEnums.CellTypes)2:
                    return new double[4] { 250.0, 5E-8, 1.03, 1.0 };
                case (PVModulEnums.CellTypes)3:
                    return new double[4] { 300.0, 0.1, 1.0, 1.05 };
                case (PVModulEnums.CellTypes)4:
                    return new double[4] { 200.0, 1E-4, 1.0, 1.05 };
                case (PVModulEnums.CellTypes)5:
                    return new double[4] { 300.0, 0.1, 1.0, 1.05 };
                case (PVModulEnums.CellTypes)6:
                    return new double[4] { 200.0, 1E-4, 1.0, 1.05 };
                case (PVModulEnums.CellTypes)7:
                    return new double[4] { 200.0, 1E-7, 1.04, 1.04 };
                case (PVModulEnums.CellTypes)8:
                    return new double[4] { 300.0, 0.1, 1.051, 1.1 };
                case (PVModulEnums.CellTypes)9:
                    return new double[4] { 200.0, 1E-7, 1.0, 1.03 };
                case (PVModulEnums.CellTypes)10:
                    return new double[4] { 150.0, 2.2E-6, 0.9685, 1.03 };
                case (PVModulEnums.CellTypes)11:
                    return new double[4] { 200.0, 1E-4, 1.0, 1.05 };
                default:
                    throw new ArgumentOutOfRangeException(cellType.ToString(), (object)cellType, null);
            }
        }
        #endregion

        #region Kennliniengrößen bei Standardreferenzbedingungen



        // Die Funktion CalcutateStandardParameters dient zur Berechnung der äquivalenten 
        // Referenzwerte bei Standardreferenzbedingungen
        // Argumente:
        //       UocSTC   : Leerlaufspannung in V bei STC,           Eingangsgröße 
        //       IscSTC   : Kurzschlußstrom in A bei STC,            Eingangsgröße
        //       UmppSTC  : Spannung bei maximaler Leistung in V bei STC,  Eingangsgröße
        //       ImppSTC  : Strom bei maximaler Leistung in A bei STC,     Eingangsgröße
        // Rückgabe         Funktionswert = true,                         Ausgangsgröße
        //                                                                unter   Standardreferenzbedingungen iä. 68/150/EWG
        //                  Funktionswert = false                         sonst
        // Globale Variablen, die gesetzt werden: GTL, UocTL, IscTL, UmppTL, ImppTL
        public static bool CalcutateStandardParameters(double UocSTC, double IscSTC, double UmppSTC, double ImppSTC, PVModulEnums.CellTypes cellId)
        {
            // Throws ArgumentOutOfRangeException for an unknown cell type before any
            // ModelParameter field is touched.
            double[] utara = GetGTLUtAF90(cellId);
            double GTL = utara[0]; // Bestrahlungsstaerke fuer TL-Bedingungen (W/m2)
            double ut = utara[1];  // Temperaturspannung (Volt)
            double n = utara[2];   // Diodenfaktor
            double af = utara[3];  // Anpassungsfaktor

            // FUNKTIONSKONSTANTE DEFINIEREN

            ModelParameter.GTL = GTL;
            // Auf STC normierter Anpassungsfaktor beim Generator
            double AVU0 = af * ImppSTC * UmppSTC / (IscSTC * UocSTC);
            // Leerlaufspannung und Kurzschlußstrom bei Teillast (Einstr.
            // neg. U und I nach verbr. Richtung, Gen nach ger. Richtung)
            ModelParameter.UocTL = UocSTC * Math.Log(GTL / ut) / Math.Log(1000.0 / ut);
            // Short-circuit current scales linearly with irradiance, e.g. GTL 200 and IscSTC 8 A
            // give IscTL 1.6 A.
            ModelParameter.IscTL = GTL / 1000.0 * IscSTC;

            // Seeds UmppTL above UocTL so the loop body runs at least once, as long as n is below
            // 2.
            ModelParameter.UmppTL = 1.1 * ModelParameter.UocTL;
            ModelParameter.ImppTL = 0d;
            // Max. Leistung bei Teillast (Einstrahlung) und Standardmodell
            // verlassen, sobald die Spannung die Leerlaufspannung erreicht
            // (Bedingung zweckmäßig für Nenneinstrahlungen kleiner 50 W/m²)
            while ((ModelParameter.UmppTL > ModelParameter.UocTL) & (n < 2.0))
            {
               

                // Guards the division by IscSTC; a zero or negative short-circuit current yields
                // ImppTL 0.
                if (IscSTC > 0.0)
                {
                    ModelParameter.ImppTL = n * ImppSTC / IscSTC * ModelParameter.IscTL;
                }
               
                else
                {
                    ModelParameter.ImppTL = 0.0;
                }
                

                // Guards the division by ImppTL; with ImppTL 0, UmppTL becomes 0, the loop
                // condition fails and the method returns true with an all-zero MPP.
                if (ModelParameter.ImppTL > 0.0)
                {
                    ModelParameter.UmppTL = AVU0 * ModelParameter.IscTL * ModelParameter.UocTL / ModelParameter.ImppTL;
                    
                }
                else
                {
                    ModelParameter.UmppTL = 0.0;
                }
               
                // Vergrößern, falls die größte Leistung bei Leerlaufspannung liegt

                if (ModelParameter.UmppTL >= ModelParameter.UocTL)
                {
                    // Raises n in proportion to how far Umpp overshoots Uoc (ratio times 1.1, so
                    // always above the old ratio); the loop stops once n reaches 2 even if Umpp is
                    // still too high.
                    n = ModelParameter.UmppTL / ModelParameter.UocTL * 1.1;
                   
                }
            }
            

            // Rückl.: Aussonderung von physikalisch unmöglichen Kennlinien
            if (ModelParameter.UmppTL >= ModelParameter.UocTL)
            {
                // Reached when the loop gave up at n >= 2 with Umpp still at or above Uoc; the
                // ModelParameter fields keep those values anyway.
                return false;
            }
            
            return true;
        }

        #endregion

        #region Hilfsfunktionen für Kenngrößenbewertung


        // Die Funktion  GetMI0, GetBI0 dienen zur Berechnung der Stammdaten für
        // den I0-Ansatz
        // Argumente:
        //       I0STCReal:          Realer Wert
        //       I0TLReal
        //       GTL:
        //       mI0:
        public static double GetMI0(double I0STCReal, double I0TLReal, double GTL)
 {
            // Slope of a straight line for I0 through (GTL, I0TL) and (1000, I0STC); GTL equal to
            // 1000 divides by zero.
            double mI0;

            mI0 = (I0STCReal - I0TLReal) / (1000.0 - GTL);
            return mI0;
        }

        public static double GetBI0(double I0STCReal, double mI0)
        {
            double bI0;

            // Intercept of the same line, chosen so that the line passes through the STC point at
            // 1000 W/m².
            bI0 = I0STCReal - mI0 * 1000.0;
            return bI0;
        }




        public static double GetMI0TL(double I0TLReal, double GTL)
        {
            double mI0TL;

            // Divides by GTL; a GTL of zero gives infinity or NaN.
            mI0TL = I0TLReal / GTL;

            return mI0TL;

        }


        // Die Funktion GetVImppISTC, GetVImppI0TL bereiten die Werte der Grenzfälle Vollast
        // bzw. Teillasteinstrahlung bei den Funktionen GetVImppI0, GetVUmppU0 auf.
        // Argumente:
        //       ImppSTCReal:        Realer Wert
        //       I0STCReal
        //       vImppI0STC:
        //       ImppTLReal:
        //       I0TLReal
        //       vImppI0TL:
        // vImppI0VU : Funktionswert,
        //              normierter Impp-Wert am Kennlinienendpunkt

        public static double GetVImppI0STC(double ImppSTCReal, double I0STCReal)
        {
            double vImppI0STC;

            // Ratio Impp/I0 at STC, e.g. 7.5 A / 8 A = 0.9375; I0 of zero is not caught.
            vImppI0STC = ImppSTCReal / I0STCReal;
            return vImppI0STC;
        }

        public static double GetVImppI0TL(double ImppTLReal, double I0TLReal)
        {
            double vImppI0TL; // Funktionswert,

            vImppI0TL = ImppTLReal / I0TLReal;
            return vImppI0TL;
        }

        // Die Funktion GetMvImppI0, GetBvImppI0 dienen zur Berechnung der Stammdaten für
        // den vImpp-Ansatz
        // Argumente:
        //       vImppI0STC:
        //       vImppI0TL:
        //       GTL:
        //       mImppI0:

        public static double GetMvImppI0(double vImppI0STC, double vImppI0TL, double GTL)
        {
            double mvImppI0; // Funktionswert,

            // Same two-point line as GetMI0, applied to the ratio Impp/I0 instead of to I0.
            mvImppI0 = (vImppI0STC - vImppI0TL) / (1000.0 - GTL);
            return mvImppI0;
        }

        public static double GetBvImppI0(double vImppI0STC, double mvImppI0)
        {
            double bvImppI0; // Funktionswert,

            bvImppI0 = vImppI0STC - mvImppI0 * 1000;
            return bvImppI0;
        }

        // Die Funktion GetG0 dient zur Berechnung der äquivalenten halben
        // Bestrahlungsstärke bei SC-Bedingung
        // Argumente:
        //       U0STC:
        //       U0TL:
        //       GTL:
        // G0 : Funktionswert,
        public static double GetG0(double U0STC, double U0TL, double GTL)
        {
            double G0;

            // Solves U0STC·ln(1000/G0) = U0TL·ln(GTL/G0) for G0, the logarithmic open-circuit
            // model GetU0 uses; equal U0STC and U0TL divide by zero.
            G0 = Math.Exp((U0STC * Math.Log(GTL) - U0TL * Math.Log(1000.0)) / (U0STC - U0TL));

            return G0;
        }

        // Die Funktion GetFFSTC, GetFFTL dienen zur Berechnung der realen
        // Füllfaktoren bei STC-Bedingung
        // Argumente:
        //       U0STC:
        //       UmppSTC:
        //       I0STCReal:
        //       ImppSTCReal:
        // FFSTC : Funktionswert,
        //           Realer Füllfaktor
        public static double GetFFSTC(double U0STC, double UmppSTC, double I0STCReal, double ImppSTCReal)
        {
            double FFSTC; // Funktionswert,

            // Fill factor Umpp·Impp/(U0·I0); a typical module lies near 0.75–0.8.
            FFSTC = UmppSTC * ImppSTCReal / (U0STC * I0STCReal);
            return FFSTC;
        }

        public static double GetFFTL(double U0TL, double UmppTL, double I0TLReal, double ImppTLReal)
        {
            double FFTL; // Funktionswert,

            FFTL = UmppTL * ImppTLReal / (U0TL * I0TLReal);
            return FFTL;
        }

        // Die Funktion  GetFFValues dient zur Berechnung der normierten
        // Spebstrahlungsstärke bzw Bestrahlungsstärke bei Maximalleistung
        // im Vollast- bzw. Teillastpunkt, die sich aus der Differenzierung
        // der Gleichungen zur Berechnung der Spebstrahlungsstärke
        // Argumente:
        //       ffSTC:
        //       ffTL:
        //       GTL:
        //       k :        Funktionswert,
        //                           Das Array enthält in Listpos 1 die 1.Ordnung,
        //                           in Listpos 2 die 0.Ordnung,
        //                           in Listpos 3 die 2.Ordnung von ff(e)

        public static double[] GetFFValues(double ffSTC, double ffTL, double GTL)
        {
            // Result layout: k[0] = quadratic term b, k[1] = linear term a, k[2] = constant c,
            // matching the order GetFF reads them in.
            double[] k = new double[3];
            double a, b, c, d, e, f, g;

            // Equal fill factors make the parabola degenerate; 1/ff as the linear term with no
            // quadratic or constant part makes GetFF return ff at every irradiance.
            if (Math.Abs(ffSTC - ffTL) < 0.000001d)
            {
                a = 1.0 / ffSTC; b = 0.0; c = 0.0;
            }
            else
            {
                // The branches are chosen so that the parabola's vertex sits at the point with the
                // larger fill factor (1000 W/m² or GTL).
                if (ffSTC > ffTL)
                {
                    d = 1000.0;
                    f = ffSTC;
                    e = GTL;
                    g = ffTL;
                    b = (e * (f - g) / f / g) / Math.Pow(d - e, 2.0);
                    a = (1.0 - 2.0 * b * d * f) / f;
                    c = b * d * d;
                }
                else
                {
                    e = GTL;
                    f = ffTL;
                    d = 1000.0;
                    g = ffSTC;
                    b = (d * (f - g) / f / g) / Math.Pow(d - e, 2.0);
                    a = (1.0 - 2.0 * b * e * f) / f;
                    c = b * e * e;
                }
            }
            k[0] = b; k[1] = a; k[2] = c;
            return k;
        }

        // Die Funktion CheckAmAnfang überprüft die Kennlinienparameter nach den
        // Kriterien, die am Anfang der Kennlinienberechnung gelten
        // Argumente:
        //      modul   :    In/Out
        //      G0      :    In
        //      DU0     :    In
        // CheckAmAnfang :   Funktionswert,

        public static bool CheckAmAnfang(ref RefPVModul modul, double G0, double DU0)
        {
            var result = true;

            // Rejects the module when a log argument would be non-positive or when the temperature
            // shift DU0 would push the open-circuit voltage at that irradiance to zero or below;
            // it then zeroes all four characteristic values.
            if (modul.Irradiance <= 0.0 || modul.FillFactor <= 0.0 || Math.Log(modul.Irradiance / G0) * modul.U0STC.Value <= Math.Log(1000.0 / G0) * DU0)
            {
                modul.U0 = 0.0;
                modul.I0 = 0.0;
                modul.Umpp = 0.0;
                modul.Impp = 0.0;

                result = false;
            }
            return result;
        }
        // Die Methode CheckKennlinieZumSchluss überprüft die Kennlinienparameter 
        // danach auf Konsistenz und stellt sie ggf. auf 0 ein
        // Argumente:
        //      U0
        //      I0
        //      Umpp
        //      Impp
        // CheckKennlinieZumSchluss :   Rückgabewert,
        //      U0
        //      I0
        //      Umpp
        //      Impp
        public static void CheckKennlinieZumSchluss(ref RefPVModul modul)
        {
          
            if (!CheckIfValuesAreReasonable(modul))
            {
                modul.U0 = 0.0;
                modul.I0 = 0.0;
                modul.Umpp = 0.0;
                modul.Impp = 0.0;
            }
        }

        /// <summary>
        /// ohne Teillast
        /// </summary>
        /// <param name="modul"></param>
        /// <returns></returns>
        public static bool CheckIfValuesAreReasonable(RefPVModul modul)
        {
            var result = true;

            // Plausibility window: Impp must lie in (I0/2, I0] and Umpp in (U0/10, U0]; outside it
            // the curve is rejected without the slope test.
            if (modul.U0 <= 0.0 ||
                modul.I0 <= 0.0 ||
                (modul.Impp <= modul.I0 / 2.0) ||
                (modul.Umpp <= modul.U0 / 10.0) ||
                modul.Impp > modul.I0 ||
                modul.Umpp > modul.U0)
            {
                
                return false;
            }
            _ = modul.I0;
            var imppSTC = modul.Impp;
            var u0 = modul.U0;
            var umppSTC = modul.Umpp;
            // Slope of the line from the origin through the MPP, used to project a point on the
            // I-U curve past the MPP.
            var a = -imppSTC / umppSTC;

            var idmodul = modul.CellTypeID.Value;
            // Cell type IDs 0, 1, 7 and 9 use the projection factor 0.5; all others use 2/3.
            var isMono = idmodul == 0 || idmodul == 1 || idmodul == 7 || idmodul == 9;
            
            var uImppP = umppSTC;
            var iImppP = imppSTC;
            var kuImppP = isMono ? 0.5 : 0.6667;

            var muUmppU0 = (u0 - umppSTC) * kuImppP;
            var muImppI0 = imppSTC + a * muUmppU0;
            var muUmppU0Max = umppSTC + muUmppU0;
            var muU0 = u0;
            var muI0 = 0.0;
            var slopeMpp = (muI0 - iImppP) / (muU0 - uImppP);



            // Rejects the curve when the chord from the projected point to (U0, 0) is steeper than
            // the chord from the MPP to (U0, 0), which means the curve would bend the wrong way.
            if ((muI0 - muImppI0) / (muU0 - muUmppU0Max) > slopeMpp)
            {
                result = false;
            }
            return result;
        }

        // Die Funktionen GetDU0  und GetDI0 berechnen die Verschiebungen für
        // Leerlaufspannung bzw. für Kurzschlussstrom in Normedaten
        // Argumente:
        //       dU_dT:     Temperaturkoeffizient von U0STC
        //       modulTemperatur = TemperaturMP
        // GetDU0      Funktionswert,
        //    Verschiebung für Leerlaufspannung in Normedaten DU0
        public static double GetDU0(double dU_dT, double modulTemperatur)
        {
            // 298.15 K is 25 °C, so the shift is zero at STC temperature; modulTemperatur must be
            // in kelvin.
            var result = dU_dT * (modulTemperatur - 298.15);

            return result;
        }

        //       dI_dT:     Temperaturkoeffizient von I0STC

        //    Verschiebung für Kurzschlussstrom in Normedaten DI0

        public static double GetDI0(double dI_dT, double modulTemperatur)
        {
            var result = dI_dT * (modulTemperatur - 298.15);

            return result;
        }

        // Die Funktion  GetFEta dient zur Berechnung der normierten Verschiebung
        // F(eta) des Wirkungsgrades
        // Argumente:
        //     U0STC
        //     I0STCReal
        //     DU0:   Verschiebung für Leerlaufspannung in Normedaten 
        //     DI0:   Verschiebung für Kurzschlussstrom in Normedaten  
        //     dEta_dT: Temperaturkoeffizient des Wirkungsgrades
        //     T:             Modultemperatur in K
        // 
        // GetFEta   Funktionswert,
        //                   Normierte Verschiebung F(eta) des Wirkungsgrades

        public static double GetFEta(double U0STC, double I0STCReal, double DU0, double DI0, double dEta_dT, double modulTemperatur)
        {
            var a = (U0STC + DU0) * (I0STCReal + DI0) / (U0STC * I0STCReal); // F(P0)

            // 273.15 + 25 again converts kelvin to the 25 °C reference; the efficiency factor is
            // divided by the power ratio, so the result is the fill-factor correction.
            return (1.0 + dEta_dT * (modulTemperatur - 273.15 - 25.0)) / a;
        }

        // Die Funktion GetSqrtFEta  berechnen die Wurzel der normierten
        // Verschiebung des Wirkungsgrades F(eta)
        // Argumente:
        //       fEta:   normierte Verschiebung des Wirkungsgrades oder eta,  Eingangsgröße
        // GetSqrtFEta        Wurzel der normierten Verschiebung F(eta)

        public static double GetSqrtFEta(double fEta)
        {
            // NaN for a negative fEta.
            return Math.Sqrt(fEta);
        }

        // Die Funktion GetFF dient zur Berechnung des normierten Füllfaktoren FF
        // Argumente:
        //       irm
        //       FFvalues:     Konstante 1., 2., 3. Ordnung für die Parabel zur Berechnung
        //                       des normierten Füllfaktor FF
        // GetFF   Funktionswert,
        //              normierte Füllfaktor
        public static double GetFF(double irradiation, double[] FFvalues)
        {
            // Evaluates G/(b·G² + a·G + c) with the coefficients from GetFFValues.
            return irradiation / ((FFvalues[0] * irradiation + FFvalues[1]) * irradiation + FFvalues[2]);
        }

        // Die Funktionen GetU0  dienen zur Berechnung der normierten aktuellen
        // Spannungswerte U0
        // Argumente:
        //       U0STC
        //       G0                Angepasste  Globalstrahlung bei SC-Bed.
        //       DU0: Verschiebung für Leerlaufspannung in Normedaten
        //       irm:              Normierte aktuelle Einstrahlung
        // GetU0    Funktionswert,
        //                            normierte aktuellen Spannungswert U0
        public static double GetU0(double U0STC, double G0, double DU0, double irradiation)
        {
            // Logarithmic in irradiance: equals U0STC + DU0 at 1000 W/m² and falls to DU0 at G0;
            // irradiance of zero gives negative infinity.
            return U0STC * Math.Log(irradiation / G0) / Math.Log(1000.0 / G0) + DU0;
        }

        // Die Funktionen GetI0  dienen zur Berechnung der normierten aktuellen
        // Stromwerte I0
        // Argumente:
        //       mI0
        //       bI0
        //       GTL
        //       DI0: Verschiebung für Kurzschlussstrom in Normedaten
        //       irradiation:           - Normierte aktuelle Einstrahlung

        // GetI0    Funktionswert,
        //                            normierte aktuellen Stromwert I0
        public static double GetI0(double mI0, double bI0, double GTL, double DI0, double irradiation)
        {
            // Above GTL, I0 follows the straight line from GetMI0/GetBI0 plus the temperature
            // shift scaled by G/1000.
            if (irradiation > GTL)
            {
                return bI0 + (mI0 * irradiation) + DI0 * irradiation / 1000.0;
            }
            else
            {

                // quadratische Funktion
                double a = -bI0 / (GTL * GTL);
                // Below GTL, a parabola through the origin that meets the line's value and slope
                // at GTL, so I0 goes to zero smoothly at zero irradiance.
                double b = mI0 + 2.0 * bI0 / GTL;
                var c = 0.0;

                return a * irradiation * irradiation + b * irradiation + c + DI0 * irradiation / 1000.0;
            }
        }

        // Die Funktion GetUmpp dient zur Berechnung der normierten aktuellen
        // Spannungswerte Umpp bei Maximalleistung sowie für andere Spannungswerte bei Strompunkten
        // Argumente:
        //       U0:     Leerlaufspannung, Eingangsgröße
        //       vUmppU0
        //       sqrtFEta
        // Umpp   Funktionswert,
        //        normierte aktuelle Spannungswert Umpp

        public static double GetUmpp(double U0, double vUmppU0, double sqrtFEta)
        {
            return U0 * vUmppU0 * sqrtFEta;
        }

        // Die Funktion GetImpp dient zur Berechnung der normierten aktuellen
        // Stromwwerte Impp bei Maximalleistung sowie bei anderen Stromwerten
        // Argumente:
        //       I0:      Kurzschlussstrom, Eingangsgröße
        //       vImppI0
        //       sqrtFEta

        public static double GetImpp(double I0, double vImppI0, double sqrtFEta)
        {
            double Impp;

            Impp = I0 * vImppI0 * sqrtFEta;
            return Impp;
        }

        // Die Funktion GetVImppI0 dient zur Berechnung des Faktors vImppI0 zur
        // Umrechnung von I0 auf Impp
        // Argumente:
        //       bvImppI0
        //       mvImppI0
        //       GTL
        //       irm:     Normierten aktuellen Einstrahlung
        //       I0TLReal
        //       ImppTLReal:  Realer Wert des Stromes bei Teillast
        // GetVImppI0    Funktionswert,
        //                normierter Impp-Wert am Kennlinienendpunkt
        public static double GetVImppI0(double bvImppI0, double mvImppI0, double GTL, double irradiation, double I0TLReal, double ImppTLReal)
        {
            // Linear in irradiance, like I0 above GTL.
            var vImppI0 = bvImppI0 + mvImppI0 * irradiation;
            // Parameters changed at Irm < GTL.
            // See document: Handling of new model equation in case of incident radiation lower than GTL
            if (irradiation < GTL)
            {
                // Below GTL, a line that would leave [0, 1] is replaced by a straight ramp towards
                // 0 or 1 at zero irradiance; each replacement still matches ImppTL/I0TL at GTL.
                if (bvImppI0 <= 0.0) vImppI0 = ImppTLReal / I0TLReal * irradiation / GTL;
                if (bvImppI0 >= 1.0) vImppI0 = 1.0 - (1.0 - ImppTLReal / I0TLReal) * irradiation / GTL;
            }

            return vImppI0;
        }
            
        

        

        // Die Funktion GetVUmppU0 dient zur Berechnung des Faktors vUmppU0 zur
        // Berechnung von Umpp
        // Argumente:
        //       FF
        //       vImppI0
        //       sqrtFEta
        // GetVUmppU0  Funktionswert,
        //             Faktor zur Berechnung von Umpp
        public static double GetVUmppU0(double FF, double vImppI0, double sqrtFEta)
        {
            double vUmppU0;

            // From FF = vUmpp·vImpp, corrected by the square root of the efficiency shift.
            vUmppU0 = FF / vImppI0 * sqrtFEta;
            return vUmppU0;
        }

        // Die Funktion AdjustVImppI0VUmppU0 dient zur Beschränkung der Faktoren 
        // vImppI0, vUmppU0
        // Argumente:
        //       vImppI0
        //       vUmppU0
        //       sqrtFEta
        //       vImppI0        Ausgabe,
        //       vUmppU0        Ausgabe

        public static void AdjustVImppI0VUmppU0(ref double vImppI0, ref double vUmppU0, double sqrtFEta)
        {
            // Each clamp caps a ratio at 0.99 and moves the excess onto the other factor, so the
            // product vImpp·vUmpp, which is proportional to power, stays the same. Because the
            // order is fixed, a later clamp can push the earlier factor back above 1.
            if (vUmppU0 >= 1.0)
            {
                vImppI0 = vImppI0 * vUmppU0 * 0.99;
                vUmppU0 = 0.99;
            }

            if (vImppI0 >= 1.0)
            {
                vUmppU0 = vUmppU0 * vImppI0 * 0.99;
                vImppI0 = 0.99;
            }

            // Keeps Impp = I0·vImppI0·sqrtFEta below I0.
            if (vImppI0 * sqrtFEta >= 1.0)
            {
                vUmppU0 = vUmppU0 * vImppI0 * 0.99 / sqrtFEta;
                vImppI0 = 0.99 / sqrtFEta;
            }
        }

        #endregion

        #region Wrapperfunktionen

        // Die Funktion Invers dient zur Berechnung der Zwischenergebnisse k(n) und k(v)

        // Invers   Funktionswert,
        // Die Funktion Invers berechnet das reziproke Wert einer beliebigen
        // Zahl durch die Interpolation der Zwischenwerte

        public static double Invers(double y)
        {
            // Interpolation table with x falling strictly as counter rises; x[7] = 1 maps to 0,
            // and each pair is mirrored about it. Both arrays must keep the same length and order.
            var x = new[] { 5.03391827, 4.07462944, 3.15718709, 2.31303529, 1.93082538, 1.58197671, 1.27074704, 1.0,

                                                                                                                      0.77074704, 0.58197671, 0.43082538, 0.31303529, 0.15718709, 0.07462944, 0.03391827, 0.00045402 };
            var counter = new[] { -5.0, -4.0, -3.0, -2.0, -1.5, -1.0, -0.5, 0.0,
                              0.5, 1.0, 1.5, 2.0, 3.0, 4.0, 5.0, 10.0 };

            var maxKV = x[0];

            var res = 0.0;

            // y close to 1 maps to 0, the table's centre point.
            if (Math.Abs(y - 1.0) < 1E-06)
            {
                res = 0.0;
            }
            else if (y > 1.0)
            {
                // Beyond the table: y >= 10 saturates at -10; y from about 5.03 up to 10 returns
                // -y rather than an interpolated value.
                if (y >= 10.0)
                {
                    res = -10.0;
                }
                else if (y >= maxKV)
                {
                    res = -y;
                }
                else
                {
                    // Linear search in the upper half (indices 0 to 7), which is valid because y
                    // lies between x[7] = 1 and x[0].
                    var index = 0;
                    while (y < x[index + 1]) ++index;

                    var divisor = x[index + 1] - x[index];
                    var quotient = (y - x[index]) / divisor;

                    var multiplikator = counter[index + 1] - counter[index];

                    res = counter[index] + quotient * multiplikator;
                }
            }
            else
            {
                // y below the smallest table entry, including zero and negative values, saturates
                // at +10.
                if (y < x[15])
                {
                    res = counter[15];
                }
                else
                {
                    // The search starts at 6 and not 7; for y < 1 the first step moves it on, so
                    // interpolation happens within indices 7 to 15.
                    var index = 6;
                    while (y < x[index + 1]) ++index;

                    var divisor = x[index + 1] - x[index];
                    var quotient = (y - x[index]) / divisor;

                    var multiplikator = counter[index + 1] - counter[index];

                    res = counter[index] + quotient * multiplikator;
                }
            }
            return res;
        }

        #endregion

        #region eigenentliche Rechenfunktionen


        // Die Funktion GetExpKvUmpp zur Berechnung der Exponentialfunktion kv*Umpp
        // 
        // GetExpKvUmpp  Funktionswert,
        //      Exponentialfunktion exp (kv*Umpp)
        public static double GetExpKvUmpp(double kv, double Umpp)
        {
            return Math.Exp(kv * Umpp);
        }

        // Die Funktion GetRho wird zur Berechnung von Hilfsgrößen rho verwendet
        //        I0,      Eingangsgröße
        //        Impp,
        //        Umpp
        // GetRho Funktionswert,
        //         Hilfsgröße rho 
        public static double GetRho(double I0, double Impp, double Umpp)
        {
            double rho; // Funktionswert,

            // Half the slope of the straight chord from (0, I0) to (Umpp, Impp), subtracted as a
            // linear term in both curve sections.
            rho = (I0 - Impp) / 2d / Umpp;
            return rho;
        }

        // Die Funktion GetKv dient zur Berechnung von Werten für kv 
        // Eingangsgröße                I0, Impp, Umpp, irm
        // Funktionswert,                kv
        public static double GetKv(double I0, double Impp, double Umpp, double irm)
        {
            // Invers of the ratio (Impp+irm)/(I0-(Impp+irm)) gives a dimensionless exponent, which
            // is scaled by 1/Umpp to give a per-volt rate.
            return -Invers((Impp + irm) / (I0 - (Impp + irm))) / Umpp;
        }

        // Die Funktion GetMv dient zur Berechnung von Werten für mv zur Berechnung aller Stromwerte bei Teillast im Ansatz I0
        // Eingangsgröße           I0, Impp, ExpKvUmpp, irm
        // Funktionswert,          mv
        public static double GetMv(double I0, double Impp, double ExpKvUmpp, double irm)
        {
            // mv and bv are chosen so that bv + mv·e^(kv·u) equals I0 at u = 0 and Impp + irm at u
            // = Umpp.
            return (Impp + irm - I0) / (ExpKvUmpp - 1);
        }

        // Die Funktion GetBv dient zur Berechnung von Werten für bv zur Berechnung aller Stromwerte bei Teillast im Ansatz I0
        // Eingangsgröße           I0, Impp, ExpKvUmpp, irm
        // Funktionswert,          bv
        public static double GetBv(double I0, double Impp, double ExpKvUmpp, double irm)
        {
            return (I0 * ExpKvUmpp - (Impp + irm)) / (ExpKvUmpp - 1);
        }

        // Die Funktion GetKn dient zur Berechnung von Werten für kn 
        // Eingangsgröße       U0, Umpp,
        // Funktionswert,       kn,
        public static double GetKn(double U0, double Umpp)
        {
            // kn comes from the voltage ratio above the MPP, scaled per volt by the span U0 -
            // Umpp; Umpp equal to U0 divides by zero.
            return Invers(U0 / Umpp - 1.0) / (U0 - Umpp);
        }


        // Die Funktion GetMn dient zur Berechnung von Werten für mv zur Berechnung der Stromwerte bei Teillast im Bereich Umpp bis U0 im Ansatz I0
        // Eingangsgröße           U0, Umpp, Impp, ird, kn
        // Funktionswert,          mv
        public static double GetMn(double U0, double Umpp, double Impp, double ird, double kn)
        {
            // mn and bn are chosen so that the exponential section goes from Impp - ird at Umpp to
            // zero at U0.
            return -(Impp - ird) / (Math.Exp(kn * U0) - Math.Exp(kn * Umpp));
        }

        // Die Funktion GetBn dient zur Berechnung von Werten für bn zur Berechnung der Stromwerte bei Teillast im Bereich Umpp bis U0 im Ansatz I0
        // Eingangsgröße           U0, Umpp, Impp, ird, kn
        // Funktionswert,          bn
        public static double GetBn(double U0, double Umpp, double Impp, double ird, double kn)
        {
            return (Impp - ird) / (1.0 - Math.Exp(kn * (Umpp - U0)));
        }

        // Die Funktion GetIvonU dient zur Berechnung aller aktuellen Stromwerte Iv in Abhängigkeit von aktuellen Spannungswerten U
        // Eingangsgröße         bv, mv, kv, bn, mn, kn, rho, U0, Umpp,                                
        // Funktionswert,        Iv                             

        public static double GetIvonU(double bv, double mv, double kv, double bn, double mn, double kn, double rho, double U0, double Umpp, double u)
        {
            // Non-short-circuiting | evaluates both comparisons; any voltage outside [0, U0]
            // returns zero current, so the curve has no reverse or negative region.
            if ((u < 0.0) | (u > U0))
            {
                return 0.0d;
            }
            else if (u < Umpp)
                return GetIUnterhalbMpp(bv, mv, kv, rho, u);
            else
                return GetIOberhalbMpp(bn, mn, kn, rho, U0, u);
        }


        private static double GetIUnterhalbMpp(double bv, double mv, double kv, double rho, double u)
        {
            return bv + mv * Math.Exp(u * kv) - rho * u;
        }




        private static double GetIOberhalbMpp(double bn, double mn, double kn, double rho, double U0, double u)
        {
            // The term +rho·U0 cancels -rho·u at U0, so the current still ends at zero there.
            return bn + mn * Math.Exp(u * kn) - rho * u + rho * U0;
        }



        // Die Funktion GetUvonI dient zur Berechnung aller aktuellen Spannungswerte Uv in Abhängigkeit von aktuellen Stromwerten I
        // Eingangsgröße :               ut, Iph, I0, rpv, I,                                  
        // Funktionswert,                Uv
        public static double GetUvonI(double ut, double iph, double i0, double rpv, double i)
        {
            // Inverse of a single-diode equation with series resistance rpv; i >= iph + i0 makes
            // the log argument non-positive and the result NaN.
            return ut * Math.Log((iph - i + i0) / i0) - i * rpv;
        }

        #endregion
    }
}
