/*
 * Picks the battery charge mode (ModusLaderegelung) for each simulation step and turns it into a
 * charge current or a battery power. GetLadestrategieOffgrid and GetModusLaderegelung are the two
 * mode selectors. Both test SoC windows and due dates with UeberpruefeLadeAbbruch, test a U0
 * phase's summed charge time with UeberpruefeSummeLadezeit, and call Sv_Init to end a U0 phase.
 * State between steps lives in the Sv_ fields of the passed LadestrategieParameter, which these
 * methods change in place, so it carries over only when the same instance is passed on each step.
 * GetLadeStrom, GetBatteryPower and GetECarBatteryPower derive current or power from the chosen
 * mode.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public static class Ladestrategien
    {
        /// <summary>
        /// Prüft, ob die Pflegeladestrategie für den Akkutyp die Full-Ladung angewendet wird
        /// </summary>
        /// <param name="regel">Die aktuelle Ladestrategie</param>
        /// <returns>Wahr, wenn die Ladestrategie Full ist</returns>
        public static bool IsPflegeLadung(ModusLaderegelung regel)
        {
            // True for both Full and Equal; GetLadestrategieOffgrid uses this to decide when the
            // summed charge time is halved.
            return regel == ModusLaderegelung.Full || regel == ModusLaderegelung.Equal;
        }

        /// <summary>
        /// Prüft, ob die aktuelle Ladestrategie zu den U0-Ladestrategien gehört
        /// </summary>
        /// <param name="regel">aktuelle Ladestrategie</param>
        /// <returns>Wahr, falls die aktuelle Ladestrategie zu den U0-Ladestategien gehört</returns>
        public static bool IsU0Ladung(ModusLaderegelung regel)
        {
            // Boost, Full and Equal form the U0 group; bulk, Float and the discharge modes do not.
            return regel == ModusLaderegelung.Boost || regel == ModusLaderegelung.Full || regel == ModusLaderegelung.Equal;
        }

        public static bool IsFloatLadung(ModusLaderegelung strategie)
        {
            return strategie == ModusLaderegelung.Float;
        }

        /// <summary>
        /// Bestimmt welche Ladestrategie abhängig von der Batteriespannung im Offgridfall simuliert werden muss.
        /// </summary>
        /// <returns>die zu simulierende Ladestrategie</returns>
        public static ModusLaderegelung GetLadestrategieOffgrid(ModusLaderegelung ladestrategie, double soc, double socOld, bool switchedToEntladen, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            bool doBulkLadenNormal = switchedToEntladen;
            // The mode blocks below run in sequence, and each may hand its result to the next, so
            // one call can pass BulkLadenNormal, Boost, Full, Equal and Float. Only a
            // BulkLadenNormal result returns early, which skips the state updates at the end. The
            // incoming mode is kept for the final check.
            ModusLaderegelung ladestrategieOld = ladestrategie;
            //Bulk Laden normal
            if (ladestrategie == ModusLaderegelung.BulkLadenNormal)
            {
                // Stays in bulk while soc is at or below SOCBoostStart, with or without a
                // discharge switch. Otherwise soc inside the open Boost window goes to Boost, and
                // soc at or above SOCBoostEnd also goes to Boost, whose block then decides
                // further.
                if (doBulkLadenNormal && UeberpruefeLadeAbbruch(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Boost;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else
                {
                    ladestrategie = ModusLaderegelung.Boost;
                }

            }

            // Bulk Laden Boost 
            if (ladestrategie == ModusLaderegelung.Boost)
            {
                // Priority order in Boost: first, back to bulk on a discharge switch with soc at
                // or below SOCBoostStart; then a due Full; then a due Equal. Next, used-up Boost
                // time ends the phase and goes to Float; then Boost continues while soc is inside
                // the window; otherwise the mode is Float.
                if (doBulkLadenNormal && !UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime) && UeberpruefeLadeAbbruch(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.Full, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Full;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.Equal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Equal;
                }
                else if (UeberpruefeSummeLadezeit(ModusLaderegelung.Boost, ladestrategieParameter))
                {
                    Sv_Init(ModusLaderegelung.Boost, ladestrategieParameter, simulationTime);
                    ladestrategie = ModusLaderegelung.Float;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Boost;

                }
                else
                {
                    ladestrategie = ModusLaderegelung.Float;
                }
            }

            // Bulk Laden Full 
            if (ladestrategie == ModusLaderegelung.Full)
            {
                // On a discharge switch, Full returns to bulk whenever soc lies outside the open
                // Boost window, either below it or at or above SOCBoostEnd. Otherwise a due Equal
                // takes over, used-up Full time ends the phase into Float, and failing both, Full
                // continues.
                if (doBulkLadenNormal && !UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.Equal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Equal;
                }
                else if (UeberpruefeSummeLadezeit(ModusLaderegelung.Full, ladestrategieParameter))
                {
                    Sv_Init(ModusLaderegelung.Full, ladestrategieParameter, simulationTime);
                    ladestrategie = ModusLaderegelung.Float;
                }
                else
                {
                    ladestrategie = ModusLaderegelung.Full;
                }
            }

            // Bulk Laden Equal 
            if (ladestrategie == ModusLaderegelung.Equal)
            {
                // Equal follows the same discharge rule and otherwise runs until its summed charge
                // time reaches TLadeEqual.
                if (doBulkLadenNormal && !UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else if (UeberpruefeSummeLadezeit(ModusLaderegelung.Equal, ladestrategieParameter))
                {
                    Sv_Init(ModusLaderegelung.Equal, ladestrategieParameter, simulationTime);
                    ladestrategie = ModusLaderegelung.Float;
                }
                else
                {
                    ladestrategie = ModusLaderegelung.Equal;
                }
            }

            // Bulk Laden Float
            if (ladestrategie == ModusLaderegelung.Float)
            {
                // Float holds while soc is above SOCFloatStart and cumulative float discharge is
                // below 0.3. Otherwise soc in the Boost window restarts Boost, soc at or below
                // SOCBoostStart returns bulk, and anything else keeps Float.
                if (UeberpruefeLadeAbbruch(ModusLaderegelung.Float, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Float;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.Boost;
                }
                else if (UeberpruefeLadeAbbruch(ModusLaderegelung.BulkLadenNormal, soc, ladestrategieParameter, simulationTime))
                {
                    ladestrategie = ModusLaderegelung.BulkLadenNormal;
                    return ladestrategie;
                }
                else
                {
                    ladestrategie = ModusLaderegelung.Float;
                }
            }

            // Marks a drop of more than 0.01 SoC below the SoC recorded at the end of voltage
            // charging; for example, 0.95 recorded and socOld 0.93 give 0.02 and set the flag.
            // Sv_Init sets the recorded value to 0, and while it stays 0, a non-negative socOld
            // never sets the flag.
            if (ladestrategieParameter.Sv_SocBeiSpannungsLadeEnde - socOld > 0.01)
            {
                ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = true;
            }

            if (doBulkLadenNormal || ladestrategieOld == ModusLaderegelung.BulkLadenNormal)
            {
                // When the call started in bulk or with a discharge switch, and ends in Full or
                // Equal after such a drop, the summed charge time is halved (3600 s becomes 1800
                // s) and the flag is cleared.
                if (IsPflegeLadung(ladestrategie) && ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent)
                {

                    ladestrategieParameter.Sv_SummeLadeZeit *= 0.5;
                    ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = false;

                }
            }
            return ladestrategie;
        }

        /// <summary>
        /// Bestimmt den Ladestrom in der U0-Phase einer Batterieladestrategie !In Ampere!
        /// </summary>
        /// <param name="ladeStrategie">Die aktuelle Ladestrategie</param>
        /// <param name="iLadeMax">Der Maximalte im Simulationsschritt verfügbare Batterieladestrom</param>
        /// <param name="cBatt">Die Batteriekapazität in Wattsekunden</param>
        /// <param name="soc">Der aktuelle Ladezustand der Battereie</param>
        /// <param name="ladestrategieParameter">Alle zur berechnung benötigten Parameter</param>
        /// <returns>Batterieladestrom in A</returns>
        public static double GetLadeStrom(ModusLaderegelung ladeStrategie, double iLadeMax, double cBatt, double soc, LadestrategieParameter ladestrategieParameter, double stepSize)
        {
            // Charge current is returned as a negative value; bulk returns the full available
            // current negated.
            if (ladeStrategie.Equals(ModusLaderegelung.BulkLadenNormal))
            {
                return -iLadeMax;
            }
            else if (ladeStrategie.Equals(ModusLaderegelung.Float))
            {
                // Float draws 2 % of soc times cBatt per step; for example, soc 0.9, cBatt 100000
                // and stepSize 60 give -(0.9 * 0.02 * 100000) / 60 = -30.
                return -(soc * 0.02 * cBatt) / stepSize;
            }
            else
            {
                double ln2 = 0.693147181;
                double tau = 1;
                double socEnd = 0.7;
                double tEnd = 0.0;
                double tLadeBoost = ladestrategieParameter.TLadeBoost;
                double tLadeFull = ladestrategieParameter.TLadeFull;
                double tLadeEqual = ladestrategieParameter.TLadeEqual;
                // Only Boost, Full and Equal set a target. Any other mode reaching here keeps tEnd
                // at 0 and so gets a current of 0. Charge times are given in seconds and turned
                // into hours.
                switch (ladeStrategie)
                {
                    case ModusLaderegelung.Boost:
                        socEnd = ladestrategieParameter.SOCBoostEnd;
                        tEnd = tLadeBoost / Constants.SecondsPerHour;
                        break;
                    case ModusLaderegelung.Full:
                        socEnd = ladestrategieParameter.SOCFullEnd;
                        tEnd = tLadeFull / Constants.SecondsPerHour;
                        break;
                    case ModusLaderegelung.Equal:
                        socEnd = ladestrategieParameter.SOCEqualEnd;
                        tEnd = tLadeEqual / Constants.SecondsPerHour;
                        break;
                }
                // Initial current of an exponential decay that brings the SoC to socEnd within
                // tEnd hours. The denominator is negative, so the current is negative for socEnd >
                // soc. A charge time of zero gives no charge current and avoids dividing by zero.
                double C0 = tEnd > 0 ? (socEnd - soc) * cBatt * ln2 / (tau * (Math.Exp(-ln2 / tau * tEnd) - 1)) : 0;
                // With tStart fixed at 0, the exponential factor is 1 and C0 is returned as is.
                // For example, socEnd 0.9, soc 0.8, cBatt 1000 and tEnd 2 h give exp(-0.693 * 2) =
                // 0.25 and C0 = 0.1 * 1000 * 0.693 / -0.75 = -92.4.
                double tStart = 0;
                return C0 * Math.Exp(-tStart * ln2 / tau);
            }
        }

        /// <summary>
        /// Bestimmt die Ladestrategie für die eMobility-Simulation
        /// </summary>
        /// <param name="regelZustand">Die aktuelle Ladestrategie</param>
        /// <param name="oldSoc">Der Ladezustand im vorherigen Simulationsschritt</param>
        /// <param name="pv">Die PV-Strang-Leistung</param>
        /// <param name="last">Die Last+Batterieleistung inkl. aller Verluste im Simulationsschritt</param>
        /// <param name="ladestrategieParameter">Alle zur berechnung benötigten Parameter</param>
        /// <returns>Die für den nächsten Simulationsschritt zu simulierende Ladestrategie</returns>
        public static ModusLaderegelung GetModusLaderegelung(ModusLaderegelung regelZustand, double oldSoc, double pv, double last, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {

            // All conditions are evaluated once, from oldSoc and the parameters as they were on
            // entry; a later Sv_Init call does not change the flags already computed here.
            bool doU0Charge = IsU0Ladung(regelZustand);
            bool doBoostCharge = regelZustand == ModusLaderegelung.Boost;
            bool doFullCharge = regelZustand == ModusLaderegelung.Full;
            bool doFloatCharge = regelZustand == ModusLaderegelung.Float;

            bool goToBoost = UeberpruefeLadeAbbruch(ModusLaderegelung.Boost, oldSoc, ladestrategieParameter, simulationTime);
            bool goToFull = UeberpruefeLadeAbbruch(ModusLaderegelung.Full, oldSoc, ladestrategieParameter, simulationTime);
            bool goToEqual = UeberpruefeLadeAbbruch(ModusLaderegelung.Equal, oldSoc, ladestrategieParameter, simulationTime);
            bool hasToChargeBoost = UeberpruefeSummeLadezeit(ModusLaderegelung.Boost, ladestrategieParameter);
            bool hasToChargeFull = UeberpruefeSummeLadezeit(ModusLaderegelung.Full, ladestrategieParameter);
            bool hasToChargeEqual = UeberpruefeSummeLadezeit(ModusLaderegelung.Equal, ladestrategieParameter);
            // Constant false, so the Float hold below depends only on the incoming mode being
            // Float.
            bool stayInFloatIfChargingFromFloat = false;

            bool hasPower = pv > 0;
            bool hasMorePVthanLast = pv > last;
            bool socHasReachedFloatModeMin = oldSoc >= ladestrategieParameter.SOCFloatStart;

            bool powerLowEnough = pv - last < ladestrategieParameter.PChargeMax;
            bool powerLowEnoughInDischarge = last - pv < ladestrategieParameter.PDischargeMax;

            // In a U0 mode, the phase continues, or moves from Boost to Full or Equal (and from
            // Full to Equal) when those are due, until its summed charge time reaches the mode's
            // limit. Sv_Init then ends the phase, and the power-based choice below decides. Full
            // and Equal are reached only from a running U0 phase.
            if (doU0Charge)
            {
                if (doBoostCharge)
                {
                    if (goToFull)
                    {
                        return ModusLaderegelung.Full;
                    }
                    if (goToEqual)
                    {
                        return ModusLaderegelung.Equal;
                    }
                    if (!hasToChargeBoost)
                    {
                        return ModusLaderegelung.Boost;
                    }
                    Sv_Init(ModusLaderegelung.Boost, ladestrategieParameter, simulationTime);
                }
                else if (doFullCharge)
                {
                    if (goToEqual)
                    {
                        return ModusLaderegelung.Equal;
                    }
                    if (!hasToChargeFull)
                    {
                        return ModusLaderegelung.Full;
                    }
                    Sv_Init(ModusLaderegelung.Full, ladestrategieParameter, simulationTime);
                }
                else
                {
                    if (!hasToChargeEqual)
                    {
                        return ModusLaderegelung.Equal;
                    }
                    Sv_Init(ModusLaderegelung.Equal, ladestrategieParameter, simulationTime);
                }

            }

            // With PV surplus and soc below SOCFloatStart, a running Float continues. Otherwise
            // soc outside the Boost window charges in bulk, normal while the surplus is below
            // PChargeMax and max from there on, and soc inside the window starts Boost. At or
            // above SOCFloatStart the mode is Float. For example, pv 5000, last 2000 and
            // PChargeMax 2500 give a surplus of 3000 and BulkLadenMax.
            if (hasPower)
            {
                if (hasMorePVthanLast)
                {
                    if (!socHasReachedFloatModeMin)
                    {
                        if (doFloatCharge && !stayInFloatIfChargingFromFloat)
                        {
                            return ModusLaderegelung.Float;
                        }
                        if (!goToBoost)
                        {
                            if (powerLowEnough)
                            {
                                return ModusLaderegelung.BulkLadenNormal;
                            }
                            else
                            {
                                return ModusLaderegelung.BulkLadenMax;
                            }
                        }
                        else
                        {
                            return ModusLaderegelung.Boost;
                        }
                    }
                    else
                    {
                        return ModusLaderegelung.Float;
                    }
                }
            }

            // Without surplus, including pv at or below 0, the battery discharges: normally while
            // the deficit last - pv is below PDischargeMax, and at max otherwise.
            if (powerLowEnoughInDischarge)
            {
                return ModusLaderegelung.EntladenNormal;
            }

            return ModusLaderegelung.EntladenMax;

        }


        public static double GetBatteryPower(ModusLaderegelung modusLaderegelung, double pv, double last, double socOld, double cBattOld, LadestrategieParameter ladestrategieParameter, double socMinDischarge, double pMaxDischarge, double stepSize)
        {

            // Positive values charge and negative values discharge here, unlike the negative
            // charge current of GetLadeStrom.
            double pbatt = 0;
            switch (modusLaderegelung)
            {
                case ModusLaderegelung.BulkLadenNormal: pbatt = pv - last; break;
                case ModusLaderegelung.BulkLadenMax: pbatt = ladestrategieParameter.PChargeMax; break;
                case ModusLaderegelung.EntladenNormal: pbatt = pv - last; break;
                // Max discharge spreads the energy above socMinDischarge over one step, capped by
                // pMaxDischarge. For example, 36,000,000 Ws, socOld 0.5, a minimum of 0.2 and 3600
                // s give 3000 W, which is capped to 2000 W and returned as -2000.
                case ModusLaderegelung.EntladenMax: pbatt = -Math.Min((cBattOld * (socOld - socMinDischarge)) / stepSize, pMaxDischarge); break;
                // Float, Boost, Full, Equal and every other mode go to GetPowerFor; modes other
                // than Float and the U0 modes get min(PChargeMax, 0) there.
                default: pbatt = GetPowerFor(modusLaderegelung, cBattOld, socOld, ladestrategieParameter, stepSize); break;
            }

            return pbatt;
        }

        public static double GetECarBatteryPower(double pvPower, ref ModusLaderegelung modusLaderegelung, LadestrategieParameter ladestrategieParameter, bool isNowAvailable, bool canDischarge, bool hasToRechargeToSocMin, bool isChargingModePvFriendly, double socOld, double time, double nextTimeCarLeaves, 
                                                       double cBattInWs, double socMinBeforeCarAbsence, double externalBatterySystemPBattNext, bool isExternalBatteryStorageDCCoupled, double pChargeMin)
        {
            // An absent car gets 0 and keeps its mode unchanged.
            if (!isNowAvailable)
            {
                return 0;
            }

            // Ab den 10% des kleinsten SoC ohne Ladefähigkeit, wird die EV-Batterie entladen
            double socMinFactor = 1.1;

            // Recharging to the pre-absence minimum takes precedence over all other cases and sets
            // the mode to ECarGridCharge; without the PV-friendly option it charges at PChargeMax.
            if (hasToRechargeToSocMin && (socOld < socMinBeforeCarAbsence))
            {
                modusLaderegelung = ModusLaderegelung.ECarGridCharge;

                if (isChargingModePvFriendly)
                {
                    // When there is enough time left for PV-led charging, only PV or the external
                    // battery's next power is used, each only when above pChargeMin, and capped at
                    // PChargeMax. The external power is added to PV only when the external storage
                    // is not DC-coupled and PV does not exceed it; otherwise the result is 0.
                    if (checkIfPVOW(time, nextTimeCarLeaves, ladestrategieParameter.PChargeMax, socMinBeforeCarAbsence, socOld, cBattInWs))
                    {
                        if (pvPower > pChargeMin)
                        {
                            if (isExternalBatteryStorageDCCoupled || pvPower > externalBatterySystemPBattNext)
                            {
                                return Math.Min(ladestrategieParameter.PChargeMax, pvPower);
                            }
                            else
                            {
                                return Math.Min(ladestrategieParameter.PChargeMax, pvPower + externalBatterySystemPBattNext);
                            }
                        }
                        else if (externalBatterySystemPBattNext > pChargeMin)
                        {
                            return Math.Min(ladestrategieParameter.PChargeMax, externalBatterySystemPBattNext);
                        }
                        return 0;
                    }
                    else
                    {
                        // When time is short, the power needed to reach the minimum by departure
                        // is the missing energy over the remaining seconds, and the larger of PV
                        // and external power is used if it exceeds that need. The result is
                        // clamped to PChargeMax and then raised to at least pChargeMin. For
                        // example, 180,000,000 Ws, SoC 0.4 to 0.5 and 3000 s left need 6000 W,
                        // which exceeds 4000 W of PV.
                        double max = Math.Max(pvPower, externalBatterySystemPBattNext);
                        double min = (cBattInWs * (socMinBeforeCarAbsence - socOld)) / (nextTimeCarLeaves - time);

                        if (max > min)
                        {
                            return Math.Max(Math.Min(ladestrategieParameter.PChargeMax, max), pChargeMin);
                        }
                        else
                        {
                            return Math.Max(Math.Min(ladestrategieParameter.PChargeMax, min), pChargeMin);
                        }
                    }
                }
                else
                {
                    return ladestrategieParameter.PChargeMax;
                }

            }

            // Outside the recharge case, every path returns 0. The checks below only switch a
            // discharging mode to ECarDischargeDisabled when discharge is disallowed or SoC is
            // below 1.1 times the minimum, for example below 0.33 for a minimum of 0.3.
            if (!canDischarge)
            {
                if ((modusLaderegelung == ModusLaderegelung.EntladenNormal || modusLaderegelung == ModusLaderegelung.EntladenMax))
                {
                    modusLaderegelung = ModusLaderegelung.ECarDischargeDisabled;
                    return 0;
                }
            }

            if (socOld < (socMinBeforeCarAbsence * socMinFactor))
            {
                if (modusLaderegelung == ModusLaderegelung.EntladenNormal || modusLaderegelung == ModusLaderegelung.EntladenMax)
                {
                    modusLaderegelung = ModusLaderegelung.ECarDischargeDisabled;
                    return 0;
                }
            }

            return 0;
        }

        private static bool checkIfPVOW(double currentSimUpdatePoint, double nextTimeCarLeaves, double pChargeMax, double socMinBeforeCarAbsence, double socOld, double cBattInWs)
        {
            // With an hour or less left, PV-led charging is ruled out. Otherwise it is allowed
            // when PChargeMax over the remaining time exceeds the missing energy by more than 10
            // %. For example, 11,000 W over 7200 s give 79,200,000 Ws against 1.1 * 18,000,000 =
            // 19,800,000 Ws.
            if (nextTimeCarLeaves - currentSimUpdatePoint <= Constants.SecondsPerHour)
            {
                return false;
            }
            //Calculate the energy to charge the eCar
            double eForSocMin = cBattInWs * (socMinBeforeCarAbsence - socOld);
            double availableTimeAfterSoCmin = (nextTimeCarLeaves - currentSimUpdatePoint);
            return pChargeMax * availableTimeAfterSoCmin > 1.1 * eForSocMin;
        }

        private static double GetPowerFor(ModusLaderegelung regelZustand, double Cbatt, double socAlt, LadestrategieParameter ladeStrategieParameter, double stepSize)
        {
            double OCVperCell = 2.3;
            // Float returns 3 % of soc times Cbatt and the parallel count, spread over 60*60*24*30
            // = 2,592,000 s, times OCVperCell 2.3 and the series count, capped at PChargeMax. For
            // example, soc 1, Cbatt 360000, one parallel and six in series give about 0.058.
            if (regelZustand == ModusLaderegelung.Float)
            {
                return Math.Min(ladeStrategieParameter.PChargeMax, (socAlt * 0.03 * Cbatt * ladeStrategieParameter.NumberOfBatteriesParallel) / (60 * 60 * 24 * 30) * OCVperCell * ladeStrategieParameter.NumberOfBatteriesInSeries);
            }


            double ln2 = 0.693147181;
            double tau = 1;
            double socEnd = 0.7;
            double tEnd = 0.0;

            // U0 modes use 2.45 instead of 2.3 as the per-cell factor.
            OCVperCell = 2.45;

            double tLadeBoost = ladeStrategieParameter.TLadeBoost;
            double tLadeFull = ladeStrategieParameter.TLadeFull;
            double tLadeEqual = ladeStrategieParameter.TLadeEqual;
            switch (regelZustand)
            {
                case ModusLaderegelung.Boost:
                    socEnd = ladeStrategieParameter.SOCBoostEnd;
                    tEnd = tLadeBoost / Constants.SecondsPerHour;
                    break;
                case ModusLaderegelung.Full:
                    socEnd = ladeStrategieParameter.SOCFullEnd;
                    tEnd = tLadeFull / Constants.SecondsPerHour;
                    break;
                case ModusLaderegelung.Equal:
                    socEnd = ladeStrategieParameter.SOCEqualEnd;
                    tEnd = tLadeEqual / Constants.SecondsPerHour;
                    break;
            }

            double C0;
            if (tEnd > 0)
            {
                // Math.Max(0, ...) makes C0 zero once socAlt reaches socEnd; below it, the
                // negative denominator makes C0 negative, and the negation in the return gives a
                // positive charge power. For example, socEnd 0.9, socAlt 0.8, Cbatt 1000, one
                // parallel and tEnd 2 h give C0 = -92.4, and six in series give 92.4 * 2.45 * 6 ≈
                // 1358 before the PChargeMax cap.
                C0 = Math.Max(0, socEnd - socAlt) * Cbatt * ladeStrategieParameter.NumberOfBatteriesParallel * ln2 / (tau * (Math.Exp(-ln2 / tau * tEnd) - 1));
            }
            else
            {
                // A charge time of 0, or a mode other than Boost, Full and Equal, gives no U0
                // power.
                C0 = 0;
            }

            //tAlt in hours
            //cBatt in As
            double tAlt = 0;
            return Math.Min(ladeStrategieParameter.PChargeMax, -C0 * Math.Exp(-tAlt * ln2 / tau) * OCVperCell * ladeStrategieParameter.NumberOfBatteriesInSeries);
        }

        /// <summary>
        /// Tests whether a mode's condition holds. BulkLadenNormal holds at or below SOCBoostStart,
        /// and Boost strictly between SOCBoostStart and SOCBoostEnd. Full and Equal hold when more
        /// days than their cycle length have passed since their last end stamp, and Float holds
        /// above SOCFloatStart with cumulative float discharge below 0.3; other modes give false.
        /// For example, Sv_FullEnde 0, simulationTime 864,000 s and ZyklusFull 7 give 10 days, so
        /// Full is due.
        /// </summary>
        private static bool UeberpruefeLadeAbbruch(ModusLaderegelung strategie, double soc, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            switch (strategie)
            {
                case ModusLaderegelung.BulkLadenNormal:
                    if (soc <= ladestrategieParameter.SOCBoostStart)
                        return true;
                    break;
                case ModusLaderegelung.Boost:
                    if (soc > ladestrategieParameter.SOCBoostStart && soc < ladestrategieParameter.SOCBoostEnd)
                        return true;
                    break;
                case ModusLaderegelung.Full:
                    if ((simulationTime - ladestrategieParameter.Sv_FullEnde) / (60 * 60 * 24) > ladestrategieParameter.ZyklusFull)
                        return true;
                    break;
                case ModusLaderegelung.Equal:
                    if ((simulationTime - ladestrategieParameter.Sv_EqualizingEnde) / (60 * 60 * 24) > ladestrategieParameter.ZyklusEqual)
                        return true;
                    break;
                case ModusLaderegelung.Float:
                    if (soc > ladestrategieParameter.SOCFloatStart && ladestrategieParameter.Sv_KumulierteEntladungbeiFloat < 0.3)
                        return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// True once the summed charge time reaches the mode's limit; a limit of 0 is reached at
        /// once for a non-negative sum, and modes other than Boost, Full and Equal give false.
        /// </summary>
        private static bool UeberpruefeSummeLadezeit(ModusLaderegelung strategie, LadestrategieParameter ladestrategieParameter)
        {
            switch (strategie)
            {
                case ModusLaderegelung.Boost:
                    if (ladestrategieParameter.Sv_SummeLadeZeit >= ladestrategieParameter.TLadeBoost)
                        return true;
                    break;
                case ModusLaderegelung.Full:
                    if (ladestrategieParameter.Sv_SummeLadeZeit >= ladestrategieParameter.TLadeFull)
                        return true;
                    break;
                case ModusLaderegelung.Equal:
                    if (ladestrategieParameter.Sv_SummeLadeZeit >= ladestrategieParameter.TLadeEqual)
                        return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Ends a U0 phase. Full and Equal stamp the current time as their last end, which restarts
        /// their cycle count, while Boost stamps nothing; the four accumulators are then reset for
        /// every mode.
        /// </summary>
        private static void Sv_Init(ModusLaderegelung strategie, LadestrategieParameter ladestrategieParameter, double simulationTime)
        {
            switch (strategie)
            {
                case ModusLaderegelung.Full:
                    ladestrategieParameter.Sv_FullEnde = simulationTime;
                    break;
                case ModusLaderegelung.Equal:
                    ladestrategieParameter.Sv_EqualizingEnde = simulationTime;
                    break;
            }
            ladestrategieParameter.Sv_SummeLadeZeit = 0;
            ladestrategieParameter.Sv_SocBeiSpannungsLadeEnde = 0;
            ladestrategieParameter.Sv_KumulierteEntladungbeiFloat = 0;
            ladestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = false;
        }

    }
}
