using System;
using System.Linq;
using BravoMex.Simulation;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Generates a (discrete) simulation of weather data. The data is generated from
    /// measured weather data passed as parameters to the component: Temperature and 
    /// global horizontal irradiance for a given location.
    /// 
    /// Component function:
    /// - Send temperature data and global irradiation on respective port
    /// - Approximate extraterrestric, clear sky and spectrally reduced irradiance
    /// - Decompose global irradiance to direct and diffuse components using DiffuseModel
    /// 
    /// Target simulation type:
    /// - Discrete event simulation
    /// </summary>
    public class MeteoBlock : Component
    {
        #region Block Parameters

        /// <summary>
        /// Array of weather data
        /// </summary>
        public ParameterArray<double> Temperature;
        /// <summary>
        /// Array of weather data
        /// </summary>
        public ParameterArray<double> Irradiance;
        /// <summary>
        /// Irradiance share, affected by incidence-angle-modifier (IAM) curves and other effects on photovoltaic modules
        /// </summary>
        public Parameter<double> SpectralLosses;
        /// <summary>
        /// Sunposition-model supports: 
        /// 1. "SPA" or "Michalsky" only -> ignores day fraction  
        /// 2. "Blanco" or "Cooper" or "Spencer" -> consideres day fraction
        /// </summary>
        public Parameter<string> SunpositionModel;
        /// <summary>
        /// Clearsky-model
        /// </summary>
        public Parameter<string> ClearSkyModel;
        /// <summary>
        /// Diffusion-model
        /// </summary>
        public Parameter<string> DiffuseModel;
        /// <summary>
        /// Coordinates and location information
        /// </summary>
        public Parameter<double> Latitude, Longitude, Timezone, Height;
        #endregion

        #region OutPorts
        /// <summary>
        /// Elevation angle of the sun in radians.
        /// </summary>
        public AveragePort ElevationSunOut;
        /// <summary>
        /// Azimuth angle of the sun in radians.
        /// </summary>
        public AveragePort AzimuthSunOut;
        /// <summary>
        /// Extraterrestric irradiance approximation
        /// </summary>
        public AveragePort IrradianceExtraterrestricOut;
        /// <summary>
        /// Interpolated temperature values
        /// </summary>
        public AveragePort TemperatureOut;
        /// <summary>
        /// Interpolated irradiance values
        /// </summary>
        public AveragePort IrradianceGlobalOut;
        /// <summary>
        /// Clear sky definition for the location
        /// </summary>
        public AveragePort IrradianceClearSkyOut;
        /// <summary>
        /// Decreased global irradiance due to effects based on incidence angle. Takes incidence-angle-modifier-curves into account.
        /// </summary>
        public AveragePort IrradianceAfterSpectralLossesOut;
        /// <summary>
        /// Diffuse irradiance approximation
        /// </summary>
        public AveragePort IrradianceDiffuseOut;
        /// <summary>
        /// Direct irradiance approximation
        /// </summary>
        public AveragePort IrradianceDirectOut;
        /// <summary>
        /// Sum of all global irradiance in the simulation run
        /// </summary>
        public SumPort IrradiationGlobalOut;
        /// <summary>
        /// Sum of all diffuse irradiance in the simulation run
        /// </summary>
        public SumPort IrradiationDiffuseOut;
        #endregion

        #region Internal variables

        /// <summary>
        /// Current position of array element
        /// </summary>
        public StateVariable<Int32> CurrentIndex;

        /// <summary>
        /// Preallocated variable for stepsize minimization
        /// </summary>
        private Int32 _minStepSizeTemperature;

        /// <summary>
        /// Preallocated variable for stepsize minimization
        /// </summary>
        private Int32 _minStepSizeIrradiance;

        /// <summary>
        /// Preallocated variable for stepsize minimization
        /// </summary>
        private Int32 _minStepSize;

        /// <summary>
        /// Object required by SUNPOS
        /// </summary>
        private MeteoModels.LocationInfo _cachedLocationInfo;

        private MeteoModels.MeteoSunpositionModel _sunpositionModel;

        private MeteoClearSkyModel _clearSkyModel;

        private MeteoDiffuseModel _diffuseModel;

        #endregion

        /// <summary>
        /// Constructor of Meteoblock
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoBlock(string name, SimulationInfo info) : base(name, info)
        {
            Temperature = new ParameterArray<double>(this, "Temperature(2008)", Contexts.Temperature);
            Irradiance = new ParameterArray<double>(this, "Irradiance(2008)", Contexts.Radiation);
            Latitude = new Parameter<double>(this, "Latitude", Contexts.Angle);
            Longitude = new Parameter<double>(this, "Longitude", Contexts.Angle);
            Timezone = new Parameter<double>(this, "Timezone", Contexts.Time);
            Height = new Parameter<double>(this, "Height", Contexts.Distance);
            SpectralLosses = new Parameter<double>(this, "SpectralLosses", Contexts.Factor0To1, 0.01);
            SunpositionModel = new Parameter<string>(this, "SunpositionModel", Contexts.IndikatorString, "Blanco");
            ClearSkyModel = new Parameter<string>(this, "ClearSkyModel", Contexts.IndikatorString, "Simple");
            DiffuseModel = new Parameter<string>(this, "DiffuseModel", Contexts.IndikatorString, "Separation");
            CurrentIndex = new StateVariable<Int32>(this, "CurrentIndex", info);
            IrradianceExtraterrestricOut = new AveragePort(this, "IrradianceExtraterrestricOut", info, Contexts.Radiation, PortClassification.Output);
            ElevationSunOut = new AveragePort(this, "ElevationSunOut", info, Contexts.Angle, PortClassification.Output);
            AzimuthSunOut = new AveragePort(this, "AzimuthSunOut", info, Contexts.Angle, PortClassification.Output);
            TemperatureOut = new AveragePort(this, "TemperatureOut", info, Contexts.Temperature, PortClassification.Output);
            IrradianceGlobalOut = new AveragePort(this, "IrradianceGlobalOut", info, Contexts.Radiation, PortClassification.Output);
            IrradianceClearSkyOut = new AveragePort(this, "IrradianceClearSkyOut", info, Contexts.Radiation, PortClassification.Output);
            IrradianceAfterSpectralLossesOut = new AveragePort(this, "IrradianceAfterSpectralLossesOut", info, Contexts.Radiation, PortClassification.Output);
            IrradianceDirectOut = new AveragePort(this, "IrradianceDirectOut", info, Contexts.Radiation, PortClassification.Output);
            IrradianceDiffuseOut = new AveragePort(this, "IrradianceDiffuseOut", info, Contexts.Radiation, PortClassification.Output);
            IrradiationGlobalOut = new SumPort(this, "IrradiationGlobalOut", info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationDiffuseOut = new SumPort(this, "IrradiationDiffuseOut", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        /// <summary>
        /// Initial setup of simulation
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {
            base.Initialise();

            // Minimize StepSize without hindering inner simulation.
            _minStepSizeTemperature  = 1 * 365 * 24 * 60 * 60 / Temperature.Value.Length;
            // This is the number of seconds per data sample over a 365-day year (31,536,000 s).
            // With 8760 values the result is 3600. Integer division truncates: 8761 values give
            // 3599. An empty array throws a divide-by-zero here.
            _minStepSizeIrradiance  = 1 * 365 * 24 * 60 * 60 / Irradiance.Value.Length;
            // The step limit follows the finer of the two series. It is the largest step that does
            // not skip a sample of either series.
            _minStepSize = System.Math.Min(_minStepSizeIrradiance , _minStepSizeTemperature );

            // This stores the start time in minutes: a start of 3600 gives 60. SimulateTimeStep
            // derives its indices from SimulationTime in seconds instead.
            CurrentIndex.Value = (Int32)info.StartTime / 60;

            // Coordinates for meteo stations location
            _cachedLocationInfo= new MeteoModels.LocationInfo
            {
                Latitude = Latitude.Value,
                Longitude = Longitude.Value,
                Timezone = Timezone.Value,
                Height = Height.Value
            };

            // Sunposition-Model and cache elevation and azimuth-arrays
            _sunpositionModel = new MeteoModels.MeteoSunpositionModel(SunpositionModel.Value);
            // This must run before the diffuse model is initialised, because that call receives
            // Sunpositions.
            _sunpositionModel.Initialize(info, _cachedLocationInfo);

            _clearSkyModel = new MeteoClearSkyModel(this.ClearSkyModel.Value);
            _diffuseModel = new MeteoDiffuseModel(this.DiffuseModel.Value);

            // Preprocessing of diffusion model
            _diffuseModel.Initialize(info, Irradiance.Value, _cachedLocationInfo, _sunpositionModel.Sunpositions);
        }

        /// <summary>
        /// Calculates temperature and irradiance for the given tick (timestamp of simulation)
        /// </summary>
        /// <param name="requestedStepSize"> Limited to the step size of the weather data </param>
        /// <param name="requestedNextStepSize"> No influence on step size </param>
        /// <returns> Simulation signal </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // StepSize limit, max StepSize depends on min(Length(Temperature),Length(Irradiance)=8760)
            if (info.StepSize > _minStepSize && info.SimulationTime >= 0)
            {
                // Request smaller step size
                requestedStepSize = _minStepSize;
                // No port is written before this return, so the step is repeated with the smaller
                // size. The limit is checked only at non-negative simulation time.
                return SimulationStatus.RepeatStep;
            }

            // The fraction of a second is truncated. The time must stay below one year, or the
            // Sunpositions read and the series reads go out of range.
            var currentIndex = (Int32)info.SimulationTime;
            // Negative time simulation possible -> revert back to one simulation year
            if (currentIndex < 0) { currentIndex += (1 * 365 * 24 * 60 * 60); }
            // Whole samples elapsed. At 3600 s per sample, time 7200 gives index 2. When Length
            // does not divide the year evenly, the last seconds of the year are held at the last
            // sample.
            var air = System.Math.Min(currentIndex / _minStepSizeTemperature, Temperature.Value.Length - 1);
            var sunIndex = System.Math.Min(currentIndex / _minStepSizeIrradiance, Irradiance.Value.Length - 1);

            // Temperature (Imported from meteo station data)
            var temperature = Temperature.Value[air];

            // Irradiance (Imported from meteo station data)
            var irradianceGlobal = Irradiance.Value[sunIndex];
            // Global, temperature, elevation and azimuth are set before the night check, so they
            // are sent on every step.
            IrradianceGlobalOut.NewValue = irradianceGlobal;
            TemperatureOut.NewValue = temperature;
            // This is the energy over the step: 800 × a step of 3600 gives 2,880,000.
            IrradiationGlobalOut.NewValue = irradianceGlobal * info.StepSize;

            // Get solar angles for current time
            var elevation = _sunpositionModel.Sunpositions[currentIndex].Elevation;
            var azimuth = _sunpositionModel.Sunpositions[currentIndex].Azimuth;
            var sinElevation = System.Math.Sin(elevation);
            ElevationSunOut.NewValue = elevation;
            AzimuthSunOut.NewValue = azimuth;

            // Prevent further calculation if sun is not shining (shorten calculation time)
            if (irradianceGlobal <= 0) { return ShutdownSimulationStep(); }

            // Irradiance after reductions due to spectral losses
            var irradianceSpectrallyReducedOnPlane = irradianceGlobal * (1 - SpectralLosses.Value);
            // With the default loss of 0.01, an irradiance of 1000 becomes 990.
            IrradianceAfterSpectralLossesOut.NewValue = irradianceSpectrallyReducedOnPlane;

            // Extraterrestric irradiance for current time
            var irradianceExtraterrestric = _sunpositionModel.Sunpositions[currentIndex].ExtraterrestricIrradiance;
            IrradianceExtraterrestricOut.NewValue = irradianceExtraterrestric;

            // Estimate irradiance on clear day
            var irradianceClearSky = _clearSkyModel.GetClearSkyIrradiance(
                sinElevation, irradianceExtraterrestric);
            IrradianceClearSkyOut.NewValue = irradianceClearSky;

            // Cloud index
            var clouds = irradianceGlobal / irradianceClearSky;

            // Estimate decomposition on plane
            var diffuseFraction = sinElevation < 0.08 ? 1 : _diffuseModel.GetDiffuseFraction(
                sinElevation, irradianceSpectrallyReducedOnPlane, clouds, currentIndex);
            var irradianceDiffuseBeforeIAM = diffuseFraction * irradianceSpectrallyReducedOnPlane;
            IrradianceDiffuseOut.NewValue = irradianceDiffuseBeforeIAM;
            IrradiationDiffuseOut.NewValue = irradianceDiffuseBeforeIAM * info.StepSize;
            // This is the remainder, so diffuse plus direct always equals the spectrally reduced
            // irradiance.
            var irradianceDirectBeforeIAM = irradianceSpectrallyReducedOnPlane - irradianceDiffuseBeforeIAM;
            IrradianceDirectOut.NewValue = irradianceDirectBeforeIAM;
            return SimulationStatus.OK;
        }

        /// <summary>
        /// Sets all irradiance values to 0, since there is no sun.
        /// </summary>
        /// <returns> Simulation signal </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SimulationStatus ShutdownSimulationStep()
        {
            // Fill port values so that we get valid values in our statistic
            IrradianceExtraterrestricOut.NewValue = 0;
            // Global irradiance, temperature and the sun angles are not reset here; they keep the
            // values set before the night check. The global irradiance can therefore be negative.
            IrradianceClearSkyOut.NewValue = 0;
            IrradianceAfterSpectralLossesOut.NewValue = 0;
            IrradianceDiffuseOut.NewValue = 0;
            IrradianceDirectOut.NewValue = 0;
            // This overrides the product written earlier in the step, so night steps add nothing
            // to the sum.
            IrradiationGlobalOut.NewValue = 0;
            IrradiationDiffuseOut.NewValue = 0;
            return SimulationStatus.OK;
        }
    }
}
