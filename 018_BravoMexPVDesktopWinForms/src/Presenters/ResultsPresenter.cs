/*
 * Turns a project's simulation and economy results into display structures: grouped result tables,
 * chart descriptions, a flat label/value list for a summary view and a rendered energy-flow image.
 * The constructor builds one set of configuration flags. It then fills ResultsTree with a
 * simulation group and an energy-balance group, maps the economy wrapper, and adds an economy
 * group; every table builder branches on those flags. Economy rows go through AddRowBoldEconomie
 * into the grid last stored in _gridEconomy, so the economy builders need that field set first.
 * Net-metering results add up the per-tariff Energiekonto models month by month, and most charts
 * come from a new ResultsPresenterDiagrams on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Model;
using QuareTix.PV.Main.Results;
using Svg;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    /// <summary>
    /// Built once per project model. The constructor already reads the simulation and economy
    /// results, so both must be present on the model passed in. Public builders such as
    /// CreateGridSimulation or EconomyResultGroup return new groups and leave ResultsTree
    /// unchanged.
    /// </summary>
    public class ResultsPresenter
    {
        /// <summary>
        /// Holds the groups in the order the constructor adds them: simulation first, then energy
        /// balance, then economy. Within this class only the constructor adds to it.
        /// </summary>
        public List<ResultsGroup> ResultsTree { get; } = new List<ResultsGroup>();

        /// <summary>
        /// Assigned in the constructor and public so it can be replaced; GeneratePieCharts writes
        /// to it when a table cell cannot be parsed as a number.
        /// </summary>
        public IAlsavexLogger Logger { get; set; }

        /// <summary>
        /// Taken from model.ResultModel.SimulationResultsModel when the presenter is built, and
        /// readonly, so the presenter keeps using that instance even if the project later holds a
        /// different result model. Several calls pass ProjectController.ProjectModel rather than
        /// _projectModel as the project argument.
        /// </summary>
        public readonly SimulationResultsModel SimResultsModel;

        /// <summary>
        /// The project passed to the constructor; all configuration flags, economy data and most
        /// model settings are read from it.
        /// </summary>
        private readonly ProjectModel _projectModel;
        /// <summary>
        /// Evaluated on each access, so it returns whatever EconomyModel the project holds at that
        /// moment rather than one captured at construction.
        /// </summary>
        private EconomyModel _economyModel => _projectModel.EconomyModel;
        /// <summary>
        /// Replaced by MappingOfEconomy during construction; the economy tables, ShowResults and
        /// several chart titles read their formatted Wert, Unit and Caption texts from it.
        /// </summary>
        private EconomyWrapper _economyWrapper;
        /// <summary>
        /// Filled only by FillResultsConfig, which only the constructor calls, so the flags
        /// describe the project as it was when the presenter was built.
        /// </summary>
        private ResultsConfig _resultsConfig;

        /// <summary>
        /// Target grid for AddRowBoldEconomie and for the AddRow2 calls in FillAnlagendatenTable.
        /// OffGridTableEconomy and NonOffGridTableEconomy store their new grid here before adding
        /// rows, so any economy helper must run after one of them has set it.
        /// </summary>
        private ResultsGroup.ResultsTable _gridEconomy;

        /// <summary>
        /// The steps run in a fixed order. The flags come first because every table builder reads
        /// them. The simulation and energy-balance groups follow, since they need only the
        /// simulation results. The economy mapping comes next, and the economy group last because
        /// it reads the mapped wrapper.
        /// </summary>
        public ResultsPresenter(ProjectModel model)
        {
            _economyWrapper = new EconomyWrapper();
            Logger = AlsavexLoggingConfiguration.GetLogger<ResultsPresenter>();
            _projectModel = model;
            SimResultsModel = model.ResultModel.SimulationResultsModel;
            FillResultsConfig();
            ResultsDataTablesSimulation();
            ResultsDataTablesEnergieBilanz();
            // Must run before ResultsDataTableEconomy: the economy tables, the cash-flow chart and
            // the sub tables all format values taken from this wrapper.
            _economyWrapper = MappingOfEconomy();
            ResultsDataTableEconomy();
        }

        /// <summary>
        /// Copies the system type flags and the feed-in concept into a ResultsConfig, so later code
        /// tests booleans instead of walking the model each time.
        /// </summary>
        private void FillResultsConfig()
        {
            SystemTypeInfo type = _projectModel.SystemTypeInfo;
            // Only NetMetering and Ueberschusseinspeisung set a flag; any other concept, such as
            // Volleinspeisung, leaves both isNetMetering and isUeberschussEinspeisung false.
            Einspeisekonzept einspeisekonzept = _projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept;
            // isBatteryAcCoupled reads only the first battery system and is also true when the
            // project has no battery system. A test like hasBattery && !isBatteryAcCoupled
            // therefore holds only for a DC-coupled battery.
            _resultsConfig = new ResultsConfig
            {
                isOffGrid = type.HasOffGrid,
                isNetMetering = einspeisekonzept == Einspeisekonzept.NetMetering,
                isUeberschussEinspeisung = einspeisekonzept == Einspeisekonzept.Ueberschusseinspeisung,
                hasBackUpGenerator = type.HasBackUpGenerator,
                Generatorleistung = _projectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung,
                hasConsumption = type.HasConsumption,
                hasBattery = type.HasBatterySystem,
                isBatteryAcCoupled = _projectModel.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling || !type.HasBatterySystem,
                hasElectricCar = type.HasElectricCar,
                hasThermalSystem = type.HasThermal,
            };
        }

        /// <summary>
        /// Returns only the cash-flow charts when isEconomy is true. Otherwise it starts from the
        /// simulation diagrams and appends the yield chart. For net metering it then adds the
        /// monthly cost comparison. For grid-connected systems with consumption it adds the PV-use
        /// and consumption views, plus the storage view when storage exists.
        /// </summary>
        public List<ChartDTO> CreateDiagramms(bool isEconomy)
        {
            List<ChartDTO> charts;
            if (isEconomy)
            {
                charts = FillCashflowDiagram();
                return charts;
            }

            charts = CreateDiagrammeSimulation();
            charts.Add(ErtragsDiagrammNeu());
            // The net-metering and consumption chart sets exclude each other; off-grid systems and
            // systems without consumption get neither.
            if (_resultsConfig.isNetMetering)
            {
                // The Energiekonto models of all tariffs are summed first, so the chart shows the
                // combined monthly costs with and without solar.
                var energiekontoErgebnis = CreateEnergiekontoesForAllYears();
                charts.Add(CreateStromkostenErsparnisDiagramm(energiekontoErgebnis.Data.KostenOhneSolar.Value.ToList(), energiekontoErgebnis.Data.KostenMitSolar.Value.ToList()));
            }
            else if (_projectModel.SystemTypeInfo.HasConsumption && !_projectModel.SystemTypeInfo.HasOffGrid)
            {
                charts.Add(ErtragsdiagrammPVNutzungssichtNeu());
                charts.Add(ErtragsdiagrammVerbrauchssichtNeu());
                if (_projectModel.SystemTypeInfo.HasStorage)
                {
                    charts.Add(ErtragsdiagrammVerbrauchssichtMitStorageNeu());
                }
            }
            return charts;
        }

        /// <summary>
        /// Fills view.Ergebnisse with a flat list in which each label is followed by its value,
        /// then sets view.DiagrammResults. Both branches yield eight label/value pairs. The
        /// off-grid branch reads the off-grid results and EconomyOffgridHelper; the other branch
        /// reads the economy wrapper and the consumption results.
        /// </summary>
        public void ShowResults(IErgebnisView view)
        {
            List<string> results = new List<string>();
            EconomyModel economyModel = _projectModel.EconomyModel;
            // Provides the fuel, total and specific cost figures; only the off-grid branch uses
            // them.
            EconomyOffgridHelper economyOffgrid = new EconomyOffgridHelper(_projectModel);
            ResultsOffGrid resultsOffGrid = SimResultsModel.Data.ResultsOffGrid;
            ResultsConsumption resultsConsumption = SimResultsModel.Data.ResultsConsumption;
            if (_resultsConfig.isOffGrid)
            {
                results.Add(Resources.RS_Brennstoffkosten);
                results.Add(economyOffgrid.JahresBrennstoffkosten.ToCurrencyString() + " / " + Resources.RS_Jahr);
                results.Add(Resources.RS_SummeInvestitionkosten);
                results.Add(economyOffgrid.Gesamtkosten.ToCurrencyString());
                results.Add(Resources.RS_SpezifischeKosten);
                results.Add(economyOffgrid.SpezKosten.ToCurrencyString() + " / kWh");
                results.Add(Resources.RS_PVGeneratorEnergie);
                results.Add(resultsOffGrid.PVEnergyControlled.ValueAndUnitPerYear(0));
                results.Add(Resources.RS_SpezJahresertrag);
                results.Add($"{resultsOffGrid.SpecificAnnualEnergyYield.ValueAndUnit(0)}/{Resources.RS_kWp}");
                results.Add(Resources.RS_Anlagennutzungsgrad);
                results.Add(SimResultsModel.PR(ProjectController.ProjectModel).ValueAndUnit(1));
                results.Add(Resources.RS_Systemwirkungsgrad);
                results.Add(resultsOffGrid.SystemEfficiency.ValueAndUnit(1));
                results.Add(Resources.RS_SolareDeckungsrate);
                results.Add(resultsConsumption.SolarCoverageRatio.ValueAndUnit(1));
            }
            else
            {
                // Label and value are both added even when the debt share is 1 or more. Both are
                // then empty strings, which keeps the label/value pairing of the list intact.
                string verzinsung = string.Empty;
                {
                    double fremdkapitalanteil = economyModel.GetFremdkapitalAnteil(_resultsConfig.Generatorleistung);
                    // A debt share from GetFremdkapitalAnteil below 1 shows a return row, and
                    // HatFremdkapital decides whether it is labelled RS_Eigenkapitalrendite or
                    // RS_Gesamtkapitalrendite. FillKennzahlenTable applies the same test.
                    if (fremdkapitalanteil < 1)
                        verzinsung = _economyWrapper.HatFremdkapital ? Resources.RS_Eigenkapitalrendite : Resources.RS_Gesamtkapitalrendite;
                    results.Add(verzinsung);
                    results.Add(fremdkapitalanteil < 1 ? _economyWrapper.Eigenkapitalrendite.WertAndUnit : string.Empty);
                }

                // Volleinspeisung shows the first-year feed-in payment alone. Other concepts show
                // first-year payments plus first-year savings, rounded to one decimal and given
                // the unit of the first-year feed-in text. For example, 812.34 + 415.27 gives
                // 1227.61, shown as 1227.6 followed by that unit.
                if (economyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.Volleinspeisung)
                {
                    results.Add(Resources.RS_Gesamtverguetung);
                    results.Add(_economyWrapper.EinspeiseverguetungImErstenJahr.WertAndUnit);
                }
                else
                {
                    double roundedSum = economyModel.Data.JaehrlicheVerguetung[0] + economyModel.Data.JaehrlicheEinsparungen[0];
                    results.Add(Resources.rs_Erlöse_und_Einsparungen);
                    results.Add($"{roundedSum.Round(1)} {_economyWrapper.EinspeiseverguetungImErstenJahr.Unit}");
                }

                results.Add(Resources.RS_KumulierterCashflow);
                results.Add(_economyWrapper.KumulierterCashFlow.WertAndUnit);
                results.Add(Resources.RS_PVGeneratorEnergie);
                results.Add(SimResultsModel.PVGeneratorenergieACOhneStandby.ValueAndUnitPerYear(0));
                results.Add(Resources.RS_SpezJahresertrag);
                results.Add($"{SimResultsModel.SpezJahresErtrag(ProjectController.ProjectModel).ValueAndUnit(2)}/{Resources.RS_kWp}");
                results.Add(Resources.RS_Anlagennutzungsgrad);
                results.Add(SimResultsModel.PR(ProjectController.ProjectModel).ValueAndUnit(1));
                // Under net metering the sign of the yearly ExcessEnergyInKWh picks the label. A
                // negative value is labelled RS_Netzbezug and passes true as the second argument
                // of ValueAndUnitPerYear; zero or positive is labelled rs_Energieüberschuss.
                if (_resultsConfig.isNetMetering)
                {
                    var result = SimResultsModel.Data.ResultsConsumption.ExcessEnergyInKWh;

                    results.Add((result.YearlyValueSI < 0 ? Resources.RS_Netzbezug : Resources.rs_Energieüberschuss));
                    results.Add(result.ValueAndUnitPerYear(0, result.YearlyValueSI < 0));

                    // Two empty strings fill the slot where the other branch puts its feed-in
                    // pair, so both branches produce the same number of entries.
                    results.Add(string.Empty);
                    results.Add(string.Empty);
                }
                else
                {
                    results.Add(Resources.RS_Netzbezug);
                    results.Add(resultsConsumption.GridSupply.ValueAndUnitPerYear(0));
                    results.Add(Resources.RS_Netzeinspeisung);
                    results.Add(resultsConsumption.GridFeedIn.ValueAndUnitPerYear(0));
                }
            }
            view.Ergebnisse = results;

            // This chart set differs from CreateDiagramms: it leaves out the simulation diagrams.
            // For consumption systems it adds the surplus chart, and it adds the thermal chart
            // when PV, consumption and thermal are all present.
            List<ChartDTO> charts = new List<ChartDTO> { ErtragsDiagrammNeu() };
            if (_resultsConfig.isNetMetering)
            {
                var energiekontoErgebnis = CreateEnergiekontoesForAllYears();
                // Value is a double array, so OfType<double>() keeps every element; the lists
                // equal the ToList() results used for the same chart elsewhere.
                charts.Add(CreateStromkostenErsparnisDiagramm(energiekontoErgebnis.Data.KostenOhneSolar.Value.OfType<double>().ToList(), energiekontoErgebnis.Data.KostenMitSolar.Value.OfType<double>().ToList()));
            }
            else if (_projectModel.SystemTypeInfo.HasConsumption && !_projectModel.SystemTypeInfo.HasOffGrid)
            {
                charts.Add(ErtragsdiagrammUeberschuss());
                charts.Add(ErtragsdiagrammPVNutzungssichtNeu());
                charts.Add(ErtragsdiagrammVerbrauchssichtNeu());

                if (_projectModel.SystemTypeInfo.HasStorage)
                {
                    charts.Add(ErtragsdiagrammVerbrauchssichtMitStorageNeu());
                }

                if (_projectModel.SystemHasPvConsumptionAndThermal)
                {
                    charts.Add(DiagramThermalSystem());
                }
            }
            view.DiagrammResults = charts;
        }

        /// <summary>
        /// Builds a new wrapper from the economy result model, stores it in _economyWrapper and
        /// returns the same object. Tables already in ResultsTree keep the texts they were filled
        /// with; only builders called afterwards see the new values.
        /// </summary>
        public EconomyWrapper MappingOfEconomy()
        {
            var em = new EconomyMapping(new EconomyWrapper(), _economyModel.Data.ResultsModel, _projectModel);
            _economyWrapper = em.MapData(_projectModel);
            return _economyWrapper;
        }

        /// <summary>
        /// Base for every simulation and economy table: a label column, a numeric value column Col2
        /// and a unit column Col3, weighted 60/20/10. The Rows.Add(label, value, unit) calls
        /// throughout the class rely on this three-column shape, and MergeTables relies on the
        /// shared column names.
        /// </summary>
        private ResultsGroup.ResultsTable ResultsDataTableWrap()
        {
            var grid = new ResultsGroup.ResultsTable
            {
                Columns =
                {
                    { Resources.rs_Bezeichnung, typeof(string) }
                }
            };
            grid.AddNumericColumn("Col2", typeof(string));
            grid.Columns.Add("Col3", typeof(string));
            grid.FillWeights.Add(60);
            grid.FillWeights.Add(20);
            grid.FillWeights.Add(10);
            return grid;
        }

        /// <summary>
        /// isAnteil prefixes " - " to the label. GeneratePieCharts treats consecutive rows with
        /// that prefix as the slices of one chart, so the flag affects the charts as well as the
        /// indentation.
        /// </summary>
        private void AddRow(ResultsGroup.ResultsTable grid, string bezeichnung, SimulationResult eigenschaft, int precision = 0, bool isAnteil = false, bool showCommaInYIfNecessary = false)
        {
            string text = bezeichnung;
            if (isAnteil)
            {
                text = " - " + text;
            }
            grid.Rows.Add(text, eigenschaft.ValueInCurrentUnit(precision, showCommaInYIfNecessary), eigenschaft.Unit);
        }

        /// <summary>
        /// Rounds a plain double and formats it with the custom pattern "#." followed by precision
        /// zeros, in the current culture. With precision 2, 3.14159 becomes 3.14 and prints as
        /// 3.14; with precision 0 the pattern "#." prints 42.0 as 42, with no separator.
        /// </summary>
        private void AddRow(ResultsGroup.ResultsTable grid, string bezeichnung, double eigenschaft, string einheitSymbol, int precision = 0, bool isAnteil = false)
        {
            string text = bezeichnung;
            if (isAnteil)
            {
                text = " - " + text;
            }
            // A string of precision zeros that forms the decimal part of the pattern, e.g. "00"
            // for precision 2.
            string test = new string('0', precision);
            grid.Rows.Add(text, Math.Round(eigenschaft, precision).ToString("#." + test), einheitSymbol);
        }
        /// <summary>
        /// Same as the SimulationResult AddRow but shows the unit per year and passes false for the
        /// comma option.
        /// </summary>
        private void AddRow2(ResultsGroup.ResultsTable grid, string bezeichnung, SimulationResult eigenschaft, int precision = 0, bool isAnteil = false)
        {
            string text = bezeichnung;
            if (isAnteil)
            {
                text = " - " + text;
            }
            grid.Rows.Add(text, eigenschaft.ValueInCurrentUnit(precision, false), eigenschaft.UnitPerYear);
        }

        /// <summary>
        /// Differs from AddRow2 only in passing true for the comma option of ValueInCurrentUnit.
        /// </summary>
        private void AddRow3(ResultsGroup.ResultsTable grid, string bezeichnung, SimulationResult eigenschaft, int precision = 0, bool isAnteil = false)
        {
            string text = bezeichnung;
            if (isAnteil)
            {
                text = " - " + text;
            }
            grid.Rows.Add(text, eigenschaft.ValueInCurrentUnit(precision, true), eigenschaft.UnitPerYear);
        }

        /// <summary>
        /// Packs a data table, a title and axis labels into a ChartDTO and appends the legend
        /// entries in the order given.
        /// </summary>
        private ChartDTO ChartDTO(DataTable dt, string titel, string beschriftungOhneEinheitYAchse, string einheitYAchse, string beschriftungXAchse, IEnumerable<string> legende)
        {
            var chart = new ChartDTO
            {
                Data = dt,
                Titel = titel,
                BeschriftungOhneEinheitYAchse = beschriftungOhneEinheitYAchse,
                EinheitYAchse = einheitYAchse,
                BeschriftungXAchse = beschriftungXAchse
            };
            chart.Legende.AddRange(legende);
            return chart;
        }

        /// <summary>
        /// Adds the economy group as the third entry of ResultsTree, after the simulation and
        /// energy-balance groups.
        /// </summary>
        private void ResultsDataTableEconomy()
        {
            ResultsGroup economy = EconomyResultGroup();
            ResultsTree.Add(economy);
        }

        /// <summary>
        /// Chooses the off-grid or grid-connected economy table, then attaches the cash-flow charts
        /// and the economy sub tables. Each call builds new tables and points _gridEconomy at the
        /// new grid.
        /// </summary>
        public ResultsGroup EconomyResultGroup()
        {
            ResultsGroup.ResultsTable grid;

            if (_resultsConfig.isOffGrid)
            {
                grid = OffGridTableEconomy();
            }
            else
            {
                grid = NonOffGridTableEconomy();
            }
            // C# evaluates the arguments left to right, so the main grid is complete before
            // FillCashflowDiagram and EconomySubTables run.
            return new ResultsGroup(Resources.RS_Wirtschaftlich, grid, FillCashflowDiagram(), EconomySubTables(), null);

        }

        /// <summary>
        /// Off-grid economy layout: the period of analysis, the count of each component type, and
        /// the cost figures.
        /// </summary>
        private ResultsGroup.ResultsTable OffGridTableEconomy()
        {
            ResultsGroup.ResultsTable grid = ResultsDataTableWrap();
            // Set before the first AddRowBoldEconomie call below, since that helper writes into
            // _gridEconomy rather than into the local grid.
            _gridEconomy = grid;

            var economyOffgrid = new EconomyOffgridHelper(_projectModel);
            grid.AddHeaderRow(Resources.RS_Anlagendaten);
            AddRowBoldEconomie(Resources.RS_Betrachtungszeitraum, _economyWrapper.Betrachtungszeitraum);
            grid.AddEmptyRow();

            grid.AddHeaderRow(Resources.RS_Anzahl_Systemkomponeten);
            // Counts come from EconomyOffgridHelper for each product type; the backup-generator
            // count is added only when the system has one.
            grid.Rows.Add(Resources.RS_AnzahlPVModule, economyOffgrid.Count(TypeOfProduct.PvModule));
            grid.Rows.Add(Resources.RS_AnzahlWechselrichter, economyOffgrid.Count(TypeOfProduct.Solarwechselrichter));
            grid.Rows.Add(Resources.RS_AnzahlBatterieWR, economyOffgrid.Count(TypeOfProduct.Batteriewechselrichter));
            grid.Rows.Add(Resources.RS_AnzahlBatterien, economyOffgrid.Count(TypeOfProduct.Batterie));
            if (_resultsConfig.hasBackUpGenerator)
            {
                grid.Rows.Add(Resources.RS_AnzahlZusatzgeneratoren, economyOffgrid.Count(TypeOfProduct.Zusatzgenerator));
            }
            grid.AddEmptyRow();

            grid.AddHeaderRow(Resources.RS_Wirtschaftlichkeitsanalyse);
            if (_resultsConfig.hasBackUpGenerator)
            {
                AddRowBoldEconomie(Resources.RS_Brennstoffkosten, _economyWrapper.Brennstoffkosten);
            }
            // The investment row shows InvestitionskostenProJahr from the wrapper; fuel costs
            // precede it only with a backup generator.
            AddRowBoldEconomie(Resources.RS_SummeInvestitionkosten, _economyWrapper.InvestitionskostenProJahr);
            AddRowBoldEconomie(Resources.RS_SpezifischeKosten, _economyWrapper.SpezifischeKosten);

            return grid;
        }

        /// <summary>
        /// Grid-connected economy layout. The five Fill methods append their sections to the same
        /// grid in the order called: system data, key figures, payment overview, credits, then
        /// payments and savings.
        /// </summary>
        private ResultsGroup.ResultsTable NonOffGridTableEconomy()
        {
            ResultsGroup.ResultsTable grid = ResultsDataTableWrap();
            // Replaces the default weights so the unit column gets 11 instead of 10.
            grid.FillWeights.Clear();
            grid.FillWeights.Add(60);
            grid.FillWeights.Add(20);
            grid.FillWeights.Add(11);
            grid.TableName = Resources.RS_Anlagendaten;
            _gridEconomy = grid;

            FillAnlagendatenTable(grid);
            FillKennzahlenTable(grid);
            FillZahlungsuebersichtTable(grid);
            FillKreditinformationen(grid);
            FillVerguetungTable(grid);

            // A footer naming the chosen percentile appears only when the slider is not at 50 and
            // the system has no consumption. A value of 90 is inserted into
            // RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag as "90" in the current culture.
            // ConvertCashFlow applies the same rule.
            double sliderChosenP90 = _projectModel.EconomyModel.Data.P90Model.Data.P50P90PCustom;
            if (!sliderChosenP90.Equals(50) && !_projectModel.SystemTypeInfo.HasConsumption)
            {
                grid.AddFooterRow(string.Format(Resources.RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag, sliderChosenP90.ToString(CultureInfo.CurrentCulture)));
            }

            return grid;
        }

        /// <summary>
        /// Builds a combined account in a new EnergiekontoModel. Eighteen monthly series of every
        /// tariff's Energiekonto are added into it month by month. A new sum is built on each call,
        /// and CreateDiagramms, ShowResults, EconomySubTables and FillCashflowDiagram each call it.
        /// Every series of every account must have at least twelve entries.
        /// </summary>
        private EnergiekontoModel CreateEnergiekontoesForAllYears()
        {
            var energiekontoErgebnis = new EnergiekontoModel(_projectModel);
            foreach (EnergiekontoModel energiekontoModel in _projectModel.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos)
            {
                _projectModel.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos.IndexOf(energiekontoModel);
                // Each loop adds the first twelve entries index by index. With two tariffs whose
                // January Verbrauch is 300 and 200, the combined January entry grows by 500;
                // entries past the twelfth are not touched.
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.KummulierterSaldoInKWh.Value[j] += energiekontoModel.Data.KummulierterSaldoInKWh.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.Netzbezug.Value[j] += energiekontoModel.Data.Netzbezug.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.Verbrauch.Value[j] += energiekontoModel.Data.Verbrauch.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.VerloreneNetzeinspeisung.Value[j] += energiekontoModel.Data.VerloreneNetzeinspeisung.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.PVErzeugung.Value[j] += energiekontoModel.Data.PVErzeugung.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.PVErzeugungOhneDegradation.Value[j] += energiekontoModel.Data.PVErzeugungOhneDegradation.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.GutschriftAusVormonat.Value[j] += energiekontoModel.Data.GutschriftAusVormonat.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.Rechnung.Value[j] += energiekontoModel.Data.Rechnung.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.Verlust.Value[j] += energiekontoModel.Data.Verlust.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.GutschriftMonat.Value[j] += energiekontoModel.Data.GutschriftMonat.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.GutschriftKumuliert.Value[j] += energiekontoModel.Data.GutschriftKumuliert.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.PeriodenErsparnisse.Value[j] += energiekontoModel.Data.PeriodenErsparnisse.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.PeriodenErsparnisseKumuliert.Value[j] += energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.PeriodenSaldoInKWh.Value[j] += energiekontoModel.Data.PeriodenSaldoInKWh.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.PeriodenSaldoInKWhNachCap.Value[j] += energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.KostenOhneSolar.Value[j] += energiekontoModel.Data.KostenOhneSolar.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.KostenMitSolar.Value[j] += energiekontoModel.Data.KostenMitSolar.Value[j];
                }
                for (int j = 0; j < 12; j++)
                {
                    energiekontoErgebnis.Data.KostenErsparnis.Value[j] += energiekontoModel.Data.KostenErsparnis.Value[j];
                }
            }

            return energiekontoErgebnis;
        }

        /// <summary>
        /// Sub tables for the economy group: for systems that are not off-grid, the cash-flow table
        /// split into five-year blocks; for net metering, an Energiekonto table with the combined
        /// figures and, with several tariffs, one nested table per tariff.
        /// </summary>
        public List<ResultsGroup.ResultsTable> EconomySubTables()
        {
            var subTables = new List<ResultsGroup.ResultsTable>();

            // offgrid has no economy subtables
            if (!_resultsConfig.isOffGrid)
            {
                // Five year columns per block; see ConvertCashFlow for how the wide table is
                // stacked.
                subTables.Add(ConvertCashFlow(CreateCashFlowTable(), 5));
            }

            if (_resultsConfig.isNetMetering)
            {
                var energiekontoErgebnis = CreateEnergiekontoesForAllYears();

                // numMonth is the series length plus one, so a twelve-entry series gives 13, which
                // selects month names as column headers in CreateEmptyGridEconomy.
                ResultsGroup.ResultsTable strombezugspreisGrid = CreateEmptyGridEconomy(energiekontoErgebnis.Data.PVErzeugung.Value.Count() + 1, Resources.RS_Energiekonto);
                subTables.Add(strombezugspreisGrid);

                foreach (EnergiekontoModel model in _projectModel.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos)
                {
                    // The position in Energiekontos selects the matching caption in
                    // Strombezugspreise, so both lists must be in the same order.
                    int index = _projectModel.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos.IndexOf(model);

                    // Per-tariff tables are nested only when there are several tariffs; with one
                    // tariff the combined table already shows its figures.
                    if (_projectModel.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos.Count > 1)
                    {
                        ResultsGroup.ResultsTable tariftabelle = CreateEmptyGridEconomy(energiekontoErgebnis.Data.PVErzeugung.Value.Count() + 1, _economyWrapper.Strombezugspreise[index].Caption);
                        strombezugspreisGrid.Tables.Add(tariftabelle);
                        FillEnergiekontoTable(model, tariftabelle);
                    }
                }

                // The combined table is filled after its nested tables have been attached, using
                // the summed model from CreateEnergiekontoesForAllYears.
                FillEnergiekontoTable(energiekontoErgebnis, strombezugspreisGrid);
            }
            return subTables;
        }

        /// <summary>
        /// Creates a table with a label column, numMonth - 1 value columns and a sum column, plus a
        /// header row holding the same captions. With numMonth 13 the value columns take their
        /// names from Date.Months, which gives 14 columns. Any other count names them "Monat 1",
        /// "Monat 2" and so on.
        /// </summary>
        private ResultsGroup.ResultsTable CreateEmptyGridEconomy(int numMonth, string tablename)
        {
            var grid = new ResultsGroup.ResultsTable(tablename);
            grid.Columns.Add(Resources.rs_Bezeichnung, typeof(string));
            grid.FillWeights.Add(380);
            // Sized numMonth + 1: index 0 holds the label caption, indices 1 to numMonth - 1 the
            // month captions, and the last index the sum caption.
            object[] columns = new object[numMonth + 1];
            columns[0] = Resources.rs_Bezeichnung;
            for (int i = 1; i < numMonth; i++)
            {
                string head = (numMonth == 13) ? Date.Months[i - 1] : "Monat " + i.ToString();
                columns[i] = head;
                grid.AddNumericColumn(head, typeof(string));
                grid.FillWeights.Add(130);            // 13 * 130 = 1690
            }
            columns[numMonth] = Resources.RS_Summe;
            grid.AddNumericColumn(Resources.RS_Summe, typeof(string));
            grid.FillWeights.Add(150);
            grid.AddHeaderRow(columns);
            return grid;
        }

        /// <summary>
        /// Writes the energy block, the optional credit and bill block, and the cost block for one
        /// account. The number of decimals depends on the yearly consumption. An absolute sum of
        /// 8,000 keeps 2, 2,500,000 gives 1 and 12,000,000 gives 0. That choice is applied to every
        /// row, including the currency rows.
        /// </summary>
        private void FillEnergiekontoTable(EnergiekontoModel energiekonto, ResultsGroup.ResultsTable grid)
        {
            // Math.Abs is applied to the summed series, not to each month.
            double erzeugung = Math.Abs(energiekonto.Data.Verbrauch.Value.Sum());
            int decimals = 2;
            decimals = erzeugung >= Math.Pow(10, 6) ? 1 : decimals;
            decimals = erzeugung >= Math.Pow(10, 7) ? 0 : decimals;

            AddRowEnergiekonto(grid, Resources.RS_Verbrauch, energiekonto.Data.Verbrauch.Value, decimals);
            AddRowEnergiekonto(grid, Resources.rs_Energieerzeugung, energiekonto.Data.PVErzeugungOhneDegradation.Value, decimals);
            AddRowEnergiekonto(grid, $"{Resources.rs_Energieerzeugung} {Resources.RS_Inkl} {Resources.rs_Moduldegradation} ", energiekonto.Data.PVErzeugung.Value, decimals);
            // invert flips the sign of each cell and of the sum for the balance rows.
            AddRowEnergiekonto(grid, Resources.rs_Monatlicher_Saldo, energiekonto.Data.PeriodenSaldoInKWh.Value, decimals, true);

            // The tariff is cast to DemandTariffModel; the capping rows are left out when the
            // threshold type is ProzentDerErzeugtenEnergie.
            if (((DemandTariffModel)_projectModel.EconomyModel.Data.NetMeteringTariffModel).Threshold.Type != ThreshholdType.ProzentDerErzeugtenEnergie)
            {
                AddRowEnergiekonto(grid, Resources.rs_Kappung, energiekonto.Data.VerloreneNetzeinspeisung.Value, decimals);
                AddRowEnergiekonto(grid, Resources.rs_Monatssaldo_nach_Kappung, energiekonto.Data.PeriodenSaldoInKWhNachCap.Value, decimals, true);
            }
            grid.AddEmptyRow();

            // PeriodicDuration is a string compared with the name of
            // BilanzierungsPeriodenDauer.Jaehrlich; only that setting shows the credit and bill
            // rows.
            if (((DemandTariffModel)_projectModel.EconomyModel.Data.NetMeteringTariffModel).Data.PeriodicDuration == BilanzierungsPeriodenDauer.Jaehrlich.ToString())
            {
                if (((DemandTariffModel)_projectModel.EconomyModel.Data.NetMeteringTariffModel).Data.SaldoRollover)
                {
                    // verwendete Gutschrift
                    AddRowEnergiekonto(grid, Resources.RS_verwendete_Gutschrift, energiekonto.Data.GutschriftAusVormonat.Value, decimals);
                }

                // New credit and the credit account appear when credit rolls over or DemandTariff
                // is positive. The account row passes showSum false, so its sum column repeats the
                // last month instead of adding up the months.
                if (((DemandTariffModel)_projectModel.EconomyModel.Data.NetMeteringTariffModel).Data.SaldoRollover ||
                    ((DemandTariffModel)_projectModel.EconomyModel.Data.NetMeteringTariffModel).Data.DemandTariff > 0)
                {
                    AddRowEnergiekonto(grid, Resources.RS_neue_Gutschrift, energiekonto.Data.GutschriftMonat.Value, decimals);
                    AddRowEnergiekonto(grid, Resources.RS_Gutschriftenkonto, energiekonto.Data.GutschriftKumuliert.Value, decimals, false, false);
                    grid.AddEmptyRow();
                }

                AddRowEnergiekonto(grid, Resources.RS_Rechnung, energiekonto.Data.Rechnung.Value, decimals);
                // The Verlust row appears only when the minimum price is above zero.
                if (((DemandTariffModel)_projectModel.EconomyModel.Data.NetMeteringTariffModel).Data.MinimumPrice > 0)
                {
                    AddRowEnergiekonto(grid, Resources.RS_Verlust, energiekonto.Data.Verlust.Value, decimals);
                }
                grid.AddEmptyRow();
            }

            AddRowEnergiekonto(grid, Resources.rs_Monatliche_Ersparnisse, energiekonto.Data.PeriodenErsparnisse.Value, decimals);
            // Each footer names the unit of the block above it: kWh here, and the current
            // culture's currency symbol after the cost rows.
            grid.AddFooterRow(string.Format(Resources.RS_Werte_in_X, Resources.RS_kWh));
            grid.AddEmptyRow();

            //Stromkosten
            grid.AddEmptyRow();
            AddRowEnergiekonto(grid, Resources.RS_Kosten_ohne_Solaranlage, energiekonto.Data.KostenOhneSolar.Value, decimals);
            AddRowEnergiekonto(grid, Resources.RS_Kosten_mit_Solaranlage, energiekonto.Data.KostenMitSolar.Value, decimals);
            AddRowEnergiekonto(grid, Resources.RS_Kostenersparnisse, energiekonto.Data.KostenErsparnis.Value, decimals);
            grid.AddFooterRow(string.Format(Resources.RS_Werte_in_X, NumberFormatInfo.CurrentInfo.CurrencySymbol));
            grid.AddEmptyRow();

            grid.AddEmptyRow();
            // Any \n in the resource text is replaced by Environment.NewLine before it becomes a
            // footer.
            grid.AddFooterRow(Resources.RS_HinweisDegradationUndPreissteigerungsraten.Replace("\n", Environment.NewLine));
        }

        /// <summary>
        /// Copies a cash-flow position into a new row: its description into column 0 and its
        /// values, in order, into columns 1 to Count. The table must have at least Count + 1
        /// columns.
        /// </summary>
        private static void KopiereZeileVonPosition(ResultsGroup.ResultsTable grid, Position position)
        {
            DataRow row = grid.Rows.Add();

            row[0] = position.BeschreibenderText;

            for (int i = 1; i <= position.Count; i++)
            {
                row[i] = position[i - 1];
            }
        }

        /// <summary>
        /// Writes one account row: each month formatted with N&lt;precision&gt;, which adds group
        /// separators in the current culture, and a total in the column after the last month. The
        /// row needs eigenschaft.Length + 2 columns, which CreateEmptyGridEconomy provides for
        /// twelve months.
        /// </summary>
        private static void AddRowEnergiekonto(ResultsGroup.ResultsTable grid, string bezeichnung, double[] eigenschaft, int precision, bool invert = false, bool showSum = true)
        {
            // For precision 2 the pattern becomes {0:N2}, so 1234.567 prints as 1,234.57 under
            // en-US.
            string format = string.Format("N{0}", precision);
            format = "{0:" + format + "}";
            DataRow row = grid.Rows.Add();
            row[0] = bezeichnung;
            double sum = 0;
            int factor = invert ? -1 : 1;
            for (int j = 0; j < eigenschaft.Length; j++)
            {
                double value = factor * eigenschaft[j].Round(precision);
                row[j + 1] = string.Format(format, value);
                // The total adds the unrounded values and is rounded once at the end, so it can
                // differ from the sum of the displayed cells. Three months of 0.004 at precision 2
                // each show 0.00, while the total 0.012 shows as 0.01.
                sum += factor * eigenschaft[j];
            }
            // The total uses plain {0} formatting and so has no group separators; with showSum
            // false the cell repeats the last month's formatted value.
            row[eigenschaft.Length + 1] = showSum ? string.Format("{0}", sum.Round(precision)) : row[eigenschaft.Length];
        }

        /// <summary>
        /// Adds the RS_Kredite header only when at least one credit exists. Each credit then gets
        /// eight rows, the first one bold with its name, followed by an empty row.
        /// </summary>
        private void FillKreditinformationen(ResultsGroup.ResultsTable grid)
        {
            if (_economyWrapper.Kredite.Count > 0)
            {
                grid.AddHeaderRow(Resources.RS_Kredite);
            }
            foreach (var es in _economyWrapper.Kredite)
            {
                AddRowBoldEconomie(Resources.rs_Bezeichnung, es.Kreditname, true);
                AddRowBoldEconomie(Resources.rs_Fremdkapital, es.Fremdkapital);
                AddRowBoldEconomie(Resources.rs_Auszahlungsrate, es.Auszahlungsrate);
                AddRowBoldEconomie(Resources.rs_Kreditart, es.Kreditart);
                AddRowBoldEconomie(Resources.rs_Laufzeit, es.KreditLaufzeit);
                AddRowBoldEconomie(Resources.rs_tilgungsfreie_Anlaufjahre, es.Anlaufjahre);
                AddRowBoldEconomie(Resources.rs_Zins, es.Kreditzins);
                AddRowBoldEconomie(Resources.rs_Tilgungsfrist, es.Tilgungsfrist);
                grid.AddEmptyRow();
            }
        }

        /// <summary>
        /// Writes first-year payments and savings, then one block per production tariff, the demand
        /// tariff block, the heat-pump price and direct-marketing rows. Each block is introduced by
        /// an empty row.
        /// </summary>
        private void FillVerguetungTable(ResultsGroup.ResultsTable grid)
        {
            grid.AddHeaderRow(Resources.RS_VerguetungUndErsparnisse);
            AddRowBoldEconomie(Resources.RS_GesamtverguetungImErstenJahr, _economyWrapper.EinspeiseverguetungImErstenJahr);

            // Savings appear only for systems with consumption. With a thermal system they are
            // split into the grid part and a heat or heat-pump part, depending on the heat sources
            // of the thermal model.
            if (_resultsConfig.hasConsumption)
            {
                AddRowBoldEconomie(Resources.RS_ErsparnisseEmErstenJahr, _economyWrapper.EinsparungAnEnergiekosten);
                if (_resultsConfig.hasThermalSystem)
                {
                    // unterscheidung ob aktuell waermeenergie oder Waermepumpe betrachtet wird
                    if (_projectModel.ThermalModel.HasHeizstab)
                    {
                        AddRowBoldEconomie(" - " + Resources.RS_ErsparnisseEmErstenJahr + " " + Resources.RS_Netzbezug, _economyWrapper.EinsparungAnStromkosten);
                        AddRowBoldEconomie(" - " + Resources.RS_ErsparnisseEmErstenJahr + " " + Resources.RS_ThermischesSystem, _economyWrapper.EinsparungAnWaermekosten);
                    }
                    if (_projectModel.ThermalModel.HasWaermepumpe &&
                        _projectModel.EconomyModel.Data.WaermepumpenTarifVorhanden)
                    {
                        AddRowBoldEconomie(
                            " - " + Resources.RS_ErsparnisseEmErstenJahr +
                            " " + Resources.RS_Netzbezug, _economyWrapper.EinsparungAnStromkosten);
                        AddRowBoldEconomie(" - " + Resources.RS_ErsparnisseEmErstenJahr + " " + Resources.RS_Wärmepumpe, _economyWrapper.EinsparungAnWaermepumpenstromkosten);
                    }
                }
            }
            // Sorts the project's tariffs by InUseFrom and stores the sorted list back into the
            // project model, so the new order persists after this call. The loop index i then
            // selects entries of SpezifischeEinspeiseverguetung,
            // SpezifischeEigenverbrauchsverguetung and SpezifischeErzeugungssverguetung by
            // position in the sorted list.
            _projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = _projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.OrderBy(m => m.InUseFrom).ToList();
            for (int i = 0; i < _projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.Count; i++)
            {
                ProductionTariffModel tarif = _projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[i];
                // Tariffs without results, or whose feed-in, consumption and generation totals are
                // all zero, get no block.
                if (tarif.Data.Results != null)
                {
                    if (tarif.Data.Results.FeedIn.Total != 0 || tarif.Data.Results.Consumption.Total != 0
                        || tarif.Data.Results.Generation.Total != 0)
                    {
                        grid.AddEmptyRow();
                        grid.Rows.Add(tarif.FullName);
                        // The validity range spans two cells: the start date followed by " - " in
                        // the value column, and the end date in the unit column.
                        grid.AddRow(" - " + Resources.RS_Gueltigkeit, tarif.Data.InUseFrom.ToShortDateString() + " - ", tarif.InUseUntil.ToShortDateString());
                        // Each payment type appears only when its tariff has range values and a
                        // nonzero first-year payout; specific rates show four decimals, yearly
                        // amounts two.
                        if (tarif.Data.FeedInTariff.RangeValues.Count > 0 && tarif.Data.Results.FeedIn.FirstYearWithPayout != 0)
                        {
                            // Spezifische Einpeiseverguetung
                            string value = $"{tarif.Data.Results.FeedIn.FirstYearWithPayout.Round(2)}";
                            string value2 = $"{_economyModel.Data.SpezifischeEinspeiseverguetung[i].Round(4)}";
                            grid.AddRow(" - " + Resources.RS_SpezifischeEinspeiseverguetung, value2, _economyWrapper.SpezifischeEinspeiseverguetung.Unit);
                            grid.AddRow(" - " + Resources.RS_Einspeiseverguetung, value, _economyWrapper.JaehrlicheEinspeiseverguetung.Unit);
                            if (_economyModel.Data.PreisaenderungsFaktorEinspeiseverguetung != 0)
                            {
                                AddRowBoldEconomie(" - " + Resources.RS_PreisaenderungsfaktorEinspeisevergütung, _economyWrapper.PreisaenderungsFaktorEinspeiseverguetung);
                            }
                        }

                        if (tarif.Data.ConsumptionTariff.RangeValues.Count > 0 && tarif.Data.Results.Consumption.FirstYearWithPayout != 0)
                        {
                            //spezifische Eigenverbrauchsverguetung / Abgabe
                            bool isNegative = tarif.Data.Results.Consumption.FirstYearWithPayout < 0;
                            string type = isNegative ? Resources.RS_SpezifischeEigenverbrauchsabgabe : Resources.RS_SpezifischeEigenverbrauchsverguetung;
                            string type2 = isNegative ? Resources.RS_Eigenverbrauchsabgabe : Resources.RS_Eigenverbrauchsverguetung;
                            string type3 = isNegative ? Resources.RS_PreisaenderungsfaktorEigenverbrauchsabgabe : Resources.RS_PreisaenderungsfaktorEigenverbrauchsverguetung;

                            // A negative first-year consumption payout switches all three labels
                            // to the Abgabe variants and is shown without its sign: -120.456
                            // rounds to -120.46 and is multiplied by -1 to give 120.46.
                            double value1Multlp = (isNegative ? -1 : 1) * tarif.Data.Results.Consumption.FirstYearWithPayout.Round(2);
                            string value1 = $"{value1Multlp}";
                            string value2 = $"{_economyModel.Data.SpezifischeEigenverbrauchsverguetung[i].Round(4)}";
                            grid.AddRow(" - " + type, value2, _economyWrapper.SpezifischeEigenverbrauchsverguetung.Unit);
                            grid.AddRow(" - " + type2, value1, _economyWrapper.JaehrlicheEigenverbrauchsverguetung.Unit);
                            if (_economyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung != 0)
                            {
                                AddRowBoldEconomie(" - " + type3, _economyWrapper.PreisaenderungsFaktorEigenverbrauchsverguetung);
                            }
                        }
                        if (tarif.Data.GenerationTariff.RangeValues.Count > 0 && tarif.Data.Results.Generation.FirstYearWithPayout != 0)
                        {
                            string value1 = $"{tarif.Data.Results.Generation.FirstYearWithPayout.Round(2)}";
                            string value2 = $"{_economyModel.Data.SpezifischeErzeugungssverguetung[i].Round(4)}";
                            grid.AddRow(" - " + Resources.RS_SpezifischeGrundverguetung, value2, _economyWrapper.SpezifischeErzeugungssverguetung.Unit);
                            grid.AddRow(" - " + Resources.RS_Grundverguetung, value1, _economyWrapper.JaehrlicheErzeugungsverguetung.Unit);
                            if (_economyModel.Data.PreisaenderungsFaktorGrundverguetung != 0)
                            {
                                AddRowBoldEconomie(" - " + Resources.RS_PreisaenderungsfaktorGrundverguetung, _economyWrapper.PreisaenderungsFaktorGrundverguetung);
                            }
                        }
                    }
                }
            }
            // Net metering uses the net-metering tariff instead of the demand tariff for the
            // heading and the base-price test.
            if (_resultsConfig.hasConsumption)
            {
                DemandTariffModel tarif = _projectModel.EconomyModel.Data.DemandTariffModel;
                if (_resultsConfig.isNetMetering)
                {
                    tarif = _projectModel.EconomyModel.Data.NetMeteringTariffModel;
                }

                grid.AddEmptyRow();
                grid.Rows.Add(tarif.FullName);
                // With a single price the caption is left out. With several, each price row
                // carries its caption and, under Ueberschusseinspeisung, is followed by that
                // tariff's saving from ErsparnisseProTarif at the same index.
                if (_economyWrapper.Strombezugspreise.Count == 1)
                {
                    grid.AddRow(" - " + Resources.RS_Arbeitspreis, _economyWrapper.Strombezugspreise[0].Wert, _economyWrapper.Strombezugspreise[0].Unit);
                }
                else
                {
                    for (int i = 0; i < _economyWrapper.Strombezugspreise.Count; i++)
                    {
                        grid.AddRow(" - " + Resources.RS_Arbeitspreis + " - " + _economyWrapper.Strombezugspreise[i].Caption, _economyWrapper.Strombezugspreise[i].Wert, _economyWrapper.Strombezugspreise[i].Unit);
                        if (_resultsConfig.isUeberschussEinspeisung)
                        {
                            grid.AddRow(" - " + Resources.rs_Ersparnis + "- " + _economyWrapper.ErsparnisseProTarif[i].Caption, _economyWrapper.ErsparnisseProTarif[i].Wert, _economyWrapper.ErsparnisseProTarif[i].Unit);
                        }
                    }
                }
                // The base price row appears only when the tariff's BaseTariff is positive.
                if (tarif.Data.BaseTariff > 0)
                {
                    grid.AddRow(" - " + Resources.RS_Grundpreis, _economyWrapper.Stromgrundpreis.Wert, _economyWrapper.Stromgrundpreis.Unit);
                }

                if (_resultsConfig.isNetMetering)
                {
                    grid.AddRow(" - " + Resources.RS_VerguetungFuerUeberschuss, _economyWrapper.StromUeberschussVerguetung.Wert, _economyWrapper.StromUeberschussVerguetung.Unit);
                }
                if (_economyModel.Data.StrompreisaenderungsFaktor != 0)
                {
                    AddRowBoldEconomie(" - " + Resources.RS_PreisaenderungsfaktorArbeitspreis, _economyWrapper.StrompreisaenderungsFaktor);
                }
            }

            // The heat-pump electricity price gets a unit built from the current culture's
            // currency symbol and "/kWh".
            if (_resultsConfig.hasThermalSystem &&
                _projectModel.ThermalModel.HasWaermepumpe && _projectModel.EconomyModel.Data.WaermepumpenTarifVorhanden)
            {
                grid.AddEmptyRow();
                grid.AddRow(Resources.RS_ArbeitspreisFuerWaermepumpenStrom ?? "", _economyModel.Data.ArbeitspreisWaermepumpenStrom,
                    CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "/kWh");
            }

            // The direct-marketing rows appear only when the first year's payment from it is
            // positive.
            if (_economyModel.Data.JaehrlicheVerguetungAusDirektvermarktung[0] > 0)
            {
                grid.AddEmptyRow();
                grid.Rows.Add(Resources.RS_JaehrlicheVerguetungAusDirektvermarktung);
                AddRowBoldEconomie(" - " + Resources.RS_PreisfuerDirektvermarktetenStrom, _economyWrapper.SolarElectricityMarketPrice);
                AddRowBoldEconomie(" - " + Resources.RS_JaehrlicheVerguetungAusDirektvermarktung, _economyWrapper.JaehrlicheVerguetungAusDirektvermarktung);
            }
            grid.AddEmptyRow();
        }

        /// <summary>
        /// Rows added through AddRow2 and AddRowBoldEconomie go into _gridEconomy, the others into
        /// grid. NonOffGridTableEconomy passes the same object as both, so all rows land in one
        /// table.
        /// </summary>
        private void FillAnlagendatenTable(ResultsGroup.ResultsTable grid)
        {
            grid.AddHeaderRow(Resources.RS_Anlagendaten);
            // Net metering shows PV energy. Other systems show the degraded first-year grid
            // feed-in, with the P90 info string appended to the label.
            if (_resultsConfig.isNetMetering)
            {
                AddRow2(_gridEconomy, Resources.RS_PVGeneratorEnergie, SimResultsModel.PVGeneratorenergieACOhneStandby);
            }
            else
            {
                string p90Info = _projectModel.EconomyModel.Data.P90Model.GetP90InfoString(_projectModel.SystemTypeInfo.HasConsumption);
                AddRow2(_gridEconomy, Resources.RS_DegradierteNetzeinspeisungImErstenJahr + p90Info, SimResultsModel.Data.ResultsConsumption.GridFeedInWithDegradation);
            }

            // The generator power is rounded to one decimal and formatted in the current culture.
            grid.AddRow(Resources.RS_PVGeneratorleistung, _resultsConfig.Generatorleistung.Round(1).ToString(CultureInfo.CurrentCulture), Resources.RS_kWp);
            grid.Rows.Add(Resources.RS_InbetriebnahmederAnlage, _economyWrapper.InbetriebnahmeDerAnlage.Wert);
            AddRowBoldEconomie(Resources.RS_Betrachtungszeitraum, _economyWrapper.Betrachtungszeitraum);
            AddRowBoldEconomie(Resources.RS_Kapitalzins, _economyWrapper.Kapitalzins);
            grid.AddEmptyRow();
        }

        /// <summary>
        /// Each topic adds a sum row, bold when details follow, and then its detail rows. Yearly
        /// costs appear either as one sum or as three detailed topics, depending on
        /// isJaehrlicheKostendetailiert.
        /// </summary>
        private void FillZahlungsuebersichtTable(ResultsGroup.ResultsTable grid)
        {
            grid.AddHeaderRow(Resources.RS_Zahlungsuebersicht);
            AddRowBoldEconomie(Resources.rs_spezifische_Investitionskosten, _economyWrapper.InvestitionskostenProKWp);
            AddTopicInWirtschaftlichkeit(grid, _economyWrapper.InvestitionskostenDetail, Resources.RS_Investitionskosten, _economyWrapper.InvestitionskostenProJahr);
            AddTopicInWirtschaftlichkeit(grid, _economyWrapper.EinmalzahlungenDetail, Resources.RS_Einmalzahlungen, _economyWrapper.Einmalzahlungen);
            AddTopicInWirtschaftlichkeit(grid, _economyWrapper.FoerderungenDetail, Resources.RS_Foerderungen, _economyWrapper.Foerderungen);

            if (!_economyWrapper.isJaehrlicheKostendetailiert)
            {
                AddRowBoldEconomie(Resources.RS_JaehrlicheKosten, _economyWrapper.SummeJaehrlicheKosten);
            }
            else
            {
                AddTopicInWirtschaftlichkeit(grid, _economyWrapper.BetriebskostenDetail, Resources.RS_Betriebskosten, _economyWrapper.SummeBetriebskosten);
                AddTopicInWirtschaftlichkeit(grid, _economyWrapper.VerbrauchskostenDetail, Resources.rs_verbrauchsgebundene_Kosten, _economyWrapper.SummeVerbrauchskosten);
                AddTopicInWirtschaftlichkeit(grid, _economyWrapper.SonstigejaehrlicheKostenDetail, Resources.rs_sonstige_jährliche_Kosten, _economyWrapper.SummeSonstigejaehrlicheKosten);
            }

            AddTopicInWirtschaftlichkeit(grid, _economyWrapper.SonstigeErloeseEinsparungenDetail, Resources.RS_SonstigeErlöseEinsparungen, _economyWrapper.SummeSonstigeErloeseEinsparungen);
            grid.AddEmptyRow();
        }

        /// <summary>
        /// Key figures in a fixed order: the return row (only when the debt share is below 1),
        /// cumulative cash flow, amortisation, electricity cost, and driving costs when an electric
        /// car is present.
        /// </summary>
        private void FillKennzahlenTable(ResultsGroup.ResultsTable grid)
        {
            grid.AddHeaderRow(Resources.RS_WirtschaftlicheKenngroessen);

            string verzinsung = _economyWrapper.HatFremdkapital ? Resources.RS_Eigenkapitalrendite : Resources.RS_Gesamtkapitalrendite;
            if (_projectModel.EconomyModel.GetFremdkapitalAnteil(_resultsConfig.Generatorleistung) < 1)
                AddRowBoldEconomie(verzinsung, _economyWrapper.Eigenkapitalrendite);

            AddRowBoldEconomie(Resources.RS_KumulierterCashflow, _economyWrapper.KumulierterCashFlow);

            // When the credit term is longer than the amortisation period, the amortisation value
            // is labelled RS_MindestlaufzeitDerAnlage instead of RS_Amortisationsdauer.
            string amortisationTitle = _economyWrapper.isKreditlaufzeitLaengerAlsAmortisationsdauer ? Resources.RS_MindestlaufzeitDerAnlage : Resources.RS_Amortisationsdauer;

            AddRowBoldEconomie(amortisationTitle, _economyWrapper.Amortisationsdauer);

            AddRowBoldEconomie(Resources.RS_Sromgestehungskosten, _economyWrapper.Stromgestehungskosten);

            if (_resultsConfig.hasElectricCar)
            {
                AddRowBoldEconomie(Resources.rs_Fahrkosten_ohne_PV, _economyWrapper.FahrkostenohnePV);
                AddRowBoldEconomie(Resources.rs_Fahrkosten_mit_PV, _economyWrapper.FahrkostenMitPV);
            }

            grid.AddEmptyRow();
        }

        /// <summary>
        /// Adds a label/value/unit row built from a VisibleText to _gridEconomy, using AddBoldRow
        /// when isBold is true. It has no grid parameter, so _gridEconomy must point at the target
        /// table.
        /// </summary>
        private void AddRowBoldEconomie(string bezeichnung, VisibleText _text, bool isBold = false)
        {
            if (isBold)
            {
                _gridEconomy.AddBoldRow(bezeichnung, _text.Wert, _text.Unit);
            }
            else
            {
                _gridEconomy.Rows.Add(bezeichnung, _text.Wert, _text.Unit);
            }
        }

        /// <summary>
        /// Reshapes a wide table, with a label column plus one column per year, into stacked blocks
        /// of numMonth year columns each. Every block repeats all source rows, and the first row of
        /// each block is a header row. Consecutive blocks are separated by one plain row.
        /// </summary>
        private ResultsGroup.ResultsTable ConvertCashFlow(ResultsGroup.ResultsTable grid, int numMonth)
        {
            var result = new ResultsGroup.ResultsTable(grid.TableName);
            result.Columns.Add();
            result.FillWeights.Add(20);
            for (int i = 1; i < numMonth + 1; i++)
            {
                result.AddNumericColumn("", typeof(string));
                result.FillWeights.Add(10);
            }

            // Number of blocks. With 20 years the source has 21 columns, so ceil(20 / 5) gives 4
            // blocks, while 22 years give 5, the last holding two years. An empty source with no
            // columns gives ceil(-0.2), which is 0.
            int colsPerCopy = (int)Math.Ceiling((grid.Columns.Count - 1.0) / numMonth);

            // Each block takes grid.Rows.Count rows, plus one separator between blocks. With 10
            // source rows and 4 blocks that is 4 × 10 + 3 = 43 rows; with no blocks the count is
            // -1 and no rows are created.
            int count = colsPerCopy * grid.Rows.Count + (colsPerCopy - 1);

            for (int i = 0; i < count; i++)
            {
                // Rows at multiples of grid.Rows.Count + 1 start a block and become header rows.
                // With 10 source rows those are indices 0, 11, 22 and 33, and the index just
                // before each of them is a separator row.
                if (i % (grid.Rows.Count + 1) == 0)
                {
                    result.AddHeaderRow();
                }
                else
                {
                    result.Rows.Add();
                }
            }

            for (int j = 0; j < grid.Rows.Count; j++)
            {
                string text = grid.Rows[j][0].ToString();
                for (int n = 0; n < colsPerCopy; n++)
                {
                    // Block n starts at n × (grid.Rows.Count + 1), so source row j lands at j plus
                    // that offset in every block. The label is copied into each block, and rows
                    // labelled RS_JaehrlicherCashFlow are marked bold once per block.
                    int mod = j + n * (1 + grid.Rows.Count);
                    result.Rows[mod][0] = text;
                    if (text == Resources.RS_JaehrlicherCashFlow && !result.BoldList.Contains(mod))
                        result.BoldList.Add(mod);
                }
            }

            for (int i = 1; i < grid.Columns.Count; i++)
            {
                for (int j = 0; j < grid.Rows.Count; j++)
                {
                    // Source column i (year i) goes to block (i - 1) / numMonth, column 1 + (i -
                    // 1) % numMonth. With numMonth 5, year 7 lands in block 1, column 2, and each
                    // block's header row receives the year captions from source row 0.
                    int col = (1 + ((i - 1) % numMonth));
                    int row = ((i - 1) / numMonth);

                    int mod = j + row * (1 + grid.Rows.Count);
                    result.Rows[mod][col] = grid.Rows[j][i];
                }
            }

            // After the blocks come an empty row, the optional percentile footer (same rule as in
            // NonOffGridTableEconomy) and the degradation note.
            result.Rows.Add();
            double sliderChosenP90 = _projectModel.EconomyModel.Data.P90Model.Data.P50P90PCustom;
            if (!sliderChosenP90.Equals(50) && !_projectModel.SystemTypeInfo.HasConsumption)
            {
                result.AddFooterRow(string.Format(Resources.RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag, sliderChosenP90.ToString(CultureInfo.CurrentCulture)));
                result.Rows.Add();
            }
            result.AddFooterRow(Resources.RS_HinweisDegradationUndPreissteigerungsraten.Replace("\n", Environment.NewLine));
            return result;
        }

        /// <summary>
        /// The title row is bold only when detail rows follow, and the trailing empty row is added
        /// only then, so a topic without details takes a single plain row.
        /// </summary>
        private void AddTopicInWirtschaftlichkeit(ResultsGroup.ResultsTable grid, List<VisibleText> list, string title, VisibleText sum)
        {
            AddRowBoldEconomie(title, sum, list.Count > 0);
            foreach (VisibleText t in list)
            {
                AddRowBoldEconomie(" - " + t.Caption, t);
            }
            if (list.Count > 0)
            {
                grid.AddEmptyRow();
            }
        }

        /// <summary>
        /// Off-grid systems get no economy charts. The list otherwise holds, in order: the
        /// net-metering cost comparison when it applies, and the cumulative cash flow as stacked
        /// columns. With consumption and yearly cost data, the cost development chart is added too.
        /// </summary>
        private List<ChartDTO> FillCashflowDiagram()
        {
            var charts = new List<ChartDTO>();

            if (_resultsConfig.isOffGrid)
            {
                return charts;
            }

            if (_resultsConfig.isNetMetering)
            {
                var energiekontoErgebnis = CreateEnergiekontoesForAllYears();
                charts.Add(CreateStromkostenErsparnisDiagramm(energiekontoErgebnis.Data.KostenOhneSolar.Value.ToList(), energiekontoErgebnis.Data.KostenMitSolar.Value.ToList()));
            }

            string p90Info = _projectModel.EconomyModel.Data.P90Model.GetP90InfoString(_projectModel.SystemTypeInfo.HasConsumption);

            var chart = new ChartDTO
            {
                Data = CashFlowDiagramm(),
                Titel = Resources.RS_KumulierterCashflow + p90Info,
                BeschriftungOhneEinheitYAchse = Resources.RS_Barwerte,
                EinheitYAchse = NumberFormatInfo.CurrentInfo.CurrencySymbol,
                BeschriftungXAchse = Resources.RS_Jahre,
                IsPartOfReport = true,
                Id = ChartId.KumulierterCashflow,
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn
            };
            charts.Add(chart);

            // The cost after solar is derived for each year as the cost before minus that year's
            // saving; 1200 before and 450 saved gives 750. JaehrlicheStromKostenVorher must have
            // at least as many entries as JaehrlicheEinsparungen.
            if (_resultsConfig.hasConsumption && _projectModel.EconomyModel.Data.JaehrlicheStromKostenVorher.Count > 0)
            {
                var sonstigeErlöse = new List<double>();
                int index = 0;
                foreach (double saving in _projectModel.EconomyModel.Data.JaehrlicheEinsparungen)
                {
                    sonstigeErlöse.Add(_projectModel.EconomyModel.Data.JaehrlicheStromKostenVorher[index] - saving);
                    index++;
                }
                AddStromkostenentwicklungToChart(charts, _projectModel.EconomyModel.Data.JaehrlicheStromKostenVorher, sonstigeErlöse, _resultsConfig.hasThermalSystem);
            }

            return charts;
        }

        /// <summary>
        /// Builds a two-row table, costs before solar first and then after, with one column per
        /// year named "1", "2" and so on. The column count comes from the first list, so the second
        /// must be at least as long.
        /// </summary>
        private void AddStromkostenentwicklungToChart(List<ChartDTO> charts, List<double> stromkostenPV, List<double> stromkostenPVAnlage, bool showNameThermal)
        {
            var dt = new DataTable();
            int rows = stromkostenPV.Count;
            object[] arrayDataWith = new object[rows];
            object[] arrayDataWithout = new object[rows];

            for (int i = 0; i < rows; i++)
            {
                dt.Columns.Add((i + 1).ToString(), typeof(double));
                arrayDataWith[i] = stromkostenPV[i];
                arrayDataWithout[i] = stromkostenPVAnlage[i];
            }
            dt.LoadDataRow(arrayDataWith, false);
            dt.LoadDataRow(arrayDataWithout, false);
            // The default title includes the price-change factor text, and a heating rod replaces
            // it with RS_EnergiekostenEntwicklung. A heat pump with its own tariff replaces it
            // with a title that also shows the heat-pump price factor times 100. That check runs
            // last, so it wins when both are present, while the Y-axis label still follows the
            // heating-rod test.
            string title = string.Format(Resources.RS_Stromkostenentwicklung,
                _economyWrapper.StrompreisaenderungsFaktor.Wert);

            if (showNameThermal && _projectModel.ThermalModel.HasHeizstab)
            {
                title = Resources.RS_EnergiekostenEntwicklung ?? "";
            }

            if (showNameThermal && _projectModel.ThermalModel.HasWaermepumpe &&
                _projectModel.EconomyModel.Data.WaermepumpenTarifVorhanden)
            {

                title = string.Format(Resources.RS_StromkostenentwicklungMitWaermepumpe, _economyWrapper.StrompreisaenderungsFaktor.Wert, _projectModel.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom * 100);
            }
            var chart = new ChartDTO
            {
                Data = dt,
                Titel = title,
                BeschriftungOhneEinheitYAchse = showNameThermal && _projectModel.ThermalModel.HasHeizstab ? Resources.RS_JaehrlicheEnergiekosten : Resources.RS_JaehrlicheStromkosten,
                EinheitYAchse = NumberFormatInfo.CurrentInfo.CurrencySymbol,
                BeschriftungXAchse = Resources.RS_Jahre,
                IsPartOfReport = true,
                Id = ChartId.StromkostenEntwicklung
            };
            chart.Legende.AddRange(new List<string> { Resources.RS_BeforeSolarSystem, Resources.RS_AfterSolarSystem });
            charts.Add(chart);
        }

        /// <summary>
        /// Same table shape as the cost development chart, but the X axis shows months. Rows follow
        /// the argument order, and the legend lists costs without solar first, so callers pass
        /// KostenOhneSolar as the first list.
        /// </summary>
        private ChartDTO CreateStromkostenErsparnisDiagramm(List<double> stromkostenNachSolar, List<double> stromkostenVorherVorherSolar)
        {
            var dt = new DataTable();
            int rows = stromkostenNachSolar.Count;
            var arrayDataWith = new object[rows];
            var arrayDataWithout = new object[rows];

            for (int i = 0; i < rows; i++)
            {
                dt.Columns.Add((i + 1).ToString(), typeof(double));
                arrayDataWith[i] = stromkostenNachSolar[i];
                arrayDataWithout[i] = stromkostenVorherVorherSolar[i];
            }
            dt.LoadDataRow(arrayDataWith, false);
            dt.LoadDataRow(arrayDataWithout, false);
            string title = Resources.RS_Stromkostenersparnis;
            var chart = new ChartDTO
            {
                Data = dt,
                Titel = title,
                BeschriftungOhneEinheitYAchse = title,
                EinheitYAchse = NumberFormatInfo.CurrentInfo.CurrencySymbol,
                BeschriftungXAchse = Resources.RS_Monat,
                IsPartOfReport = true,
                Id = ChartId.StromKostenVorherNachher
            };
            chart.Legende.AddRange(new List<string> { Resources.RS_Kosten_ohne_Solaranlage, Resources.RS_Kosten_mit_Solaranlage });
            return chart;
        }

        /// <summary>
        /// One row with one column per entry of CashFlowZahlungsfolge, named "1" upward; an empty
        /// sequence gives a table with one row and no columns.
        /// </summary>
        private DataTable CashFlowDiagramm()
        {
            var dt = new DataTable();
            var arrayData = new object[_economyWrapper.CashFlowZahlungsfolge.Count];
            int i = 0;
            foreach (double item in _economyWrapper.CashFlowZahlungsfolge)
            {
                dt.Columns.Add((i + 1).ToString(), typeof(double));
                arrayData[i] = item;
                i++;
            }
            dt.Rows.Add(arrayData);
            return dt;
        }

        /// <summary>
        /// Layout: a year header row, one row per position, and the total annual cash flow. The
        /// cumulative cash flow follows as a second header row, and the cumulative flow including
        /// credit is added when the economy model has debt capital. Year columns are counted from
        /// the first position, so every position is expected to have that length.
        /// </summary>
        private ResultsGroup.ResultsTable CreateCashFlowTable()
        {
            var grid = new ResultsGroup.ResultsTable(Resources.RS_Cashflow);


            CashFlowObject cashFlow = _economyWrapper.CashFlowTable;
            List<Position> positionen = cashFlow.Positionsliste;

            Position zeileKumuliert = cashFlow.CumulativeCashFlow;

            // Without positions the table has no columns, and ConvertCashFlow then produces no
            // blocks.
            if (positionen.Count == 0)
            {
                return grid;
            }

            // Reports the sign of a cell by parsing it as a currency amount in the current
            // culture; text that does not parse counts as 0. For example, "-1.234,50 €" under
            // de-DE gives -1.
            grid.GetPositiveNegative = input =>
            {
                if (decimal.TryParse(input, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal d))
                {
                    if (d > 0)
                    {
                        return 1;
                    }
                    if (d < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return 0;
            };

            object[] headers = new object[positionen[0].Count + 1];
            grid.Columns.Add(string.Empty);
            for (int j = 1; j <= positionen[0].Count; j++)
            {
                string head = $"{Resources.RS_Jahr} {j}";
                grid.AddNumericColumn(head, typeof(string));
                headers[j] = head;
            }
            grid.AddHeaderRow(headers);

            foreach (Position position in positionen)
            {
                KopiereZeileVonPosition(grid, position);
            }

            KopiereZeileVonPosition(grid, cashFlow.TotalAnnualCashFlow);

            // The headers array is reused for the cumulative row: its first cell gets the row
            // description and the following cells the cumulative values.
            headers[0] = zeileKumuliert.BeschreibenderText;
            for (int j = 1; j <= zeileKumuliert.Count; j++)
            {
                headers[j] = zeileKumuliert[j - 1];
            }

            grid.AddHeaderRow(headers);

            if (_economyModel.HatFremdkapital)
            {
                KopiereZeileVonPosition(grid, cashFlow.CumulativeCashFlowIncludingCredit);
            }

            return grid;
        }

        /// <summary>
        /// Adds the energy-balance group as the second entry of ResultsTree.
        /// </summary>
        private void ResultsDataTablesEnergieBilanz()
        {
            var energieBilanz = CreateGridEnergieBilanz(false);
            ResultsTree.Add(energieBilanz);
        }

        /// <summary>
        /// Builds the energy-balance group from three table lists returned by
        /// GenerateEnergieBilanzTable: balance, irradiation and wiring. Index 0 of each list is the
        /// overall table and is appended to the main grid. The later entries become per-area,
        /// per-MPP-tracker and per-inverter sub tables. isResultLogger suppresses the extra summary
        /// and spacing rows.
        /// </summary>
        public ResultsGroup CreateGridEnergieBilanz(bool isResultLogger)
        {
            List<List<List<string[]>>> energieBilanzTable = SimResultsModel.GenerateEnergieBilanzTable(isResultLogger, _projectModel);
            ResultsGroup.ResultsTable mainGrid = ResultsDataTableEnergieBilanzWrap();
            ModuleAreaList generatoren = _projectModel.PvGeneratorModel.Data.ModuleAreaList;
            List<List<string[]>> bilanzDatenListTabelle = energieBilanzTable[0];
            List<List<string[]>> einstrahlungsDatenListTabelle = energieBilanzTable[1];
            List<List<string[]>> verschaltungsDatenListTabelle = energieBilanzTable[2];
            AddRowsFromListEnergieBilanz(mainGrid, bilanzDatenListTabelle[0]);

            if (!isResultLogger)
            {
                // Repeats columns 1 and 2 of the last overall balance row. Then come the generator
                // area from the model, rounded to three decimals in m², and columns 1 and 2 of the
                // first irradiation row, framed by empty rows.
                string[] test = bilanzDatenListTabelle[0].Last();
                string[] generatorflaecheString = einstrahlungsDatenListTabelle[0].First();

                mainGrid.AddEmptyRow();
                mainGrid.Rows.Add(string.Empty, test[1], test[2]);
                double generatorflaeche = generatoren.Generatorflaeche.Round(3);
                mainGrid.Rows.Add(string.Empty, generatorflaeche.ToString(), "m²");
                mainGrid.Rows.Add(string.Empty, $"{generatorflaecheString[1]}", generatorflaecheString[2]);
                mainGrid.AddEmptyRow();
            }

            AddRowsFromListEnergieBilanz(mainGrid, einstrahlungsDatenListTabelle[0]);

            if (!isResultLogger)
            {
                mainGrid.AddEmptyRow();
                mainGrid.AddEmptyRow();

            }
            AddRowsFromListEnergieBilanz(mainGrid, verschaltungsDatenListTabelle[0]);

            // Per-area tables are built only when the balance list holds more than two tables.
            // Each area's rows go into its own nested table and also, under a header with the area
            // name, into the combined RS_Einstrahlung table.
            if (bilanzDatenListTabelle.Count > 2)
            {
                ResultsGroup.ResultsTable bilanzTable = ResultsDataTableEnergieBilanzWrap();
                bilanzTable.TableName = Resources.RS_Einstrahlung;
                for (int i = 1; i < bilanzDatenListTabelle.Count; i++)
                {
                    ResultsGroup.ResultsTable table = ResultsDataTableEnergieBilanzWrap();
                    string tableName = "";

                    // Positions past the end of the module-area list get an empty table name.
                    if (i - 1 < generatoren.Count)
                    {
                        tableName = generatoren[i - 1].Data.Name;
                    }

                    table.TableName = tableName;
                    AddRowsFromListEnergieBilanz(table, bilanzDatenListTabelle[i]);
                    bilanzTable.Tables.Add(table);
                    // An empty row separates each block from the one before it; none precedes the
                    // first block.
                    if (bilanzTable.Rows.Count > 0)
                    {
                        bilanzTable.AddEmptyRow();
                    }
                    bilanzTable.AddHeaderRow(tableName);
                    AddRowsFromListEnergieBilanz(bilanzTable, bilanzDatenListTabelle[i]);
                }
                mainGrid.Tables.Add(bilanzTable);
            }

            // The flags reduce to one case, assuming ProjectController.ProjectModel and
            // _projectModel are the same project. showDirektShadingWithConsumption is true only
            // when Has3D is set, direct shading values exist and the file at
            // Visu3DAbschGradeDirPath exists. Without the file, showBasicVis is true and the
            // result is false; without Has3D both are false.
            bool showDirektShadingInEBvisual = ProjectController.ProjectModel.Visual3DModel.Data.HasDirectShadingValues && File.Exists(((IPathProperties)ProgramManagement.Paths).Visu3DAbschGradeDirPath);
            bool showBasicVis = ProjectController.ProjectModel.SystemTypeInfo.Has3D && !showDirektShadingInEBvisual;
            bool isSimulationWith3D = _projectModel.SystemTypeInfo.Has3D && _projectModel.Visual3DModel.Data.HasDirectShadingValues &&
                                   File.Exists(((IPathProperties)ProgramManagement.Paths).Visu3DAbschGradeDirPath);
            bool showDirektShadingWithConsumption = !showBasicVis && isSimulationWith3D;

            // The inverter and MPP tracker limits come from the results section of Ini, and the
            // negated shading flag is passed to GetVerschaltung.
            VerschaltungsGetter verschaltungsGetter = new VerschaltungsGetter(ProjectController.ProjectModel, ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults, ProgramManagement.Ini.Results.MaxNumberOfMppsForResults);
            WRVerschaltungen verschaltung = verschaltungsGetter.GetVerschaltung(!showDirektShadingWithConsumption);

            if (einstrahlungsDatenListTabelle.Count > 2)
            {
                ResultsGroup.ResultsTable verschaltungsTable = ResultsDataTableEnergieBilanzWrap();
                verschaltungsTable.TableName = Resources.RS_Verschaltung;
                int x = 0;
                int wrCount = 0;
                foreach (WRVerschaltung wrverschaltung in verschaltung)
                {
                    foreach (WrModel wr in wrverschaltung)
                    {
                        wrCount++;
                        foreach (MPPTrackerConfiguration mppConfig in wr.Data.ListOfMppTrackers)
                        {
                            // Trackers whose strings are free are skipped and do not advance x, so
                            // x counts only used trackers and picks irradiation table x + 1;
                            // wrCount numbers every inverter visited.
                            if (!mppConfig.Data.Strings.IsFree)
                            {
                                // Kopfangabe der MppTracker
                                var verschaltungsKopf = new StringBuilder(string.Empty);
                                // The caption lists each connected module area once for every
                                // string of this tracker that belongs to it, each name followed by
                                // " | ". The MPP text and the inverter description, numbered by
                                // wrCount, come after.
                                foreach (Guid modulareaid in wrverschaltung.ConnectedModulAreaIDs)
                                {
                                    ModuleAreaModel area = generatoren.Area(modulareaid);
                                    if (area == null) continue;
                                    foreach (SingleConfiguration item in mppConfig.Data.Strings)
                                    {
                                        if (item.Data.ModuleAreaID.Equals(modulareaid))
                                        {
                                            verschaltungsKopf.Append(area.Data.Name + " | ");
                                        }
                                    }
                                }
                                verschaltungsKopf.Append(mppConfig.GetMPPText(false)[0] + " - ");
                                verschaltungsKopf.Append(wr.GetFullDescription(wrCount, Resources.RS_Wechselr));

                                ResultsGroup.ResultsTable table = ResultsDataTableEnergieBilanzWrap();
                                table.TableName = verschaltungsKopf.ToString();

                                // The bounds check leaves a tracker's table empty when there are
                                // fewer irradiation tables than used trackers.
                                if (einstrahlungsDatenListTabelle.Count > x + 1)
                                {
                                    AddRowsFromListEnergieBilanz(table, einstrahlungsDatenListTabelle[x + 1]);
                                }

                                verschaltungsTable.Tables.Add(table);

                                if (verschaltungsTable.Rows.Count > 0)
                                {
                                    verschaltungsTable.AddEmptyRow();
                                }

                                verschaltungsTable.AddHeaderRow(verschaltungsKopf.ToString());
                                if (einstrahlungsDatenListTabelle.Count > x + 1)
                                {
                                    AddRowsFromListEnergieBilanz(verschaltungsTable, einstrahlungsDatenListTabelle[x + 1]);
                                }

                                x++;
                            }
                        }
                    }
                }
                mainGrid.Tables.Add(verschaltungsTable);
            }

            // Inverter tables are numbered x + 1 and take wiring table x + 1; here x advances once
            // per inverter.
            if (verschaltungsDatenListTabelle.Count > 2)
            {
                ResultsGroup.ResultsTable wrTable = ResultsDataTableEnergieBilanzWrap();
                wrTable.TableName = Resources.RS_Wechselrichter;

                int x = 0;
                foreach (WRVerschaltung wrverschaltung in verschaltung)
                {
                    foreach (WrModel wr in wrverschaltung)
                    {
                        var table = ResultsDataTableEnergieBilanzWrap();
                        string verschaltungsKopf = wr.GetFullDescription(x + 1, Resources.RS_Wechselr);
                        table.TableName = verschaltungsKopf;

                        if (verschaltungsDatenListTabelle.Count > x + 1)
                        {
                            AddRowsFromListEnergieBilanz(table, verschaltungsDatenListTabelle[x + 1]);
                        }

                        wrTable.Tables.Add(table);

                        if (wrTable.Rows.Count > 0)
                        {
                            wrTable.AddEmptyRow();
                        }

                        wrTable.AddHeaderRow(table.TableName);

                        if (verschaltungsDatenListTabelle.Count > x + 1)
                        {
                            AddRowsFromListEnergieBilanz(wrTable, verschaltungsDatenListTabelle[x + 1]);
                        }
                        x++;
                    }
                }
                mainGrid.Tables.Add(wrTable);
            }
            // The main grid's nested tables also serve as the group's sub tables; this group has
            // no charts.
            return new ResultsGroup(Resources.RS_Energieuebersicht, mainGrid, null, mainGrid.Tables, null);
        }

        /// <summary>
        /// Energy-balance tables add a fourth column, Col4, weighted 10, to the three-column base.
        /// </summary>
        private ResultsGroup.ResultsTable ResultsDataTableEnergieBilanzWrap()
        {
            ResultsGroup.ResultsTable table = ResultsDataTableWrap();
            table.AddNumericColumn("Col4", typeof(string));
            table.FillWeights.Add(10);
            // Sign detection first parses the cell as a number in the current culture and, if that
            // fails, retries with every % removed. Under en-US, "-3.2%" fails the first parse and
            // gives -1 on the second; unparsable text counts as 0.
            table.GetPositiveNegative = input =>
            {
                if (double.TryParse(input, out double d))
                {
                    if (d > 0)
                    {
                        return 1;
                    }
                    else if (d < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                if (double.TryParse(input.Replace("%", string.Empty), out d))
                {
                    if (d > 0)
                    {
                        return 1;
                    }
                    else if (d < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return 0;
            };
            return table;
        }

        /// <summary>
        /// A row whose first cell is not empty and whose fourth cell is empty becomes a header row,
        /// so every row must have at least four entries. The string arrays are used as object[]
        /// through array covariance.
        /// </summary>
        private static void AddRowsFromListEnergieBilanz(ResultsGroup.ResultsTable mainGrid, List<string[]> tableRows)
        {
            foreach (object[] row in tableRows)
            {
                object[] values = row;
                // headers
                if (!values[0].Equals(string.Empty) && values[3].Equals(string.Empty))
                {
                    mainGrid.AddHeaderRow(values);
                }
                else
                {
                    mainGrid.Rows.Add(values);
                }
            }
        }

        /// <summary>
        /// Adds the simulation group, with module-area tables, overview charts and pie charts, as
        /// the first entry of ResultsTree.
        /// </summary>
        private void ResultsDataTablesSimulation()
        {
            var simulationTree = CreateGridSimulation(true);
            ResultsTree.Add(simulationTree);
        }

        /// <summary>
        /// Turns each run of consecutive rows whose label starts with " - " into one doughnut
        /// chart, titled by the row just above the run; runs with fewer than two distinct entries
        /// are dropped. For rows "PV", " - A" 10, " - B" 5 and then a non-indented row, the result
        /// is one chart titled "PV" with slices A = 10 and B = 5.
        /// </summary>
        public List<ChartDTO> GeneratePieCharts(ResultsGroup.ResultsTable grid)
        {
            var charts = new List<ChartDTO>();
            var chartTables = new List<ListItemsForPieChart>();

            {
                // Starts with one empty group, which the first indented run fills.
                chartTables.Add(new ListItemsForPieChart());
            }

            // True while inside an indented run: the first row of a run sets the chart title, and
            // the next non-indented row closes the run.
            Boolean headerNameSet = false;
            foreach (DataRow row in grid.Rows)
            {
                if (row.ItemArray[0].ToString().StartsWith(" - "))
                {
                    if (!headerNameSet)
                    {
                        string chartTableName = grid.Rows[grid.Rows.IndexOf(row) - 1].ItemArray[0].ToString();
                        chartTables.Last().HeaderName = chartTableName;
                    }

                    // Every " - " in the label is removed, not only the leading one.
                    string subTableName = row.ItemArray[0].ToString().Replace(" - ", "");

                    // A repeated label within the same run keeps its first value.
                    if (!chartTables.Last().Items.ContainsKey(subTableName))
                    {
                        Double eintragsValue = 0;
                        // If the cell does not parse in the current culture, the decimal separator
                        // is replaced by the group separator, or removed when both are the same,
                        // and parsing is retried. On a second failure the error is logged and the
                        // slice value is 0.
                        if (!Double.TryParse(row.ItemArray[1].ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out eintragsValue))
                        {
                            NumberFormatInfo ni = CultureInfo.CurrentCulture.NumberFormat;
                            string dec = ni.NumberDecimalSeparator;
                            string group = ni.NumberGroupSeparator;
                            if (dec == group)
                            {
                                group = "";
                            }

                            if (!Double.TryParse(row.ItemArray[1].ToString().Replace(dec, group), NumberStyles.Any, CultureInfo.CurrentCulture, out eintragsValue))
                            {
                                Logger.Error(string.Format("Wert der Zelle konnte nicht in einen Double umgewandelt werden: {0}", row.ItemArray[1]));
                            }
                        }

                        chartTables.Last().Items.Add(subTableName, eintragsValue);

                        headerNameSet = true;
                    }
                }
                else if (headerNameSet)
                {
                    // Closing a run discards the group if it has at most one entry, then opens a
                    // new empty group for the next run.
                    headerNameSet = false;
                    if (chartTables.Last().Items.Keys.Count <= 1)
                    {
                        chartTables.RemoveAt(chartTables.Count - 1);
                    }
                    chartTables.Add(new ListItemsForPieChart());
                }
            }


            // Also removes the empty group opened after the last closed run, or the unfilled
            // starting group when the table has no indented rows.
            if (chartTables.Last().Items.Keys.Count <= 1)
            {
                chartTables.RemoveAt(chartTables.Count - 1);
            }


            foreach (var pieChartTable in chartTables)
            {
                DataTable dt = new DataTable();
                var colors = new List<Color>();
                // Each label that matches one of the known resource texts adds its chart colour,
                // in slice order; a label matching none adds no colour.
                foreach (var item in pieChartTable.Items)
                {
                    dt.Columns.Add(item.Key, typeof(double));
                    if (item.Key.Equals(Resources.RS_Heizstab))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartHeizstab);
                    }
                    if (item.Key.Equals(Resources.RS_Direkter_Eigenverbrauch) || item.Key.Equals(Resources.RS_Eigenverbrauch))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartVerbrauch);
                    }
                    if (item.Key.Equals(Resources.RS_Ueberschussverbrauch))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartUberschussVerbrauch);
                    }
                    if (item.Key.Equals(Resources.RS_Netzeinspeisung))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartNetzeinspeisung);
                    }
                    if (item.Key.Equals(Resources.RS_AbregelungAmEinspeisepunkt))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartAbregelung);
                    }
                    if (item.Key.Contains(Resources.RS_Results_GedecktDurchPV))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartPVEnergy);
                    }
                    if (item.Key.Equals(Resources.RS_Results_GedecktDurchNetz))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartNetzbezug);
                    }
                    if (item.Key.Equals(Resources.RS_GedecktDurchKessel))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartKessel);
                    }
                    if (item.Key.Equals(Resources.RS_GedecktDurchWaermepumpe) || item.Key.Equals(Resources.RS_Wärmepumpe))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartWaermepumpe);
                    }
                    if (item.Key.Equals(Resources.RS_GedecktDurchHeizstab))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartHeizstab);
                    }
                    if (item.Key.Equals(Resources.RS_Batterieladung) || item.Key.Equals($"{Resources.RS_Batterieladung} {Resources.RS_PVAnlage}"))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartBatterieLadenPv);
                    }
                    if (item.Key.Equals($"{Resources.RS_Batterieladung} {Resources.RS_Netz}"))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartBatterieLadenGrid);
                    }
                    if (item.Key.Contains(Resources.RS_Results_GedecktDurchBatterie))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartBatterieEntladen);
                    }
                    if (item.Key.Equals(Resources.RS_GedecktDurchAutobatterie))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartAutoEntladen);
                    }
                    if (item.Key.Equals(Resources.RS_Autoladung) || item.Key.Equals($"{Resources.RS_Autoladung} {Resources.RS_PVAnlage}"))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartAutoLadenPv);
                    }
                    if (item.Key.Equals($"{Resources.RS_Autoladung} {Resources.RS_Netz}"))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartAutoLadenGrid);
                    }
                    if (item.Key.Equals(Resources.RS_Verbrauch))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartVerbrauch);
                    }
                    if (item.Key.Equals(Resources.RS_DeckungDesVerbrauchs))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartVerbrauch);
                    }
                    if (item.Key.Equals(Resources.rs_Results_gedeckt_durch_Zusatzgenerator) || item.Key.Equals(Resources.RS_Zusatzgenerator))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartZusatzgenerator);
                    }
                    if (item.Key.Equals(Resources.RS_PVAnlage))
                    {
                        colors.Add(((IAlsavexColors)ProgramManagement.Gui.Colors).ChartPVEnergy);
                    }
                }

                // The single data row follows Items.Values and the legend follows Items.Keys, one
                // column per slice.
                dt.Rows.Add(pieChartTable.Items.Values.Select(x => (object)x).ToArray());
                var entries = pieChartTable.Items.Keys.ToList();
                {
                    // When no label matched a known text, StackedBarChartPalette is used instead
                    // of the collected colours.
                    var chart = new ChartDTO
                    {
                        ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut,
                        Data = dt,
                        Legende = entries,
                        Titel = pieChartTable.HeaderName,
                        IsPartOfReport = true,
                        EinheitYAchse = "kWh",
                        Colors = colors.Count > 0 ? colors.ToArray() : ((IAlsavexColors)ProgramManagement.Gui.Colors).StackedBarChartPalette
                    };
                    charts.Add(chart);
                }
            }
            return charts;
        }

        /// <summary>
        /// Appends addition's rows to sourceTable and carries over its header, footer, bold and
        /// empty-row markers, shifted by sourceTable's row count before the merge. With 8 rows
        /// already present, a header at 0 and an empty row at 5 in addition become 8 and 13.
        /// </summary>
        private ResultsGroup.ResultsTable MergeTables(ResultsGroup.ResultsTable sourceTable, ResultsGroup.ResultsTable addition)
        {
            var lenght = sourceTable.Rows.Count;
            // DataTable.Merge also adds the columns the target lacks, so the first merge into a
            // new empty ResultsTable brings in the column layout.
            sourceTable.Merge(addition);
            foreach (int header in addition.Headers)
            {
                sourceTable.Headers.Add(lenght + header);
            }
            foreach (int footer in addition.Footer)
            {
                sourceTable.Footer.Add(lenght + footer);
            }
            foreach (int bold in addition.BoldList)
            {
                sourceTable.BoldList.Add(lenght + bold);
            }
            foreach (int empty in addition.EmptyRowList)
            {
                sourceTable.EmptyRowList.Add(lenght + empty);
            }
            return sourceTable;
        }

        /// <summary>
        /// Collects the section tables in display order and merges them into one table. The order
        /// is PV system, consumers, off-grid backup generator, battery and overall, battery and
        /// car, thermal, and the self-sufficiency overview. With withSubElements each section also
        /// becomes a sub table with its own pie charts, and module-area tables and overview charts
        /// are added.
        /// </summary>
        public ResultsGroup CreateGridSimulation(bool withSubElements)
        {
            var tables = new List<ResultsGroup.ResultsTable>();
            tables.Add(TablePvSystem());
            if (_resultsConfig.hasConsumption)
            {
                tables.Add(TableConsumers());
            }
            if (_resultsConfig.isOffGrid)
            {
                if (_resultsConfig.hasBackUpGenerator)
                {
                    tables.Add(TableBackupGenerator());
                }
                tables.Add(TableOverallBatterySystem());
                tables.Add(TableOffGridOverall());
            }
            if (_resultsConfig.hasBattery || _resultsConfig.hasElectricCar)
            {
                tables.AddRange(TableBatterySystem());
            }
            if (_resultsConfig.hasThermalSystem)
            {
                tables.Add(TableThermalSystem());
            }
            if (_resultsConfig.hasConsumption && !_resultsConfig.isOffGrid)
            {
                tables.Add(OverviewTable());
            }
            ResultsGroup.ResultsTable table = new ResultsGroup.ResultsTable();
            foreach (var resultsTable in tables)
            {
                table = MergeTables(table, resultsTable);
            }

            List<SubTableWithChart> subTableWithCharts = new List<SubTableWithChart>();
            List<ResultsGroup.ResultsTable> headerTables = null;
            List<ChartDTO> overviewCharts = null;
            if (withSubElements)
            {
                headerTables = TableModuleAreas();
                overviewCharts = FillRealtivenessDiagramm();
                foreach (ResultsGroup.ResultsTable resultsTable in tables)
                {
                    subTableWithCharts.Add(new SubTableWithChart
                    {
                        Table = resultsTable,
                        Charts = GeneratePieCharts(resultsTable)
                    });
                }
            }
            return new ResultsGroup(Resources.RS_Simulation, table, overviewCharts, headerTables, subTableWithCharts);
        }

        /// <summary>
        /// The SEG table comes first when CreateTableSEG returns one. Per-area results follow only
        /// when there is at least one area result and no more than
        /// MaxNumberOfModuleAreasForResults.
        /// </summary>
        private List<ResultsGroup.ResultsTable> TableModuleAreas()
        {
            var resultsTables = new List<ResultsGroup.ResultsTable>();
            ResultsGroup.ResultsTable tableSEG = CreateTableSEG();
            if (tableSEG != null) resultsTables.Add(tableSEG);
            if (SimResultsModel.Data.ResultsModuleAreas.Count > 0 && SimResultsModel.Data.ResultsModuleAreas.Count <= ProgramManagement.Ini.Results.MaxNumberOfModuleAreasForResults)
            {
                ResultsGroup.ResultsTable table = ResultsDataTableWrap();
                table.TableType = ResultsGroup.ResultsTable.ResultTableType.ResultsPerModuleArea;
                table.TableName = Resources.RS_Ergebnisse_pro_Modulflaeche;

                ResultsTableModuleAreas(table);

                resultsTables.Add(table);
            }
            return resultsTables;
        }

        /// <summary>
        /// The yield chart comes first, then the consumption views for grid-connected consumption
        /// systems without net metering, then the simulation diagrams.
        /// </summary>
        private List<ChartDTO> FillRealtivenessDiagramm()
        {
            var charts = new List<ChartDTO> { ErtragsDiagrammNeu() };
            if (!_resultsConfig.isNetMetering && _projectModel.SystemTypeInfo.HasConsumption && !_projectModel.SystemTypeInfo.HasOffGrid)
            {
                charts.Add(ErtragsdiagrammUeberschuss());
                charts.Add(ErtragsdiagrammPVNutzungssichtNeu());
                charts.Add(ErtragsdiagrammVerbrauchssichtNeu());
                if (_projectModel.SystemTypeInfo.HasStorage)
                {
                    charts.Add(ErtragsdiagrammVerbrauchssichtMitStorageNeu());
                }
            }
            charts.AddRange(CreateDiagrammeSimulation());
            return charts;
        }

        /// <summary>
        /// First section of the simulation results: power, specific yield, performance ratio and
        /// the optional shading loss. An energy breakdown follows, with rows chosen by the
        /// off-grid, consumption and feed-in settings. Grid-connected systems end with avoided CO2.
        /// </summary>
        public ResultsGroup.ResultsTable TablePvSystem()
        {
            ResultsGroup.ResultsTable pvsystemTabelle = ResultsDataTableWrap();
            pvsystemTabelle.TableType = ResultsGroup.ResultsTable.ResultTableType.PvSystem;
            pvsystemTabelle.AddHeaderRow(Resources.RS_PVAnlage);
            SimulationResult spez = SimResultsModel.SpezJahresErtrag(ProjectController.ProjectModel);
            // The ratio is stored as a fraction: 0.853 becomes 85.3 and is printed with one
            // decimal.
            double pr = SimResultsModel.PR(ProjectController.ProjectModel).YearlyValueSI * 100;
            SimulationResult ea = SimResultsModel.ErtragsminderungDurchAbschattung;
            ResultsConsumption consumption = SimResultsModel.Data.ResultsConsumption;
            ResultsBatterySystem car = SimResultsModel.Data.ResultsElectricCar;
            ResultsThermal thermal = SimResultsModel.Data.ResultsThermal;

            pvsystemTabelle.Rows.Add(Resources.RS_PVGeneratorleistung, _resultsConfig.Generatorleistung.ToString("0.00"), Resources.RS_kWp);
            pvsystemTabelle.Rows.Add(Resources.RS_SpezJahresertrag, spez.ValueInCurrentUnit(2, false), $"{spez.Unit} / {Resources.RS_kWp}");
            pvsystemTabelle.Rows.Add(Resources.RS_Anlagennutzungsgrad, pr.ToString("0.0"), "%");

            // The shading-loss row exists only for 3D projects. It is calculated when the Ini
            // setting allows it and the 3D simulation was not skipped; otherwise the row shows
            // RS_NichtBerechnet.
            if (_projectModel.SystemTypeInfo.Has3D)
            {
                if (ProgramManagement.Ini.Results.CalculateYieldLossDueToShading && !_projectModel.Visual3DModel.Data.IsSimulationSkipped)
                {
                    AddRow(pvsystemTabelle, Resources.RS_ErtragsminderungDurchAbschattung, ea, 1);
                }
                else
                {
                    pvsystemTabelle.Rows.Add(Resources.RS_ErtragsminderungDurchAbschattung, Resources.RS_NichtBerechnet, "");
                }
            }
            pvsystemTabelle.AddEmptyRow();

            if (_resultsConfig.isOffGrid)
            {
                ResultsOffGrid offGrid = SimResultsModel.Data.ResultsOffGrid;
                AddRow2(pvsystemTabelle, Resources.RS_MaximalePVEnergie, offGrid.PVEnergyAC);
                AddRow2(pvsystemTabelle, Resources.RS_NutzbarePVEnergie, offGrid.PVEnergyControlled);
                AddRow2(pvsystemTabelle, Resources.RS_DeckungDesVerbrauchs, offGrid.PVEnergyToLoad, 0, true);
                AddRow2(pvsystemTabelle, Resources.RS_Batterieladung, offGrid.PVEnergyToBattery, 0, true);
            }
            else
            {
                if (_resultsConfig.hasConsumption)
                {
                    // The suffix is added only for a DC-coupled battery, because
                    // isBatteryAcCoupled is true when there is no battery.
                    string battery = _resultsConfig.hasBattery && !_resultsConfig.isBatteryAcCoupled ? " " + Resources.RS_MitBatterie : "";

                    AddRow2(pvsystemTabelle, Resources.RS_PVGeneratorEnergie + battery, SimResultsModel.PVGeneratorenergieACOhneStandby);
                    if (_resultsConfig.isUeberschussEinspeisung)
                    {
                        // With a car, battery or thermal system the direct own consumption is
                        // shown; otherwise the total own consumption.
                        bool hasBatteryOrCar = _resultsConfig.hasElectricCar || _resultsConfig.hasBattery || _resultsConfig.hasThermalSystem;
                        SimulationResult test = hasBatteryOrCar ? consumption.DirectOwnConsumption : consumption.OwnConsumption;
                        string ownConsumptionName = hasBatteryOrCar ? Resources.RS_Direkter_Eigenverbrauch : Resources.RS_Eigenverbrauch;

                        AddRow2(pvsystemTabelle, ownConsumptionName, test, 0, true);
                        if (_projectModel.ConsumptionModel.HasUeberschuss)
                        {
                            AddRow2(pvsystemTabelle, Resources.RS_Ueberschussverbrauch, consumption.Ueberschuss, 0, true);
                        }
                    }

                    if (_resultsConfig.IsCarXorBattery || _resultsConfig.IsCarAndAcBattery)
                    {
                        ResultsBattery batteryResults = _resultsConfig.hasBattery ? SimResultsModel.Data.ResultsBatterySystem.OverallResults : SimResultsModel.Data.ResultsElectricCar.OverallResults;
                        string name = _resultsConfig.hasBattery ? Resources.RS_Batterieladung : Resources.RS_Autoladung;

                        // The charge row appears only under Ueberschusseinspeisung with AC
                        // coupling or no battery.
                        if (_resultsConfig.isUeberschussEinspeisung && _resultsConfig.isBatteryAcCoupled)
                            AddRow2(pvsystemTabelle, name, batteryResults.BatteryPVCharge, 0, true);
                    }
                    if (_resultsConfig.IsCarAndAcBattery || _resultsConfig.IsCarAndDcBattery)
                    {
                        AddRow2(pvsystemTabelle, Resources.RS_Autoladung, car.OverallResults.BatteryPVCharge, 0, true);
                    }
                    if (_resultsConfig.hasThermalSystem)
                    {
                        if (_projectModel.ThermalModel.HasWaermepumpe)
                        {
                            AddRow2(pvsystemTabelle, Resources.RS_Wärmepumpe, thermal.HeatpumpElectricalSolarEnergyConsumption, 0, true);
                        }
                        if (_projectModel.ThermalModel.HasHeizstab)
                        {
                            AddRow2(pvsystemTabelle, Resources.RS_Heizstab, thermal.EnergyUsedInHeatingRod, 0, true);
                        }
                    }

                    AddRow2(pvsystemTabelle, Resources.RS_AbregelungAmEinspeisepunkt, consumption.FeedInClipping, 0, true);
                    if (_resultsConfig.isUeberschussEinspeisung)
                    {
                        // The battery system's discharge to the grid is subtracted from the grid
                        // feed-in before display.
                        AddRow2(pvsystemTabelle, Resources.RS_Netzeinspeisung, consumption.GridFeedIn - SimResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid, 0, true);
                        pvsystemTabelle.AddEmptyRow();
                        AddRow(pvsystemTabelle, Resources.RSEigenverbrauchsanteil, consumption.OwnConsumptionRatio, 1);
                    }
                }
                else
                {
                    // Systems without consumption list feed-in, degraded first-year feed-in and
                    // inverter standby consumption.
                    AddRow2(pvsystemTabelle, Resources.RS_Netzeinspeisung, consumption.GridFeedIn);
                    AddRow2(pvsystemTabelle, Resources.RS_DegradierteNetzeinspeisungImErstenJahr, consumption.GridFeedInWithDegradation);
                    AddRow2(pvsystemTabelle, $"{Resources.RS_StandbyVerbrauch} {Resources.RS_Wechselrichter}", SimResultsModel.WrStandBy);
                }
                pvsystemTabelle.AddEmptyRow();
                pvsystemTabelle.Rows.Add(Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung(ProjectController.ProjectModel).Round(0).ToString("#."), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr);
            }
            return pvsystemTabelle;
        }

        /// <summary>
        /// Consumer section. Off-grid systems get their own layout. Otherwise at most one of the
        /// car/battery, thermal or plain consumption branches runs, tested in that order, and rows
        /// for surplus feed-in and net metering are appended afterwards.
        /// </summary>
        private ResultsGroup.ResultsTable TableConsumers()
        {
            // Results Consumers
            ResultsGroup.ResultsTable consumersTable = ResultsDataTableWrap();
            consumersTable.AddHeaderRow(Resources.RS_Verbraucher);
            ResultsConsumption consumption = SimResultsModel.Data.ResultsConsumption;
            ResultsBatterySystem car = SimResultsModel.Data.ResultsElectricCar;
            ResultsBatterySystem battery = SimResultsModel.Data.ResultsBatterySystem;
            ResultsThermal thermal = SimResultsModel.Data.ResultsThermal;
            if (_resultsConfig.isOffGrid)
            {
                ResultsOffGrid offGrid = SimResultsModel.Data.ResultsOffGrid;
                AddRow2(consumersTable, Resources.RS_Verbrauch, consumption.Consumption);
                AddRow2(consumersTable, Resources.RS_VerbrauchLastabwurf, consumption.ConsumptionLoadShedding);
                AddRow2(consumersTable, $"{Resources.RS_StandbyVerbrauch} {Resources.RS_Wechselrichter}", offGrid.InverterStandByLosses);
                AddRow2(consumersTable, Resources.RS_Kabelverluste, offGrid.SystemLosses);

                // The off-grid total adds cable losses and the inverter standby losses to the
                // load after shedding.
                AddRow2(consumersTable, Resources.RS_Gesamtverbrauch, offGrid.SystemLosses + consumption.ConsumptionLoadShedding + offGrid.InverterStandByLosses);

                AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPV, offGrid.PVEnergyToLoad, 0, true);
                AddRow2(consumersTable, Resources.RS_Results_GedecktDurchBatterie, offGrid.ClusterEnergyDischarge, 0, true);

                if (_resultsConfig.hasBackUpGenerator)
                {
                    // Only generator energy not sent to the battery is counted toward the load;
                    // TableBackupGenerator uses the same difference.
                    AddRow2(consumersTable, Resources.rs_Results_gedeckt_durch_Zusatzgenerator, offGrid.BackupGeneratorEnergy - offGrid.BackupGeneratorEnergyToBattery, 0, true);
                }

                AddRow(consumersTable, Resources.RS_SolareDeckungsrate, consumption.SolarCoverageRatio, 1);
            }
            else
            {
                AddRow2(consumersTable, Resources.RS_Verbraucher, consumption.Consumption);
                AddRow2(consumersTable, $"{Resources.RS_StandbyVerbrauch} {Resources.RS_Wechselrichter}", SimResultsModel.WrStandBy);
                // A battery uses VerbrauchInclWrStandBy and a car alone
                // VerbrauchInclWrStandByAndCarCharge as the total; with surplus consumption,
                // Ueberschuss is added to either.
                if (_resultsConfig.IsCarXorBattery)
                {
                    ResultsBattery battery2 = _resultsConfig.hasBattery ? battery.OverallResults : car.OverallResults;
                    SimulationResult verbrauch = _resultsConfig.hasBattery ? SimResultsModel.VerbrauchInclWrStandBy(ProjectController.ProjectModel) : SimResultsModel.VerbrauchInclWrStandByAndCarCharge;
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Ueberschussverbrauch, consumption.Ueberschuss);
                        verbrauch = (_resultsConfig.hasBattery ? SimResultsModel.VerbrauchInclWrStandBy(ProjectController.ProjectModel) : SimResultsModel.VerbrauchInclWrStandByAndCarCharge) + consumption.Ueberschuss;
                    }

                    if (!_resultsConfig.hasBattery)
                    {
                        AddRow2(consumersTable, Resources.RS_Autoladung, battery2.BatteryTotalCharge);
                    }


                    consumersTable.AddEmptyRow();
                    string battery2now = _resultsConfig.hasBattery && !_resultsConfig.isBatteryAcCoupled ? " " + Resources.RS_MitBatterie : "";
                    AddRow2(consumersTable, Resources.RS_Gesamtverbrauch, verbrauch);
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPV + battery2now, _resultsConfig.hasBattery ?
                                                                                 consumption.DirectOwnConsumption : consumption.OwnConsumption, 0, true);
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPVUeberschuss, consumption.Ueberschuss, 0, true);
                    }
                    string name = _resultsConfig.hasBattery ? Resources.RS_Results_GedecktDurchBatterie + " " + Resources.RS_Netto : Resources.RS_GedecktDurchAutobatterie;
                    // Net battery coverage, discharge minus grid charge, is listed only for an
                    // AC-coupled battery; a car adds its gross discharge.
                    if (_resultsConfig.hasBattery && _resultsConfig.isBatteryAcCoupled)
                    {
                        AddRow2(consumersTable, name, battery2.BatteryDischarge - battery2.BatteryGridCharge, 0, true);
                    }
                    if (_resultsConfig.hasElectricCar)
                    {
                        AddRow2(consumersTable, name, battery2.BatteryDischarge, 0, true);
                    }
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true);
                }
                else if (_resultsConfig.IsCarAndAcBattery)
                {
                    AddRow2(consumersTable, Resources.RS_Autoladung, car.OverallResults.BatteryTotalCharge);
                    SimulationResult verbrauch = SimResultsModel.VerbrauchInclWrStandByAndCarCharge;
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Ueberschussverbrauch, consumption.Ueberschuss);
                        verbrauch = SimResultsModel.VerbrauchInclWrStandByAndCarCharge + consumption.Ueberschuss;
                    }
                    consumersTable.AddEmptyRow();
                    // PV coverage counts direct own consumption plus the car's PV charge.
                    SimulationResult gesamtverbrauchPV = consumption.DirectOwnConsumption + car.OverallResults.BatteryPVCharge;

                    AddRow2(consumersTable, Resources.RS_Gesamtverbrauch, verbrauch);
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPV, gesamtverbrauchPV, 0, true);
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPVUeberschuss, consumption.Ueberschuss, 0, true);
                    }
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true);
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchBatterie + " " + Resources.RS_Netto, battery.OverallResults.BatteryDischarge - battery.OverallResults.BatteryGridCharge, 0, true);
                    AddRow2(consumersTable, Resources.RS_GedecktDurchAutobatterie, car.OverallResults.BatteryDischarge, 0, true);
                }
                else if (_resultsConfig.IsCarAndDcBattery)
                {
                    string battery2now = " " + Resources.RS_MitBatterie; // dc angebunden --> immer mit batterie
                    AddRow2(consumersTable, Resources.RS_Autoladung, car.OverallResults.BatteryTotalCharge);
                    SimulationResult verbrauch = SimResultsModel.VerbrauchInclWrStandByAndCarCharge;
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Ueberschussverbrauch, consumption.Ueberschuss);
                        verbrauch = SimResultsModel.VerbrauchInclWrStandByAndCarCharge + consumption.Ueberschuss;
                    }

                    consumersTable.AddEmptyRow();
                    SimulationResult gesamtverbrauchPV = consumption.DirectOwnConsumption + car.OverallResults.BatteryPVCharge;

                    AddRow2(consumersTable, Resources.RS_Gesamtverbrauch, verbrauch);
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPV + battery2now, gesamtverbrauchPV, 0, true);
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPVUeberschuss, consumption.Ueberschuss, 0, true);
                    }
                    AddRow2(consumersTable, Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true);
                    AddRow2(consumersTable, Resources.RS_GedecktDurchAutobatterie, car.OverallResults.BatteryDischarge, 0, true);
                }
                else if (_resultsConfig.hasThermalSystem)
                {
                    if (_projectModel.ThermalModel.HasWaermepumpe)
                    {
                        AddRow2(consumersTable, Resources.RS_Wärmepumpe, thermal.HeatpumpElectricalEnergyConsumption, 0);
                    }
                    if (_projectModel.ThermalModel.HasHeizstab)
                    {
                        AddRow2(consumersTable, Resources.RS_Heizstab, thermal.EnergyUsedInHeatingRod, 0);
                    }

                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Ueberschussverbrauch, consumption.Ueberschuss);
                    }
                    // The thermal total comes from VerbrauchInclWrStandByUeberschussAndThermal.
                    // Under surplus feed-in, PV coverage adds the heat pump's solar electricity to
                    // own consumption.
                    SimulationResult verbrauch2 = SimResultsModel.VerbrauchInclWrStandByUeberschussAndThermal(ProjectController.ProjectModel);
                    AddRow2(consumersTable, Resources.RS_Gesamtverbrauch, verbrauch2);
                    if (_resultsConfig.isUeberschussEinspeisung)
                    {
                        SimulationResult gesamtverbrauchThermal = consumption.OwnConsumption + thermal.HeatpumpElectricalSolarEnergyConsumption;
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPV, gesamtverbrauchThermal, 0, true);
                        if (_projectModel.ConsumptionModel.HasUeberschuss)
                        {
                            AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPVUeberschuss, consumption.Ueberschuss, 0, true);
                        }
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true);
                    }
                }
                else if (_resultsConfig.hasConsumption)
                {
                    SimulationResult verbrauch2 = SimResultsModel.VerbrauchInclWrStandBy(ProjectController.ProjectModel);
                    if (_projectModel.ConsumptionModel.HasUeberschuss)
                    {
                        AddRow2(consumersTable, Resources.RS_Ueberschussverbrauch, consumption.Ueberschuss);
                        verbrauch2 = SimResultsModel.VerbrauchInclWrStandBy(ProjectController.ProjectModel) + consumption.Ueberschuss;
                    }
                    AddRow2(consumersTable, Resources.RS_Gesamtverbrauch, verbrauch2);
                    if (_resultsConfig.isUeberschussEinspeisung)
                    {
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPV, consumption.OwnConsumption, 0, true);
                        if (_projectModel.ConsumptionModel.HasUeberschuss)
                        {
                            AddRow2(consumersTable, Resources.RS_Results_GedecktDurchPVUeberschuss, consumption.Ueberschuss, 0, true);
                        }
                        AddRow2(consumersTable, Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true);
                    }
                }
                if (_resultsConfig.isUeberschussEinspeisung)
                {
                    consumersTable.AddEmptyRow();
                    AddRow(consumersTable, Resources.RS_SolareDeckungsrate, consumption.SolarCoverageRatio, 1);
                }
                // Under net metering a negative yearly excess is labelled RS_Netzbezug and sets
                // the comma flag passed to AddRow; the coverage row shows ExcessEnergyInPercent.
                if (_resultsConfig.isNetMetering)
                {
                    string name = consumption.ExcessEnergyInKWh.YearlyValueSI < 0 ? Resources.RS_Netzbezug : Resources.rs_Energieüberschuss;
                    AddRow(consumersTable, name, consumption.ExcessEnergyInKWh, 1, false, consumption.ExcessEnergyInKWh.YearlyValueSI < 0);
                    AddRow(consumersTable, Resources.RS_SolareDeckungsrate, consumption.ExcessEnergyInPercent, 1);
                }
            }
            return consumersTable;
        }

        /// <summary>
        /// Backup generator section: total energy, its split into load coverage and battery charge,
        /// and fuel consumption.
        /// </summary>
        private ResultsGroup.ResultsTable TableBackupGenerator()
        {
            ResultsGroup.ResultsTable backupGenerator = ResultsDataTableWrap();
            ResultsOffGrid offGrid = SimResultsModel.Data.ResultsOffGrid;
            backupGenerator.AddEmptyRow();
            backupGenerator.AddHeaderRow(Resources.RS_Zusatzgenerator);
            AddRow2(backupGenerator, Resources.RS_ZusatzgeneratorEnergie, offGrid.BackupGeneratorEnergy);
            AddRow2(backupGenerator, Resources.RS_DeckungDesVerbrauchs, offGrid.BackupGeneratorEnergy - offGrid.BackupGeneratorEnergyToBattery, 0, true);
            AddRow2(backupGenerator, Resources.RS_Batterieladung, offGrid.BackupGeneratorEnergyToBattery, 0, true);
            AddRow2(backupGenerator, Resources.RS_Brennstoffverbrauch, offGrid.BackupGeneratorFuelConsumption);
            return backupGenerator;
        }

        /// <summary>
        /// Off-grid battery section: charge and discharge, losses, then cycle load and lifetime for
        /// each cluster, numbered from 1.
        /// </summary>
        private ResultsGroup.ResultsTable TableOverallBatterySystem()
        {
            ResultsGroup.ResultsTable clusterTable = ResultsDataTableWrap();
            ResultsOffGrid offGrid = SimResultsModel.Data.ResultsOffGrid;

            clusterTable.AddHeaderRow(Resources.RS_Batteriesystem);
            AddRow2(clusterTable, Resources.RS_Batterieaufladung, offGrid.ClusterEnergyCharge);
            if (_resultsConfig.hasBackUpGenerator)
            {
                AddRow2(clusterTable, Resources.RS_PVAnlage, offGrid.PVEnergyToBattery, 0, true);
                AddRow2(clusterTable, Resources.RS_Zusatzgenerator, offGrid.BackupGeneratorEnergyToBattery, 0, true);
            }
            AddRow2(clusterTable, Resources.RS_Verbrauchsdeckung_Batteriesystem, offGrid.ClusterEnergyDischarge);

            clusterTable.AddEmptyRow();
            SimulationResult batterieVerluste = offGrid.ClusterDCACLosses;
            SimulationResult verluste = offGrid.BatteriesAhLosses;
            AddRow2(clusterTable, Resources.RS_BatterieVerluste, batterieVerluste);
            AddRow2(clusterTable, Resources.RS_BatterieVerlusteAh, verluste);


            clusterTable.AddEmptyRow();
            int i = 1;
            foreach (ResultsCluster cluster in SimResultsModel.Data.ResultsCluster)
            {
                AddRow(clusterTable, Resources.RS_Zyklenbelastung + " " + i, cluster.BatteryCycleLoad, 1);

                // Cluster results and configured clusters are matched by position, so cluster i
                // uses Clusters[i - 1] to decide whether it is lithium.
                bool isLithium = _projectModel.ClusterConfigurationModel.Data.Clusters[i - 1].Data.BatteryOffGridModel.Data.Battery.IsLithium();
                double dds = cluster.BatteryLifeTime.YearlyValueSI;
                clusterTable.Rows.Add(Resources.RS_Lebensdauer + " " + i, LebensdauerToString(isLithium, dds), Resources.RS_Jahre);
                i++;
            }
            return clusterTable;
        }

        /// <summary>
        /// Caps the displayed lifetime at 20 years for lithium and 12 for other batteries,
        /// replacing only values above the cap. For lithium, 23.4 shows "&gt;20"; for other
        /// batteries, 9.6 shows 10 and exactly 12 shows 12.
        /// </summary>
        private string LebensdauerToString(bool IsLithium, double value)
        {
            int maxLifeTimeCycleLoad = IsLithium ? 20 : 12;
            return value > maxLifeTimeCycleLoad ? $">{maxLifeTimeCycleLoad}" : value.Round(0).ToString();
        }

        private ResultsGroup.ResultsTable TableOffGridOverall()
        {
            ResultsGroup.ResultsTable offGridTotaltable = ResultsDataTableWrap();
            ResultsOffGrid offGrid = SimResultsModel.Data.ResultsOffGrid;
            offGridTotaltable.AddHeaderRow(Resources.RSGesamtAnlage);
            AddRow(offGridTotaltable, Resources.RS_Systemwirkungsgrad, offGrid.SystemEfficiency, 1);
            offGridTotaltable.Rows.Add(Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung(ProjectController.ProjectModel).Round(0).ToString("#."), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr);
            return offGridTotaltable;
        }

        /// <summary>
        /// Returns one table for a car or a battery alone, and two tables, car first and then
        /// battery, when both are present. In any other case the list holds a single table with no
        /// rows.
        /// </summary>
        private List<ResultsGroup.ResultsTable> TableBatterySystem()
        {
            ResultsGroup.ResultsTable batteryTable = ResultsDataTableWrap();
            ResultsBattery car = SimResultsModel.Data.ResultsElectricCar.OverallResults;

            ResultsBatterySystem battery = SimResultsModel.Data.ResultsBatterySystem;
            List<ResultsGroup.ResultsTable> tables;
            if (_resultsConfig.IsCarXorBattery)
            {
                string name = _resultsConfig.hasBattery ? Resources.RS_Batteriesystem : Resources.RS_ElektroAuto;
                string name2 = _resultsConfig.hasBattery ? Resources.RS_Batterieladung : Resources.RS_Autoladung;
                string name3 = _resultsConfig.hasBattery ? Resources.RS_Batterieenergie_zur_Verbrauchsdeckung : Resources.RS_AutoentladungZurVerbrauchsdeckung;
                ResultsBattery bat = _resultsConfig.hasBattery ? battery.OverallResults : SimResultsModel.Data.ResultsElectricCar.OverallResults;
                batteryTable.AddHeaderRow(name);
                AddRow(batteryTable, Resources.RS_Anfangsladung, bat.BatteryChargeAtBeginning, 0);


                // AC coupling, which includes having no battery, splits the charge into PV and
                // grid parts; a DC-coupled battery shows only its PV charge.
                if (_resultsConfig.isBatteryAcCoupled)
                {
                    AddRow2(batteryTable, name2 + " " + Resources.RS_Gesamt, bat.BatteryTotalCharge);
                    AddRow2(batteryTable, " - " + name2 + " " + Resources.RS_PVAnlage, bat.BatteryPVCharge);
                    AddRow2(batteryTable, " - " + name2 + " " + Resources.RS_Netz, bat.BatteryGridCharge);
                }
                else
                {
                    AddRow2(batteryTable, name2 + " " + Resources.RS_PVAnlage, bat.BatteryPVCharge);
                }

                AddRow2(batteryTable, name3, bat.BatteryDischarge);
                AddRow2(batteryTable, Resources.RS_BatterieEntladungInsNetz, bat.BatteryDischargeToGrid);

                AddRow2(batteryTable, Resources.RS_BatterieVerluste, bat.BatteryLosses);
                AddRow2(batteryTable, Resources.RS_BatterieVerlusteAh, bat.BatteryLossesAh);

                if (_resultsConfig.hasBattery)
                {
                    // With several battery systems each gets cycle-load and lifetime rows, matched
                    // to GroupResults by list position; with one system the overall results are
                    // used.
                    if (_projectModel.BatterySystemModel.ListOfBatterySystems.Count > 1)
                    {
                        foreach (BatterySystemModelData batterySystem in _projectModel.BatterySystemModel.ListOfBatterySystems)
                        {
                            int s = _projectModel.BatterySystemModel.ListOfBatterySystems.IndexOf(batterySystem);
                            AddRow(batteryTable, $"{Resources.RS_Zyklenbelastung} {s + 1}", battery.GroupResults[s].CycleLoad, 1);
                            batteryTable.Rows.Add($"{Resources.RS_Lebensdauer} {s + 1}",
                                LebensdauerToString(batterySystem.BatterySystem.Battery.IsLithium(), battery.GroupResults[s].LifeTime.YearlyValueSI), Resources.RS_Jahre);
                        }
                    }
                    else
                    {
                        AddRow(batteryTable, Resources.RS_Zyklenbelastung, battery.OverallResults.CycleLoad, 1);
                        batteryTable.Rows.Add(Resources.RS_Lebensdauer, LebensdauerToString(_projectModel.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().BatterySystem.Battery.IsLithium(), battery.OverallResults.LifeTime.YearlyValueSI), Resources.RS_Jahre);

                    }
                }

                if (_resultsConfig.hasElectricCar)
                {
                    batteryTable.AddEmptyRow();
                    AddRow(batteryTable, Resources.RS_VerbrauchEFahrzeug, _projectModel.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance().Round(0), Resources.RS_kWh);
                    double fahrleistung = _projectModel.ElectricVehiclesModel.GetFahrleistungProJahr();
                    AddRow(batteryTable, Resources.RS_FahrleistungProJahr, fahrleistung, Resources.RS_km);
                    // Share of the car's charge not taken from the grid, applied to the yearly
                    // distance. With 500 of 2000 kWh from the grid the share is 0.75, so 12000 km
                    // gives 9000 km in the RS_DavonSolar row.
                    double divided = 1 - car.BatteryGridCharge.YearlyValueSI / car.BatteryTotalCharge.YearlyValueSI;
                    int val = (int)Math.Round(fahrleistung * divided);
                    AddRow(batteryTable, Resources.RS_DavonSolar, val, Resources.RS_km, 0, true);
                }
                tables = new List<ResultsGroup.ResultsTable> { batteryTable };
            }
            else if (_resultsConfig.IsCarAndAcBattery || _resultsConfig.IsCarAndDcBattery)
            {
                tables = new List<ResultsGroup.ResultsTable>();
                var batteryTable2 = ResultsDataTableWrap();
                batteryTable2.AddHeaderRow(Resources.RS_ElektroAuto);
                string battery2now = _resultsConfig.IsCarAndAcBattery ? "" : " " + Resources.RS_MitBatterie; // dc angebunden --> immer mit batterie
                AddRow(batteryTable2, Resources.RS_Anfangsladung, car.BatteryChargeAtBeginning, 0);
                AddRow2(batteryTable2, Resources.RS_Autoladung + " " + Resources.RS_Gesamt, car.BatteryTotalCharge);
                AddRow2(batteryTable2, " - " + Resources.RS_Results_GedecktDurchPV + battery2now, car.BatteryPVCharge);
                if (_resultsConfig.IsCarAndAcBattery)
                {
                    AddRow2(batteryTable2, " - " + Resources.RS_Results_GedecktDurchBatterie, car.BatteryBatteryCharge);
                }
                AddRow2(batteryTable2, " - " + Resources.RS_Results_GedecktDurchNetz, car.BatteryGridCharge);
                AddRow2(batteryTable2, Resources.RS_AutoentladungZurVerbrauchsdeckung, car.BatteryDischarge);
                AddRow2(batteryTable2, Resources.RS_BatterieVerluste, car.BatteryLosses);
                AddRow2(batteryTable2, Resources.RS_BatterieVerlusteAh, car.BatteryLossesAh);

                batteryTable2.AddEmptyRow();
                AddRow(batteryTable2, Resources.RS_VerbrauchEFahrzeug, _projectModel.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance().Round(0), Resources.RS_kWh + " / " + Resources.RS_Jahr);
                double fahrleistung = _projectModel.ElectricVehiclesModel.GetFahrleistungProJahr();
                AddRow(batteryTable2, Resources.RS_FahrleistungProJahr, fahrleistung, Resources.RS_km + " / " + Resources.RS_Jahr);
                double divided = 1 - car.BatteryGridCharge.YearlyValueSI / car.BatteryTotalCharge.YearlyValueSI;
                int val = (int)Math.Round(fahrleistung * divided);
                AddRow(batteryTable2, Resources.RS_DavonSolar, val, Resources.RS_km + " / " + Resources.RS_Jahr, 0, true);
                tables.Add(batteryTable2);

                batteryTable = ResultsDataTableWrap();
                batteryTable.AddHeaderRow(Resources.RS_Batteriesystem);
                AddRow(batteryTable, Resources.RS_Anfangsladung, battery.OverallResults.BatteryChargeAtBeginning, 0);
                AddRow2(batteryTable, Resources.RS_Batterieladung + " " + Resources.RS_Gesamt, battery.OverallResults.BatteryTotalCharge);
                if (_resultsConfig.IsCarAndAcBattery)
                {
                    AddRow2(batteryTable, " - " + Resources.RS_Results_GedecktDurchPV, battery.OverallResults.BatteryPVCharge);
                    AddRow2(batteryTable, " - " + Resources.RS_Results_GedecktDurchNetz, battery.OverallResults.BatteryGridCharge);
                }
                AddRow2(batteryTable, Resources.RS_Batterieenergie_zur_Verbrauchsdeckung, battery.OverallResults.BatteryDischarge);
                if (_resultsConfig.IsCarAndAcBattery)
                {
                    AddRow2(batteryTable, " - " + Resources.RS_Autoladung, car.BatteryBatteryCharge);
                    // With AC coupling the battery discharge is split into the part charged into
                    // the car and the remainder, shown under RS_Verbrauch.
                    AddRow2(batteryTable, " - " + Resources.RS_Verbrauch, battery.OverallResults.BatteryDischarge - car.BatteryBatteryCharge);
                }
                batteryTable.AddEmptyRow();
                AddRow2(batteryTable, Resources.RS_BatterieVerluste, battery.OverallResults.BatteryLosses);
                AddRow2(batteryTable, Resources.RS_BatterieVerlusteAh, battery.OverallResults.BatteryLossesAh);

                if (_projectModel.BatterySystemModel.ListOfBatterySystems.Count > 1)
                {
                    foreach (BatterySystemModelData batterySystem in _projectModel.BatterySystemModel.ListOfBatterySystems)
                    {
                        int s = _projectModel.BatterySystemModel.ListOfBatterySystems.IndexOf(batterySystem);
                        AddRow(batteryTable, $"{Resources.RS_Zyklenbelastung} {s + 1}", battery.GroupResults[s].CycleLoad, 1);
                        batteryTable.Rows.Add($"{Resources.RS_Lebensdauer} {s + 1}", LebensdauerToString(batterySystem.BatterySystem.Battery.IsLithium(), battery.GroupResults[s].LifeTime.YearlyValueSI), Resources.RS_Jahre);
                    }
                }
                else
                {
                    AddRow(batteryTable, Resources.RS_Zyklenbelastung, battery.OverallResults.CycleLoad, 1);
                    batteryTable.Rows.Add(Resources.RS_Lebensdauer, LebensdauerToString(_projectModel.BatterySystemModel.ListOfBatterySystems[0].BatterySystem.Battery.IsLithium(), battery.OverallResults.LifeTime.YearlyValueSI), Resources.RS_Jahre);
                }
                tables.Add(batteryTable);
            }
            else
            {
                tables = new List<ResultsGroup.ResultsTable> { batteryTable };
            }
            return tables;
        }



        /// <summary>
        /// Thermal section: demand parts, total demand including storage losses, and coverage by
        /// boiler, heat pump and heating rod. Solar coverage and avoided CO2 follow, and the table
        /// stays empty when there is no thermal system.
        /// </summary>
        private ResultsGroup.ResultsTable TableThermalSystem()
        {
            ResultsGroup.ResultsTable heatingTable = ResultsDataTableWrap();

            if (!_resultsConfig.hasThermalSystem)
            {
                return heatingTable;
            }

            ThermalModel thermalModel = ProjectController.ProjectModel.ThermalModel;
            ResultsThermal thermalResults = SimResultsModel.Data.ResultsThermal;
            heatingTable.AddHeaderRow(Resources.RS_ThermischesSystem);
            SimulationResult thermicDemandInclStorageLosses = thermalResults.WarmWaterEnergyDemand + thermalResults.HeatingEnergyDemand + thermalResults.StorageLosses;

            if (thermalModel.HasHeizung)
            {
                AddRow2(heatingTable, Resources.RS_Heizbedarf, thermalResults.HeatingEnergyDemand, 0);
            }
            if (thermalModel.HasWarmwasser)
            {
                AddRow2(heatingTable, Resources.RS_Warmwasserbedarf, thermalResults.WarmWaterEnergyDemand, 0);
            }
            AddRow2(heatingTable, Resources.RS_ThermischeVerluste, thermalResults.StorageLosses, 0);
            AddRow2(heatingTable, Resources.RS_Waermebedarf_Gesamt, thermicDemandInclStorageLosses, 0);

            AddRow2(heatingTable, Resources.RS_GedecktDurchKessel, thermalResults.BoilerEnergyDelivery, 0, true);
            if (thermalModel.HasWaermepumpe)
            {
                AddRow2(heatingTable, Resources.RS_GedecktDurchWaermepumpe, thermalResults.HeatpumpThermalEnergyDelivery, 0, true);
                heatingTable.AddEmptyRow();
                AddRow2(heatingTable, Resources.RS_ElektrischerEnergieverbrauchWaermepumpe, thermalResults.HeatpumpElectricalEnergyConsumption, 0);

                AddRow2(heatingTable, Resources.RS_DavonSolar, thermalResults.HeatpumpElectricalSolarEnergyConsumption, 0, true);
                heatingTable.AddEmptyRow();
                // The heat pump's solar coverage is its solar share of electricity times its share
                // of the total heat demand: 1500 / 3000 × 6000 / 8000 = 0.5 × 0.75 = 0.375.
                SimulationResult solarCoverageRatio = (thermalResults.HeatpumpElectricalSolarEnergyConsumption / thermalResults.HeatpumpElectricalEnergyConsumption) *
                                                       (thermalResults.HeatpumpThermalEnergyDelivery / thermicDemandInclStorageLosses);
                AddRow(heatingTable, Resources.RS_SolareDeckungsrate + " " + Resources.RS_ThermischesSystem, solarCoverageRatio, 1);
            }
            if (thermalModel.HasHeizstab)
            {
                AddRow2(heatingTable, Resources.RS_GedecktDurchHeizstab, thermalResults.EnergyUsedInHeatingRod, 0, true);
                heatingTable.AddEmptyRow();
                // For a heating rod, solar coverage is the rod's energy divided by the total heat
                // demand including storage losses.
                AddRow(heatingTable, Resources.RS_SolareDeckungsrate + " " + Resources.RS_ThermischesSystem, thermalResults.EnergyUsedInHeatingRod / thermicDemandInclStorageLosses, 1);
            }
            heatingTable.Rows.Add(Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.EmissionseinsparungThermisch(ProjectController.ProjectModel).Round(0).ToString("#."), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr);

            return heatingTable;
        }



        /// <summary>
        /// Self-sufficiency section with total consumption, grid supply and the ratio.
        /// </summary>
        private ResultsGroup.ResultsTable OverviewTable()
        {
            ResultsGroup.ResultsTable overviews = ResultsDataTableWrap();
            // The total consumption depends on the configuration and includes the surplus
            // consumption, as the self-sufficiency is worked out from it. Car and battery together
            // include the car charge. A thermal system replaces all other cases with the value that
            // includes surplus and heat consumers.
            SimulationResult verbrauch = _resultsConfig.hasBattery ? SimResultsModel.VerbrauchInclWrStandByAndUeberschuss(ProjectController.ProjectModel) : SimResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss();
            if (_resultsConfig.IsCarAndAcBattery || _resultsConfig.IsCarAndDcBattery)
            {
                verbrauch = SimResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss();
            }

            if (_resultsConfig.hasThermalSystem)
            {
                verbrauch = SimResultsModel.VerbrauchInclWrStandByUeberschussAndThermal(_projectModel);
            }
            ResultsConsumption consumption = SimResultsModel.Data.ResultsConsumption;
            overviews.AddHeaderRow(Resources.RS_Autarkiegrad);
            AddRow2(overviews, Resources.RS_Gesamtverbrauch, verbrauch);
            AddRow2(overviews, Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply);
            // The ratio row shows SolarCoverageRatio as stored; it is not recomputed from the two
            // rows above.
            AddRow(overviews, Resources.RS_Autarkiegrad, consumption.SolarCoverageRatio, 1);
            return overviews;
        }

        /// <summary>
        /// Writes one block per module area that has results, with empty rows between blocks and
        /// none after the last area. Areas missing from ResultsModuleAreas are skipped, but the
        /// meteo entry is still chosen by the area's position in the list.
        /// </summary>
        private void ResultsTableModuleAreas(ResultsGroup.ResultsTable grid)
        {
            ModuleAreaList areaList = _projectModel.PvGeneratorModel.Data.ModuleAreaList;
            for (int i = 0; i < areaList.Count; i++)
            {
                ModuleAreaModel area = areaList[i];
                if (!SimResultsModel.Data.ResultsModuleAreas.ContainsKey(area.Data.Id))
                {
                    continue;
                }
                EnergiebilanzResultsPVFeld energieBilanzPv = SimResultsModel.Data.ResultsEnergyBalanceMeteo[i + 1]; //ueberspringt ersten Eintrag mit Jahres info
                ResultsModuleArea solarFieldResult = SimResultsModel.Data.ResultsModuleAreas[area.Data.Id];

                grid.AddHeaderRow(area.Data.Name);
                AddRow(grid, Resources.RS_PVGeneratorleistung, area.Generatorleistung, Resources.RS_kWp, 2, false);
                grid.Rows.Add(Resources.RS_Generatorflaeche, area.Generatorflaeche.ToUserValueWithDecimalPlaces(2, Quantity.Flaeche), UnitExtension.GetUnitSymbol(Quantity.Flaeche));
                // Irradiation is stored in joules per m². Dividing by 1000 × 3600 gives kWh/m², so
                // 3.96e9 J/m² becomes 1100 kWh/m², and the next row subtracts the reflection from
                // that.
                double globalstrahlung = energieBilanzPv.EB_Meteo5_GlobalstrahlungAufModul.YearlyValueSI / (1000.0 * 3600.0);
                double reflexion = energieBilanzPv.EB_Meteo4_Reflexion.YearlyValueSI / (1000.0 * 3600.0);
                AddRow(grid, Resources.RS_EB_Meteo5_GlobalstrahlungAufModul, globalstrahlung, "kWh/m²", 2, false);
                AddRow(grid, Resources.RS_EB_Meteo_GlobalstrahlungAufModulOhneReflexion, globalstrahlung - reflexion, "kWh/m²", 2, false);
                AddRow(grid, Resources.RS_Anlagennutzungsgrad, solarFieldResult.PR.YearlyValueSI * 100, "%", 2, false);
                AddRow(grid, Resources.RS_PVGeneratorEnergie, solarFieldResult.PVEnergyAC.YearlyValueSI, SimResultsModel.PVGeneratorenergieACOhneStandby.UnitPerYear, 2, false);
                AddRow(grid, Resources.RS_SpezJahresertrag, solarFieldResult.SpecificAnnualEnergyYield.YearlyValueSI, $"{SimResultsModel.SpezJahresErtrag(ProjectController.ProjectModel).Unit}/{Resources.RS_kWp}", 2, false);
                if (i + 1 != areaList.Count)
                {
                    grid.AddEmptyRow();
                }
            }
        }

        /// <summary>
        /// Returns null unless the climate location IsGermany and the system is not off-grid.
        /// Missing EnEV results are calculated on demand and stored in the project's result model
        /// before the table is built.
        /// </summary>
        private ResultsGroup.ResultsTable CreateTableSEG()
        {
            if (!_projectModel.MeteoModel.Data.ClimateLocationModel.IsGermany || _resultsConfig.isOffGrid)
            {
                return null;
            }

            if (_projectModel.ResultModel.SimulationResultsModel.Data.ResultsEnEV == null)
            {
                new EnEvResultsCalculator().CalculateEnEVResults(_projectModel);
            }

            SimulationResult enevResult = _projectModel.ResultModel.SimulationResultsModel.Data.ResultsEnEV;
            ResultsGroup.ResultsTable table = ResultsDataTableWrap();
            table.TableType = ResultsGroup.ResultsTable.ResultTableType.ResultsEnEV;
            table.TableName = Resources.RS_Energieertrag_für_EnEV;
            table.AddHeaderRow(Resources.RS_Energieertrag_nach_DIN_15316_4_6);

            for (int month = 0; month < 12; month++)
            {
                // Monthly values are converted from joules to kWh by dividing by 1000 and 3600,
                // then rounded to one decimal.
                table.Rows.Add(Date.FullMonths[month], (enevResult.MonthlyValuesSI[month] / 1000 / 3600).Round(1), Resources.RS_kWh);
            }
            table.AddBoldRow(Resources.Rs_Jahreswert, enevResult.ValueInCurrentUnit(1, false), Resources.RS_kWh);
            table.AddEmptyRow();
            table.AddEmptyRow();
            table.AddFooterRow(string.Format("{0}:", Resources.RS_Randbedingungen));
            table.AddFooterRow(Resources.rs_Klimadaten_nach_DIN_V_18599_10);

            // For each module area the footer lists its name in upper case, the factors from
            // ENeVBerechnung for its cell type and mounting, and its orientation and tilt, with a
            // blank footer between areas.
            ModuleAreaList areaList = _projectModel.PvGeneratorModel.Data.ModuleAreaList;
            for (int i = 0; i < areaList.Count; i++)
            {
                ModuleAreaModel area = areaList[i];
                table.AddFooterRow(area.Data.Name.ToUpper());
                double systemleistungsfaktor = ENeVBerechnung.fperf(CellTypeHelper.GetCellTypesId(area.Data.PvModuleModel.Data.CellType), area.Data.EinbausituationDirekteEingabe.Value);
                double peakleistungskoeffizient = ENeVBerechnung.getKpk(CellTypeHelper.GetCellTypesId(area.Data.PvModuleModel.Data.CellType));
                // The factors use the invariant culture, so they print with a dot as decimal
                // separator whatever the current culture.
                table.AddFooterRow(string.Format("{0}: ", Resources.RS_Systemleistungsfaktor) + systemleistungsfaktor.Round(2).ToString(CultureInfo.InvariantCulture));
                table.AddFooterRow(string.Format("{0}: ", Resources.RS_Peakleistungskoeffizient) + peakleistungskoeffizient.Round(4).ToString(CultureInfo.InvariantCulture));
                MyPoint himmelsrichtung = ENeVBerechnung.getHimmelsrichtung((double)area.UsedModulausrichtung);
                table.AddFooterRow(string.Format("{0}: ", Resources.RS_Ausrichtung) + himmelsrichtung.Wert);
                MyPoint neigung = ENeVBerechnung.getNeigung((double)area.UsedModulneigung);
                table.AddFooterRow(string.Format("{0}: ", Resources.RS_Neigung) + neigung.Wert);
                if (i + 1 != areaList.Count)
                {
                    table.AddFooterRow(string.Empty);
                }
            }
            return table;
        }

        /// <summary>
        /// Each chart wrapper creates a new ResultsPresenterDiagrams for the current project and
        /// returns one chart from it.
        /// </summary>
        public ChartDTO ErtragsDiagrammNeu()
        {
            return new ResultsPresenterDiagrams(_projectModel).ErtragsDiagramm();
        }

        public ChartDTO ErtragsdiagrammVerbrauchssichtNeu()
        {
            return new ResultsPresenterDiagrams(_projectModel).ErtragsdiagrammVerbrauchssicht();
        }

        public ChartDTO ErtragsdiagrammVerbrauchssichtMitStorageNeu()
        {
            return new ResultsPresenterDiagrams(_projectModel).ErtragsdiagrammVerbrauchssichtMitStorage();
        }

        public ChartDTO ErtragsdiagrammPVNutzungssichtNeu()
        {
            return new ResultsPresenterDiagrams(_projectModel).ErtragsdiagrammPVNutzungssicht();
        }

        public ChartDTO ErtragsdiagrammUeberschuss()
        {
            return new ResultsPresenterDiagrams(_projectModel).CreateUeberschussDiagram();
        }

        public ChartDTO DiagramThermalSystem()
        {
            return new ResultsPresenterDiagrams(_projectModel).CreateThermalDiagram();
        }

        /// <summary>
        /// Copies the charts from ResultsPresenterDiagrams into a new list that callers can extend.
        /// </summary>
        private List<ChartDTO> CreateDiagrammeSimulation()
        {
            var charts = new List<ChartDTO>();
            charts.AddRange(new ResultsPresenterDiagrams(_projectModel).CreateDiagrammeSimulation());
            return charts;
        }

        /// <summary>
        /// Renders the energy-flow graphic. EnergieFlussSvg builds the SVG from the project, its
        /// results and the current file name, and SvgDocument opens it and draws it into an 1800 ×
        /// 1362 bitmap.
        /// </summary>
        public Image CreateEnergieflussGrafik()
        {
            return SvgDocument.Open(new EnergieFlussSvg().GetEnergieFlussAsXml(_projectModel, _projectModel.ResultModel.SimulationResultsModel, ProjectController.FileName)).Draw(1800, 1362);
        }
    }
}
