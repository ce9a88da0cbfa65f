/*
 * Converts horizontal irradiance plus sun and module angles into plane-of-array irradiance for one
 * time step by chaining four sub-models: transposition, horizon shadowing, angle-dependent
 * reflection and rear-side irradiance. Initialise reads the model-name parameters once and builds
 * each sub-model. SimulateTimeStep then reads all input ports and feeds each model's result into
 * the next, writing every stage's values to its own output ports. A step runs only once every
 * input port has a new value, and a step with no diffuse and no direct irradiance writes zero to
 * all outputs instead.
 */
using PVModelling.DiffuseModel;
using System;

namespace BravoMex.Simulation.Core
{
    public class MeteoBlockModule : Component
    {
        #region Parameters
        /// <summary>
        /// The four model-name strings are read only in Initialise, so changing them afterwards has
        /// no effect until Initialise runs again.
        /// </summary>
        public Parameter<string> ShadowModel;
        public Parameter<string> TranspositionModel;
        public Parameter<string> ReflexionModel;
        public Parameter<string> BacksideIrradianceModel;
        /// <summary>
        /// Fraction from 0 to 1, handed to the shadow model together with the two horizon arrays.
        /// </summary>
        public Parameter<double> ShadowPercentage;
        /// <summary>
        /// Unit: degree
        /// </summary>
        public ParameterArray<double> HorizonAngleAzimuth;
        /// <summary>
        /// Unit: degree
        /// </summary>
        public ParameterArray<double> HorizonAngleElevation;
        /// <summary>
        /// One albedo per month: SimulateTimeStep indexes this array with the month number minus
        /// one, so it needs an entry for every month the simulation reaches.
        /// </summary>
        public ParameterArray<double> Albedo;
        /// <summary>
        /// Used twice: once to derive B0 in Initialise, and again, unchanged, as an input to the
        /// reflection model on every step.
        /// </summary>
        public Parameter<double> ReflectionCoefficientAt50Degrees;
        /// <summary>
        /// The four mounting-structure values reach only the backside irradiance model.
        /// </summary>
        public Parameter<double> ShadingByMountingStructure;
        public Parameter<double> HeightFromGroundOfMountingStructure;
        public Parameter<double> RowDistanceOfMountingStructure;
        public Parameter<double> WidthOfMountingStructure;
        #endregion

        #region Ports
        public Port<double> ElevationSunIn;
        public Port<double> AzimuthSunIn;
        public Port<double> ElevationModuleIn;
        public Port<double> AzimuthModuleIn;
        public Port<double> CosineOfAngleOfIncidenceIn;
        public AveragePort IrradianceClearSkyIn;
        public AveragePort IrradianceDiffuseIn;
        public AveragePort IrradianceDirectIn;
        public AveragePort IrradianceGlobalTiltedOut;
        public AveragePort IrradianceAnisotropicTiltedOut;
        public AveragePort IrradianceIsotropicTiltedOut;
        public AveragePort IrradianceDirectTiltedOut;
        public AveragePort IrradianceDiffuseTiltedOut;
        public AveragePort IrradianceGroundReflectedTiltedOut;
        public AveragePort IrradianceGlobalTiltedShadowedOut;
        public AveragePort IrradianceAnisotropicTiltedShadowedOut;
        public AveragePort IrradianceIsotropicTiltedShadowedOut;
        public AveragePort IrradianceGlobalTiltedAfterReflexionOut;
        public AveragePort IrradianceAnisotropicTiltedAfterReflexionOut;
        public AveragePort IrradianceIsotropicTiltedAfterReflexionOut;
        public AveragePort IrradianceRearFromGround;
        public AveragePort IrradianceRearFromModule;
        public AveragePort IrradianceRearFromSky;
        public AveragePort IrradianceRearTotal;
        public SumPort IrradiationGlobalTiltedOut;
        public SumPort IrradiationGlobalTiltedAfterReflexionOut;
        public SumPort IrradiationDiffuseTiltedOut;
        public SumPort IrradiationDirectTiltedOut;
        public SumPort IrradiationIsotropicTiltedOut;
        public SumPort IrradiationAnisotropicTiltedOut;
        #endregion

