/*
 * Simulates a lead-acid battery one time step at a time. Each step takes the requested power,
 * turns it into a per-cell value and either discharges or charges. Both directions search
 * iteratively for a cell current whose power, averaged over the step's start and end voltage,
 * matches the requested energy. The charge removed so far, CEntnommen, is the central state from
 * which all SOC values follow. Net charge taken during a discharge phase collects in
 * CEntladeBilanz and becomes cycle load once charging starts, which lowers SOH and capacity and
 * can count a battery replacement. Initialise must run before the first SimulateTimeStep.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Komponente vom Typ Bleibatterie
    /// </summary>
    public class BleiBatterie : Batterie
    {
        // State-Variablen
        public StateVariable<double> CEntnommen;
        /// <summary>
        /// Set to 1 minus the rate-dependent SOC after a charge or discharge, and read by
        /// ZyklenbelastungAbsolut to weight a finished discharge by its depth.
        /// </summary>
        public StateVariable<double> DOD;
        /// <summary>
        /// Net Ah removed during the current discharge phase. It is turned into cycle load and
        /// reset to 0 on the first charging step.
        /// </summary>
        public StateVariable<double> CEntladeBilanz;
        /// <summary>
        /// Cycle load at the last replacement. It is subtracted from Zyklenbelastung wherever
        /// capacity or SOH is derived, so those refer only to the battery currently installed.
        /// </summary>
        public StateVariable<double> ZyklenbelastungBeimTausch;
        /// <summary>
        /// 1 minus the cycle load since the last replacement, set in ZyklenbelastungAbsolut.
        /// </summary>
        public StateVariable<double> SOH;
        public StateVariable<double> SOC_C10;
        /// <summary>
        /// Counts replacements, incremented each time SOH drops below zero.
        /// </summary>
        public StateVariable<int> BatterieTausch;
        /// <summary>
        /// Reset to false every step. Set true when a discharge request cannot be served and 0 is
        /// returned.
        /// </summary>
        public StateVariable<bool> MehrAlsMöglich;
        /// <summary>
        /// Availability seen in the previous step. It is compared with the new input to detect the
        /// car returning.
        /// </summary>
        public StateVariable<bool> IsCarAvailable;

        // Parameter
        public ParameterArray<double> C;
        /// <summary>
        /// Support points of the capacity-over-discharge-time curve: t is the x axis in hours and C
        /// the y axis, combined in luPrueff10.
        /// </summary>
        public ParameterArray<double> t;
        /// <summary>
        /// Mapped to a Bauart through BatterieBauart in Initialise. A Guid matching none of the
        /// known ones leaves the enum at its default.
        /// </summary>
        public GuidParameter BauartId; 

        // Members
        private BatterieBauart BauartInfo;
        /// <summary>
        /// Capacity as a function of discharge time, built from t and C.
        /// </summary>
        private LinearInterpolation luPrueff10;
        /// <summary>
        /// Reference discharge time, fixed to 10 hours in Initialise.
        /// </summary>
        private double luPrueff;
        /// <summary>
        /// Capacity at the reference time divided by that time, i.e. a reference current. Example:
        /// C(10 h) = 50 Ah gives 5.
        /// </summary>
        private double luPrueff10KurzUndZyklenbelastung;
        /// <summary>
        /// Cycle count over depth of discharge, extended by DoDDivZyklenDODMittelwert so that it
        /// covers 0.01 to 1.
        /// </summary>
        private LinearInterpolation DoDDivZyklenDOD;
        /// <summary>
        /// Estimated cell voltage. It starts at 2, is replaced after charging or an unlimited
        /// discharge, and is multiplied by the series cell count for OutU.
        /// </summary>
        private double UBatSchaetz;
        private int countTrips;
        private double DummyChargedSum;

        /// <summary>
        /// Registers all state variables and parameters with this component. Their values are only
        /// valid after Initialise.
        /// </summary>
        public BleiBatterie(string name, SimulationInfo info) : base(name, info)
        {
            this.CEntnommen = new StateVariable<double>(this, Resources.BleiBatterie_CEntnommen, info, Contexts.Capacitance);
            this.DOD = new StateVariable<double>(this, Resources.BleiBatterie_DOD, info, Contexts.Factor0To1);
            this.CEntladeBilanz = new StateVariable<double>(this, Resources.BleiBatterie_CEntladeBilanz, info, Contexts.Capacitance);
            this.ZyklenbelastungBeimTausch = new StateVariable<double>(this, Resources.BleiBatterie_ZyklenbelastungBeimTausch, info, Contexts.Factor0To1);
            this.SOH = new StateVariable<double>(this, Resources.BleiBatterie_SOH, info, Contexts.Factor0To1);
            this.SOC_C10 = new StateVariable<double>(this, Resources.BleiBatterie_SOC_C10, info, Contexts.Factor0To1);
            this.BatterieTausch = new StateVariable<int>(this, Resources.BleiBatterie_BatterieTausch, info, Contexts.NumberOf);
            this.MehrAlsMöglich = new StateVariable<bool>(this, Resources.BleiBatterie_MehrAlsMöglich, info, Contexts.YesNo);
            this.IsCarAvailable = new StateVariable<bool>(this, Resources.BleiBatterie_IsCarAvailable, info);

            this.C = new ParameterArray<double>(this, Resources.BleiBatterie_C, Contexts.Capacitance);
            this.t = new ParameterArray<double>(this, Resources.BleiBatterie_t, Contexts.HourTime);

            this.BauartId = new GuidParameter(this, Resources.BleiBatterie_BauartId, Contexts.Guid);
        }

        /// <summary>
        /// Used as a voltage offset in Ladespannung and as an extra deduction in FindIGefundenUI.
        /// </summary>
        private static double Initial_SOC_Min => 0.075;
        /// <summary>
        /// Exponent of the rate dependency in PeukertEntladezeit.
        /// </summary>
        private static double l10 => 1.25;

        private double CBat => CBatRated.Value;

        /// <summary>
        /// Builds BauartInfo before DoDDivZyklenDOD because the latter needs the Bauart. It then
        /// resets all aging state and derives the charge state from the previous SOC output.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            this.BauartInfo = new BatterieBauart(this.BauartId.Value);

            this.luPrueff10 = new LinearInterpolation(this.t.Value, this.C.Value);
            this.luPrueff = 10d;
            // Example: if C at 10 h interpolates to 50 Ah, the reference current becomes 50 / 10 =
            // 5.
            this.luPrueff10KurzUndZyklenbelastung = this.luPrueff10.GetLinearY(this.luPrueff) / this.luPrueff;

            // ZyklenDOD and ZyklenAnzahl are the x and y points of the cycle curve.
            this.DoDDivZyklenDOD = DoDDivZyklenDODMittelwert(this.ZyklenDOD.Value, this.ZyklenAnzahl.Value, this.BauartInfo.Bauart);

            // Zustandsgrößen
            this.Zyklenbelastung.Value = 0;
            this.SOH.Value = 1;
            this.BatterieTausch.Value = 0;
            this.ZyklenbelastungBeimTausch.Value = 0;

            // The start SOC is taken from the previous output, so a restarted simulation continues
            // from its last state.
            this.SOC_C10.Value = this.SOCOut.OldValue;

            // Baseline for the SOC-change check that may request a smaller time step.
            this.SOCOutOldValue.Value = this.SOCOut.OldValue;

            // Example: SOC 0.8 and rated capacity 100 Ah give 20 Ah already removed.
            this.CEntnommen.Value = (1 - this.SOC_C10.Value) * this.CBatRated.Value;
            this.CEntladeBilanz.Value = 0;

            // Starting voltage estimate until a charge or discharge step replaces it.
            this.UBatSchaetz = 2;

            // In car mode the battery starts as available, so the first available input does not
            // book an absence.
            this.IsCarAvailable.Value = IsElektroAuto.Value;
        }

        /// <summary>
        /// Order per step: wait for inputs, handle a returning car, add self-discharge, charge or
        /// discharge, compute the next power limit, optionally ask for a smaller step, then write
        /// outputs.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Without a new power request nothing can be computed, so the step waits.
            if (!IsInPortValid())
                return SimulationStatus.Waiting;

            if (IsElektroAuto.Value)
            {
                // Car mode also needs the availability input before it can proceed.
                if (!InIsNowAvailable.NewValueAvailable)
                    return SimulationStatus.Waiting;

                // Only the change from absent to present books the charge used during the absence.
                if (IsCarAvailable.Value == false && InIsNowAvailable.NewValue == true)
                    ChargedImmediatelyBeforeAbsence();

                IsCarAvailable.Value = InIsNowAvailable.NewValue;
            }

            // Energieverluste durch Selbstentladung in Ah
            double AhVerluste = !IsElektroAuto.Value || IsElektroAuto.Value && IsCarAvailable.Value ? Selbstentladung_in_Ah() : 0;

            // Batterie kann nicht mehr geladen werden weil Speicher randvoll
            this.MehrAlsMöglich.Value = false;

            // Strom der in Speicher zu/von ab fließt
            double IBatt = this.PBatIn.NewValue / (this.AnzahlZellenParallel.Value * AnzahlZellenSeriell.Value);
            // Stays 0 when the request is zero, which then falls through to ImUmkehrpunkt.
            double PBat = 0;
            // A negative request means discharge, and zero or positive means charge.
            if (this.PBatIn.NewValue < 0)
            {
                // Batterie wird entladen
                double CEntnommenBeforeUpdate = this.CEntnommen.Value;
                // CEntnommenBeforeUpdate is read after self-discharge was already added to
                // CEntnommen, so the balance below counts only the discharge itself.
                PBat = this.Batterie_entladen(IBatt);

                // Entladebilanz dieses Lade-/Entladecyclus
                if (PBat >= 0)
                {
                    // A discharge that delivered nothing (returned 0) is treated like a
                    // standstill, and SOC is recomputed from the self-discharge.
                    this.ImUmkehrpunkt(AhVerluste);
                }
                // Adds only the change made by Batterie_entladen, including a clipped amount.
                this.CEntladeBilanz.Value = this.CEntladeBilanz.Value + this.CEntnommen.Value - CEntnommenBeforeUpdate;
            }
            else
            {
                // Batterie wird aufgeladen
                // Prüfen ob Umkehrpunkt erreicht und ob damit Tiefentladebegrenzung stattfindet
                if (this.CEntladeBilanz.Value > 0)
                {
                    // The first charging step after a discharge books that discharge as cycle
                    // load. Resetting the balance keeps it from being booked again.
                    ZyklenbelastungAbsolut();
                    this.CEntladeBilanz.Value = 0;
                }

                // Aufladung
                if (IBatt > 0)
                {
                    // A zero request skips the search, which would otherwise divide by zero
                    // energy.
                    PBat = this.Batterie_aufladen(IBatt);
                }

                // Batterieumschaltung 
                if (PBat <= 0)
                {
                    // Zero power, whether from no request or a failed search, is handled like a
                    // discharge standstill.
                    ImUmkehrpunkt(AhVerluste);
                }
            }

            // Maximale Entladekapazität
            const double efficiencyCYC = 1.8;

            // A factor of 1 leaves SafedCapacityAfterwards equal to SafedCapacity.
            double capacityEfficiency = 1;
            // Example: CBat 100 Ah and cycle load 0.5 give 100 × 0.9 = 90 Ah of current capacity.
            double capaBatNow = this.CBat * Kapazitaetsfaktor(this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value);
            // Continuing: 90 − 20 Ah removed = 70 Ah still available.
            double DynamicBatteryCapacity = capaBatNow - this.CEntnommen.Value;
            // With DODmax 0.8 this gives 56 Ah, which is then scaled by efficiencyCYC and the
            // total cell count.
            double SafedCapacity = DynamicBatteryCapacity * this.DODmax.Value;
            double SafedCapacityAfterwards = SafedCapacity / capacityEfficiency;
            double outPMaxNext = SafedCapacityAfterwards * efficiencyCYC * this.AnzahlZellenParallel.Value * this.AnzahlZellenSeriell.Value;

            // Published before the time-step check, so it is set even when a smaller step is
            // requested.
            OutPMaxNext.NewValue = outPMaxNext;

            // Änderung des OutputSocs ermitteln
            double DeltaSOCPrev = Math.Abs(this.SOCOut.NewValue - this.SOCOutOldValue.Value);

            // Only outside car mode: an SOC change above 0.01 in a step longer than 60 s asks for
            // a smaller step. Outputs and SOCOutOldValue are left untouched, so the retry compares
            // against the same baseline.
            if (!IsElektroAuto.Value && DeltaSOCPrev > 0.01 && this.info.StepSize > 60)
            {
                return SimulationStatus.RequestTimeStepReduction;
            }

            // The change was accepted, so it becomes the baseline for the next step.
            this.SOCOutOldValue.Value = this.SOCOut.NewValue;

            // Current capacity with aging.
            this.CBatOut.NewValue = capaBatNow;
            // Per-cell power scaled back to the whole battery by the parallel × series cell count.
            this.PBatOut.NewValue = PBat * (this.AnzahlZellenParallel.Value * this.AnzahlZellenSeriell.Value);
            // Pack voltage is the per-cell estimate times the series cell count.
            this.OutU.NewValue = this.UBatSchaetz * this.AnzahlZellenSeriell.Value;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Berechnung des Ladezustandes wenn gerade kein Strom (mehr) fließt
        /// </summary>
        /// <param name="AhVerluste">Selbstentkadeverluste in Ah</param>
        private void ImUmkehrpunkt(double AhVerluste)
        {
            // Umkehrpunkt -> Im Modell auch der Punkt, an dem die Batterie ausgeschaltet wird
            double HE = AhVerluste / this.info.StepSize * Constants.SecondsPerHour;

            // SOC des Speichers
            this.SOC.NewValue = this.SOCFromEnergy(HE, this.CEntnommen.Value);
            // CEntnommen already holds this step's self-discharge, so SOC_C10 reflects it.
            this.SOC_C10.Value = this.SOC_C10_FromCEntnommen();
            // The published SOC is always the 10-hour based one, not the rate-dependent SOC.
            this.SOCOut.NewValue = this.SOC_C10.Value;

            // Verluste durch Selbstentladung
            this.E_AhVerluste.NewValue = 0;
        }

        /// <summary>
        /// Books the charge used while the car was away as a discharge. It is added to both
        /// CEntnommen and the phase balance so it counts as cycle load later. Example: 0.8 − 0.5 =
        /// 0.3 × 60 Ah = 18 Ah.
        /// </summary>
        private void ChargedImmediatelyBeforeAbsence()
        {
            var SocDiff = SocMinBeforeCarAbsence.Value - SocAfterCarAbsence.Value;
            var DummyCharged = CBatRated.Value * SocDiff;

            this.CEntnommen.Value += DummyCharged;
            this.SOC_C10.Value = this.SOC_C10_FromCEntnommen();
            this.CEntladeBilanz.Value += DummyCharged;

            this.countTrips += 1;
            DummyChargedSum += DummyCharged;
        }

        /// <summary>
        /// Aufladen der Batterie mit dem gegebenen Zellstrom
        /// </summary>
        /// <param name="IBatt">Strom je Zelle</param>
        /// <returns>Aufgenommene Leistung je Zelle</returns>
        private double Batterie_aufladen(double IBatt)
        {
            // Target energy per cell for the step. The search below matches this.
            double EnergieSoll = IBatt * this.info.StepSize;
            double PZelle = 0;
            double IRelativ;
            double URuhe = Ruhespannung(this.BauartInfo.Bauart, this.SOC_C10.Value);
            // Initial current guess for the search.
            double IGefunden = IBatt / 2.2;
            double AhGeladen = 0;
            double SOCNeu = 0;
            double UStart = 0;
            double UEnde = 0;
            // Starts at 0.1, so the first pass raises the guess by 10 %.
            double Abweichung = 0.1;
            double UErgebnis = 0;
            bool NichtKonvergiert = false;
            int Iterationen = 0;
            double SOCBerechnet, USpeicher, Verluste;

            // Iterative Suche des Ladestroms, der die vorgegebene Energie aufnimmt
            while (Math.Abs(Abweichung) > 0.001)
            {
                // Multiplicative correction: when the energy reached is too low, Abweichung is
                // positive and the current grows, and vice versa.
                IGefunden *= Abweichung + 1;
                AhGeladen = IGefunden * this.info.StepSize / Constants.SecondsPerHour;
                IRelativ = RelativerStrom(IGefunden, this.CBat);
                UStart = Ladespannung(URuhe, this.SOC_C10.Value, IRelativ);
                // SOC at the end of the step if this current flows for the whole step.
                SOCNeu = this.SOC_C10.Value + IGefunden * this.info.StepSize / Constants.SecondsPerHour / this.CBatRated.Value;
                UEnde = Ladespannung(URuhe, SOCNeu, IRelativ);
                UErgebnis = UEnde;
                // Trapezoid average of start and end voltage gives the mean cell power.
                PZelle = IGefunden * (UStart + UEnde) / 2;
                double EnergieIst = this.info.StepSize * PZelle;
                Abweichung = EnergieSoll / EnergieIst - 1;
                Iterationen++;
                // After 21 passes the search gives up.
                if (Iterationen > 20)
                {
                    UErgebnis = 0;
                    NichtKonvergiert = true;
                    break;
                }
            }

            // A failed search with room left in the battery charges nothing. A failed search that
            // would overfill falls through to the full-battery branch.
            if (NichtKonvergiert && this.CEntnommen.Value - AhGeladen > 0)
            {
                this.E_AhVerluste.NewValue = 0;
                return 0;
            }

            // Speicher wird voll: nur die fehlende Ladung aufnehmen
            if (this.CEntnommen.Value - AhGeladen < 0)
            {
                AhGeladen = this.CEntnommen.Value;
                IGefunden = AhGeladen / this.info.StepSize * Constants.SecondsPerHour;
                IRelativ = RelativerStrom(IGefunden, this.CBat);
                UStart = Ladespannung(URuhe, this.SOC_C10.Value, IRelativ);
                SOCNeu = 1;
                UEnde = Ladespannung(URuhe, SOCNeu, IRelativ);
                UErgebnis = UEnde;
                PZelle = IGefunden * (UStart + UEnde) / 2;
            }

            // CEntnommen stays ≥ 0 because the branch above limits AhGeladen to it.
            this.CEntnommen.Value -= AhGeladen;
            this.SOC_C10.Value = this.SOC_C10_FromCEntnommen();
            // The rate-dependent SOC uses the charging current as the rate and feeds SOC and DOD.
            // SOC_C10 feeds the output.
            SOCBerechnet = this.SOCFromEnergy(IGefunden, this.CEntnommen.Value);
            this.SOC.NewValue = SOCBerechnet;
            this.SOCOut.NewValue = this.SOC_C10.Value;
            this.DOD.Value = 1 - SOCBerechnet;
            this.UBatSchaetz = UErgebnis;

            // Ladeverluste
            USpeicher = 2;
            // Mean voltage above 2 V times charge, cell count and 3600 s/h gives loss in
            // watt-seconds. Example: a mean of 2.2 V yields 0.2 V × Ah × cells × 3600.
            Verluste = ((UStart + UEnde) / 2 / USpeicher - 1) * AhGeladen * (this.AnzahlZellenParallel.Value * this.AnzahlZellenSeriell.Value) * USpeicher * Constants.SecondsPerHour;
            this.E_AhVerluste.NewValue = Verluste;

            return PZelle;
        }

        /// <summary>
        /// Entladen der Batterie mit dem gegebenen (negativen) Zellstrom
        /// </summary>
        /// <param name="IBatt">Strom je Zelle (negativ)</param>
        /// <returns>Abgegebene Leistung je Zelle (negativ)</returns>
        private double Batterie_entladen(double IBatt)
        {
            // The search works with a positive current. The sign is restored on return.
            IBatt = -IBatt;
            bool NichtKonvergiert = false;
            double PZelle = 0;
            double EnergieSoll = IBatt * this.info.StepSize;
            // Initial current guess for the search.
            double IGefunden = IBatt / 1.9;
            double AhEntnommen = 0;
            double Abweichung = 0.1;
            int Iterationen = 0;
            double UEnde = 0;
            double SOCNeu, AhRest;

            // Iterative Suche des Entladestroms, der die vorgegebene Energie liefert
            while (Math.Abs(Abweichung) > 0.0001)
            {
                IGefunden *= Abweichung + 1;
                AhEntnommen = IGefunden * this.info.StepSize / Constants.SecondsPerHour;
                // Returns the cell voltage at the charge removed before and after this step.
                double[] U = FindIGefundenUI(this.CEntnommen.Value, AhEntnommen, this.CBat, IGefunden, this.luPrueff10KurzUndZyklenbelastung, this.luPrueff, this.luPrueff10, this.Ri.Value, this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value, this.BauartInfo.Bauart);
                UEnde = U[1];
                double PStart = IGefunden * U[0];
                double PEnde = IGefunden * U[1];
                PZelle = (PStart + PEnde) / 2;
                double EnergieIst = this.info.StepSize * PZelle;
                Abweichung = EnergieSoll / EnergieIst - 1;
                Iterationen++;
                // Negative current or voltage, or more than 20 passes, means the request cannot be
                // met.
                if (IGefunden < 0 || U[0] < 0 || U[1] < 0 || Iterationen > 20)
                {
                    NichtKonvergiert = true;
                    break;
                }
            }

            this.E_AhVerluste.NewValue = 0;

            // Nothing is removed and the state stays as it was. The flag tells the caller the
            // request was too large.
            if (NichtKonvergiert)
            {
                this.MehrAlsMöglich.Value = true;
                return 0;
            }

            SOCNeu = this.SOCFromEnergy(IGefunden, this.CEntnommen.Value + AhEntnommen);
            // Depth is limited by the smaller of 0.95 and DODmax. Example: DODmax 0.8 allows the
            // full step while 1 − SOCNeu ≤ 0.8.
            if (1 - SOCNeu <= Math.Min(0.95, this.DODmax.Value))
            {
                this.CEntnommen.Value += AhEntnommen;
                this.SOC.NewValue = SOCNeu;
                this.SOC_C10.Value = this.SOC_C10_FromCEntnommen();
                this.SOCOut.NewValue = this.SOC_C10.Value;
                this.DOD.Value = 1 - SOCNeu;
                this.UBatSchaetz = UEnde;
                return -PZelle;
            }

            // Tiefentladebegrenzung: nur die noch zulässige Ladung entnehmen
            AhRest = Math.Min(0.95, this.DODmax.Value) * (this.luPrueff10.GetLinearY(PeukertEntladezeit(this.luPrueff10KurzUndZyklenbelastung, this.luPrueff, IGefunden)) * Kapazitaetsfaktor(this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value)) - this.CEntnommen.Value;
            // AhRest is the charge still allowed: the limit × rate-dependent available capacity,
            // minus what is already removed. Example: 0.8 × 50 Ah − 35 Ah = 5 Ah.
            if (AhRest <= 0)
            {
                this.MehrAlsMöglich.Value = true;
                return 0;
            }

            // Power is scaled by the share actually taken. Example: 5 of 10 Ah halves PZelle.
            PZelle *= AhRest / AhEntnommen;
            this.CEntnommen.Value += AhRest;
            this.SOC.NewValue = this.SOCFromEnergy(IGefunden, this.CEntnommen.Value);
            this.SOC_C10.Value = this.SOC_C10_FromCEntnommen();
            this.SOCOut.NewValue = this.SOC_C10.Value;
            this.DOD.Value = 1 - SOCNeu;
            return -PZelle;
        }

        /// <summary>
        /// Aufsummieren der Zyklenbelastung am Ende einer Entladung und ggf. Batterietausch
        /// </summary>
        private void ZyklenbelastungAbsolut()
        {
            // Deeper discharges weigh more. With DOD 0 the factor is 1 and the balance counts as
            // is.
            double AbsoluterUmsatz = Tiefentladefaktor(this.BauartInfo.Bauart, this.DOD.Value, this.DoDDivZyklenDOD) * this.CEntladeBilanz.Value;
            this.Zyklenbelastung.Value += RelativeZyklenbelastung(this.BauartInfo.Bauart, AbsoluterUmsatz, this.DoDDivZyklenDOD, this.CBatRated.Value);
            // SOH refers only to the load since the last replacement.
            this.SOH.Value = 1 - (this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value);

            // Example: load 1.1 since 0 gives SOH −0.1. The new battery starts at 0.9 and
            // ZyklenbelastungBeimTausch becomes 1.0, so 1 − (1.1 − 1.0) is again 0.9.
            if (this.SOH.Value < 0)
            {
                double Ueberschuss = this.SOH.Value;
                this.SOH.Value = 1 + Ueberschuss;
                this.BatterieTausch.Value++;
                this.ZyklenbelastungBeimTausch.Value = this.Zyklenbelastung.Value + Ueberschuss;
            }
        }

        /// <summary>
        /// Car mode measures against rated capacity without aging. Otherwise capacity is reduced by
        /// Kapazitaetsfaktor. Example: 20 Ah removed of 100 Ah at load 0.5 gives 1 − 20 / 90 ≈
        /// 0.78.
        /// </summary>
        private double SOC_C10_FromCEntnommen()
        {
            if (IsElektroAuto.Value)
            {
                return 1 - this.CEntnommen.Value / this.CBatRated.Value;
            }
            return 1 - this.CEntnommen.Value / (this.CBatRated.Value * Kapazitaetsfaktor(this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value));
        }

        /// <summary>
        /// SOC relative to the capacity available at the given current and at the current aging
        /// state.
        /// </summary>
        private double SOCFromEnergy(double IGegeben, double pCEntnommen)
        {
            double CVerfuegbar = this.luPrueff10.GetLinearY(PeukertEntladezeit(this.luPrueff10KurzUndZyklenbelastung, this.luPrueff, IGegeben)) * Kapazitaetsfaktor(this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value);
            return 1 - pCEntnommen / CVerfuegbar;
        }

        /// <summary>
        /// Selbstentladung
        /// </summary>
        /// <returns>Selbstentladung in Ah?</returns>
        /// <remarks>Source: https://www.batteryuniversity.com/learn/archive/self_discharge_characteristics. Also: Die Batterie verliert zu Anfang sehr schnell Kapazität, in 30 Tagen ca. 33 % </remarks>
        private double Selbstentladung_in_Ah()
        {
            // SOC is clamped to [0, 1], so the loss is never negative and never based on more than
            // rated capacity.
            double SelfDischargerCy = this.CBatRated.Value * Math.Max(Math.Min(SOC_C10.Value, 1), 0);

            // Selbstentladung is a fraction lost per 30 days, applied pro rata per step. Example:
            // 0.03 × 100 Ah × 3600 s / 2 592 000 s ≈ 0.0042 Ah.
            double DeltaAh = (Selbstentladung.Value * SelfDischargerCy * info.StepSize) / (30d * Constants.HoursPerDay * Constants.SecondsPerHour);
            this.CEntnommen.Value += DeltaAh;

            return DeltaAh;
        }

        /// <summary>
        /// Builds a five-point discharge voltage curve over removed charge. The x points are
        /// fractions of the rate- and aging-dependent capacity. The first two voltages are
        /// open-circuit voltage at full charge minus the I·Ri drop, and the last three come from
        /// polynomials of the reference-time capacity. The curve is evaluated at the charge removed
        /// before and after the step.
        /// </summary>
        private static double[] FindIGefundenUI(double pCEntnommen, double pDt, double CBatRatedIn, double pIGegeben, double pluPrueff10, double pluPrueff, LinearInterpolation pCbatOverCbatNorm, double pRi, double pCyclicLoad, Bauart pBauart)
        {
            double IKorrektur = RelativerStrom(pIGegeben, CBatRatedIn);
            // The value is a discharge time from PeukertEntladezeit, used as the x value on the
            // capacity curve.
            double SOCmin_Cycle = PeukertEntladezeit(pluPrueff10, pluPrueff, pIGegeben);
            double factorCycle = pCbatOverCbatNorm.GetLinearY(SOCmin_Cycle);
            factorCycle *= Kapazitaetsfaktor(pCyclicLoad);

            double[] SOCX = new double[] { 0 * factorCycle, 0.05 * factorCycle, 0.5 * factorCycle, 0.8 * factorCycle, 1 * factorCycle };
            double KapBatSoc10ELR = Spannungsabfall(pIGegeben, pRi);
            double U100Sz = Ruhespannung(pBauart, 1);
            double USOCMin = SpannungAbzueglichKorrektur(U100Sz, KapBatSoc10ELR);
            double USOCMax = SpannungAbzueglichKorrekturUndAbschlag(U100Sz, KapBatSoc10ELR, Initial_SOC_Min);

            double[] UBatSup = new double[5]; // SOC 0 %....100%
            UBatSup[0] = USOCMin;
            UBatSup[1] = USOCMax;
            UBatSup[2] = UEntladung50(pCbatOverCbatNorm.GetLinearY(pluPrueff), IKorrektur);
            UBatSup[3] = UEntladung80(pCbatOverCbatNorm.GetLinearY(pluPrueff), IKorrektur);
            UBatSup[4] = UEntladung100(pCbatOverCbatNorm.GetLinearY(pluPrueff), IKorrektur);

            LinearInterpolation iUReal = new LinearInterpolation(SOCX, UBatSup);

            return new double[] { iUReal.GetLinearY(pCEntnommen), iUReal.GetLinearY(pCEntnommen + pDt) };
        }

        private static double RelativerStrom(double pIGegeben, double CBatRatedIn)
        {
            return pIGegeben / CBatRatedIn;
        }

        /// <summary>
        /// Computes (i / c)^l10 × j. Example: i = 5, j = 10 h, c = 10 A gives 0.5^1.25 × 10 ≈ 4.2
        /// h.
        /// </summary>
        private static double PeukertEntladezeit(double i, double j, double c)
        {
            return Math.Pow(i, l10) * j / Math.Pow(c, l10);
        }

        /// <summary>
        /// Linear in SOC given in percent. Example: Geschlossen at SOC 1 gives 1.95 + 0.15 = 2.10
        /// V. Every type other than the first two uses the third pair.
        /// </summary>
        private static double Ruhespannung(Bauart pBauart, double pSOC)
        {
            double p0, p1;
            if (pBauart == Bauart.Geschlossen)
            {
                p0 = 1.95;
                p1 = 0.0015;
            }
            else if (pBauart == Bauart.VerschlossenGel)
            {
                p0 = 1.93;
                p1 = 0.0022;
            }
            else
            {
                p0 = 1.94;
                p1 = 0.0018;
            }
            return p0 + p1 * pSOC * 100;
        }

        /// <summary>
        /// Callers pass current and Ri here, so the result is the I·Ri voltage drop.
        /// </summary>
        private static double Spannungsabfall(double pDistMax, double pKapBatIn)
        {
            return pDistMax * pKapBatIn;
        }

        private static double SpannungAbzueglichKorrektur(double pUEndOhneKorr, double pUKorrektur)
        {
            return pUEndOhneKorr - pUKorrektur;
        }

        /// <summary>
        /// Additionally subtracts Initial_SOC_Min, which separates the second support voltage from
        /// the first.
        /// </summary>
        private static double SpannungAbzueglichKorrekturUndAbschlag(double pUEndOhneKorr, double pUKorrektur, double pUMinAusgabe)
        {
            return pUEndOhneKorr - pUKorrektur - pUMinAusgabe;
        }

        /// <summary>
        /// Calculation of U in Relation to I for the PolynomGrade3 => see 13_BWPST Pb-Starterbatterie.pdf
        /// </summary>
        /// <param name="pCbatOverCbatNorm">current capacity equivalent to actual SOCmin</param>
        /// <param name="pIkorrektur"> über alle SOCMin gleichmäßig verteilt dazu addiert um Maximalstrom einzuhalten und die Formeln zu "entkoppeln"</param>
        private static double UEntladung50(double pCbatOverCbatNorm, double pIkorrektur)
        {
            return PolynomGrad3(pCbatOverCbatNorm, pIkorrektur, -0.00000000003, 0.0000002, -0.0005, 1.9596, 1.623, 2);
        }

        private static double UEntladung80(double pCbatOverCbatNorm, double pIkorrektur)
        {
            return PolynomGrad3(pCbatOverCbatNorm, pIkorrektur, -0.00000000002, 0.0000001, -0.0003, 1.8082, 1.567, 1.92);
        }

        private static double UEntladung100(double pCbatOverCbatNorm, double pIkorrektur)
        {
            return PolynomGrad3(pCbatOverCbatNorm, pIkorrektur, -0.00000000002, 0.0000001, -0.0003, 1.7354, 1.505, 1.82);
        }

        /// <summary>
        /// A cubic in the first argument below 1600 and the constant pb1 above it. The result is
        /// then scaled around p2 by pa1, so pa1 = 0 yields exactly p2.
        /// </summary>
        private static double PolynomGrad3(double pCbatOverCbatNorm, double pa1, double pa2, double pa3, double pa4, double pa5, double pb1, double p2)
        {
            return ((pCbatOverCbatNorm < 1600 ? (pa2 * pCbatOverCbatNorm * pCbatOverCbatNorm * pCbatOverCbatNorm + pa3 * pCbatOverCbatNorm * pCbatOverCbatNorm + pa4 * pCbatOverCbatNorm + pa5) : pb1) - p2) * pa1 + p2;
        }

        /// <summary>
        /// DOD 0 returns 1, which avoids dividing by zero. Otherwise the result is the norm DoD ×
        /// its cycles over DOD × its cycles. Example: 0.4 × 1000 / (0.8 × 300) ≈ 1.67.
        /// </summary>
        private static double Tiefentladefaktor(Bauart pBauart, double pDOD, LinearInterpolation pDoDDivZyklenDOD)
        {
            if (pDOD == 0)
            {
                return 1;
            }
            else
            {
                double DoD = GetNormDoD(pBauart);
                double DoDDivZyklenDODvalue = pDoDDivZyklenDOD.GetLinearY(DoD);
                return DoD * DoDDivZyklenDODvalue / pDOD / pDoDDivZyklenDOD.GetLinearY(pDOD);
            }
        }

        /// <summary>
        /// Divides by the lifetime throughput at the norm DoD. Example: 0.4 × 1000 × 100 Ah = 40000
        /// Ah, so 40 Ah adds 0.001.
        /// </summary>
        private static double RelativeZyklenbelastung(Bauart pBauart, double pAbsoluterUmsatz, LinearInterpolation pDoDDivZyklenDOD, double pCBatNorm)
        {
            double DoD = GetNormDoD(pBauart);
            double DoDDivZyklenDODValue = pDoDDivZyklenDOD.GetLinearY(DoD);
            return pAbsoluterUmsatz / (DoDDivZyklenDODValue * DoD * pCBatNorm);
        }

        /// <summary>
        /// Geschlossen uses 0.6. Every other type uses 0.4.
        /// </summary>
        private static double GetNormDoD(Bauart pBauart)
        {
            return pBauart == Bauart.VerschlossenGel ? 0.4 : pBauart == Bauart.Geschlossen ? 0.6 : 0.4;
        }

        /// <summary>
        /// Load 0 gives full capacity and load 1 gives 80 %.
        /// </summary>
        private static double Kapazitaetsfaktor(double pAb0to1Per10Cy)
        {
            return 1 - 0.2 * pAb0to1Per10Cy;
        }

        /// <summary>
        /// Nimmt die Zyklendaten der Batterie und bildet daraus eine Lineare Interpolation des Zusammenhangs der DoD und
        /// der Batteriekapazitätsauslastung. Dies ermöglicht es den Verlust durch die eine Entladung diese Batterie zu belasten.
        /// Dabei wird angegeben, was die durchschnittlich maximale ausgelastete Batteriekapazität ist, wenn die angegebene DoD erreicht wird.
        /// </summary>
        private static LinearInterpolation DoDDivZyklenDODMittelwert(double[] pDODin, double[] pAnzahlZyklen, Bauart pBauart)
        {
            // Copies the inputs so the inserts below leave the parameter arrays unchanged.
            List<double> pDODList = pDODin.ToList();
            List<double> pZyklendodList = pAnzahlZyklen.ToList();
            // Interpolation on the raw points, used only to look up the norm value.
            LinearInterpolation pDoDDivZyklenDOD = new LinearInterpolation(pDODList.ToArray(), pZyklendodList.ToArray());
            double Min = double.PositiveInfinity;
            double Max = double.NegativeInfinity;
            foreach (double i in pDODin)
            {
                Min = Math.Min(Min, i);
                Max = Math.Max(Max, i);
            }

            // Anpassung DOD Interplotation wg. längster Lebensdauer bei 10.5 % und geringem tiefentladen im Vgl. zum Wert bei 8 % mit 100 Zyklen (13-BWPST Pb-Starterbatterie hier Abbildugn 21)
            if (Min > 0)
            {
                // Adds a point at DOD 0.01 that keeps DoD × cycles equal to the norm point.
                // Example: 0.4 × 1000 / 0.01 = 40000.
                pDODList.Insert(0, 0.01);
                double DoD = GetNormDoD(pBauart);
                double iEntladeSchlussspannung = pDoDDivZyklenDOD.GetLinearY(DoD);
                pZyklendodList.Insert(0, DoD * iEntladeSchlussspannung / pDODList[0]); //Normwert * Normwert / x = y  (als Umstelltung von DoDDivZyklenDODvalue = DoD * DoDDivZyklenDODvalue / DOD / pDoDDivZyklenDOD.GetLinearY(DOD); 
            }

            // Zusätzliche Punkte nach rechts extrapolieren zum Abschluss der Interpolation falls Eingangsreihen unsinnig
            if (Max < 1)
            {
                // Slope of the last two points, used to extend linearly to DOD 1. Example: (0.6,
                // 500) and (0.8, 300) give −1000, so 300 + 0.2 × (−1000) = 100 at DOD 1.
                double Steigung = (pZyklendodList.Last() - pZyklendodList[pZyklendodList.Count - 2]) / (pDODList.Last() - pDODList[pDODList.Count - 2]);
                pDODList.Insert(pDODList.Count(), 1);
                pZyklendodList.Insert(pZyklendodList.Count(), pZyklendodList.Last() + (1 - pDODList[pDODList.Count - 2]) * Steigung);
            }

            return new LinearInterpolation(pDODList.ToArray(), pZyklendodList.ToArray());
        }

        /// <summary>
        /// Open-circuit voltage plus offset plus a term rising with the square of SOC and with
        /// relative current. Example: 2.0 + 0.075 + 0.25 × 0.365 ≈ 2.17 V.
        /// </summary>
        private static double Ladespannung(double pUContrGU, double pSOC, double pUKorrektur)
        {
            return pUContrGU + Initial_SOC_Min + pSOC * pSOC * (0.35 + 0.15 * pUKorrektur);
        }

        /// <summary>
        /// A step can only run once the power request for it has arrived.
        /// </summary>
        private bool IsInPortValid()
        {
            return this.PBatIn.NewValueAvailable;
        }
    }
}
