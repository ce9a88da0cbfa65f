/*
 * Turns sun position, module orientation and horizontal irradiance inputs into tilted, shadowed,
 * reflection-corrected and rear-side irradiance outputs for each simulation step. Initialise
 * builds one transposition, shadow, reflection and backside model from the string parameters and
 * derives B0 once. SimulateTimeStep then runs these models in a fixed order, each stage feeding
 * the next: transposition output goes into shadowing, and shadowing output goes into reflection.
 * The backside model gets the raw horizontal inputs plus the transposition model itself. A step
 * waits until every input port has a new value, and a step with no positive irradiance skips all
 * models and writes zeros to every output.
 */
using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    public class MeteoBlockModule : Component
    {
        /// <summary>
        /// Selector strings handed to the model constructors in Initialise; which values they
        /// accept is decided by those model classes, not here.
        /// </summary>
        public Parameter<string> ShadowModel;
        public Parameter<string> TranspositionModel;
        public Parameter<string> ReflexionModel;
        public Parameter<string> BacksideIrradianceModel;

        /// <summary>
        /// Shadowing settings handed unchanged to the shadow model in Initialise; the percentage
        /// defaults to 0 and the two horizon arrays get no default values.
        /// </summary>
        public Parameter<double> ShadowPercentage;
        public ParameterArray<double> HorizonAngleAzimuth;
        public ParameterArray<double> HorizonAngleElevation;
        /// <summary>
        /// One albedo per month, twelve entries that are all 0.2 by default; each step picks the
        /// entry for the month at the middle of that step.
        /// </summary>
        public ParameterArray<double> Albedo;

        /// <summary>
        /// Reflection coefficient at 50 degrees incidence (default 0.95); it is passed to the
        /// reflection model every step and is also used to derive B0.
        /// </summary>
        public Parameter<double> ReflectionCoefficientAt50Degrees;
        

        /// <summary>
        /// Mounting-structure geometry with defaults of 0.1 shading, height 1, row distance 3 and
        /// width 2; only the backside model receives these values.
        /// </summary>
        public Parameter<double> ShadingByMountingStructure;
        public Parameter<double> HeightFromGroundOfMountingStructure;
        public Parameter<double> RowDistanceOfMountingStructure;
        public Parameter<double> WidthOfMountingStructure;

        /// <summary>
        /// Every port created with PortClassification.Input must carry a new value before a step is
        /// computed; see checkIsAllNewValueAvlable.
        /// </summary>
        public Port<double> ElevationSunIn;
        public Port<double> AzimuthSunIn;
        public Port<double> ElevationModuleIn;
        public Port<double> AzimuthModuleIn;
        public Port<double> CosineOfAngleOfIncidenceIn;
        public AveragePort IrradianceClearSkyIn;
        public AveragePort IrradianceDiffuseIn;
        public AveragePort IrradianceDirectIn;

        /// <summary>
        /// Front-side irradiance copied unchanged from the transposition model output.
        /// </summary>
        public AveragePort IrradianceGlobalTiltedOut;
        public AveragePort IrradianceAnisotropicTiltedOut;
        public AveragePort IrradianceIsotropicTiltedOut;
        public AveragePort IrradianceDirectTiltedOut;
        public AveragePort IrradianceDiffuseTiltedOut;
        public AveragePort IrradianceGroundReflectedTiltedOut;

        /// <summary>
        /// Front-side irradiance after shadowing; the global value is the sum of the anisotropic
        /// and isotropic shadowed parts.
        /// </summary>
        public AveragePort IrradianceGlobalTiltedShadowedOut;
        public AveragePort IrradianceAnisotropicTiltedShadowedOut;
        public AveragePort IrradianceIsotropicTiltedShadowedOut;

        /// <summary>
        /// Front-side irradiance after the reflection stage, copied from the reflection model
        /// output.
        /// </summary>
        public AveragePort IrradianceGlobalTiltedAfterReflexionOut;
        public AveragePort IrradianceAnisotropicTiltedAfterReflexionOut;
        public AveragePort IrradianceIsotropicTiltedAfterReflexionOut;

        /// <summary>
        /// Rear-side irradiance split by source, copied from the backside model output.
        /// </summary>
        public AveragePort IrradianceRearFromGround;
        public AveragePort IrradianceRearFromModule;
        public AveragePort IrradianceRearFromSky;
        public AveragePort IrradianceRearTotal;

        /// <summary>
        /// Per-step quantities, each formed as an irradiance multiplied by the current step size.
        /// </summary>
        public SumPort IrradiationGlobalTiltedOut;
        public SumPort IrradiationGlobalTiltedAfterReflexionOut;
        public SumPort IrradiationDiffuseTiltedOut;
        public SumPort IrradiationDirectTiltedOut;
        public SumPort IrradiationIsotropicTiltedOut;
        public SumPort IrradiationAnisotropicTiltedOut;


        /// <summary>
        /// Derived once in Initialise from ReflectionCoefficientAt50Degrees and passed to both the
        /// reflection and the backside model on every step.
        /// </summary>
        private double B0;
        /// <summary>
        /// Model instances are built in Initialise and reused on every step; the shadow model
        /// additionally gets the current module orientation on every step.
        /// </summary>
        private MeteoTranspositionModel transpositionModel;
        private MeteoShadowModel shadowModel;        
        private MeteoReflexionModel reflexionModel;
        private MeteoBacksideIrradianceModel backsideIrradianceModel;


        /// <summary>
        /// Creates every parameter and port bound to this component; for the numeric parameters,
        /// the last argument is the default value.
        /// </summary>
        public MeteoBlockModule(string name, SimulationInfo info)
            : base(name, info)
        {
            //Parameter
            this.ShadowModel = new Parameter<string>(this, "ShadowModelPort", Contexts.IndikatorString, "Shadowing model. {AlternativesShadowModel}");
            this.TranspositionModel = new Parameter<string>(this, "TranspositionModelPort", Contexts.IndikatorString, "Radiation transposition model. {AlternativesTranspositionModel}");
            this.ReflexionModel = new Parameter<string>(this, "ReflexionModelPort", Contexts.IndikatorString, "Radiation reflection modelModel. {AlternativesReflexionModel}");
            this.BacksideIrradianceModel = new Parameter<string>(this, "BacksideIrradianceModelPort", Contexts.IndikatorString, "Backside irradiance model. {AlternativesBacksideIrradianceModel}");

            this.ShadowPercentage = new Parameter<double>(this, "ShadowPercentageParam", Contexts.Factor0To1, 0);
            this.HorizonAngleAzimuth = new ParameterArray<double>(this, "HorizonAngleAzimuthParam", Contexts.Angle);
            this.HorizonAngleElevation = new ParameterArray<double>(this, "HorizonAngleElevationParam", Contexts.Angle);
            this.Albedo = new ParameterArray<double>(this, "AlbedoParam", Contexts.Factor0To1, new double[] { 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2 });

            this.ReflectionCoefficientAt50Degrees = new Parameter<double>(this, "ReflectionCoefficientAt50DegreesParam", Contexts.Factor0To1, 0.95);


            this.ShadingByMountingStructure = new Parameter<double>(this, "ShadingByMountingStructureParam", Contexts.Factor0To1, 0.1);
            this.HeightFromGroundOfMountingStructure = new Parameter<double>(this, "HeightFromGroundOfMountingStructureParam", Contexts.Distance, 1);
            this.RowDistanceOfMountingStructure = new Parameter<double>(this, "RowDistanceOfMountingStructureParam", Contexts.Distance, 3);
            this.WidthOfMountingStructure = new Parameter<double>(this, "WidthOfMountingStructureParam", Contexts.Distance, 2);

            //Ports
            this.ElevationSunIn = new Port<double>(this, "ElevationSunIn", info, Contexts.Angle, PortClassification.Input);
            this.AzimuthSunIn = new Port<double>(this, "AzimuthSunIn", info, Contexts.Angle, PortClassification.Input);
            this.ElevationModuleIn = new Port<double>(this, "ElevationModuleIn", info, Contexts.Angle, PortClassification.Input);
            this.AzimuthModuleIn = new Port<double>(this, "AzimuthModuleIn", info, Contexts.Angle, PortClassification.Input);
            this.CosineOfAngleOfIncidenceIn = new Port<double>(this, "CosineOfAngleOfIncidenceIn", info, Contexts.Factor0To1, PortClassification.Input);
            this.IrradianceClearSkyIn = new AveragePort(this, "IrradianceClearSkyIn", info, Contexts.Radiation, PortClassification.Input);
            this.IrradianceDiffuseIn = new AveragePort(this, "IrradianceDiffuseIn", info, Contexts.Radiation, PortClassification.Input);
            this.IrradianceDirectIn = new AveragePort(this, "IrradianceDirectIn", info, Contexts.Radiation, PortClassification.Input);

            this.IrradianceGlobalTiltedOut = new AveragePort(this, "IrradianceGlobalTiltedOut", info, Contexts.Radiation);
            this.IrradianceAnisotropicTiltedOut = new AveragePort(this, "IrradianceAnisotropicTiltedOut", info, Contexts.Radiation);
            this.IrradianceIsotropicTiltedOut = new AveragePort(this, "IrradianceIsotropicTiltedOut", info, Contexts.Radiation);
            this.IrradianceDirectTiltedOut = new AveragePort(this, "IrradianceDirectTiltedOut", info, Contexts.Radiation);
            this.IrradianceDiffuseTiltedOut = new AveragePort(this, "IrradianceDiffuseTiltedOut", info, Contexts.Radiation);
            this.IrradianceGroundReflectedTiltedOut = new AveragePort(this, "IrradianceGroundReflectedTiltedOut", info, Contexts.Radiation);

            this.IrradianceGlobalTiltedShadowedOut = new AveragePort(this, "IrradianceGlobalTiltedShadowedOut", info, Contexts.Radiation);
            this.IrradianceAnisotropicTiltedShadowedOut = new AveragePort(this, "IrradianceAnisotropicTiltedShadowedOut", info, Contexts.Radiation);
            this.IrradianceIsotropicTiltedShadowedOut = new AveragePort(this, "IrradianceIsotropicTiltedShadowedOut", info, Contexts.Radiation);

            this.IrradianceGlobalTiltedAfterReflexionOut = new AveragePort(this, "IrradianceGlobalTiltedAfterReflexionOut", info, Contexts.Radiation);
            this.IrradianceAnisotropicTiltedAfterReflexionOut = new AveragePort(this, "IrradianceAnisotropicTiltedAfterReflexionOut", info, Contexts.Radiation);
            this.IrradianceIsotropicTiltedAfterReflexionOut = new AveragePort(this, "IrradianceIsotropicTiltedAfterReflexionOut", info, Contexts.Radiation);

            this.IrradianceRearFromGround = new AveragePort(this, "IrradianceRearFromGround", info, Contexts.Radiation);
            this.IrradianceRearFromModule = new AveragePort(this, "IrradianceRearFromModule", info, Contexts.Radiation);
            this.IrradianceRearFromSky = new AveragePort(this, "IrradianceRearFromSky", info, Contexts.Radiation);
            this.IrradianceRearTotal = new AveragePort(this, "IrradianceRearTotal", info, Contexts.Radiation);

            this.IrradiationGlobalTiltedOut = new SumPort(this, "IrradiationGlobalTiltedOut", info, Contexts.RadiationEnergy);
            this.IrradiationGlobalTiltedAfterReflexionOut = new SumPort(this, "IrradiationGlobalTiltedAfterReflexionOut", info, Contexts.RadiationEnergy);
            this.IrradiationDiffuseTiltedOut = new SumPort(this, "IrradiationDiffuseTiltedOut", info, Contexts.RadiationEnergy);
            this.IrradiationDirectTiltedOut = new SumPort(this, "IrradiationDirectTiltedOut", info, Contexts.RadiationEnergy);
            this.IrradiationIsotropicTiltedOut = new SumPort(this, "IrradiationIsotropicTiltedOut", info, Contexts.RadiationEnergy);
            this.IrradiationAnisotropicTiltedOut = new SumPort(this, "IrradiationAnisotropicTiltedOut", info, Contexts.RadiationEnergy);
        }

        /// <summary>
        /// Builds the four models from the selector strings and derives B0; this must run before
        /// any step, because SimulateTimeStep uses these fields without null checks.
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();

            // B0 = (1 − r50) / (1 / cos 50° − 1), chosen so that 1 − B0·(1 / cos θ − 1) equals r50
            // at θ = 50°. With the default 0.95, cos 50° ≈ 0.643 and 1 / 0.643 − 1 ≈ 0.556, so B0
            // ≈ 0.05 / 0.556 ≈ 0.090; a coefficient of 1 gives B0 = 0.
            this.B0 = (1 - this.ReflectionCoefficientAt50Degrees.Value) / (1 / System.Math.Cos(50.0 * (System.Math.PI / 180.0)) - 1);

            // The shadow model receives its horizon data only here; the module orientation is
            // supplied later, on each step, through Initialize.
            this.shadowModel = new MeteoShadowModel(
                this.ShadowModel.Value,
                this.ShadowPercentage.Value,
                this.HorizonAngleAzimuth.Value,
                this.HorizonAngleElevation.Value);

            this.transpositionModel = new MeteoTranspositionModel(this.TranspositionModel.Value);
            this.reflexionModel = new MeteoReflexionModel(this.ReflexionModel.Value);
            this.backsideIrradianceModel = new MeteoBacksideIrradianceModel(this.BacksideIrradianceModel.Value);

        }

        /// <summary>
        /// Computes one step and never changes the requested step sizes. It retries in the next
        /// delta until all inputs are ready and writes zeros when there is no light. Otherwise it
        /// runs transposition, shadowing, reflection and the backside model in sequence and sets
        /// every output port.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // If any input port still lacks a new value, the component asks to be called again in
            // the next delta rather than compute with incomplete inputs.
            if (!checkIsAllNewValueAvlable())
            {
                return SimulationStatus.RetryNextDelta;
            }

            double elevationSun = this.ElevationSunIn.NewValue;
            double azimuthSun = this.AzimuthSunIn.NewValue;

            double irradianceClearSky = this.IrradianceClearSkyIn.NewValue;
            double irradianceDiffuse = this.IrradianceDiffuseIn.NewValue;
            // Negative direct irradiance is clamped to 0 here, so it is also 0 in the night check
            // below and in every model input.
            double irradianceDirect = System.Math.Max(this.IrradianceDirectIn.NewValue, 0);

            // No-light case: diffuse 0 and direct −5 give 0 + 0 = 0 after clamping, so all outputs
            // are zeroed, no model runs, and the module orientation and incidence inputs are not
            // read.
            if (irradianceDiffuse + irradianceDirect <= 0)
            {
                return this.setNightValues();
            }

            double elevationModule = this.ElevationModuleIn.NewValue;
            double azimuthModule = this.AzimuthModuleIn.NewValue;

            double cosineOfIncidentAngle = this.CosineOfAngleOfIncidenceIn.NewValue;

            // The month is taken at the middle of the step: with a step of 3600, the time is
            // shifted by 1800 (cast to int) before MonthOfYear. Subtracting 1 turns month 1 into
            // index 0, which matches the twelve-entry default.
            double albedo = Albedo.Value[info.MonthOfYear(info.SimulationTime + (int)(info.StepSize / 2.0)) - 1];

            //2. Transposition Model
            MeteoTranspositionModelInput transositionModelInput = new MeteoTranspositionModelInput()
            {
                ElevationSun = elevationSun,
                AzimuthSun = azimuthSun,

                ElevationModule = elevationModule,
                AzimuthModule = azimuthModule,

                Albedo = albedo,

                IrradianceClearSky = irradianceClearSky,
                IrradianceDiffuse = irradianceDiffuse,
                IrradianceDirect = irradianceDirect,

                CosineOfAngleOfIncident = cosineOfIncidentAngle
            };
            // The tilted components from transposition are published unchanged and also feed
            // shadowing and the irradiation values below.
            MeteoTranspositionModelOutput transositionModelOutput = this.transpositionModel.GetIrradianceOnTiltedSurface(
                transositionModelInput);

            this.IrradianceGlobalTiltedOut.NewValue = transositionModelOutput.IrradianceGlobalTilted;
            this.IrradianceAnisotropicTiltedOut.NewValue = transositionModelOutput.IrradianceAnisotropicTilted;
            this.IrradianceIsotropicTiltedOut.NewValue = transositionModelOutput.IrradianceIsotropicTilted;
            this.IrradianceDirectTiltedOut.NewValue = transositionModelOutput.IrradianceDirectTilted;
            this.IrradianceDiffuseTiltedOut.NewValue = transositionModelOutput.IrradianceDiffuseTilted;
            this.IrradianceGroundReflectedTiltedOut.NewValue = transositionModelOutput.IrradianceGroundReflectedTilted;

            //3. Shadowing
            MeteoShadowModelInput shadowModelInput = new MeteoShadowModelInput()
            {
                IrradianceAnisotropic = transositionModelOutput.IrradianceAnisotropicTilted,
                IrradianceIsotropic = transositionModelOutput.IrradianceIsotropicTilted,
                SunAzimut = azimuthSun,
                SunElevation = elevationSun
            };
            // Runs before GetShadowing on every step, because the module orientation comes from
            // input ports that can carry a new value each step. GetShadowing itself receives only
            // the sun position and the two tilted parts.
            this.shadowModel.Initialize(elevationModule, azimuthModule);
            MeteoShadowModelOutput shadowModelOutput = this.shadowModel.GetShadowing(shadowModelInput);

            // Only the anisotropic and isotropic parts pass through shadowing, so the direct,
            // diffuse and ground-reflected outputs have no shadowed counterpart.
            this.IrradianceGlobalTiltedShadowedOut.NewValue = shadowModelOutput.IrradianceAnisotropic + shadowModelOutput.IrradianceIsotropic;
            this.IrradianceAnisotropicTiltedShadowedOut.NewValue = shadowModelOutput.IrradianceAnisotropic;
            this.IrradianceIsotropicTiltedShadowedOut.NewValue = shadowModelOutput.IrradianceIsotropic;


            //4. Reflexion Losses
            MeteoReflexionModelInput reflectionModelInput = new MeteoReflexionModelInput()
            {
                IrradianceAnisotropic = shadowModelOutput.IrradianceAnisotropic,
                IrradianceIsotropic = shadowModelOutput.IrradianceIsotropic,
                ReflectionCoefficientAt50Degrees = this.ReflectionCoefficientAt50Degrees.Value,
                CosineOfAngleOfIncident = cosineOfIncidentAngle,
                B0 = this.B0
            };
            // Reflection works on the shadowed parts, not on the raw transposition output, so
            // these outputs reflect both the shadowing and the reflection stage.
            MeteoReflectionModelOutput reflectionModelOutput = this.reflexionModel.GetReflection(reflectionModelInput);
            this.IrradianceAnisotropicTiltedAfterReflexionOut.NewValue = reflectionModelOutput.IrradianceAnisotropicTiltedAfterReflection;
            this.IrradianceIsotropicTiltedAfterReflexionOut.NewValue = reflectionModelOutput.IrradianceIsotropicTiltedAfterReflection;
            this.IrradianceGlobalTiltedAfterReflexionOut.NewValue = reflectionModelOutput.IrradianceGlobalTiltedAfterReflection;

            //Irradiation
            this.IrradiationGlobalTiltedOut.NewValue = transositionModelOutput.IrradianceGlobalTilted * info.StepSize;
            // Each irradiation is an irradiance times the step size, e.g. 500 × 3600 = 1,800,000
            // for a step of 3600. The global, diffuse and direct values use transposition output,
            // while the isotropic and anisotropic values use after-reflection output.
            this.IrradiationGlobalTiltedAfterReflexionOut.NewValue = reflectionModelOutput.IrradianceGlobalTiltedAfterReflection * info.StepSize;
            this.IrradiationDiffuseTiltedOut.NewValue = transositionModelOutput.IrradianceDiffuseTilted * info.StepSize;
            this.IrradiationDirectTiltedOut.NewValue = transositionModelOutput.IrradianceDirectTilted * info.StepSize;
            this.IrradiationIsotropicTiltedOut.NewValue = reflectionModelOutput.IrradianceIsotropicTiltedAfterReflection * info.StepSize;
            this.IrradiationAnisotropicTiltedOut.NewValue = reflectionModelOutput.IrradianceAnisotropicTiltedAfterReflection * info.StepSize;

            //5. Backiside irradiance
            MeteoBacksideIrradianceModelInput backsideIrradianceInput = new MeteoBacksideIrradianceModelInput()
            {
                Albedo = albedo,

                ElevationSun = elevationSun,
                AzimuthSun = azimuthSun,

                ElevationModule = elevationModule,
                AzimuthModule = azimuthModule,

                B0 = this.B0,

                HeightFromGroundOfMountingStructure = this.HeightFromGroundOfMountingStructure.Value,

                IrradianceAnisotropic = irradianceDirect,
                IrradianceIsotropic = irradianceDiffuse,
                IrradianceClearSky = irradianceClearSky,

                WidthOfMountingStructure = this.WidthOfMountingStructure.Value,
                RowDistanceOfMountingStructure = this.RowDistanceOfMountingStructure.Value,

                ShadingByMountingStructure = this.ShadingByMountingStructure.Value,

                MeteoTranspositionModel = this.transpositionModel
            };
            // The backside input carries the horizontal direct and diffuse values in its
            // anisotropic and isotropic fields, not the tilted or shadowed ones. It also carries
            // the same transposition model instance that was built in Initialise.
            MeteoBacksideIrradianceModelOutput backsideIrradianceOutput = this.backsideIrradianceModel.GetBacksideIrradiance(backsideIrradianceInput);
            this.IrradianceRearTotal.NewValue = backsideIrradianceOutput.IrradianceBacksideTotal;
            this.IrradianceRearFromGround.NewValue = backsideIrradianceOutput.IrradianceBacksideFromGround;
            this.IrradianceRearFromModule.NewValue = backsideIrradianceOutput.IrradianceBacksideFromModule;
            this.IrradianceRearFromSky.NewValue = backsideIrradianceOutput.IrradianceBacksideFromSky;

            return SimulationStatus.Continue;

        }

        /// <summary>
        /// Walks all ports registered on the component and returns false at the first
        /// input-classified port without a new value; a component with no input ports returns true.
        /// </summary>
        private bool checkIsAllNewValueAvlable()
        {
            foreach (Port port in base.PortsOfComponent)
            {
                if (port.Classification == PortClassification.Input)
                {
                    if (port.NewValueAvailable == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Writes zero to every output, including the per-step irradiation values, so each output
        /// gets a value for the step even without light; it returns Continue like a normal step.
        /// </summary>
        private SimulationStatus setNightValues()
        {
            this.IrradianceGlobalTiltedOut.NewValue = 0;
            this.IrradianceAnisotropicTiltedOut.NewValue = 0;
            this.IrradianceIsotropicTiltedOut.NewValue = 0;
            this.IrradianceDirectTiltedOut.NewValue = 0;
            this.IrradianceDiffuseTiltedOut.NewValue = 0;
            this.IrradianceGroundReflectedTiltedOut.NewValue = 0;

            this.IrradianceGlobalTiltedShadowedOut.NewValue = 0;
            this.IrradianceAnisotropicTiltedShadowedOut.NewValue = 0;
            this.IrradianceIsotropicTiltedShadowedOut.NewValue = 0;

            this.IrradianceGlobalTiltedAfterReflexionOut.NewValue = 0;
            this.IrradianceAnisotropicTiltedAfterReflexionOut.NewValue = 0;
            this.IrradianceIsotropicTiltedAfterReflexionOut.NewValue = 0;

            this.IrradianceRearFromGround.NewValue = 0;
            this.IrradianceRearFromModule.NewValue = 0;
            this.IrradianceRearFromSky.NewValue = 0;
            this.IrradianceRearTotal.NewValue = 0;

            this.IrradiationGlobalTiltedOut.NewValue = 0;
            this.IrradiationGlobalTiltedAfterReflexionOut.NewValue = 0;
            this.IrradiationDiffuseTiltedOut.NewValue = 0;
            this.IrradiationDirectTiltedOut.NewValue = 0;
            this.IrradiationIsotropicTiltedOut.NewValue = 0;
            this.IrradiationAnisotropicTiltedOut.NewValue = 0;

            return SimulationStatus.Continue;
        }
    }

}
