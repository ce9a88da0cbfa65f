/*
 * A WPF view model for editing one PV module database entry. Each editable property writes through
 * to Model.DbEntry and to its own backing field, and most of them then call
 * UpdateDependentUIElements. That method recomputes fill factors, efficiencies, module area, the
 * part-load simulation parameters and three chart series from the current inputs. The
 * recalculating flag and IsLoading stop the derived setters it calls from starting a nested
 * recomputation. The constructor runs InitializeUI, which copies every stored value into the
 * properties while IsLoading is set, builds the power optimizer choice list, and then runs one
 * full recomputation.
 */
using FluentValidation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Calculation.Simulation;
using BravoMex.PV.Main.MVVM.ViewModels.Base;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.ProjectModel;
using BravoMex.PV.ProjectModel.Enums;
using IvData = BravoMex.PV.Calculation.Simulation.IvData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Edits a ProductsPVModule. Model, IsLoading, ViewIsEnabled, Controller, Logger and
    /// WindowHandle are used here but not declared in this class.
    /// </summary>
    public class DbEntryPvModuleViewModel : DbEntryProductBaseViewModel<ProductsPVModule>
    {
        /// <summary>
        /// Used to load a power optimizer by id and version when the entry carries only those two
        /// values and not the optimizer object.
        /// </summary>
        private readonly GetDbEntriesService _getDbEntriesService;

        #region Constructors
        public DbEntryPvModuleViewModel()
            : base(HandshakeToken.DbEntryPvModule)
        {
            // Both unit flags start true, so the coefficient setters called during InitializeUI
            // fill the percent mirrors from the stored per-unit values. The two percent flags stay
            // false.
            _ui_isCurrentCoefficentInMilliAmpere = true;
            _ui_isVoltageCoefficentInMilliVolts = true;
            recalculating = false;

            // Must be created before InitializeUI runs, because InitializeUI may look up the
            // selected power optimizer through it.
            _getDbEntriesService = new GetDbEntriesService();
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.PvModule];
            InitializeUI();
        }
        #endregion


        #region Declarations and properties
        /// <summary>
        /// Both commands are expression-bodied, so each read of the property returns a new
        /// RelayCommand instance.
        /// </summary>
        public ICommand ShowPowerOptimizerCommand => new RelayCommand(ShowPowerOptimizer);
        public ICommand ShowHelpCommand => new RelayCommand(ShowHelp);


        private List<ProductsPowerOptimizer> _ui_powerOptimizers;
        public List<ProductsPowerOptimizer> PowerOptimizers
        {
            get => _ui_powerOptimizers;
            set => Set(ref _ui_powerOptimizers, value);
        }

        private ProductsPowerOptimizer _ui_powerOptimizer;
        /// <summary>
        /// Selecting the Guid.Empty placeholder built in InitializeUI clears the optimizer id,
        /// version and object on the entry. Any other choice copies all three. The setter reads
        /// value.Id, so a cleared selection is passed as the placeholder rather than as null.
        /// </summary>
        public ProductsPowerOptimizer PowerOptimizer
        {
            get => _ui_powerOptimizer;
            set
            {
                if (value.Id == Guid.Empty)
                {
                    Model.DbEntry.PowerOptimizerId = null;
                    Model.DbEntry.PowerOptimizerVersion = null;
                    Model.DbEntry.PowerOptimizer = null;
                }
                else
                {
                    Model.DbEntry.PowerOptimizerId = value.Id;
                    Model.DbEntry.PowerOptimizerVersion = value.Version;
                    Model.DbEntry.PowerOptimizer = value;
                }

                Set(ref _ui_powerOptimizer, value);
                UpdateDependentUIElements();
            }
        }

        /// <summary>
        /// Set by CalculateSimulationModels. It is always the opposite of TwoDiodesModelProperties,
        /// so only one parameter panel shows at a time.
        /// </summary>
        private Visibility _any_pvsolModelProperties;
        public Visibility PvsolModelProperties
        {
            get => _any_pvsolModelProperties;
            set => Set(ref _any_pvsolModelProperties, value);
        }


        private Visibility _any_twoDiodesModelProperties;
        public Visibility TwoDiodesModelProperties
        {
            get => _any_twoDiodesModelProperties;
            set => Set(ref _any_twoDiodesModelProperties, value);
        }


        /// <summary>
        /// Label text taken from resources, naming whichever model CalculateSimulationModels chose.
        /// </summary>
        private string _any_simulationModel;
        public string SimulationModel
        {
            get => _any_simulationModel;
            set => Set(ref _any_simulationModel, value);
        }

        /// <summary>
        /// Set by CalculateSimulationModels and passed to SimulateEtaCurvesForPVModule. It is true
        /// in exactly the cases where PvsolModelProperties is Visible: the PVSOL branch and the
        /// non-standard part-load branch.
        /// </summary>
        private bool _is2DModelInUse;


        private CellType _ui_cellType;
        /// <summary>
        /// Like the other editable inputs below, the setter writes Model.DbEntry first, then the
        /// backing field with change notification, and then recomputes the derived values.
        /// </summary>
        public CellType CellType
        {
            get => _ui_cellType;
            set
            {
                Model.DbEntry.CellType = value;
                Set(ref _ui_cellType, value);

                UpdateDependentUIElements();
            }
        }

        /// <summary>
        /// Filled once in InitializeUI from the CellType enum, for display in a selection list.
        /// </summary>
        private Dictionary<Enum, string> _ui_cellTypes;
        public Dictionary<Enum, string> CellTypes
        {
            get => _ui_cellTypes;
            set => Set(ref _ui_cellTypes, value);
        }


        private int _ui_cell_count;
        public int CellCount
        {
            get => _ui_cell_count;
            set
            {
                Model.DbEntry.CellCount = value;
                Set(ref _ui_cell_count, value);

                UpdateDependentUIElements();
            }
        }

        private int _ui_diode_count;
        public int DiodeCount
        {
            get => _ui_diode_count;
            set
            {
                Model.DbEntry.DiodeCount = value;
                Set(ref _ui_diode_count, value);

                UpdateDependentUIElements();
            }
        }

        private double _ui_lossVoltagePerBypassDiode;
        public double LossVoltagePerBypassDiode
        {
            get => _ui_lossVoltagePerBypassDiode;
            set
            {
                Model.DbEntry.LossVoltagePerBypassDiode = value;
                Set(ref _ui_lossVoltagePerBypassDiode, value);

                UpdateDependentUIElements();
            }
        }

        private bool _ui_onlyTransformerInverter;
        /// <summary>
        /// There is no recalculation here, because none of the derived values in this class reads
        /// this flag.
        /// </summary>
        public bool OnlyTransformerInverter
        {
            get => _ui_onlyTransformerInverter;
            set
            {
                Model.DbEntry.OnlyTransformerInverter = value;
                Set(ref _ui_onlyTransformerInverter, value);
            }
        }

        private bool _ui_standardCellConnection;
        public bool StandardCellConnection
        {
            get => _ui_standardCellConnection;
            set
            {
                Model.DbEntry.StandardCellConnection = value;
                Set(ref _ui_standardCellConnection, value);
            }
        }

        private bool _ui_isHalfcellModule;
        public bool IsHalfcellModule
        {
            get => _ui_isHalfcellModule;
            set
            {
                Model.DbEntry.IsHalfCellModule = value;
                Set(ref _ui_isHalfcellModule, value);

                UpdateDependentUIElements();
            }
        }

        private double _ui_specified_output_power;
        public double SpecifiedOutputPower
        {
            get => _ui_specified_output_power;
            set
            {
                Model.DbEntry.SpecifiedOutputPower = value;
                Set(ref _ui_specified_output_power, value);
            }
        }

        private double _ui_mpp_voltage;
        /// <summary>
        /// The extra notifications make the bindings re-read values that can change with this
        /// input. For example, the PVSOL branch of CalculateSimulationModels may overwrite Umpp2.
        /// </summary>
        public double MPP_Voltage
        {
            get => _ui_mpp_voltage;
            set
            {
                Model.DbEntry.MPP_Voltage = value;
                Set(ref _ui_mpp_voltage, value);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(SpecifiedOutputPower));
                RaisePropertyChanged(nameof(Umpp2));
            }
        }

        private double _ui_mpp_current;
        public double MPP_Current
        {
            get => _ui_mpp_current;
            set
            {
                Model.DbEntry.MPP_Current = value;
                Set(ref _ui_mpp_current, value);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(Impp2));
                RaisePropertyChanged(nameof(SpecifiedOutputPower));
            }
        }

        private double _ui_openCircuitVoltage;
        /// <summary>
        /// Uoc feeds the fill factor and also the percent conversion of VoltageCoefficient.
        /// </summary>
        public double OpenCircuitVoltage
        {
            get => _ui_openCircuitVoltage;
            set
            {
                Model.DbEntry.OpenCircuitVoltage = value;
                Set(ref _ui_openCircuitVoltage, value);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(MPP_Voltage));
                RaisePropertyChanged(nameof(Uoc2));
            }
        }

        private double _ui_shortCircuitCurrent;
        public double ShortCircuitCurrent
        {
            get => _ui_shortCircuitCurrent;
            set
            {
                Model.DbEntry.ShortCircuitCurrent = value;
                Set(ref _ui_shortCircuitCurrent, value);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(Isc2));
                RaisePropertyChanged(nameof(MPP_Current));
            }
        }

        private double _ui_increaseU0;
        public double IncreaseU0
        {
            get => _ui_increaseU0;
            set
            {
                Model.DbEntry.IncreaseU0 = value;
                Set(ref _ui_increaseU0, value);
            }
        }

        private double _any_fillFactor;
        public double FillFactor
        {
            get => _any_fillFactor;
            set => Set(ref _any_fillFactor, value);
        }

        private double _any_fillFactor_lowLight;
        public double FillFactorLowLight
        {
            get => _any_fillFactor_lowLight;
            set => Set(ref _any_fillFactor_lowLight, value);
        }

        private double _any_moduleEfficiency;
        public double ModuleEfficiency
        {
            get => _any_moduleEfficiency;
            set => Set(ref _any_moduleEfficiency, value);
        }

        private double _any_relative_moduleEfficiency_lowLight;
        public double RelativeModuleEfficiencyLowLight
        {
            get => _any_relative_moduleEfficiency_lowLight;
            set => Set(ref _any_relative_moduleEfficiency_lowLight, value);
        }

        private bool _ui_standardPartLoadOperation;
        /// <summary>
        /// Switches which model CalculateSimulationModels uses. The low-light inputs are
        /// re-announced because the PVSOL branch can replace them with calculated values.
        /// </summary>
        public bool StandardPartLoadOperation
        {
            get => _ui_standardPartLoadOperation;
            set
            {
                Model.DbEntry.StandardPartLoadOperation = value;
                Set(ref _ui_standardPartLoadOperation, value);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(G2));
                RaisePropertyChanged(nameof(Umpp2));
                RaisePropertyChanged(nameof(Impp2));
                RaisePropertyChanged(nameof(Uoc2));
            }
        }

        private double _ui_g2;
        /// <summary>
        /// The value is rounded to 3 decimals before it is stored, so the entry and the UI hold the
        /// same figure (200.12345 becomes 200.123). G2 is the irradiance passed to the low-light
        /// efficiency calculation.
        /// </summary>
        public double G2
        {
            get => _ui_g2;
            set
            {
                var newValue = Math.Round(value, 3);
                Model.DbEntry.G2 = newValue;
                Set(ref _ui_g2, newValue);

                UpdateDependentUIElements();
            }
        }

        private double _ui_umpp2;
        /// <summary>
        /// Rounded to 3 decimals, like G2, before it is written to the entry.
        /// </summary>
        public double Umpp2
        {
            get => _ui_umpp2;
            set
            {
                var newValue = Math.Round(value, 3);
                Model.DbEntry.Umpp2 = newValue;
                Set(ref _ui_umpp2, newValue);

                UpdateDependentUIElements();
            }
        }

        private double _ui_impp2;
        public double Impp2
        {
            get => _ui_impp2;
            set
            {
                var newValue = Math.Round(value, 3);
                Model.DbEntry.Impp2 = newValue;
                Set(ref _ui_impp2, newValue);

                UpdateDependentUIElements();
            }
        }

        private double _ui_uoc2;
        /// <summary>
        /// Also re-announces Umpp2, which the part-load calculation can change together with Uoc2.
        /// </summary>
        public double Uoc2
        {
            get => _ui_uoc2;
            set
            {
                var newValue = Math.Round(value, 3);
                Model.DbEntry.Uoc2 = newValue;
                Set(ref _ui_uoc2, newValue);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(Umpp2));
            }
        }

        private double _ui_isc2;
        public double Isc2
        {
            get => _ui_isc2;
            set
            {
                var newValue = Math.Round(value, 3);
                Model.DbEntry.Isc2 = newValue;
                Set(ref _ui_isc2, newValue);

                UpdateDependentUIElements();
                RaisePropertyChanged(nameof(Impp2));
            }
        }

        /// <summary>
        /// This value and the nine after it, down to IphStc, are display-only results filled by the
        /// two-diode branch of CalculateSimulationModels. Unlike the inputs, they are not written
        /// to Model.DbEntry.
        /// </summary>
        private double _ui_egap;
        public double EGap
        {
            get => _ui_egap;
            set => Set(ref _ui_egap, value);
        }

        private double _ui_c1;
        public double C1
        {
            get => _ui_c1;
            set => Set(ref _ui_c1, value);
        }

        private double _ui_c2;
        public double C2
        {
            get => _ui_c2;
            set => Set(ref _ui_c2, value);
        }

        private double _ui_m1;
        public double M1
        {
            get => _ui_m1;
            set => Set(ref _ui_m1, value);
        }

        private double _ui_m2;
        public double M2
        {
            get => _ui_m2;
            set => Set(ref _ui_m2, value);
        }

        private double _ui_cs1;
        public double Cs1
        {
            get => _ui_cs1;
            set => Set(ref _ui_cs1, value);
        }

        private double _ui_cs2;
        public double Cs2
        {
            get => _ui_cs2;
            set => Set(ref _ui_cs2, value);
        }

        private double _ui_rs_stc;
        public double RsStc
        {
            get => _ui_rs_stc;
            set => Set(ref _ui_rs_stc, value);
        }

        private double _ui_rp_stc;
        public double RpStc
        {
            get => _ui_rp_stc;
            set => Set(ref _ui_rp_stc, value);
        }

        private double _ui_iph_stc;
        public double IphStc
        {
            get => _ui_iph_stc;
            set => Set(ref _ui_iph_stc, value);
        }

        private double _ui_voltageCoefficient;
        /// <summary>
        /// The stored unit is per volt times 1000, for example mV/K. In mV mode the percent mirror
        /// is refreshed here. For example, -120 with Uoc 40 V gives -120*100/1000/40 = -0.3 %/K.
        /// </summary>
        public double VoltageCoefficient
        {
            get => _ui_voltageCoefficient;
            set
            {
                Model.DbEntry.VoltageCoefficient = value;
                Set(ref _ui_voltageCoefficient, value);

                if (_ui_isVoltageCoefficentInMilliVolts)
                    VoltageCoefficientInPercent = CalculateVoltageCoefficent2Unit(_ui_voltageCoefficient, OpenCircuitVoltage);

                UpdateDependentUIElements();
            }
        }

        private double _ui_voltage_coefficent_2_unit;
        /// <summary>
        /// In mV mode the getter recomputes from the stored coefficient on every read, so it
        /// follows OpenCircuitVoltage without its own notification. In percent mode the setter
        /// converts back, for example -0.3/100*1000*40 = -120. Neither direction calls the other in
        /// the same mode, so the two setters cannot loop.
        /// </summary>
        public double VoltageCoefficientInPercent
        {
            get
            {
                if (_ui_isVoltageCoefficentInMilliVolts)
                    _ui_voltage_coefficent_2_unit = CalculateVoltageCoefficent2Unit(_ui_voltageCoefficient, OpenCircuitVoltage);
                return _ui_voltage_coefficent_2_unit;
            }
            set
            {
                Set(ref _ui_voltage_coefficent_2_unit, value);

                if (!_ui_isVoltageCoefficentInMilliVolts)
                    VoltageCoefficient = CalculateVoltageCoefficent2Unit2(_ui_voltage_coefficent_2_unit, OpenCircuitVoltage);
                UpdateDependentUIElements();
            }
        }

        private bool _ui_isVoltageCoefficentInMilliVolts;
        /// <summary>
        /// Reads as false while the view is disabled, so neither unit option appears selected. The
        /// setter sets the percent flag to the opposite value first, which keeps the two flags
        /// complementary.
        /// </summary>
        public bool VoltageCoefficientIsInMilliVolts
        {
            get => ViewIsEnabled && _ui_isVoltageCoefficentInMilliVolts;
            set
            {
                VoltageCoefficientIsInPercent = !value;
                Set(ref _ui_isVoltageCoefficentInMilliVolts, value);
            }
        }

        private bool _ui_isVoltageCoefficentInPercent;
        public bool VoltageCoefficientIsInPercent
        {
            get => ViewIsEnabled && _ui_isVoltageCoefficentInPercent;
            set => Set(ref _ui_isVoltageCoefficentInPercent, value);
        }

        private double _ui_currentCoefficient;
        /// <summary>
        /// Reuses the voltage conversion helpers with ShortCircuitCurrent as the reference. For
        /// example, 5 mA/K with Isc 10 A gives 5*100/1000/10 = 0.05 %/K.
        /// </summary>
        public double CurrentCoefficient
        {
            get => _ui_currentCoefficient;
            set
            {
                Model.DbEntry.CurrentCoefficient = value;
                Set(ref _ui_currentCoefficient, value);

                if (_ui_isCurrentCoefficentInMilliAmpere)
                    CurrentCoefficientInPercent = CalculateVoltageCoefficent2Unit(_ui_currentCoefficient, ShortCircuitCurrent);

                UpdateDependentUIElements();
            }
        }

        private double _ui_currentCoefficient2Unit;
        public double CurrentCoefficientInPercent
        {
            get
            {
                if (_ui_isCurrentCoefficentInMilliAmpere)
                    _ui_currentCoefficient2Unit = CalculateVoltageCoefficent2Unit(_ui_currentCoefficient, ShortCircuitCurrent);
                return _ui_currentCoefficient2Unit;
            }
            set
            {
                Set(ref _ui_currentCoefficient2Unit, value);

                if (!_ui_isCurrentCoefficentInMilliAmpere)
                    CurrentCoefficient = CalculateVoltageCoefficent2Unit2(_ui_currentCoefficient2Unit, ShortCircuitCurrent);

                UpdateDependentUIElements();
            }
        }

        private bool _ui_isCurrentCoefficentInMilliAmpere;
        public bool CurrentCoefficientIsInMilliAmpere
        {
            // Same pattern as VoltageCoefficientIsInMilliVolts: it is hidden while the view is
            // disabled, and the setter keeps the percent flag as its opposite.
            get => ViewIsEnabled && _ui_isCurrentCoefficentInMilliAmpere;
            set
            {
                CurrentCoefficientIsInPercent = !value;
                Set(ref _ui_isCurrentCoefficentInMilliAmpere, value);
            }
        }

        private bool _ui_isCurrentCoefficentInPercent;
        public bool CurrentCoefficientIsInPercent
        {
            get => ViewIsEnabled && _ui_isCurrentCoefficentInPercent;
            set => Set(ref _ui_isCurrentCoefficentInPercent, value);
        }


        private double _ui_OutputpowerCoefficient;
        public double OutputpowerCoefficient
        {
            get => _ui_OutputpowerCoefficient;
            set
            {
                Model.DbEntry.OutputpowerCoefficient = value;
                Set(ref _ui_OutputpowerCoefficient, value);

                UpdateDependentUIElements();
            }
        }


        private double _ui_IAM;
        public double IAM
        {
            get => _ui_IAM;
            set
            {
                Model.DbEntry.IAM = value;
                Set(ref _ui_IAM, value);
            }
        }


        private double _ui_MaxSysVoltage;
        public double MaxSysVoltage
        {
            get => _ui_MaxSysVoltage;
            set
            {
                Model.DbEntry.MaxSysVoltage = value;
                Set(ref _ui_MaxSysVoltage, value);
            }
        }


        private double? _ui_BifacialityFactor;
        /// <summary>
        /// Nullable, and null is passed through to the entry unchanged.
        /// </summary>
        public double? BifacialityFactor
        {
            get => _ui_BifacialityFactor;
            set
            {
                Model.DbEntry.BifacialityFactor = value;
                Set(ref _ui_BifacialityFactor, value);
            }
        }

        private double _ui_width;
        /// <summary>
        /// Width and Height are treated as millimetres. The area divides each by 1000, and the
        /// efficiency multiplies their product by 1e-6 to get square metres.
        /// </summary>
        public double Width
        {
            get => _ui_width;
            set
            {
                Model.DbEntry.Width = value;
                Set(ref _ui_width, value);
                UpdateDependentUIElements();
            }
        }

        private double _ui_height;
        public double Height
        {
            get => _ui_height;
            set
            {
                Model.DbEntry.Height = value;
                Set(ref _ui_height, value);
                UpdateDependentUIElements();
            }
        }

        private double _any_Modul_area;
        /// <summary>
        /// Result in square metres, rounded to 2 decimals by CalculateModulArea.
        /// </summary>
        public double ModuleArea
        {
            get => _any_Modul_area;
            set => Set(ref _any_Modul_area, value);
        }

        private double _ui_depthOfPanel;
        public double DepthOfPanel
        {
            get => _ui_depthOfPanel;
            set
            {
                Model.DbEntry.DepthOfPanel = value;
                Set(ref _ui_depthOfPanel, value);
                UpdateDependentUIElements();
            }
        }

        private double _ui_widthOfFrame;
        public double WidthOfFrame
        {
            get => _ui_widthOfFrame;
            set
            {
                Model.DbEntry.WidthOfFrame = value;
                Set(ref _ui_widthOfFrame, value);
                UpdateDependentUIElements();
            }
        }

        private double _ui_weight = 0;
        public double Weight
        {
            get => _ui_weight;
            set
            {
                Model.DbEntry.Weight = value;
                Set(ref _ui_weight, value);
            }
        }

        private SeriesCollection _ui_seriesCollection_Ui_Curves;
        /// <summary>
        /// Set to null when its simulation fails or the module model cannot be built, which empties
        /// the chart.
        /// </summary>
        public SeriesCollection SeriesCollection_UI_Curves
        {
            get => _ui_seriesCollection_Ui_Curves;
            set => Set(ref _ui_seriesCollection_Ui_Curves, value);
        }

        private SeriesCollection _ui_seriesCollection_Up_Curves;
        public SeriesCollection SeriesCollection_UP_Curves
        {
            get => _ui_seriesCollection_Up_Curves;
            set => Set(ref _ui_seriesCollection_Up_Curves, value);
        }

        private SeriesCollection _ui_seriesCollection_eta;
        public SeriesCollection SeriesCollection_Eta_Curves
        {
            get => _ui_seriesCollection_eta;
            set => Set(ref _ui_seriesCollection_eta, value);
        }

        /// <summary>
        /// Re-entrancy guard. UpdateDependentUIElements assigns properties such as G2 and Isc2
        /// whose setters call it again, and this flag turns those nested calls into no-ops.
        /// </summary>
        private bool recalculating;
        #endregion

        #region Public methods
        /// <summary>
        /// The order of steps matters. The rated fill factor, efficiency and area use only the
        /// inputs. CalculateSimulationModels may then replace G2, Isc2, Uoc2, Umpp2 and Impp2. The
        /// low-light fill factor and relative efficiency run after that, so they use the replaced
        /// values, and the charts are rebuilt last.
        /// </summary>
        public void UpdateDependentUIElements()
        {
            // While IsLoading is set, for example during InitializeUI, each setter's call returns
            // here, so one full pass runs only at the end of loading.
            if (recalculating || IsLoading)
                return;

            recalculating = true;

            CalculateFillFactor();
            CalculateModulEfficiency();
            CalculateModulArea();

            CalculateSimulationModels();

            CalculateFillFactorLowLight();
            CalculateModulRelativeEfficiencyLowLight();

            RecalculateCharacteristics();

            // The button is visible only when a real optimizer is selected, not the Guid.Empty
            // placeholder.
            ShowPowerOptimizerButtonIsVisible = !PowerOptimizer.Id.Equals(Guid.Empty);

            recalculating = false;
        }

        private bool _showPowerOptimizerButtonIsVisible = false;
        public bool ShowPowerOptimizerButtonIsVisible
        {
            get => _showPowerOptimizerButtonIsVisible;
            set => Set(ref _showPowerOptimizerButtonIsVisible, value);
        }

        #endregion


        #region Private methods
        private void CalculateFillFactor()
        {
            FillFactor = CalculateFillfactor(OpenCircuitVoltage, ShortCircuitCurrent, MPP_Current, MPP_Voltage);
        }
        private void CalculateFillFactorLowLight()
        {
            FillFactorLowLight = CalculateFillfactor(Uoc2, Isc2, Impp2, Umpp2);
        }
        private void CalculateModulEfficiency()
        {
            // The fraction is turned into a percent with 2 decimals. For example, 9 A x 40 V = 360
            // W on 1000 x 1700 mm (1.7 m²) gives 360/1.7/1000 = 0.21176, shown as 21.18.
            ModuleEfficiency = Math.Round(CalculateModulEfficiency(MPP_Current, MPP_Voltage, Width, Height, 1000) * 100, 2);
        }
        private void CalculateModulRelativeEfficiencyLowLight()
        {
            var eta_stc = CalculateModulEfficiency(MPP_Current, MPP_Voltage, Width, Height, 1000);
            // An efficiency at standard irradiance below 0.005 (0.5 %), for example an empty
            // entry, reports 100 instead of dividing by a near-zero value.
            if (Math.Abs(eta_stc) < .005)
            {
                RelativeModuleEfficiencyLowLight = 100;
                return;
            }

            var eta_loCalculateModulEfficiency = CalculateModulEfficiency(Impp2, Umpp2, Width, Height, G2);
            // Ratio of the efficiency at G2 to the efficiency at standard irradiance. For example,
            // 1.8 A x 39 V at G2 200 on 1.7 m² gives 0.20647; divided by 0.21176 and multiplied by
            // 100, that is 97.5.
            var efficiency_lowLight = Math.Round(eta_loCalculateModulEfficiency / eta_stc * 100, 2);
            RelativeModuleEfficiencyLowLight = efficiency_lowLight;
        }
        /// <summary>
        /// Returns a fraction, power divided by area in m² divided by irradiance. It returns 100
        /// when the area is below 0.005 m², such as when width or height is still zero.
        /// </summary>
        private double CalculateModulEfficiency(double mpp_current, double mpp_voltage, double width, double height, double irradiation)
        {
            var p = mpp_current * mpp_voltage;
            var area = width * height * 0.000001;

           
            if (System.Math.Abs(area) < .005)
                return 100;

            var eta = p / area / irradiation;
            return eta;
        }
        /// <summary>
        /// Callers pass MPP current as truePower and MPP voltage as trueOutputVoltage. For example,
        /// Uoc 48 and Isc 10 against 9 x 40 gives 360/480 = 0.75, returned as 75. It returns 100
        /// when Uoc x Isc is below 0.005.
        /// </summary>
        private double CalculateFillfactor(double uoc, double isc, double truePower, double trueOutputVoltage)
        {
            var hillArea = uoc * isc;
            if (Math.Abs(hillArea) < .005) { return 100; }

            var n = truePower * trueOutputVoltage;
            var ff = n / hillArea;
            return Math.Round(ff * 100, 2);
        }
        private void CalculateModulArea()
        {
            // For example, 1000 mm x 1700 mm gives 1.7 m².
            ModuleArea = Math.Round(Width / 1000 * Height / 1000, 2);
        }
        /// <summary>
        /// This chooses which part-load model is shown and fills its parameters. In standard
        /// part-load mode, a JSON round trip gives the calculator its own newly deserialized
        /// ProductsPVModule instead of the edited entry, and IsPvsolModel decides between the PVSOL
        /// and two-diode branches.
        /// </summary>
        private void CalculateSimulationModels()
        {
            if (StandardPartLoadOperation)
            {
                var json = JsonConvert.SerializeObject(Model.DbEntry);
                var tmpModul = JsonConvert.DeserializeObject<ProductsPVModule>(json);
                var pvModuleCalculator = new PVModuleCalculator(tmpModul);

                // Depends both on the standard part-load flag and on whether the calculator
                // reports the two-diode model as possible for the current cell count.
                _is2DModelInUse = QuareTix.PV.Plantbuilder.MainPlantBuilder.IsPvsolModel(StandardPartLoadOperation, pvModuleCalculator.Is2DModelPossible(CellCount));
                var dictionaryValues = new Dictionary<string, string>();

                if (_is2DModelInUse)
                {
                    // The part-load values are read back from tmpModul, the copy given to the
                    // calculator. They are assigned through the setters, which round them to 3
                    // decimals and store them in the entry. Their nested recalculation calls
                    // return at once because recalculating is set.
                    pvModuleCalculator.BerechnePVSOLParameter(ref dictionaryValues);
                    G2 = tmpModul.G2;
                    Isc2 = tmpModul.Isc2;
                    Uoc2 = tmpModul.Uoc2;
                    Umpp2 = tmpModul.Umpp2;
                    Impp2 = tmpModul.Impp2;
                    PvsolModelProperties = Visibility.Visible;
                    TwoDiodesModelProperties = Visibility.Collapsed;
                    SimulationModel = Resources.RS_Teillast_PVSOL;
                }
                else
                {
                    // Coefficients scaled relative to the reference values. For example, -120 with
                    // Uoc 40 gives -120/40/1000 = -0.003, and 5 with Isc 10 gives 0.0005.
                    var mpp_Current_relative_to_ref = VoltageCoefficient / OpenCircuitVoltage / 1000;
                    var iSC_Current_relative_to_ref = CurrentCoefficient / ShortCircuitCurrent / 1000;

                    var responsePvmoduleCalculationModel = pvModuleCalculator.Berechne2DParameter(ref dictionaryValues, mpp_Current_relative_to_ref, iSC_Current_relative_to_ref, CellCount);

                    // Each result is read through .Value, so all ten parameters must be present in
                    // the returned model.
                    EGap = responsePvmoduleCalculationModel.Egap.Value;
                    C1 = responsePvmoduleCalculationModel.C1.Value;
                    C2 = responsePvmoduleCalculationModel.C2.Value;
                    M1 = responsePvmoduleCalculationModel.M1.Value;
                    M2 = responsePvmoduleCalculationModel.M2.Value;
                    Cs1 = responsePvmoduleCalculationModel.CS1.Value;
                    Cs2 = responsePvmoduleCalculationModel.CS2.Value;
                    RsStc = responsePvmoduleCalculationModel.Rs.Value;
                    RpStc = responsePvmoduleCalculationModel.Rp.Value;
                    IphStc = responsePvmoduleCalculationModel.Iph.Value;

                    PvsolModelProperties = Visibility.Collapsed;
                    TwoDiodesModelProperties = Visibility.Visible;
                    SimulationModel = Resources.RS_Teillast_ZweiDioden;
                }
            }
            else
            {
                // Without standard part-load operation, no parameters are calculated. The PVSOL
                // panel is shown with the part-load values the user entered.
                _is2DModelInUse = true;
                PvsolModelProperties = Visibility.Visible;
                TwoDiodesModelProperties = Visibility.Collapsed;
                SimulationModel = Resources.RS_Teillast_PVSOL;
            }

        }
        /// <summary>
        /// Builds the I-U, P-U and efficiency chart series. Setup errors return at once and leave
        /// the previous charts in place. A null module model, which happens when the referenced
        /// optimizer cannot be loaded, clears all three charts. Each simulation has its own try
        /// block, so a failing I-U run still lets the efficiency curves be drawn.
        /// </summary>
        public void RecalculateCharacteristics()
        {
            PvModuleModel pvModuleModel;
            IvCurvesForPVModuleController ivCalculationController;
            try
            {
                // Some errors are caught here - nothing should happen in the case of errors
                ivCalculationController = new IvCurvesForPVModuleController(ProgramManagement.ProgramManagement.Paths.TempDir);


                // Works on the result of Model.DbEntry.Clone() rather than the entry itself.
                // DataModelToApplicationModel runs UnitConversion on the object it receives and
                // may attach a power optimizer to it.
                var moduleClone = Model.DbEntry.Clone();
                pvModuleModel = DataModelToApplicationModel(moduleClone);
            }
            catch (Exception)
            {
                return;
            }

            if (pvModuleModel == null)
            {
                SeriesCollection_UI_Curves = null;
                SeriesCollection_UP_Curves = null;
                SeriesCollection_Eta_Curves = null;

                return;
            }

            // UI UP Curves
            try
            {
                // The simulation runs at a fixed 25 degrees. The same data feeds both charts: U-I
                // plots the current, and U-P plots voltage times current.
                var ivData = ivCalculationController.SimulateIvDataForPVModuleForFixedTemperature(pvModuleModel, 25);
                SeriesCollection_UI_Curves = GenerateLineCharts(ivData, false);
                SeriesCollection_UP_Curves = GenerateLineCharts(ivData, true);
            }
            catch (Exception)
            {
                SeriesCollection_UI_Curves = null;
                SeriesCollection_UP_Curves = null;
            }

            try
            {
                // _is2DModelInUse, chosen by the last CalculateSimulationModels run, selects how
                // the efficiency curves are simulated.
                var effData = ivCalculationController.SimulateEtaCurvesForPVModule(pvModuleModel, _is2DModelInUse);
                SeriesCollection_Eta_Curves = GenerateLineCharts(effData, false);
            }
            catch (Exception)
            {
                SeriesCollection_Eta_Curves = null;
            }
        }

        /// <summary>
        /// Produces one LineSeries per IvData entry. With isUpCurve set, each point's y is x*y
        /// (power over voltage); otherwise y is used as given.
        /// </summary>
        private SeriesCollection GenerateLineCharts(List<IvData> data, bool isUpCurve)
        {
            var collection = new SeriesCollection();
            foreach (var ivData in data)
            {
                // Colours cycle through the palette. With 4 diagram colours, the fifth series uses
                // colour 0 again.
                var brushID = data.IndexOf(ivData) % ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColors.Length;
                var ivValues = new ChartValues<ObservablePoint>();

                // The loop runs over x.Length, so y must have at least as many values as x.
                for (int i = 0; i < ivData.x.Length; i++)
                {
                    ivValues.Add(new ObservablePoint(ivData.x[i], isUpCurve ? ivData.x[i] * ivData.y[i] : ivData.y[i]));
                }

                LineSeries lineSeries = new LineSeries()
                {
                    Title = ivData.Label,
                    PointGeometry = DefaultGeometries.Triangle,
                    Values = ivValues,
                    StrokeThickness = 1,
                    Fill = System.Windows.Media.Brushes.Transparent,
                    Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColors[brushID],
                    LineSmoothness = 0d
                };

                collection.Add(lineSeries);
            }

            return collection;
        }

        /// <summary>
        /// The result is rounded to 3 decimals. This helper also converts current coefficients,
        /// with Isc passed as the reference.
        /// </summary>
        private double CalculateVoltageCoefficent2Unit(double voltageCoefficent, double openCircuitVoltage)
        {
            return Math.Round((voltageCoefficent * 100) / 1000 / openCircuitVoltage, 3);
        }

        private double CalculateVoltageCoefficent2Unit2(double voltageCoefficentInPercent, double openCircuitVoltage)
        {
            // Inverse of the helper above, rounded to 2 decimals: percent / 100 * 1000 *
            // reference.
            return Math.Round(voltageCoefficentInPercent / 100 * 1000 * openCircuitVoltage, 2);
        }

        /// <summary>
        /// Creates a data model that can be calculated with simulation models
        /// </summary>
        private PvModuleModel DataModelToApplicationModel(ProductsPVModule pvModule)
        {
            //As long as the pv module is not saved to the database for the first time, the user can enter values in mV. We have to convert these values in our base unit V (eg MPP_Volatage)
            pvModule.UnitConversion(true);

            // The optimizer is fetched only when the id and version are both set, the id is not
            // the Guid.Empty placeholder, and no optimizer object is attached yet.
            if (pvModule.PowerOptimizerId != null && pvModule.PowerOptimizerVersion != null &&
                (pvModule.PowerOptimizerId != Guid.Empty && pvModule.PowerOptimizer == null))
            {
                pvModule.PowerOptimizer = _getDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(pvModule.PowerOptimizerId.Value, pvModule.PowerOptimizerVersion.Value);
                // If the lookup returns nothing, the error is logged and null is returned.
                // RecalculateCharacteristics then clears all charts.
                if (pvModule.PowerOptimizer == null)
                {
                    Logger.Error($"Db entry with id {pvModule.PowerOptimizerId} and version {pvModule.PowerOptimizerVersion} isn't available anymore. Power optimizer not in db anymore?");
                    return null;
                }
            }

            var tmpPvModuleModel = new PvModuleModel
            {
                Data = pvModule
            };

            return tmpPvModuleModel;
        }

        private void ShowPowerOptimizer()
        {
            // Nothing opens for a missing selection or the placeholder.
            if (PowerOptimizer == null || PowerOptimizer.Id.Equals(Guid.Empty))
                return;

            var _service = new OpenDbEntryViewService();
            // Opens the selected optimizer entry with PageStatus.ReadOnly, passing WindowHandle.
            _service.OpenDbEntryView(_ui_powerOptimizer, BravoMex.PV.Main.MVVM.Models.PageStatus.ReadOnly, false, WindowHandle);

            
        }
        #endregion

        #region Initialize UI
        /// <summary>
        /// IsLoading stays set while every stored value is copied into its property, so none of
        /// these setters recomputes anything. OpenCircuitVoltage and ShortCircuitCurrent are set
        /// before the coefficients, because the coefficient setters compute their percent mirrors
        /// from them.
        /// </summary>
        private void InitializeUI()
        {
            IsLoading = true;


            CellType = Model.DbEntry.CellType;
            CellTypes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(CellType));
            CellCount = Model.DbEntry.CellCount;
            DiodeCount = Model.DbEntry.DiodeCount;
            IsHalfcellModule = Model.DbEntry.IsHalfCellModule;
            LossVoltagePerBypassDiode = Model.DbEntry.LossVoltagePerBypassDiode;
            StandardCellConnection = Model.DbEntry.StandardCellConnection;
            OnlyTransformerInverter = Model.DbEntry.OnlyTransformerInverter;
            SpecifiedOutputPower = Model.DbEntry.SpecifiedOutputPower;
            MPP_Voltage = Model.DbEntry.MPP_Voltage;
            MPP_Current = Model.DbEntry.MPP_Current;
            OpenCircuitVoltage = Model.DbEntry.OpenCircuitVoltage;
            ShortCircuitCurrent = Model.DbEntry.ShortCircuitCurrent;
            IncreaseU0 = Model.DbEntry.IncreaseU0;
            G2 = Model.DbEntry.G2;
            Umpp2 = Model.DbEntry.Umpp2;
            Impp2 = Model.DbEntry.Impp2;
            Uoc2 = Model.DbEntry.Uoc2;
            Isc2 = Model.DbEntry.Isc2;
            VoltageCoefficient = Model.DbEntry.VoltageCoefficient;
            CurrentCoefficient = Model.DbEntry.CurrentCoefficient;
            OutputpowerCoefficient = Model.DbEntry.OutputpowerCoefficient;
            IAM = Model.DbEntry.IAM;
            MaxSysVoltage = Model.DbEntry.MaxSysVoltage;
            BifacialityFactor = Model.DbEntry.BifacialityFactor;
            Width = Model.DbEntry.Width;
            Height = Model.DbEntry.Height;
            DepthOfPanel = Model.DbEntry.DepthOfPanel;
            WidthOfFrame = Model.DbEntry.WidthOfFrame;
            Weight = Model.DbEntry.Weight;
            // Set last among the inputs. Like the other setters here, it writes the same value
            // back to the entry.
            StandardPartLoadOperation = Model.DbEntry.StandardPartLoadOperation;

            // power optimizer combobox
            var defaultId = Guid.Empty;
            // The placeholder has id Guid.Empty and version 0, and heads the list as the
            // no-selection choice shown with RS_KeineAuswahl.
            var defaultVersion = 0;
            var defaultProductsPowerOptimizer = new ProductsPowerOptimizer(){ Id = defaultId, Version = defaultVersion, Name = Resources.RS_KeineAuswahl };
            PowerOptimizers = new List<ProductsPowerOptimizer>();
            PowerOptimizers.Add(defaultProductsPowerOptimizer);

            // Latest versions of the power optimizers for Model.DbUsers.Ids, excluding those
            // flagged NoWritingRights or HavingLeadingVersion.
            var tmpPowerOptimizers = Controller.GetDbEntriesInLatestVersion<ProductsPowerOptimizer>(Model.DbUsers.Ids, null, DatabaseAccessFlags.IncludeFlags.None, 
                (DatabaseAccessFlags.ExcludeFlags.NoWritingRights | DatabaseAccessFlags.ExcludeFlags.HavingLeadingVersion));
            
            // An entry without an optimizer gets the placeholder id and version 0, so the lookup
            // at the end of this method finds the placeholder.
            if(Model.DbEntry.PowerOptimizerId == null)
            {
                Model.DbEntry.PowerOptimizerId = defaultId;
                Model.DbEntry.PowerOptimizerVersion = defaultVersion;
            }


            // A selected optimizer that is not attached to the entry is loaded from the database.
            if (Model.DbEntry.PowerOptimizer == null && Model.DbEntry.PowerOptimizerId != defaultId && Model.DbEntry.PowerOptimizerVersion != null)
                Model.DbEntry.PowerOptimizer = _getDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(Model.DbEntry.PowerOptimizerId.Value, Model.DbEntry.PowerOptimizerVersion.Value);

            // if a powerOptimizer has been selected but it isn't in the results, add it to the result
            if (Model.DbEntry.PowerOptimizer != null)
            {
                // Matched on both id and version. If the entry references a version that is not in
                // the latest-version list, that version is appended so the list can still show it.
                var dbEntryInTmpPowerOptimizers = tmpPowerOptimizers.FirstOrDefault(a => a.Id == Model.DbEntry.PowerOptimizerId && a.Version == Model.DbEntry.PowerOptimizerVersion);
                if(dbEntryInTmpPowerOptimizers == null)
                {
                    tmpPowerOptimizers.Add(Model.DbEntry.PowerOptimizer);
                }
            }

            // Sorted by company name and appended after the placeholder, which therefore stays
            // first.
            PowerOptimizers.AddRange(tmpPowerOptimizers.OrderBy(a => a.Company?.Name));
            // Assigned through the setter, which writes the choice back to the entry. Its
            // recalculation call returns because IsLoading is still true.
            PowerOptimizer = PowerOptimizers.FirstOrDefault(a => a.Id == Model.DbEntry.PowerOptimizerId && a.Version == Model.DbEntry.PowerOptimizerVersion);


            IsLoading = false;

            // The single full recomputation, once every input has been loaded.
            UpdateDependentUIElements();
        }
        #endregion
    }
}
