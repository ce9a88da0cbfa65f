using System;

namespace BravoMex.Simulation.Core
{
    public class SandiaModel
    {
        #region public Methods

        // Die Funktion GetISC dient zur Berechnung von Isc mit Irm von der Gesamteinstrahlung
        // CISC , CIRRADIANCE  {dimensionslos},  AIRRADIANCE  {W/m²},  SPEED-OF-LIGHT  {m/s},
        // alphaIsc   {1 / K} , TM {440.15 für NOCT K,  stat 298 K},
        // Eingangsgröße: 
        //      iscSTC:  {Isc bei STC},
        //      f1:      {- Faktor für Isc};
        //      AM:      {-Luftmasse},
        //      Irm:={W/m²} (Einstrahlung auf Modul in der jeweiligen Einstrahlungsrichtung , kommt von PVSol),
        //      
        // Funktionswert : 
        //      ISC:     {Kurzschlußstrom Modul}
        public static double GetIsc(double iscSTC, double f1, double irradiation, double alphaIsc, double temperature)
        {
            // Scales linearly with irradiance relative to 1000 W/m² and with temperature relative
            // to 298.15 K (25 °C); temperature must be in kelvin.
            return iscSTC * f1 * irradiation / 1000 * (1 + alphaIsc * (temperature - 298.15));
        }

        // Die Funktion GetISC dient zur Berechnung von Isc von den Direktkomponenten "Diffus" und "Direkt"
        // CISC , CIRRADIANCE  {dimensionslos},  AIRRADIANCE  {W/m²},  SPEED-OF-LIGHT  {m/s},
        // alphaIsc   {1 / K} , TM {440.15 für NOCT K,  stat 298 K},
        //     F2 := HEGT(Theta,Modultype);
        // Eingangsgröße: 
        //     iscSTC:  {Isc bei STC},
        //     f1:      {- Faktor für Isc}, 
        //     AM:      {-Luftmasse},
        //     Irm:={W/m²} (Einstrahlung auf Modul in der jeweiligen Einstrahlungsrichtung , kommt von PVSol),
        //     F2:      {kommt aus Tabellen: Einfallswinkeleffekt}.
        //     ESKY:    {Einstrahlung auf die horizontale Fläche Diffus+Direkt}
        // Funktionswert : 
        //     ISC:     {Kurzschlußstrom Modul}
        public static double GetIsc(double iscSTC, double f1, double irradiationHor, double f2, double fd, double irradiationDiff, double alphaIsc, double temperature)
        {
            // The beam part is weighted by the incidence-angle factor f2 and the diffuse part by
            // fd, then both scale like the single-irradiance overload.
            return iscSTC * f1 * (irradiationHor * f2 + fd * irradiationDiff) / 1000 * (1 + alphaIsc * (temperature - 298.15));
        }

        // Die Funktion  GetEDIRH   ASCHATTEN ABERFOLGTNOCH --> 
        // Eingangsgröße 
        //     irradiationDNI  :     {Einstrahlung in Richtung DNI auf Normalfläche},
        //     thetaRAD:             {Einfallswinkel}.
        // Funktionswert : 
        //     GetEgHor:             {Direkteinstrahlung auf die horizontale Fläche}

        public static double GetEgHor(double irradiationDNI, double thetaDEG)
        {
            var thetaRAD = GetAngleRAD(thetaDEG);
            
            // Returns a negative value for angles beyond 90°; callers get no clamp.
            return irradiationDNI * Math.Cos(thetaRAD);
        }

        // radians = degree * 2 * pi / 360
        public static double GetAngleRAD(double angleDEG) => angleDEG * Math.PI / 180.0;
        public static double GetAngleDEG(double angleRAD) => angleRAD / Math.PI * 180.0;

        // Die Funktion GetModulTemperature dient zur Berechnung der Modultemperatur
        // Eingangsgröße 
        //     backTemperature :   {Temperatur der Modulrückseite C(-Bereich)},
        //     tm:                 {Modultemperatur (K-Bereich)     .
        //     irm:                {Normierte aktuellen Einstrahlung},
        //     deltaT:             {sind so nehmen (3- offen ventilierten Module ; 0 - geschlossene Systeme)},     
        // Funktionswert : 
        //     tm:                 {Modultemperatur (K-Bereich), Einfuehren von deltaT(3 offen; 0 geschlossen),  K}

        public static double GetModuleTemperature(double backTemperature, double irradiation, double deltaT)
        {
            // Adds deltaT degrees per 1000 W/m², e.g. 40 °C back temperature at 800 W/m² with
            // deltaT 3 gives 42.4; the unit follows backTemperature.
            return backTemperature + irradiation / 1000 * deltaT;
        }


