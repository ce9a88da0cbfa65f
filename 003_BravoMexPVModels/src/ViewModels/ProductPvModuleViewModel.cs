/*
 * Holds the editable state of a PV module product for a form and maps it to and from the
 * ProductsPVModule entity type T. Each property setter stores its value through the base SetValue.
 * The electrical setters also call Validate on the values that depend on them, so changing
 * open-circuit voltage, for example, re-checks MPP voltage, the low-light values and system
 * voltage. SetViewModel copies an entity in and scales stored fractions up to percent.
 * GetDatabaseEntry reads the backing fields straight back out, scales percent down and turns empty
 * optimizer references into null. InitDefaultValues fills a new module with a typical 60-cell
 * panel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BravoMex.PV.Models.Enums;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// T must derive from ProductsPVModule and have a parameterless constructor. SetViewModel,
    /// GetDatabaseEntry and InitDefaultValues each call the base version first, so the shared
    /// product fields are handled there and only the module fields here.
    /// </summary>
    public class ProductPvModuleViewModel<T> : ProductBaseViewModel<T> where T : ProductsPVModule, new()
    {
        /// <summary>
        /// These backing fields are written through the property setters, but GetDatabaseEntry
        /// reads them directly, so no setter validation or rounding runs on the way out; values
        /// were already rounded when they were stored.
        /// </summary>
        private CellType _celltype;
        private int _cellcount;
        private int _bypassdiodecount;
        private double _bypassdiodelossvoltage;
        private bool _halfcell;
        private bool _standardcellconnection;
        private bool _onlytransformerinverter;
        /// <summary>
        /// The optimizer's Id and Version are kept apart from the optimizer object, so the keys can
        /// be held even when no optimizer object is loaded.
        /// </summary>
        private Guid? _poweroptimizerid;
        private int? _poweroptimizerversion;
        private ProductsPowerOptimizer _poweroptimizer;
        /// <summary>
        /// _p_inv backs SpecifiedOutputPower. The _mpp_*, _leerlaufspannung and _kurzschlussstrom
        /// fields back the standard-condition electrical values.
        /// </summary>
        private double _p_inv;
        private double _mpp_spg;
        private double _mpp_strom;
        private double _leerlaufspannung;
        private double _kurzschlussstrom;
        /// <summary>
        /// Holds IncreaseU0 as a percent, while the entity holds the same value as a fraction.
        /// </summary>
        private double _erhoehungu0;
        private bool _standardschwachlichtverhalten;
        /// <summary>
        /// _uG2 through _uIsc2 hold the low-light irradiance and electrical values, each rounded to
        /// three decimals by its setter.
        /// </summary>
        private double _uG2;
        private double _uUmpp2;
        private double _uImpp2;
        private double _uUoc2;
        private double _uIsc2;
        private double _temkoeffu;
        private double _temkoeffi;
        /// <summary>
        /// _temkoeffp and _iam hold percent values here and fractions in the entity.
        /// </summary>
        private double _temkoeffp;
        private double _iam;
        private double _sysvolt;
        /// <summary>
        /// Nullable; a null factor stays null through both the ×100 and ÷100 conversions, because
        /// lifted arithmetic on null yields null.
        /// </summary>
        private double? _bifazialitaetsfaktor;
        private double _width;
        private double _height;
        private double _depth;
        private double _framewidth;
        private double _weight;
        
        /// <summary>
        /// Each Display name is a resource key, resolved against the Resources class, that supplies
        /// the property's label.
        /// </summary>
        [Display(Name = "RS_Zelltyp", ResourceType = typeof(Resources))]
        public CellType CellType { get => _celltype; set => SetValue(ref _celltype, value); }

        [Display(Name = "RS_AnzahlZellen", ResourceType = typeof(Resources))]
        public int CellCount { get => _cellcount; set => SetValue(ref _cellcount, value); }

        [Display(Name = "RS_AnzahlBypassdioden", ResourceType = typeof(Resources))]
        public int DiodeCount { get => _bypassdiodecount; set => SetValue(ref _bypassdiodecount, value); }

        [Display(Name = "RS_VerlustspannungProBypassdiodeInV", ResourceType = typeof(Resources))]
        public double LossVoltagePerBypassDiode { get => _bypassdiodelossvoltage; set => SetValue(ref _bypassdiodelossvoltage, value); }

        [Display(Name = "RS_HalbzellenModul", ResourceType = typeof(Resources))]
        public bool IsHalfCellModule { get => _halfcell; set => SetValue(ref _halfcell, value); }

        [Display(Name = "RS_ZellstraengeSenkrechtZurKurzenSeite", ResourceType = typeof(Resources))]
        public bool StandardCellConnection { get => _standardcellconnection; set => SetValue(ref _standardcellconnection, value); }

        [Display(Name = "RS_NurTrafoWechselrichterGeeignet", ResourceType = typeof(Resources))]
        public bool OnlyTransformerInverter { get => _onlytransformerinverter; set => SetValue(ref _onlytransformerinverter, value); }

        /// <summary>
        /// Setting the Id directly does not touch PowerOptimizer, so the two can disagree until
        /// PowerOptimizer is assigned again.
        /// </summary>
        public Guid? PowerOptimizerId { get => _poweroptimizerid; set => SetValue(ref _poweroptimizerid, value); }

        public int? PowerOptimizerVersion
        {
            get => _poweroptimizerversion;
            set => SetValue(ref _poweroptimizerversion, value);
        }

        public ProductsPowerOptimizer PowerOptimizer
        {
            get => _poweroptimizer;
            set 
            { 
                // Assigning null clears both keys, and assigning an optimizer copies its Id and
                // Version, so the keys follow the object whenever the object is set.
                if (value == null)
                {
                    PowerOptimizerId = null;
                    PowerOptimizerVersion = null;
                }
                else
                {
                    PowerOptimizerId = value.Id;
                    PowerOptimizerVersion = value.Version;
                }
                // The keys are updated before the object itself is stored.
                SetValue(ref _poweroptimizer, value); 
            }
        }

        [Display(Name = "RS_NennleistungInW", ResourceType = typeof(Resources))]
        public double SpecifiedOutputPower { get => _p_inv; set => SetValue(ref _p_inv, value); }

        [Display(Name = "RS_SpannungImMPP_V", ResourceType = typeof(Resources))]
        public double MPP_Voltage
        {
            get => _mpp_spg;
            set
            {
                SetValue(ref _mpp_spg, value);
                // MPP voltage takes part in the checks of output power and low-light MPP voltage,
                // so those two are validated again after each change.
                Validate(nameof(SpecifiedOutputPower), SpecifiedOutputPower);
                Validate(nameof(Umpp2), Umpp2);
            }
        }

        [Display(Name = "RS_StromImMPP_A", ResourceType = typeof(Resources))]
        public double MPP_Current
        {
            get => _mpp_strom;
            set
            {
                SetValue(ref _mpp_strom, value);
                // In the same way, MPP current feeds the checks of low-light MPP current and
                // output power.
                Validate(nameof(Impp2), Impp2);
                Validate(nameof(SpecifiedOutputPower), SpecifiedOutputPower);
            }
        }

        [Display(Name = "RS_Leerlaufspannung_V", ResourceType = typeof(Resources))]
        public double OpenCircuitVoltage
        {
            get => _leerlaufspannung;
            set 
            { 
                // Open-circuit voltage bounds the MPP voltage, the low-light open-circuit voltage
                // (whose limit is shown at G2 too) and the system voltage, so they are re-validated.
                SetValue(ref _leerlaufspannung, value);
                Validate(nameof(MPP_Voltage), MPP_Voltage);
                Validate(nameof(Uoc2), Uoc2);
                Validate(nameof(G2), G2);
                Validate(nameof(MaxSysVoltage), MaxSysVoltage);
            }
        }

        [Display(Name = "RS_Kurzschlussstrom_A", ResourceType = typeof(Resources))]
        public double ShortCircuitCurrent
        {
            get => _kurzschlussstrom;
            set
            {
                SetValue(ref _kurzschlussstrom, value);
                // Short-circuit current re-validates its low-light counterpart and MPP current,
                // which are checked against it.
                Validate(nameof(Isc2), Isc2);
                Validate(nameof(MPP_Current), MPP_Current);
            }
        }

        [Display(Name = "RS_ErhoehungLeerlaufspannungVorStabilisierungInProzent", ResourceType = typeof(Resources))]
        public double IncreaseU0 { get => _erhoehungu0; set => SetValue(ref _erhoehungu0, value); }

        [Display(Name = "RS_StandardSchwachlichtVerhalten", ResourceType = typeof(Resources))]
        public bool StandardPartLoadOperation
        {
            get => _standardschwachlichtverhalten;
            set
            {
                // Toggling standard low-light behaviour re-validates G2 and all four low-light
                // values, so their checks run again with the new flag.
                SetValue(ref _standardschwachlichtverhalten, value);
                Validate(nameof(G2), G2);
                Validate(nameof(Umpp2), Umpp2); 
                Validate(nameof(Impp2), Impp2);
                Validate(nameof(Uoc2), Uoc2);
                Validate(nameof(Isc2), Isc2);
            }
        }

        [Display(Name = "PS_Einstrahlung_LL_inW_qm", ResourceType = typeof(Resources))]
        public double G2 { get => _uG2; set 
            {
                // The value is rounded to three decimals before it is stored. The four low-light
                // setters below do the same, and each one re-validates the rest of the group,
                // because the values are checked together.
                SetValue(ref _uG2, Math.Round(value, 3));
                Validate(nameof(Umpp2), Umpp2);
                Validate(nameof(Impp2), Impp2);
                Validate(nameof(Uoc2), Uoc2);
                Validate(nameof(Isc2), Isc2);
            }
        }

        [Display(Name = "RS_MPPSpannung_LL_inV", ResourceType = typeof(Resources))]
        public double Umpp2 { get => _uUmpp2;
            set
            {
                // Example: the default 25.8307 is stored as 25.831, and the Validate calls that
                // follow see the rounded value.
                SetValue(ref _uUmpp2, Math.Round(value, 3));
                Validate(nameof(G2), G2);
                Validate(nameof(Umpp2), Umpp2);
                Validate(nameof(Impp2), Impp2);
                Validate(nameof(Uoc2), Uoc2);
                Validate(nameof(Isc2), Isc2);
            }
        }

        [Display(Name = "RS_MPPStrom_LL_inA", ResourceType = typeof(Resources))]
        public double Impp2 { get => _uImpp2;
            set
            {
                SetValue(ref _uImpp2, Math.Round(value, 3));
                Validate(nameof(G2), G2);
                Validate(nameof(Umpp2), Umpp2);
                Validate(nameof(Uoc2), Uoc2);
                Validate(nameof(Isc2), Isc2);
            }
        }
        [Display(Name = "RS_Leerlaufspannung_LL_inV", ResourceType = typeof(Resources))]
        public double Uoc2 { get => _uUoc2;
            set
            {
                SetValue(ref _uUoc2, Math.Round(value, 3));
                Validate(nameof(G2), G2);
                Validate(nameof(Umpp2), Umpp2);
                Validate(nameof(Impp2), Impp2);
                Validate(nameof(Isc2), Isc2);
            }
        }
        [Display(Name = "RS_Kurzschlussstrom_LL_inA", ResourceType = typeof(Resources))]
        public double Isc2 { get => _uIsc2;
            set
            {
                SetValue(ref _uIsc2, Math.Round(value, 3));
                Validate(nameof(G2), G2);
                Validate(nameof(Umpp2), Umpp2);
                Validate(nameof(Impp2), Impp2);
                Validate(nameof(Uoc2), Uoc2);
            }
        }
        [Display(Name = "RS_Temperaturkoeffizient_Uoc_inMv_K", ResourceType = typeof(Resources))]
        public double VoltageCoefficient { get => _temkoeffu; set => SetValue(ref _temkoeffu, value); }

        [Display(Name = "RS_Temperaturkoeffizient_Isc_inMa_K", ResourceType = typeof(Resources))]
        public double CurrentCoefficient { get => _temkoeffi; set => SetValue(ref _temkoeffi, value); }

        [Display(Name = "RS_Temperaturkoeffizient_Pmpp_ProzentProK", ResourceType = typeof(Resources))]
        public double OutputpowerCoefficient { get => _temkoeffp; set => SetValue(ref _temkoeffp, value); }

        [Display(Name = "RS_Winkelkorrekturfaktor_IAM_inProzent", ResourceType = typeof(Resources))]
        public double IAM { get => _iam; set => SetValue(ref _iam, value); }

        [Display(Name = "RS_MaximaleSystemspannungInV", ResourceType = typeof(Resources))]
        public double MaxSysVoltage { get => _sysvolt; set => SetValue(ref _sysvolt, value); }

        [Display(Name = "RS_BifazialitaetsFaktorInProzent", ResourceType = typeof(Resources))]
        public double? BifacialityFactor { get => _bifazialitaetsfaktor; set => SetValue(ref _bifazialitaetsfaktor, value); }

        [Display(Name = "RS_BreiteInMm", ResourceType = typeof(Resources))]
        public double Width { get => _width; set => SetValue(ref _width, value); }

        [Display(Name = "RS_HoeheInMm", ResourceType = typeof(Resources))]
        public double Height { get => _height; set => SetValue(ref _height, value); }

        [Display(Name = "RS_TiefeInMm", ResourceType = typeof(Resources))]
        public double DepthOfPanel { get => _depth; set => SetValue(ref _depth, value); }

        [Display(Name = "RS_RahmenbreiteInMm", ResourceType = typeof(Resources))]
        public double WidthOfFrame { get => _framewidth; set => SetValue(ref _framewidth, value); }

        [Display(Name = "RS_GewichtInKg", ResourceType = typeof(Resources))]
        public double Weight { get => _weight; set => SetValue(ref _weight, value); }

        /// <summary>
        /// Copies every module field from the entity through the public setters, so each value is
        /// rounded and validated as it arrives. The electrical values are loaded in an order where
        /// later setters re-validate earlier ones; MPP voltage, for example, is checked again once
        /// OpenCircuitVoltage is loaded.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            base.SetViewModel(dbEntry);
            CellType = dbEntry.CellType;
            CellCount = dbEntry.CellCount;
            DiodeCount = dbEntry.DiodeCount;
            LossVoltagePerBypassDiode = dbEntry.LossVoltagePerBypassDiode;
            IsHalfCellModule = dbEntry.IsHalfCellModule;
            StandardCellConnection = dbEntry.StandardCellConnection;
            OnlyTransformerInverter = dbEntry.OnlyTransformerInverter;
            // The optimizer is set first, since its setter overwrites Id and Version; the entry's
            // own Id and Version then stay even when its PowerOptimizer is not loaded.
            PowerOptimizer = dbEntry.PowerOptimizer;
            PowerOptimizerId = dbEntry.PowerOptimizerId;
            PowerOptimizerVersion = dbEntry.PowerOptimizerVersion;
            SpecifiedOutputPower = dbEntry.SpecifiedOutputPower; 
            MPP_Voltage = dbEntry.MPP_Voltage; 
            MPP_Current = dbEntry.MPP_Current; 
            OpenCircuitVoltage = dbEntry.OpenCircuitVoltage; 
            ShortCircuitCurrent = dbEntry.ShortCircuitCurrent; 
            // Fractions in the entity become percent here, so a stored 0.02 shows as 2. The same
            // ×100 applies to the output power coefficient, IAM and bifaciality factor below.
            IncreaseU0 = dbEntry.IncreaseU0 * 100; 
            StandardPartLoadOperation = dbEntry.StandardPartLoadOperation; 
            // G2 is loaded before the other low-light values, and each later setter re-validates
            // the group. The final Isc2 assignment therefore checks G2, Umpp2, Impp2 and Uoc2 with
            // all the loaded data.
            G2 = dbEntry.G2; 
            Umpp2 = dbEntry.Umpp2; 
            Impp2 = dbEntry.Impp2;
            Uoc2 = dbEntry.Uoc2;
            Isc2 = dbEntry.Isc2;
            VoltageCoefficient = dbEntry.VoltageCoefficient; 
            CurrentCoefficient = dbEntry.CurrentCoefficient; 
            OutputpowerCoefficient = dbEntry.OutputpowerCoefficient * 100; 
            IAM = dbEntry.IAM * 100; 
            MaxSysVoltage = dbEntry.MaxSysVoltage; 
            // A null factor stays null; otherwise, for example, 0.7 becomes 70.
            BifacialityFactor = dbEntry.BifacialityFactor * 100; 
            Width = dbEntry.Width; 
            Height = dbEntry.Height; 
            DepthOfPanel = dbEntry.DepthOfPanel; 
            WidthOfFrame = dbEntry.WidthOfFrame; 
            Weight = dbEntry.Weight;
        }

        /// <summary>
        /// Builds the entity from the base result and the backing fields. It inverts the scaling
        /// done in SetViewModel, so a round trip returns the stored fractions.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            var dbEntry = base.GetDatabaseEntry();
            dbEntry.CellType = _celltype;
            dbEntry.CellCount = _cellcount;
            dbEntry.DiodeCount = _bypassdiodecount;
            dbEntry.LossVoltagePerBypassDiode = _bypassdiodelossvoltage;
            dbEntry.IsHalfCellModule = _halfcell;
            dbEntry.StandardCellConnection = _standardcellconnection;
            dbEntry.OnlyTransformerInverter = _onlytransformerinverter;
            // An empty or missing Id is saved as null, and so is a Version of 0, so an unset
            // optimizer reference is stored as absent rather than as zero keys.
            dbEntry.PowerOptimizerId = (_poweroptimizerid == Guid.Empty || _poweroptimizerid == null) ? null : _poweroptimizerid;
            dbEntry.PowerOptimizerVersion = (_poweroptimizerversion == 0 || _poweroptimizerversion == null) ? null : _poweroptimizerversion;
            // An optimizer object with an empty Id is also dropped to null, independently of the
            // key fields above.
            dbEntry.PowerOptimizer = (_poweroptimizer == null || _poweroptimizer.Id == Guid.Empty) ? null : _poweroptimizer;
            dbEntry.SpecifiedOutputPower = _p_inv;
            dbEntry.MPP_Voltage = _mpp_spg;
            dbEntry.MPP_Current = _mpp_strom;
            dbEntry.OpenCircuitVoltage = _leerlaufspannung;
            dbEntry.ShortCircuitCurrent = _kurzschlussstrom;
            // Percent is turned back into a fraction. For example, IAM 95 is saved as 0.95, and
            // OutputpowerCoefficient -0.4 is saved as -0.004.
            dbEntry.IncreaseU0 = _erhoehungu0 / 100;
            dbEntry.StandardPartLoadOperation = _standardschwachlichtverhalten;
            dbEntry.G2 = _uG2;
            dbEntry.Umpp2 = _uUmpp2;
            dbEntry.Impp2 = _uImpp2;
            dbEntry.Uoc2 = _uUoc2;
            dbEntry.Isc2 = _uIsc2;
            dbEntry.VoltageCoefficient = _temkoeffu;
            dbEntry.CurrentCoefficient = _temkoeffi;
            dbEntry.OutputpowerCoefficient = _temkoeffp / 100;
            dbEntry.IAM = _iam / 100;
            dbEntry.MaxSysVoltage = _sysvolt;
            // Division on the nullable value keeps null as null.
            dbEntry.BifacialityFactor = _bifazialitaetsfaktor / 100;
            dbEntry.Width = _width;
            dbEntry.Height = _height;
            dbEntry.DepthOfPanel = _depth;
            dbEntry.WidthOfFrame = _framewidth;
            dbEntry.Weight = _weight;
            return dbEntry;
        }

        /// <summary>
        /// Sets the defaults for a new module after the base defaults. The standard-condition
        /// values are set before G2 and the low-light values, so the open-circuit voltage and
        /// currents already hold their defaults when the low-light setters run their validations.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();
            // The defaults describe a 60-cell mono module with three bypass diodes and a rated
            // output power of 200.
            Height = 1675d;
            Width = 1001d;
            DepthOfPanel = 38d;
            WidthOfFrame = 30d;
            Weight = 22d;
            CellType = CellType.mono;
            OnlyTransformerInverter = false;
            CellCount = 60;
            DiodeCount = 3;
            LossVoltagePerBypassDiode = 1d;
            StandardCellConnection = true;
            StandardPartLoadOperation = true;
            MPP_Voltage = 28.3d;
            MPP_Current = 7.07d;
            OpenCircuitVoltage = 36.1d;
            ShortCircuitCurrent = 7.7d;
            // IncreaseU0, OutputpowerCoefficient, IAM and BifacialityFactor are given in percent
            // here, so 0 and 95 are saved as 0 and 0.95.
            IncreaseU0 = 0;
            SpecifiedOutputPower = 200d;
            VoltageCoefficient = -123d;
            CurrentCoefficient = 2.6d;
            OutputpowerCoefficient = -0.4d;
            IAM = 95d;
            MaxSysVoltage = 1000;
            BifacialityFactor = 0d;
            // G2 is assigned first among the low-light values so that the later setters validate
            // against it.
            G2 = 300;
            // Umpp2 is stored rounded, as 25.831. Impp2 is set before Isc2, so its validation at
            // that point still sees the earlier Isc2; the Isc2 setter then re-checks Impp2 with
            // the final value.
            Umpp2 = 25.8307;
            Uoc2 = 31.381;
            Impp2 = 2.121;
            Isc2 = 2.31;
        }
    }
}