        #region Fields
        /// <summary>
        /// Derived once in Initialise from ReflectionCoefficientAt50Degrees and passed to both the
        /// reflection and the backside models on every step.
        /// </summary>
        private double B0;
        /// <summary>
        /// The four model instances stay null until Initialise runs. The backside model also
        /// receives this transposition instance through its input object.
        /// </summary>
        private MeteoTranspositionModel MeteoTranspositionModel;
        private MeteoShadowModel MeteoShadowModel;
        private MeteoReflexionModel MeteoReflexionModel;
        private MeteoBacksideIrradianceModel MeteoBacksideIrradianceModel;
        #endregion

        #region Constructors
        public MeteoBlockModule(string name, SimulationInfo info) : base(name, info)
        {
            // Default model names; each string is passed unchanged to the matching model
            // constructor in Initialise.
            ShadowModel = new Parameter<string>(this, nameof(ShadowModel), Contexts.IndikatorString, "Full");
            TranspositionModel = new Parameter<string>(this, nameof(TranspositionModel), Contexts.IndikatorString, "Perez");
            ReflexionModel = new Parameter<string>(this, nameof(ReflexionModel), Contexts.IndikatorString, "FunctionOfAngle");
            BacksideIrradianceModel = new Parameter<string>(this, nameof(BacksideIrradianceModel), Contexts.IndikatorString, "AlbedoEmpiric");
            ShadowPercentage = new Parameter<double>(this, "ShadowPercentage", Contexts.Factor0To1, 0);
            HorizonAngleAzimuth = new ParameterArray<double>(this, nameof(HorizonAngleAzimuth), Contexts.Angle);
            HorizonAngleElevation = new ParameterArray<double>(this, nameof(HorizonAngleElevation), Contexts.Angle);
            // Twelve default entries of 0.2, matching the month-minus-one index used in
            // SimulateTimeStep.
            Albedo = new ParameterArray<double>(this, nameof(Albedo), Contexts.Factor0To1, new double[] {0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2});
            ReflectionCoefficientAt50Degrees = new Parameter<double>(this, nameof(ReflectionCoefficientAt50Degrees), Contexts.Factor0To1, 0.95);
            ShadingByMountingStructure = new Parameter<double>(this, nameof(ShadingByMountingStructure), Contexts.Factor0To1, 0.1);
            HeightFromGroundOfMountingStructure = new Parameter<double>(this, nameof(HeightFromGroundOfMountingStructure), Contexts.Distance, 1);
            RowDistanceOfMountingStructure = new Parameter<double>(this, nameof(RowDistanceOfMountingStructure), Contexts.Distance, 3);
            WidthOfMountingStructure = new Parameter<double>(this, nameof(WidthOfMountingStructure), Contexts.Distance, 2);
            // Ports created with PortClassification.Input are the ones CheckAllInPorts tests. An
            // input port added here, if it appears in PortsOfComponent, must also receive a value
            // before any step proceeds.
            ElevationSunIn = new Port<double>(this, nameof(ElevationSunIn), info, Contexts.Angle, PortClassification.Input);
            AzimuthSunIn = new Port<double>(this, nameof(AzimuthSunIn), info, Contexts.Angle, PortClassification.Input);
            ElevationModuleIn = new Port<double>(this, nameof(ElevationModuleIn), info, Contexts.Angle, PortClassification.Input);
            AzimuthModuleIn = new Port<double>(this, nameof(AzimuthModuleIn), info, Contexts.Angle, PortClassification.Input);
            CosineOfAngleOfIncidenceIn = new Port<double>(this, nameof(CosineOfAngleOfIncidenceIn), info, Contexts.Factor0To1, PortClassification.Input);
            IrradianceClearSkyIn = new AveragePort(this, nameof(IrradianceClearSkyIn), info, Contexts.Radiation, PortClassification.Input);
            IrradianceDiffuseIn = new AveragePort(this, nameof(IrradianceDiffuseIn), info, Contexts.Radiation, PortClassification.Input);
            IrradianceDirectIn = new AveragePort(this, nameof(IrradianceDirectIn), info, Contexts.Radiation, PortClassification.Input);
            IrradianceGlobalTiltedOut = new AveragePort(this, nameof(IrradianceGlobalTiltedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceAnisotropicTiltedOut = new AveragePort(this, nameof(IrradianceAnisotropicTiltedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceIsotropicTiltedOut = new AveragePort(this, nameof(IrradianceIsotropicTiltedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceDirectTiltedOut = new AveragePort(this, nameof(IrradianceDirectTiltedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceDiffuseTiltedOut = new AveragePort(this, nameof(IrradianceDiffuseTiltedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceGroundReflectedTiltedOut = new AveragePort(this, nameof(IrradianceGroundReflectedTiltedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceGlobalTiltedShadowedOut = new AveragePort(this, nameof(IrradianceGlobalTiltedShadowedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceAnisotropicTiltedShadowedOut = new AveragePort(this, nameof(IrradianceAnisotropicTiltedShadowedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceIsotropicTiltedShadowedOut = new AveragePort(this, nameof(IrradianceIsotropicTiltedShadowedOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceGlobalTiltedAfterReflexionOut = new AveragePort(this, nameof(IrradianceGlobalTiltedAfterReflexionOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceAnisotropicTiltedAfterReflexionOut = new AveragePort(this, nameof(IrradianceAnisotropicTiltedAfterReflexionOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceIsotropicTiltedAfterReflexionOut = new AveragePort(this, nameof(IrradianceIsotropicTiltedAfterReflexionOut), info, Contexts.Radiation, PortClassification.Output);
            IrradianceRearFromGround = new AveragePort(this, nameof(IrradianceRearFromGround), info, Contexts.Radiation, PortClassification.Output);
            IrradianceRearFromModule = new AveragePort(this, nameof(IrradianceRearFromModule), info, Contexts.Radiation, PortClassification.Output);
            IrradianceRearFromSky = new AveragePort(this, nameof(IrradianceRearFromSky), info, Contexts.Radiation, PortClassification.Output);
            IrradianceRearTotal = new AveragePort(this, nameof(IrradianceRearTotal), info, Contexts.Radiation, PortClassification.Output);
            // The irradiation ports carry energy per step rather than irradiance; SimulateTimeStep
            // fills each one with an irradiance multiplied by StepSize.
            IrradiationGlobalTiltedOut = new SumPort(this, nameof(IrradiationGlobalTiltedOut), info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationGlobalTiltedAfterReflexionOut = new SumPort(this, nameof(IrradiationGlobalTiltedAfterReflexionOut), info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationDiffuseTiltedOut = new SumPort(this, nameof(IrradiationDiffuseTiltedOut), info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationDirectTiltedOut = new SumPort(this, nameof(IrradiationDirectTiltedOut), info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationIsotropicTiltedOut = new SumPort(this, nameof(IrradiationIsotropicTiltedOut), info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationAnisotropicTiltedOut = new SumPort(this, nameof(IrradiationAnisotropicTiltedOut), info, Contexts.RadiationEnergy, PortClassification.Output);
        }
        #endregion

        #region Methods
        public override void Initialise()
        {
            // The base class is initialised before any parameter value is read or any model is
            // built.
            base.Initialise();
            // B0 is chosen so that 1 - B0·(1/cos 50° - 1) equals the coefficient at 50°. Example
            // with the default 0.95: cos 50° ≈ 0.6428 and 1/0.6428 - 1 ≈ 0.5557, so B0 ≈ 0.05 /
            // 0.5557 ≈ 0.09. A coefficient of 1 gives B0 = 0.
            B0 = (1 - ReflectionCoefficientAt50Degrees.Value) / (1 / Math.Cos(50 * Math.PI / 180) - 1);
            // The horizon profile is fixed here; module orientation is supplied on each step
            // through Initialize.
            MeteoShadowModel = new MeteoShadowModel(ShadowModel.Value, ShadowPercentage.Value, HorizonAngleAzimuth.Value, HorizonAngleElevation.Value);
            MeteoTranspositionModel = new MeteoTranspositionModel(TranspositionModel.Value);
            MeteoReflexionModel = new MeteoReflexionModel(ReflexionModel.Value);
            MeteoBacksideIrradianceModel = new MeteoBacksideIrradianceModel(BacksideIrradianceModel.Value);
        }

        /// <summary>
        /// Reads inputs, runs the models in the order transposition, shadow, reflection, backside,
        /// and writes every output port. Returns Waiting while inputs are incomplete, otherwise
        /// Success. The requested step-size arguments are left untouched.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            #region while not all input ports have new values wait until they have
            // If any input port still lacks a new value, the method returns before reading or
            // writing anything, so no output is written for that call.
            if(!CheckAllInPorts())
            {
                return SimulationStatus.Waiting;
            }
            #endregion

            #region read inputs
            var elevationSun = ElevationSunIn.NewValue;
            var azimuthSun = AzimuthSunIn.NewValue;
            var irradianceClearSky = IrradianceClearSkyIn.NewValue;
            var irradianceDiffuse = IrradianceDiffuseIn.NewValue;
            // Negative direct irradiance is replaced by 0 before use. Example: diffuse 5 and
            // direct -10 give direct 0 and a sum of 5, so the step is not treated as night.
            var irradianceDirect = Math.Max(IrradianceDirectIn.NewValue, 0);
            
            // With no light at all, every output is set to zero and the sub-models are never
            // called. Module angles, the incidence cosine and albedo are not read in this case.
            if(irradianceDiffuse + irradianceDirect <= 0)
            {
                return MakeOutputsZeroForNight();
            }
            

            var elevationModule = ElevationModuleIn.NewValue;
            var azimuthModule = AzimuthModuleIn.NewValue;
            var cosinusOfAngleOfIncident = CosineOfAngleOfIncidenceIn.NewValue;
            // Albedo is taken for the month at the middle of the step. Example: a 3600 s step
            // starting at the last second of a month uses time + 1800, which falls in the next
            // month, and that month number minus one becomes the array index.
            var albedo = Albedo.Value[info.MonthOfYear(info.SimulationTime + (int)(info.StepSize/2)) - 1];
            #endregion

            #region transpositionModel
            // The transposition model receives the clamped direct value, not the raw port value.
            MeteoTranspositionModelInput meteoTranspositionModelInput = new MeteoTranspositionModelInput
            {
                ElevationSun = elevationSun,
                AzimuthSun = azimuthSun,
                ElevationModule = elevationModule,
                AzimuthModule = azimuthModule,
                Albedo = albedo,
                IrradianceClearSky = irradianceClearSky,
                IrradianceDiffuse = irradianceDiffuse,
                IrradianceDirect = irradianceDirect,
                CosineOfAngleOfIncident = cosinusOfAngleOfIncident
            };

            // The six transposition results are written to ports as they are and are also reused
            // below. The anisotropic and isotropic parts feed the shadow model, and the global,
            // diffuse and direct parts feed the irradiation ports.
            MeteoTranspositionModelOutput meteoTranspositionOutputs = MeteoTranspositionModel.GetIrradianceOnTiltedSurface(meteoTranspositionModelInput);
            
            IrradianceGlobalTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceGlobalTilted;
            IrradianceAnisotropicTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceAnisotropicTilted;
            IrradianceIsotropicTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceIsotropicTilted;
            IrradianceDirectTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceDirectTilted;
            IrradianceDiffuseTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceDiffuseTilted;
            IrradianceGroundReflectedTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceGroundReflectedTilted;
            #endregion

            #region shadowingModelInput
            // Only the anisotropic and isotropic tilted components go into shadowing. Direct,
            // diffuse and ground-reflected values are not passed separately.
            MeteoShadowModelInput meteoShadowModelInput = new MeteoShadowModelInput
            {
                IrradianceAnisotropic = meteoTranspositionOutputs.IrradianceAnisotropicTilted,
                IrradianceIsotropic = meteoTranspositionOutputs.IrradianceIsotropicTilted,
                SunAzimut = azimuthSun,
                SunElevation = elevationSun
            };

            // Module orientation comes from ports and can change from step to step, so the shadow
            // model is re-initialised with it on every step before GetShadowing is called.
            MeteoShadowModel.Initialize(elevationModule, azimuthModule);
            MeteoShadowModelOutput meteoShadowOutput = MeteoShadowModel.GetShadowing(meteoShadowModelInput);

            // The shadowed global value is formed here as the sum of the two shadowed components,
            // not taken from the shadow model.
            IrradianceGlobalTiltedShadowedOut.NewValue = meteoShadowOutput.IrradianceAnisotropic + meteoShadowOutput.IrradianceIsotropic;
            IrradianceAnisotropicTiltedShadowedOut.NewValue = meteoShadowOutput.IrradianceAnisotropic;
            IrradianceIsotropicTiltedShadowedOut.NewValue = meteoShadowOutput.IrradianceIsotropic;

            #endregion

            #region reflexionModelInput
            // Reflection losses are applied to the shadowed components, so these outputs include
            // both horizon shading and angle-of-incidence losses.
            MeteoReflexionModelInput meteoReflexionModelInput = new MeteoReflexionModelInput
            {
                IrradianceAnisotropic = meteoShadowOutput.IrradianceAnisotropic,
                IrradianceIsotropic = meteoShadowOutput.IrradianceIsotropic,
                ReflectionCoefficientAt50Degrees = ReflectionCoefficientAt50Degrees.Value,
                CosineOfAngleOfIncident = cosinusOfAngleOfIncident,
                B0 = B0
            };

            MeteoReflectionModelOutput meteoReflexionOutput = MeteoReflexionModel.GetReflection(meteoReflexionModelInput);

            IrradianceAnisotropicTiltedAfterReflexionOut.NewValue = meteoReflexionOutput.IrradianceAnisotropicTiltedAfterReflection;
            IrradianceIsotropicTiltedAfterReflexionOut.NewValue = meteoReflexionOutput.IrradianceIsotropicTiltedAfterReflection;
            IrradianceGlobalTiltedAfterReflexionOut.NewValue = meteoReflexionOutput.IrradianceGlobalTiltedAfterReflection;
            // Irradiation ports mix stages. Global, diffuse and direct energy come from the
            // unshadowed transposition results, and the after-reflection global, isotropic and
            // anisotropic energy come from the reflection results. Example: 500 over a 900 s step
            // gives 450000.
            IrradiationGlobalTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceGlobalTilted * info.StepSize;
            IrradiationGlobalTiltedAfterReflexionOut.NewValue = meteoReflexionOutput.IrradianceGlobalTiltedAfterReflection * info.StepSize;
            IrradiationDiffuseTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceDiffuseTilted * info.StepSize;
            IrradiationDirectTiltedOut.NewValue = meteoTranspositionOutputs.IrradianceDirectTilted * info.StepSize;
            IrradiationIsotropicTiltedOut.NewValue = meteoReflexionOutput.IrradianceIsotropicTiltedAfterReflection * info.StepSize;
            IrradiationAnisotropicTiltedOut.NewValue = meteoReflexionOutput.IrradianceAnisotropicTiltedAfterReflection * info.StepSize;
            #endregion

            #region BacksideIrradianceModelInput

            // The backside model receives the horizontal inputs: clamped direct irradiance as
            // IrradianceAnisotropic and diffuse irradiance as IrradianceIsotropic. It also gets
            // the transposition model instance itself rather than its tilted results.
            MeteoBacksideIrradianceModelInput meteoBacksideIrradianceModelInput = new MeteoBacksideIrradianceModelInput
            {
                Albedo = albedo,
                ElevationSun = elevationSun,
                AzimuthSun = azimuthSun,
                ElevationModule = elevationModule,
                AzimuthModule = azimuthModule,
                B0 = B0,
                HeightFromGroundOfMountingStructure = HeightFromGroundOfMountingStructure.Value,
                IrradianceAnisotropic = irradianceDirect,
                IrradianceIsotropic = irradianceDiffuse,
                IrradianceClearSky = irradianceClearSky,
                WidthOfMountingStructure = WidthOfMountingStructure.Value,
                RowDistanceOfMountingStructure = RowDistanceOfMountingStructure.Value,
                ShadingByMountingStructure = ShadingByMountingStructure.Value,
                MeteoTranspositionModel = MeteoTranspositionModel
            };

            MeteoBacksideIrradianceModelOutput meteoBacksideIrradianceModelOutput = MeteoBacksideIrradianceModel.GetBacksideIrradiance(meteoBacksideIrradianceModelInput);

            IrradianceRearTotal.NewValue = meteoBacksideIrradianceModelOutput.IrradianceBacksideTotal;
            IrradianceRearFromGround.NewValue = meteoBacksideIrradianceModelOutput.IrradianceBacksideFromGround;
            IrradianceRearFromModule.NewValue = meteoBacksideIrradianceModelOutput.IrradianceBacksideFromModule;
            IrradianceRearFromSky.NewValue = meteoBacksideIrradianceModelOutput.IrradianceBacksideFromSky;

            #endregion

            return SimulationStatus.Success;
        }
        
        /// <summary>
        /// Returns false at the first input-classified port in PortsOfComponent without a new
        /// value, and true when there is none. Output ports are ignored.
        /// </summary>
        bool CheckAllInPorts()
        {
            foreach (Port port in PortsOfComponent)
            {
                if ((port.Classification == PortClassification.Input) && (!port.NewValueAvailable))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes zero to all 22 output ports, the same set the daytime path writes, so every
        /// output has a value for this step. It returns Success rather than Waiting.
        /// </summary>
        SimulationStatus MakeOutputsZeroForNight()
        {
            IrradianceGlobalTiltedOut.NewValue = 0;
            IrradianceAnisotropicTiltedOut.NewValue = 0;
            IrradianceIsotropicTiltedOut.NewValue = 0;
            IrradianceDirectTiltedOut.NewValue = 0;
            IrradianceDiffuseTiltedOut.NewValue = 0;
            IrradianceGroundReflectedTiltedOut.NewValue = 0;
            IrradianceGlobalTiltedShadowedOut.NewValue = 0;
            IrradianceAnisotropicTiltedShadowedOut.NewValue = 0;
            IrradianceIsotropicTiltedShadowedOut.NewValue = 0;
            IrradianceGlobalTiltedAfterReflexionOut.NewValue = 0;
            IrradianceAnisotropicTiltedAfterReflexionOut.NewValue = 0;
            IrradianceIsotropicTiltedAfterReflexionOut.NewValue = 0;
            IrradianceRearFromGround.NewValue = 0;
            IrradianceRearFromModule.NewValue = 0;
            IrradianceRearFromSky.NewValue = 0;
            IrradianceRearTotal.NewValue = 0;
            IrradiationGlobalTiltedOut.NewValue = 0;
            IrradiationGlobalTiltedAfterReflexionOut.NewValue = 0;
            IrradiationDiffuseTiltedOut.NewValue = 0;
            IrradiationDirectTiltedOut.NewValue = 0;
            IrradiationIsotropicTiltedOut.NewValue = 0;
            IrradiationAnisotropicTiltedOut.NewValue = 0;

            return SimulationStatus.Success;
        }
        #endregion
    }
}
