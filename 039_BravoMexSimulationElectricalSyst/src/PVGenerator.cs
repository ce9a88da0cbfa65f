/*
 * Simulates a PV generator in two phases per time step, driven by the inherited loop counter. In
 * phase 0 it waits for weather and per-module inputs, feeds irradiance, temperature and soiling
 * into each reference module, and builds each field's characteristic curve. It then returns
 * ChangeStep. In phase 1 it waits until every field has a tracker current. It then derives each
 * field's operating power, its ideal power and its separate losses, and accumulates them into the
 * E, P and EIdeal outputs. Initialise must run first: it links modules, fields, power optimizers
 * and reference modules, which both phases rely on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BravoMex.Simulation.MathHelpers;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
	/// <summary>
	/// Wraps the reference module models, the PV fields (PVFeld) and the power optimizers of a PV generator.
	/// It computes the irradiance and temperature of the modules, the I-V curves of the fields and, from the
	/// field currents set by the trackers, the produced power, the ideal power and the individual losses.
	/// </summary>
	public class PVGenerator : Component
	{
		/// <summary>
		/// Replaced with a new list in Initialise and filled there from the PVFeld subcomponents;
		/// phase 1 iterates it for the per-field power accounting.
		/// </summary>
		private List<PVFeld> Felder = new List<PVFeld> ();
		/// <summary>
		/// Holds every subcomponent whose exact runtime type is one of the four reference module
		/// classes; Initialise rebuilds it and phase 0 simulates each entry.
		/// </summary>
		private List<IRefModul> RefModule = new List<IRefModul>();
		/// <summary>
		/// Filled in Initialise; each optimizer is also appended to a field's string list, so it
		/// takes part in the per-module loss loop like a module.
		/// </summary>
		private List<Leistungsoptimierer> LeistungsOptimierer = new List<Leistungsoptimierer>();

		/// Ports für die Kopplung der Modulmodelle mit Wetterdaten

		private double Tamb_in_C;
		/// <summary>
		/// Carries a module's mTend value into Temperaturmodell.Ptest by reference and back again,
		/// so the update made by Ptest is written back to that module.
		/// </summary>
		private double tend;
		/// <summary>
		/// Only set when a Sandia reference module is present; otherwise it keeps its previous
		/// value, initially 0, when passed to the temperature model.
		/// </summary>
		private double wind_in;

		/// <summary>
		/// Recomputed in every phase 0; true as soon as any reference module's soiled plane
		/// irradiance is above zero.
		/// </summary>
		private bool IsAnyModulIrradianceAvailable;
		private bool IsAnyModulPowerAvailable;
		/// <summary>
		/// Set once at the end of Initialise. When false, the shading query for reference modules
		/// is skipped and BerechneKennlinie receives false.
		/// </summary>
		private bool isTracking;

		/// <summary>
		/// Receives the value of the azimutSonneIn port in phase 0 and is copied to betrag_gamma_s
		/// of each Sandia reference module.
		/// </summary>
		private double betrag_gamma_S_Tracker; // wir haben nur einheitliche Trackerausrichtungen innerhalb einer Powerplant
		/// <summary>
		/// Receives the value of the hoehenWinkelSonneIn port and is copied to gamma_s of each
		/// Sandia reference module.
		/// </summary>
		private double gamma_s_Tracker;

		/// <summary>
		/// Sum of the fields' power before cabling in the current step; reset at the end of phase 0
		/// and published as P, and times StepSize as E.
		/// </summary>
		private double n;
        /// <summary>
        /// Sum over fields of ideal power times StepSize, so it already holds energy; reset with n
        /// and published unchanged as EIdeal.
        /// </summary>
        private double cz = 0;

        private double[] tnenn = new double[4];
		/// <summary>
		/// Passed as the iteration count to PVFeld.BerechneKennlinie for every field curve.
		/// </summary>
		private int Iterationen=20;

		/// <summary>
		/// Remains null until the first SaveIVLogToDisc, which opens the streams lazily; the stream
		/// order matches the indexes in portIndexesDictionary.
		/// </summary>
		private List<StreamWriter> ivListStreams;
		/// <summary>
		/// Maps an IV log file name to its position in ivListStreams, so buffers can be written to
		/// the right stream by name.
		/// </summary>
		private Dictionary<string, int> portIndexesDictionary;

		/// Ports

		/// <summary>
		/// Ambient temperature
		/// </summary>
		public Port<double> InTumgebung;

		/// <summary>
		/// Summerizes the total energy produced by all PV fields
		/// </summary>
		public SumPort E;

		/// <summary>
		/// Receives n, the summed field power of the step, while E receives the same value
		/// multiplied by the step size.
		/// </summary>
		public AveragePort P;

		/// <summary>
		/// Receives cz, which is already energy because each field's ideal power is multiplied by
		/// StepSize before summing.
		/// </summary>
		public SumPort EIdeal;

		/// <summary>
		/// Wind Speed in m/s
		/// </summary>
		public Port<double> VWind;

		/// <summary>
		/// Only read when a Sandia reference module exists; its value ends up in gamma_s_Tracker.
		/// </summary>
		public Port<double> hoehenWinkelSonneIn;

		/// <summary>
		/// Only read when a Sandia reference module exists; its value ends up in
		/// betrag_gamma_S_Tracker.
		/// </summary>
		public Port<double> azimutSonneIn;

		/// <summary>
		/// Creates a new PV generator instance and initialises its ports
		/// </summary>
		/// <param name="name">Name of the component</param>
		/// <param name="info">The homogenous <see cref="SimulationInfo"/> object shared among all components, containing environmental information about the simulation (like particular solver to use, step size, ...).</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PVGenerator (string name, SimulationInfo info)
			: base (name, info)
		{
			// Ports

			this.InTumgebung = new
				Port<double> ((Component) this, "InTumgebung", info, Contexts.Temperature, PortClassification.PortClassificationInput);
			// Wind speed is read only in the Sandia path, but the value is passed to every
			// module's temperature model.
			this.VWind = new
				Port<double>((Component)this, "VWind", info, Contexts.Windspeed, PortClassification.PortClassificationInput);
			this.hoehenWinkelSonneIn = new
				Port<double>((Component)this, "hoehenWinkelSonneIn", base.Info, Contexts.Angle, PortClassification.PortClassificationInput);
			this.azimutSonneIn = new
				Port<double>((Component)this, "azimutSonneIn", base.Info, Contexts.Angle, PortClassification.PortClassificationInput);
			// Output ports are created alongside the inputs; phase 1 is the only writer of E, P
			// and EIdeal.
			this.E = new
				SumPort ((Component) this, "E", info, Contexts.Energy, PortClassification.PortClassificationOutput);
			this.P = new
				AveragePort ((Component) this, "P", info, Contexts.Power, PortClassification.PortClassificationOutput);
			this.EIdeal = new
				SumPort ((Component) this, "EIdeal", info, Contexts.Power, PortClassification.PortClassificationOutput);
        }

        /// <summary>
        /// This is the PV generator core algorithm. There are two steps: First the reference modules are simulated and the
        /// I-V curves of the PV fields are computed. In the second step the field currents of the trackers are read,
        /// and the produced power, the ideal power and the losses of every field are computed and summed up.
        /// </summary>
        /// <param name="requestedStepSize">Requested step size in seconds</param>
        /// <param name="requestedNextStepSize">Requested next step size in seconds</param>
        /// <returns>SimulationStatus used by the global simulator's algorithm to proceed</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep ( ref double? requestedStepSize, ref double? requestedNextStepSize )
		{

            // Progress is returned whenever a required input is still missing. loop is left
            // unchanged in that case, so the same phase is retried on the next call.
            SimulationStatus state = SimulationStatus.Progress;

            // loop alternates: 0 prepares the curves and switches to 1 with ChangeStep; 1 reads
            // tracker currents, publishes results and switches back to 0 with Wait.
            switch (this.loop)
            {

                case 0:

                    // Every input checked below must carry a new value before any state changes,
                    // so a partial step never mixes old and new inputs.
                    if (!InTumgebung.NewValueAvailable)
                    {
                        return state;
                    }

                    // Global irradiance and diffuse irradiance are required for all reference
                    // module types.
                    if (RefModule.Any(a => !a.Modul.G.NewValueAvailable))
                        return state;

                    if (RefModule.Any(a => !a.Modul.einstrahlungDiffusIn.NewValueAvailable))
                        return state;

                    // The Sandia path needs sun position, module orientation and direct irradiance
                    // in addition, so these ports are checked only when such a module exists.
                    if (RefModule.Any(a => a.GetType() == typeof(RefPVModulSandia)))
                    {
                        foreach (var refModul in RefModule)
                        {
                            if (refModul.Type == typeof(RefPVModulSandia).Name)
                            {


                                   if (!VWind.NewValueAvailable)
                                    {
                                        return state;
                                    }
                                
                                    if (!hoehenWinkelSonneIn.NewValueAvailable)
                                    {
                                        return state;
                                    }
                                    if (!azimutSonneIn.NewValueAvailable)
                                    {
                                        return state;
                                    }
                                
                                    // These checks cover all reference modules, not only the
                                    // Sandia ones, so every module's orientation and direct inputs
                                    // must be available before the step proceeds.
                                    if (RefModule.Any(a => !a.Modul.aufstellWinkelModulIn.NewValueAvailable))
                                        return state;

                                    if (RefModule.Any(a => !a.Modul.azimutModulIn.NewValueAvailable))
                                        return state;
                                    if (RefModule.Any(a => !a.Modul.einstrahlungDirektIn.NewValueAvailable))
                                        return state;

                                    // The same wind and sun angles are stored once and shared by
                                    // every Sandia module in the loop below.
                                    wind_in = VWind.NewValue;
                                    gamma_s_Tracker = hoehenWinkelSonneIn.NewValue;
                                    betrag_gamma_S_Tracker = azimutSonneIn.NewValue;
                                
                            }

                        }
                    }
                    
                    // The month is taken at the middle of the step and shifted down by one.
                    // Example: with StepSize 3600 the lookup time is SimulationTime + 1800, and
                    // the returned month minus one is what Verschmutzung receives.
                    int month = info.MonthOfYear((info.SimulationTime + (int)(info.StepSize / 2)) ) - 1;

                    Tamb_in_C = InTumgebung.NewValue;

					// Both flags are cleared first, because each phase 0 decides afresh whether
					// any field curve is computed at all.
					this.IsAnyModulIrradianceAvailable = false;
					this.IsAnyModulPowerAvailable = false;

                    foreach (IRefModul refModul in RefModule)
                    {
                        // Only Sandia modules receive the direct and diffuse components and the
                        // angles; beta_diff is overwritten again just below for every module type.
                        if (refModul.Type == typeof(RefPVModulSandia).Name)
                        {

                            //indidenter Direktstrahlung auf Modulebene 
                            refModul.Modul.beta_direkt = refModul.Modul.einstrahlungDirektIn.NewValue;
                            //indidenter Diffusstrahlung auf Modulebene (hängt von der Aufständerung ab)
                            refModul.Modul.beta_diff = refModul.Modul.einstrahlungDiffusIn.NewValue;
                            // Sonnenhöhenwinkel
                            refModul.Modul.gamma_s = gamma_s_Tracker;
                            //Sonnenazimuthwinkel
                            refModul.Modul.betrag_gamma_s = betrag_gamma_S_Tracker;
                            // Aufstellwinkel
                            refModul.Modul.gamma_E = refModul.Modul.aufstellWinkelModulIn.NewValue;
                            // Betrag des Modulazimutwinkels
                            refModul.Modul.betrag_gamma_E = refModul.Modul.azimutModulIn.NewValue;
                            
                        }

						// Rear-side irradiance counts only when it has a new value, scaled by the
						// bifaciality factor. Example: diffuse 100, factor 0.7, rear 50 gives 100
						// + 35 = 135 W/qm.
						var bfEinstrahlung = refModul.Modul.IrradianceBackside.NewValueAvailable
							? refModul.Modul.einstrahlungDiffusIn.NewValue +
							  refModul.Modul.BifacialityFactor.Value * refModul.Modul.IrradianceBackside.NewValue
							: refModul.Modul.einstrahlungDiffusIn.NewValue;
						// This replaces the value set in the Sandia branch, so the rear
						// contribution is included for Sandia modules too.
						refModul.Modul.beta_diff = bfEinstrahlung;

						// Same bifacial sum for the global irradiance, which becomes G_Modulebene.
						var bfEinstrahlungG = refModul.Modul.IrradianceBackside.NewValueAvailable
							? refModul.Modul.G.NewValue +
							  refModul.Modul.BifacialityFactor.Value * refModul.Modul.IrradianceBackside.NewValue
							: refModul.Modul.G.NewValue;

						// Berechnung des Eingangs E mit Berechnung der Zelltemperatur
						refModul.Modul.G_Modulebene = bfEinstrahlungG; // Einstrahlung in W/qm
                        // tend starts from this module's own stored mTend, so state from one
                        // module is not carried over into the next.
                        tend = refModul.Modul.mTend.Value;
						// The temperature model receives the previous module temperature and the
						// unsoiled irradiance, because soiling is applied only after this block.
						if (refModul.Modul.CalculateTemperature.Value)
						{
							refModul.Modul.mTmodul.Value = refModul.Modul.Temperaturmodell.Ptest(refModul.Modul.G_Modulebene, Tamb_in_C, refModul.Modul.mTmodul.Value, ref tend, wind_in);
						}
						else
						{
							// Without temperature calculation the module is simply assumed to be
							// at ambient temperature.
							refModul.Modul.mTmodul.Value = Tamb_in_C;
						}
						

						// Written back so the next step of this module continues from the value
						// Ptest returned.
						refModul.Modul.mTend.Value = tend;
						// Published before the soiling reduction, so the reported temperature does
						// not depend on it.
						refModul.Modul.Tmod.NewValue = refModul.Modul.mTmodul.Value;

						// Soiling scales irradiance by one minus the monthly fraction. Example:
						// 1000 W/qm with 0.02 soiling becomes 980 W/qm; the same factor is applied
						// to the diffuse part.
						refModul.Modul.G_Modulebene *= 1 - refModul.Modul.Verschmutzung(month);
						refModul.Modul.beta_diff *= 1 - refModul.Modul.Verschmutzung(month);
						// Set once any reference module has irradiance; each module is only
						// simulated when it has irradiance itself.
						IsAnyModulIrradianceAvailable |= refModul.Modul.G_Modulebene > 0;

                        // Modules without irradiance are not simulated. Their U0 and relative
                        // efficiency outputs below are still written, from whatever values the
                        // module currently holds.
                        if (refModul.Modul.G_Modulebene > 0)
                        {

                            //Modellierung des Shadings
                            //In case of the use of 3D Shadingdata this is not necessary as the shadings are calculated inside th sandia module model
                            //Otherwise the PVGenerator is querying the shading Model
                            bool shadingInput = UebergabeparameterShadingInputForBeamLength(refModul);
	                        // The flag is true only when tracking and a module that refers to this
	                        // reference module reports a shadow for the current step.
	                        refModul.Simulate(shadingInput);

						}
						refModul.Modul.OutU0.NewValue = refModul.Modul.U0;
						refModul.Modul.OutEtaTL.NewValue = refModul.Modul.BerechneRelativeEta();
					}
					//Liefert irgendein Referenzmodul Leistung?
					IsAnyModulPowerAvailable = false;
					// Power is only checked if some module had irradiance. A module counts as
					// delivering power when both its MPP current and voltage are positive.
					if (IsAnyModulIrradianceAvailable)
					{
						foreach (IRefModul refModul in RefModule)
						{
							if(refModul.Modul.Impp > 0 && refModul.Modul.Umpp > 0)
							{
								IsAnyModulPowerAvailable = true;
								break;
							}
						}

					}

					// Field curves are built only when at least one reference module delivers
					// power; otherwise every field gets empty outputs.
					if (IsAnyModulPowerAvailable)
					{

                        foreach (PVFeld f in Felder)
                        {
                            // Area and rated power are published in both branches, so these ports
                            // carry values even at night.
                            f.TotalArea.NewValue = f.GesamtFlaeche.ToArray();
                            f.STCPower.NewValue = f.GesamtNennleistung.ToArray();
                            // This fills v_Kennlinie_pn, Uoc and Umpp_a, which are read in the
                            // next lines and again in phase 1.
                            f.BerechneKennlinie(Iterationen, info, 1, isTracking);
                            f.OutKennlinie.NewValue = f.v_Kennlinie_pn;
                            f.OutUOC.NewValue = f.Uoc;
                            f.OutUMPP.NewValue = f.Umpp_a;
                            f.EverlustVerschmutzung.NewValue = GetTotalVerschmutzung(f, month);
                            f.RatioBifaciality.NewValue = GetAverageRatioBifaciality(f);
                        }
                    }
					else
					{
						foreach (PVFeld f in Felder)
						{
							f.TotalArea.NewValue = f.GesamtFlaeche.ToArray();
							f.STCPower.NewValue = f.GesamtNennleistung.ToArray();

							// A single-point curve of zeros is published instead of the computed
							// one.
							f.OutKennlinie.NewValue = new LinearInterpolation(new double[1], new double[1]);
							f.OutUOC.NewValue = 0;
							f.OutUMPP.NewValue = 0;
							f.EverlustVerschmutzung.NewValue = 0.0;
							// Setting the curve to null makes phase 1 take the zero branch for
							// this field.
							f.v_Kennlinie_pn = null;
							f.RatioBifaciality.NewValue = 0.0;
						}
					}
					
					// Accumulators are cleared here, not in phase 1, so they only collect the
					// results of the step that follows.
					n = 0;
					cz = 0;
					this.loop = 1;
					// ChangeStep hands control back so the trackers can read the new curves before
					// phase 1 runs.
					state = SimulationStatus.ChangeStep;
					break;

                case 1:
                    state = SimulationStatus.Progress;
                    foreach (PVFeld f in Felder)
                    {
                        // Phase 1 proceeds only when every field has a new tracker current;
                        // otherwise loop stays at 1 and the step is retried.
                        if (!f.InIFeldTracker.NewValueAvailable)
                        {
                            return state;
                        }
                    }
                    foreach (PVFeld f in Felder)
                    {
                        // Curves with two or fewer points are treated like no curve, and all
                        // losses of the field are set to zero.
                        if (f.v_Kennlinie_pn!=null && f.v_Kennlinie_pn.yWerte.Length > 2)
                        {
							var strings = f.Straenge.Value;
							double GesamtLeistungMPP = 0;
						    double GesamtGesamtLeistungMPPIdeal = 0;
						    double sumPmppForPmppIdeal = 0;
							List<double> GesamtLeistungRatioWithoutShadowDividedByRealValue = new List<double>();
							double temperatureLoss = 0;
							double diodeLoss = 0;
							double mismatchloss = 0;
							double powerOptimizerLosses = 0;

							// PMPP_MM and VMPP hold one lookup per string; their squares times
							// Rstrang build the string wiring sums below.
							double[] VMPP = new double[strings],PMPP = new double[strings], PMPP_MM = new double[strings];
                            // A copy of the curve with its axes exchanged, so GetY answers from
                            // the other axis. The clones keep v_Kennlinie_pn's arrays unchanged.
                            f.m_Kennlinie_pn = new LinearInterpolation((double[])f.v_Kennlinie_pn.yWerte.Clone(), (double[])f.v_Kennlinie_pn.xWerte.Clone());

                            double Igen_NT = f.InIFeldTracker.NewValue;
							// The tracker current is looked up on the exchanged curve to get the
							// matching value, which is multiplied by the current as power.
							double vMPPAgainstCurrent = f.m_Kennlinie_pn.GetY(Igen_NT);
							// das Stringstromproblem
							double maxPower = 0;
							// The largest product of paired x and y values on the curve caps the
							// power the tracker current can extract.
							for (int k = 0; k < f.m_Kennlinie_pn.xWerte.Length; k++)
							{
								maxPower = Math.Max(maxPower, f.m_Kennlinie_pn.xWerte[k] * f.m_Kennlinie_pn.yWerte[k]);
							}

							// If the looked-up point lies above that cap, the value is lowered so
							// the product equals the cap. Example: cap 5000, current 10, lookup
							// 520 gives 5200, so it becomes 500.
							if ((vMPPAgainstCurrent * Igen_NT) > maxPower)
								vMPPAgainstCurrent = maxPower / Igen_NT;

							// This power, before DC cable losses, is what the field reports as E
							// and what n accumulates.
							double GesamteLeistungMPPVorVerkabelung = vMPPAgainstCurrent * Igen_NT;

							// The cable drop, current times RkabelDC, is added. Example: 500 + 10
							// × 0.5 = 505; the result is used for the per-string lookups.
							var pvGeneratorUMppForPIdealCalculations = vMPPAgainstCurrent + Igen_NT * f.RkabelDC.Value;

							// Scans the original curve for its largest product; x is kept in
							// max_I, the interpolated y in max_V.
							double max = 0, max_V = 0, max_I = 0;
							foreach (var x in f.v_Kennlinie_pn.xWerte)
							{
								var y = f.v_Kennlinie_pn.GetLinearY(x);

								if ((x * y) > max)
								{
									max = x * y;
									max_V = y;
									max_I = x;
								}
							}

							// Computed as max_I plus max_V times RkabelDC, following the variable
							// names from the scan above, and used for the second per-string
							// lookup.
							var pvGeneratorUMppLoss = max_I + max_V * f.RkabelDC.Value;

							// Each string contributes the square of its lookup times Rstrang to
							// GesamtLeistungMPP and, at the second point, to
							// GesamtGesamtLeistungMPPIdeal.
							for (int i = 0; i < strings; i++) //  i = Stranganzahl
							{
								PMPP_MM[i] = f.StrangKennlinien[i].GetY(pvGeneratorUMppForPIdealCalculations);
								PMPP[i] = pvGeneratorUMppForPIdealCalculations + PMPP_MM[i] * f.Rstrang.Value;
								GesamtLeistungMPP = GesamtLeistungMPP + PMPP_MM[i] * PMPP_MM[i] * f.Rstrang.Value;
							
								VMPP[i] = f.StrangKennlinien[i].GetY(pvGeneratorUMppLoss);
								GesamtGesamtLeistungMPPIdeal = GesamtGesamtLeistungMPPIdeal + VMPP[i] * VMPP[i] * f.Rstrang.Value;

								// Each module and power optimizer in the string adds its share of
								// diode, manufacturer, optimizer and temperature losses.
								for (int j = 0; j < f.StrangModule[i].Count; j++) 
								{
									// Einrechnung Dioden
									IPvModul module1 = f.StrangModule[i][j];
									double c2;
									double DiodenVerluste;

									// Defaults to 1.0 unless the field has a curtailment port with
									// a new value.
									double abregelung = 1.0;
									if (f.InPPoptimizerAbregelung != null)
										if (f.InPPoptimizerAbregelung.NewValueAvailable)
											abregelung = f.InPPoptimizerAbregelung.NewValue;

									bool hasOnlyModule = f.StrangModule[i].Count == 1;
									var pVModule = module1 as PVModul;
									var hasSubstringPowerOptimizer = pVModule != null && pVModule.HasSubstringPowerOptimizer;
									var hasModulePowerOptimizer = pVModule != null && pVModule.HasPowerOptimizer;

									// This is computed for every module and then overridden to
									// zero when the module has substring power optimizers.
									DiodenVerluste = module1.GetDiodeLosses(PMPP_MM[i], abregelung, info.SimulationTime,
										info.StepSize, false);

									if (hasSubstringPowerOptimizer)
                                        DiodenVerluste = 0;
										
									//Herstellerverluste werden nicht eingerechnet, wenn der Strang nur ein Modul hat oder ein Leistungsoptimierer am Modul ist
									if (hasOnlyModule || hasModulePowerOptimizer)
									{
										c2 = 0;
									}
									else
									{
										c2 = module1.HerstellerAngabenVerlust;
									}

									double RatioModul = module1.RatioPmppOhneSchattenZuPmppMit;

									// For 3D diode losses between 0 and 0.99, the shading ratio is
									// divided by (1 - loss). Example: ratio 1.1 with loss 0.1
									// becomes about 1.222.
									if (module1.DiodeLossesAreCalculatedFor3D && DiodenVerluste>0 && DiodenVerluste < 0.99)
									{
										GesamtLeistungRatioWithoutShadowDividedByRealValue.Add(RatioModul / (1 - DiodenVerluste));
									}
									else
                                        GesamtLeistungRatioWithoutShadowDividedByRealValue.Add(RatioModul);

									// A diode loss of 0.99 or more is dropped after the ratio is
									// recorded, so it never reaches the denominator below.
									if (DiodenVerluste >= 0.99)
										DiodenVerluste = 0;

									double module_P_mpp = module1.Pmpp;

									// The ideal power of the field is the plain sum of module Pmpp
									// values.
									sumPmppForPmppIdeal = sumPmppForPmppIdeal + module_P_mpp;
									// The denominator equals (1 - D)(1 - c2). Example: Pmpp 300, D
									// 0.1, c2 0.02 gives 300 / 0.882 ≈ 340.1.
									double realVoltageAfterDiodesAndLifeTime = module_P_mpp / (1-DiodenVerluste-c2*(1- DiodenVerluste));
									
									// With the example above this is 340.1 × 0.1 ≈ 34.0.
									double diodLossAbsolut = realVoltageAfterDiodesAndLifeTime * DiodenVerluste;
									diodeLoss = diodeLoss + diodLossAbsolut;

									// With the example above this is 340.1 × 0.9 × 0.02 ≈ 6.1, so
									// 300 + 34.0 + 6.1 gives back the gross 340.1.
									double userDefLossAbsoult = realVoltageAfterDiodesAndLifeTime * (1 - DiodenVerluste) * c2;
									mismatchloss = mismatchloss + userDefLossAbsoult;

									// Optimizer losses are taken as absolute values from each
									// module and summed without scaling.
									double f1 = module1.PowerOptimizerLosses;
									powerOptimizerLosses = powerOptimizerLosses + f1;

									//temperaturverluste sind negativ
									temperatureLoss = (temperatureLoss + realVoltageAfterDiodesAndLifeTime*(-1)*(1-1/(1- module1.TemperaturVerlust)));
								}
							}

							//das ist der Power-Loss durch das Verkabelung
							double a2 = Igen_NT * Igen_NT * f.RkabelDC.Value;
							f.EverlustDCKabel.NewValue = a2;
							f.EverlustStringVerkabelung.NewValue = GesamtLeistungMPP;
							
							// Uses the squared max_V from the curve scan with the same cable
							// resistance; it enters only the ohmic term ev4KW.
							double EVsimFeld = max_V * max_V * f.RkabelDC.Value; //DCKabelVerlust im MPP
							// Averages the one entry added per module or optimizer across all
							// strings of the field.
							f.RatioPmppZuPmppUnverschattet.NewValue =GesamtLeistungRatioWithoutShadowDividedByRealValue.Average();

							f.Eideal.NewValue = sumPmppForPmppIdeal;
							// The ideal power is multiplied by StepSize here, so cz sums energy
							// while n sums power.
							cz += sumPmppForPmppIdeal*info.StepSize;
							
							n += GesamteLeistungMPPVorVerkabelung;
							
							f.E.NewValue = GesamteLeistungMPPVorVerkabelung;
							f.EverlustTemperatur.NewValue = temperatureLoss;
							f.EverlustDioden.NewValue = diodeLoss;
							f.EverlustMismatchUser.NewValue = mismatchloss;
							f.EverlustPowerOptimizer.NewValue = powerOptimizerLosses;
							
							// Difference between the two sets of resistive terms: cable and string
							// terms at the curve's best point, minus those at the tracker's
							// operating point.
							double ev4KW = EVsimFeld + GesamtGesamtLeistungMPPIdeal -
                                                  (a2 + GesamtLeistungMPP);
							// Mismatch is the residual: ideal power minus produced power, string
							// wiring, cable and optimizer losses. Example: 10000 − 9200 − 150 −
							// 100 − 50 = 500.
							double ev5KW = sumPmppForPmppIdeal -
                                                  GesamteLeistungMPPVorVerkabelung - GesamtLeistungMPP - a2 -
                                                  powerOptimizerLosses;
							f.EverlustMismatch.NewValue = ev5KW;
							f.EgewinnOhmisch.NewValue = ev4KW;
						}
						else
						{
							// Fields without a usable curve report zero losses. Their shading
							// ratio is 1.0, and they add nothing to n or cz.
							f.EverlustDCKabel.NewValue = 0;
							f.EverlustStringVerkabelung.NewValue = 0;
							f.RatioPmppZuPmppUnverschattet.NewValue = 1.0;

							f.Eideal.NewValue = 0;
							cz += 0;
							n += 0;
							f.E.NewValue = 0;
							f.EverlustTemperatur.NewValue = 0;
							f.EverlustDioden.NewValue = 0;
							f.EverlustMismatchUser.NewValue = 0;
							f.EverlustPowerOptimizer.NewValue = 0;

							f.EverlustMismatch.NewValue = 0;
							f.EgewinnOhmisch.NewValue = 0;
						}
					}

					// Buffered IV logs are flushed whenever simulation time in hours is an exact
					// multiple of 24, so once per simulated day at step boundaries that land on
					// midnight.
					if (info.SimulationTime / 3600d % 24 == 0)
					{
						SaveIVLogToDisc();
					}

					// On the last step before StopTime the logs are flushed, then the streams are
					// closed and empty per-string files are removed.
					if (info.SimulationTime == info.StopTime - info.StepSize)
					{
						SaveIVLogToDisc();
                        CheckIVLogFilesForLength();
                    }
					// Übergabe an den Bus
					this.E.NewValue = n * info.StepSize;
					
					this.P.NewValue = n;
					this.EIdeal.NewValue = cz;

					// Resetting to 0 and returning Wait ends the step, so the next call starts
					// again with the input checks.
					this.loop = 0;
					state = SimulationStatus.Wait;

					break;
			}


            return state;
        }

		/// <summary>
		/// Opens one CSV stream per logged field and one per string when a field has more than one
		/// string. Index positions are recorded so SaveIVLogToDisc can find each stream by file
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void InitialiseIVLogger()
        {
            if (!info.SimLoggingInfo.LogToDisc)
                return;

            // The directory is created if it is missing; file names are formed by appending
            // directly to IVLogDirectory, so that path must end with a separator.
            if (!Directory.Exists(info.SimLoggingInfo.IVLogDirectory))
                Directory.CreateDirectory(info.SimLoggingInfo.IVLogDirectory);

            ivListStreams = new List<StreamWriter>();
            portIndexesDictionary = new Dictionary<string, int>();

            int index = 0;
            foreach (var pvFeld in Felder)
            {
                if (pvFeld.OutKennlinie.LogThis)
                {
                    // Files are opened with OpenOrCreate and ReadWrite sharing. Each writer sits
                    // on a BufferedStream over the FileStream.
                    ivListStreams.Add(new StreamWriter(new BufferedStream(
                        new FileStream(info.SimLoggingInfo.IVLogDirectory + pvFeld.Name + "-ivlog.csv", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))));

                    portIndexesDictionary.Add(pvFeld.Name + "-ivlog.csv", index);
                    index++;

                    // Per-string streams are opened only for fields with more than one string,
                    // numbered from 1. This matches the check in SaveIVLogToDisc.
                    if (pvFeld.Straenge.Value > 1)
                    {
                        for (int j = 0; j < pvFeld.Straenge.Value; j++)
                        {
                            ivListStreams.Add(new StreamWriter(new BufferedStream(
                                    new FileStream(info.SimLoggingInfo.IVLogDirectory + pvFeld.Name + "-ivlogstring" + (j + 1).ToString() + ".csv", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))));

                            portIndexesDictionary.Add(pvFeld.Name + "-ivlogstring" + (j + 1).ToString() + ".csv", index);
                            index++;
                        }
                    }
                }
            }

            foreach (StreamWriter writer in ivListStreams)
            {
                // AutoFlush makes each Write push its text through to the stream right away.
                writer.AutoFlush = true;
            }
        }

		/// <summary>
		/// Closes every open IV stream, then deletes per-string log files that are still empty. It
		/// is called after the final step and from Destroy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckIVLogFilesForLength()
        {
            if (!info.SimLoggingInfo.LogToDisc)
                return;
            if (ivListStreams != null)
            {
                foreach (var streamWriter in ivListStreams)
                {
                    streamWriter.Close();
                }
            }

            foreach (var pvFeld in Felder)
            {
                if (pvFeld.OutKennlinie.LogThis)
                {
                    if (pvFeld.Straenge.Value > 1)
                    {
                        for (int j = 0; j < pvFeld.Straenge.Value; j++)
                        {
                            // The path is built the same way as in InitialiseIVLogger, so the
                            // files it checks are the ones opened there.
                            string path = info.SimLoggingInfo.IVLogDirectory + pvFeld.Name + "-ivlogstring" + (j + 1).ToString() + ".csv";
                            if (File.Exists(path)
                            && new FileInfo(path).Length == 0)
                            {
                                File.Delete(path);
                            }
                        }

                    }
                }
            }
        }


		/// <summary>
		/// Writes each field's buffered IV text, and each string's text when the field has several
		/// strings, to its stream. The buffers are then replaced so the text is not written twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveIVLogToDisc()
		{
			if (!info.SimLoggingInfo.LogToDisc)
				return;

			// Streams are opened lazily on the first flush, so no files are touched unless logging
			// to disc is enabled.
			if (ivListStreams == null)
				InitialiseIVLogger();

			foreach (var pvFeld in Felder)
			{
				if (pvFeld.ivListFeld.Length > 0)
				{
					// The lookup by file name throws KeyNotFoundException if no stream was opened
					// under that name.
					int index = portIndexesDictionary[pvFeld.Name + "-ivlog.csv"];

					ivListStreams[index].Write(pvFeld.ivListFeld.ToString());
					pvFeld.ivListFeld = new StringBuilder();
				}
				// String buffers are written only for fields with more than one string, numbering
				// them from 1 like the file names.
				if (pvFeld.Straenge.Value > 1)
				{
					for (int j = 0; j < pvFeld.ivListStraenge.Count; j++)
					{
						if (pvFeld.ivListStraenge[j].Length > 0)
						{
							int index2 = portIndexesDictionary[pvFeld.Name + "-ivlogstring" + (j + 1).ToString() + ".csv"];

							ivListStreams[index2].Write(pvFeld.ivListStraenge[j].ToString());
							pvFeld.ivListStraenge[j] = new StringBuilder();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true only when tracking is active and some module referring to this reference
		/// module's Id reports a shadow for the current time and step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool UebergabeparameterShadingInputForBeamLength(IRefModul refModul)
        {
	        if (!isTracking)
		        return false;
	        // x is the reference module's Id, compared with each entry of every module's reference
	        // list.
	        string x = refModul.Modul.Id.Value;
            foreach (var pvFeld in Felder)
			{
				foreach (var pvModulList in pvFeld.StrangModule)
				{
					foreach (var pvModul in pvModulList)
					{
                        var comp = pvModul.GetRefModComparer();
                        foreach (string s in comp)
                        {
                            if (s.Equals(x) && pvModul.HasShadow(info.SimulationTime, info.StepSize))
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
		/// Sums each module's soiling value for the given month over all strings of the field,
		/// giving a field total rather than an average.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetTotalVerschmutzung(PVFeld f, int month)
		{
			double verschmutzung = 0;

			for (int j = 0; j < f.Straenge.Value; j++)
			{
				foreach (var module in f.StrangModule[j])
				{
					verschmutzung += module.GetVerschmutzung(month);
				}
			}

			return verschmutzung;
		}

		/// <summary>
		/// Averages the bifaciality ratio of every module and optimizer in the field's strings;
		/// each one counts once, whatever its power.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetAverageRatioBifaciality(PVFeld f)
		{
			List<double> a = new List<double>();

			for (int j = 0; j < f.Straenge.Value; j++)
			{
				foreach (var module in f.StrangModule[j])
				{
					double v = module.GetBifacialityRatio();
					a.Add(v);
				}
			}

			return a.Average();
		}



		/// <summary>
		/// Collects the reference modules, PV fields, power optimizers and modules of the generator and initialises them.
		/// Must be invoked before the actual simulation starts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Initialise ()
		{
			// Every list is rebuilt here from SubComponents, so repeated initialisation starts
			// from empty lists.
			base.Initialise();

			RefModule = new List<IRefModul>();

			// Matching uses the exact runtime type, so a subclass of one of these four reference
			// module classes is not collected.
			foreach (var subComponent in this.SubComponents)
			{
				if (subComponent.GetType() == typeof(RefPVModulPVSol))
				{
					RefModule.Add((IRefModul) (RefPVModulPVSol) subComponent);
				}
				else if (subComponent.GetType() == typeof(RefPVModul1D))
				{
					RefModule.Add((IRefModul) (RefPVModul1D) subComponent);
				}
				else if (subComponent.GetType() == typeof(RefPVModul2D))
				{
					RefModule.Add((IRefModul) (RefPVModul2D) subComponent);
				}
				else if (subComponent.GetType() == typeof(RefPVModulSandia))
				{
					RefModule.Add((IRefModul) (RefPVModulSandia) subComponent);
				}
			}

			Felder = new List<PVFeld>();

			foreach (var subComponent in this.SubComponents)
			{
				if (subComponent.GetType() == typeof(PVFeld))
				{
					PVFeld f = (PVFeld) subComponent;
					// One empty list per string is prepared before modules are assigned, so later
					// code can index strings directly.
					f.StrangModule = new List<List<IPvModul>>();

					for (int i = 0; i < f.Straenge.Value; i++)
					{
						var l = new List<IPvModul>();
						f.StrangModule.Add(l);
					}
					Felder.Add(f);
				}
			}
			
			LeistungsOptimierer = new List<Leistungsoptimierer>();
			foreach (var subComponent in this.SubComponents)
			{
				if (subComponent.GetType() == typeof(Leistungsoptimierer))
				{
					Leistungsoptimierer l = (Leistungsoptimierer)subComponent;
					// Power optimizers get their own string lists, sized by ModulStraenge.
					l.StrangModule = new List<List<IPvModul>>();

					for (int i = 0; i < l.ModulStraenge.Value; i++)
					{
						var s = new List<IPvModul>();
						l.StrangModule.Add(s);
					}
					LeistungsOptimierer.Add(l);
				}
			}
			
			foreach (var subComponent in this.SubComponents)
			{
				if (subComponent.GetType() == typeof(PVModul))
				{
					PVModul module = (PVModul) subComponent;

					// SetRefMod is called for each reference module whose Id equals the module's
					// Ref; with duplicate Ids the last match is the one kept.
					foreach (IRefModul r in RefModule.Where(a => a.Modul.Id.Value != null && a.Modul.Id.Value == module.Ref.Value))
					{
						module.SetRefMod(r);
					}

					// Strang is 1-based, so string 1 goes into index 0; fields are matched by the
					// module's PVFeld Id.
					foreach (var f in Felder.Where(a => !string.IsNullOrEmpty(a.Id.Value)).Where(a => a.Id.Value == module.PVFeld.Value))
					{
						f.StrangModule[module.Strang.Value - 1].Add(module);
					}
					
					// A module is also added to the string lists of any optimizer whose Id equals
					// its PVFeld value.
					foreach (var f in LeistungsOptimierer.Where(l => !string.IsNullOrEmpty(l.Id.Value)).Where(a => a.Id.Value == module.PVFeld.Value))
					{
						f.StrangModule[module.Strang.Value - 1].Add(module);
					}
					// PrepareModule runs after the module has been linked to its reference module
					// and added to fields.
					module.PrepareModule();
				}
			}


			// Power optimizers are appended after all modules, so they come last in the string
			// lists of the field given by their PVFeld and StrangInFeld values.
			foreach (var powerOptimizer in LeistungsOptimierer)
			{
				foreach (var f in Felder.Where(a => !string.IsNullOrEmpty(a.Id.Value)).Where(a => a.Id.Value == powerOptimizer.PVFeld.Value))
				{
					f.StrangModule[powerOptimizer.StrangInFeld.Value - 1].Add(powerOptimizer);
				}
			}
			    
			
			// Reference modules are initialised before optimizers and fields, and only after all
			// string lists are complete.
			foreach (var refModul in RefModule)
			{
				refModul.Initialise(info);
			}
			foreach (var powerOptimizer in LeistungsOptimierer)
			{
				powerOptimizer.Initialise();
			}
			foreach (var f in Felder)
			{
				f.Initialise();
			}


			// Tracking is decided last, because it inspects the fully populated string lists.
			isTracking = CheckIfTracking();
		}

		/// <summary>
		/// Returns true as soon as any module or optimizer in any field string reports
		/// IsWithShadows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CheckIfTracking()
		{
			foreach (var pvFeld in Felder)
			{
				foreach (var pvModulList in pvFeld.StrangModule)
				{
					foreach (var pvModul in pvModulList)
					{
						if (pvModul.IsWithShadows())
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Used to close all file streams on finalisation of components, on user request or on exception. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Destroy ()
		{
			// Without logging to disc no streams exist, so Destroy does nothing; otherwise it
			// closes streams and removes empty per-string logs.
			if (!info.SimLoggingInfo.LogToDisc)
				return;

			CheckIVLogFilesForLength();
		}
	}
}
