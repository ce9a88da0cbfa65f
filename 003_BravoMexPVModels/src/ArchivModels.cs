using System;
using QuareTix.Common;
using Newtonsoft.Json;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Represents the results of the production tariff calculations model.
    /// </summary>
    public class ProductionTariffModelData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductionTariffModelData"/> class.
        /// </summary>
        public ProductionTariffModelData()
        {
            // Results starts as IncentiveConcepts(0), while FeedInTariff, GenerationTariff and
            // ConsumptionTariff stay null until assigned, so callers must check those tariffs
            // before use.
            Results = new IncentiveConcepts(0);
        }

        /// <summary>
        /// City
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// CountryId
        /// </summary>
        public Guid CountryId { get; set; }

        /// <summary>
        /// CountryIso
        /// </summary>
        public string CountryIso { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// InstallationType
        /// </summary>
        public string InstallationType { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// DbUserId
        /// </summary>
        public string DbUserId { get; set; }

        /// <summary>
        /// Payout period
        /// </summary>
        public int PayoutDuration { get; set; }

        /// <summary>
        /// Zoning
        /// </summary>
        public bool Zoning { get; set; }

        /// <summary>
        /// ValidFrom
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// FeedInTariff
        /// </summary>
        public TariffVm FeedInTariff { get; set; }

        /// <summary>
        /// GenerationTariff
        /// </summary>
        public TariffVm GenerationTariff { get; set; }
        /// <summary>
        /// ConsumptionTariff
        /// </summary>
        public TariffVm ConsumptionTariff { get; set; }

        /// <summary>
        /// IncentiveConcepts
        /// </summary>
        public IncentiveConcepts Results { get; set; }
        
        /// <summary>
        /// InUseFrom
        /// </summary>
        public DateTime InUseFrom { get; set; }

        public System.Collections.Generic.List<Guid> HeatPumps { get; set; }

        public Guid? AssignedHeatPumpId { get; set; }
    }
}

namespace BravoMex.PV.Models
{
    /// <summary>
    /// TaxesModelData
    /// </summary>
    public class TaxesModelData
    {
        public TaxesModelData()
        {
            // Taxes are ignored by default; the rates below are only defaults that apply once
            // Steuernberuecksichtigen is switched on.
            Steuernberuecksichtigen = false;
            Umsatzsteuerbefreiung = false;
            // Rates are stored as fractions, so 0.19 means 19 percent. The float literals widen to
            // double, so 0.19f is held as a value very close to, but not exactly, 0.19.
            Umsatzsteuersatz = 0.19f;
            // The default switch point of 10 only matters when ZweiterSteuersatz is true, because
            // both marginal rates below start at the same value of 0.15.
            SteuersatzAenderungszeitpunkt = 10;
            Grenzsteuersatz1 = 0.15f;
            Grenzsteuersatz2 = 0.15f;
            ZweiterSteuersatz = false;
        }

        /// <summary>
        /// Steuernberuecksichtigen
        /// </summary>
        public bool Steuernberuecksichtigen { get; set; }

        /// <summary>
        /// Umsatzsteuerbefreiung
        /// </summary>
        public bool Umsatzsteuerbefreiung { get; set; }

        /// <summary>
        /// Umsatzsteuersatz
        /// </summary>
        public double Umsatzsteuersatz { get; set; }

        /// <summary>
        /// SteuersatzAenderungszeitpunkt
        /// </summary>
        public double SteuersatzAenderungszeitpunkt { get; set; }

        /// <summary>
        /// Grenzsteuersatz1
        /// </summary>
        public double Grenzsteuersatz1 { get; set; }

        /// <summary>
        /// Grenzsteuersatz2
        /// </summary>
        public double Grenzsteuersatz2 { get; set; }

        /// <summary>
        /// ZweiterSteuersatz
        /// </summary>
        public bool ZweiterSteuersatz { get; set; }
    }

    /// <summary>
    /// Represents the taxes model.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class TaxesModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaxesModel"/> class.
        /// </summary>
        public TaxesModel()
        {
            // Data is created eagerly so the tax settings are available with their defaults even
            // when nothing is deserialized into them.
            Data = new TaxesModelData();
        }

        [JsonProperty]
        public TaxesModelData Data;
    }
}

namespace BravoMex.PV.Models
{
    /// <summary>
    /// BackupGeneratorModel
    /// </summary>
    public class BackupGeneratorModelData
    {
        private ProductsGenerator _ProductsGenerator;
        private double _GeneratorCurrent;
        private SocSwitchModel _SocSwitchModel;

        /// <summary>
        /// The setter for ProductsGenerator runs here and derives GeneratorCurrent immediately, so
        /// it needs a generator object that is already valid.
        /// </summary>
        public BackupGeneratorModelData()
        {
            SocSwitchModel = new SocSwitchModel();
            ProductsGenerator = new ProductsGenerator();
        }

        public double GeneratorCurrent
        {
            get { return _GeneratorCurrent; }
            set { _GeneratorCurrent = value; }
        }

