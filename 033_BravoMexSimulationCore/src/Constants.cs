using System;
using System.Xml.Serialization;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Values are in SI units unless a comment says otherwise; the two temperature offsets are
    /// 273.15 K.
    /// </summary>
    public class Constants
    {
        #region Mathematical Constants
        /// <summary>
        /// Half Pi
        /// </summary>
        public const double HalfPI = 1.570796326795;
        /// <summary>
        /// Double Pi
        /// </summary>
        public const double DoublePI = 6.28318530718;
        /// <summary>
        /// Epsilon
        /// </summary>
        public const double Epsilon = 0.000001;
        #endregion

        #region Physics Constants
        /// <summary>
        /// Elementary Charge
        /// </summary>
        public const double E = 1.602176565E-19;
        /// <summary>
        /// Boltzmann Constant
        /// </summary>
        public const double K = 1.3806488E-23;
        /// <summary>
        /// Temperature of 273.15 K
        /// </summary>
        public const double T0 = 273.15;
        /// <summary>
        /// Planck's Constant
        /// </summary>
        public const double H = 6.62606957E-34;
        /// <summary>
        /// Speed of Light
        /// </summary>
        public const double C = 2.99792458E8;
        /// <summary>
        /// Solar Constant
        /// </summary>
        public const double SolarKonstante = 1367.0;
        /// <summary>
        /// Absolute temperature of 0° (Celsius)
        /// </summary>
        public const double OriginCelsius = 273.15;
        /// <summary>
        /// Stefan-Boltzmann's Constant
        /// </summary>
        public const double StefanBoltzmann = 5.670373e-8;
        /// <summary>
        /// Cell temperature at standard test conditions in °C
        /// </summary>
        public const double t_STC = 25.0;
        /// <summary>
        /// Cell temperature at standard test conditions in K
        /// </summary>
        public const double T_STC = 298.15;
        /// <summary>
        /// Irradiance at standard test conditions in W/m²
        /// </summary>
        public const double E_STC = 1000.0;
        /// <summary>
        /// Band gap of silicon at 0 K
        /// </summary>
        public const double EGap0Si = 1.17;
        /// <summary>
        /// Varshni parameter alpha
        /// </summary>
        public const double VarshniAlpha = 0.000473;
        /// <summary>
        /// Varshni parameter beta
        /// </summary>
        public const double VarshniBeta = 636.0;
        /// <summary>
        /// Specific heat capacity of water
        /// </summary>
        public const double SpecificHeatCapacityWater = 4187.0;
        /// <summary>
        /// Density of water
        /// </summary>
        public const double DensityWater = 994.0;
        /// <summary>
        /// Heat capacity per volume of water
        /// </summary>
        public const double HeatCapPerVolumeWater = 4.161878E6;
        /// <summary>
        /// Specific heat conductivity of mineral wool
        /// </summary>
        public const double SpecificHeatConductivity_lambda0_MineralWool = 0.037;
        /// <summary>
        /// Temperature coefficient of the specific heat conductivity of mineral wool
        /// </summary>
        public const double SpecificHeatConductivity_TempCoefficient_alpha_MineralWool = 0.0002;
        /// <summary>
        /// Specific heat conductivity of steel
        /// </summary>
        public const double SpecificHeatConductivity_lambda_Steel = 48.0;
        /// <summary>
        /// Heat value of heating oil
        /// </summary>
        public const double HeatValue_HeatingOil = 11.0;
        /// <summary>
        /// Heat value of natural gas
        /// </summary>
        public const double HeatValue_NaturalGas = 10.0;
        #endregion

        #region Time Constants
        /// <summary>
        /// The year is a 365-day year with no leap day: 365 × 24 × 3600 = 3.1536E7 seconds.
        /// </summary>
        public const double SecondsPerMinute = 60.0;
        public const double SecondsPerHour = 3600.0;
        public const double SecondsPerDay = 86400.0;
        public const double SecondsPerYear = 3.1536E7;
        public const double MinutesPerHour = 60.0;
        public const double MinutesPerDay = 1440.0;
        /// <summary>
        /// 525600 = 365 × 1440, which matches DaysPerYear.
        /// </summary>
        public const double MinutesPerYear = 525600.0;
        public const double HoursPerDay = 24.0;
        /// <summary>
        /// 8760 = 365 × 24.
        /// </summary>
        public const double HoursPerYear = 8760.0;
        public const double DaysPerYear = 365.0;
        public const int ANZAHL_DER_MINUTEN_IN_EINEM_JAHR = 525600;
        public const int ANZAHL_MINUTEN_IN_EINER_STUNDE = 60;
        public const int ANZAHL_DER_STUNDEN_IN_EINEM_JAHR = 8760;
        public const int ANZAHL_SEKUNDEN_IN_EINER_STUNDE = 3600;
        #endregion

        #region Names
        /// <summary>
        /// Separator between the numbers in a component name; it holds no dot, since a port's full
        /// name is split at its first dot into component and port.
        /// </summary>
        public const string DotUndUnterstrich = "_";
        #endregion
    }
}
