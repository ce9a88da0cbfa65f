using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Input Meteorogical Information (temperature and Irradiation) and Parameter (Latitude, Longitude, TimeZone and Height) 
    /// Output Meteorogical Information for Position of sun, temperature, irradiation after spectral losses,
    /// clear sky, diffuse and direct irradiation
    /// </summary>
    public class MeteoBlock : Component
    {
        #region Parameter and Ports

        /// <summary>
        /// Temperature Values for a year [C°]
        /// </summary>
        public ParameterArray<double> Temperature;

        /// <summary>
        /// Irradiance Values for a year [W/m²]
        /// </summary>
        public ParameterArray<double> Irradiance;

        /// <summary>
        /// Factor for Spectral Losses
        /// </summary>
        public Parameter<double> SpectralLosses;

        /// <summary>
        /// Name of Sunposition Model
        /// </summary>
        public Parameter<string> SunpositionModel;

        /// <summary>
        /// Name of ClearSkyModel Model
        /// </summary>
        public Parameter<string> ClearSkyModel;

        /// <summary>
        /// Name of Diffuse Model
        /// </summary>
        public Parameter<string> DiffuseModel;

        /// <summary>
        /// Latitude of site
        /// </summary>
        public Parameter<double> Latitude;

        /// <summary>
        /// Longitude of site
        /// </summary>
        public Parameter<double> Longitude;

        /// <summary>
        /// Timezone value
        /// </summary>
        public Parameter<double> Timezone;

        /// <summary>
        /// Height above sea level
        /// </summary>
        public Parameter<double> Height;

        /// <summary>
        /// Elevation of sun output
        /// </summary>
        public AveragePort ElevationSunOut;

        /// <summary>
        /// Azimuth of sun output
        /// </summary>
        public AveragePort AzimuthSunOut;

        /// <summary>
        /// Irradiance extraterrestric output
        /// </summary>
        public AveragePort IrradianceExtraterrestricOut;

        /// <summary>
        /// Temperature output
        /// </summary>
        public AveragePort TemperatureOut;

        /// <summary>
        /// Irradiance global output
        /// </summary>
        public AveragePort IrradianceGlobalOut;

        /// <summary>
        /// Irradiance clear sky output
        /// </summary>
        public AveragePort IrradianceClearSkyOut;

        /// <summary>
        /// Irradiance after spectral losses output
        /// </summary>
        public AveragePort IrradianceAfterSpectralLossesOut;

        /// <summary>
        /// Irradiance Diffuse Output
        /// </summary>
        public AveragePort IrradianceDiffuseOut;

        /// <summary>
        /// Irradiance Direct Output
        /// </summary>
        public AveragePort IrradianceDirectOut;

        /// <summary>
        /// Irradiation global output
        /// </summary>
        public SumPort IrradiationGlobalOut;

        /// <summary>
        /// Irradiation Diffuse Output
        /// </summary>
        public SumPort IrradiationDiffuseOut;

        /// <summary>
        /// Current Index
        /// </summary>
        public StateVariable<int> CurrentIndex;
        #endregion

        #region Fields

        /// <summary>
        /// Length of a time-interval of temperature
        /// </summary>
        int temperatureIntervalLength;

        /// <summary>
        /// Length of a time-interval of irradiance
        /// </summary>
        int irradianceIntervalLength;

        /// <summary>
        /// Max Timestep size
        /// </summary>
        int maxTimeStep;

        /// <summary>
        /// Location Info 
        /// </summary>
        LocationInfo locationInfo;

        /// <summary>
        /// Part of MeteoModel for calculating Sunposition
        /// </summary>
        MeteoSunpositionModel sunpositionModel;

        /// <summary>
        /// Part of MeteoModel for calculating Clear Sky Irradiance
        /// </summary>
        MeteoClearSkyModel clearSkyModel;

        /// <summary>
        /// Part of MeteoModel for calculating Diffuse Irradiance
        /// </summary>
        MeteoDiffuseModel diffuseModel;

        #endregion

        #region Methods

        /// <summary>
        /// initializing MeteoBlock
        /// </summary>
        /// <param name="name">Name of component</param>
        /// <param name="info">Simulation information</param>
        public MeteoBlock(string name, SimulationInfo info) : base(name, info)
        {           
            Temperature = new ParameterArray<double>(this, "Temperature", Contexts.Temperature);
            Irradiance = new ParameterArray<double>(this, "Irradiance", Contexts.Radiation);
            Latitude = new Parameter<double>(this, "Latitude", Contexts.Angle);
            Longitude = new Parameter<double>(this, "Longitude", Contexts.Angle);
            Timezone = new Parameter<double>(this, "Timezone", Contexts.Time);
            Height = new Parameter<double>(this, "Height", Contexts.Distance);

            SpectralLosses = new Parameter<double>(this, "SpectralLosses", Contexts.Factor0To1, 0.01);
            SunpositionModel = new Parameter<string>(this, "SunpositionModel", Contexts.IndikatorString, SunpositionModelType.Din5034.ToString());
            ClearSkyModel = new Parameter<string>(this, "ClearSkyModel", Contexts.IndikatorString, Core.ClearSkyModel.Simple.ToString());
            DiffuseModel = new Parameter<string>(this, "DiffuseModel", Contexts.IndikatorString, DiffuseModelType.ErbsKleinDuffie.ToString());

            CurrentIndex = new StateVariable<int>(this, "CurrentIndex", info);

            IrradianceExtraterrestricOut = new AveragePort(this, "IrradianceExtraterrestric", info, Contexts.Radiation, PortClassification.Output);
            ElevationSunOut = new AveragePort(this, "ElevationSun", info, Contexts.Angle, PortClassification.Output);
            AzimuthSunOut = new AveragePort(this, "AzimuthSun", info, Contexts.Angle, PortClassification.Output);
            
            TemperatureOut = new AveragePort(this, "Temperature", info, Contexts.Temperature, PortClassification.Output);

            IrradianceGlobalOut = new AveragePort(this, "IrradianceGlobal", info, Contexts.Radiation, PortClassification.Output);
            IrradianceClearSkyOut = new AveragePort(this, "IrradianceClearSky", info, Contexts.Radiation, PortClassification.Output);
            IrradianceAfterSpectralLossesOut = new AveragePort(this, "IrradianceAfterSpectralLosses", info, Contexts.Radiation, PortClassification.Output);
            IrradianceDirectOut = new AveragePort(this, "IrradianceDirect", info, Contexts.Radiation, PortClassification.Output);
            IrradianceDiffuseOut = new AveragePort(this, "IrradianceDiffuse", info, Contexts.Radiation, PortClassification.Output);

            IrradiationGlobalOut = new SumPort(this, "IrradiationGlobal", info, Contexts.RadiationEnergy, PortClassification.Output);
            IrradiationDiffuseOut = new SumPort(this, "IrradiationDiffuse", info, Contexts.RadiationEnergy, PortClassification.Output);

        }

        /// <summary>
        /// Initialize MeteoBlock
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            // 31536000 is the number of seconds in a 365-day year, so a series of 8760 values
            // gives 3600 s per interval. Integer division truncates: lengths that do not divide
            // the year evenly give a slightly shorter interval, and an empty array throws a
            // divide-by-zero.
            temperatureIntervalLength = 31536000 / Temperature.Value.Length;
            irradianceIntervalLength = 31536000 / Irradiance.Value.Length;
            // The finest of the two series limits the step, so that no step spans more than one
            // data interval of either input.
            maxTimeStep = Math.Min(irradianceIntervalLength, temperatureIntervalLength);
            // StartTime divided by 60 gives minutes, so CurrentIndex counts minutes from the start
            // of the year.
            CurrentIndex.Value = (int)info.StartTime / 60;

            locationInfo = new LocationInfo
            {
                Latitude = Latitude.Value,
                Longitude = Longitude.Value,
                Timezone = Timezone.Value,
                Height = Height.Value
            };

            sunpositionModel = new MeteoSunpositionModel(SunpositionModel.Value);
            sunpositionModel.Initialize(info, locationInfo);

            clearSkyModel = new MeteoClearSkyModel(ClearSkyModel.Value);

            diffuseModel = new MeteoDiffuseModel(DiffuseModel.Value);
            // The diffuse model is given the whole irradiance series and the precomputed sun
            // positions, so the sun position model must be initialised before this call.
            diffuseModel.Initialize(info, Irradiance.Value, locationInfo, sunpositionModel.Sunpositions);
        }

        /// <summary>
        /// Simulation of Meteo Block
        /// </summary>
        /// <param name="requestedStepSize">Step Size of Timestep</param>
        /// <param name="requestedNextStepSize">Step Size of following Timestep</param>
        /// <returns>Succes?</returns>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            //Reduce TimeStep
            if(info.StepSize > maxTimeStep && info.SimulationTime >= 0)
            {
                // The step is reduced only for non-negative simulation time. Steps at negative
                // time may still be longer than one data interval.
                requestedStepSize = maxTimeStep;
                // The framework is expected to repeat this step with the smaller size. No outputs
                // are written before this return.
                return SimulationStatus.RequestTimeStepReduction;
            }

            // current time (position in date range)
            var simulationTime = (int)(info.SimulationTime);
            if (simulationTime < 0)
            {
                // Negative simulation time wraps into the end of the same year. For example, -3600
                // s reads the data at 31532400 s, the last hour of the year.
                simulationTime += 31536000;
            }

            // currentIndexes
            int temperatureIndex = Math.Min(simulationTime / temperatureIntervalLength, Temperature.Value.Length - 1);
            // Each series is indexed on its own interval length, so series of different resolution
            // stay aligned in time. When the length does not divide the year, the last seconds of
            // the year read the last value.
            int irradianceIndex = Math.Min(simulationTime / irradianceIntervalLength, Irradiance.Value.Length - 1);

            // currentValues
            double temperature = Temperature.Value[temperatureIndex];
            double irradianceGlobal = Irradiance.Value[irradianceIndex];

            IrradianceGlobalOut.NewValue = irradianceGlobal;
            TemperatureOut.NewValue = temperature;

            // Energy for the step is irradiance multiplied by the step length in seconds. For
            // example, 500 W/m² over 3600 s gives 1800000 J/m².
            IrradiationGlobalOut.NewValue = irradianceGlobal * info.StepSize;

            //Sunposition
            double elevation = sunpositionModel.Sunpositions[simulationTime].Elevation;
            double azimuth = sunpositionModel.Sunpositions[simulationTime].Azimuth;
            double sinElevation = Math.Sin(elevation);

            ElevationSunOut.NewValue = elevation;
            AzimuthSunOut.NewValue = azimuth;

            //Night
            if (irradianceGlobal <= 0)
            {
                // Night is decided only by measured global irradiance, not by sun elevation.
                // Global irradiance, temperature, elevation and azimuth keep the values written
                // above, while the derived outputs and both energy sums are set to zero.
                return SetNightOutputs();
            }

            // With the default loss factor of 0.01, 1000 W/m² becomes 990 W/m².
            double irradianceAfterSpectralLosses = irradianceGlobal * (1 - SpectralLosses.Value);
            IrradianceAfterSpectralLossesOut.NewValue = irradianceAfterSpectralLosses;

            double irradianceExtratrerres = sunpositionModel.Sunpositions[simulationTime].ExtraterrestricIrradiance;
            IrradianceExtraterrestricOut.NewValue = irradianceExtratrerres;

            double irradianceClearsky = clearSkyModel.GetClearSkyIrradiance(sinElevation, irradianceExtratrerres);
            IrradianceClearSkyOut.NewValue = irradianceClearsky;

            //adjustment factor kt
            var kt = irradianceGlobal / irradianceClearsky;

            //diffuse irradiance
            double irradianceDiffuse = (sinElevation < 0.08 ? 1 : diffuseModel.GetDiffuseFraction(sinElevation, irradianceAfterSpectralLosses, kt, simulationTime)) * irradianceAfterSpectralLosses;

            IrradianceDiffuseOut.NewValue = irradianceDiffuse;
            IrradiationDiffuseOut.NewValue = irradianceDiffuse * info.StepSize;

            // Direct irradiance is the remainder after the diffuse part, so diffuse plus direct
            // always equals the irradiance after spectral losses.
            IrradianceDirectOut.NewValue = irradianceAfterSpectralLosses - irradianceDiffuse;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Set Solar Radiation Outputs to 0 when no sun
        /// </summary>
        private SimulationStatus SetNightOutputs()
        {            
            IrradianceExtraterrestricOut.NewValue = 0;
            IrradianceClearSkyOut.NewValue = 0;
            IrradianceAfterSpectralLossesOut.NewValue = 0;
            IrradianceDiffuseOut.NewValue = 0;
            IrradianceDirectOut.NewValue = 0;

            // The global energy sum is zeroed here, although the global irradiance output keeps
            // its measured value for the step.
            IrradiationGlobalOut.NewValue = 0;
            IrradiationDiffuseOut.NewValue = 0;

            return SimulationStatus.Success;
        }
        #endregion
    }
}