        public ProductsGenerator ProductsGenerator
        {
            get { return _ProductsGenerator; }
            set
            {
                _ProductsGenerator = value;
                // The current in amperes is the rated power divided by the rated voltage, rounded
                // to one decimal; for example, 5000 / 230 = 21.739 gives 21.7. A null generator
                // throws here, and a rated voltage of zero yields infinity or NaN rather than an
                // exception.
                GeneratorCurrent = (_ProductsGenerator.AC_RatedPower / _ProductsGenerator.AC_RatedVoltage).Round(1);
            }
        }

        public SocSwitchModel SocSwitchModel
        {
            get
            {
                return _SocSwitchModel;
            }
            set
            {
                _SocSwitchModel = value;
            }
        }
    }

    /// <summary>
    /// BackupGeneratorModel
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class BackupGeneratorModel
    {
        private BackupGeneratorModelData _Data;

        [JsonProperty]
        public BackupGeneratorModelData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public BackupGeneratorModel()
        {
            Data = new BackupGeneratorModelData();
            // This second assignment replaces the generator that the BackupGeneratorModelData
            // constructor already created and runs the current derivation again.
            Data.ProductsGenerator = new ProductsGenerator();
        }

        /// <summary>
        /// In A
        /// </summary>
        public double Dauerstrom { get { return (Data.ProductsGenerator.AC_RatedPower / Data.ProductsGenerator.AC_RatedVoltage).Round(1); } }

        /// <summary>
        /// The keys are load percentages from 0 to 100 in steps of 25, mapped to the generator's
        /// fuel consumption at each load, which gives a five-point table for interpolation by
        /// callers.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, double> GetGeneratorFuelConsumptions()
        {
            return new System.Collections.Generic.Dictionary<int, double> {
            { 0, Data.ProductsGenerator.FuelConsumptionAt0 },
            { 25, Data.ProductsGenerator.FuelConsumptionAt25 },
            { 50, Data.ProductsGenerator.FuelConsumptionAt50 },
            { 75, Data.ProductsGenerator.FuelConsumptionAt75 },
            { 100, Data.ProductsGenerator.FuelConsumptionAt100 }
            };
        }

        /// <summary>
        /// The rated power is assumed to be in VA and is divided by 1000 and rounded to three
        /// decimals; for example, 5500 gives 5.5.
        /// </summary>
        public double AC_RatedPower_in_kVA
        {
            get
            {
                return (Math.Round(Data.ProductsGenerator.AC_RatedPower / 1000, 3));
            }
        }
    }
}


namespace BravoMex.PV.Models
{
    /// <summary>
    /// BatterySystemModel
    /// </summary>
    public class BatterySystemModelData
    {
        public BatterySystemModelData()
        {
            Id = Guid.NewGuid();
            // ConnectedWrOrMppIndex is still zero at this point, so every new group gets the
            // suffix 1 whatever index is assigned later.
            Name = $"{Infrastructure.Resources.Properties.Resources.RS_Gruppe} {ConnectedWrOrMppIndex + 1}";
            BatterySystem = new ProductsBatterySystemOngrid();
            AnzahlBatterieSysteme = 1;
            ConnectedWrOrMppIndex = 0;
            TimeControlledChargeModels = new TimeControlledChargeModels();
        }

        /// <summary>
        /// BatterySystem-Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Name des BatterySystem
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Einstellungen des BatterySystems
        /// </summary>
        public ProductsBatterySystemOngrid BatterySystem { get; set; }

        /// <summary>
        /// Anzahl der BatterySystems
        /// </summary>
        public int AnzahlBatterieSysteme { get; set; }

        /// <summary>
        /// ConnectedWrOrMppIndex
        /// </summary>
        public int ConnectedWrOrMppIndex { get; set; }

        /// <summary>
        /// Einstellungen der zeitgesteuerten Lademodelle
        /// </summary>
        public TimeControlledChargeModels TimeControlledChargeModels { get; set; }

        /// <summary>
        /// The keys are load fractions from 0 to 1, with the steps close together at low load,
        /// mapped to the E values of the battery system. A null BatterySystem throws here.
        /// </summary>
        public System.Collections.Generic.Dictionary<double, double> GetEfficiencyPoints()
        {
            return new System.Collections.Generic.Dictionary<double, double>()
            {
                { 0, BatterySystem.E0 },
                { 0.05, BatterySystem.E5 },
                { 0.1, BatterySystem.E10 },
                { 0.2, BatterySystem.E20 },
                { 0.3, BatterySystem.E30 },
                { 0.5, BatterySystem.E50 },
                { 0.75, BatterySystem.E75 },
                { 1, BatterySystem.E100 },
            };
        }

        /// <summary>
        /// Anzahl der Batterien
        /// </summary>
        public int NumberOfBatteries
        {
            get
            {
                return BatterySystem.NumberOfBatteryStrings * BatterySystem.NumberOfBatteriesPerString;
            }
        }

        /// <summary>
        /// Anzahl der Batteriezellen in Reihe
        /// </summary>
        public int NumberOfBatteryCellsInSeries
        {
            get
            {
                // When no battery is set, one cell per battery in series is assumed; for example,
                // 4 batteries per string gives 4 cells in series.
                return BatterySystem.NumberOfBatteriesPerString * (BatterySystem.Battery?.NumberOfCellsSerie ?? 1);
            }
        }

