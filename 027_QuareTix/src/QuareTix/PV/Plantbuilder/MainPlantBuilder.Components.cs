/*
 * Builds the simulation components of a plant from project, product and thermal data and registers
 * them for the simulation. Top-level components such as the PV generator, the constant and
 * temperature inputs, the storage tank, the heat and warm-water profiles, the boiler, the heat
 * pump and the energy balance go into Plant.ComponentInterfaces. Sub-components such as the
 * reference module, the PV fields, the power optimizers, the single modules and the balance zones
 * go into the PartInterfaces of the generator or balance passed in, so that parent has to be
 * created first. These pieces point to each other only through name strings built from SimDict
 * prefixes and numbers, so the name formats in the different methods must stay in step. State
 * shared with the rest of the class includes Plant, _temperatureConnection, CancellationToken,
 * SimulateWithoutShadow and CalculationRateAcSimulationX.
 */
namespace QuareTix.PV.Plantbuilder
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using QuareTix.Common;
    using QuareTix.PV.Common;
    using BravoMex.Common.UnitConversion;
    using BravoMex.PV.Calculation.Services;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;
    using BravoMex.Simulation.Core;

    /// <summary>
    /// Main class for PlantBuilder
    /// </summary>
    public abstract partial class MainPlantBuilder
    {
        #region Add Simulation Components Methods

        /// <summary>
        /// Add profile temperature array component for heat plants simulation
        /// </summary>
        /// <returns>ArrayVorgabe</returns>
        protected ArrayVorgabe AddTemperatureArrayComponentForHeatProfile(double[] temperature)
        {
            // The component has no parent; the whole temperature series is handed over as its
            // Werte value and the component is registered at plant level.
            ArrayVorgabe arrayVorgabe = new ArrayVorgabe(SimDict.ArrayVorgabe, null);
            arrayVorgabe.Werte.Value = temperature;
            Plant.ComponentInterfaces.Add(arrayVorgabe);

            return arrayVorgabe;
        }

        /// <summary>
        /// Adds a PV generator
        /// </summary>
        /// <returns>PVGenerator</returns>
        protected PVGenerator AddPVGenerator()
        {
            // The generator's ambient temperature input is attached to the shared
            // _temperatureConnection, so that field has to be set up before any generator is
            // added.
            var pvGen = new PVGenerator(SimDict.PVGenerator, null);

            _temperatureConnection.AddPort(pvGen.InTumgebung);
            Plant.ComponentInterfaces.Add(pvGen);

            return pvGen;
        }

        /// <summary>
        /// Determine if PV-Sol model is used
        /// </summary>
        /// <param name="isStandardTeillast">is module has standard approximation of partload</param>
        /// <param name="is2DPossible">is approximation 2D possible</param>
        /// <returns>true if module has PVSOL model</returns>
        public static bool IsPvsolModel(bool isStandardTeillast, bool is2DPossible)
        {
            // Returns true when either input is false, e.g. (true, true) gives false and (true,
            // false) gives true.
            return !isStandardTeillast || !is2DPossible;
        }

        /// <summary>
        /// Add PVModuleModel to PV-Generator
        /// </summary>
        /// <param name="pvGen">PV-Generator</param>
        /// <param name="pvRefModulDto">PVRefModulDto</param>
        /// <returns>RefPVModul component</returns>
        protected RefPVModul AddPVRefModul(PVGenerator pvGen, PVRefModulDto pvRefModulDto)
        {
            // Chooses between the PV-Sol and the 2D reference-module model, fills one module
            // object from the product data and attaches the chosen wrapper to the generator. The
            // returned module is the one held by that wrapper, so changes to it after the call
            // reach the simulation.
            var pvModel = pvRefModulDto.PvModuleModel.Data;

            // Routine für Kapazitäten und Zellen-anzahl
            var isPvSolModel = true;
            // These defaults hold when the product has no standard part-load operation: the PV-Sol
            // wrapper is used, one string per circuit is assumed and the cell count is taken
            // unchanged from the product.
            var is2DModelPossible = true;
            var stringsPerCircuit = 1;
            var calcNrOfCells = pvModel.CellCount;

            var pvMod = new PVModuleCalculator(pvModel);
            var pvModuleCalc = new PvModuleCalculationModel();

            // PvsolModul
            isPvSolModel = pvModel.StandardPartLoadOperation;
            if (isPvSolModel)
            {
                var pvmoduleInfos = new Dictionary<string, string>();

                // Inside this branch the first argument is always true, so the result is the
                // negation of the calculator's own 2D check: the flag ends up true, and the PV-Sol
                // path is taken, when the calculator reports no 2D model, and false, so the 2D
                // path runs, when it reports one.
                is2DModelPossible = IsPvsolModel(isPvSolModel, pvMod.Is2DModelPossible(pvModel.CellCount.ToInt()));

                var calculatedNrOfCellsPerString = pvMod.GetCalculatedNrOfCellsPerString(pvModel.OpenCircuitVoltage.ToDouble());
                var nrOfCellsPerString = pvMod.GetNrOfCellsPerString(calculatedNrOfCellsPerString, pvModel.CellCount.ToInt());
                stringsPerCircuit = pvMod.GetNrOfStrings(nrOfCellsPerString, pvModel.CellCount.ToInt());
                // The cell count written to the module is rebuilt from the split into strings,
                // e.g. 3 strings of 20 cells give 60.
                calcNrOfCells = stringsPerCircuit * nrOfCellsPerString;

                if (is2DModelPossible)
                {
                    // On this path the calculated values go only into the info dictionary, and
                    // pvModuleCalc keeps its empty default because it is read only on the 2D path.
                    pvMod.BerechnePVSOLParameter(ref pvmoduleInfos);
                }
                else
                {
                    // The voltage and current coefficients are passed as relative values, each
                    // divided by its STC value and by 1000, e.g. a coefficient of 120 with an
                    // open-circuit voltage of 40 gives 120 / 40 / 1000 = 0.003.
                    pvModuleCalc = pvMod.Berechne2DParameter(
                        ref pvmoduleInfos,
                        pvModel.VoltageCoefficient.ToDouble() / pvModel.OpenCircuitVoltage.ToDouble() / 1000,
                        pvModel.CurrentCoefficient.ToDouble() / pvModel.ShortCircuitCurrent.ToDouble() / 1000,
                        pvModel.CellCount.ToInt());
                }
            }

            // Exactly one of the two wrappers is created, as chosen by the flag, and the other
            // stays null. Each wrapper's name ends in the model area number, so several reference
            // modules can share one generator.
            var if2DRefPvModul = is2DModelPossible
                ? null
                : new RefPVModul2D(pvGen, SimDict.RefPVModul2D + pvRefModulDto.ModelflaechenNr);

            var ifPVSolRefModul = is2DModelPossible
                ? new RefPVModulPVSol(pvGen, SimDict.RefPVModulPvSol + pvRefModulDto.ModelflaechenNr)
                : null;

            // Only the module of the wrapper that was created is read, so the null one is never
            // dereferenced.
            var module = is2DModelPossible
                ? ifPVSolRefModul.Modul
                : if2DRefPvModul.Modul;

            module.Id.Value = pvRefModulDto.ModulflaechenId;
            module.I0STC.Value = pvModel.ShortCircuitCurrent;
            module.U0STC.Value = pvModel.OpenCircuitVoltage;
            module.ImppSTC.Value = pvModel.MPP_Current;
            module.UmppSTC.Value = pvModel.MPP_Voltage;
            // Height times width is divided by 1000 twice, e.g. 1700 × 1000 gives 1.7.
            module.Area.Value = (pvModel.Height * pvModel.Width) / 1000 / 1000;
            module.Weight.Value = pvModel.Weight;
            module.NrOfDiodes.Value = pvModel.DiodeCount.ToInt();
            module.CellTypeID.Value = CellTypeHelper.ConvertCellType(pvModel.CellType).ToInt();

            // A true standard cell connection maps to the string "Long" and anything else to
            // "Cross".
            module.StringOrientation.Value = pvModel.StandardCellConnection.ToBool() ? "Long" : "Cross";
            module.IsHalfCellModule.Value = pvModel.IsHalfCellModule;
            module.NrOfCells.Value = calcNrOfCells;
            module.dI_dT.Value = pvModel.CurrentCoefficient.ToSIValue(Unit.Stromkoeffizient);
            module.dU_dT.Value = pvModel.VoltageCoefficient.ToSIValue(Unit.Spannungskoeffizient_);
            module.dEta_dT.Value = pvModel.OutputpowerCoefficient;
            module.Einbau.Value = pvRefModulDto.Einbausituation;
            module.BifacialityFactor.Value = pvRefModulDto.BifacialityFactor;

            module.Herstellerabweichung.Value = 0;
            // Temperature modelling is turned off for a characteristic-curve build, and the loss
            // inputs below are zeroed in that case.
            module.CalculateTemperature.Value = !pvRefModulDto.ForKennlinie;
            if (!pvRefModulDto.ForKennlinie)
            {
                module.Ver_Herstellerangaben.Value = pvRefModulDto.MismatchHersteller;

                var hasPowerOptimizerWithOptimizerMode = pvModel.PowerOptimizer is not null && (pvModel.PowerOptimizer.PowerOptimizerMode == PowerOptimizerMode.Full || pvModel.PowerOptimizer.PowerOptimizerMode == PowerOptimizerMode.SubstringFull);
                // Diode losses are set to zero when shading is not simulated or when the optimizer
                // works in Full or SubstringFull mode. In every other case the configured loss
                // value is used.
                module.Ver_Dioden.Value = SimulateWithoutShadow || hasPowerOptimizerWithOptimizerMode
                    ? 0
                    : pvRefModulDto.VerlusteInDioden;
                module.Ver_Verschmutzung.Value = pvRefModulDto.Verschmutzung;
            }
            else
            {
                module.Ver_Herstellerangaben.Value = 0;
                module.Ver_Dioden.Value = 0;
                // The soiling input takes a one-element array of zero here instead of the
                // configured series.
                module.Ver_Verschmutzung.Value = new double[1];
            }

            if (pvModel.PowerOptimizer is not null)
            {
                // The optimizer's own maximum output voltage is used only with an internal SE
                // optimizer and inverter or in Full mode. Otherwise the module's open-circuit
                // voltage acts as the output limit.
                double maxOutputVoltage = pvRefModulDto.HasInternalSEPowerOptimizerAndInverter || pvModel.PowerOptimizer.PowerOptimizerMode == PowerOptimizerMode.Full
                    ? pvModel.PowerOptimizer.MaxOutputVoltage
                    : pvModel.OpenCircuitVoltage;

                module.HasPowerOptimizer.Value = true;
                module.PowerOptimizerUmin.Value = pvModel.PowerOptimizer.U_MPP_Min;
                module.PowerOptimizerUmax.Value = pvModel.PowerOptimizer.U_MPP_Max;
                module.PowerOptimizerImax.Value = pvModel.PowerOptimizer.MaxInputCurrent;
                module.PowerOptimizerImaxOut.Value = pvModel.PowerOptimizer.MaxOutputCurrent;
                module.PowerOptimizerUmaxOut.Value = maxOutputVoltage;
                module.PowerOptimizerPdc.Value = pvModel.PowerOptimizer.RatedDCOutputPower;
                module.PowerOptimizerVocReduction.Value = pvModel.PowerOptimizer.VocReduction;
                // The efficiency curve pairs the shared X points of the class with the optimizer's
                // own efficiency values as Y, so both arrays are expected to line up point by
                // point.
                module.PowerOptimizerEta_EfficiencyCurve_X.Value = CalculationRateAcSimulationX;
                module.PowerOptimizerEta_EfficiencyCurve_Y.Value = pvModel.PowerOptimizer.GetEfficiencyPoints().ToArray();
                module.PowerOptimizerMode.Value = pvModel.PowerOptimizer.PowerOptimizerMode.ToString();
            }
            else
            {
                // Without an optimizer every optimizer input is still given a neutral value, with
                // zeros, one-element arrays and an empty mode string, so that no parameter of the
                // module is left unset.
                module.HasPowerOptimizer.Value = false;
                module.PowerOptimizerUmin.Value = 0;
                module.PowerOptimizerUmax.Value = 0;
                module.PowerOptimizerImax.Value = 0;
                module.PowerOptimizerImaxOut.Value = 0;
                module.PowerOptimizerUmaxOut.Value = 0;
                module.PowerOptimizerPdc.Value = 0;
                module.PowerOptimizerVocReduction.Value = 0;
                module.PowerOptimizerEta_EfficiencyCurve_X.Value = new double[1];
                module.PowerOptimizerEta_EfficiencyCurve_Y.Value = new double[1];
                module.PowerOptimizerMode.Value = "";
            }

            if (is2DModelPossible)
            {
                // The second measured operating point of the product (G2, Isc2, Uoc2, Umpp2,
                // Impp2) feeds the PV-Sol part-load inputs.
                ifPVSolRefModul.GTL.Value = pvModel.G2;
                ifPVSolRefModul.I0TL.Value = pvModel.Isc2;
                ifPVSolRefModul.U0TL.Value = pvModel.Uoc2;
                ifPVSolRefModul.UmppTL.Value = pvModel.Umpp2;
                ifPVSolRefModul.ImppTL.Value = pvModel.Impp2;
                ifPVSolRefModul.Modul = module;
            }
            else
            {
                // Herstellerabhängige 2D Approximationsberechnung
                if2DRefPvModul.EGap.Value = pvModuleCalc.Egap.Value;
                // Here the fitted 2D parameters come from Berechne2DParameter, which ran above
                // because this path is taken only when that branch was taken too.
                if2DRefPvModul.C1.Value = pvModuleCalc.C1.Value;
                if2DRefPvModul.C2.Value = pvModuleCalc.C2.Value;
                if2DRefPvModul.M1.Value = pvModuleCalc.M1.Value;
                if2DRefPvModul.M2.Value = pvModuleCalc.M2.Value;
                if2DRefPvModul.Cs1.Value = pvModuleCalc.CS1.Value;
                if2DRefPvModul.Cs2.Value = pvModuleCalc.CS2.Value;
                if2DRefPvModul.RsSTC.Value = pvModuleCalc.Rs.Value;
                if2DRefPvModul.RpSTC.Value = pvModuleCalc.Rp.Value;
                if2DRefPvModul.IphSTC.Value = pvModuleCalc.Iph.Value;
                if2DRefPvModul.NrOfStrings.Value = stringsPerCircuit;
                if2DRefPvModul.Modul = module;
            }

            // The null-coalescing picks whichever wrapper was created, and the cast gives both
            // sides of the expression a common type.
            pvGen.PartInterfaces.Add(ifPVSolRefModul ?? (SubComponent)if2DRefPvModul);

            return module;
        }

        /// <summary>
        /// Adds a PVFeld to the given PV-Generator
        /// </summary>
        /// <param name="pvGen">PV-Generator to be added for the PVFeld</param>
        /// <param name="verschaltungNr">Verschaltung No.</param>
        /// <param name="wechselrichterTypNr">WrType No.</param>
        /// <param name="mppNr">Mpp Tracker No.</param>
        /// <param name="straenge">Nr. of strings in parallel</param>
        /// <param name="stringResistance">String resistance</param>
        /// <returns>PVFeld</returns>
        protected PVFeld AddPvFeld(PVGenerator pvGen, int verschaltungNr, int wechselrichterTypNr, int mppNr, int straenge, double stringResistance)
        {
            // PVFeld
            var pvFeldName = string.Format("{0}{1}-{2}-{3}", SimDict.PVFeld, verschaltungNr, wechselrichterTypNr, mppNr);
            // The name doubles as the field's Id and is the key that optimizers and modules use to
            // refer to this field. For example, Verschaltung 1, inverter type 2 and MPP tracker 3
            // give the SimDict.PVFeld prefix followed by "1-2-3".
            var pvFeld = new PVFeld(pvGen, pvFeldName);
            pvFeld.Id.Value = pvFeldName;
            pvFeld.Straenge.Value = straenge;
            pvFeld.Rstrang.Value = stringResistance;
            pvGen.PartInterfaces.Add(pvFeld);

            return pvFeld;
        }

        /// <summary>
        /// Creates one power optimizer on the generator and links it to its PV field through the
        /// field's name, then sets its electrical limits from the optimizer product.
        /// </summary>
        private Leistungsoptimierer AddLeistungsoptimierer(PVGenerator pvGen, WrModel wrModel, int verschaltungNr, int wrNr, int mppNr, int leistungsoptNr, int strangInFeld, int anzahlModulStrings, ProductsPowerOptimizer leistungsoptModel, double maxOutputCurrent, double maxOutputVoltage, double umaxMppTrackerOut)
        {
            // PVFeld und Leistungsoptimierer adden
            var pvLoName = string.Format("{0}{1}-{2}-{3}-{4}", SimDict.Leistungsoptimierer, verschaltungNr, wrNr, mppNr, leistungsoptNr);
            // The optimizer number is a fourth name part on top of the three field parts, so
            // optimizers on the same MPP tracker get different names.
            var leistungsoptimierer = new Leistungsoptimierer(pvGen, pvLoName);
            leistungsoptimierer.Id.Value = pvLoName;
            leistungsoptimierer.ModulStraenge.Value = anzahlModulStrings;
            // This string has to match the name AddPvFeld builds from the same numbers, or the
            // optimizer refers to a field that does not exist.
            leistungsoptimierer.PVFeld.Value = String.Format("{0}{1}-{2}-{3}", SimDict.PVFeld, verschaltungNr, wrNr, mppNr);
            leistungsoptimierer.StrangInFeld.Value = strangInFeld;

            leistungsoptimierer.Umin.Value = leistungsoptModel.U_MPP_Min;
            leistungsoptimierer.Umax.Value = leistungsoptModel.U_MPP_Max;
            leistungsoptimierer.Imax.Value = leistungsoptModel.MaxInputCurrent;
            // Output current and voltage limits depend on whether the inverter manufacturer is
            // ZalbeRa, and the given values act as the fallback inputs.
            leistungsoptimierer.ImaxOut.Value = leistungsoptModel.GetMaxOutputCurrent(wrModel.IsHerstellerZalbeRa, maxOutputCurrent);
            leistungsoptimierer.UmaxOut.Value = leistungsoptModel.GetMaxOutputVoltage(wrModel.IsHerstellerZalbeRa, maxOutputVoltage);
            leistungsoptimierer.UmaxMppTrackerOut.Value = umaxMppTrackerOut;
            leistungsoptimierer.PDC.Value = leistungsoptModel.RatedDCOutputPower;
            leistungsoptimierer.VocReduction.Value = leistungsoptModel.VocReduction;
            // As in AddPVRefModul, the shared X points are paired with this optimizer's efficiency
            // values.
            leistungsoptimierer.EfficiencyCurve_X.Value = CalculationRateAcSimulationX;
            leistungsoptimierer.EfficiencyCurve_Y.Value = leistungsoptModel.GetEfficiencyPoints().ToArray();
            var optimizerMode = leistungsoptModel.PowerOptimizerMode.ToString();
            // ZalbeRa optimizers get an "SE" suffix on the mode string, so the simulation can
            // tell them apart from other optimizers in the same mode.
            if (leistungsoptModel.IsZalbeRa())
            {
                optimizerMode += "SE";
            }

            leistungsoptimierer.OptimizerMode.Value = optimizerMode;

            pvGen.PartInterfaces.Add(leistungsoptimierer);

            return leistungsoptimierer;
        }

        /// <summary>
        /// Creates one module and ties it to its reference module, its field or optimizer, and its
        /// string through the values it is given. Its name, for example with string 2, position 5
        /// and reference "R1", ends in "_S2_P5_MR1", so it is unique within one field or optimizer.
        /// </summary>
        private void AddPvModule(PVGenerator pvGen, string pvFeldOrLoName, int strang, int inReihe, string refModulId, List<ShadingRate> shadings, double hmez)
        {
            var name = SimDict.PVModul + pvFeldOrLoName + "_S" + strang + "_P" + inReihe + "_M" + refModulId;
            var module = new PVModul(pvGen, name);
            module.Ref.Value = refModulId;
            module.PVFeld.Value = pvFeldOrLoName;
            module.Strang.Value = strang;

            // Shading time series are set only when samples exist, and a null or empty list leaves
            // them at the component's default.
            if (shadings is not null && shadings.Count > 0)
            {
                (var zeit, var shnd, var shnv) = SplitShadings(shadings);
                module.ZeitReihe.Value = zeit;
                module.AbschattungsgradHorizontal.Value = shnd;
                module.AbschattungsgradVertikal.Value = shnv;
            }

            // A negative diffuse shading value is clamped to 0.
            module.AbschattungDiffus.Value = hmez >= 0 ? hmez : 0;
            pvGen.PartInterfaces.Add(module);
        }

        /// <summary>
        /// Splits the shading samples into their times and their horizontal and vertical degrees.
        /// </summary>
        private static (int[] zeit, sbyte[] shnd, sbyte[] shnv) SplitShadings(List<ShadingRate> shadings)
        {
            // The three arrays come from the same list in the same order, so index i of each
            // belongs to the same sample and all three have the same length.
            return (shadings.Select(x => x.Time).ToArray(), shadings.Select(x => x.Horizontal).ToArray(), shadings.Select(x => x.Vertical).ToArray());
        }

        /// <summary>
        /// Add PV modules
        /// </summary>
        /// <param name="pvGen">Generator to be added for PVModule</param>
        /// <param name="pvFeldOrLoName">PVFeld or leistungsoptimierer name</param>
        /// <param name="AnzahlStrings">Nr. of modul strings in parallel</param>
        /// <param name="AnzahlInReihe">Nr. of modules in series</param>
        /// <param name="refModulId">Modul reference Nr.</param>
        protected void AddPvModules(PVGenerator pvGen, string pvFeldOrLoName, int AnzahlStrings, int AnzahlInReihe, string refModulId)
        {
            // Passes no shading model, so every module gets no direct shading and a diffuse value
            // of 0, with string and position numbers starting at 1.
            AddPvModules(pvGen, pvFeldOrLoName, 0, AnzahlStrings, 0, AnzahlInReihe, refModulId, null, null, null, 0, false);
        }

        /// <summary>
        /// Add PV modules
        /// </summary>
        /// <param name="pvGen">Generator to be added for PVModule</param>
        /// <param name="pvFeldOrLoName">PVFeld or leistungsoptimierer name</param>
        /// <param name="strangOffset">string offset</param>
        /// <param name="anzahlStrings">Nr. of modul strings in parallel</param>
        /// <param name="inReiheOffset">serial offset</param>
        /// <param name="anzahlInReihe">Nr. of modules in series</param>
        /// <param name="refModulId">Modul reference Nr.</param>
        /// <param name="substringModel">Model for shadows on this (sub)string, indexed via shadowNrInReiheOffset </param>
        /// <param name="dirShadows">All shadows from model, indexed via shadow numbers from dirModShading </param>
        /// <param name="difShadows">All diffuse shadow values, indexed via shadow numbers from difModShading </param>
        /// <param name="shadowNrInReiheOffset">linear offset in substringModel</param>
        /// <param name="optimizer">if there is an optimizer, there is a separate substringModel for every string - then shadowNrInReiheOffset needs to include an offset with the string number, and the stringlength is needed for this calculation</param>
        protected void AddPvModules(PVGenerator pvGen, string pvFeldOrLoName, int strangOffset, int anzahlStrings, int inReiheOffset, int anzahlInReihe, string refModulId, Visual3DShadingConfigurationSubstringModel substringModel, List<List<ShadingRate>> dirShadows, List<double> difShadows, int shadowNrInReiheOffset, bool optimizer)
        {
            // Adds anzahlStrings × anzahlInReihe modules. The numbers they receive are 1-based and
            // shifted by the offsets, e.g. strangOffset 2 with strg 0 gives string 3.
            for (var strg = 0; strg < anzahlStrings; strg++)
            {
                for (var reihe = 0; reihe < anzahlInReihe; reihe++)
                {
                    double hmez = 0;
                    var dirShadow = default(List<ShadingRate>);
                    if (substringModel is not null)
                    {
                        int shadowModelIndex;
                        if (optimizer)
                        {
                            // With an optimizer each string has its own part of the index list, so
                            // the row length is added once per string, e.g. offset 10, 8 modules
                            // in series, string 1 and position 3 give index 10 + 8 + 3 = 21.
                            shadowModelIndex = substringModel.Data.PVModuleIndices[shadowNrInReiheOffset + (strg * anzahlInReihe) + reihe];
                        }
                        else
                        {
                            // Without an optimizer the index depends only on the position in
                            // series, so every parallel string reads the same shading entries.
                            shadowModelIndex = substringModel.Data.PVModuleIndices[shadowNrInReiheOffset + reihe];
                        }

                        // The list index found above selects the shading data. A null
                        // direct-shadow list leaves the module without direct shading, and a null
                        // diffuse list gives 0.
                        dirShadow = dirShadows?[shadowModelIndex];
                        hmez = difShadows?[shadowModelIndex] ?? 0;
                    }

                    // After cancellation no more modules are added, but the loops still run to
                    // their end.
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        AddPvModule(pvGen, pvFeldOrLoName, strangOffset + strg + 1, inReiheOffset + reihe + 1, refModulId, dirShadow, hmez);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the DC cable resistance of a field from the cable list, which is indexed first by
        /// inverter and then by MPP tracker.
        /// </summary>
        private void SetRkabel(int mppOrder, AllCablesModel allCables, AcGridModel acNetz, PVFeld pv, int invOrder, bool hasNoPowerOptimizer, Visual3DShadingModel visual3DShadingModel)
        {
            // With a total-loss AC grid the string cable resistance is forced to 0 and the cable
            // list is not read at all.
            if (acNetz.Data.IsGesamtverlust)
            {
                // Verluste für die Strangleitung werden ignoriert.
                pv.RkabelDC.Value = 0;
                return;
            }

            // Visual3D: Find original inverter index of cable by name because any inverter can have been deleted or moved
            var cableIndex = hasNoPowerOptimizer ? visual3DShadingModel.GetKabelIndexModelClass(invOrder) : invOrder;

            // The MPP-tracker position picks the cable within that inverter's list, so both
            // indices have to lie inside the stored lists.
            pv.RkabelDC.Value = allCables.Data.ListOfCablesPerInverter[cableIndex].Data.ListOfCablesPerMppTrackers[mppOrder].GetGetResistance_Dc();
        }

        #endregion


        #region Components with simple type

        /// <summary>
        /// Add a simple constant value
        /// </summary>
        /// <param name="wert">value</param>
        /// <returns>KonstanteVorgabe</returns>
        protected KonstanteVorgabe AddKonstante(double wert)
        {
            // Every constant is created under the same SimDict.KonstanteU name and registered at
            // plant level, and its value sits in the wert field.
            var konstanteVorgabe = new KonstanteVorgabe(SimDict.KonstanteU, null);
            konstanteVorgabe.wert.Value = wert;
            Plant.ComponentInterfaces.Add(konstanteVorgabe);

            return konstanteVorgabe;
        }

        /// <summary>
        /// Creation for a storage tank component
        /// </summary>
        /// <returns>StorageTank</returns>
        protected StorageTank AddStorageTank(ThermalModel thermalModel)
        {
            // Nearly every setting is copied from thermalModel.Data. The heating-rod and heat-pump
            // presence flags come from the model's HasHeizstab and HasWaermepumpe instead, and the
            // PV-optimised flag is true only for the PvOptimized operation mode.
            var storageTank = new StorageTank(SimDict.StorageTank);
            storageTank.Diameter.Value = thermalModel.Data.StorageTankDiameter;
            storageTank.Height.Value = thermalModel.Data.StorageTankHeight;
            storageTank.IsolationThickness.Value = thermalModel.Data.StorageTankIsolationThickness;
            storageTank.MeanTemperatureInHeatedSideRooms.Value = thermalModel.Data.StorageTankMeanTemperatureInHeatedSideRooms;
            storageTank.MaxTemperatureForHeatingRod.Value = thermalModel.Data.StorageTankMaxTemperatureForHeatingRod;
            storageTank.MaxTemperatureForBoiler.Value = thermalModel.Data.StorageTankMaxTemperatureForBoiler;
            storageTank.HasHeatingConnected.Value = thermalModel.Data.StorageTankHasHeatingConnected;
            storageTank.HasDrinkingWaterConnected.Value = thermalModel.Data.StorageTankHasDrinkingWaterConnected;
            storageTank.HasHeatingRodConnected.Value = thermalModel.HasHeizstab;
            storageTank.HasHeatingRodSteplessPowerOutput.Value = thermalModel.Data.StorageTankHasHeatingRodSteplessPowerOutput;
            storageTank.HeatingRodPowerSteps.Value = thermalModel.Data.StorageTankHeatingRodPowerSteps;
            storageTank.IsLegionellaControlActive.Value = thermalModel.Data.StorageTankIsLegionellaControlActive;
            storageTank.LegionellaTargetTemperature.Value = thermalModel.Data.StorageTankLegionellaTargetTemperature;
            storageTank.LegionellaControlStartTime.Value = thermalModel.Data.StorageTankLegionellaControlStartTime;
            storageTank.LegionellaControlInterval.Value = thermalModel.Data.StorageTankLegionellaControlInterval;
            storageTank.HasHeatPumpConnected.Value = thermalModel.HasWaermepumpe;
            storageTank.IsHeatPumpModePvOptimised.Value = thermalModel.Data.HeatPumpOperationMode == HeatPumpOperationMode.PvOptimized;
            Plant.ComponentInterfaces.Add(storageTank);

            return storageTank;
        }

        /// <summary>
        /// Creation for a profile generator component for heating consumption
        /// </summary>
        /// <returns>ProfileGenerator for heating profile</returns>
        protected ProfileGenerator AddHeatingProfileGenerator(ThermalModel thermalModel)
        {
            var profileGeneratorheating = new ProfileGenerator(SimDict.HeatingProfileGenerator, null);
            profileGeneratorheating.TRoomNominal.Value = thermalModel.Data.HeatingProfileTRoomNominal;
            profileGeneratorheating.DeltaTRoomNight.Value = thermalModel.Data.HeatingProfileDeltaTRoomNight;
            profileGeneratorheating.THeatingThreshold.Value = thermalModel.Data.HeatingProfileTHeatingThreshold;
            profileGeneratorheating.TypeOfHeating.Value = thermalModel.Data.HeatingProfileTypeOfHeating;
            profileGeneratorheating.AreaEffective.Value = thermalModel.Data.HeatingProfileAreaEffective;
            profileGeneratorheating.TAmbNominal.Value = thermalModel.Data.HeatingProfileTAmbNominal;
            // Without heating the nominal heating load is set to 0, while all other profile
            // settings are still copied.
            profileGeneratorheating.HeatingLoadAtNominalTemperature.Value = thermalModel.HasHeizung ? thermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature : 0;
            profileGeneratorheating.IsNightTemperatureLowered.Value = thermalModel.Data.HeatingProfileIsNightTemperatureLowered;
            profileGeneratorheating.SecondOfDayForLowerTRoomStart.Value = thermalModel.Data.HeatingProfileLoweredNightStart;
            profileGeneratorheating.SecondOfDayForLowerTRoomEnd.Value = thermalModel.Data.HeatingProfileLoweredNightEnd;
            profileGeneratorheating.HeatingInactiveStart.Value = thermalModel.Data.HeatingInactiveStart;
            profileGeneratorheating.HeatingInactiveEnd.Value = thermalModel.Data.HeatingInactiveEnd;
            Plant.ComponentInterfaces.Add(profileGeneratorheating);

            return profileGeneratorheating;
        }

        /// <summary>
        /// Creation for a profile generator component for warm water consumption
        /// </summary>
        /// <returns>ProfileGenerator for heating generator</returns>
        protected WarmWaterProfileGenerator AddWarmWaterProfileGenerator(ThermalModel thermalModel)
        {
            var profileGeneratorWarmWater = new WarmWaterProfileGenerator(SimDict.WarmWaterProfileGenerator, null);
            // Without warm water the yearly demand is 0, but the yearly, weekly and daily profiles
            // are still passed on unchanged.
            profileGeneratorWarmWater.YearlyEnergyDemand.Value = thermalModel.HasWarmwasser ? thermalModel.Data.WarmWaterProfileYearlyEnergyDemand : 0;
            profileGeneratorWarmWater.ProfileYear.Value = thermalModel.Data.WarmwaterProfile.Year;
            profileGeneratorWarmWater.ProfileWeek.Value = thermalModel.Data.WarmwaterProfile.Week;
            profileGeneratorWarmWater.ProfileMonday.Value = thermalModel.Data.WarmwaterProfile.Monday;
            profileGeneratorWarmWater.ProfileTuesday.Value = thermalModel.Data.WarmwaterProfile.Tuesday;
            profileGeneratorWarmWater.ProfileWednesday.Value = thermalModel.Data.WarmwaterProfile.Wednesday;
            profileGeneratorWarmWater.ProfileThursday.Value = thermalModel.Data.WarmwaterProfile.Thursday;
            profileGeneratorWarmWater.ProfileFriday.Value = thermalModel.Data.WarmwaterProfile.Friday;
            profileGeneratorWarmWater.ProfileSaturday.Value = thermalModel.Data.WarmwaterProfile.Saturday;
            profileGeneratorWarmWater.ProfileSunday.Value = thermalModel.Data.WarmwaterProfile.Sunday;
            Plant.ComponentInterfaces.Add(profileGeneratorWarmWater);

            return profileGeneratorWarmWater;
        }

        /// <summary>
        /// Creation for a boiler component
        /// </summary>
        /// <returns>Boiler component</returns>
        protected Boiler AddBoiler(ThermalModel thermalModel)
        {
            var boiler = new Boiler(SimDict.Boiler, null);
            // The fuel type enum is handed over as its integer value.
            boiler.FuelType.Value = (int)thermalModel.Data.BoilerFuelType;
            boiler.HasLimitedHeatingPower.Value = thermalModel.Data.BoilerHasLimitedHeatingPower;
            boiler.MaximumHeatingPower.Value = thermalModel.Data.BoilerMaximumHeatingPower;

            Plant.ComponentInterfaces.Add(boiler);

            return boiler;
        }

        /// <summary>
        /// Creation for a heat pump component
        /// </summary>
        /// <returns>HeatPump</returns>
        protected HeatPump AddHeatPump(ThermalModel thermalModel)
        {
            var heatpump = new HeatPump(SimDict.HeatPump, null);
            heatpump.RatedThermalPower.Value = thermalModel.Data.HeatPumpNominalPower;
            heatpump.CopA2W35.Value = thermalModel.Data.HeatPumpNominalCOP;
            heatpump.CopA_7W35.Value = thermalModel.Data.HeatPumpCOP_Am7_W35;
            heatpump.CopA7W35.Value = thermalModel.Data.HeatPumpCOP_A7_W35;
            heatpump.CopA10W35.Value = thermalModel.Data.HeatPumpCOP_A10_W35;
            // All three blocking periods are copied whatever NumberOfBlockingPeriods says, so the
            // component receives both the count and every start and end value.
            heatpump.HasBlockingPeriod.Value = thermalModel.Data.HeatPumpHasSwitchOff;
            heatpump.NumberOfBlockingPeriods.Value = thermalModel.Data.HeatPumpNumberOfSwitchOffPhases;
            heatpump.BlockingPeriod1Start.Value = thermalModel.Data.HeatPumpSwitchOff1Start;
            heatpump.BlockingPeriod1End.Value = thermalModel.Data.HeatPumpSwitchOff1End;
            heatpump.BlockingPeriod2Start.Value = thermalModel.Data.HeatPumpSwitchOff2Start;
            heatpump.BlockingPeriod2End.Value = thermalModel.Data.HeatPumpSwitchOff2End;
            heatpump.BlockingPeriod3Start.Value = thermalModel.Data.HeatPumpSwitchOff3Start;
            heatpump.BlockingPeriod3End.Value = thermalModel.Data.HeatPumpSwitchOff3End;
            heatpump.IsHeatPumpModePvOptimised.Value = thermalModel.Data.HeatPumpOperationMode == HeatPumpOperationMode.PvOptimized;
            Plant.ComponentInterfaces.Add(heatpump);

            return heatpump;
        }

        /// <summary>
        /// Creation for energy balance component
        /// </summary>
        /// <returns>EnergieBilanz</returns>
        protected EnergieBilanz AddEnergiebilanz()
        {
            // The balance is registered at plant level, and the zone methods below attach their
            // zones to the instance this method returns.
            var postprocessorComponent = new EnergieBilanz(SimDict.EnergieBilanz, null);
            Plant.ComponentInterfaces.Add(postprocessorComponent);

            return postprocessorComponent;
        }

        /// <summary>
        /// Creation for energy balance meteo zone component
        /// </summary>
        /// <param name="eBilanz">EnergieBilanz</param>
        /// <param name="modulFeldNr">RefModulID</param>
        /// <param name="refModulId">RefModulID</param>
        /// <returns>BilanzzoneMeteo</returns>
        protected BilanzzoneMeteo AddEBilanzZoneMeteo(EnergieBilanz eBilanz, int modulFeldNr, string refModulId)
        {
            // The zone name ends in the model area number, and its ID is the reference module ID.
            // Those IDs are what AddEBilanzZonePV expects in its refModulIDs argument.
            var eBilanzZonemeteo = new BilanzzoneMeteo(eBilanz, SimDict.EnergieBilanzZoneMeteo + modulFeldNr.ToString());
            eBilanzZonemeteo.ID.Value = refModulId;
            eBilanz.PartInterfaces.Add(eBilanzZonemeteo);

            return eBilanzZonemeteo;
        }

        /// <summary>
        /// Creation for energy balance pvField zone component
        /// </summary>
        /// <param name="eBilanz">EnergieBilanz</param>
        /// <param name="verschaltungNr">Verschaltung No.</param>
        /// <param name="wechselrichterTypNr">WrType No.</param>
        /// <param name="mppNr">Mpp Tracker No.</param>
        /// <param name="refModulIDs">RefModulIDs</param>
        /// <returns>BilanzzonePVFeld</returns>
        protected BilanzzonePVFeld AddEBilanzZonePV(EnergieBilanz eBilanz, int verschaltungNr, int wechselrichterTypNr, int mppNr, string[] refModulIDs)
        {
            // This name joins the three numbers with underscores, e.g. "1_2_3", unlike the hyphens
            // in the PV field names, and it serves both as part of the component name and as the
            // zone ID.
            var eBilanzZonePvName = verschaltungNr.ToString() + "_" + wechselrichterTypNr.ToString() + "_" + mppNr.ToString();
            var eBilanzZonePv = new BilanzzonePVFeld(eBilanz, SimDict.EnergieBilanzZonePV + eBilanzZonePvName);
            eBilanzZonePv.ID.Value = eBilanzZonePvName;
            // The reference module IDs, which match the IDs of the meteo zones, are stored as this
            // PV zone's meteo links.
            eBilanzZonePv.MeteoID.Value = refModulIDs;
            eBilanz.PartInterfaces.Add(eBilanzZonePv);

            return eBilanzZonePv;
        }

        #endregion
    }
}
