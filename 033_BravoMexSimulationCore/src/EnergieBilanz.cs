/*
 * Builds an energy balance for one simulation step by driving three kinds of balance-zone
 * subcomponents in a fixed order and rolling their results up into its own logged totals.
 * Initialise sorts the subcomponents into meteo, PV-field and WR lists and links each WR zone to
 * its PV fields by ID prefix. Each step waits until every zone reports its ports available, resets
 * the per-step accumulators, balances the meteo zones, hands area-weighted radiation to the PV
 * fields, and passes each WR zone's count into its fields. It then sizes the meteo zones once,
 * balances the PV fields, feeds their produced energy into the WR zones, and balances those. Meteo
 * totals are area-weighted averages; PV and WR totals are plain sums over zones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Acts as the parent of the balance zones: it reads their outputs, writes some of their
    /// inputs, and calls their Bilanzieren methods in dependency order.
    /// </summary>
    public class EnergieBilanz : Component
    {
        /// <summary>
        /// Filled in Initialise from SubComponents by exact runtime type. The order of
        /// _allBilanzzonePVFeld matters, because WR zones store positions in this list rather than
        /// references.
        /// </summary>
        private List<BilanzzoneMeteo> _allBilanzzoneMeteo;
        private List<BilanzzonePVFeld> _allBilanzzonePVFeld;
        private List<BilanzzoneWR> _allBilanzzoneWR;


        /// <summary>
        /// Eight elapsed-tick accumulators, one per step phase: 0 port check, 1 reset, 2 meteo
        /// balance, 3 radiation distribution, 4 WR count copy, 5 sizing plus PV balance, 6 WR
        /// input, 7 WR balance plus summary.
        /// </summary>
        private long[] _timeMeasure;
        /// <summary>
        /// Sum over all PV fields of area times AnzahlWR. A negative value marks it as not yet
        /// computed, which makes the sizing block in SimulateTimeStep run.
        /// </summary>
        private double _arraySumAreaTotal;

        /// <summary>
        /// Meteo totals are logged under Contexts.Radiation and are area-weighted by each meteo
        /// zone's AreaRatio. All totals in this class use LogValueType.Sum.
        /// </summary>
        public StateVariable<double> MeteoStrahlungIn;
        public StateVariable<double> MeteoSpektrumsAbweichung;
        public StateVariable<double> MeteoBodenreflexion;
        public StateVariable<double> MeteoAufstaenderung;
        public StateVariable<double> MeteoVerschattung;
        public StateVariable<double> MeteoReflexion;
        public StateVariable<double> MeteoBacksideIrradiance;
        public StateVariable<double> MeteoStrahlungOut;
        /// <summary>
        /// PV totals are logged under Contexts.Energy and are the unweighted sum of the same-named
        /// values over all PV fields.
        /// </summary>
        public StateVariable<double> PVGlobalstrahlung;
        public StateVariable<double> PVBifaciality;
        public StateVariable<double> PVVerschmutzung;
        public StateVariable<double> PVSTCKonversion;
        public StateVariable<double> PVNennEnergie;
        public StateVariable<double> PVModulverschattungsVerlust;
        public StateVariable<double> PVTeillastVerlust;
        public StateVariable<double> PVTemperaturVerlust;
        public StateVariable<double> PVDiodenVerlust;
        public StateVariable<double> PVMismatchUserVerlust;
        public StateVariable<double> PVMismatchVerschaltungVerlust;
        public StateVariable<double> PVPowerOptimizerVerlust;
        public StateVariable<double> PVStringVerkabelungVerlust;
        public StateVariable<double> PVVerlustDCVerkabelung;
        public StateVariable<double> PVMoeglicheEnergie;
        public StateVariable<double> PVDcKopplungPvInBatterie;
        public StateVariable<double> PVDcKopplungBatterieZuLast;
        public StateVariable<double> PVAbregelungUnterschreitungPDCStart;
        public StateVariable<double> PVAbregelungTrackingbereichVerlust;
        public StateVariable<double> PVAbregelungDCStromVerlust;
        public StateVariable<double> PVAbregelungDCLeistungVerlust;
        public StateVariable<double> PVAbregelungACLeistungVerlust;
        public StateVariable<double> PVVerlustMPPAnpassung;
        public StateVariable<double> PVErzeugteEnergie;
        /// <summary>
        /// WR totals are logged under Contexts.Energy and are the unweighted sum of the same-named
        /// values over all WR zones.
        /// </summary>
        public StateVariable<double> WREingangsEnergie;
        public StateVariable<double> WRDcKopplungZwischenkreisPvInBatt;
        public StateVariable<double> WRDcKopplungZwischenkreisBattZuLast;
        public StateVariable<double> WRVerlustAbweichungUVonUnenn;
        public StateVariable<double> WRVerlustDCACWandlung;
        public StateVariable<double> WRVerlustEigenverbrauch;
        public StateVariable<double> WRVerlustACVerkabelung;
        public StateVariable<double> WRAcEnergie;
        public StateVariable<double> WREingespeisteEnergie;
        public StateVariable<double> WRBezogeneEnergie;


        /// <summary>
        /// Creates empty zone lists so that the step loops have something to iterate before
        /// Initialise runs. It also registers every total as a StateVariable owned by this
        /// component.
        /// </summary>
        public EnergieBilanz(string name, SimulationInfo info)
            : base(name, info)
        {
            {
                _allBilanzzoneMeteo = new List<BilanzzoneMeteo>();
                _allBilanzzonePVFeld = new List<BilanzzonePVFeld>();
                _allBilanzzoneWR = new List<BilanzzoneWR>();

                // Starts at -1 so that the first successful step computes the area total and the
                // meteo AreaRatio values.
                _arraySumAreaTotal = -1;
                // All eight slots start at zero and only ever grow by the tick differences
                // measured in SimulateTimeStep.
                _timeMeasure = new long[8];
                for (int i = 0; i < _timeMeasure.Length; i++) { _timeMeasure[i] = 0; }
            }

            //Meteo
            MeteoStrahlungIn = new StateVariable<double>(this, "MeteoStrahlungIn", info, Contexts.Radiation, LogValueType.Sum);
            MeteoSpektrumsAbweichung = new StateVariable<double>(this, "MeteoSpektrumsAbweichung", info, Contexts.Radiation, LogValueType.Sum);
            MeteoBodenreflexion = new StateVariable<double>(this, "MeteoBodenreflexion", info, Contexts.Radiation, LogValueType.Sum);
            MeteoAufstaenderung = new StateVariable<double>(this, "MeteoAufstaenderung", info, Contexts.Radiation, LogValueType.Sum);
            MeteoVerschattung = new StateVariable<double>(this, "MeteoVerschattung", info, Contexts.Radiation, LogValueType.Sum);
            MeteoReflexion = new StateVariable<double>(this, "MeteoReflexion", info, Contexts.Radiation, LogValueType.Sum);
            MeteoBacksideIrradiance = new StateVariable<double>(this, "MeteoBacksideIrradiance", info, Contexts.Radiation, LogValueType.Sum);
            MeteoStrahlungOut = new StateVariable<double>(this, "MeteoStrahlungOut", info, Contexts.Radiation, LogValueType.Sum);

            //PV
            PVGlobalstrahlung = new StateVariable<double>(this, "PVGlobalstrahlung", info, Contexts.Energy, LogValueType.Sum);
            PVBifaciality = new StateVariable<double>(this, "PVBifaciality", info, Contexts.Energy, LogValueType.Sum);
            PVVerschmutzung = new StateVariable<double>(this, "PVVerschmutzung", info, Contexts.Energy, LogValueType.Sum);
            PVSTCKonversion = new StateVariable<double>(this, "PVSTCKonversion", info, Contexts.Energy, LogValueType.Sum);
            PVNennEnergie = new StateVariable<double>(this, "PVNennEnergie", info, Contexts.Energy, LogValueType.Sum);
            PVModulverschattungsVerlust = new StateVariable<double>(this, "PVModulverschattungsVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVTeillastVerlust = new StateVariable<double>(this, "PVTeillastVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVTemperaturVerlust = new StateVariable<double>(this, "PVTemperaturVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVDiodenVerlust = new StateVariable<double>(this, "PVDiodenVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVMismatchUserVerlust = new StateVariable<double>(this, "PVMismatchUserVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVMismatchVerschaltungVerlust = new StateVariable<double>(this, "PVMismatchVerschaltungVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVPowerOptimizerVerlust = new StateVariable<double>(this, "PVPowerOptimizerVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVStringVerkabelungVerlust = new StateVariable<double>(this, "PVStringVerkabelungVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVVerlustDCVerkabelung = new StateVariable<double>(this, "PVVerlustDCVerkabelung", info, Contexts.Energy, LogValueType.Sum);
            PVMoeglicheEnergie = new StateVariable<double>(this, "PVMoeglicheEnergie", info, Contexts.Energy, LogValueType.Sum);
            // The logged name is the string argument, "PVDcKopplungPVinBatt", which differs in
            // case from the field name. Anything reading the log must use the string.
            PVDcKopplungPvInBatterie = new StateVariable<double>(this, "PVDcKopplungPVinBatt", info, Contexts.Energy, LogValueType.Sum);
            PVDcKopplungBatterieZuLast = new StateVariable<double>(this, "PVDcKopplungBattZuLast", info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungUnterschreitungPDCStart = new StateVariable<double>(this, "PVAbregelungUnterschreitungPDCStart", info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungTrackingbereichVerlust = new StateVariable<double>(this, "PVAbregelungTrackingbereichVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungDCStromVerlust = new StateVariable<double>(this, "PVAbregelungDCStromVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungDCLeistungVerlust = new StateVariable<double>(this, "PVAbregelungDCLeistungVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungACLeistungVerlust = new StateVariable<double>(this, "PVAbregelungACLeistungVerlust", info, Contexts.Energy, LogValueType.Sum);
            PVVerlustMPPAnpassung = new StateVariable<double>(this, "PVVerlustMPPAnpassung", info, Contexts.Energy, LogValueType.Sum);
            PVErzeugteEnergie = new StateVariable<double>(this, "PVErzeugteEnergie", info, Contexts.Energy, LogValueType.Sum);

            //WR
            WREingangsEnergie = new StateVariable<double>(this, "WREingangsEnergie", info, Contexts.Energy, LogValueType.Sum);
            // Logged as "WRDcKopplungZwischenkreisPVinBatt", with the string spelling rather than
            // the field name.
            WRDcKopplungZwischenkreisPvInBatt = new StateVariable<double>(this, "WRDcKopplungZwischenkreisPVinBatt", info, Contexts.Energy, LogValueType.Sum);
            WRDcKopplungZwischenkreisBattZuLast = new StateVariable<double>(this, "WRDcKopplungZwischenkreisBattZuLast", info, Contexts.Energy, LogValueType.Sum);
            // Logged as "WRVerlustAbweichungUvonUnenn", with a lower-case "v" in "von".
            WRVerlustAbweichungUVonUnenn = new StateVariable<double>(this, "WRVerlustAbweichungUvonUnenn", info, Contexts.Energy, LogValueType.Sum);
            WRVerlustDCACWandlung = new StateVariable<double>(this, "WRVerlustDCACWandlung", info, Contexts.Energy, LogValueType.Sum);
            WRVerlustEigenverbrauch = new StateVariable<double>(this, "WRVerlustEigenverbrauch", info, Contexts.Energy, LogValueType.Sum);
            WRVerlustACVerkabelung = new StateVariable<double>(this, "WRVerlustACVerkabelung", info, Contexts.Energy, LogValueType.Sum);
            WRAcEnergie = new StateVariable<double>(this, "WRAcEnergie", info, Contexts.Energy, LogValueType.Sum);
            WREingespeisteEnergie = new StateVariable<double>(this, "WREingespeisteEnergie", info, Contexts.Energy, LogValueType.Sum);
            // Logged as "WRBezogenEnergie", without the "e" that appears in the field name.
            WRBezogeneEnergie = new StateVariable<double>(this, "WRBezogenEnergie", info, Contexts.Energy, LogValueType.Sum);
        }


        /// <summary>
        /// Returns false at the first zone of any kind whose own AllPortsAvailable is false,
        /// checking meteo, then PV, then WR zones. If all three lists are empty, it returns true.
        /// </summary>
        private bool AllPortsAvailable()
        {
            foreach (var meteoZone in _allBilanzzoneMeteo)
            {
                if (!meteoZone.AllPortsAvailable()) return false;
            }
            foreach (var pVZone in _allBilanzzonePVFeld)
            {
                if (!pVZone.AllPortsAvailable()) return false;
            }
            foreach (var wR in _allBilanzzoneWR)
            {
                if (!wR.AllPortsAvailable()) return false;
            }

            return true;
        }

        /// <summary>
        /// Runs one balance step and returns Waiting until every zone has its ports, otherwise
        /// Success. The phases are ordered by data flow: meteo output feeds PV GesamtStrahlung, WR
        /// AnzahlWR feeds sizing and PV, and PV PVErzeugteEnergie feeds WR GesamtPVEnergie. Moving
        /// a phase earlier would let a zone read an input that is zeroed or left over from the
        /// previous step. The step-size refs are not touched.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            var simStatus = SimulationStatus.Waiting;

            // TickCount is in milliseconds, so each phase adds a whole-millisecond difference to
            // its slot.
            var timer = System.Environment.TickCount;
            // An early return leaves every total and zone accumulator unchanged from the last
            // successful step; only slot 0 grows.
            if (!AllPortsAvailable())
            {
                _timeMeasure[0] += System.Environment.TickCount - timer;
                return simStatus;
            }

            //---RESET
            timer = System.Environment.TickCount;
            // These three fields are built up with += later in the step, so they must be zeroed
            // here. Without this, each step would add to the previous step's values.
            foreach (var bilanzzonePVFeld in _allBilanzzonePVFeld)
            {
                bilanzzonePVFeld.GesamtStrahlung = 0;
                bilanzzonePVFeld.MeteoAnFeldCounter = 0;
            }
            foreach (var bilanzzoneWR in _allBilanzzoneWR)
            {
                bilanzzoneWR.GesamtPVEnergie = 0;
            }
            _timeMeasure[1] += System.Environment.TickCount - timer;

            timer = System.Environment.TickCount;
            //-- METEO berechnen
            foreach (var bilanzzoneMeteo in _allBilanzzoneMeteo)
            {
                // Meteo zones are balanced first because their MeteoStrahlungOut is read in the
                // next phase.
                bilanzzoneMeteo.Bilanzieren();
            }
            _timeMeasure[2] += System.Environment.TickCount - timer;

            //---METEO and PVinputs
            timer = System.Environment.TickCount;
            // For every meteo ID listed on a PV field, the field receives that meteo zone's output
            // radiation scaled by its area share. A meteo ID that appears twice in a field's
            // MeteoID array is added twice.
            foreach (var bilanzzoneMeteo in _allBilanzzoneMeteo)
            {
                foreach (var bilanzzonePvFeld in _allBilanzzonePVFeld)
                {
                    for (int i = 0; i < bilanzzonePvFeld.MeteoID.Value.Length; i++)
                    {
                       if (bilanzzonePvFeld.MeteoID.Value[i].Equals(bilanzzoneMeteo.ID.Value))
                       {
                           // The share is the field's area for this meteo ID divided by the sum of
                           // all its TotalArea values. Example: areas {A: 30, B: 10} give A a
                           // share of 0.75. With outputs of 100 for A and 200 for B,
                           // GesamtStrahlung becomes 75 + 50 = 125. If the areas sum to zero, the
                           // double division yields NaN.
                           var size = bilanzzonePvFeld.TotalArea.NewValue[bilanzzonePvFeld.MeteoID.Value[i]] / bilanzzonePvFeld.TotalArea.NewValue.Values.Sum();
                           bilanzzonePvFeld.GesamtStrahlung += bilanzzoneMeteo.MeteoStrahlungOut.Value * size;
                       }
                    }
                }
            }
            _timeMeasure[3] += System.Environment.TickCount - timer;

            //---RatedOut to pvWR anzahl
            timer = System.Environment.TickCount;
            // Each WR zone writes its AnzahlWR into every PV field it owns. If a field index
            // appears under more than one WR zone, the last WR zone in the list wins. This must
            // come before sizing, which multiplies by AnzahlWR.
            foreach (var bilanzzoneWR in _allBilanzzoneWR)
            {
                for (int i = 0; i < bilanzzoneWR.IndicesOfBilanzZonePV.Count; i++)
                {
                    _allBilanzzonePVFeld[bilanzzoneWR.IndicesOfBilanzZonePV[i]].AnzahlWR = bilanzzoneWR.AnzahlWR.NewValue;
                }
            }
            _timeMeasure[4] += System.Environment.TickCount - timer;

            //---calcSize
            timer = System.Environment.TickCount;
            // Runs only while the total is negative, which is the case on the first step that
            // passes the port check. It sets the total to a non-negative sum, and no code here
            // sets it back, so later changes to TotalArea or AnzahlWR do not update the ratios.
            if (_arraySumAreaTotal < 0)
            {
                _arraySumAreaTotal = (double)0;
                foreach (var bilanzzonePvFeld in _allBilanzzonePVFeld)
                {
                    for (int i = 0; i < bilanzzonePvFeld.MeteoID.Value.Length; i++)
                    {
                        foreach (var bilanzzoneMeteo in _allBilanzzoneMeteo)
                        {
                            if (bilanzzonePvFeld.MeteoID.Value[i].Equals(bilanzzoneMeteo.ID.Value))
                            {
                                // Each matched area counts once per inverter. It is added both to
                                // the global total and to the meteo zone's Area, which is
                                // accumulated with += on top of whatever value Area already held.
                                _arraySumAreaTotal += bilanzzonePvFeld.TotalArea.NewValue[bilanzzonePvFeld.MeteoID.Value[i]] * bilanzzonePvFeld.AnzahlWR;

                                bilanzzoneMeteo.Area += bilanzzonePvFeld.TotalArea.NewValue[bilanzzonePvFeld.MeteoID.Value[i]] * bilanzzonePvFeld.AnzahlWR;
                                // Stops at the first meteo zone with a matching ID, so a duplicate
                                // meteo ID among zones only gets the area once.
                                break;
                            }
                        }
                    }
                }
                foreach (var bilanzzoneMeteo in _allBilanzzoneMeteo)
                {
                    // Example: field 1 has area 30 on meteo A with AnzahlWR 2, giving 60. Field 2
                    // has area 20 on meteo B with AnzahlWR 1, giving 20. The total is 80, so
                    // AreaRatio is 0.75 for A and 0.25 for B. A total of zero gives NaN or
                    // infinity ratios.
                    bilanzzoneMeteo.AreaRatio = bilanzzoneMeteo.Area / _arraySumAreaTotal;
                }
            }
            //---PV
            foreach (var bilanzzonePVFeld in _allBilanzzonePVFeld)
            {
                // PV fields are balanced only after GesamtStrahlung and AnzahlWR have been set for
                // this step.
                bilanzzonePVFeld.Bilanzieren();
            }
            _timeMeasure[5] += System.Environment.TickCount - timer;

            //---WR - Input from PV
            timer = System.Environment.TickCount;
            // Each WR zone sums PVErzeugteEnergie over the indices built in Initialise, so this
            // must follow the PV balance. It also requires Initialise to have set
            // IndicesOfBilanzZonePV on every WR zone.
            foreach (var bilanzzoneWR in _allBilanzzoneWR)
            {
                for (int i = 0; i < bilanzzoneWR.IndicesOfBilanzZonePV.Count; i++)
                {
                    bilanzzoneWR.GesamtPVEnergie += _allBilanzzonePVFeld[bilanzzoneWR.IndicesOfBilanzZonePV[i]].PVErzeugteEnergie.Value;
                }
            }
            _timeMeasure[6] += System.Environment.TickCount - timer;

            //---WR berechnen
            timer = System.Environment.TickCount;
            foreach (var bilanzzoneWR in _allBilanzzoneWR)
            {
                // WR zones are balanced only after their GesamtPVEnergie has been filled for this
                // step.
                bilanzzoneWR.Bilanzieren();
            }

            //---Summary
            var sumMeteoStrahlungIn = (double)0;
            var sumMeteoSpektrumsAbweichung = (double)0;
            var sumMeteoBodenreflexion = (double)0;
            var sumMeteoAufstaenderung = (double)0;
            var sumMeteoVerschattung = (double)0;
            var sumMeteoReflexion = (double)0;
            var sumMeteoBackSideIrradiance = (double)0;
            var sumMeteoStrahlungOut = (double)0;
            // Gives an area-weighted average rather than a sum. Example: zone values 100 and 200
            // with ratios 0.75 and 0.25 give 125.
            foreach (var bilanzzoneMeteo in _allBilanzzoneMeteo)
            {
                sumMeteoStrahlungIn += bilanzzoneMeteo.MeteoStrahlungIn.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoSpektrumsAbweichung += bilanzzoneMeteo.MeteoSpektrumsAbweichung.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoBodenreflexion += bilanzzoneMeteo.MeteoBodenreflexion.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoAufstaenderung += bilanzzoneMeteo.MeteoAufstaenderung.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoVerschattung += bilanzzoneMeteo.MeteoVerschattung.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoReflexion += bilanzzoneMeteo.MeteoReflexion.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoBackSideIrradiance += bilanzzoneMeteo.MeteoBacksideIrradiance.Value * bilanzzoneMeteo.AreaRatio;
                sumMeteoStrahlungOut += bilanzzoneMeteo.MeteoStrahlungOut.Value * bilanzzoneMeteo.AreaRatio;
            }
            MeteoStrahlungIn.Value = sumMeteoStrahlungIn;
            MeteoSpektrumsAbweichung.Value = sumMeteoSpektrumsAbweichung;
            MeteoBodenreflexion.Value = sumMeteoBodenreflexion;
            MeteoAufstaenderung.Value = sumMeteoAufstaenderung;
            MeteoVerschattung.Value = sumMeteoVerschattung;
            MeteoReflexion.Value = sumMeteoReflexion;
            MeteoBacksideIrradiance.Value = sumMeteoBackSideIrradiance;
            MeteoStrahlungOut.Value = sumMeteoStrahlungOut;

            var sumPVGlobalstrahlung = (double)0;
            var sumPVBifaciality = (double)0;
            var sumPVVerschmutzung = (double)0;
            var sumPVSTCKonversion = (double)0;
            var sumPVNennEnergie = (double)0;
            var sumPVModulverschattungsVerlust = (double)0;
            var sumPVTeillastVerlust = (double)0;
            var sumPVTemperaturVerlust = (double)0;
            var sumPVDiodenVerlust = (double)0;
            var sumPVMismatchUserVerlust = (double)0;
            var sumPVMismatchVerschaltungVerlust = (double)0;
            var sumPVPowerOptimizerVerlust = (double)0;
            var sumPVStringVerkabelungVerlust = (double)0;
            var sumPVVerlustDCVerkabelung = (double)0;
            var sumPVMoeglicheEnergie = (double)0;
            var sumPVDcKopplungPvInBatterie = (double)0;
            var sumPVDcKopplungBatterieZuLast = (double)0;
            var sumPVAbregelungUnterschreitungPDCStart = (double)0;
            var sumPVAbregelungTrackingbereichVerlust = (double)0;
            var sumPVAbregelungDCStromVerlust = (double)0;
            var sumPVAbregelungDCLeistungVerlust = (double)0;
            var sumPVAbregelungACLeistungVerlust = (double)0;
            var sumPVVerlustMPPAnpassung = (double)0;
            var sumPVErzeugteEnergie = (double)0;
            // Unlike the meteo values, PV values are added without weighting, because each field's
            // own output already reflects its size.
            foreach (var bilanzzonePVFeld in _allBilanzzonePVFeld)
            {
                sumPVGlobalstrahlung += bilanzzonePVFeld.PVGlobalstrahlung.Value;
                sumPVBifaciality += bilanzzonePVFeld.PVBifaciality.Value;
                sumPVVerschmutzung += bilanzzonePVFeld.PVVerschmutzung.Value;
                sumPVSTCKonversion += bilanzzonePVFeld.PVSTCKonversion.Value;
                sumPVNennEnergie += bilanzzonePVFeld.PVNennEnergie.Value;
                sumPVModulverschattungsVerlust += bilanzzonePVFeld.PVModulverschattungsVerlust.Value;
                sumPVTeillastVerlust += bilanzzonePVFeld.PVTeillastVerlust.Value;
                sumPVTemperaturVerlust += bilanzzonePVFeld.PVTemperaturVerlust.Value;
                sumPVDiodenVerlust += bilanzzonePVFeld.PVDiodenVerlust.Value;
                sumPVMismatchUserVerlust += bilanzzonePVFeld.PVMismatchUserVerlust.Value;
                sumPVMismatchVerschaltungVerlust += bilanzzonePVFeld.PVMismatchVerschaltungVerlust.Value;
                sumPVPowerOptimizerVerlust += bilanzzonePVFeld.PVPowerOptimizerVerlust.Value;
                sumPVStringVerkabelungVerlust += bilanzzonePVFeld.PVStringVerkabelungVerlust.Value;
                sumPVVerlustDCVerkabelung += bilanzzonePVFeld.PVVerlustDCVerkabelung.Value;
                sumPVMoeglicheEnergie += bilanzzonePVFeld.PVMoeglicheEnergie.Value;
                sumPVDcKopplungPvInBatterie += bilanzzonePVFeld.PVDcKopplungPVinBatt.Value;
                sumPVDcKopplungBatterieZuLast += bilanzzonePVFeld.PVDcKopplungBattZuLast.Value;
                sumPVAbregelungUnterschreitungPDCStart += bilanzzonePVFeld.PVAbregelungUnterschreitungPDCStart.Value;
                sumPVAbregelungTrackingbereichVerlust += bilanzzonePVFeld.PVAbregelungTrackingbereichVerlust.Value;
                sumPVAbregelungDCStromVerlust += bilanzzonePVFeld.PVAbregelungDCStromVerlust.Value;
                sumPVAbregelungDCLeistungVerlust += bilanzzonePVFeld.PVAbregelungDCLeistungVerlust.Value;
                sumPVAbregelungACLeistungVerlust += bilanzzonePVFeld.PVAbregelungACLeistungVerlust.Value;
                sumPVVerlustMPPAnpassung += bilanzzonePVFeld.PVVerlustMPPAnpassung.Value;
                sumPVErzeugteEnergie += bilanzzonePVFeld.PVErzeugteEnergie.Value;
            }
            PVGlobalstrahlung.Value = sumPVGlobalstrahlung;
            PVBifaciality.Value = sumPVBifaciality;
            PVVerschmutzung.Value = sumPVVerschmutzung;
            PVSTCKonversion.Value = sumPVSTCKonversion;
            PVNennEnergie.Value = sumPVNennEnergie;
            PVModulverschattungsVerlust.Value = sumPVModulverschattungsVerlust;
            PVTeillastVerlust.Value = sumPVTeillastVerlust;
            PVTemperaturVerlust.Value = sumPVTemperaturVerlust;
            PVDiodenVerlust.Value = sumPVDiodenVerlust;
            PVMismatchUserVerlust.Value = sumPVMismatchUserVerlust;
            PVMismatchVerschaltungVerlust.Value = sumPVMismatchVerschaltungVerlust;
            PVPowerOptimizerVerlust.Value = sumPVPowerOptimizerVerlust;
            PVStringVerkabelungVerlust.Value = sumPVStringVerkabelungVerlust;
            PVVerlustDCVerkabelung.Value = sumPVVerlustDCVerkabelung;
            PVMoeglicheEnergie.Value = sumPVMoeglicheEnergie;
            PVDcKopplungPvInBatterie.Value = sumPVDcKopplungPvInBatterie;
            PVDcKopplungBatterieZuLast.Value = sumPVDcKopplungBatterieZuLast;
            PVAbregelungUnterschreitungPDCStart.Value = sumPVAbregelungUnterschreitungPDCStart;
            PVAbregelungTrackingbereichVerlust.Value = sumPVAbregelungTrackingbereichVerlust;
            PVAbregelungDCStromVerlust.Value = sumPVAbregelungDCStromVerlust;
            PVAbregelungDCLeistungVerlust.Value = sumPVAbregelungDCLeistungVerlust;
            PVAbregelungACLeistungVerlust.Value = sumPVAbregelungACLeistungVerlust;
            PVVerlustMPPAnpassung.Value = sumPVVerlustMPPAnpassung;
            PVErzeugteEnergie.Value = sumPVErzeugteEnergie;


            var sumWREingangsEnergie = (double)0;
            var sumWRDcKopplungZwischenkreisPvInBatt = (double)0;
            var sumWRDcKopplungZwischenkreisBattZuLast = (double)0;
            var sumWRVerlustAbweichungUVonUnenn = (double)0;
            var sumWRVerlustDCACWandlung = (double)0;
            var sumWRVerlustEigenverbrauch = (double)0;
            var sumWRVerlustACVerkabelung = (double)0;
            var sumWRAcEnergie = (double)0;
            var sumWREingespeisteEnergie = (double)0;
            var sumWRBezogeneEnergie = (double)0;
            // WR values are likewise plain sums over all WR zones.
            foreach (var bilanzzoneWR in _allBilanzzoneWR)
            {
                sumWREingangsEnergie += bilanzzoneWR.WREingangsEnergie.Value;
                sumWRDcKopplungZwischenkreisPvInBatt += bilanzzoneWR.WRDcKopplungZwischenkreisPVinBatt.Value;
                sumWRDcKopplungZwischenkreisBattZuLast += bilanzzoneWR.WRDcKopplungZwischenkreisBattZuLast.Value;
                sumWRVerlustAbweichungUVonUnenn += bilanzzoneWR.WRVerlustAbweichungUVonUnenn.Value;
                sumWRVerlustDCACWandlung += bilanzzoneWR.WRVerlustDCACWandlung.Value;
                sumWRVerlustEigenverbrauch += bilanzzoneWR.WRVerlustEigenverbrauch.Value;
                sumWRVerlustACVerkabelung += bilanzzoneWR.WRVerlustACVerkabelung.Value;
                sumWRAcEnergie += bilanzzoneWR.WRAcEnergie.Value;
                sumWREingespeisteEnergie += bilanzzoneWR.WREingespeisteEnergie.Value;
                sumWRBezogeneEnergie += bilanzzoneWR.WRBezogeneEnergie.Value;
            }
            WREingangsEnergie.Value = sumWREingangsEnergie;
            WRDcKopplungZwischenkreisPvInBatt.Value = sumWRDcKopplungZwischenkreisPvInBatt;
            WRDcKopplungZwischenkreisBattZuLast.Value = sumWRDcKopplungZwischenkreisBattZuLast;
            WRVerlustAbweichungUVonUnenn.Value = sumWRVerlustAbweichungUVonUnenn;
            WRVerlustDCACWandlung.Value = sumWRVerlustDCACWandlung;
            WRVerlustEigenverbrauch.Value = sumWRVerlustEigenverbrauch;
            WRVerlustACVerkabelung.Value = sumWRVerlustACVerkabelung;
            WRAcEnergie.Value = sumWRAcEnergie;
            WREingespeisteEnergie.Value = sumWREingespeisteEnergie;
            WRBezogeneEnergie.Value = sumWRBezogeneEnergie;
            // Slot 7 covers both the WR balance and the whole summary, since the timer was started
            // before the WR loop.
            _timeMeasure[7] += System.Environment.TickCount - timer;

            timer = System.Environment.TickCount;
            // Reached only after every phase has run, so Success means all totals were rewritten
            // in this step.
            simStatus = SimulationStatus.Success;

            return simStatus;
        }


        /// <summary>
        /// Must run before SimulateTimeStep so that the zone lists and each WR zone's
        /// IndicesOfBilanzZonePV exist. It rebuilds the lists from SubComponents after base
        /// initialisation, but leaves _arraySumAreaTotal as it is.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            {
                //SubComponents
                _allBilanzzoneMeteo = new List<BilanzzoneMeteo>();
                _allBilanzzonePVFeld = new List<BilanzzonePVFeld>();
                _allBilanzzoneWR = new List<BilanzzoneWR>();
                foreach (var subComponent in SubComponents)
                {
                    // Matches the exact runtime type only, so an instance of a type derived from
                    // one of these zone classes is not collected into any list.
                    if (subComponent.GetType() == typeof(BilanzzoneMeteo)) _allBilanzzoneMeteo.Add((BilanzzoneMeteo)subComponent);
                    if (subComponent.GetType() == typeof(BilanzzonePVFeld)) _allBilanzzonePVFeld.Add((BilanzzonePVFeld)subComponent);
                    if (subComponent.GetType() == typeof(BilanzzoneWR)) _allBilanzzoneWR.Add((BilanzzoneWR)subComponent);
                }
            }

            //------------IndicesOfBilanzZonePV
            foreach (var bilanzzoneWR in _allBilanzzoneWR)
            {
                // A PV field belongs to a WR zone when the part of the field ID before the second
                // "_" equals the WR ID. For example, field "0_1_2" goes to WR "0_1".
                bilanzzoneWR.IndicesOfBilanzZonePV = new List<int>();
                // Stores positions in _allBilanzzonePVFeld, which stay valid only while that list
                // is neither reordered nor rebuilt without rebuilding these indices as well.
                for (int i = 0; i < _allBilanzzonePVFeld.Count; i++)
                {
                    var bilanzzonePVFeld = _allBilanzzonePVFeld[i];
                    var lastIndexOfSubstring = IndexOf(bilanzzonePVFeld.ID.Value, "_");
                    // An ID with fewer than two underscores gives -1 and is never assigned to any
                    // WR zone. Because the match is on the whole prefix, field "10_2_7" goes to WR
                    // "10_2" and not to WR "10".
                    if (lastIndexOfSubstring >= 0 && bilanzzonePVFeld.ID.Value.Substring(0, lastIndexOfSubstring).Equals(bilanzzoneWR.ID.Value))
                    {
                        bilanzzoneWR.IndicesOfBilanzZonePV.Add(i);
                    }
                }
            }
        }


        /// <summary>
        /// Returns the position of the second occurrence of search in text, or -1 if there are
        /// fewer than two. Example: "10_2_7_4" finds the first "_" at 2 and the second at 4, so it
        /// returns 4. "5_3" returns -1.
        /// </summary>
        private int IndexOf(string text, string search)
        {
            int firstIndexSearch = text.IndexOf(search, System.StringComparison.InvariantCulture);
            if (firstIndexSearch == -1) return -1;

            // The search restarts one character after the first match. Matches that overlap the
            // first one are therefore skipped, which makes no difference for a one-character
            // search string like "_".
            return text.IndexOf(search, firstIndexSearch + 1, System.StringComparison.InvariantCulture);
        }
    }
}