        //Anschlussvarianten DC/AC

        public bool IsAcCoupling
        {
            get
            {
                // Unknown is treated as AC coupling on purpose, so an unset coupling ends up on
                // the AC path instead of matching none of the coupling flags.
                return BatterySystem.Coupling == Enums.BatSysCouplingType.Ac
                    || BatterySystem.Coupling == Enums.BatSysCouplingType.Unknown; //Fallback: set as AC-coupling to get into an eval error and prevent to many errors...
            }
        }

        public bool IsDcCouplingGenerator
        {
            get
            {
                return BatterySystem.Coupling == Enums.BatSysCouplingType.DcGenerator;
            }
        }

        public bool IsDcCouplingIntermediateCircuit
        {
            get
            {
                return BatterySystem.Coupling == Enums.BatSysCouplingType.DcIntermediate;
            }
        }

        public string BatCouplingText
        {
            get
            {
                if (IsAcCoupling) return Infrastructure.Resources.Properties.Resources.RS_AcKopplung;
                if (IsDcCouplingGenerator) return Infrastructure.Resources.Properties.Resources.RS_DcKopplungGen;
                // Any coupling that is neither AC nor Unknown nor DC generator falls through to
                // the intermediate-circuit text.
                return Infrastructure.Resources.Properties.Resources.RS_DcKopplungZwischenkreis;
            }
        }


        /// <summary>
        /// Returns the (WR-String, MPP-String) identifier strings from the given BatteryConnectionIndex.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public (string, string) GetIdentifierStringsFromBatteryConnectionIndex(ProjectModel model)
        {
            // Any coupling other than DC generator, including DC intermediate, uses the
            // inverter-string list and the fixed "MPP-0".
            bool isDcGen = IsDcCouplingGenerator; //true = dc gen coupling, false = ac coupling

            //Check, that ConnectedWrOrMppIndex is in range of both MPPs and WRs,
            //clamp value to max of available MPPs or WRs in this case.
            int wrIndex = 0, wrNstringIdx = 0, mppIndex = 0;
            System.Collections.Generic.List<string> showListWithMpps = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> showListOnlyWrs = new System.Collections.Generic.List<string>();
            int v = ConnectedWrOrMppIndex;
            foreach (WRVerschaltung wr in model.AllInverterModel.Data.Verschaltungen)
            {
                wrNstringIdx = 0;
                foreach (WrModel stringWr in wr)
                {
                    mppIndex = 0;
                    foreach (var mpp in stringWr.GetMppListe())
                    {
                        // Only occupied MPPs are listed, but mppIndex still advances for free
                        // ones, so each label keeps its MPP position within its string.
                        if (!mpp.IsFree)
                        {
                            //switch new comboboxvalue format, show MPP at top, format: "WR-7; String-1; MPP-3"
                            showListWithMpps.Add($"WR-{wrIndex}; String-{wrNstringIdx}; MPP-{mppIndex}");
                        }
                        mppIndex++;
                    }
                    showListOnlyWrs.Add($"WR-{wrIndex}; String-{wrNstringIdx}");
                    wrNstringIdx++;
                }
                wrIndex++;
            }

            //Clamp v to common range of both types!!!
            v = isDcGen ? Math.Min(showListWithMpps.Count - 1, v) : Math.Min(showListOnlyWrs.Count - 1, v);
            v = Math.Max(0, v);

            // Calling this method changes state: it writes the clamped index back into the model.
            ConnectedWrOrMppIndex = v; //Update value to possibly clamped v value.

            // The fallback applies when either list is empty, even though only one list is used
            // for the current coupling type.
            if (showListWithMpps.Count == 0 || showListOnlyWrs.Count == 0)
            {
                return ("WR-0", "MPP-0"); //Fallback, if no connection chosen
            }

            //Return the eqivalent type of identifier strings.
            string wrIdStr = isDcGen ? showListWithMpps[v].Substring(0, showListWithMpps[v].LastIndexOf("; MPP-"))
                                    : showListOnlyWrs[v];
            string mppIdStr = isDcGen ? showListWithMpps[v] : "MPP-0";
            return (wrIdStr, mppIdStr);
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <returns></returns>
        public BatterySystemModelData Copy()
        {
            // The copy is a deep copy made by a JSON round trip, so it includes only members
            // Newtonsoft serializes, and the constructor runs again during deserialization.
            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<BatterySystemModelData>(Newtonsoft.Json.JsonConvert.SerializeObject(this));
            // The copy gets a new Id so the copy and the original never share an identifier.
            copy.Id = Guid.NewGuid();
            return copy;
        }
    }

    /// <summary>
    /// BatterySystemModel
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class BatterySystemModel
    {
        [JsonProperty]
        public System.Collections.Generic.List<BatterySystemModelData> ListOfBatterySystems { get; set; }

        public BatterySystemModel()
        {
            // The list always starts with one default battery system, so it is never empty on
            // construction.
            ListOfBatterySystems = new System.Collections.Generic.List<BatterySystemModelData>() { new BatterySystemModelData() };
        }
    }
}
