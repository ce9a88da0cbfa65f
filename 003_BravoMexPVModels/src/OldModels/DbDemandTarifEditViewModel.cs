/*
 * Holds view models and data contracts for editing tariffs. These are a demand tariff edit model,
 * a production tariff model with one TariffVm for each of the feed-in, generation and consumption
 * concepts, and the classes that hold tariff range values. HtNt builds a default time-zone setup:
 * one tariff range list with a single row at the given price, every weekday pointing to definition
 * "1", and one definition of 288 entries all set to 1. Most constructors fill in defaults, so a
 * new instance already has content that can be serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.OldModels
{
    public class DbDemandTarifEditViewModel : ITariffViewModel
    {
        public double BaseTariff { get; set; }

        public double MinimumPrice { get; set; }

        public MindestPreisUnit MinimumPriceUnit { get; set; }

        public string City { get; set; }

        public Guid CountryId { get; set; }

        public string CountryIso { get; set; }

        public HtNt HtNt { get; set; }

        public Guid ID { get; set; }

        public string DbUserId { get; set; }

        public int Version { get; set; }

        public int SaveAsVersion { get; set; }

        public bool IsAvailable { get; set; }

        public bool IsUserDefined { get; set; }

        public DateTime UpdatedAt { get; set; }

        public string Name { get; set; }

        public bool Zoning { get; set; }

        public bool IsNetMetering { get; set; }

        public TypeOfCostumer TypeOfCostumer { get; set; }

        public Guid UtilityCompanyId { get; set; }

        public string UtilityCompanyName { get; set; }

        public BilanzierungsPeriodenDauer PeriodicDuration { get; set; }

        public double DemandTariff { get; set; }

        public bool SaldoRollover { get; set; }

        /// <summary>
        /// The constructor assigns nothing, so HtNt and every string stay null and the Guids stay
        /// empty until a caller sets them.
        /// </summary>
        public DbDemandTarifEditViewModel()
        {
        }

        public string ThresholdType_1
        {
            get; set;
        }

        public double ThresholdValue_1 { get; set; }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class DemandTariffRangeValues
    {
        /// <summary>
        /// Id is left as the empty Guid and not generated. This differs from the rows built in
        /// EnergyTariffRangeValuesList and HtNt, which each get Guid.NewGuid().
        /// </summary>
        public DemandTariffRangeValues()
        {
            Id = default(Guid);
            Period = 0;
            Key = 0;
            Value = 0.21;
        }
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public int Period { get; set; }

        [DataMember]
        public double Key { get; set; }

        [DataMember]
        public double Value { get; set; }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class EnergyTariffRangeValuesList
    {
        /// <summary>
        /// Adds count default rows, each with a new Guid, Range 100 and a Key and Value of 0. For
        /// example, a count of 3 gives three rows with different Ids. A count of zero or less
        /// leaves the list empty because the loop never runs.
        /// </summary>
        public EnergyTariffRangeValuesList(int count = 0)
        {
            RangeValues = new List<ProductionTariffRangeValues>();
            for (int i = 0; i < count; i++)
            {
                RangeValues.Add(new ProductionTariffRangeValues { Id = Guid.NewGuid(), Range = 100, Key = 0, Value = 0 });
            }
        }
        /// <summary>
        /// RangeValues is a public field, which DataMember serializes like a property. The
        /// constructor always sets it, but callers can reassign it.
        /// </summary>
        [DataMember]
        public List<ProductionTariffRangeValues> RangeValues;

        [DataMember]
        public string Tarifname { get; set; }

        [DataMember]
        public int Jahr { get; set; }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class HtNt
    {
        public HtNt(double Bezugstarif = 0.1873)
        {
            EnergyTariffRanges = new List<EnergyTariffRangeValuesList>();
            // A count of 0 starts the list empty, so the price row added next is its only row.
            var item1 = new EnergyTariffRangeValuesList(0);
            var value1 = new ProductionTariffRangeValues();
            value1.Id = Guid.NewGuid();
            value1.Range = 100;
            value1.Key = 0;
            value1.Value = Bezugstarif;
            item1.RangeValues.Add(value1);
            // The name is the resource format string rs_Tarifzeit_0 with "1" put in its first
            // placeholder.
            item1.Tarifname = String.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_Tarifzeit_0, 1.ToString());
            EnergyTariffRanges.Add(item1);

            // Each week day names its zone definition by number, as the tariff form writes it; all
            // seven take the single definition added below.
            WochenTage = new string[] { "1", "1", "1", "1", "1", "1", "1" };
            TarriffZoneDefList = new List<int[]>();
            // Every one of the 288 entries is set to 1. The single definition therefore gives one
            // zone throughout, which matches the one tariff range list above.
            var value = new int[288];
            for (int i = 0; i < value.GetLength(0); i++)
            {
                value[i] = 1;
            }

            TarriffZoneDefList.Add(value);
            TimePlusXMinutes = 0;
        }
        [DataMember]
        public int TimePlusXMinutes;

        [DataMember]
        public List<int[]> TarriffZoneDefList;

        [DataMember]
        public string[] WochenTage;

        [DataMember]
        public List<EnergyTariffRangeValuesList> EnergyTariffRanges { get; set; }
    }

    /// <summary>
    /// The constructor sets only Range to 100. Id stays the empty Guid unless the caller sets it,
    /// as HtNt and EnergyTariffRangeValuesList do.
    /// </summary>
    public class ProductionTariffRangeValues
    {
        public ProductionTariffRangeValues()
        {
            Range = 100;
        }
        public Guid Id { get; set; }

        public double Key { get; set; }

        public double Range { get; set; }

        public double Value { get; set; }
    }

    public class ProductionTariffViewModel : ITariffViewModel
    {
        /// <summary>
        /// Each of the three tariffs is created up front with its concept already set, so all three
        /// are non-null on a new instance.
        /// </summary>
        public ProductionTariffViewModel()
        {
            FeedInTariff = new TariffVm { TariffConcept = ProductionTariffConcept.FeedIn };
            GenerationTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Generation };
            ConsumptionTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Consumption };
        }

        public string City { get; set; }

        public Guid CountryId { get; set; }

        public string CountryIso { get; set; }

        public Guid ID { get; set; }

        public string DbUserId { get; set; }

        public int Version { get; set; }

        public int SaveAsVersion { get; set; }

        public string InstallationType { get; set; }

        public bool IsAvailable { get; set; }

        public DateTime UpdatedAt { get; set; }

        public string Name { get; set; }

        public int PayoutDuration { get; set; }

        public DateTime ValidFrom { get; set; }

        public bool Zoning { get; set; }

        public TariffVm FeedInTariff { get; set; }
        public TariffVm GenerationTariff { get; set; }
        public TariffVm ConsumptionTariff { get; set; }
    }
}
