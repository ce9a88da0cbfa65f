using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BravoMex.PV.Models
{
    public partial class ProductsBatterySystemOngrid : ProductsBaseWithEtaCurve
    {
        #region --- Properties ---

        /// <summary>
        /// Gets or sets the nominal power output of the battery system on-grid.
        /// </summary>
        /// <value>
        /// The nominal power output in watts.
        /// </value>
        public double NominalPower { get; set; }

        /// <summary>
        /// Gets or sets the maximum charge rate of the battery system on-grid.
        /// </summary>
        /// <value>
        /// The maximum charge rate in watts.
        /// </value>
        public double MaxCharge { get; set; }

        /// <summary>
        /// Gets or sets the maximum discharge rate of the battery system on-grid.
        /// </summary>
        /// <value>
        /// The maximum discharge rate in watts.
        /// </value>
        public double MaxDischarge { get; set; }

        /// <summary>
        /// Gets or sets the type of battery system coupling.
        /// </summary>
        /// <value>
        /// A value of the enum type <see cref="BatSysCouplingType"/> indicating whether the battery system is ac-coupled or dc-coupled.
        /// </value>
        public BatSysCouplingType Coupling { get; set; }

        /// <summary>
        /// Gets or sets the minimum state of charge (SoC) for the battery.
        /// </summary>
        /// <value>
        /// A double representing the minimum SoC percentage.
        /// </value>
        public double SocMin { get; set; }

        /// <summary>
        /// Gets or sets the boost start state of charge percentage.
        /// </summary>
        /// <value>
        /// A double value representing the boost start state of charge percentage.
        /// </value>
        public double SocBoostStart { get; set; }

        /// <summary>
        /// Gets or sets the end point of the boost state of charge.
        /// </summary>
        /// <value>
        /// The end point of the boost state of charge as a percentage.
        /// </value>
        public double SocBoostEnd { get; set; }

        /// <summary>
        /// Gets or sets the start of the float state of charge for the battery system.
        /// </summary>
        /// <value>
        /// The start of the float state of charge, expressed as a percentage (from 0 to 100).
        /// </value>
        public double SocFloatStart { get; set; }

        /// <summary>
        /// Gets or sets the state of charge (SOC) when the battery reaches full charge.
        /// </summary>
        /// <value>
        /// The state of charge as a percentage, representing when the battery is fully charged.
        /// </value>
        public double SocFullEnd { get; set; }

        /// <summary>
        /// Gets or sets the state of charge at which the battery is considered to be at equalization end.
        /// </summary>
        /// <value>
        /// The state of charge percentage that signifies the end of the equalization phase.
        /// </value>
        public double SocEqualEnd { get; set; }

        /// <summary>
        /// Gets or sets the duration of the boost charge in hours.
        /// </summary>
        /// <value>
        /// The duration of the boost charge expressed in hours.
        /// </value>
        public double BoostDuration { get; set; }

        /// <summary>
        /// Gets or sets the duration of the full charge cycle.
        /// </summary>
        /// <value>
        /// The duration of the full charge cycle, expressed in hours.
        /// </value>
        public double DurationFull { get; set; }

        /// <summary>
        /// Gets or sets the duration of equalisation phase.
        /// </summary>
        /// <value>
        /// The duration of equalisation phase, expressed in hours.
        /// </value>
        public double DurationEqualisation { get; set; }

        /// <summary>
        /// Gets or sets the full cycle count for the battery system.
        /// </summary>
        /// <value>
        /// The number of full charge and discharge cycles the product complies to.
        /// </value>
        public double CycleFull { get; set; }

        /// <summary>
        /// Gets or sets the number of equalization cycles the battery system on-grid has been through.
        /// </summary>
        /// <value>
        /// The number of equalization cycles the battery system on-grid has been through.
        /// </value>
        public double CycleEqualisation { get; set; }

        /// <summary>
        /// Gets or sets the associated battery product.
        /// </summary>
        /// <value>
        /// The battery product associated with this on-grid battery system.
        /// </value>
        [NotMappedAttribute]
        public virtual ProductsBattery Battery { get; set; }

        /// <summary>
        /// Gets or sets the battery identifier associated with this product.
        /// </summary>
        /// <value>
        /// The unique identifier for the battery associated with the battery systems on-grid.
        /// </value>
        [ForeignKey("Battery")]
        [Required(ErrorMessage = RR.RequiredOrInvalid)]
        [DataTable(DisplayOrder.NegativeSmallest + 1, "ID", ValueDisplayMode.OnlyValue, false, UIEditorType = null, CustomColumnWidth = 250)]
        [JsonProperty(Order = 2)]
        public Guid BatteryId { get; set; }

        /// <summary>
        /// Gets or sets the battery version of the battery system on-grid.
        /// </summary>
        /// <value>
        /// The battery version of the battery system on-grid.
        /// </value>
        public int BatteryVersion { get; set; }

        /// <summary>
        /// Gets or sets the number of batteries wired in series per battery string.
        /// </summary>
        /// <value>
        /// The number of batteries per string.
        /// </value>
        public int NumberOfBatteriesPerString { get; set; }

        /// <summary>
        /// Gets or sets the number of battery strings wired in parallel that make up the battery system.
        /// </summary>
        /// <value>
        /// The number of battery strings in parallel.
        /// </value>
        public int NumberOfBatteryStrings { get; set; }
        #endregion

        #region --- Ctors ---

        /// <summary>
        /// The entry type here is BatterySystemGridConnected, while the product type is the plural
        /// BatterySystemsGridConnected. Keep both names exactly as written when editing, because
        /// they belong to two separate enums and a spelling mismatch would break the build.
        /// BatteryId is a required Guid, but a new instance holds Guid.Empty until it is assigned.
        /// The Required check does not catch that value, because a non-nullable Guid is never null.
        /// </summary>
        public ProductsBatterySystemOngrid()
            : base(DbEntryType.BatterySystemGridConnected, ProductType.BatterySystemsGridConnected)
        {
            // This runs after the base constructor has fixed the entry and product type. Any
            // defaults it sets, such as the SoC thresholds or the string counts, are in place
            // before an object initializer or the JSON deserializer writes the stored values over
            // them.
            InitializeCtor_All();
        }

        #endregion
        #region --- PartialMethods ---

        /// <summary>
        /// This is a body-less hook. If no other part of the class implements it, the call in the
        /// constructor is removed at compile time, and the numeric properties keep their default
        /// value of zero.
        /// </summary>
        partial void InitializeCtor_All();
        #endregion
    }
}
