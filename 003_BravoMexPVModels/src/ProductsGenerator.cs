using System.ComponentModel.DataAnnotations.Schema;
using SharpDX;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models
{
    public partial class ProductsGenerator : ProductsBase
    {
        #region --- Properties ---

        /// <summary>
        /// Gets or sets the rated voltage of the alternating current (AC) output of the generator.
        /// </summary>
        /// <value>
        /// A double representing the rated voltage of the AC output.
        /// </value>
        public double AC_RatedVoltage { get; set; }

        /// <summary>
        /// Gets or sets the rated current (A) of the alternating current (AC) output of the generator.
        /// </summary>
        /// <value>
        /// A double representing the rated current of the AC output in amperes.
        /// </value>
        public double AC_RatedCurrent { get; set; }

        /// <summary>
        /// Gets or sets the rated power of the alternating current (AC) output of the generator.
        /// </summary>
        /// <value>
        /// A double representing the rated power of the AC output.
        /// </value>
        public double AC_RatedPower { get; set; }

        /// <summary>
        /// Gets or sets the maximum power of the alternating current (AC) output of the generator.
        /// </summary>
        /// <value>
        /// A double representing the maximum power of the AC output.
        /// </value>
        public double AC_MaxPower { get; set; }

        /// <summary>
        /// Gets or sets the number of phases of the AC output for the generator.
        /// </summary>
        /// <value>
        /// An integer representing the number of phases of the AC output.
        /// </value>
        public int NumberOfPhases { get; set; }

        /// <summary>
        /// Gets or sets the basis for fuel consumption estimations at 0% load in liters per hour.
        /// </summary>
        /// <value>
        /// The fuel consumption l/h at 0% load.
        /// </value>
        public double FuelConsumptionAt0 { get; set; }

        /// <summary>
        /// Gets or sets the fuel consumption l/h when the generator is running at 25% of its rated power output.
        /// </summary>
        /// <value>
        /// The fuel consumption l/h at 25%.
        /// </value>
        public double FuelConsumptionAt25 { get; set; }

        /// <summary>
        /// Gets or sets the fuel consumption l/h when the generator is running at 50% of its rated power output.
        /// </summary>
        /// <value>
        /// The fuel consumption l/h at 50%.
        /// </value>
        public double FuelConsumptionAt50 { get; set; }

        /// <summary>
        /// Gets or sets the fuel consumption l/h when the generator is running at 75% of its rated power output.
        /// </summary>
        /// <value>
        /// The fuel consumption l/h at 75%.
        /// </value>
        public double FuelConsumptionAt75 { get; set; }

        /// <summary>
        /// Gets or sets the fuel consumption l/h when the generator is running at 100% of its rated power output.
        /// </summary>
        /// <value>
        /// The fuel consumption l/h at 100%.
        /// </value>
        public double FuelConsumptionAt100 { get; set; }
        #endregion

        #region --- Ctors ---

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductsGenerator"/> class.
        /// </summary>
        public ProductsGenerator()
            : base(DbEntryType.Generator, ProductType.Generators)
        {
            // Generators also derive from ProductsBase and have no eta curve. Fuel use is instead
            // held as five separate points at 0, 25, 50, 75 and 100 percent load. This call runs
            // after the base has set the entry type to Generator and the product type to
            // Generators.
            InitializeCtor_All();
        }

        #endregion
        #region --- PartialMethods ---

        /// <summary>
        /// This is a body-less partial hook. If nothing implements it, construction ends after the
        /// base call, and all ratings and fuel points stay at zero until they are assigned.
        /// </summary>
        partial void InitializeCtor_All();
        #endregion
    }
}
