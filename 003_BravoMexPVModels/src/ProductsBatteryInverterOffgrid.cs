using System.ComponentModel.DataAnnotations.Schema;
using SharpDX;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models
{
    public partial class ProductsBatteryInverterOffgrid : ProductsBaseWithEtaCurve
    {
        #region --- Properties ---

        /// <summary>
        /// Gets or sets the rated voltage of the alternating current (AC).
        /// </summary>
        /// <value>
        /// The rated voltage of the alternating current (AC).
        /// </value>
        public double AC_RatedVoltage { get; set; }

        /// <summary>
        /// Gets or sets the rated power for AC at 25°C.
        /// </summary>
        /// <value>
        /// The rated power in watts for AC at 25 degrees Celsius.
        /// </value>
        public double AC_RatedPower_25C { get; set; }

        /// <summary>
        /// Gets or sets the AC power for 30-minute operation.
        /// </summary>
        /// <value>
        /// The power in watts for 30-minute operation.
        /// </value>
        public double AC_30MinPower { get; set; }

        /// <summary>
        /// Gets or sets the AC power for 60-minute operation.
        /// </summary>
        /// <value>
        /// The power in watts for 60-minute operation.
        /// </value>
        public double AC_60MinPower { get; set; }

        /// <summary>
        /// Gets or sets the maximum AC generation current.
        /// </summary>
        /// <value>
        /// The maximum AC generation current.
        /// </value>
        public double AC_MaxGenCurrent { get; set; }

        /// <summary>
        /// Gets or sets the battery rated input voltage.
        /// </summary>
        /// <value>
        /// The battery rated input voltage.
        /// </value>
        public double Batt_RatedInputVoltage { get; set; }

        /// <summary>
        /// Gets or sets the minimum input voltage of the battery.
        /// </summary>
        /// <value>
        /// The minimum input voltage of the battery.
        /// </value>
        public double Batt_MinInputVoltage { get; set; }

        /// <summary>
        /// Gets or sets the maximum input voltage for the battery.
        /// </summary>
        /// <value>
        /// The maximum input voltage for the battery.
        /// </value>
        public double Batt_MaxInputVoltage { get; set; }

        /// <summary>
        /// Gets or sets the maximum current for the battery.
        /// </summary>
        /// <value>
        /// The maximum current rating for the battery, measured in amperes.
        /// </value>
        public double Batt_MaxCurrent { get; set; }

        /// <summary>
        /// Gets or sets the consumption without load.
        /// </summary>
        /// <value>
        /// The consumption without load, measured as the amount of energy used when there is no load.
        /// </value>
        public double Consumption_WithoutLoad { get; set; }

        /// <summary>
        /// Gets or sets the consumption in standby mode.
        /// </summary>
        /// <value>
        /// The amount of consumption in standby mode.
        /// </value>
        public double Consumption_Standby { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of parallel configurations with 1 phase.
        /// </summary>
        /// <value>
        /// The maximum number of parallel configurations with 1 phase.
        /// </value>
        public int MaxNumberParallel1Phase { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of parallel configurations with 2 phases.
        /// </summary>
        /// <value>
        /// The maximum number of parallel configurations with 2 phases.
        /// </value>
        public int MaxNumberParallel2Phase { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of parallel configurations with 3 phases.
        /// </summary>
        /// <value>
        /// The maximum number of parallel configurations with 3 phases.
        /// </value>
        public int MaxNumberParallel3Phase { get; set; }
        #endregion

        #region --- Ctors ---

        /// <summary>
        /// Every off-grid battery inverter is created with the stand-alone entry type and the
        /// stand-alone product type, so both the database tag and the catalogue category are fixed
        /// here and never vary between instances. The base constructor runs before this body, which
        /// means anything it sets up is already in place when the partial initializer below is
        /// called.
        /// </summary>
        public ProductsBatteryInverterOffgrid()
            : base(DbEntryType.BatteryInverterStandAlone, ProductType.BatteryInverterStandAlone)
        {
            // The partial initializer is called as the last step of construction, so it can rely
            // on the base type and entry type already being set. If no other part of this class
            // declares a body for it, the compiler removes the call entirely.
            InitializeCtor_All();
        }

        #endregion
        #region --- PartialMethods ---

        /// <summary>
        /// This declaration is a hook with no body. Another partial part of the class may supply
        /// one; if none does, the method and every call to it are dropped, and the constructor
        /// simply finishes after the base call.
        /// </summary>
        partial void InitializeCtor_All();
        #endregion
    }
}
