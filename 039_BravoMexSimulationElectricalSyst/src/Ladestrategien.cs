using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// <para>Type: static class</para>
    /// <para>Package: Battery</para>
    /// </summary>
    public static class Ladestrategien
    {
        /// <summary>
        /// Prüft, ob es sich um eine Pflegeladung handelt.
        /// </summary>
        /// <param name="regel">Art der Laderegelung</param>
        /// <returns>True: Pflegeladung; False: nicht Pflegeladung</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPflegeLadung(ModusLaderegelung regel)
        {
            // Boost alone is not a maintenance charge; only Full and Equal count, so Boost never
            // triggers the halving of Sv_SummeLadeZeit in GetLadestrategieOffgrid.
            return (regel == ModusLaderegelung.Full || regel == ModusLaderegelung.Equal);
        }

        /// <summary>
        /// Prüft, ob die Spannung in der Vollladung-Phase ist.
        /// </summary>
        /// <param name="regel">Art der Laderegelung</param>
        /// <returns>True: Spannung ist in der Vollladung-Phase; False: Spannung ist nicht in der Vollladung-Phase</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsU0Ladung(ModusLaderegelung regel)
        {
            // Boost, Full and Equal are all constant-voltage phases; GetModusLaderegelung uses
            // this to decide whether a running phase must first finish or hand over before any PV
            // or load rule applies.
            return (regel == ModusLaderegelung.Boost || regel == ModusLaderegelung.Full || regel == ModusLaderegelung.Equal);
        }

        /// <summary>
        /// Prüft, ob sich die Laderegelung im Float-Modus bzw. Erhaltungsladung-Modus befindet.
        /// </summary>
        /// <param name="strategie">Art der Laderegelung</param>
        /// <returns>True: Float/Erhaltungsladung; False: nicht Float/Erhaltungsladung</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFloatLadung(ModusLaderegelung strategie)
        {
            return strategie == ModusLaderegelung.Float;
        }

        /// <summary>
        /// Berechnet die Ladestrategie für das Inselnetz (Offgrid).
        /// </summary>
        /// <param name="ladestrategie">Art der Laderegelung</param>
        /// <param name="soc">State of charge der Batterie</param>
        /// <param name="socOld">State of charge der Batterie im vorherigen Batterieschritt</param>
        /// <param name="switchedToEntladen">True: Umgeschaltet auf Entladen; False: Nicht umgeschaltet auf Entladen</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="simulationTime">Simulationszeit</param>
        /// <returns>Ladestrategie für das Inselnetz (Offgrid)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ModusLaderegelung GetLadestrategieOffgrid(ModusLaderegelung ladestrategie, double soc, double socOld, bool switchedToEntladen, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            // The mode blocks below are not exclusive: each may set the mode that the next block
            // then tests again, so one call can cascade, for example from BulkLadenNormal through
            // Boost to Full. Only the early returns stop the cascade.
            bool inEntladenFromNetz = switchedToEntladen;
            ModusLaderegelung ladestrategieOld = ladestrategie;

            if (ladestrategie == ModusLaderegelung.BulkLadenNormal)
            {
                // When switched to discharge and the SOC is at or below SOCBoostStart, the mode
                // stays in bulk and skips the whole cascade.
                if (inEntladenFromNetz && IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Boost;
                }
                else
                {
                    if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                    {
                        ladestrategie = ModusLaderegelung.BulkLadenNormal;
                        return ladestrategie;
                    }
                    else
                    {
                        // With SOC at or above SOCBoostEnd, neither the bulk nor the boost
                        // condition holds, so the mode falls through to Boost. The Boost block
                        // then moves it on to Full, Equal or Float in this same call.
                        ladestrategie = ModusLaderegelung.Boost;
                    }

                }
            }

            if (ladestrategie == ModusLaderegelung.Boost)
            {
                if (inEntladenFromNetz && !IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                    {
                        ladestrategie = ModusLaderegelung.BulkLadenNormal;
                        return ladestrategie;
                    }
                }
                // Full is checked before Equal, so when both intervals are due Full wins. Equal
                // can still follow in the Full block of the same call.
                if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Full, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Full;
                }
                else if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Equal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Equal;
                }
                else if (IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, ladestrategieParameter))
                {
                    AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung.Boost, ladestrategieParameter, simulationTime);
                    ladestrategie = ModusLaderegelung.Float;
                }
                else if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Boost;
                }
                else
                {
                    // Outside the boost SOC window and with no phase due, the mode goes straight
                    // to Float.
                    ladestrategie = ModusLaderegelung.Float;
                }

            }

            if (ladestrategie == ModusLaderegelung.Full)
            {
                // A switch to discharge drops a maintenance charge back to bulk only when the SOC
                // has left the boost window.
                if (inEntladenFromNetz && !IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }

                if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Equal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Equal;
                }
                else if (IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung.Full, ladestrategieParameter))
                {
                    AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung.Full, ladestrategieParameter, simulationTime);
                    ladestrategie = ModusLaderegelung.Float;
                }
                else
                {
                    ladestrategie = ModusLaderegelung.Full;
                }
            }

            if (ladestrategie == ModusLaderegelung.Equal)
            {
                if (inEntladenFromNetz && !IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }

                if (IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung.Equal, ladestrategieParameter))
                {
                    AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung.Equal, ladestrategieParameter, simulationTime);
                    ladestrategie = ModusLaderegelung.Float;
                }
                else
                {
                    ladestrategie = ModusLaderegelung.Equal;
                }

            }

            // Float is kept only while the SOC is above SOCFloatStart and the float discharge is
            // below 0.3. Otherwise the SOC window selects Boost or Bulk again.
            if (ladestrategie == ModusLaderegelung.Float)
            {
                if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Float, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Float;
                }
                else if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Boost;
                }
                else
                {
                    if (IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                    {
                        ladestrategie = ModusLaderegelung.BulkLadenNormal;
                        return ladestrategie;
                    }
                    // SOC above the boost window, but the float condition fails, for example
                    // because the accumulated float discharge is 0.3 or more; the mode still stays
                    // in Float.
                    ladestrategie = ModusLaderegelung.Float;
                }
            }

            // This uses socOld, the SOC of the previous step. If it lies more than 0.01 below the
            // SOC stored at the end of the last voltage phase, the interruption is flagged.
            if ((ladestrategieParameter.Sv_SocBeiSpannungsLadeEnde - socOld) > 0.01)
            {
                ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = true;
            }

            if (inEntladenFromNetz || ladestrategieOld == ModusLaderegelung.BulkLadenNormal)
            {
                if (Ladestrategien.IsPflegeLadung(ladestrategie))
                {
                    if (ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent)
                    {
                        // After such an interruption, a maintenance charge entered from discharge
                        // or bulk counts only half of its charge time so far. Example: 3600 s
                        // becomes 1800 s. The flag is cleared so the halving happens once.
                        ladestrategieParameter.Sv_SummeLadeZeit = ladestrategieParameter.Sv_SummeLadeZeit * 0.5;
                        ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = false;
                    }
                }
            }
            return ladestrategie;
        }

        /// <summary>
        /// Prüft, ob Betriebszustand-Übergangsbedingung zum Folgebetriebszustand erfüllt ist (nur bestimmt für die einzelne Einheit-Ladungen).
        /// </summary>
        /// <param name="modus">Art der Laderegelung</param>
        /// <param name="soc">State of charge der Batterie</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="simulationTime">Simulationszeit</param>
        /// <returns>True: Übergansangsbedingung Erfüllt; False: nicht Erfüllt;</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung modus, double soc, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            switch (modus)
            {
                case ModusLaderegelung.BulkLadenNormal:
                    // The SOC windows assume SOCBoostStart < SOCBoostEnd. Bulk covers soc <=
                    // SOCBoostStart; Boost covers the open interval between start and end.
                    return (soc <= ladestrategieParameter.SOCBoostStart);
                case ModusLaderegelung.Boost:
                    return (soc > ladestrategieParameter.SOCBoostStart && soc < ladestrategieParameter.SOCBoostEnd);
                case ModusLaderegelung.Full:
                    // Times are in seconds and ZyklusFull is in days. Example: 8 days since
                    // Sv_FullEnde = 691200 s / 86400 = 8 > a 7-day cycle, so Full is due.
                    return ((simulationTime - ladestrategieParameter.Sv_FullEnde) / (24 * 60 * 60) > ladestrategieParameter.ZyklusFull); // Entfernung der letzten Vollladung vom aktuellen Zeitpunkt größer als der eingestellte Vollladungsintervalls
                case ModusLaderegelung.Equal:
                    return ((simulationTime - ladestrategieParameter.Sv_EqualizingEnde) / (24 * 60 * 60) > ladestrategieParameter.ZyklusEqual); // Entfernung der letzten Ausgleichsladungende vom aktuellen Zeitpunkt größer als der eingestellte Ausgleichsladungintervalls
                case ModusLaderegelung.Float:
                    // The 0.3 limit on Sv_KumulierteEntladungbeiFloat is fixed here, not taken
                    // from a parameter.
                    return soc > ladestrategieParameter.SOCFloatStart && ladestrategieParameter.Sv_KumulierteEntladungbeiFloat < 0.3;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Prüft, ob Betriebszustand-Beendigungsbedingung erfüllt ist (nur bestimmt für die einzelne Einheit-Ladungen).
        /// </summary>
        /// <param name="modus">Art der Laderegelung</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <returns>True: Beendigungsbedingung Erfüllt; False: nicht Erfüllt;</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung modus, LadestrategieParameter ladestrategieParameter)
        {
            switch (modus)
            {
                case ModusLaderegelung.Boost:
                    // The three phases share the single counter Sv_SummeLadeZeit; it is zeroed
                    // each time any phase ends.
                    return (ladestrategieParameter.Sv_SummeLadeZeit >= ladestrategieParameter.TLadeBoost);
                case ModusLaderegelung.Full:
                    return (ladestrategieParameter.Sv_SummeLadeZeit >= ladestrategieParameter.TLadeFull);
                case ModusLaderegelung.Equal:
                    return (ladestrategieParameter.Sv_SummeLadeZeit >= ladestrategieParameter.TLadeEqual);
                default:
                    return false;
            }
            
        }

        /// <summary>
        /// Aktualisiert die Werten für Ladestrategie-Parameters nach Beendigung von einzelnen Einheit-Ladungen (Boost, Full, Equal).
        /// </summary>
        /// <param name="modus">Art der Laderegelung</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="simulationTime">Simulationszeit</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung modus, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            switch (modus)
            {
                case ModusLaderegelung.Boost:
                    // Boost stores no end time; only Full and Equal restart their day cycle.
                    break;
                case ModusLaderegelung.Full:
                    ladestrategieParameter.Sv_FullEnde = simulationTime;
                    break;
                case ModusLaderegelung.Equal:
                    ladestrategieParameter.Sv_EqualizingEnde = simulationTime;
                    break;
                default:
                    break;
            }
            // Resets the shared phase state so that the next phase starts its charge time and its
            // discharge tracking from zero.
            ladestrategieParameter.Sv_SummeLadeZeit = 0;
            ladestrategieParameter.Sv_SocBeiSpannungsLadeEnde = 0;
            ladestrategieParameter.Sv_KumulierteEntladungbeiFloat = 0;
            ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = false;
        }

        /// <summary>
        /// Berechnung der Ladestrom der einzelne Einheit-Ladungen (Boost, Full, Equal)
        /// </summary>
        /// <param name="ladeStrategie">Art der Laderegelung</param>
        /// <param name="iLadeMax">Stromobergrenze für die Batterie</param>
        /// <param name="cBatt">Kapazität der Batterie</param>
        /// <param name="soc">State of charge der Batterie</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="stepSize">Schritt der Berechnung des Ladestroms</param>
        /// <returns>Ladestrom</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetLadeStrom(ModusLaderegelung ladeStrategie, double iLadeMax, double cBatt, double soc, LadestrategieParameter ladestrategieParameter, double stepSize)
        {

            if (ladeStrategie.Equals(ModusLaderegelung.BulkLadenNormal))
            {
                // The negative sign means charging current in this method's convention: bulk
                // charges at the full current limit.
                return -iLadeMax;
            }
            else if (ladeStrategie.Equals(ModusLaderegelung.Float))
            {
                // Float current is 2 % of the stored charge (soc * cBatt) per step. Example: soc
                // 0.9, cBatt 360000, stepSize 60 gives -0.9*0.02*360000/60 = -108.
                return - soc * 0.02 * cBatt / stepSize;
            }

            double log2 = 0.693147181;
            double Ei = 1.0;
            double SOCEnd = 0.7;
            double t0 = 0; // TLadeStart

            double TBoost = ladestrategieParameter.TLadeBoost;
            double TFull = ladestrategieParameter.TLadeFull;
            double TEqual = ladestrategieParameter.TLadeEqual;

            switch (ladeStrategie)
            {
                case ModusLaderegelung.Boost:
                    SOCEnd = ladestrategieParameter.SOCBoostEnd;
                    // The phase duration is converted from seconds to hours. With t0 = 0 the
                    // denominator below would become exp(0) - 1 = 0, so the current is then 0.
                    t0 = TBoost / 3600;
                    break;
                case ModusLaderegelung.Full:
                    SOCEnd = ladestrategieParameter.SOCFullEnd;
                    t0 = TFull / 3600;
                    break;
                case ModusLaderegelung.Equal:
                    SOCEnd = ladestrategieParameter.SOCEqualEnd;
                    t0 = TEqual / 3600;
                    break;
                default:
                    break;
            }
            // Die max Ladestrom für die Boost,Full,Equal
            double I = t0 > 0 ? (SOCEnd - soc) * cBatt * log2 / (Ei * (System.Math.Exp(-log2 / Ei * t0) - 1)) : 0; // Division durch Null verhindern.
            double I0 = 0;
            // With I0 = 0 the exponential factor is 1, so Iend always equals I.
            double Iend = I * System.Math.Exp(-I0 * log2 / Ei);
            return Iend;
        }
        /// <summary>
        /// Entscheidung der Einstieg bzw. Wechsel der Betriebszustaende 
        /// </summary>
        /// <param name="regelZustand">Zustand der Laderegelung</param>
        /// <param name="oldSoc">Bisherige State of Charge in %</param>
        /// <param name="pv">PV-Leistung</param>
        /// <param name="last">Last-Leistung</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="simulationTime">Simulationszeit</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ModusLaderegelung GetModusLaderegelung(ModusLaderegelung regelZustand, double oldSoc, double pv, double last, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            #region Parameterdefinition
            bool u0Ladung = IsU0Ladung(regelZustand);
            bool boostMode = regelZustand == ModusLaderegelung.Boost;
            bool fullMode = regelZustand == ModusLaderegelung.Full;
            bool floatMode = regelZustand == ModusLaderegelung.Float;
            bool isBoost = IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, oldSoc, ladestrategieParameter, simulationTime);
            bool isFull = IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Full, oldSoc, ladestrategieParameter, simulationTime);
            bool isEqual = IsBedingungFuerEinzustufigeLadungErfuellt(ModusLaderegelung.Equal, oldSoc, ladestrategieParameter, simulationTime);
            bool isBoostFinished = IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung.Boost, ladestrategieParameter);
            bool isFullFinished = IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung.Full, ladestrategieParameter);
            bool isEqualFinished = IsBedingungFuerBeendingungEinzustufigeLadungErfuellt(ModusLaderegelung.Equal, ladestrategieParameter);
            // This flag is never set to true, so the Float branch below always returns Float when
            // floatMode holds.
            bool isFloatModeU0LadungAlreadyDone = false;

            // Ladung
            bool hasPv = pv > 0;
            bool pvUeberschuss = pv > last; // PV-Überschuss = PV-Leistung - Last-Leistung; 
            bool hasSocAboveSocFloatStart = oldSoc >= ladestrategieParameter.SOCFloatStart;
            bool hasPLadeMaxSpielraum = pv - last < ladestrategieParameter.PChargeMax;
            // Entladung
            bool hasPEntladeMaxSpielraum = last - pv < ladestrategieParameter.PDischargeMax;
            #endregion Parameterdefinition

            #region  Entnahme untere Betriebszustände in der U0 Ladung Modus nach der vorhandenen Boost-, Full-, Equal-zyklus bzw. Memory Bank.
            // A running voltage phase keeps priority over PV and load. It is left only when a
            // higher phase becomes due or its time limit is reached; after the reset, the code
            // falls through to the PV and load rules below.
            if (u0Ladung)
            {
                if (boostMode)
                {
                    if (isFull)
                    {
                        return ModusLaderegelung.Full;
                    }
                    if (isEqual)
                    {
                        return ModusLaderegelung.Equal;
                    }
                    if (!isBoostFinished)
                    {
                        return ModusLaderegelung.Boost;
                    }
                    AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung.Boost, ladestrategieParameter, simulationTime);
                }
                else if (fullMode)
                {
                    if (isEqual)
                    {
                        return ModusLaderegelung.Equal;
                    }
                    if (!isFullFinished)
                    {
                        return ModusLaderegelung.Full;
                    }
                    AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung.Full, ladestrategieParameter, simulationTime);
                }
                else
                {
                    if (!isEqualFinished)
                    {
                        return ModusLaderegelung.Equal;
                    }
                    AktualisierungNachBeendigungEinzustufigeLadungFuerJeweiligenModus(ModusLaderegelung.Equal, ladestrategieParameter, simulationTime);
                }
            }
            #endregion Entnahme untere Betriebszustände in der U0 Ladung Modus nach der vorhandenen Boost-, Full-, Equal-zyklus bzw. Memory Bank.

            #region Abfrage Übergangsbedingungen zum andere Art des Betriebszustandes
            // Charging is chosen only when PV exceeds the load. With no PV, or with PV at or below
            // the load, the mode always ends in a discharge mode.
            if (hasPv)
            {
                if (pvUeberschuss)
                {
                    if (!hasSocAboveSocFloatStart)
                    {
                        if (floatMode && !isFloatModeU0LadungAlreadyDone)
                        {
                            return ModusLaderegelung.Float;
                        }
                        else if (!isBoost)
                        {
                            // A surplus below PChargeMax is passed to the battery as it is; a
                            // larger surplus caps it at PChargeMax.
                            return hasPLadeMaxSpielraum ? ModusLaderegelung.BulkLadenNormal : ModusLaderegelung.BulkLadenMax;
                        }
                        else
                        {
                            return ModusLaderegelung.Boost;
                        }
                    }
                    else
                    {
                        // A SOC at or above SOCFloatStart always gives Float, even outside
                        // floatMode.
                        return ModusLaderegelung.Float;
                    }
                }
            }
            #endregion Abfrage Übergangsbedingungen zum andere Art des Betriebszustandes
            // Entscheidung der Einstieg bzw. Wechsel der Betriebszustaende - Entladung
            if (hasPEntladeMaxSpielraum)
            {
                return ModusLaderegelung.EntladenNormal;
            }
            else
            {
                return ModusLaderegelung.EntladenMax;
            }
        }
        /// <summary>
        /// Berechnung die aktuelle Lade-/Entladeleistung (Batteriestrom)
        /// Fallunterscheidung bei die Summe der Ladungen (Bulk Normal, Bulk Max, Boost, Full, Equal, Float)
        /// Fallunterscheidung bei die Summe der Entladungen (Entladen Normal, Entladen Max, kein Entladen)
        /// </summary>
        /// <param name="modusLaderegelung">Art der Laderegelung</param>
        /// <param name="pv">PV-Leistung</param>
        /// <param name="last">Last-Leistung</param>
        /// <param name="socOld">State of charge der Batterie</param>
        /// <param name="cBattOld">Kapazität der Batterie</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="stepSize">Schritt der Berechnung des Ladestroms</param>
        /// <returns>Lade-/Entladeleistung</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBatteryPower(ModusLaderegelung modusLaderegelung, double pv, double last, double socOld, double cBattOld, LadestrategieParameter ladestrategieParameter, double stepSize)
        {
            double pBatt = 0;

            switch (modusLaderegelung)
            {
                case ModusLaderegelung.BulkLadenNormal:
                    // The sign follows pv - last: positive means charge, negative means discharge.
                    // EntladenNormal uses the same expression.
                    pBatt = pv - last;
                    break;
                case ModusLaderegelung.BulkLadenMax:
                    pBatt = ladestrategieParameter.PChargeMax;
                    break;
                case ModusLaderegelung.EntladenNormal:
                    pBatt = pv - last;
                    break;
                case ModusLaderegelung.EntladenMax:
                    // A discharge is negative, so the maximum is applied with a minus sign.
                    pBatt = -ladestrategieParameter.PDischargeMax;
                    break;
                default:
                    pBatt = GetPBattIstPflegeLadung(modusLaderegelung, cBattOld, socOld, ladestrategieParameter, stepSize); //Pflegeladung
                    break;
            }
            return pBatt;
        }

        /// <summary>
        /// Berechnung der Lade-/Entladeleistung bei Erhaltungsladung sowie Boost-,Full-,- equal-laden
        /// </summary>
        /// <param name="modusLaderegelung">Art der Laderegelung</param>
        /// <param name="cBattInWs">Kapazität der Batterie in Wattsekunde</param>
        /// <param name="socOld">State of charge der Batterie</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="stepSize">Schritt der Berechnung des Ladestroms</param>
        /// <returns>Lade-/Entladeleistung</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetPBattIstPflegeLadung(ModusLaderegelung modusLaderegelung, double cBattInWs, double socOld, LadestrategieParameter ladestrategieParameter, double stepSize)
        {
            double rikBats = 2.3; // Innen Widerstand der Batterie
            double iTLadestrom = 0;
            if (modusLaderegelung == ModusLaderegelung.Float)
            {
                // Float power takes 3 % of the capacity over a 30-day time constant, scaled by the
                // parallel count, 2.3 and the series count, and capped at PChargeMax.
                iTLadestrom = System.Math.Min(ladestrategieParameter.PChargeMax, socOld * 0.03 * cBattInWs * ladestrategieParameter.NumberOfBatteriesParallel / (30 * 24 * 60 * 60) * rikBats * ladestrategieParameter.NumberOfBatteriesInSeries); // 30 Tage Zeitkonstante
                return iTLadestrom;
            }
            else
            {
                double log2 = 0.693147181;
                double Ei = 1.0;
                double SOCEnd = 0.7;

                rikBats = 2.45; // Innen Widerstand der Batterie

                double t0 = 0; // TLadeStart

                double TBoost = ladestrategieParameter.TLadeBoost;
                double TFull = ladestrategieParameter.TLadeFull;
                double TEqual = ladestrategieParameter.TLadeEqual;

                switch (modusLaderegelung)
                {
                    case ModusLaderegelung.Boost:
                        SOCEnd = ladestrategieParameter.SOCBoostEnd;
                        t0 = TBoost / 3600;
                        break;

                    case ModusLaderegelung.Full:
                        SOCEnd = ladestrategieParameter.SOCFullEnd;
                        t0 = TFull / 3600;
                        break;

                    case ModusLaderegelung.Equal:
                        SOCEnd = ladestrategieParameter.SOCEqualEnd;
                        t0 = TEqual / 3600;
                        break;

                    default:
                        break;
                }

                double iTandladeVorfaktor;
                if (t0 > 0) // Division durch Null verhindern.
                {
                    // With SOC below SOCEnd and t0 > 0 this prefactor is negative; the minus sign
                    // in the return turns it into a positive charge power.
                    iTandladeVorfaktor = (SOCEnd - socOld) * cBattInWs * ladestrategieParameter.NumberOfBatteriesParallel * log2 / (Ei * (System.Math.Exp(-log2 / Ei * t0) - 1)); // von hyperlogistisch Gleichung abgeleitet
                }
                else
                {
                    iTandladeVorfaktor = 0;
                }


                double p0 = 0; // TEntladeAbsoluterZeitpunkt

                // Entladung ist negativ mit Strom in A * Spannung * NumberOfBatteriesInSeries in V
                return System.Math.Min(ladestrategieParameter.PChargeMax, -iTandladeVorfaktor * System.Math.Exp(-p0 * log2 / Ei) * rikBats * ladestrategieParameter.NumberOfBatteriesInSeries);
            }
        }

        /// <summary>
        /// Berechnung der Batterie-Lade-/Entladeleistung bei dem E-Car Betrieb
        /// </summary>
        /// <param name="pBattIst">Lade-/Entladeleistung</param>
        /// <param name="pvPower"> PV-Leistung </param>
        /// <param name="modusLaderegelung">Art der Laderegelung</param>
        /// <param name="ladestrategieParameter">Ladestrategie-Parameters der Batterie</param>
        /// <param name="isNowAvailable">True: E-car zur Verfügung; False: E-car nicht zur Verfügung</param>
        /// <param name="canDischarge">True: E-car kann entladen; False: E-car kann nicht entladen</param>
        /// <param name="hasToRechargeToSocMin">True: E-car muss aufladen mindesten SocMinBeforeCarAbsence; False: E-car muss nicht aufladen</param>
        /// <param name="isChargingModePvFriendly">True: E-car läd mit PV; False: E-car läd nicht mit PV</param>
        /// <param name="socOld">State of charge der Batterie</param>
        /// <param name="time">Zeit</param>
        /// <param name="nextTimeCarLeaves">Nächstes Zeitpunkt für E-car vomn Standort verlassen</param>
        /// <param name="cBattInWs">Kapazität der Batterie in Wattsekunde</param>
        /// <param name="socMinBeforeCarAbsence">State of charge der Batterie vor dem fährt nach Hause (SOC min)</param>
        /// <param name="externalBatterySystemPBattNext">Externe Batterie Leistung im nächsten Zeitschritt</param>
        /// <param name="isExternalBatteryStorageDCCoupled">True: DC-gekoppelt; False: AC-gekoppelt</param>
        /// <returns>E-car Lade-/Entladeleistung</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetECarBatteryPower(double pBattIst, double pvPower, ref ModusLaderegelung modusLaderegelung, LadestrategieParameter ladestrategieParameter, bool isNowAvailable, bool canDischarge, bool hasToRechargeToSocMin, bool isChargingModePvFriendly, double socOld, double time, double nextTimeCarLeaves, double cBattInWs, double socMinBeforeCarAbsence, double externalBatterySystemPBattNext, bool isExternalBatteryStorageDCCoupled)
        {
            // The factor 1.1 blocks discharge already when the SOC is within 10 % above
            // socMinBeforeCarAbsence. Example: a minimum of 0.5 blocks discharge below 0.55.
            double round = 1.1;

            if (isNowAvailable)
            {
                if (hasToRechargeToSocMin && socOld < socMinBeforeCarAbsence)
                {
                    modusLaderegelung = ModusLaderegelung.ECarGridCharge;

                    if (isChargingModePvFriendly)
                    {
                        // If the time left is enough even at full power, the car charges only from
                        // PV or from the external storage. Otherwise the minimum rate below is
                        // forced.
                        if (EhichesIstVorher(time, nextTimeCarLeaves, ladestrategieParameter.PChargeMax, socMinBeforeCarAbsence, socOld, cBattInWs))
                        {
                            if (pvPower > 0)
                            {
                                // AC-gekoppelt
                                if (isExternalBatteryStorageDCCoupled || (pvPower > externalBatterySystemPBattNext))
                                {
                                    return System.Math.Min(ladestrategieParameter.PChargeMax, pvPower);
                                }
                                return System.Math.Min(ladestrategieParameter.PChargeMax, pvPower + externalBatterySystemPBattNext);
                                
                            }
                            else
                            {
                                if (externalBatterySystemPBattNext > 0)
                                {
                                    return System.Math.Min(ladestrategieParameter.PChargeMax, externalBatterySystemPBattNext);
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        }
                        else
                        {
                            double socMinKapaInWs = cBattInWs * (socMinBeforeCarAbsence - socOld);

                            // This is the power needed to reach the minimum by departure, in W
                            // when cBattInWs is in Ws and times are in s. Example: 3.6e7 Ws * 0.2
                            // / 7200 s = 1000 W. Max(0, …) clamps a negative result when the
                            // departure time has already passed.
                            double iMusMin = System.Math.Max(0, socMinKapaInWs / (nextTimeCarLeaves - time));

                            double pPvMax = System.Math.Max(pvPower, externalBatterySystemPBattNext);

                            // Fals die PV und external System läduft, läd E-car auch sehr schnell wenn deren maximale Ladeleistung von beide höher ist als MusMin
                            if (pPvMax > iMusMin)
                            {
                                return System.Math.Min(ladestrategieParameter.PChargeMax, pPvMax);
                            }
                            else
                            {
                                return System.Math.Min(ladestrategieParameter.PChargeMax, iMusMin);
                            }
                        }
                    }
                    else
                    {
                        return ladestrategieParameter.PChargeMax;
                    }
                }
                else 
                {
                    if (!canDischarge)
                    {
                        // The discharge modes are replaced by ECarDischargeDisabled through the
                        // ref parameter, so the caller sees why the power is 0.
                        if (modusLaderegelung.Equals(ModusLaderegelung.EntladenNormal) || modusLaderegelung.Equals(ModusLaderegelung.EntladenMax))
                        {
                            modusLaderegelung = ModusLaderegelung.ECarDischargeDisabled;
                            return 0;
                        }
                    }
                    if (socOld < socMinBeforeCarAbsence * round)  // Sicherheitsfaktor für EV Entlade minimum SOC
                    {
                        if (modusLaderegelung.Equals(ModusLaderegelung.EntladenNormal) || modusLaderegelung.Equals(ModusLaderegelung.EntladenMax))
                        {
                            modusLaderegelung = ModusLaderegelung.ECarDischargeDisabled;
                            return 0;
                        }
                    }
                }
            }
            else
            {
                return 0;
            }

            // Any mode that is neither blocked nor forced here passes pBattIst through unchanged.
            return pBattIst;
        }

        /// <summary>
        /// Prüft, ob E-car genügend geladen werden kann, bevor fährt nach Hause
        /// </summary>
        /// <param name="time">Zeit</param>
        /// <param name="nextTimeCarLeaves">Nächstes Zeitpunkt für E-car vomn Standort verlassen</param>
        /// <param name="pChargeMax">Maximalen Ladeleistung der E-car-Batterie </param>
        /// <param name="socMinBeforeCarAbsence">State of charge (SOC) der Batterie vor dem fährt nach Hause</param>
        /// <param name="socOld">State of charge (SOC) der Batterie im vorherigen Batterieschritt</param>
        /// <param name="cBattInWs">Kapazität der Batterie in Wattsekunde</param>
        /// <returns>True: bis fährt nach Hause kann die E-car genügend geladen werden; False: bis fährt nach Hause kann die E-car nicht genügend geladen werden;</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool EhichesIstVorher(double time, double nextTimeCarLeaves, double pChargeMax, double socMinBeforeCarAbsence, double socOld, double cBattInWs)
        {
            // Within one hour of departure the method always reports the time as too short, which
            // forces the minimum-rate path.
            if (nextTimeCarLeaves - time <= 60 * 60) // 60 min
            {
                return false;
            }
            double kapaZusataz = cBattInWs * (socMinBeforeCarAbsence - socOld);
            // The required energy carries a 10 % margin. Example: 11000 W over 7200 s is 7.92e7,
            // against 1.1 * 3.6e7 = 3.96e7, so the result is true.
            return pChargeMax * (nextTimeCarLeaves - time) > 1.1 * kapaZusataz;
        }
    }
}
