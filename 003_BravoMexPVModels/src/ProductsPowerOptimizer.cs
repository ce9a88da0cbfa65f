using System;
using System.ComponentModel.DataAnnotations.Schema;
using SharpDX;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models
{
    public partial class ProductsPowerOptimizer : ProductsBaseWithEtaCurve, IComparable
    {
        #region --- Properties ---

        /// <summary>
        /// Gets or sets a value indicating whether the power optimizer module is integrated or not.
        /// </summary>
        /// <returns>
        /// True if the power optimizer module is integrated, false otherwise.
        /// </returns>
        public bool ModuleIntegrated { get; set; }

        /// <summary>
        /// Gets or sets the power optimizer mode.
        /// </summary>
        /// <value>
        /// The mode in which the power optimizer is operating.
        /// </value>
        public PowerOptimizerMode PowerOptimizerMode { get; set; }

        /// <summary>
        /// Gets or sets the rated DC output power of the power optimizer.
        /// </summary>
        /// <value>
        /// The rated DC output power of the power optimizer.
        /// </value>
        public double RatedDCOutputPower { get; set; }

        /// <summary>
        /// Gets or sets the maximum input voltage of the power optimizer.
        /// </summary>
        /// <value>
        /// The maximum input voltage of the power optimizer.
        /// </value>
        public double MaxInputVoltage { get; set; }

        /// <summary>
        /// Gets or sets the maximum output voltage of the power optimizer.
        /// </summary>
        /// <value>
        /// The maximum output voltage of the power optimizer.
        /// </value>
        public double MaxOutputVoltage { get; set; }

        /// <summary>
        /// Gets or sets the maximum input current of the power optimizer.
        /// </summary>
        /// <value>
        /// The maximum input current of the power optimizer.
        /// </value>
        public double MaxInputCurrent { get; set; }

        /// <summary>
        /// Gets or sets the maximum output current of the power optimizer.
        /// </summary>
        /// <value>
        /// The maximum output current of the power optimizer.
        /// </value>
        public double MaxOutputCurrent { get; set; }

        /// <summary>
        /// Gets or sets the minimum maximum power point (MPP) voltage of the power optimizer.
        /// </summary>
        /// <value>
        /// The minimum maximum power point (MPP) voltage of the power optimizer.
        /// </value>
        public double U_MPP_Min { get; set; }

        /// <summary>
        /// Gets or sets the maximum maximum power point (MPP) voltage of the power optimizer.
        /// </summary>
        /// <value>
        /// The maximum maximum power point (MPP) voltage of the power optimizer.
        /// </value>
        public double U_MPP_Max { get; set; }

        /// <summary>
        /// Gets or sets the voltage reduction of the power optimizer.
        /// </summary>
        /// <value>
        /// The voltage reduction of the power optimizer.
        /// </value>
        public double VocReduction { get; set; }

        /// <summary>
        /// Gets or sets the maximum mismatch of the power optimizer.
        /// </summary>
        /// <value>
        /// The maximum mismatch of the power optimizer.
        /// </value>
        public double MaxMismatch { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the power optimizer supports ZalbeRa optimizer independent of the inverter mode (OP-IND).
        /// </summary>
        /// <value>
        /// true if the power optimizer supports ZalbeRa optimizer independent of the inverter mode (OP-IND); otherwise, false.
        /// </value>
        public bool ZalbeRaIndOP { get; set; }

        /// <summary>
        /// Gets or sets the maximum output current at the third-party inverter for the Zalbera power optimizer.
        /// </summary>
        /// <value>
        /// The maximum output current at the third-party inverter.
        /// </value>
        public double ZalbeRaMaxOutputCurrentAtThirdPartyInverter { get; set; }
        #endregion

        #region --- Ctors ---

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductsPowerOptimizer"/> class.
        /// </summary>
        public ProductsPowerOptimizer()
            : base(DbEntryType.PowerOptimizer, ProductType.PowerOptimizer)
        {
            // Runs after the base has fixed the entry type to PowerOptimizer and the product type
            // to PowerOptimizer. Defaults set here are overwritten by any later property
            // assignment.
            InitializeCtor_All();
        }

        #endregion
        #region --- Methods ---

        /// <summary>
        /// Overrides the ToString method to provide a custom string representation of the ProductsPowerOptimizer.
        /// </summary>
        /// <returns>
        /// A string representation of the ProductsPowerOptimizer.
        /// </returns>
        public override string ToString()
        {
            // The display text combines the name with the display name of the mode. For example, a
            // Name of "P370" with a mode whose display name is "Standard" gives "P370 (Standard)".
            // A null Name is concatenated as an empty string, so the result would begin with " (".
            // This text is what lists show for the item, so changing the format changes how every
            // optimizer is displayed.
            return this.Name + " (" + this.PowerOptimizerMode.GetDisplayName() + ")";
        }

        /// <summary>
        /// Compares the current object with another object and returns an integer that indicates their
        /// relative position in the sort order.
        /// </summary>
        /// <param name="obj">An object to compare with this instance of <seealso cref="T:System.IComparable" />.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has the following
        /// meanings: Less than zero means this instance precedes <paramref name="obj" /> in the sort order. Zero means this
        /// instance occurs in the same position in the sort order as <paramref name="obj" />. Greater than zero means this
        /// instance follows <paramref name="obj" /> in the sort order.</returns>
        public int CompareTo(object obj)
        {
            // Only another power optimizer is compared by name, using the culture-sensitive,
            // case-sensitive string.Compare. Two optimizers with the same name compare as equal
            // even if their modes differ, so their relative order after sorting is not fixed.
            if (obj is ProductsPowerOptimizer)
                return string.Compare(Name, ((ProductsPowerOptimizer)obj).Name);

            // Any object that is not a power optimizer, including null, is compared against an
            // empty string. An optimizer with a non-empty name therefore sorts after it, and one
            // whose name is empty or null compares as equal to it (returns 0). Because of this,
            // the ordering is not symmetric when a list mixes optimizers with other types.
            return string.Compare(Name, string.Empty);
        }
        #endregion

        #region --- PartialMethods ---

        /// <summary>
        /// This is a body-less partial hook. If no other partial part defines it, the constructor
        /// call is compiled away.
        /// </summary>
        partial void InitializeCtor_All();
        #endregion
    }
}
