/*
 * Simulates a photovoltaic generator in two phases per time step. The first phase reads weather
 * and module inputs, runs each reference module with temperature, bifacial, pollution and shading
 * effects, and publishes each field's current-voltage curve. The second phase waits for each
 * field's tracker current, reads the operating voltage off that curve and splits the energy into
 * ideal, real and loss shares. Initialise must run first: it collects reference modules, fields
 * and power optimizers by exact type and places the modules into the strings of their fields.
 * IV-curve text buffered in the fields goes to disk once per simulated day and at the last step,
 * through writers created on first use and closed at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BravoMex.Simulation.Core
{
	public class PVGenerator : Component
    {
        #region Attribute

        // Listen für SubComponenten
        private List<PVFeld> lstPVFelder;
        /// <summary>
        /// Reference modules simulated once per step in phase 0; filled in Initialise only with the
        /// four listed reference types, matched by exact runtime type.
        /// </summary>
        private List<IRefModul> lstRefModules;
        /// <summary>
        /// Power optimizers, each given one empty module list per ModulStraenge entry in
        /// Initialise.
        /// </summary>
        private List<Leistungsoptimierer> lstLeistungsoptimierer;

        // Temperatur
        private double TUmgebung;
        /// <summary>
        /// Scratch value passed by ref to CalculateCellTemperature and stored back into each
        /// module's mTend, so it carries over from one step to the next per module.
        /// </summary>
        private double Tend;

        // Min Log
        private double pMinLog;
        /// <summary>
        /// Sum over fields of the ideal module MPP power in phase 1; reset with pMinLog and later
        /// written to EIdeal.
        /// </summary>
        private double pIdealMinLog;

        // Wind
        private double vWind;

        // Sonnenstand Dummy Ports
        private double hoehenWinkelSonne;
        /// <summary>
        /// Sun angles, read from their ports only when a Sandia reference module is present and
        /// then copied into each Sandia module.
        /// </summary>
        private double azimutSonne;

        // Flags
        private bool exists_G_OK;
        /// <summary>
        /// Set in phase 0: exists_G_OK once any reference module has positive irradiance after
        /// pollution, and exists_impp_OK once one of them also has positive Impp and Umpp.
        /// </summary>
        private bool exists_impp_OK;
        /// <summary>
        /// Computed once at the end of Initialise; when false, CalculateOpticalLosses returns false
        /// at once and the flag is also handed to CalculateKennlinie.
        /// </summary>
        private bool existsShadows;

        // Intervallstützstellen
        private int lengthIntervalls = 20;

        // Verschiedenes
        private List<System.IO.StreamWriter> LogOutputIV;
        /// <summary>
        /// Maps keys of the form name + "_Feld" and name + "_Strang" + number to positions in
        /// LogOutputIV; null until the first SaveAll with disk logging turned on.
        /// </summary>
        private Dictionary<string, int> LogOutputIVIndex;
        private double[] subValues = new double[4];

        #endregion Attribute

        #region Ports
        // neue Inputports
        public Port<double> InTumgebung;

        // neue Outputports
        public SumPort E;
        public AveragePort P;
        public SumPort EIdeal;
        public Port<double> VWind;
        public Port<double> hoehenWinkelSonneIn;
        public Port<double> azimutSonneIn;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Creates the input ports for ambient temperature, wind speed and the two sun angles, and
        /// the generator outputs E, P and EIdeal; the sub-component lists stay empty until
        /// Initialise.
        /// </summary>
        public PVGenerator(string name, SimulationInfo info) : base(name, info)
        {
            lstPVFelder = new List<PVFeld>();
            lstRefModules = new List<IRefModul>();
            lstLeistungsoptimierer = new List<Leistungsoptimierer>();

            InTumgebung = new Port<double>(this, nameof(InTumgebung), info, Contexts.Temperature, PortClassification.Input);
            VWind = new Port<double>(this, nameof(VWind), info, Contexts.Windspeed, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, nameof(hoehenWinkelSonneIn), Info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, nameof(azimutSonneIn), Info, Contexts.Angle, PortClassification.Input);

            E = new SumPort(this, nameof(E), info, Contexts.Energy, PortClassification.Output);
            P = new AveragePort(this, nameof(P), info, Contexts.Power, PortClassification.Output);
            EIdeal = new SumPort(this, nameof(EIdeal), info, Contexts.Power, PortClassification.Output);
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Phase 0 returns Step once the curves are published; phase 1 returns Success once the
        /// energies are published. Either phase returns Waiting, with no state changed, while a
        /// needed input has no new value.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus result = SimulationStatus.Waiting;

            // loop selects the phase: 0 before the curves are built, 1 while waiting for tracker
            // currents; phase 1 sets it back to 0.
            switch (loop)
            {
                case 0:
                    // The ambient temperature, plus the irradiance G and diffuse irradiance of
                    // every reference module, must all be present before anything is read.
                    if (!InTumgebung.NewValueAvailable) { return result; }
                    // Check Ports
                    if (lstRefModules.Any(refMod => !refMod.Modul.G.NewValueAvailable)) { return result; }
                    if (lstRefModules.Any(refMod => !refMod.Modul.einstrahlungDiffusIn.NewValueAvailable)) { return result; }
                    // Sandia modules need wind, sun position, module tilt, module azimuth and
                    // direct irradiance as well. Without a Sandia module vWind keeps its last
                    // value, 0 until first set, and that value is still passed on to
                    // CalculateCellTemperature.
                    if (lstRefModules.Any(r => r.GetType() == typeof(RefPVModulSandia)))
                    {
                        foreach (var r in lstRefModules)
                        {
                            if (r.Type == typeof(RefPVModulSandia).Name)
                            {
                                if (!VWind.NewValueAvailable) { return result; }
                                if (!hoehenWinkelSonneIn.NewValueAvailable) { return result; }
                                if (!azimutSonneIn.NewValueAvailable) { return result; }
                                if (lstRefModules.Any(refMod => !refMod.Modul.aufstellWinkelModulIn.NewValueAvailable)) { return result; }
                                if (lstRefModules.Any(refMod => !refMod.Modul.azimutModulIn.NewValueAvailable)) { return result; }
                                if (lstRefModules.Any(refMod => !refMod.Modul.einstrahlungDirektIn.NewValueAvailable)) { return result; }

                                vWind = VWind.NewValue;
                                hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
                                azimutSonne = azimutSonneIn.NewValue;
                            }
                        }
                    }

                    // Month index of the midpoint of the step, shifted down by one; with a step of
                    // 3600 s the date is taken 1800 s after SimulationTime, so a step that begins
                    // right before a month boundary still belongs to the month where most of it
                    // lies.
                    int month = info.MonthOfYear(info.SimulationTime + (int)(info.StepSize / 2d)) - 1;

                    // 1. Simulation Module
                    {
                        // Each reference module goes through the same order: inputs, bifacial
                        // addition, cell temperature, pollution, shading and simulation. The
                        // temperature is computed before pollution reduces the irradiance.
                        TUmgebung = InTumgebung.NewValue;

                        exists_G_OK = false;
                        exists_impp_OK = false;
                        foreach (IRefModul refMod in lstRefModules)
                        {

                            if (refMod.Type == typeof(RefPVModulSandia).Name)
                            {
                                refMod.Modul.einstrahlungDirekt = refMod.Modul.einstrahlungDirektIn.NewValue;
                                refMod.Modul.einstrahlungDiffus = refMod.Modul.einstrahlungDiffusIn.NewValue;
                                refMod.Modul.hoehenWinkelSonne = hoehenWinkelSonne;
                                refMod.Modul.azimutSonne = azimutSonne;
                                refMod.Modul.aufstellWinkelModul = refMod.Modul.aufstellWinkelModulIn.NewValue;
                                refMod.Modul.azimutModul = refMod.Modul.azimutModulIn.NewValue;
                            }

                            // With a rear-side irradiance, the rear share is added to both the
                            // diffuse and the total irradiance: diffuse 100, BifacialityFactor 0.7
                            // and backside 50 give 100 + 0.7 × 50 = 135.
                            double einstrahlungDiffus = refMod.Modul.IrradianceBackside.NewValueAvailable ?
                                refMod.Modul.einstrahlungDiffusIn.NewValue + refMod.Modul.BifacialityFactor.Value * refMod.Modul.IrradianceBackside.NewValue :
                                refMod.Modul.einstrahlungDiffusIn.NewValue;
                            refMod.Modul.einstrahlungDiffus = einstrahlungDiffus;
                            double einstrahlungDirekt = refMod.Modul.IrradianceBackside.NewValueAvailable ?
                                refMod.Modul.G.NewValue + refMod.Modul.BifacialityFactor.Value * refMod.Modul.IrradianceBackside.NewValue :
                                refMod.Modul.G.NewValue;
                            refMod.Modul.einstrahlung = einstrahlungDirekt;
                            Tend = refMod.Modul.mTend.Value;

                            // With CalculateTemperature off, the module temperature simply equals
                            // the ambient temperature and mTend is written back unchanged.
                            if (refMod.Modul.CalculateTemperature.Value)
                            {
                                refMod.Modul.mTmodul.Value = refMod.Modul.Modul_Thermie.CalculateCellTemperature(refMod.Modul.einstrahlung, TUmgebung, refMod.Modul.mTmodul.Value, ref Tend, vWind);
                            }
                            else
                            {
                                refMod.Modul.mTmodul.Value = TUmgebung;
                            }
                            refMod.Modul.mTend.Value = Tend;
                            refMod.Modul.Tmod.NewValue = refMod.Modul.mTmodul.Value;
                            // Pollution scales both irradiances by one minus the monthly value: a
                            // Verschmutzung of 0.02 turns 800 into 784.
                            refMod.Modul.einstrahlung *= (1 - refMod.Modul.Verschmutzung(month));
                            refMod.Modul.einstrahlungDiffus *= (1.0 - refMod.Modul.Verschmutzung(month));
                            // exists_G_OK is set once any reference module has irradiance.
                            exists_G_OK |= refMod.Modul.einstrahlung > 0;
                            // Only modules with positive irradiance are simulated; at zero
                            // irradiance the module keeps the values from its last simulation, and
                            // U0 and the relative efficiency are still published.
                            if (refMod.Modul.einstrahlung > 0)
                            {
                                bool hasShadow = CalculateOpticalLosses(refMod);
                                refMod.Simulate(hasShadow);
                            }

                            refMod.Modul.OutU0.NewValue = refMod.Modul.U0;

                            refMod.Modul.OutEtaTL.NewValue = refMod.Modul.BerechneRelativeEta();
                        }

                        exists_impp_OK = false;
                        // Curves are only built when at least one reference module has both
                        // irradiance and a positive MPP current and voltage; otherwise every field
                        // gets the empty result below.
                        if (exists_G_OK)
                        {
                            foreach (IRefModul refMod in lstRefModules)
                            {
                                if (refMod.Modul.Impp > 0 && refMod.Modul.Umpp > 0)
                                {
                                    exists_impp_OK = true;
                                    break;
                                }
                            }
                        }

                        if (exists_impp_OK)
                        {
                            foreach (PVFeld f in lstPVFelder)
                            {
                                // Area and STC power are published in both branches, so they do
                                // not depend on the irradiance.
                                f.TotalArea.NewValue = f.AreaByRefMod;
                                f.STCPower.NewValue = f.StcPowerByRefMod;
                                // Berechne Feldkennlinie
                                f.CalculateKennlinie(lengthIntervalls, info, 1.0, existsShadows);
                                // Berechne Outputwerte
                                f.OutKennlinie.NewValue = f.FeldIvonU;
                                f.OutUOC.NewValue = f.OpenCircuitVoltage;
                                f.OutUMPP.NewValue = f.MppVoltage;
                                f.EverlustVerschmutzung.NewValue = SumPollutionLosses(f, month);
                                f.RatioBifaciality.NewValue = SumBifaciality(f);
                            }
                        }
                        else
                        {
                            foreach (PVFeld f in lstPVFelder)
                            {
                                f.TotalArea.NewValue = f.AreaByRefMod;
                                f.STCPower.NewValue = f.StcPowerByRefMod;
                                // A one-point curve at zero stands for "no output". FeldIvonU is
                                // set to null so that phase 1 takes its zero branch for this
                                // field.
                                f.OutKennlinie.NewValue = new LinearInterpolation(new double[1], new double[1]);
                                f.OutUOC.NewValue = 0;
                                f.OutUMPP.NewValue = 0;
                                f.EverlustVerschmutzung.NewValue = 0;
                                f.FeldIvonU = null;
                                f.RatioBifaciality.NewValue = 0;
                            }
                        }
                    }

                    // Summen zurücksetzen
                    pMinLog = 0;
                    pIdealMinLog = 0;

                    // Advancing loop and returning Step lets the downstream tracker read the
                    // published curves and answer through InIFeldTracker before phase 1 continues.
                    loop++;
                    result = SimulationStatus.Step;
                    break;

                case 1:		// Berechnung von Strom und Spannung			
                    result = SimulationStatus.Waiting;
                    // Check ports
                    foreach (PVFeld f in lstPVFelder)
                    {
                        // Phase 1 waits until every field has a tracker current, even fields whose
                        // curve is empty.
                        if (!f.InIFeldTracker.NewValueAvailable) { return result; }
                    }

                    for (int k = 0; k < lstPVFelder.Count; k++)
                    {
                        PVFeld f = lstPVFelder[k];


                        // A curve needs more than two points to be evaluated; with null or shorter
                        // curves all of the field's outputs are set to zero and the field adds
                        // nothing to the sums.
                        if (f.FeldIvonU != null && f.FeldIvonU.yWerte.Length > 2)
                        {
                            int anzStrings = f.Straenge.Value;

                            double eVerlStringMess = 0;
                            double eVerlStringSim = 0;
                            double eVerlIdeal = 0;
                            List<double> listDMppUnverschatToMpp = new List<double>();
                            double eVerlDioden = 0;
                            double eVerlTempUOC = 0;
                            double eVerlStrang = 0;
                            double eVerlOpt = 0;
                            double[] iges = new double[anzStrings];
                            double[] uges = new double[anzStrings];
                            double[] uidealstringmess = new double[anzStrings];
                            // Swapping the cloned x and y arrays inverts the current-over-voltage
                            // curve into voltage-over-current. The clones keep FeldUvonI from
                            // sharing arrays with FeldIvonU.
                            f.FeldUvonI = new LinearInterpolation((double[])f.FeldIvonU.yWerte.Clone(), (double[])f.FeldIvonU.xWerte.Clone());

                            double iFeld = f.InIFeldTracker.NewValue;
                            // The operating voltage is read at the tracker current. The check
                            // below caps the power at the largest point product: with pmax 3000 W
                            // and iFeld 10 A, a read value of 320 V becomes 300 V. At iFeld 0 the
                            // product is 0, so no division happens.
                            double uFeld = f.FeldUvonI.GetY(iFeld);

                            double pmaxUnverschattet = 0;
                            for (int j = 0; j < f.FeldUvonI.xWerte.Length; j++)
                            {
                                pmaxUnverschattet = Math.Max(pmaxUnverschattet, f.FeldUvonI.xWerte[j] * f.FeldUvonI.yWerte[j]);
                            }
                            // Keine Kennlinie am unteren Rand des Intervalls gefunden
                            if (uFeld * iFeld > pmaxUnverschattet) { uFeld = pmaxUnverschattet / iFeld; }
                            // Leistung bestimmen 
                            double eReal = uFeld * iFeld;
                            // Spannung an DC Kabel vom Feld zur Messstelle bestimmen
                            double uFMess = uFeld + iFeld * f.RkabelDC.Value;

                            // Strom und Spannung im MPP der Feldkennlinie bestimmen
                            double pmaxUnverschatttet_Craft = 0;
                            double pmaxUnverschatttet_Craft_uOC = 0;
                            double pmaxUnverschatttet_Craft_iSC = 0;
                            // This pass keeps the curve point with the largest voltage times
                            // current; the _uOC variable holds the voltage and the _iSC variable
                            // the current of that point, and they give the reference values for
                            // the ohmic loss comparison.
                            foreach (double x in f.FeldIvonU.xWerte)
                            {
                                double y = f.FeldIvonU.GetLinearY(x);
                                if (x * y > pmaxUnverschatttet_Craft)
                                {
                                    pmaxUnverschatttet_Craft = x * y;
                                    pmaxUnverschatttet_Craft_iSC = y;
                                    pmaxUnverschatttet_Craft_uOC = x;
                                }
                            }
                            // Spannung an DC Kabel vom Feld zur Messstelle bestimmen
                            double uFMess_pmaxUC = pmaxUnverschatttet_Craft_uOC + pmaxUnverschatttet_Craft_iSC * f.RkabelDC.Value;

                            int iArray = 0;

                            // At the measuring voltage each string curve gives that string's
                            // current, and I²R of the string resistance is added to
                            // eVerlStringMess. The same is done at the MPP-based voltage for
                            // eVerlStringSim.
                            for (int s = 0; s < anzStrings; s++)
                            {
                                iges[s] = f.StrangKennlinien[s].GetY(uFMess);
                                uges[s] = uFMess + iges[s] * f.Rstrang.Value;
                                eVerlStringMess += iges[s] * iges[s] * f.Rstrang.Value;

                                uidealstringmess[s] = f.StrangKennlinien[s].GetY(uFMess_pmaxUC);
                                eVerlStringSim += uidealstringmess[s] * uidealstringmess[s] * f.Rstrang.Value;

                                // Each entry of a string is an IPvModul; Initialise also places
                                // power optimizers there, and for those the PVModul cast gives
                                // null, so both optimizer flags stay false.
                                for (int m = 0; m < f.ModuleStrings[s].Count; m++)
                                {

                                    IPvModul modul = f.ModuleStrings[s][m];

                                    // The shading factor for diode losses defaults to 1 and is
                                    // replaced by the field's power optimizer curtailment input
                                    // when that port exists and has a value.
                                    double modulTeilgVerschattung = 1;

                                    if (f.InPPoptimizerAbregelung != null && f.InPPoptimizerAbregelung.NewValueAvailable)
                                        modulTeilgVerschattung = f.InPPoptimizerAbregelung.NewValue;
                                    // A string with exactly one entry, or a module with its own
                                    // power optimizer, gets no manufacturer loss. A substring
                                    // optimizer removes the diode losses.
                                    bool hatModuleOhneLO = f.ModuleStrings[s].Count == 1;
                                    PVModul modModul = modul as PVModul;
                                    bool hasSubstringPowerOptimizer = modModul != null && modModul.HasSubstringPowerOptimizer;
                                    bool hasPowerOptimizer = modModul != null && modModul.HasPowerOptimizer;
                                    double diodeLosses = modul.GetDiodeLosses(iges[s], modulTeilgVerschattung, info.SimulationTime, info.StepSize, false);
                                    if (hasSubstringPowerOptimizer) { diodeLosses = 0; }

                                    double powerOptimizunglosses = hatModuleOhneLO || hasPowerOptimizer ? 0 : modul.HerstellerAngabenVerlust;
                                    var ratioPmpp = modul.RatioPmppOhneSchattenZuPmppMit;
                                    // For 3D-calculated diode losses between 0 and 0.99 the ratio
                                    // is taken back to before diode losses: 0.9 / (1 − 0.1) = 1.0.
                                    // The list is averaged per field below.
                                    if (modul.DiodeLossesAreCalculatedFor3D && diodeLosses > 0 && diodeLosses < 0.99)
                                        listDMppUnverschatToMpp.Add(ratioPmpp / (1.0 - diodeLosses));
                                    else
                                        listDMppUnverschatToMpp.Add(ratioPmpp);

                                    double dMpp = modul.Pmpp;
                                    // Diode losses of 0.99 or more count as zero for the energy
                                    // split; the ratio above was already recorded with the raw
                                    // value.
                                    if (diodeLosses >= 0.99) { diodeLosses = 0; }

                                    eVerlIdeal += dMpp;

                                    // The denominator equals (1 − d)(1 − p), so the ideal power is
                                    // scaled back up to its value before both losses: 300 W with d
                                    // 0.1 and p 0.05 gives 300 / 0.855 ≈ 350.9 W, split into 35.1
                                    // W diode loss, 15.8 W optimizer loss and 300 W remaining.
                                    double maxPowerWithDiodeLosses = dMpp / (1 - diodeLosses - (powerOptimizunglosses * (1 - diodeLosses)));
                                    double powerDiodeLosses = maxPowerWithDiodeLosses * diodeLosses;
                                    eVerlDioden += powerDiodeLosses;
                                    double powerFromPowerOtimizer = maxPowerWithDiodeLosses * (1 - diodeLosses) * powerOptimizunglosses;
                                    eVerlStrang += powerFromPowerOtimizer;
                                    double powerOptimizerLosses = modul.PowerOptimizerLosses;
                                    eVerlOpt += powerOptimizerLosses;

                                    // This equals maxPower × T / (1 − T), which is positive for a
                                    // positive TemperaturVerlust: with T 0.05 and 350.9 W it adds
                                    // about 18.5 W.
                                    eVerlTempUOC += -1 *
                                        maxPowerWithDiodeLosses * (1 - (1 / (1 - modul.TemperaturVerlust)));

                                    iArray++;
                                }
                            }

                            // Return Feld
                            double eVerlFeld = iFeld * iFeld * f.RkabelDC.Value;
                            f.EverlustDCKabel.NewValue = eVerlFeld;

                            //ILeitung
                            f.EverlustStringVerkabelung.NewValue = eVerlStringMess;

                            double eVerlMessMitModInWR = pmaxUnverschatttet_Craft_iSC * pmaxUnverschatttet_Craft_iSC * f.RkabelDC.Value;
                            // Enumerable.Average throws on an empty list, so this step needs at
                            // least one entry in the field's strings.
                            f.RatioPmppZuPmppUnverschattet.NewValue = listDMppUnverschatToMpp.Average();

                            f.Eideal.NewValue = eVerlIdeal;
                            pIdealMinLog += eVerlIdeal;
                            pMinLog += eReal;
                            f.E.NewValue = eReal;
                            f.EverlustTemperatur.NewValue = eVerlTempUOC;
                            f.EverlustDioden.NewValue = eVerlDioden;
                            f.EverlustMismatchUser.NewValue = eVerlStrang;
                            f.EverlustPowerOptimizer.NewValue = eVerlOpt;
                            // The ohmic gain compares the cable and string losses at the curve's
                            // maximum point with those at the real operating point; a positive
                            // value means the real point loses less.
                            double gewinnOhmisch = eVerlMessMitModInWR + eVerlStringSim - (eVerlFeld + eVerlStringMess);
                            // The mismatch loss is whatever the ideal power minus the real power
                            // leaves once string, cable and optimizer losses are taken out.
                            double eVerlMismatch = eVerlIdeal - eReal - eVerlStringMess - eVerlFeld - eVerlOpt;
                            f.EverlustMismatch.NewValue = eVerlMismatch;
                            f.EgewinnOhmisch.NewValue = gewinnOhmisch;
                        }
                        else
                        {
                            f.EverlustDCKabel.NewValue = 0;
                            f.EverlustStringVerkabelung.NewValue = 0;
                            // Without a curve the ratio is published as 1 and every energy and
                            // loss as 0, so that downstream sums stay defined.
                            f.RatioPmppZuPmppUnverschattet.NewValue = 1;

                            f.Eideal.NewValue = 0;
                            pIdealMinLog += 0;
                            pMinLog += 0;
                            f.E.NewValue = 0;
                            f.EverlustTemperatur.NewValue = 0;
                            f.EverlustDioden.NewValue = 0;
                            f.EverlustMismatchUser.NewValue = 0;
                            f.EverlustPowerOptimizer.NewValue = 0;
                            f.EverlustMismatch.NewValue = 0;
                            f.EgewinnOhmisch.NewValue = 0;
                        }

                    }

                    // Day passed
                    if (info.SimulationTime / 3600.0 % 24 == 0)
                    {
                        // A step whose time is a whole multiple of 86400 s triggers a save: 172800
                        // s gives 48 h, and 48 % 24 == 0.
                        SaveAll();
                    }

                    // End
                    if (info.SimulationTime == info.StopTime - info.StepSize)
                    {
                        SaveAll();
                        CloseAll();
                    }


                    // P is the power summed over the fields. E and EIdeal multiply the summed
                    // powers by the step size.
                    E.NewValue = pMinLog * info.StepSize;
                    P.NewValue = pMinLog;
                    EIdeal.NewValue = pIdealMinLog * info.StepSize;

                    // Resetting loop lets the next time step start again with the curve phase.
                    loop = 0;
                    result = SimulationStatus.Success;

                    break;
            }

            return result;
        }

        /// <summary>
        /// Runs only from SaveAll on first use. File paths are built by plain string concatenation,
        /// so IVLogDirectory needs a trailing separator for the files to land inside it. Each
        /// logged field gets a field file, and one file per string when it has more than one
        /// string.
        /// </summary>
        private void Init_IVWriter()
            //Stellt sicher, dass der Ordner für die IV-Kurven existiert. Erstellt die Streamwriter und ordnet diese den einzelnen Feldern/Strängen zu
        {
            // Without disk logging LogOutputIV stays null, which CloseAll checks for.
            if (!info.SimLoggingInfo.LogToDisc) return;
            if (!Directory.Exists(info.SimLoggingInfo.IVLogDirectory))
            {
                Directory.CreateDirectory(info.SimLoggingInfo.IVLogDirectory);
            }
            LogOutputIV = new List<StreamWriter>();
            LogOutputIVIndex = new Dictionary<string, int>();
            int k = 0;
            foreach (var feld in lstPVFelder)
            {
                if (feld.OutKennlinie.LogThis)
                {
                    LogOutputIV.Add(new StreamWriter(new BufferedStream(new FileStream(info.SimLoggingInfo.IVLogDirectory + feld.Name + "_Feld.txt", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))));
                    // Dictionary.Add throws on a repeated key, so two logged fields with the same
                    // name make this fail.
                    LogOutputIVIndex.Add(feld.Name + "_Feld", k);
                    k++;
                    if (feld.Straenge.Value > 1)
                    {
                        for (int s = 0; s < feld.Straenge.Value; s++)
                        {
                            LogOutputIV.Add(new StreamWriter(new BufferedStream(new FileStream(info.SimLoggingInfo.IVLogDirectory + feld.Name + "_" + "Strang" + (s + 1) + ".txt", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))));
                            LogOutputIVIndex.Add(feld.Name + "_" + "Strang" + (s + 1), k);
                            k++;
                        }
                    }

                }
            }
            foreach (var st in LogOutputIV)
            {
                st.AutoFlush = true;
            }

        }

        /// <summary>
        /// Schließt die Streamwriter und löscht leere Dateien.
        /// </summary>
        /// <remarks>
        /// Am Ende der Simulation aufzurufen, ansonsten gehen Einträge in den Dateien verloren.
        /// </remarks>
        private void CloseAll()
        {
            // LogOutputIV is null when no save has happened yet, in which case only the empty-file
            // cleanup runs.
            if (!info.SimLoggingInfo.LogToDisc) { return; }
            if (LogOutputIV != null)
            {
                foreach (var st in LogOutputIV)
                {
                    st.Close(); // should do the trick of flushing and closing them all
                }
            }
            // Empty string files are removed for fields with more than one string, which keeps
            // only the files that received curve text.
            foreach (var feld in lstPVFelder)
            {
                if (feld.OutKennlinie.LogThis && feld.Straenge.Value > 1)
                {
                    for (int s = 0; s < feld.Straenge.Value; s++)
                    {
                        string path = info.SimLoggingInfo.IVLogDirectory + feld.Name + "_" + "Strang" + (s + 1) + ".txt";
                        // Vorhandene leere Strangdateien löschen (Felder ohne Strangeinzelkennlinien)
                        if (File.Exists(path) && new FileInfo(path).Length == 0)
                        {
                            File.Delete(path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schreibt die aktuellen Inhalte aus den feld- und String-StringBuildern in die streamwriter.
        /// </summary>
        private void SaveAll()
        {
            // The writers are created on the first call, so no files exist before the first day
            // boundary or the last step.
            if (!info.SimLoggingInfo.LogToDisc) { return; }
            if (LogOutputIV == null) Init_IVWriter();
            // iterate over pv fields
            foreach (var feld in lstPVFelder)
            {
                // Each non-empty buffer is written and then replaced, so no text is written twice.
                // The index lookup needs a writer for the field, and Init_IVWriter registers one
                // only when OutKennlinie.LogThis is set.
                if (feld.ivListFeld.Length > 0)
                {
                    // write ivlist to file
                    int ixFeld = LogOutputIVIndex[feld.Name + "_Feld"];
                    LogOutputIV[ixFeld].Write(feld.ivListFeld.ToString());
                    feld.ivListFeld = new StringBuilder(); // empty the buffer anew
                }
                // String buffers are written only for fields with more than one string, the same
                // condition under which Init_IVWriter creates string writers.
                if (feld.Straenge.Value > 1)
                {
                    for (int s = 0; s < feld.ivListStraenge.Count; s++)
                    {
                        if (feld.ivListStraenge[s].Length > 0)
                        {
                            // write ivlist to file
                            int ixStrang = LogOutputIVIndex[feld.Name + "_" + "Strang" + (s + 1)];
                            LogOutputIV[ixStrang].Write(feld.ivListStraenge[s].ToString());
                            feld.ivListStraenge[s] = new StringBuilder(); // empty the buffer anew
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any module in any field names this reference module in
        /// GetRefModComparer and reports a shadow for the current step; the result tells the
        /// reference module to simulate with shading.
        /// </summary>
        private bool CalculateOpticalLosses(IRefModul refMod)
        {
            if (!existsShadows) { return false; }
            string refmodid = refMod.Modul.Id.Value;
            foreach (PVFeld p in lstPVFelder)
            {
                foreach (List<IPvModul> s in p.ModuleStrings)
                {
                    foreach (IPvModul m in s)
                    {
                        foreach (string refModComp in m.GetRefModComparer())
                        {
                            if (refModComp.Equals(refmodid) && m.HasShadow(info.SimulationTime, info.StepSize))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sums the monthly pollution value over every module entry of the strings 0 to Straenge −
        /// 1, which Initialise sized to match.
        /// </summary>
        private double SumPollutionLosses(PVFeld pVFeld, int month)
        {
            double eVerlVerschmutzung = 0;
            for (int s = 0; s < pVFeld.Straenge.Value; s++)
            {
                foreach (IPvModul m in pVFeld.ModuleStrings[s])
                {
                    eVerlVerschmutzung += m.GetVerschmutzung(month);
                }
            }

            return eVerlVerschmutzung;
        }

        /// <summary>
        /// Averages the bifaciality ratio over every entry of the field's strings; with no entries
        /// Average throws.
        /// </summary>
        private double SumBifaciality(PVFeld f)
        {
            List<double> bifacialList = new List<double>();

            for (int s = 0; s < f.Straenge.Value; s++)
            {
                foreach (IPvModul m in f.ModuleStrings[s])
                {
                    double gverh = m.GetBifacialityRatio();
                    bifacialList.Add(gverh);
                }
            }

            return bifacialList.Average();
        }

        /// <summary>
        /// The order matters: the lists are rebuilt first, then the modules are placed into the
        /// pre-sized string lists, and only then are the reference modules, optimizers and fields
        /// initialised, so each sees its final members.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            // Module extrahieren
            lstRefModules = new List<IRefModul>();
            foreach (SubComponent s in SubComponents)
            {
                // Exact type comparison, so subclasses of these reference types are not collected.
                if (s.GetType() == typeof(RefPVModulPVSol))
                {
                    lstRefModules.Add((RefPVModulPVSol)s);
                }
                else if (s.GetType() == typeof(RefPVModul1D))
                {
                    lstRefModules.Add((RefPVModul1D)s);
                }
                else if (s.GetType() == typeof(RefPVModul2D))
                {
                    lstRefModules.Add((RefPVModul2D)s);
                }
                else if (s.GetType() == typeof(RefPVModulSandia))
                {
                    lstRefModules.Add((RefPVModulSandia)s);
                }
            }

            // Felder extrahieren
            lstPVFelder = new List<PVFeld>();
            foreach (SubComponent s in SubComponents)
            {
                if (s.GetType() == typeof(PVFeld))
                {
                    PVFeld f = (PVFeld)s;
                    f.ModuleStrings = new List<List<IPvModul>>();
                    // One empty list per string; Strang values on modules and StrangInFeld on
                    // optimizers are 1-based indexes into these lists, and a value of 0 or above
                    // Straenge throws.
                    for (int i = 0; i < f.Straenge.Value; i++)
                    {
                        List<IPvModul> l = new List<IPvModul>();
                        f.ModuleStrings.Add(l);
                    }

                    lstPVFelder.Add(f);
                }
            }

            // Leistungsoptimierer extrahieren
            lstLeistungsoptimierer = new List<Leistungsoptimierer>();
            foreach (SubComponent s in SubComponents)
            {
                if (s.GetType() == typeof(Leistungsoptimierer))
                {
                    Leistungsoptimierer lo = (Leistungsoptimierer)s;
                    lo.leiterstränge = new List<List<IPvModul>>();


                    for (int i = 0; i < lo.ModulStraenge.Value; i++)
                    {
                        List<IPvModul> l = new List<IPvModul>();
                        lo.leiterstränge.Add(l);
                    }

                    lstLeistungsoptimierer.Add(lo);
                }
            }


            // PVModule den RefMods und den Feldern zuordnen
            foreach (SubComponent pm in SubComponents)
            {
                if (pm.GetType() == typeof(PVModul))
                {
                    PVModul pvModul = (PVModul)pm;

                    // RefMod:
                    foreach (IRefModul refMod in lstRefModules.Where((t) =>
                                t.Modul.Id.Value != null && t.Modul.Id.Value == pvModul.Ref.Value))
                    {
                        pvModul.SetRefMod(refMod);
                    }

                    // Feld und Strang:
                    foreach (PVFeld f in lstPVFelder.Where(
                        (t) => !string.IsNullOrEmpty(t.Id.Value)).Where((t) => t.Id.Value == pvModul.PVFeld.Value)
                        )
                    {
                        f.ModuleStrings[pvModul.Strang.Value - 1].Add(pvModul); // Aufsteigend nach Strang sortiert
                    }

                    // Leistungsoptimierer
                    foreach (Leistungsoptimierer lo in lstLeistungsoptimierer.Where((lo) => !string.IsNullOrEmpty(lo.Id.Value)).Where((lo) => lo.Id.Value == pvModul.PVFeld.Value))
                    {
                        lo.leiterstränge[pvModul.Strang.Value - 1].Add(pvModul); // Aufsteigend nach Strang sortiert
                    }

                    // Called after the module has its reference module and its place in the field.
                    pvModul.PrepareCalculation();
                }
            }

            foreach (Leistungsoptimierer lo in lstLeistungsoptimierer)
            {
                foreach (PVFeld f in lstPVFelder.Where((t) => !string.IsNullOrEmpty(t.Id.Value)).Where((t) => t.Id.Value == lo.PVFeld.Value))
                {
                    // Each optimizer itself becomes an entry in its field's string, next to the
                    // modules, so phase 1 treats it as an IPvModul.
                    f.ModuleStrings[lo.StrangInFeld.Value - 1].Add(lo); // Aufsteigend nach Strang sortiert
                }

            }
            // Refs initialisieren
            foreach (IRefModul refMod in lstRefModules)
            {
                refMod.Initialise(info);
            }

            // Leistungsoptimierer initialisieren
            foreach (Leistungsoptimierer l in lstLeistungsoptimierer)
            {
                l.Initialise();
            }

            // Felder initialisieren
            foreach (PVFeld f in lstPVFelder)
            {
                f.Initialise();
            }

            // Flags
            existsShadows = CheckExistsShadow();
        }

        private bool CheckExistsShadow()
        {
            foreach (PVFeld f in lstPVFelder)
            {
                foreach (List<IPvModul> l in f.ModuleStrings)
                {
                    foreach (IPvModul m in l)
                    {
                        if (m.IsWithShadows()) { return true; }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Closes the writers and removes empty string files when disk logging is on, which covers
        /// runs that end before the last step.
        /// </summary>
        public override void Destroy()
        {
            if (!info.SimLoggingInfo.LogToDisc) return;
            CloseAll();
        }
        #endregion Methoden		
    }
}