        // Die Funktion GetBackTemperature dient zur Berechnung dder Temperatur auf der Modulrückseite in Abhängigkeit 
        // von A und B (Modulkennwerte) weiters von der einstrahlung und der Windgeschwindigkeit
        // sowie der Temperatur der Umgebung in Grad C 
        // Eingangsgröße 
        //     irradiation:       {Einstrahlung}, 
        //     a:                 {Modulkennwerte}, 
        //     b:                 {Modulkennwerte}, 
        //     vWind:             {Windgeschwindigkeit},
        //     tenv:              {Umgebungstemperatur  Umwandlung in Grad C},
        // Funktionswert : 
        //     tb = backTemperature:             {Temperatur der Modulrückseite C(-Bereich)}
        public static double GetBackTemperature(double irradiation, double a, double b, double vWind, double Temperature)
        {
            // Output in °C, because the ambient temperature comes in kelvin and is converted; a
            // and b are negative, so wind lowers the rise.
            return irradiation * Math.Exp(a + b * vWind) + (Temperature - 273.15);
        }

        /// <summary>
        /// Any combination not listed yields 0, which makes the exponential in GetBackTemperature
        /// equal to 1 and so no sensible default.
        /// </summary>
        public static double GetA(int idModuleType, int idConstructionType)
        {
            double A = 0;
            if (idModuleType == 0)                                             //  mit Glasabdeckung oben
            {
                
                if (idConstructionType == 0) A = -2.98;     // geschlossene Einbausituation

                if (idConstructionType == 1) A = -3.47;     // offene Installation 
            }
            if (idModuleType == 1)                                             //  mit Folien-Abdeckung oben
            {
                if (idConstructionType == 0) A = -2.81;                  // geschlossene Einbausituation

                if (idConstructionType == 1) A = -3.56;                  // offene Installation 
            }

            return A;
        }

        public static double GetB(int idModuleType, int idConstructionType)
        {
            double B = 0;
            if (idModuleType == 0)                                             //  mit Glasabdeckung oben
            {

                if (idConstructionType == 0) B = -0.0471;    // geschlossene Einbausituation

                if (idConstructionType == 1) B = -0.0594;    // offene Installation 
            }
            if (idModuleType == 1)                                             //  mit Folien-Abdeckung oben
            {
                if (idConstructionType == 0) B = -0.0455;                // geschlossene Einbausituation

                if (idConstructionType == 1) B = -0.075;                 // offene Installation 
            }
            return B;
        }

        public static double GetDeltaT(int idModuleType, int idConstructionType)
        {
            double deltaT = 0;
            if (idModuleType == 0)                                            //  mit Glasabdeckung oben
            {

                if (idConstructionType == 0) deltaT = 1;     // geschlossene Einbausituation

                if (idConstructionType == 1) deltaT = 3;     // offene Installation 
            }

            if (idModuleType == 1)                                           //  mit Folien-Abdeckung oben
            {
                if (idConstructionType == 0) deltaT = 0;                 // geschlossene Einbausituation

                if (idConstructionType == 1) deltaT = 3;                 // offene Installation 
            }
            return deltaT;
        }

        // Die Funktion GetF1 dient zur  Berechnung des Faktor F1 für den Kurzschlußstrom
        // CISC (Anzahl der Imax in der Serie)
        // Eingangsgröße 
        //    amA:          {Luftmasse},
        //    a0, a1, a2, a3, a4: {Modulkennwerte} 
        // GetF1  Funktionswert :
        //    f11:          {Kurzschlußstrom Modul} 
        public static double GetF1(double amA, double a0, double a1, double a2, double a3, double a4)
        {
            return a0 + a1 * amA + a2 * amA * amA + a3 * amA * amA * amA + a4 * amA * amA * amA * amA;
        }

        // Die Funktion GetF2 dient zur  Berechnung des Faktor F2 für den Kurzschlußstrom
        // CISC (Anzahl der Imax in der Serie)
        // Eingangsgröße : 
        //    Theta:        {Einfallswinkel},
        //    b0, b1, b2, b3, b4, b5: {Modulkennwerte} 
        // GetF2   Funktionswert :
        //    F12:          {Gleiche Berechnung für Isc und Imax nach Sandia}

        public static double GetF2(double theta, double b0, double b1, double b2, double b3, double b4, double b5)
        {
            return b0 + b1 * theta + b2 * theta * theta + b3 * theta * theta * theta + b4 * theta * theta * theta * theta + b5 * theta * theta * theta * theta * theta;
        }

        public static double GetP2P0(double height)
        {
            const double cp0 = 0.0001187;//    {konstanter Faktor zur Berechnung der Hoehe der Anlage}
            // Pressure ratio p/p0 for an installation height in metres, e.g. 1000 m gives about
            // 0.888.
            return Math.Exp(-cp0 * height);   //{Formel: e^(-P0,5*h)}
        }

