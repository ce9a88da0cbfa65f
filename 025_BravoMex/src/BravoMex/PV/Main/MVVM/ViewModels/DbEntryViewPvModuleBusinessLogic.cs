/*
 * Backs the PV module database entry view. It listens to property changes on the wrapped module
 * view model and recomputes the derived figures: fill factors, module efficiency, area and
 * relative low-light efficiency. It also chooses the part-load simulation model and rebuilds three
 * LiveCharts series collections from simulated curves. These recomputations all run through
 * UpdateViews, which a suspension flag and IsLoading protect, so writes it makes back into the
 * view model do not recurse. The constructor attaches the change handler and then calls Init,
 * which fills the power optimizer list and starts the first update. Validation errors are exposed
 * through INotifyDataErrorInfo and filled from a FluentValidation validator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Messenger.Tokens;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using FluentValidation;
using BravoMex.PV.Main.MVVM.ViewModels.DbEntries;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models.ViewModels;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel;
using BravoMex.PV.ProjectModel.Enums;
using BravoMex.PV.Models;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Calculation.Simulation;
using QuareTix.PV.Plantbuilder;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewPvModuleBusinessLogic : DbEntryViewProductBaseBusinessLogic<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>, INotifyDataErrorInfo
    {
        /// <summary>
        /// Selectable power optimizers. Init puts a placeholder first, with an empty Guid and
        /// version 0, followed by the latest-version entries sorted by company name.
        /// </summary>
        private List<ProductsPowerOptimizer> _powerOptimizers;
        private Visibility _pvsolModelProperties;
        private Visibility _twoDiodesModelProperties;
        private string _simulationModel;
        /// <summary>
        /// Reentrancy guard for UpdateViews. It is set while a recomputation runs, so property
        /// changes raised by that recomputation's own writes into Model.ViewModel come back through
        /// OnPropertyChanged and are dropped instead of recursing.
        /// </summary>
        private bool _updateViewModelValueIsSuspended;
        private SeriesCollection _seriesCollection_UI_Curves;
        private SeriesCollection _seriesCollection_UP_Curves;
        private SeriesCollection _seriesCollection_Eta_Curves;
        private Dictionary<System.Enum, string> _cellTypes;
        /// <summary>
        /// Written by SetModelType and read by CreateSimulationCurves for the efficiency curves.
        /// UpdateViews therefore calls SetModelType before building curves.
        /// </summary>
        private bool _isPvSolModel;
        private double _moduleArea;
        private double _Egap;
        private double _C1;
        private double _C2;
        private double _M1;
        private double _M2;
        private double _CS1;
        private double _CS2;
        private double _Rs;
        private double _Rp;
        private double _IPH;
        /// <summary>
        /// Cached percent-per-kelvin value of the current coefficient. It is recomputed from the
        /// model on every read while _viewIsCurrentCoefficientInMilliAmperesPerKelvin is true.
        /// </summary>
        private double _currentCoefficientInPercent;
        private bool _viewIsCurrentCoefficientInPercentPerKelvin;
        /// <summary>
        /// Backs CurrentCoefficientIsInMilliAmpere. While true, the model's CurrentCoefficient is
        /// the source and the percent value is derived from it. While false, the percent value is
        /// the source and is converted back into the model.
        /// </summary>
        private bool _viewIsCurrentCoefficientInMilliAmperesPerKelvin = true;
        private double _voltageCoefficientInPercent;
        /// <summary>
        /// Backs VoltageCoefficientIsInPercent, whatever its own name says.
        /// </summary>
        private bool _viewIsVoltageCoefficientInMilliVolts;
        /// <summary>
        /// Backs VoltageCoefficientIsInMilliVolts. While true, the model's VoltageCoefficient in
        /// mV/K is the source and VoltageCoefficientInPercent is derived from it. While false, the
        /// percent value is the source and is converted back into the model.
        /// </summary>
        private bool _viewIsVoltageCoefficientInPercent = true;
        private bool _showPowerOptimizerButtonIsVisible;
        private double _fillFactor;
        private double _FillFactorLowLight;
        private double _moduleEfficiency;
        private double _relativeModuleEfficiencyLowLight;
        private bool _standardLowLightTextBoxesAreEnabled;
        /// <summary>
        /// Error messages per property name. Keys stay in the dictionary after their lists are
        /// cleared, so HasErrors looks at list contents rather than at the number of keys.
        /// </summary>
        private readonly Dictionary<string, List<string>> _validationErrors;

        #region Konstruktor
        /// <summary>Initializes a new instance of the <see cref="DbEntryViewPvModuleBusinessLogic" /> class.</summary>
        public DbEntryViewPvModuleBusinessLogic() : base(PublicViewId.DbEntryViewPvModuleWindow)
        {
            // In the designer the constructor stops here: no handler is attached, the error
            // dictionary stays unassigned and Init never runs.
            if (IsInDesignMode)
            {
                return;
            }

            _updateViewModelValueIsSuspended = false;

            // Takes the GUI settings stored for PV module entries from the program-wide ini data.
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.PvModule];

            // Attached before Init runs. Changes raised during Init still reach OnPropertyChanged,
            // but UpdateViews ignores them while IsLoading is true, and Init ends with its own
            // UpdateViews call.
            Model.ViewModel.PropertyChanged += OnPropertyChanged;

            _validationErrors = new Dictionary<string, List<string>>();
            Init();
        }
        #endregion Konstruktor
        #region Public Commands

        /// <summary>Gets the show power optimizer command.</summary>
        /// <value>The show power optimizer command.</value>
        public ICommand ShowPowerOptimizerCommand => new RelayCommand(ShowPowerOptimizer);
        #endregion Public Commands

        /// <summary>Gets or sets the _power optimizers.</summary>
        /// <value>The _power optimizers.</value>
        public List<ProductsPowerOptimizer> PowerOptimizers
        {
            get => _powerOptimizers;

            set => Set(ref _powerOptimizers, value);
        }
        #region Public Properties

        /// <summary>Gets or sets the cell types.</summary>
        /// <value>The cell types.</value>
        public Dictionary<System.Enum, string> CellTypes
        {
            get => _cellTypes;
            set => Set(ref _cellTypes, value);
        }

        /// <summary>Gets or sets the PVSOL model properties.</summary>
        /// <value>The PVSOL model properties.</value>
        public Visibility PvsolModelProperties
        {
            get => _pvsolModelProperties;
            set => Set(ref _pvsolModelProperties, value);
        }

        /// <summary>Gets or sets the two diodes model properties.</summary>
        /// <value>The two diodes model properties.</value>
        public Visibility TwoDiodesModelProperties
        {
            get => _twoDiodesModelProperties;
            set => Set(ref _twoDiodesModelProperties, value);
        }

        /// <summary>Gets or sets a value indicating whether [low light related text boxes are enabled].</summary>
        /// <value>
        ///   <c>true</c> if [low light related text boxes are enabled]; otherwise, <c>false</c>.</value>
        public bool StandardLowLightTextBoxesAreEnabled
        {
            get => _standardLowLightTextBoxesAreEnabled;
            set => Set(ref _standardLowLightTextBoxesAreEnabled, value);
        }

        /// <summary>Gets or sets the simulation model.</summary>
        /// <value>The simulation model.</value>
        public string SimulationModel
        {
            get => _simulationModel;
            set => Set(ref _simulationModel, value);
        }

        /// <summary>Gets or sets the fill factor.</summary>
        /// <value>The fill factor.</value>
        public double FillFactor
        {
            // Ratio of MPP power to Voc times Isc, in percent rounded to two decimals, set by
            // UpdateViews. For example, 9 A and 33 V against 40 V and 10 A gives 74.25.
            get => _fillFactor;
            set => Set(ref _fillFactor, value);
        }

        /// <summary>Gets or sets the fill factor relative.</summary>
        /// <value>The fill factor relative.</value>
        public double FillFactorLowLight
        {
            // The same fill factor computed from the low-light values Uoc2, Isc2, Impp2 and Umpp2.
            get => _FillFactorLowLight;

            set => Set(ref _FillFactorLowLight, value);
        }

        /// <summary>Gets or sets the module efficiency.</summary>
        /// <value>The module efficiency.</value>
        public double ModuleEfficiency
        {
            // STC module efficiency in percent. UpdateViews takes the efficiency helper's
            // fraction, multiplies it by 100 and rounds to two decimals.
            get => _moduleEfficiency;
            set => Set(ref _moduleEfficiency, value);
        }

        /// <summary>Gets or sets the overall efficiency rel.</summary>
        /// <value>The module efficiency low light.</value>
        public double RelativeModuleEfficiencyLowLight
        {
            // Low-light efficiency as a percentage of STC efficiency, set by
            // SetRelativeModuleEfficiencyLowLight. It is 100 when the STC efficiency counts as
            // zero.
            get => _relativeModuleEfficiencyLowLight;

            set => Set(ref _relativeModuleEfficiencyLowLight, value);
        }


        /// <summary>Gets or sets the e gap.</summary>
        /// <value>The e gap.</value>
        public double EGap
        {
            // The two-diode parameters from here to IphStc are written only in the two-diode
            // branch of SetModelType. In the PVSOL case they keep whatever values they last held.
            get => _Egap;
            set => Set(ref _Egap, value);
        }

        /// <summary>Gets or sets the c1.</summary>
        /// <value>The c1.</value>
        public double C1
        {
            get => _C1;
            set => Set(ref _C1, value);
        }

        /// <summary>Gets or sets the c2.</summary>
        /// <value>The c2.</value>
        public double C2
        {
            get => _C2;
            set => Set(ref _C2, value);
        }

        /// <summary>Gets or sets the m1.</summary>
        /// <value>The m1.</value>
        public double M1
        {
            get => _M1;
            set => Set(ref _M1, value);
        }

        /// <summary>Gets or sets the m2.</summary>
        /// <value>The m2.</value>
        public double M2
        {
            get => _M2;
            set => Set(ref _M2, value);
        }

        /// <summary>Gets or sets the cs1.</summary>
        /// <value>The cs1.</value>
        public double Cs1
        {
            get => _CS1;
            set => Set(ref _CS1, value);
        }

        /// <summary>Gets or sets the cs2.</summary>
        /// <value>The cs2.</value>
        public double Cs2
        {
            get => _CS2;
            set => Set(ref _CS2, value);
        }

        /// <summary>Gets or sets the RS stc.</summary>
        /// <value>The RS stc.</value>
        public double RsStc
        {
            get => _Rs;
            set => Set(ref _Rs, value);
        }

        /// <summary>Gets or sets the RP stc.</summary>
        /// <value>The RP stc.</value>
        public double RpStc
        {
            get => _Rp;
            set => Set(ref _Rp, value);
        }

        /// <summary>Gets or sets the Iph stc.</summary>
        /// <value>The Iph stc.</value>
        public double IphStc
        {
            get => _IPH;
            set => Set(ref _IPH, value);
        }

        /// <summary>Gets or sets the voltage coefficient.</summary>
        /// <value>The voltage coefficient.</value>
        public double VoltageCoefficientInPercent
        {
            get
            {
                // While this flag is true (it backs VoltageCoefficientIsInMilliVolts), each read
                // rederives the percent value from the model's coefficient and open-circuit
                // voltage. For example, -120 mV/K at 40 V gives -0.3.
                if (_viewIsVoltageCoefficientInPercent)
                {
                    _voltageCoefficientInPercent = Calc_VoltageCoefficient_mVoltsPerKelvin_to_Percent(Model.ViewModel.VoltageCoefficient, Model.ViewModel.OpenCircuitVoltage);
                }

                return _voltageCoefficientInPercent;
            }

            set
            {
                // Stores the new value first. Only in percent mode is it converted to mV/K and
                // written into the model. In millivolt mode the model stays the source, so the
                // assignment made from OnPropertyChanged does not write back.
                Set(ref _voltageCoefficientInPercent, value);
                if (!_viewIsVoltageCoefficientInPercent)
                {
                    Model.ViewModel.VoltageCoefficient = Calc_VoltageCoefficient_Percent_to_mVoltsPerKelvin(_voltageCoefficientInPercent, Model.ViewModel.OpenCircuitVoltage);
                }

                UpdateViews();
            }
        }

        /// <summary>Gets or sets a value indicating whether [voltage coefficient is in milli volts].</summary>
        /// <value>
        ///   <c>true</c> if [voltage coefficient is in milli volts]; otherwise, <c>false</c>.</value>
        public bool VoltageCoefficientIsInMilliVolts
        {
            // Always false while the view is disabled, whatever mode is stored.
            get => ViewIsEnabled && _viewIsVoltageCoefficientInPercent;

            set
            {
                // Also sets the opposite flag to the inverse value, so that one mode stays
                // selected. Setting VoltageCoefficientIsInPercent directly changes only its own
                // flag.
                VoltageCoefficientIsInPercent = !value;
                Set(ref _viewIsVoltageCoefficientInPercent, value);
            }
        }

        /// <summary>Gets or sets a value indicating whether [voltage coefficient is in percent].</summary>
        /// <value>
        ///   <c>true</c> if [voltage coefficient is in percent]; otherwise, <c>false</c>.</value>
        public bool VoltageCoefficientIsInPercent
        {
            get => ViewIsEnabled && _viewIsVoltageCoefficientInMilliVolts;

            set => Set(ref _viewIsVoltageCoefficientInMilliVolts, value);
        }

        /// <summary>Gets or sets the current coefficient.</summary>
        /// <value>The current coefficient.</value>
        public double CurrentCoefficientInPercent
        {
            get
            {
                // Uses the same conversion as the voltage coefficient, with the short-circuit
                // current as reference. For example, 5 mA/K at Isc 10 A gives 5*100/1000/10 =
                // 0.05.
                if (_viewIsCurrentCoefficientInMilliAmperesPerKelvin)
                {
                    _currentCoefficientInPercent = Calc_VoltageCoefficient_mVoltsPerKelvin_to_Percent(Model.ViewModel.CurrentCoefficient, Model.ViewModel.ShortCircuitCurrent);
                }

                return _currentCoefficientInPercent;
            }

            set
            {
                Set(ref _currentCoefficientInPercent, value);
                // Only when the milliampere flag is false is the entered percent converted back
                // with Isc and written to the model's CurrentCoefficient. That write raises a
                // change that OnPropertyChanged answers with UpdateViews.
                if (!_viewIsCurrentCoefficientInMilliAmperesPerKelvin)
                {
                    Model.ViewModel.CurrentCoefficient = Calc_VoltageCoefficient_Percent_to_mVoltsPerKelvin(_currentCoefficientInPercent, Model.ViewModel.ShortCircuitCurrent);
                }

                UpdateViews();
            }
        }

        /// <summary>Gets or sets a value indicating whether [current coefficient is in milli ampere].</summary>
        /// <value>
        ///   <c>true</c> if [current coefficient is in milli ampere]; otherwise, <c>false</c>.</value>
        public bool CurrentCoefficientIsInMilliAmpere
        {
            get => ViewIsEnabled && _viewIsCurrentCoefficientInMilliAmperesPerKelvin;

            set
            {
                // Pairs the two current-coefficient flags the same way as the voltage flags: the
                // percent flag always receives the inverse value.
                CurrentCoefficientIsInPercent = !value;
                Set(ref _viewIsCurrentCoefficientInMilliAmperesPerKelvin, value);
            }
        }

        /// <summary>Gets or sets a value indicating whether [current coefficient is in percent].</summary>
        /// <value>
        ///   <c>true</c> if [current coefficient is in percent]; otherwise, <c>false</c>.</value>
        public bool CurrentCoefficientIsInPercent
        {
            get => ViewIsEnabled && _viewIsCurrentCoefficientInPercentPerKelvin;

            set => Set(ref _viewIsCurrentCoefficientInPercentPerKelvin, value);
        }

        /// <summary>Gets or sets the module area.</summary>
        /// <value>The modul area.</value>
        public double ModuleArea
        {
            // Module area in square metres, computed from width and height in millimetres and
            // rounded to two decimals. For example, 1700 by 1000 gives 1.7.
            get => _moduleArea;
            set => Set(ref _moduleArea, value);
        }
        #endregion Public Properties

        #region properties 

        /// <summary>Gets or sets the data for the UQ-IS-Curve.</summary>
        /// <value>the data for the UQ-IS-Curve</value>
        public SeriesCollection SeriesCollection_UI_Curves
        {
            // One line per simulated curve at fixed temperature 25, with y values plotted as
            // delivered. It is null when the simulation throws or no module model can be built.
            get => _seriesCollection_UI_Curves;
            set => Set(ref _seriesCollection_UI_Curves, value);
        }

        /// <summary>Gets or sets the data for the UQ-PV-Curve.</summary>
        /// <value>the data for the UQ-PV-Curve</value>
        public SeriesCollection SeriesCollection_UP_Curves
        {
            // Same simulation data as the UI curves, but each y is multiplied by its x before
            // plotting.
            get => _seriesCollection_UP_Curves;
            set => Set(ref _seriesCollection_UP_Curves, value);
        }

        /// <summary>Gets or sets the data for the EG-ETA-Curve.</summary>
        /// <value>the data for the EG-ETA-Curve</value>
        public SeriesCollection SeriesCollection_Eta_Curves
        {
            // Built from the separate efficiency simulation, which depends on _isPvSolModel.
            get => _seriesCollection_Eta_Curves;
            set => Set(ref _seriesCollection_Eta_Curves, value);
        }

        /// <summary>Gets or sets the show power optimizer button is visible.</summary>
        /// <value>The show power optimizer button is visible.</value>
        public bool ShowPowerOptimizerButtonIsVisible
        {
            // True for any selected optimizer whose Id is not the empty Guid of the placeholder;
            // set at the end of UpdateViews.
            get => _showPowerOptimizerButtonIsVisible;

            set => Set(ref _showPowerOptimizerButtonIsVisible, value);
        }
        #endregion properties


        #region private functions
        /// <summary>
        /// set RelativeModuleEfficiencyLowLight
        /// </summary>
        private void SetRelativeModuleEfficiencyLowLight()
        {
            // Divides the efficiency at the low-light point (Impp2, Umpp2, irradiance G2) by the
            // efficiency at the MPP under 1000 and scales by 100. For example, 1.8 A and 32 V at
            // 200 on 1.7 square metres gives 0.16941. Against 0.174706 at STC, the result is
            // 96.97.
            var productModul = Model.ViewModel;
            double efficiency = Calculate_EfficiencyInPercent_ForOneMeasurement(productModul.MPP_Current, productModul.MPP_Voltage, productModul.Width, productModul.Height, 1000);
            // The helper returns a fraction, so this threshold treats anything below half a
            // percent as zero. The result is then fixed at 100 rather than dividing by that value.
            if (Math.Abs(efficiency) < 0.005)
            {
                RelativeModuleEfficiencyLowLight = 100;
                return;
            }

            double effiLL = Calculate_EfficiencyInPercent_ForOneMeasurement(productModul.Impp2, productModul.Umpp2, productModul.Width, productModul.Height, productModul.G2);
            double effrell = Math.Round(effiLL / efficiency * 100, 2);
            RelativeModuleEfficiencyLowLight = effrell;
          
        }

        /// <summary>
        /// Berechnung des Modulwirkungsgrads
        /// </summary>
        /// <param name="impp_I"></param>
        /// <param name="umpp_I"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="irrI"></param>
        /// <returns></returns>
        private double Calculate_EfficiencyInPercent_ForOneMeasurement(double impp_I, double umpp_I, double width, double height, double irrI)
        {
            // Width and height arrive in millimetres, so the factor 0.000001 yields square metres.
            // Power divided by area and irradiance is a fraction, not a percent: 297 W on 1.7
            // square metres at 1000 gives 0.174706. Callers multiply by 100 or take a ratio.
            double power = impp_I * umpp_I;          // Pmax berechnen
            double area = width * height * 0.000001;     // Doppelte Einheiten mm u m²

            // An area below 0.005 square metres, such as a width or height still at zero, returns
            // 100 instead of dividing.
            if (Math.Abs(area) < 0.005)
            {
                return 100;
            }
            
            double efficiency = power / area / irrI;   // Modulwirkungsgrad

            return efficiency;
        }

        /// <summary>
        /// Despite the parameter names, UpdateViews passes the MPP current and MPP voltage as the
        /// last two arguments. The result is therefore Impp*Umpp/(Voc*Isc) in percent, rounded to
        /// two decimals.
        /// </summary>
        private double CalculateCellEfficiencyInPercent_ForOneMeasurement(double voc, double isc, double power, double area)
        {
            double area_Right = voc * isc;
            // A product of Voc and Isc below 0.005 returns 100 instead of dividing, which also
            // covers empty values while an entry is being filled in.
            if (Math.Abs(area_Right) < 0.005)
            {
                return 100;
            }

            double area_Über = area * power;
            double effizienz2 = area_Über / area_Right;
            return Math.Round(effizienz2 * 100, 2);
        }

        /// <summary>
        /// Validiert ob gewählte Modul PVSOL oder Zweidioden-Modell  für weitere Parameter nutzt.
        /// Das Kriterium wird aus den Eingabeparametern berechnet.
        /// </summary>
        private void SetModelType()
        {
            // Only standard part-load entries go through PVModuleCalculator. Other entries are
            // treated as PVSOL without any calculation.
            if (Model.ViewModel.StandardPartLoadOperation)
            {
                ProductsPVModule productsPVModule = Model.ViewModel.GetDatabaseEntry();
                var pvModuleCalculator = new PVModuleCalculator(productsPVModule);
                
                // The calculator's check whether a two-diode model is possible for the cell count
                // is passed to MainPlantBuilder.IsPvsolModel, whose answer decides which branch
                // follows.
                _isPvSolModel = MainPlantBuilder.IsPvsolModel(true, pvModuleCalculator.Is2DModelPossible(Model.ViewModel.CellCount));
                var dictCalculationValues = new Dictionary<string, string>();
                if (_isPvSolModel)
                {
                    pvModuleCalculator.BerechnePVSOLParameter(ref dictCalculationValues);
                    // The low-light values are read back from the entry handed to the calculator.
                    // Changes raised by these writes reach UpdateViews while its guard is set and
                    // are dropped. UpdateViews computes FillFactorLowLight from them afterwards.
                    Model.ViewModel.G2 = productsPVModule.G2;
                    Model.ViewModel.Isc2 = productsPVModule.Isc2;
                    Model.ViewModel.Uoc2 = productsPVModule.Uoc2;
                    Model.ViewModel.Umpp2 = productsPVModule.Umpp2;
                    Model.ViewModel.Impp2 = productsPVModule.Impp2;
                    PvsolModelProperties = Visibility.Visible;
                    TwoDiodesModelProperties = Visibility.Collapsed;
                    SimulationModel = Resources.RS_Teillast_PVSOL;
                }
                else
                {
                    // Turns the temperature coefficients into relative per-kelvin fractions. For
                    // example, -120 mV/K at Voc 40 gives -120/40/1000 = -0.003, and 5 mA/K at Isc
                    // 10 gives 0.0005.
                    double KFFT_alpha = Model.ViewModel.VoltageCoefficient / Model.ViewModel.OpenCircuitVoltage / 1000 ;
                    double KFFT_beta = Model.ViewModel.CurrentCoefficient / Model.ViewModel.ShortCircuitCurrent / 1000;

                    var pvModuleCalculationResult = pvModuleCalculator.Berechne2DParameter(ref dictCalculationValues, KFFT_alpha, KFFT_beta, Model.ViewModel.CellCount);
                    // The calculator's result fields are cast explicitly to double for the view
                    // properties.
                    EGap = (double)pvModuleCalculationResult.Egap;
                    C1 = (double)pvModuleCalculationResult.C1;
                    C2 = (double)pvModuleCalculationResult.C2;
                    M1 = (double)pvModuleCalculationResult.M1;
                    M2 = (double)pvModuleCalculationResult.M2;
                    Cs1 = (double)pvModuleCalculationResult.CS1;
                    Cs2 = (double)pvModuleCalculationResult.CS2;
                    RsStc = (double)pvModuleCalculationResult.Rs;
                    RpStc = (double)pvModuleCalculationResult.Rp;
                    IphStc = (double)pvModuleCalculationResult.Iph;
                    PvsolModelProperties = Visibility.Collapsed;
                    TwoDiodesModelProperties = Visibility.Visible;
                    SimulationModel = Resources.RS_Teillast_ZweiDioden;
                }

            }
            else
            {
                // Non-standard entries always show the PVSOL panel. The true flag also makes
                // CreateSimulationCurves simulate efficiency curves for the PVSOL model.
                _isPvSolModel = true;
                PvsolModelProperties = Visibility.Visible;
                TwoDiodesModelProperties = Visibility.Collapsed;
                SimulationModel = Resources.RS_Teillast_PVSOL;
            }
            // wenn low-light-section in db-module-entry eingelesen wurde,
            // dann können weder die Klassische berechnung nich die Simulationsmesswerte manuell geändert werden.
            StandardLowLightTextBoxesAreEnabled = !Model.ViewModel.StandardPartLoadOperation && ViewIsEnabled;
        }

        /// <summary>
        /// Dispatches change notifications from Model.ViewModel by property name. Any name not
        /// listed in the constants below is ignored.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            #region PropertyNames
            const string propertyName_uocSTC = "OpenCircuitVoltage";
            const string propertyName_iscSTC = "ShortCircuitCurrent";
            const string propertyName_umppSTC = "MPP_Voltage";
            const string propertyName_imppSTC = "MPP_Current";
            const string propertyName_irradianceLowLight = "Irradiance2";
            const string propertyName_uocLowLight = "Uoc2";
            const string propertyName_iscLowLight = "Isc2";
            const string propertyName_umppLowLight = "Umpp2";
            const string propertyName_imppLowLight = "Impp2";
            const string propertyName_fillFactorLowLight = "FillFactorLowLight";
            const string propertyName_io = "SaturationCurrent";
            const string propertyName_CellCount = "CellCount";
            const string propertyName_VoltageCoefficient = "VoltageCoefficient";
            const string propertyName_CurrentCoefficient = "CurrentCoefficient";
            const string propertyName_CS1 = "CS1";
            const string propertyName_CS2 = "CS2";
            const string propertyName_Rs = "Rs";
            const string propertyName_Rp = "Rp";
            const string propertyName_Iph = "Iph";
            const string propertyName_G2 = "G2";
            const string propertyName_NameManufacturer = "NameManufacturer";
            const string propertyName_Identifier = "Identifier";
            #endregion PropertyNames

            string changedPropertyName = e.PropertyName;
            switch (changedPropertyName)
            {
                // STC values feed the fill factor, the module efficiency and the denominator of
                // the relative low-light efficiency. The two low-light results are revalidated
                // after recomputation, even when UpdateViews returned early.
                case propertyName_uocSTC:
                case propertyName_iscSTC:
                case propertyName_umppSTC:
                case propertyName_imppSTC:
                    UpdateViews();
                    Validate(nameof(RelativeModuleEfficiencyLowLight), RelativeModuleEfficiencyLowLight);
                    Validate(propertyName_fillFactorLowLight, FillFactorLowLight);
                    break;

                // Low-light measurement inputs are handled the same way as STC inputs: recompute,
                // then revalidate the relative efficiency and the low-light fill factor.
                case propertyName_irradianceLowLight:
                case propertyName_uocLowLight:
                case propertyName_iscLowLight:
                case propertyName_umppLowLight:
                case propertyName_imppLowLight:
                    UpdateViews();
                    Validate(nameof(RelativeModuleEfficiencyLowLight), RelativeModuleEfficiencyLowLight);
                    Validate(propertyName_fillFactorLowLight, FillFactorLowLight);
                    break;

                case propertyName_io:
                    UpdateViews();
                    break;

                case propertyName_CellCount:
                    UpdateViews();
                    break;

                case propertyName_VoltageCoefficient:
                {
                    // In millivolt mode the percent display is rederived, and its setter does not
                    // write back to the model, so no loop arises. In percent mode the change came
                    // from that setter itself, so only the recomputation runs.
                    if (_viewIsVoltageCoefficientInPercent)
                    {
                        VoltageCoefficientInPercent = Calc_VoltageCoefficient_mVoltsPerKelvin_to_Percent(Model.ViewModel.VoltageCoefficient, Model.ViewModel.OpenCircuitVoltage);
                    }

                    UpdateViews();
                    break;
                }

                case propertyName_CurrentCoefficient:
                {
                    // Same pattern as the voltage coefficient, using Isc as the reference value.
                    if (_viewIsCurrentCoefficientInMilliAmperesPerKelvin)
                    {
                        CurrentCoefficientInPercent = Calc_VoltageCoefficient_mVoltsPerKelvin_to_Percent(Model.ViewModel.CurrentCoefficient, Model.ViewModel.ShortCircuitCurrent);
                    }

                    UpdateViews();
                    break;
                }

                // Two-diode parameters, G2 and identity fields only trigger a full recomputation,
                // with no validation.
                case propertyName_CS1:
                case propertyName_CS2:
                case propertyName_Rs:
                case propertyName_Rp:
                case propertyName_Iph:
                case propertyName_G2:
                case propertyName_NameManufacturer:
                case propertyName_Identifier:
                {
                    UpdateViews();
                    break;
                }
            }
        }

        /// <summary>Updates the view model value.</summary>
        private void UpdateViews()
        {
            // Skipped while Init holds IsLoading or while a recomputation is already running;
            // nested calls from property changes end here.
            if (_updateViewModelValueIsSuspended || IsLoading)
            {
                return;
            }
            _updateViewModelValueIsSuspended = true;
            var viewModel = Model.ViewModel;
            // Passes MPP current and voltage as the helper's last two arguments, so the result is
            // the fill factor in percent.
            FillFactor = CalculateCellEfficiencyInPercent_ForOneMeasurement(viewModel.OpenCircuitVoltage, viewModel.ShortCircuitCurrent, viewModel.MPP_Current, viewModel.MPP_Voltage);
            // The helper returns a fraction, so multiplying by 100 gives percent. For example,
            // 0.174706 becomes 17.47.
            ModuleEfficiency = Math.Round(Calculate_EfficiencyInPercent_ForOneMeasurement(viewModel.MPP_Current, viewModel.MPP_Voltage, viewModel.Width, viewModel.Height, 1000) * 100, 2);
            ModuleArea = Math.Round((viewModel.Width / 1000) * (viewModel.Height / 1000), 2);

            // Runs before the low-light fill factor and the relative efficiency, because the PVSOL
            // branch may replace the low-light values. It also sets _isPvSolModel, which
            // CreateSimulationCurves reads.
            SetModelType();
            FillFactorLowLight = CalculateCellEfficiencyInPercent_ForOneMeasurement(viewModel.Uoc2, viewModel.Isc2, viewModel.Impp2, viewModel.Umpp2);

            SetRelativeModuleEfficiencyLowLight();
            CreateSimulationCurves();
            ShowPowerOptimizerButtonIsVisible = !viewModel.PowerOptimizer.Id.Equals(Guid.Empty);

            _updateViewModelValueIsSuspended = false;
        }

        /// <summary>Creates the charts seriescollections.</summary>
        private void CreateSimulationCurves()
        {
            #region IvCurvesForPVModuleController
            IvCurvesForPVModuleController simulator;
            PvModuleModel pvModuleModel;
            try
            {
                // If the simulator or the module model cannot be created, the method returns and
                // leaves the previous series untouched.
                simulator = new IvCurvesForPVModuleController(ProgramManagement.ProgramManagement.Paths.TempDir);
                pvModuleModel = GenerateInfoForPVModule(Model.ViewModel.GetDatabaseEntry());
            }
            catch (Exception)
            {
                return;
            }

            // GenerateInfoForPVModule returns null when a linked power optimizer cannot be found.
            // All three charts are then cleared.
            if (pvModuleModel == null)
            {
                //  geladenes Modul wurde nicht korrekt geladen
                SeriesCollection_UI_Curves = null;
                SeriesCollection_UP_Curves = null;
                SeriesCollection_Eta_Curves = null;

                return;
            }

            #region iv-curv

            try
            {
                // One simulation at fixed temperature 25 feeds both the current chart and the
                // power chart; a failure clears just these two.
                List<IvData> ivDataCurves = simulator.SimulateIvDataForPVModuleForFixedTemperature(pvModuleModel, 25);
                SeriesCollection_UI_Curves = PlotPvModuleChart(ivDataCurves, false);
                SeriesCollection_UP_Curves = PlotPvModuleChart(ivDataCurves, true);
            }
            catch (Exception)
            {
                SeriesCollection_UI_Curves = null;
                SeriesCollection_UP_Curves = null;
            }
            #endregion iv-curv

            #region Eta-Curve

            try
            {    
                // Simulated separately, using the model type chosen by SetModelType. A failure
                // clears only the efficiency chart and keeps the other two.
                List<IvData> etaCurves = simulator.SimulateEtaCurvesForPVModule(pvModuleModel, _isPvSolModel);
                SeriesCollection_Eta_Curves = PlotPvModuleChart(etaCurves, false);
            }
            catch (Exception)
            {
                SeriesCollection_Eta_Curves = null;
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Builds one LineSeries per IvData, titled by its Label, with triangle markers,
        /// transparent fill and no smoothing. In power mode each point's y becomes x times y.
        /// </summary>
        private SeriesCollection PlotPvModuleChart(List<IvData> ivData, bool calculatePower)
        {
            #region ivcurves db module entry
            var seriesCollection = new SeriesCollection();
            foreach (var data in ivData)
            {
                // Colours cycle through DiagramColors. With five colours, the sixth curve (index
                // 5) gets colour 0. IndexOf returns the first equal item, so a repeated entry
                // reuses the colour of its first occurrence.
                int _colorIndex = ivData.IndexOf(data) % ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColors.Length;

                var values = new ChartValues<ObservablePoint>();
                // The number of points is taken from x; y is read at the same positions.
                for (int i = 0; i < data.x.Length; ++i)
                {
                    values.Add(new ObservablePoint(data.x[i], (calculatePower) ? (data.x[i] * data.y[i]) : data.y[i]));
                }

                var lineSeries = new LineSeries
                {
                    Title = data.Label,
                    PointGeometry = DefaultGeometries.Triangle,
                    Values = values,
                    StrokeThickness = 1,
                    Fill = System.Windows.Media.Brushes.Transparent,
                    Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColors[_colorIndex],
                    LineSmoothness = 0
                };

                seriesCollection.Add(lineSeries);
            }
            return seriesCollection;
            #endregion
        }
        /// <summary>
        /// Converts an absolute per-kelvin coefficient into percent of a reference value:
        /// coefficient*100/1000/reference, rounded to three decimals. It is used with Voc for the
        /// voltage coefficient and with Isc for the current coefficient. A zero reference yields
        /// infinity or NaN under double division.
        /// </summary>
        private double Calc_VoltageCoefficient_mVoltsPerKelvin_to_Percent(double voltageCoefficient, double Voltage_Percent_test)
        {
            return Math.Round((((voltageCoefficient * 100) / 1000) / Voltage_Percent_test), 3);
        }

        /// <summary>
        /// Inverse conversion, rounded to two decimals: -0.3/100*1000*40 = -120. Because the
        /// forward direction rounds to three decimals, a round trip can differ slightly from the
        /// original value.
        /// </summary>
        private double Calc_VoltageCoefficient_Percent_to_mVoltsPerKelvin(double voltageCoefficient, double Voltage_Percent_test)
        {
            return Math.Round(((voltageCoefficient / 100) * 1000 * Voltage_Percent_test), 2);
        }

        /// <summary>
        /// Wraps the entry in a PvModuleModel. Before that, it loads the linked power optimizer
        /// when an Id and Version are set, the Id is not empty and no optimizer is attached yet.
        /// </summary>
        private PvModuleModel GenerateInfoForPVModule(ProductsPVModule moduleMain)
        {
            if (moduleMain.PowerOptimizerId != null && moduleMain.PowerOptimizerVersion != null && moduleMain.PowerOptimizerId != Guid.Empty && moduleMain.PowerOptimizer == null)
            {
                moduleMain.PowerOptimizer = GetDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(moduleMain.PowerOptimizerId.Value, moduleMain.PowerOptimizerVersion.Value);
                if (moduleMain.PowerOptimizer == null)
                {
                    // A missing optimizer is logged with its Id and version. The null return makes
                    // CreateSimulationCurves clear all charts.
                    Logger.Error(string.Format(Resources.RS_Fehler_PowerOptimizerNotFound_Params, moduleMain.PowerOptimizerId, moduleMain.PowerOptimizerVersion));
                    return null;
                }
            }

            PvModuleModel moduleInfo = new PvModuleModel
            {
                Data = moduleMain
            };
            return moduleInfo;
        }

        /// <summary>
        /// Opens the selected optimizer read-only, passing this window's handle. Nothing happens
        /// when no optimizer or the placeholder is selected.
        /// </summary>
        private void ShowPowerOptimizer()
        {
            if (Model.ViewModel.PowerOptimizer == null || Model.ViewModel.PowerOptimizer.Id == Guid.Empty)
            {
                return;
            }
            OpenDbEntryViewService.OpenDbEntryViewReadOnly(Model.ViewModel.PowerOptimizer, Window.Handle);
        }
        #endregion

        /// <summary>Initializes this instance.</summary>
        private void Init()
        {
            // IsLoading stays true while the list is set up, so changes raised here do not start
            // UpdateViews. It is cleared just before the final explicit call.
            IsLoading = true;
            CellTypes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(CellType));
            var emptyEntryId = Guid.Empty;
            var emtpyEntryVersion = 0;
            var emtpyEntryName = Resources.RS_KeineAuswahl;
           
            // Placeholder shown as the no-selection choice. Its empty Guid is what
            // ShowPowerOptimizer and the button visibility test against.
            var emptyEntry = new ProductsPowerOptimizer
            {
                Id = emptyEntryId,
                Version = emtpyEntryVersion,
                Name = emtpyEntryName
            };

            PowerOptimizers = new List<ProductsPowerOptimizer>();
            PowerOptimizers.Add(emptyEntry);

            // Latest versions of all power optimizers available to the users in Model.DbUsers.Ids.
            var productInAllCompanies = Controller.GetDbEntriesInLatestVersion<ProductsPowerOptimizer>(Model.DbUsers.Ids);

            // Without an optimizer, the placeholder is selected. Otherwise, when the exact Id and
            // Version are not among the latest versions (for example, an older version), the
            // linked entry is appended so it stays in the list.
            if (Model.ViewModel.PowerOptimizer == null)
            {
                Model.ViewModel.PowerOptimizer = emptyEntry;
            }
            else
            {
                var selectedEntryFromList = productInAllCompanies.FirstOrDefault(item => item.Id == Model.ViewModel.PowerOptimizerId && item.Version == Model.ViewModel.PowerOptimizerVersion);
                if (selectedEntryFromList == null)
                {
                    productInAllCompanies.Add(Model.ViewModel.PowerOptimizer);
                }
            }
           

            // The placeholder stays first because it was added before this range. Entries whose
            // Company is null have a null sort key, which the default string ordering puts first.
            PowerOptimizers.AddRange(productInAllCompanies.OrderBy(x => x.Company?.Name));
            // Reselects by Id and Version so the selection refers to an item of PowerOptimizers.
            // FirstOrDefault yields null when no entry matches both.
            Model.ViewModel.PowerOptimizer = PowerOptimizers.FirstOrDefault(item => item.Id == Model.ViewModel.PowerOptimizerId && item.Version == Model.ViewModel.PowerOptimizerVersion);
            IsLoading = false;
            UpdateViews();
        }
        //Validations 

        /// <summary>Gets a value indicating whether this instance has errors.</summary>
        /// <value>
        ///   <c>true</c> if this instance has errors; otherwise, <c>false</c>.</value>
        public bool HasErrors => _validationErrors.Any(dictEntry => dictEntry.Value.Any());

        /// <summary>
        ///   Occurs when the validation errors have changed for a property or for the entire entity.</summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Created lazily by Validate when unset, and replaceable through this setter.
        /// </summary>
        public IValidator Validator { get; set; }

        /// <summary>
        ///   Gets the validation errors for a specified property or for the entire entity.</summary>
        /// <param name="propertyName">Name of the property to retrieve validation errors for; or <see langword="null" />
        ///   or <see cref="F:System.String.Empty" />, to retrieve entity-level errors.</param>
        /// <returns>The validation errors for the property or entity.</returns>
        public IEnumerable GetErrors(string propertyName)
        {
            // Returns a new list each time, so callers cannot change the stored messages through
            // it. A property without messages gives an empty list.
            var errors = new List<string>();
            if (_validationErrors.TryGetValue(propertyName, out var error))
            {
                errors.AddRange(error);
            }
            return errors;
        }

        /// <summary>Adds the errors.</summary>
        /// <param name="propertyName">Property Name der Validation</param>
        protected void AddErrors(string propertyName, IEnumerable<string> results)
        {
            // Appends to any existing messages rather than replacing them. Validate clears the
            // list first, so each run leaves only its own results.
            if (!_validationErrors.TryGetValue(propertyName, out var propertyErrors))
            {
                propertyErrors = new List<string>();
                _validationErrors.Add(propertyName, propertyErrors);
            }

            propertyErrors.AddRange(results);
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>Validates the specified property name.</summary>
        /// <param name="memberName">Name of the member.</param>
        /// <param name="value">The value.</param>
        protected void Validate(string memberName, object value)
        {
            // The default validator is created on first use and kept for later calls.
            if (Validator == null)
            {
                Validator = new DbEntryViewPvModuleBusinessLogicValidator<DbEntryViewPvModuleBusinessLogic>();
            }
            
            // Removes this member's earlier messages before revalidating, raising ErrorsChanged
            // only if a list existed.
            ClearErrors(memberName);
            IValidationContext ctx = new ValidationContext<DbEntryViewPvModuleBusinessLogic>(this);

            // Runs the whole validator against this instance but keeps only failures whose
            // PropertyName equals memberName. Failures for other properties are discarded.
            var validationResult = Validator.Validate(ctx);
            var propertyResults = validationResult.Errors
                                .Where(x => x.PropertyName == memberName)
                                .ToList();

            if (propertyResults.Any())
            {
                AddErrors(memberName, propertyResults.Select(x => x.ErrorMessage));
                // Any failure for this member blocks saving by setting CanSaveModel to false.
                CanSaveModel = false;
            }
        }

        void ClearErrors(string propertyName)
        {
            // For a property never recorded, this returns without raising an event. Otherwise it
            // empties the list, keeps the key and notifies listeners.
            if (!_validationErrors.TryGetValue(propertyName, out var propertyErrors))
            {
                return;
            }
            propertyErrors.Clear();

            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