        public static double GetAMa(double p2p0, double am)
        {
            return p2p0 * am;
        }

        public static double GetAM(double gammaSDEG)
        {
            //  GammaS:    {Azimutwinkel des Sonnenstandes} 
            var gammaSRAD = GetAngleRAD(gammaSDEG);
            // Air mass for a sun zenith angle in degrees; the second term keeps it finite near 90°
            // and is undefined at or above 96.08°.
            var result = 1 / (Math.Cos(gammaSRAD) + 0.5057 * Math.Pow(96.08 - gammaSDEG, -1.634));
            
            return result;
        }

        // Die Funktion GetTheta dient zur Berechnung des Einfallswinkels 
        // Eingangsgröße : alpham, gammam, alphas, gammas
        // theta   Funktionswert,
        //      Einfallswinkel 
        public static double GetTheta(double alphaMDEG, double gammaMDEG, double alphaSDEG, double gammaSDEG)
        {
            var alphaMRAD = GetAngleRAD(alphaMDEG); 
            var gammaMRAD = GetAngleRAD(gammaMDEG);
            var alphaSRAD = GetAngleRAD(alphaSDEG); //{alphaS: Hoehenwinkel des Sonnenstand}
            var gammaSRAD = GetAngleRAD(gammaSDEG); //  GammaS:Azimutwinkel des Sonnenstandes}
            
            // Spherical law of cosines; the arguments are treated as zenith-type angles (gamma)
            // and azimuths (alpha), despite the names. Rounding can push the Acos argument just
            // outside [-1, 1] and give NaN.
            var result= Math.Acos(Math.Cos(gammaMRAD) * Math.Cos(gammaSRAD) + Math.Sin(gammaMRAD) * Math.Sin(gammaSRAD) * Math.Cos(alphaSRAD - alphaMRAD));

            return GetAngleDEG(result);
        }

        // Die Funktion GetIMAXSANDIA dient zur Berechnung von Impp mit Irm  {W/m²}
        // CISC, CIRRADIANCE:   {dimensionslos}; alphaImpp   {1 / K} 
        // Eingangsgröße :
        // imppSTC:       {Impp bei STC}
        // alphaImpp:     Modulkennwert {Temperaturkoeffizient}
        // c0 - c7        Modulkennwerte
        // eE             {Antwort der Zelle auf Einstrahlung, Bewölkung}
        // temperature    {Modultemperatur in K}

        // GetIMAXSANDIA  Funktionswert :
        //     Imax:      {Stromwert im MPP GetImpp(Iemp)}
        public static double GetImpp(double imppSTC, double c0, double eE, double c1, double alphaImpp, double temperature)
        {
            return imppSTC * (c0 * eE + c1 * eE * eE) * (1 + alphaImpp * (temperature - 298.15));
        }

        // Die Funktion  GetEEE dient zur Berechnung von EE
        // {Eingangsgröße : Direkteinstrahlung auf die horizontale Fläche}
        // ESKY:= Diffuse Himmelstrahlung ohne Schatten;
        // ISC :  {Kurzschlußstrom Modul}
        // CISC, CIRRADIANCE  {dimensionslos},  AIRRADIANCE  {W/m²},  SPEED-OF-LIGHT  {m/s},
        // alphaIsc   {1 / K} , TM {440.15 für NOCT K,  stat 298 K}.
        // Eingangsgröße : 
        //    isc:            {Kurzschlußstrom Modul}, 
        //    iscSTC:         {Kurzschlußstrom STC},  
        //    alphaIsc,       {Temperaturkoeffizient},  
        //    temperature     {Modultemperatur in Kelvin}
        // Funktionswert = eE: {Antwort der Zelle auf Einstrahlung, Bewölkung}

        public static double GetEe(double isc, double iscSTC, double alphaIsc, double temperature)
        {
            // Inverts GetIsc, giving effective irradiance as a fraction of STC (1.0 at 1000 W/m²
            // and 25 °C).
            return isc / (iscSTC * (1 + alphaIsc * (temperature - 298.15)));
        }

        // Die Funktion GetUMAXSANDIA dient zur Berechnung von Umpp mit Irm  
        // Eingangsgröße : 
        // umppSTC,       {Umpp bei STC}
        // c2, c3:        Modulkennwert
        // eE             {Antwort der Zelle auf Einstrahlung, Bewölkung}
        // temperature    {Modultemperatur in Kelvin}
        // betaUmpp:      {Temperaturkoeffizient}

        // Eingangsgröße :
        // ut,             {Temperaturspannung Zelle}, 
        // nS,             {Anzahl der Zellen in Serie},
        // n:              {Diodenfaktor} NS Zellanzhal in Serie
        // cN. cNS:        {Cabinet Zelle und Modul}
        // UMAXSANDIA  Funktionswert :
        //     Umax:      {Spannungswert im MPP GetUmpp}

        public static double GetUmpp(double umppSTC, double c2, double c3, double nS, double ut, double temperature, double eE, double betaUmpp)
        {
            // Math.Log(eE) requires eE > 0; zero irradiance gives negative infinity.
            return umppSTC + c2 * nS * ut * Math.Log(eE) + c3 * nS * ut * ut * Math.Log(eE) * Math.Log(eE) + betaUmpp * (temperature - 298.15);
        }

        public static double GetBetaUmpp(double betaUmppSTC, double mBetaUmpp, double eE)
        {
            // CAPPLICATION = MODULARRAY.
            // CISC, CIRRADIANCE {dimensionslos},  AIRRADIANCE  {W/m²},  SPEED-OF-LIGHT  {m/s}, 
            // alphaIsc   {1 / K} , TM {440.15 für NOCT K,  stat 298 K}
            // betaUmppSTC, mBetaUmpp:  {Modulkennwerte}
            // eE :{Antwort der Zelle auf Einstrahlung, Bewölkung}
            // Funktionswert : betaVmax{Temperaturkoeffizient}

            return betaUmppSTC + mBetaUmpp * (1 - eE);
        }

        // Die Funktion GetUOC dient zur Berechnung von UOC mit Irm  {W/m²}
        // Eingangsgröße : 
        // uocSTC:     {Uoc bei STC},
        // eE:         {Antwort der Zelle auf Einstrahlung, Bewölkung},
        // temperature {Modultemperatur in Kelvin}
        // ut,         {Temperaturspannung Zelle}, 
        // nS,         {Anzahl der Zellen in Serie},
        // n:          {Diodenfaktor} NS Zellanzhal in Serie
        // cN. cNS:    {Cabinet Zelle und Modul}
        // GetUOC  Funktionswert :
        // uOC:        {Leerlaufspannung Modul} 

        public static double GetUoc(double uocSTC, double nS, double ut, double temperature, double eE, double betaUoc)
        {
            // betaUoc:    {Temperaturkoeffizient}
            return uocSTC + nS * ut * Math.Log(eE) + betaUoc * (temperature - 298.15);
        }

        public static double GetBetaUoc(double betaUocSTC, double mBetaUoc, double eE)
        {
            // betaUocSTC, mBetaUoc: {Modulkennwerte}
            // eE {Antwort der Zelle auf Einstrahlung, Bewölkung}
            // Funktionswert : GetBetaUoc {Temperaturkoeffizient}

            return betaUocSTC + mBetaUoc * (1 - eE);
        }

        // Die Funktion GetIx dient zur Berechnung von Ix mit Irm  {W/m²}
        // Eingangsgröße : 
        // ixSTC:     {Ix bei STC},
        // eE:        {Antwort der Zelle auf Einstrahlung, Bewölkung},
        // temperature : {Modultemperatur in Kelvin},
        // c4, c5:    Modulkennwert
        // alphaIsc : {Temperaturkoeffizient}
        // GetIX  Funktionswert : ix:        {Amp. Parameter}
        public static double GetIx(double ixSTC, double eE, double c4, double c5, double alphaIsc, double temperature)
        {
            return ixSTC * (c4 * eE + c5 * eE * eE) * (1 + alphaIsc * (temperature - 298.15));
        }

        // Die Funktion GetIXX dient zur Berechnung von Ixx mit Irm  {W/m²}
        // Eingangsgröße : 
        // ixxSTC:{Ix bei STC},
        // eE := EE:        {Antwort der Zelle auf Einstrahlung, Bewölkung},
        // temperature : {Modultemperatur in Kelvin},
        // c6, c7:  Modulkennwert
        // alphaImpp : {Temperaturkoeffizient}
        // Funktionswert: Ixx   : Amp. Parameter

        public static double GetIxx(double ixxSTC, double eE, double c6, double c7, double alphaImpp, double temperature)
        {
            return ixxSTC * (c6 * eE + c7 * eE * eE) * (1 + alphaImpp * (temperature - 298.15));
        }

        public static double GetThermalVoltage(double temperature, double diodeFactor)
        {
            // UT : Parameter mit TM {K}
            // K: = BOLTZMANN {(VwS/(Grad.K))}
            // Q: = ELEMENTARLADUNG}{Wattsek = VwS}
            return (diodeFactor * 1.3806488E-23 * (temperature + 273.15)) / 1.602176565E-19;
        }
        #endregion
    }
}
