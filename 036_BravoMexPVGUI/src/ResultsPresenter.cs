/*
 * Turns the simulation and economy results of a PV project into display data: ResultsTable grids,
 * ChartDTO diagram descriptions and summary lines for a results view. The constructor reads the
 * project flags into _resultsConfig. It then fills ResultsTree with three ResultsGroup entries in
 * a fixed order: time-analysis simulation, energy balance, economy. The economy results are mapped
 * into the calculations wrapper just before the economy group, the only group built from it. Most
 * row helpers write into the shared _currentTable, so each table builder points that field at its
 * own table before calling them. Net-metering tables and charts use CalculateEnergiekonto, which
 * sums the monthly series of all energy accounts.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.Common.UnitConversion;
using QuareTix.PV.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.EnergieFluss;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Model;
using QuareTix.PV.Main.Results;
using Svg;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.OldModels;
using ResultsTable = QuareTix.PV.Main.Results.ResultsGroup.ResultsTable;


namespace BravoMex.PV.GUI
{

    /// <summary>
    /// Builds all of its tables and groups eagerly in the constructor. ShowResults, CreateDiagramms
    /// and the public table builders can be called afterwards, and each call builds new output
    /// objects.
    /// </summary>
    public class ResultsPresenter
    {
        #region Properties

        /// <summary>
        /// Read once from the project's result model in the constructor; the simulation rows,
        /// per-area rows and summary lines take their values from here.
        /// </summary>
        public readonly SimulationResultsModel SimResultsModel;

        private readonly ProjectModel _projekt;

        /// <summary>
        /// The constructor adds the simulation, energy balance and economy groups in that order,
        /// and nothing else in this class adds to it.
        /// </summary>
        public List<ResultsGroup> ResultsTree { get; } = new List<ResultsGroup>();

        /// <summary>
        /// Starts as an empty wrapper and is replaced by MappingOfEconomy. The economy tables,
        /// ShowResults and the cash flow and electricity cost charts read it, so they must run
        /// after the mapping.
        /// </summary>
        private EconomyWrapper calculations = new EconomyWrapper();

        private EconomyModel EconomyModel => _projekt.EconomyModel;

        /// <summary>
        /// Set by CreateResultsConfig at the start of the constructor. Its flags decide which rows,
        /// sections and charts appear, so every builder below depends on it being set first.
        /// </summary>
        private ResultsConfig _resultsConfig;

        /// <summary>
        /// Table that the row helpers currently write into.
        /// </summary>
        private ResultsTable _currentTable;

        private IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<ResultsPresenter>();
        public IAlsavexLogger Logger { get => _logger; set => _logger = value; }

        #endregion Properties

        #region Methods
        /// <summary>
        /// The call order matters. The config must exist before any builder runs, and
        /// MappingOfEconomy must fill calculations before CreateEconomyTableAndDiagrams reads it.
        /// The simulation and energy balance groups are built while calculations still holds the
        /// empty initial wrapper; this works because neither of them reads it.
        /// </summary>
        public ResultsPresenter(ProjectModel model)
        {
            _projekt = model;
            SimResultsModel = model.ResultModel.SimulationResultsModel;


            CreateResultsConfig();
            CreateSimulationTableAndDiagrams();
            CreateEnergieBilanzTable();
            calculations = MappingOfEconomy();
            CreateEconomyTableAndDiagrams();
        }

        /// <summary>
        /// Copies the system type flags and the feed-in concept into a ResultsConfig. isNetMetering
        /// and isUeberschuss come from the same Einspeisekonzept value, so at most one of them is
        /// true, and with Einspeiseverguetung both are false.
        /// </summary>
        private void CreateResultsConfig()
        {
            SystemTypeInfo systemTypeInfo = _projekt.SystemTypeInfo;
            Einspeisekonzept einspeisekonzept = _projekt.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept;

            // isBatterieAcKopplung is also true when the system has no battery at all. A car-only
            // system therefore passes the AC-coupling checks in the consumption rows, and only a
            // DC-coupled battery makes the flag false.
            _resultsConfig = new ResultsConfig()
            {
                isOffGrid = systemTypeInfo.HasOffGrid,
                isNetMetering = einspeisekonzept == Einspeisekonzept.NetMetering,
                isUeberschuss = einspeisekonzept == Einspeisekonzept.EnergyMetering,
                isBackUp = systemTypeInfo.HasBackUpGenerator,
                Generatorleistung = _projekt.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung,
                isVerbrauch = systemTypeInfo.HasConsumption,
                isBatterie = systemTypeInfo.HasBatterySystem,
                isBatterieAcKopplung = _projekt.BatterySystemModel.IsAcCoupling || !systemTypeInfo.HasBatterySystem,
                isElectricCar = systemTypeInfo.HasElectricCar,
            };
        }
        /// <summary>
        /// Gets diagrams for results tab. 
        /// </summary>
        /// <param name="isEconomy">Economy results are shown in a different tab with different diagrams</param>
        public List<ChartDTO> CreateDiagramms( bool isEconomy )
        {
            List<ChartDTO> diagrams;

            if ( isEconomy )
            {
                diagrams = CreateEconomyDiagramms();
            }
            else
            {
                // On the simulation tab the generic simulation diagrams come first, then the yield
                // diagram. After that comes either the monthly cost chart for net metering or the
                // consumption views for grid-connected systems with consumption; the storage view
                // is added only when storage exists.
                diagrams = CreateSimulationDiagrams();

                diagrams.Add( ErtragsDiagrammNeu() );
                if ( _resultsConfig.isNetMetering )
                {
                    // The chart compares the monthly costs without and with solar, summed over all
                    // energy accounts.
                    EnergiekontoModel energiekonto = CalculateEnergiekonto();
                    diagrams.Add( CreateStromkostenDiagramm( energiekonto.Data.KostenOhneSolar.Value.ToList(), energiekonto.Data.KostenMitSolar.Value.ToList() ) );
                }
                else if ( _projekt.SystemTypeInfo.HasConsumption && !_projekt.SystemTypeInfo.HasOffGrid )
                {
                    diagrams.Add( ErtragsdiagrammPVNutzungssichtNeu() );
                    diagrams.Add( ErtragsdiagrammVerbrauchssichtNeu() );
                    if ( _projekt.SystemTypeInfo.HasStorage )
                        diagrams.Add( ErtragsdiagrammVerbrauchssichtMitStorageNeu() );
                }
            }
            return diagrams;
        }
        /// <summary>
        /// Fills the view's summary as a flat list of alternating caption and value strings, then
        /// sets its diagrams. The off-grid branch and the grid branch each add eight pairs, sixteen
        /// strings in total, so a view that reads the list in pairs gets the same layout either
        /// way.
        /// </summary>
        public void ShowResults(IErgebnisView view)
        {
            List<string> resultLines = new List<string>();

            // Off-grid cost figures come from EconomyOffgridHelper, not from calculations.
            EconomyOffgridHelper ecm = new EconomyOffgridHelper(_projekt);

            ResultsOffGrid offgrid = SimResultsModel.Data.ResultsOffGrid;
            ResultsConsumption consumption = SimResultsModel.Data.ResultsConsumption;

            if ( _resultsConfig.isOffGrid )
            {
                resultLines.Add( Resources.RS_Brennstoffkosten ); resultLines.Add( ecm.JahresBrennstoffkosten.ToCurrencyString() + "/" + Resources.RS_Jahr ); //Brennstoffkosten / Jahr	- ja
                resultLines.Add( Resources.RS_SummeInvestitionkosten ); resultLines.Add( ecm.Gesamtkosten.ToCurrencyString() ); //Summe Investitionkosten	- ja
                resultLines.Add( Resources.RS_SpezifischeKosten ); resultLines.Add( ecm.SpezKosten.ToCurrencyString() + "/kWh" ); //Spezifische kosten	- ja
                resultLines.Add( Resources.RS_PVGeneratorEnergie ); resultLines.Add( offgrid.PVEnergyControlled.ValueAndUnitPerYear() ); //PV-Generatorenergie	- ja
                resultLines.Add( Resources.RS_SpezJahresertrag ); resultLines.Add( String.Format( "{0} {1}/kWp", offgrid.SpecificAnnualEnergyYield.ValueAndUnit( 0 ), Resources.RS_kWp ) ); //Spezifischer Jahresertrag(1)	ja
                resultLines.Add( Resources.RS_Anlagennutzungsgrad ); resultLines.Add( SimResultsModel.PR( ProjectController.ProjectModel ).ValueAndUnit( 1 ) ); //Anlagennutzungsgrad(1)	ja
                resultLines.Add( Resources.RS_Systemwirkungsgrad ); resultLines.Add( offgrid.SystemEfficiency.ValueAndUnit( 1 ) ); //Systemwirkungsgrad(1)	ja
                resultLines.Add( Resources.RS_SolareDeckungsrate ); resultLines.Add( consumption.SolarCoverageRatio.ValueAndUnit( 1 ) ); //Solare Deckungsrate(1)	ja
            }
            else
            {
                // When GetFremdkapitalAnteil returns 1 or more, both the caption and the value
                // stay empty strings, so the pair still holds its slot in the list.
                string ROIInfo = string.Empty;
                double Fremdkapitalanteil = this.EconomyModel.GetFremdkapitalAnteil( _resultsConfig.Generatorleistung );
                if ( Fremdkapitalanteil < 1 )
                {
                    // Only the caption follows HatFremdkapital; in both cases the value shown is
                    // Eigenkapitalrendite.
                    ROIInfo = this.calculations.HatFremdkapital ? Resources.RS_Eigenkapitalrendite : Resources.RS_Gesamtkapitalrendite; //Eigenkapitalrendite / Gesamtkapitalrendite
                }
                resultLines.Add( ROIInfo ); resultLines.Add( Fremdkapitalanteil < 1 ? this.calculations.Eigenkapitalrendite.WertAndUnit : string.Empty );

                //Check for the feedinmodel
                if ( _projekt.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.Einspeiseverguetung )
                {
                    resultLines.Add( Resources.RS_Gesamtverguetung ); resultLines.Add( this.calculations.EinspeiseverguetungImErstenJahr.WertAndUnit ); //Gesamtvergütung im ersten Jahr(1)
                }
                else
                {
                    // For feed-in concepts other than Einspeiseverguetung, the first entries of
                    // yearly remuneration and yearly savings are added, e.g. 300 + 450 = 750. The
                    // sum is rounded to one place and shown with the unit of the first-year
                    // feed-in value.
                    double ersparnisseundverguetung = this.EconomyModel.Data.JaehrlicheVerguetung[0] + this.EconomyModel.Data.JaehrlicheEinsparungen[0];
                    resultLines.Add( Resources.rs_Erlöse_und_Einsparungen ); resultLines.Add( String.Format( "{0} {1}", ersparnisseundverguetung.Round(1), this.calculations.EinspeiseverguetungImErstenJahr.Unit ) ); //Gesamtvergütung im ersten Jahr(1)
                }
                resultLines.Add( Resources.RS_KumulierterCashflow ); resultLines.Add( this.calculations.KumulierterCashFlow.WertAndUnit ); //Kumulierter CashFlow am Ende des Betrachtungszeitraums(1)
                resultLines.Add( Resources.RS_PVGeneratorEnergie ); resultLines.Add( SimResultsModel.PVGeneratorenergieAC.ValueAndUnitPerYear() ); //PV-Generatorenergie
                resultLines.Add( Resources.RS_SpezJahresertrag ); resultLines.Add( String.Format( "{0} {1}/kWp", SimResultsModel.SpezJahresErtrag( ProjectController.ProjectModel ).ValueAndUnit( 2 ), Resources.RS_kWp ) ); //Spezifischer Jahresertrag(1)
                resultLines.Add( Resources.RS_Anlagennutzungsgrad ); resultLines.Add( SimResultsModel.PR( ProjectController.ProjectModel ).ValueAndUnit( 1 ) );//Anlagennutzungsgrad(1)
                if ( _resultsConfig.isNetMetering )
                {
                    SimulationResult excessEnergy = SimResultsModel.Data.ResultsConsumption.ExcessEnergyInKWh;
                    // A negative yearly excess means more energy was drawn than fed in. The
                    // caption then switches to grid supply, and the same sign test is passed on to
                    // ValueAndUnitPerYear.
                    resultLines.Add( excessEnergy.YearlyValueSI < 0 ? Resources.RS_Netzbezug : Resources.rs_Energieüberschuss );
                    resultLines.Add( excessEnergy.ValueAndUnitPerYear( 0, excessEnergy.YearlyValueSI < 0 ) );
                    // The two empty strings pad this single pair, so that net metering yields as
                    // many strings as the two-pair else branch.
                    resultLines.Add( string.Empty );
                    resultLines.Add( string.Empty );
                }
                else
                {
                    resultLines.Add( Resources.RS_Netzbezug ); resultLines.Add( consumption.GridSupply.ValueAndUnitPerYear() ); //Netzbezug
                    resultLines.Add( Resources.RS_Netzeinspeisung ); resultLines.Add( consumption.GridFeedIn.ValueAndUnitPerYear() ); //Netzeinspeisung
                }
            }
            view.Ergebnisse = resultLines;

            // Repeats the diagram selection that CreateDiagramms makes for the simulation tab, but
            // without the generic simulation diagrams in front.
            List<ChartDTO> resultsDiagramms = new List<ChartDTO> {
                ErtragsDiagrammNeu()
            };
            if ( _resultsConfig.isNetMetering )
            {
                var eingabeKontoModel = CalculateEnergiekonto();
                resultsDiagramms.Add( CreateStromkostenDiagramm( eingabeKontoModel.Data.KostenOhneSolar.Value.ToList(), eingabeKontoModel.Data.KostenMitSolar.Value.ToList() ) );
            }
            else if ( _projekt.SystemTypeInfo.HasConsumption && !_projekt.SystemTypeInfo.HasOffGrid )
            {
                resultsDiagramms.Add( ErtragsdiagrammPVNutzungssichtNeu() );
                resultsDiagramms.Add( ErtragsdiagrammVerbrauchssichtNeu() );
                if ( _projekt.SystemTypeInfo.HasStorage )
                    resultsDiagramms.Add( ErtragsdiagrammVerbrauchssichtMitStorageNeu() );
            }

            view.DiagrammResults = resultsDiagramms;
        }
        /// <summary>
        /// Maps the economy results model and the project into a new EconomyWrapper, stores it in
        /// calculations and returns the same instance. The constructor assigns the returned value
        /// to the field again, which leaves the field as it is.
        /// </summary>
        public EconomyWrapper MappingOfEconomy()
        {
            var mapping = new EconomyMapping( new EconomyWrapper(), EconomyModel.Data.ResultsModel , _projekt );
            calculations = mapping.MapData( _projekt );

            return calculations;
        }

        /// <summary>
        /// Shape shared by every table that the row helpers fill. The helpers write the caption
        /// into column 0, the value into numeric column 1 and the unit text into column 2. The
        /// three fill weights, one per column, give relative widths of 60:20:10.
        /// </summary>
        private ResultsTable CreateBaseTable()
        {
            var table = new ResultsTable();

            table.Columns.Add( Resources.rs_Bezeichnung , typeof( string ) );
            table.AddNumericColumn( Resources.rs_Wert_Einheit , typeof( string ) );
            table.Columns.Add( Resources.rs_Wert , typeof( string ) );
            table.FillWeights.Add( 60 );
            table.FillWeights.Add( 20 );
            table.FillWeights.Add( 10 );

            return table;
        }

        /// <summary>
        /// Builds the off-grid economy table. _currentTable must point at it before
        /// AddRowCalculationInfoDIN18599 runs, because that helper writes there and not into the
        /// local variable. Component counts come from EconomyOffgridHelper and cost figures from
        /// calculations; the generator count row and the fuel cost row appear only with a backup
        /// generator.
        /// </summary>
        private ResultsTable CreateTableOffgrid()
        {
            var table = CreateBaseTable();
            this._currentTable = table;
            var econ = new EconomyOffgridHelper( this._projekt );

            table.AddHeaderRow( Resources.RS_Anlagendaten );
            AddRowCalculationInfoDIN18599( Resources.RS_Betrachtungszeitraum , calculations.Betrachtungszeitraum );
            table.AddEmptyRow();
            table.AddHeaderRow( Resources.RS_Anzahl_Systemkomponeten ); //"Anzahl unterschiedlicher Systemkomponenten"
            table.Rows.Add( new object[] { Resources.RS_AnzahlPVModule, econ.Count( TypeOfProduct.Module ) } );
            table.Rows.Add( new object[] { Resources.RS_AnzahlWechselrichter, econ.Count( TypeOfProduct.Inverter ) } );
            table.Rows.Add( new object[] { Resources.RS_AnzahlBatterieWR, econ.Count( TypeOfProduct.ClusterInverter ) } );
            table.Rows.Add( new object[] { Resources.RS_AnzahlBatterien, econ.Count( TypeOfProduct.Battery ) } );
            if ( _resultsConfig.isBackUp )
                table.Rows.Add( new object[] { Resources.RS_AnzahlZusatzgeneratoren, econ.Count( TypeOfProduct.BackUpGenerator ) } );
            table.AddEmptyRow();

            table.AddHeaderRow( Resources.RS_Wirtschaftlichkeitsanalyse ); //"Wirtschaftlichkeitsanalyse"
            if ( _resultsConfig.isBackUp )
                AddRowCalculationInfoDIN18599( Resources.RS_Brennstoffkosten, this.calculations.Brennstoffkosten );

            AddRowCalculationInfoDIN18599( Resources.RS_SummeInvestitionkosten, this.calculations.InvestitionskostenProJahr );
            AddRowCalculationInfoDIN18599( Resources.RS_SpezifischeKosten, this.calculations.SpezifischeKosten);

            return table;
        }

        /// <summary>
        /// Builds the grid-connected economy table in a fixed section order: system data, key
        /// economic figures, payment overview, credits, then remuneration and savings. The section
        /// helpers receive the table but also write through _currentTable, so both must be the same
        /// object; that is why _currentTable is set before the first helper runs.
        /// </summary>
        private ResultsTable CreateTableInGridMode()
        {
            var resultTable = CreateBaseTable();
            // The base weights are replaced so that the unit column gets weight 11 instead of 10.
            resultTable.FillWeights.Clear();
            resultTable.FillWeights.Add( 60 );
            resultTable.FillWeights.Add( 20 );
            resultTable.FillWeights.Add( 11 );

            resultTable.TableName = Resources.RS_Anlagendaten; // Zeigen im Bericht im Titel an

            this._currentTable = resultTable;

            //Tabelle zu Anlagegrunddaten
            RowsAnlagenDaten(resultTable);

            //Tabelle zu den wichtigsten wirtschaftlichenKenngroessen
            RowsWirtschaftlicheKenngroessen(resultTable);

            //Tabelle zu Investitionen, Einmalzahlungen, Förderungen,...
            TableZahlungsUebersicht(resultTable);

            //Kredite
            RowsEinmalZahlungenUebersicht(resultTable);

            //Vergütung und Ersparnisse
            RowsVergütungErsparnisse(resultTable);

            //Fußnote zur P90-Berechnung
            double p90Percent = this._projekt.EconomyModel.Data.P90Model.Data.P50P90PCustom;
            // The footnote appears only when P50P90PCustom is not exactly 50 and the system has no
            // consumption; the percentage is inserted in the current culture's number format.
            if (!p90Percent.Equals( 50 ) && !this._projekt.SystemTypeInfo.HasConsumption )
            {
                resultTable.AddFooterRow( string.Format( Resources.RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag, p90Percent.ToString( CultureInfo.CurrentCulture )  ) ); //(*) Alle Angaben beziehen sich auf den {0}-Ertrag
            }

            return resultTable;
        }

        #region CreateResultsTable
        /// <summary>
        /// Builds one combined account by adding up, month by month, eighteen series from every
        /// energy account of the balancing model, cumulative series included. Only indexes 0 to 11
        /// are touched, so each series needs at least twelve values. The sums are added onto
        /// whatever the new EnergiekontoModel holds, so they are plain sums only if it starts at
        /// zero. Example: two accounts with a January Netzbezug of 120 and 80 then give 200. With
        /// no accounts the new model comes back untouched.
        /// </summary>
        private EnergiekontoModel CalculateEnergiekonto()
        {
            var result = new EnergiekontoModel( _projekt );

            foreach ( EnergiekontoModel tempKonto in this._projekt.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos )
            {
                //Alle Monatswerte zusammengefasst
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.KummulierterSaldoInKWh.Value[i] += tempKonto.Data.KummulierterSaldoInKWh.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.Netzbezug.Value[i] += tempKonto.Data.Netzbezug.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.Verbrauch.Value[i] += tempKonto.Data.Verbrauch.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.VerloreneNetzeinspeisung.Value[i] += tempKonto.Data.VerloreneNetzeinspeisung.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.PVErzeugung.Value[i] += tempKonto.Data.PVErzeugung.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.PVErzeugungOhneDegradation.Value[i] += tempKonto.Data.PVErzeugungOhneDegradation.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.GutschriftAusVormonat.Value[i] += tempKonto.Data.GutschriftAusVormonat.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.Rechnung.Value[i] += tempKonto.Data.Rechnung.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.Verlust.Value[i] += tempKonto.Data.Verlust.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.GutschriftMonat.Value[i] += tempKonto.Data.GutschriftMonat.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.GutschriftKumuliert.Value[i] += tempKonto.Data.GutschriftKumuliert.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.PeriodenErsparnisse.Value[i] += tempKonto.Data.PeriodenErsparnisse.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.PeriodenErsparnisseKumuliert.Value[i] += tempKonto.Data.PeriodenErsparnisseKumuliert.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.PeriodenSaldoInKWh.Value[i] += tempKonto.Data.PeriodenSaldoInKWh.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.PeriodenSaldoInKWhNachCap.Value[i] += tempKonto.Data.PeriodenSaldoInKWhNachCap.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.KostenOhneSolar.Value[i] += tempKonto.Data.KostenOhneSolar.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.KostenMitSolar.Value[i] += tempKonto.Data.KostenMitSolar.Value[i];
                }
                for ( int i = 0; i < 12; i++ )
                {
                    result.Data.KostenErsparnis.Value[i] += tempKonto.Data.KostenErsparnis.Value[i];
                }
            }
            return result;
        }
        #endregion

        #region CreateEnEVTable
        /// <summary>
        /// Returns null for locations outside Germany and for off-grid systems;
        /// CreateSimulationTableAndDiagrams then nests nothing. If the EnEV result is still null,
        /// it is first computed with the config directory path and then read back from the project.
        /// </summary>
        public ResultsTable CreateEnEVMonatswerteTable()
        {
            if ( !this._projekt.MeteoModel.Data.ClimateLocationModel.IsGermany || this._resultsConfig.isOffGrid ) return null;

            if ( this._projekt.ResultModel.SimulationResultsModel.Data.ResultsEnEV == null )
            {
                var enev = new EnEvResultsCalculator();
                enev.CalculateEnEVResults( ( (IPathProperties) ProgramManagement.Paths ).ConfigDir, this._projekt );
            }
            SimulationResult ergebnis = this._projekt.ResultModel.SimulationResultsModel.Data.ResultsEnEV;

            var table = CreateBaseTable();
            table.TableName = Resources.RS_Energieertrag_für_EnEV;
            table.AddHeaderRow( Resources.RS_Energieertrag_nach_DIN_15316_4_6 ); //Energieertrag nach DIN 15316-4-6

            //Monatliche Werte

            for ( int i = 0; i < 12; i++ )
            {
                // Dividing by 1000 and by 3600 turns the SI energy value (joules) into kWh, e.g.
                // 3.6e9 becomes 1000.0.
                table.Rows.Add( new object[] { QuareTix.Common.Helper.Date.FullMonths[i], (ergebnis.MonthlyValuesSI[i] / 1000 / 3600).Round( 1 ), Resources.RS_kWh } );
            }

            //Jahreswert
            table.AddBoldRow( Resources.Rs_Jahreswert, ergebnis.ValueInCurrentUnit( 1, false ), Resources.RS_kWh );

            table.AddEmptyRow();
            table.AddEmptyRow();
            //Randbedingungen
            table.AddFooterRow( String.Format( "{0}:", Resources.RS_Randbedingungen ) ); //Randbedingungen:
            table.AddFooterRow( Resources.rs_Klimadaten_nach_DIN_V_18599_10 ); //Klimadaten nach DIN V 18599-10

            // Each module area adds a block of footer rows: its upper-cased name, the system
            // performance factor (two places) and the peak power coefficient (four places) looked
            // up by cell type, then orientation and tilt. The factors use the invariant culture,
            // so their decimal separator is a dot in every UI language.
            ModuleAreaList modulareaList = this._projekt.PvGeneratorModel.Data.ModuleAreaList;
            for ( int index = 0; index < modulareaList.Count; index++ )
            {
                ModuleAreaModel modulArea = modulareaList[index];

                table.AddFooterRow( modulArea.Data.Name.ToUpper() );

                double systemPerformanceFactor = ENeVBerechnung.fperf( modulArea.Data.PvModuleModel.Data.CellType.GetCellTypesId(), modulArea.Data.EinbausituationDirekteEingabe.Value );
                double peakPowerFactor = ENeVBerechnung.getKpk( modulArea.Data.PvModuleModel.Data.CellType.GetCellTypesId() );
                table.AddFooterRow( String.Format( "{0}:", Resources.RS_Systemleistungsfaktor ) + systemPerformanceFactor.Round( 2 ).ToString( CultureInfo.InvariantCulture ) );
                table.AddFooterRow( String.Format( "{0}:", Resources.RS_Peakleistungskoeffizient ) + peakPowerFactor.Round( 4 ).ToString( CultureInfo.InvariantCulture ) );

                MyPoint wert;

                wert = ENeVBerechnung.getHimmelsrichtung( modulArea.UsedModulausrichtung );
                table.AddFooterRow( String.Format( "{0}:", Resources.RS_Ausrichtung ) + wert.Wert );

                wert = ENeVBerechnung.getNeigung( modulArea.UsedModulneigung );
                table.AddFooterRow( String.Format( "{0}:", Resources.RS_Neigung ) + wert.Wert );

                // A blank footer row separates module areas, but none follows the last area.
                if ( index + 1 != modulareaList.Count )
                {
                    table.AddFooterRow( string.Empty );
                }
            }

            return table;
        }
        #endregion

        /// <summary>
        /// This wrapper and the three after it create a new ResultsPresenterDiagrams for the
        /// project on every call, so each call returns a newly built chart.
        /// </summary>
        public ChartDTO ErtragsDiagrammNeu()
        {
            return new ResultsPresenterDiagrams( this._projekt ).ErtragsDiagramm();
        }
        public ChartDTO ErtragsdiagrammVerbrauchssichtNeu()
        {
            return new ResultsPresenterDiagrams( this._projekt ).ErtragsdiagrammVerbrauchssicht();
        }
        public ChartDTO ErtragsdiagrammVerbrauchssichtMitStorageNeu()
        {
            return new ResultsPresenterDiagrams( this._projekt ).ErtragsdiagrammVerbrauchssichtMitStorage();
        }
        public ChartDTO ErtragsdiagrammPVNutzungssichtNeu()
        {
            return new ResultsPresenterDiagrams( this._projekt ).ErtragsdiagrammPVNutzungssicht();
        }
        /// <summary>
        /// Copies the builder's diagrams into a new list, so callers can add to that list without
        /// changing the builder's collection.
        /// </summary>
        private List<ChartDTO> CreateSimulationDiagrams()
        {
            var result = new List<ChartDTO>();
            var diagramms = new ResultsPresenterDiagrams( this._projekt ).CreateDiagrammeSimulation();

            result.AddRange( diagramms );

            return result;
        }

        /// <summary>
        /// Gets the path of an SVG document for the energy flow from EnergieFlussSvg, opens it with
        /// the SVG library and renders it into an 1800 × 1362 pixel image.
        /// </summary>
        public Image CreateEnergieflussGrafik()
        {
            string websvgfilepath = new EnergieFlussSvg().GetEnergieFlussAsXml( this._projekt, _projekt.ResultModel.SimulationResultsModel, ProjectController.FileName );

            Image image = Svg.SvgDocument.Open( websvgfilepath ).Draw( 1800, 1362 );
            return image;
        }


        #region CreateTables
        /// <summary>
        /// Builds the economy group. Its sub-tables are the Tables collection of the main table,
        /// which MainEconomyTable has already filled with the cash flow and energy account tables.
        /// </summary>
        private void CreateEconomyTableAndDiagrams()
        {
            ResultsTable MainEconomyTableCalculation = this.MainEconomyTable();


            var EconomyResults = new ResultsGroup(

                                  caption: Resources.RS_WirtschaftlichkeitsBerechanung,
                                  mainTable: MainEconomyTableCalculation,
                                  diagrams: CreateEconomyDiagramms(),
                                  subTables: MainEconomyTableCalculation.Tables

                                  );

            ResultsTree.Add( EconomyResults );
        }

        /// <summary>
        /// Bundles a data table, the axis texts and the legend entries into one ChartDTO.
        /// </summary>
        private ChartDTO CreateChart(DataTable data, string titel, string beschriftungYAchse, string einheitYAchse, string beschriftungXAchse, IEnumerable<string> legende)
        {
            var chart = new ChartDTO() { Data = data , Titel = titel , BeschriftungOhneEinheitYAchse = beschriftungYAchse , EinheitYAchse = einheitYAchse , BeschriftungXAchse = beschriftungXAchse };
            chart.Legende.AddRange( legende );
            return chart;
        }

        /// <summary>
        /// Off-grid systems get no economy charts. Otherwise the list holds, in order: the
        /// net-metering cost chart if net metering applies, the cumulative cash flow chart
        /// (always), and the electricity cost chart when there is consumption and yearly cost data.
        /// </summary>
        private List<ChartDTO> CreateEconomyDiagramms()
        {
            var result = new List<ChartDTO>();
            if ( _resultsConfig.isOffGrid )
                return result;

            if ( _resultsConfig.isNetMetering )
            {
                var eingabeKontoModel = CalculateEnergiekonto();
                result.Add( CreateStromkostenDiagramm( eingabeKontoModel.Data.KostenOhneSolar.Value.ToList(), eingabeKontoModel.Data.KostenMitSolar.Value.ToList() ) );
            }
            string p90Info = this._projekt.EconomyModel.Data.P90Model.GetP90InfoString( this._projekt.SystemTypeInfo.HasConsumption );
            // The title is the cumulative cash flow caption followed by the P90 info string. The
            // data is a single row with one column per year, drawn as stacked columns.
            var cashFlowChart = new ChartDTO() { Data = CashFlowDataTable(), Titel = Resources.RS_KumulierterCashflow + p90Info, BeschriftungOhneEinheitYAchse = Resources.RS_Barwerte, EinheitYAchse = NumberFormatInfo.CurrentInfo.CurrencySymbol, BeschriftungXAchse = Resources.RS_Jahre, IsPartOfReport = true, Id = ChartId.CashFlowChart, ChartType = SeriesChartType.StackedColumn };
            //cashflow ist des immer
            result.Add( cashFlowChart );

            if ( _resultsConfig.isVerbrauch && EconomyModel.Data.JaehrlicheStromKostenVorher.Count > 0 )
            {
                // The yearly cost after installation is the cost before minus the savings of the
                // same year, e.g. 1200 − 400 = 800. The loop walks the savings list and indexes
                // the cost list in step, so the cost list needs at least as many entries.
                List<double> vals_after = new List<double> { };
                int i = 0;
                foreach ( var val_before in EconomyModel.Data.JaehrlicheEinsparungen )
                {
                    var val_after = EconomyModel.Data.JaehrlicheStromKostenVorher[i] - val_before;
                    vals_after.Add( val_after );
                    i++;
                }
                Stromkostenentwicklung( result , EconomyModel.Data.JaehrlicheStromKostenVorher , vals_after );
            }
            return result;
        }

        /// <summary>
        /// Builds a table with one double column per year, named "1", "2" and so on, plus two rows
        /// for the costs before and after, and appends the chart to result. The year count comes
        /// from kosten_vorher, so kosten_nachher must be at least as long. The title fills the
        /// price change factor into the RS_Stromkostenentwicklung format string.
        /// </summary>
        private void Stromkostenentwicklung(List<ChartDTO> result, List<double> kosten_vorher , List<double> kosten_nachher )
        {
            DataTable data = new DataTable();
            int count = kosten_vorher.Count;
            object[] rowdata1 = new object[count] , rowdata2 = new object[count];
            for ( int i = 0; i < count; ++i )
            {
                data.Columns.Add( ( i + 1 ).ToString() , typeof( double ) );
                rowdata1[i] = kosten_vorher[i];
                rowdata2[i] = kosten_nachher[i];
            }
            // The two rows are added in the same order as the two legend entries set below: before
            // first, after second.
            data.LoadDataRow( rowdata1 , false );
            data.LoadDataRow( rowdata2 , false );

            var strompreis_vorher = string.Format( Resources.RS_Stromkostenentwicklung , calculations.StrompreisaenderungsFaktor.Wert );
            ChartDTO chart = new ChartDTO() { Data = data , Titel = strompreis_vorher , BeschriftungOhneEinheitYAchse = Resources.RS_JaehrlicheStromkosten , EinheitYAchse = NumberFormatInfo.CurrentInfo.CurrencySymbol , BeschriftungXAchse = Resources.RS_Jahre , IsPartOfReport = true , Id = ChartId.Stromkostenverlauf };
            chart.Legende.AddRange( new List<string>() { Resources.RS_BeforeSolarSystem, Resources.RS_AfterSolarSystem } );

            result.Add( chart );
        }

        /// <summary>
        /// Same two-row layout as Stromkostenentwicklung, but with one column per value of
        /// kostenohnesolar and the X axis labelled in months. kostenmitsolar must hold at least as
        /// many values.
        /// </summary>
        private ChartDTO CreateStromkostenDiagramm(List<double>kostenohnesolar,List<double>kostenmitsolar)
        {
            DataTable data = new DataTable();
            int counter = kostenohnesolar.Count;
            object[] rowData1 = new object[counter],rowData2= new object[counter];
            for ( int i = 0; i < counter; i++ )
            {
                data.Columns.Add( ( i + 1 ).ToString() , typeof( double ) );
                rowData1[i] = kostenohnesolar[i];
                rowData2[i] = kostenmitsolar[i];
            }
            data.LoadDataRow( rowData1, false );
            data.LoadDataRow( rowData2 , false );

            var caption = Resources.RS_Stromkostenersparnis;
            var chart = new ChartDTO() { Data = data , Titel = caption , BeschriftungOhneEinheitYAchse = caption , EinheitYAchse = NumberFormatInfo.CurrentInfo.CurrencySymbol , BeschriftungXAchse = Resources.RS_Monat , IsPartOfReport = true , Id = ChartId.Stromkostenersparnis };
            chart.Legende.AddRange( new List<string>() { Resources.RS_Kosten_ohne_Solaranlage , Resources.RS_Kosten_mit_Solaranlage } );

            return chart;
        }

        /// <summary>
        /// One column per cash flow year, named from "1", and a single row of values. For example,
        /// the sequence −5000, 800, 900 gives columns "1" to "3" and one row holding those numbers.
        /// </summary>
        private DataTable CashFlowDataTable()
        {
            DataTable data = new DataTable();
            int count = calculations.CashFlowZahlungsfolge.Count;
            object[] rowdata = new object[count];
            int index = 0;
            foreach ( double value in calculations.CashFlowZahlungsfolge )
            {
                data.Columns.Add( ( index + 1 ).ToString() , typeof( double ) );
                rowdata[index] = value;
                index++;
            }

            data.Rows.Add( rowdata );
            return data;
        }

        #endregion CreateTables


        #region ResultTable Rows

        /// <summary>
        /// Picks the off-grid or the grid-connected main table and appends the economy sub-tables
        /// to its Tables collection, which CreateEconomyTableAndDiagrams passes on as the group's
        /// sub-tables.
        /// </summary>
        public ResultsTable MainEconomyTable()
        {
            var mainTable = _resultsConfig.isOffGrid ?
                this.CreateTableOffgrid() : this.CreateTableInGridMode();

            mainTable.Tables.AddRange( this.EconomySubTables() );

            return mainTable;
        }

        /// <summary>
        /// Caps the displayed battery lifetime at 20 years for lithium and 12 otherwise. A lithium
        /// battery at 25.3 years shows "&gt; 20"; a non-lithium one at 9.6 years shows the rounded
        /// value. A lifetime exactly at the cap is shown as a number, not as "&gt; cap".
        /// </summary>
        private string LifeTimeFormatter( bool isLithium, double lifetime )
        {
            int LifeTimeMax = isLithium ? 20 : 12;
            if ( lifetime > LifeTimeMax )
            {
                return "> " + LifeTimeMax;
            }
            else
                return lifetime.Round().ToString();
        }


        #region Systemkomponenten
        /// <summary>
        /// Writes the position's descriptive text into column 0 and its values into columns 1 to
        /// Count, so the table needs Count + 1 columns. CashFlowTable provides exactly that: a
        /// caption column plus one column per value of the first position.
        /// </summary>
        private static void AddPositionRow(ResultsTable dataTable, Position tablerow)
        {
            var row = dataTable.Rows.Add();
            row[0] = tablerow.BeschreibenderText;
            for ( int h = 1; h <= tablerow.Count; h++ )
            {
                row[h] = tablerow[h - 1];
            }
        }
        #endregion Systemkomponenten


        #region Tabellenformatierer
        /// <summary>
        /// Writes one row: the caption in column 0, each value in column i + 1, and the yearly sum
        /// in column data.Length + 1. The table therefore needs data.Length + 2 columns, which is
        /// 14 for twelve months. Values are rounded before display, but the sum adds the unrounded
        /// values and is formatted with three decimals. isAlwaysNegativ flips the sign of every
        /// value and of the sum.
        /// </summary>
        private static void AddMonthlyValuesRow(ResultsTable dataTable, string beschreibung, double[] data, int decimalPlaces, bool isAlwaysNegativ = false, bool showSum = true)
        {
            // For decimalPlaces 2 the format becomes "{0:N2}", so 1234.5 is shown as 1,234.50 in
            // an English culture.
            string format = string.Format( "N{0}" , decimalPlaces );
            format = "{0:" + format + "}";
            var row = dataTable.Rows.Add();
            row[0] = beschreibung;
            double sum = 0;
            int multiplyWithNegativ = isAlwaysNegativ ? -1 : 1;
            for ( int i = 0; i < data.Length; i++ )
            {
                double value = multiplyWithNegativ * data[i].Round( decimalPlaces );
                row[i + 1] = String.Format( format , value );
                sum = sum + multiplyWithNegativ * data[i];
            }
            // Without a sum, the last cell repeats the text of the final month. The only caller
            // here that turns the sum off is the cumulative credit row.
            row[data.Length + 1] = showSum ? String.Format( "{0:N3}" , ( sum ).Round( decimalPlaces ) ) : row[data.Length];
        }
        #endregion Tabellenformatierer
        #endregion ResultTable Rows

        #region EconomySubTables

        /// <summary>
        /// Returns the economy sub-tables. Grid-connected systems get the cash flow table regrouped
        /// into five-year blocks. Net metering adds the summed energy account table, and with more
        /// than one account a table per account is nested in it, captioned with the matching entry
        /// of Strombezugspreise. That list therefore needs an entry for each account index.
        /// </summary>
        public List<ResultsTable> EconomySubTables()
        {
            var datenTabellenSammlung = new List<ResultsTable>();

            if ( !_resultsConfig.isOffGrid )
            {
                datenTabellenSammlung.Add( TablePositiveAndNegativCashflow( CashFlowTable() , 5) );
            }
            if ( _resultsConfig.isNetMetering )
            {
                EnergiekontoModel energiekonto = CalculateEnergiekonto();
                // The column count passed in is the number of monthly values plus one, so twelve
                // values give 13 and month-name headers.
                ResultsTable gesamtTabelle = CreatebasicEnergiekontoTable(energiekonto.Data.PVErzeugung.Value.Count() + 1, Resources.RS_Energiekonto);
                datenTabellenSammlung.Add( gesamtTabelle );

                foreach ( EnergiekontoModel TempKonto in this._projekt.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos )
                {
                    // IndexOf finds the account's position so its price caption can be picked; if
                    // the same account object appeared twice, both would get the first index.
                    int TempKontoIndex = this._projekt.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos.IndexOf( TempKonto );
                    if ( this._projekt.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos.Count > 1 )
                    {
                        ResultsTable Tabelle = CreatebasicEnergiekontoTable(energiekonto.Data.PVErzeugung.Value.Count() + 1, calculations.Strombezugspreise[TempKontoIndex].Caption);
                        gesamtTabelle.Tables.Add( Tabelle );
                        AddRowsToEnergiekontoTable( TempKonto, Tabelle );
                    }
                }


                // The summed rows are written into the summed table after the per-account tables
                // have been nested in it.
                AddRowsToEnergiekontoTable( energiekonto , gesamtTabelle );
            }
            return datenTabellenSammlung;
        }


        /// <summary>
        /// Builds a caption column, then amountOfMonthColumns − 1 value columns, then a sum column.
        /// With 13, columns 1 to 12 take the month names; any other count names them "Tag 1", "Tag
        /// 2" and so on. The sum label goes into header cell 13, which is the last cell of the
        /// header array when amountOfMonthColumns is 13.
        /// </summary>
        private ResultsTable CreatebasicEnergiekontoTable(int amountOfMonthColumns, string nameTable)
        {
            var table = new ResultsTable(nameTable);
            table.Columns.Add( Resources.rs_Bezeichnung , typeof( string ) );
            table.FillWeights.Add( 380 );

            object[] headerrow = new object[amountOfMonthColumns + 1];

            headerrow[0] = Resources.rs_Bezeichnung;
            for ( int i = 1; i < amountOfMonthColumns; i++ )
            {
                string columnname = amountOfMonthColumns == 13 ? QuareTix.Common.Helper.Date.Months[i - 1] : "Tag " + i.ToString();
                headerrow[i] = columnname;
                table.AddNumericColumn( columnname , typeof( string ) );
                table.FillWeights.Add( 130 );

            }
            headerrow[13] = Resources.RS_Summe;
            table.AddNumericColumn( Resources.RS_Summe , typeof( string ) );
            table.FillWeights.Add( 150 );

            table.AddHeaderRow( headerrow );
            return table;
        }

        /// <summary>
        /// Writes the energy rows of one account, then an optional billing block, then the cost
        /// rows. Each group is closed by a footer that names its unit, kWh or the currency symbol.
        /// </summary>
        private void AddRowsToEnergiekontoTable(EnergiekontoModel konto, ResultsTable table)
        {
            // The number of decimal places shrinks as the absolute consumption sum grows: below
            // 1,000,000 two places, from 1,000,000 one, from 10,000,000 none. For example
            // 2,500,000 gives 1 and 12,000,000 gives 0, because the second test overrides the
            // first.
            double sumverbrauch = Math.Abs( konto.Data.Verbrauch.Value.Sum() );
            int decimalcount = 2;
            decimalcount = sumverbrauch >= Math.Pow( 10, 6 ) ? 1 : decimalcount;
            decimalcount = sumverbrauch >= Math.Pow( 10, 7 ) ? 0 : decimalcount;

            AddMonthlyValuesRow( table , Resources.RS_Verbrauch , konto.Data.Verbrauch.Value , decimalcount , showSum: true );
            AddMonthlyValuesRow( table , Resources.rs_Energieerzeugung , konto.Data.PVErzeugungOhneDegradation.Value , decimalcount , showSum: true );
            AddMonthlyValuesRow( table , Resources.rs_Energieerzeugung + " " + Resources.RS_Inkl + " " + Resources.rs_Moduldegradation + "en" , konto.Data.PVErzeugung.Value , decimalcount , showSum: true );
            // The monthly balance rows pass isAlwaysNegativ, so every balance value and its sum
            // are shown with the opposite sign.
            AddMonthlyValuesRow( table , Resources.rs_Monatlicher_Saldo , konto.Data.PeriodenSaldoInKWh.Value , decimalcount , isAlwaysNegativ: true );
            // The capping rows appear only when the threshold type is something other than
            // Kappungsgrenze_aus.
            if ( _projekt.EconomyModel.Data.NetMeteringTariffModel.Threshold.Type != ThreshholdType.Kappungsgrenze_aus )
            {
                AddMonthlyValuesRow( table , Resources.rs_Kappung , konto.Data.VerloreneNetzeinspeisung.Value , decimalcount , showSum: true );
                AddMonthlyValuesRow( table , Resources.rs_Monatssaldo_nach_Kappung , konto.Data.PeriodenSaldoInKWhNachCap.Value , decimalcount , isAlwaysNegativ: true );
            }
            
            table.AddEmptyRow();
            // The billing block appears only for monthly balancing, tested by comparing
            // PeriodicDuration with the enum name as a string. The used-credit row needs rollover;
            // the new and cumulative credit rows need rollover or a demand tariff above zero; the
            // loss row needs a minimum price above zero.
            if ( _projekt.EconomyModel.Data.NetMeteringTariffModel.Data.PeriodicDuration == BilanzierungsPeriodenDauer.monatlich.ToString() )
            {
                if ( _projekt.EconomyModel.Data.NetMeteringTariffModel.Data.SaldoRollover )
                {
                    AddMonthlyValuesRow( table , Resources.RS_verwendete_Gutschrift , konto.Data.GutschriftAusVormonat.Value , decimalcount );
                }
                if ( _projekt.EconomyModel.Data.NetMeteringTariffModel.Data.SaldoRollover || _projekt.EconomyModel.Data.NetMeteringTariffModel.Data.DemandTariff > 0 )
                {
                    AddMonthlyValuesRow( table , Resources.RS_neue_Gutschrift , konto.Data.GutschriftMonat.Value , decimalcount );
                    AddMonthlyValuesRow( table , Resources.RS_Gutschriftenkonto , konto.Data.GutschriftKumuliert.Value , decimalcount , showSum: false );
                    table.AddEmptyRow();
                }
                AddMonthlyValuesRow( table , Resources.RS_Rechnung , konto.Data.Rechnung.Value , decimalcount );
                
                if ( _projekt.EconomyModel.Data.NetMeteringTariffModel.Data.MinimumPrice > 0 )
                {
                    AddMonthlyValuesRow( table , Resources.RS_Verlust , konto.Data.Verlust.Value , decimalcount );
                }
                table.AddEmptyRow();
            }
            AddMonthlyValuesRow( table , Resources.rs_Monatliche_Ersparnisse , konto.Data.PeriodenErsparnisse.Value , decimalcount );
            table.AddFooterRow( string.Format( Resources.RS_Werte_in_X , Resources.RS_kWh ) );

            table.AddEmptyRow();
            table.AddEmptyRow();

            AddMonthlyValuesRow( table , Resources.RS_Kosten_ohne_Solaranlage , konto.Data.KostenOhneSolar.Value , decimalcount );
            AddMonthlyValuesRow( table , Resources.RS_Kosten_mit_Solaranlage , konto.Data.KostenMitSolar.Value , decimalcount );
            AddMonthlyValuesRow( table , Resources.RS_Kostenersparnisse , konto.Data.KostenErsparnis.Value , decimalcount );
            table.AddFooterRow( string.Format( Resources.RS_Werte_in_X , NumberFormatInfo.CurrentInfo.CurrencySymbol ) );

            table.AddEmptyRow();
            table.AddEmptyRow();
            // The CR-LF pairs in the note are replaced with Environment.NewLine before it becomes
            // a footer.
            table.AddFooterRow( Resources.RS_HinweisDegradationUndPreissteigerungsraten.Replace("\r\n", Environment.NewLine) );
        }
        #endregion
        #region RowsWirtschaftlicheKenngroessen

        /// <summary>
        /// Adds the key economic figures through _currentTable. As in ShowResults, the return row
        /// appears only when GetFremdkapitalAnteil is below 1. When the credit term is longer than
        /// the payback period, the payback row is captioned as the minimum plant lifetime, but its
        /// value is Amortisationsdauer either way. Driving cost rows follow only for electric cars.
        /// </summary>
        private void RowsWirtschaftlicheKenngroessen(ResultsTable table)
        {

            table.AddHeaderRow( Resources.RS_WirtschaftlicheKenngroessen );
            string ROIInfo = this.calculations.HatFremdkapital ? Resources.RS_Eigenkapitalrendite : Resources.RS_Gesamtkapitalrendite;

            if ( this.EconomyModel.GetFremdkapitalAnteil( _resultsConfig.Generatorleistung ) < 1 )
                AddRowCalculationInfoDIN18599( ROIInfo, this.calculations.Eigenkapitalrendite);

            AddRowCalculationInfoDIN18599( Resources.RS_KumulierterCashflow, this.calculations.KumulierterCashFlow);
            string mindestlaufzeit_Oder_Amortisationsdauer = this.calculations.isKreditlaufzeitLaengerAlsAmortisationsdauer ? Resources.RS_MindestlaufzeitDerAnlage : Resources.RS_Amortisationsdauer;

            AddRowCalculationInfoDIN18599( mindestlaufzeit_Oder_Amortisationsdauer, this.calculations.Amortisationsdauer);

            AddRowCalculationInfoDIN18599( Resources.RS_Sromgestehungskosten, this.calculations.Stromgestehungskosten);
            if ( _resultsConfig.isElectricCar )
            {
                AddRowCalculationInfoDIN18599( Resources.rs_Fahrkosten_ohne_PV, this.calculations.FahrkostenohnePV );
                AddRowCalculationInfoDIN18599( Resources.rs_Fahrkosten_mit_PV, this.calculations.FahrkostenMitPV );
            }
            table.AddEmptyRow();
        }


        /// <summary>
        /// Adds a block of eight rows per credit, with the credit name in bold, and closes each
        /// block with an empty row. The header appears only when there is at least one credit, so
        /// with none nothing is added.
        /// </summary>
        private void RowsEinmalZahlungenUebersicht(ResultsTable table)
        {
            if ( this.calculations.Kredite.Count > 0 )
                table.AddHeaderRow( Resources.RS_Kredite );//Kredite

            foreach ( Einzelkredit credit in this.calculations.Kredite )
            {
                AddRowCalculationInfoDIN18599( Resources.rs_Bezeichnung, credit.Kreditname, true );
                AddRowCalculationInfoDIN18599( Resources.rs_Fremdkapital, credit.Fremdkapital);
                AddRowCalculationInfoDIN18599( Resources.rs_Auszahlungsrate, credit.Auszahlungsrate);
                AddRowCalculationInfoDIN18599( Resources.rs_Kreditart, credit.Kreditart );
                AddRowCalculationInfoDIN18599( Resources.rs_Laufzeit, credit.KreditLaufzeit );
                AddRowCalculationInfoDIN18599( Resources.rs_tilgungsfreie_Anlaufjahre, credit.Anlaufjahre );
                AddRowCalculationInfoDIN18599( Resources.rs_Zins, credit.Kreditzins );
                AddRowCalculationInfoDIN18599( Resources.rs_Tilgungsfrist, credit.Tilgungsfrist );
                table.AddEmptyRow();
            }

        }
        #endregion RowsWirtschaftlicheKenngroessen

        #region RowsVergütungErsparnisse
        /// <summary>
        /// Adds the first-year remuneration and savings, a block per production tariff that has
        /// results, the demand or net-metering tariff prices, and direct marketing figures. title
        /// is a three-space indent placed before sub-row captions.
        /// </summary>
        private void RowsVergütungErsparnisse(ResultsTable table)
        {
            string title = "   ";

            table.AddHeaderRow( Resources.RS_VerguetungUndErsparnisse );
            AddRowCalculationInfoDIN18599( Resources.RS_GesamtverguetungImErstenJahr, this.calculations.EinspeiseverguetungImErstenJahr );
            if ( _resultsConfig.isVerbrauch )
            {
                if ( _resultsConfig.isElectricCar )
                {
                    AddRowCalculationInfoDIN18599( Resources.RS_ErsparnisseEmErstenJahr, this.calculations.EinsparungAnStromkosten );

                }
                else
                {
                    AddRowCalculationInfoDIN18599( Resources.RS_ErsparnisseEmErstenJahr, this.calculations.EinsparungAnStromkosten );
                }

            }

            List<ProductionTariffModel> productionTariffModels = _projekt.EconomyModel.Data.ProductionTariffList.ProductionTariffModels;
            // The tariff index i also indexes the specific remuneration lists of EconomyModel, so
            // those lists must run parallel to ProductionTariffModels. A tariff gets a block only
            // when its results exist and at least one of the feed-in, consumption or generation
            // totals is nonzero.
            for ( int i = 0; i < productionTariffModels.Count; i++ )
            {
                ProductionTariffModel productionTariffModel = productionTariffModels[i];

                if ( productionTariffModel.Data.Results != null )
                {
                    if ( productionTariffModel.Data.Results.FeedIn.Total != 0 || productionTariffModel.Data.Results.Consumption.Total != 0 || productionTariffModel.Data.Results.Generation.Total != 0 )
                    {
                        table.AddEmptyRow();
                        table.Rows.Add( new object[] { productionTariffModel.FullName } );
                        table.AddRow( title + Resources.RS_Gueltigkeit , string.Format( "ab {0}" , productionTariffModel.Data.InUseFrom.ToShortDateString() ) , productionTariffModel.InUseUntil.ToShortDateString() );
                        // Each of the three sub-blocks needs range values on its tariff and a
                        // nonzero first-year payout. Its price change row is added only when the
                        // matching factor in EconomyModel is nonzero.
                        if ( productionTariffModel.Data.FeedInTariff.RangeValues.Count > 0 && productionTariffModel.Data.Results.FeedIn.FirstYearWithPayout != 0 )
                        {
                            // Amounts here are formatted with a fixed € sign, while other tables
                            // use the culture's currency symbol.
                            string Ersparnis_im_ersten_Jahr = string.Format( "{0} €" , productionTariffModel.Data.Results.FeedIn.FirstYearWithPayout.Round( 2 ) );
                            //Ersparnisse im Ersten Jahr
                            string Spez_Erlös_Arbeitspreis = string.Format( "{0} €/kWh" , this.EconomyModel.Data.SpezifischeEinspeiseverguetung[i].Round( 4 ) );
                            //Spez. Erlös Arbeitspreis
                            table.AddRow( title + Resources.RS_SpezifischeEinspeiseverguetung , Spez_Erlös_Arbeitspreis , calculations.SpezifischeEinspeiseverguetung.Unit );
                            table.AddRow( title + Resources.RS_Einspeiseverguetung , Ersparnis_im_ersten_Jahr , calculations.JaehrlicheEinspeiseverguetung.Unit ); //Gesamtvergütung im ersten Jahr
                            if ( this.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung != 0 )
                                AddRowCalculationInfoDIN18599( title + Resources.RS_PreisaenderungsfaktorEinspeisevergütung , this.calculations.PreisaenderungsFaktorEinspeiseverguetung );
                        }
                        if ( productionTariffModel.Data.ConsumptionTariff.RangeValues.Count > 0 && productionTariffModel.Data.Results.Consumption.FirstYearWithPayout != 0 )
                        {
                            // A negative consumption payout is money paid rather than received.
                            // The labels switch to the levy texts and the amount is negated so it
                            // reads as positive, e.g. −120.456 rounds to −120.46 and is shown as
                            // "120.46 €".
                            bool isEinnahme = productionTariffModel.Data.Results.Consumption.FirstYearWithPayout < 0;
                            string Spez_Erlös_Arbeitspreis_Neg = isEinnahme ? Resources.RS_SpezifischeEigenverbrauchsabgabe: Resources.RS_SpezifischeEigenverbrauchsverguetung;
                            string Ersparnis_im_ersten_Jahr_Neg = isEinnahme ? Resources.RS_Eigenverbrauchsabgabe : Resources.RS_Eigenverbrauchsverguetung;
                            string Eingabeparamter_Neg = isEinnahme ? Resources.RS_PreisaenderungsfaktorEigenverbrauchsabgabe : Resources.RS_PreisaenderungsfaktorEigenverbrauchsverguetung;

                            var ErsparnisIm = ( isEinnahme ? -1 : 1 ) * productionTariffModel.Data.Results.Consumption.FirstYearWithPayout.Round( 2 );
                            string Ersparnis_im_ersten_Jahr = string.Format( "{0} €" , ErsparnisIm );
                            //Ersparnisse im Ersten Jahr
                            string Spez_Erlös_Arbeitspreis = string.Format( "{0} €/kWh" , this.EconomyModel.Data.SpezifischeEigenverbrauchsverguetung[i].Round( 4 ) );
                            //Spez. Erlös Arbeitspreis
                            table.AddRow( title + Spez_Erlös_Arbeitspreis_Neg , Spez_Erlös_Arbeitspreis , calculations.SpezifischeEigenverbrauchsverguetung.Unit );
                            table.AddRow( title + Ersparnis_im_ersten_Jahr_Neg , Ersparnis_im_ersten_Jahr , calculations.JaehrlicheEigenverbrauchsverguetung.Unit );
                            if ( this.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung != 0 )
                                AddRowCalculationInfoDIN18599( title + Eingabeparamter_Neg , this.calculations.PreisaenderungsFaktorEigenverbrauchsverguetung );
                        }
                        if ( productionTariffModel.Data.GenerationTariff.RangeValues.Count > 0 && productionTariffModel.Data.Results.Generation.FirstYearWithPayout != 0 )
                        {
                            string Ersparnis_im_ersten_Jahr = string.Format( "{0} €" , productionTariffModel.Data.Results.Generation.FirstYearWithPayout.Round( 2 ) );
                            //Ersparnisse im Ersten Jahr
                            string Spez_Erlös_Arbeitspreis = string.Format( "{0} €/kWh" , this.EconomyModel.Data.SpezifischeErzeugungssverguetung[i].Round( 4 ) );
                            //Spez. Erlös Arbeitspreis
                            table.AddRow( title + Resources.RS_SpezifischeGrundverguetung , Spez_Erlös_Arbeitspreis , calculations.SpezifischeErzeugungssverguetung.Unit );
                            table.AddRow( title + Resources.RS_Grundverguetung , Ersparnis_im_ersten_Jahr , calculations.JaehrlicheErzeugungsverguetung.Unit );
                            if ( this.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung != 0 )
                                AddRowCalculationInfoDIN18599( title + Resources.RS_PreisaenderungsfaktorGrundverguetung , this.calculations.PreisaenderungsFaktorGrundverguetung );
                        }
                    }
                }

            }
            if ( _resultsConfig.isVerbrauch )
            {
                // With net metering the net-metering tariff model replaces the demand tariff
                // model, so its name and base tariff are used for this block.
                DemandTariffModel demandModel = this._projekt.EconomyModel.Data.DemandTariffModel;
                if ( this._resultsConfig.isNetMetering )
                    demandModel = this._projekt.EconomyModel.Data.NetMeteringTariffModel;

                table.AddEmptyRow();
                table.Rows.Add( new object[] { demandModel.FullName } );
                // A single energy price gets one row. With several prices, each gets a row
                // captioned with its own caption, and in energy-metering mode a savings row from
                // ErsparnisseProTarif at the same index; that list must then be as long as
                // Strombezugspreise.
                if ( this.calculations.Strombezugspreise.Count == 1 )
                    table.AddRow( title + Resources.RS_Arbeitspreis , this.calculations.Strombezugspreise[0].Wert , this.calculations.Strombezugspreise[0].Unit );
                else
                {
                    for ( int i = 0; i < this.calculations.Strombezugspreise.Count; i++ )
                    {
                        table.AddRow( title + Resources.RS_Arbeitspreis + " " + this.calculations.Strombezugspreise[i].Caption , this.calculations.Strombezugspreise[i].Wert , this.calculations.Strombezugspreise[i].Unit );
                        if ( this._resultsConfig.isUeberschuss )
                        {
                            table.AddRow( title + Resources.rs_Ersparnis + " " + this.calculations.ErsparnisseProTarif[i].Caption , this.calculations.ErsparnisseProTarif[i].Wert , this.calculations.ErsparnisseProTarif[i].Unit );
                        }
                    }
                }

                if ( demandModel.Data.BaseTariff > 0 )
                {
                    table.AddRow( title + Resources.RS_Grundpreis , this.calculations.Stromgrundpreis.Wert , this.calculations.Stromgrundpreis.Unit ); //Strombezugsgrundpreis
                }
                if ( this._resultsConfig.isNetMetering )
                {
                    table.AddRow( title + Resources.RS_VerguetungFuerUeberschuss , this.calculations.StromUeberschussVerguetung.Wert , this.calculations.StromUeberschussVerguetung.Unit );
                }
                if ( this.EconomyModel.Data.StrompreisaenderungsFaktor != 0 )
                {
                   AddRowCalculationInfoDIN18599( title + Resources.RS_PreisaenderungsfaktorArbeitspreis , this.calculations.StrompreisaenderungsFaktor );
                }
            }
            // The direct marketing rows appear only when the first-year remuneration from direct
            // marketing is positive.
            if ( this.EconomyModel.Data.JaehrlicheVerguetungAusDirektvermarktung[0] > 0 )
            {
                table.AddEmptyRow();
                table.Rows.Add( new object[] { Resources.RS_JaehrlicheVerguetungAusDirektvermarktung } );
                AddRowCalculationInfoDIN18599( title + Resources.RS_PreisfuerDirektvermarktetenStrom , this.calculations.SolarElectricityMarketPrice );
                AddRowCalculationInfoDIN18599( title + Resources.RS_JaehrlicheVerguetungAusDirektvermarktung, this.calculations.JaehrlicheVerguetungAusDirektvermarktung);
            }
            table.AddEmptyRow();
        }
        #endregion

        #region CalculationTable
        /// <summary>
        /// Net metering shows the AC PV generator energy; other modes show the degraded first-year
        /// grid feed-in, with the P90 info appended to the caption. The commissioning value is
        /// added as a plain two-cell row, without a unit cell.
        /// </summary>
        private void RowsAnlagenDaten(ResultsTable table)
        {
            table.AddHeaderRow( Resources.RS_Anlagendaten );
            if ( _resultsConfig.isNetMetering )
            {
                AddResultsDatenRow(Resources.RS_PVGeneratorEnergie , SimResultsModel.PVGeneratorenergieAC , 0, false );
            }
            else
            {
                string p90Info = this._projekt.EconomyModel.Data.P90Model.GetP90InfoString(this._projekt.SystemTypeInfo.HasConsumption);
                AddResultsDatenRow( Resources.RS_DegradierteNetzeinspeisungImErstenJahr + p90Info , SimResultsModel.Data.ResultsConsumption.GridFeedInWithDegradation , 0, false );
            }
            table.AddRow( Resources.RS_PVGeneratorleistung , _resultsConfig.Generatorleistung.Round( 1 ).ToString() , Resources.RS_kWp );
            table.Rows.Add( new object[] { Resources.RS_InbetriebnahmederAnlage, calculations.InbetriebnahmeDerAnlage.Wert } ); // nicht verändern, direkt setzen ist gut so!
            AddRowCalculationInfoDIN18599( Resources.RS_Betrachtungszeitraum, calculations.Betrachtungszeitraum);
            AddRowCalculationInfoDIN18599( Resources.RS_Kapitalzins, calculations.Kapitalzins );
            table.AddEmptyRow();
        }

        /// <summary>
        /// Each cost group is a sum row followed by its indented details. Yearly costs appear
        /// either as a single sum or split into operating, consumption-bound and other costs,
        /// depending on isJaehrlicheKostendetailiert.
        /// </summary>
        private void TableZahlungsUebersicht(ResultsTable table)
        {
            table.AddHeaderRow(Resources.RS_Zahlungsuebersicht);
            AddRowCalculationInfoDIN18599( Resources.rs_spezifische_Investitionskosten, this.calculations.InvestitionskostenProKWp );
            AddRowCalculationInfoDetaillierteZeile( table , this.calculations.InvestitionskostenDetail , Resources.RS_Investitionskosten , this.calculations.InvestitionskostenProJahr );
            AddRowCalculationInfoDetaillierteZeile( table , this.calculations.EinmalzahlungenDetail , Resources.RS_Einmalzahlungen , this.calculations.Einmalzahlungen );
            AddRowCalculationInfoDetaillierteZeile( table , this.calculations.FoerderungenDetail , Resources.RS_Foerderungen , this.calculations.Foerderungen );
            if ( !this.calculations.isJaehrlicheKostendetailiert )
                AddRowCalculationInfoDIN18599( Resources.RS_JaehrlicheKosten, this.calculations.SummeJaehrlicheKosten);
            else
            {
                AddRowCalculationInfoDetaillierteZeile( table , this.calculations.BetriebskostenDetail , Resources.RS_Betriebskosten , this.calculations.SummeBetriebskosten );
                AddRowCalculationInfoDetaillierteZeile( table , this.calculations.VerbrauchskostenDetail , Resources.rs_verbrauchsgebundene_Kosten , this.calculations.SummeVerbrauchskosten );
                AddRowCalculationInfoDetaillierteZeile( table , this.calculations.SonstigejaehrlicheKostenDetail , Resources.rs_sonstige_jährliche_Kosten , this.calculations.SummeSonstigejaehrlicheKosten );
            }

            AddRowCalculationInfoDetaillierteZeile( table , this.calculations.SonstigeErloeseEinsparungenDetail , Resources.RS_SonstigeErlöseEinsparungen , this.calculations.SummeSonstigeErloeseEinsparungen );
            table.AddEmptyRow();
        }

        /// <summary>
        /// The sum row is bold only when there are details; each detail row uses its own
        /// VisibleText caption behind a three-space indent, followed by one empty row. Rows go into
        /// _currentTable while the empty row goes into table, so callers must pass the table that
        /// _currentTable points at.
        /// </summary>
        private void AddRowCalculationInfoDetaillierteZeile(ResultsTable table, List<VisibleText> detailedListe, string titel, VisibleText summeDieserZeile)
        {
            string prefixDetail = "   ";
            bool isBold = detailedListe.Count > 0;
            AddRowCalculationInfoDIN18599( titel, summeDieserZeile, isBold);
            foreach ( var item in detailedListe )
            {
                AddRowCalculationInfoDIN18599( prefixDetail + item.Caption , item );
            }
            if ( detailedListe.Count > 0 )
                table.AddEmptyRow();

        }
        #endregion CalculationTable

        #endregion EconomySubTables
        #region ResultRows DynamicDialog DIN 18599
        /// <summary>
        /// for Offgrid, Kredit
        /// </summary>
        private void AddRowCalculationInfoDIN18599(string bezeichnung, VisibleText text, bool isBold = false)
        {
            // Writes caption, Wert and Unit into _currentTable, bold through AddBoldRow or as a
            // plain row, so the row lands in whichever table a builder assigned last.
            if ( isBold )
            {
                this._currentTable.AddBoldRow( bezeichnung, text.Wert, text.Unit );
            }
            else
                this._currentTable.Rows.Add( new object[] { bezeichnung, text.Wert, text.Unit } );
        }

        /// <summary>
        /// addMinusSign changes only the caption, adding a four-space indent; callers set it for
        /// rows that break down a total above them. The value comes from ValueInCurrentUnit with
        /// false as the second argument, and the unit is the per-year unit.
        /// </summary>
        private void AddResultsDatenRow(string pHeader, SimulationResult pData, int pDecimalDigits = 0, bool addMinusSign = false)
        {
            string header = pHeader;
            if ( addMinusSign )
                header = String.Format("    {0}", header);

            this._currentTable.Rows.Add( new object[] { header, pData.ValueInCurrentUnit( pDecimalDigits, false ), pData.UnitPerYear } );
        }
        /// <summary>
        /// Same as AddResultsDatenRow, except that true is passed as the second argument of
        /// ValueInCurrentUnit. It is used for the net-metering excess when its yearly value is
        /// negative.
        /// </summary>
        private void AddResultsDatenRowAlwaysNegativ(string pHeader, SimulationResult pData, int pDecimalDigits = 0, bool addMinusSign = false)
        {
            string header = pHeader;
            if ( addMinusSign )
                header = String.Format("    {0}", header);

            this._currentTable.Rows.Add( new object[] { header, pData.ValueInCurrentUnit( pDecimalDigits, true ), pData.UnitPerYear } );
        }

        /// <summary>
        /// Like AddResultsDatenRow, but withChange is passed through and the plain Unit is used
        /// instead of UnitPerYear. It is used for ratios such as PR, the self-consumption share and
        /// the coverage rates.
        /// </summary>
        private void Row_calculationInfoDIN18599(string pHeader, SimulationResult pData, int pDecimalDigits = 0, bool addMinusSign = false, bool withChange = false)
        {
            string header = pHeader;
            if ( addMinusSign )
                header = String.Format("    {0}", header);

            this._currentTable.Rows.Add( new object[] { header, pData.ValueInCurrentUnit( pDecimalDigits, withChange ), pData.Unit } );
        }

        /// <summary>
        /// Stores the rounded double itself rather than formatted text; e.g. 12345.678 with 0
        /// digits becomes 12346.
        /// </summary>
        private void Row_ResultWithNumericalValue(string pHeader, double pData, string unit, int pDecimalDigits = 0, bool addMinusSign = false)
        {
            string header = pHeader;
            if ( addMinusSign )
                header = String.Format("    {0}", header);

            this._currentTable.Rows.Add( new object[] { header, Math.Round( pData, pDecimalDigits ), unit } );
        }
        #endregion ResultRows DynamicDialog DIN 18599

        #region CashFlowTabellen


        /// <summary>
        /// Turns calculations.CashFlowTable into a grid with an empty caption column plus one "Jahr
        /// n" column per value of the first position. Rows follow in order: year labels as header,
        /// every position, the total annual cash flow, the cumulative cash flow as a second header
        /// row, and, with debt capital, the cumulative flow including credit. With no positions it
        /// returns a table that has only its name.
        /// </summary>
        private ResultsTable CashFlowTable()
        {
            var cashFlowTable = new ResultsTable(Resources.RS_CashFlowTabelle);
            var cashflow = this.calculations.CashFlowTable;
            var CashFlowZeilenliste = cashflow.Positionsliste;
            var CashflowSumme = cashflow.CumulativeCashFlow;
            //erstelle Tabelleninhalte
            if ( CashFlowZeilenliste.Count == 0 )
                return cashFlowTable;


            // Classifies a cell as positive, negative or zero by parsing it as currency in the
            // current culture; text that does not parse counts as zero. For example "-1.200,00 €"
            // in a German culture gives −1.
            cashFlowTable.GetPositiveNegative = ( t ) =>
            {
                decimal outResult;
                if ( Decimal.TryParse( t , NumberStyles.Currency , CultureInfo.CurrentCulture , out outResult ) )
                {
                    if ( outResult > 0 )
                        return 1;
                    if ( outResult < 0 )
                        return -1;
                    else
                        return 0;
                }
                else
                    return 0;
            };

            // Erstelle Zeilen
            object[] headerRow = new object[CashFlowZeilenliste[0].Count + 1];
            // Column 0 has an empty caption, and cell 0 of the header array stays empty for the
            // first header row.
            cashFlowTable.Columns.Add( string.Empty );

            for ( int i = 1; i <= CashFlowZeilenliste[0].Count; i++ )
            {
                string jahr = String.Format( "{0} {1}" , Resources.RS_Jahr , i );
                cashFlowTable.AddNumericColumn( jahr , typeof( string ) );

                headerRow[i] = jahr;
            }
            cashFlowTable.AddHeaderRow( headerRow );

            foreach ( var item in CashFlowZeilenliste )
            {
                AddPositionRow( cashFlowTable , item );
            }

            AddPositionRow( cashFlowTable , cashflow.TotalAnnualCashFlow );

            //fuege gesamte Zeile hinten dran

            headerRow[0] = CashflowSumme.BeschreibenderText;
            // The same array is refilled with the caption and values of the cumulative cash flow
            // and added as a second header row.
            for ( int h = 1; h <= CashflowSumme.Count; h++ )
            {
                headerRow[h] = CashflowSumme[h - 1];
            }

            cashFlowTable.AddHeaderRow( headerRow );

            if ( EconomyModel.HatFremdkapital )
            {
                AddPositionRow( cashFlowTable , cashflow.CumulativeCashFlowIncludingCredit );
            }


            return cashFlowTable;
        }

        /// <summary>
        /// Splits the cash flow table into blocks of a fixed number of years stacked below each other.
        /// </summary>
        private ResultsTable TablePositiveAndNegativCashflow(ResultsTable source, int yearsPerBlock)
        {
            // The target has a caption column with weight 20 and yearsPerBlock value columns with
            // weight 10 each.
            var table = new ResultsTable( source.TableName );
            table.Columns.Add();
            table.FillWeights.Add( 20 );
            for ( int i = 1; i < yearsPerBlock + 1; i++ )
            {
                table.AddNumericColumn( "" , typeof( string ) );
                table.FillWeights.Add( 10 );
            }

            // blockCount is the number of year columns divided by yearsPerBlock, rounded up. Each
            // block takes one row per source row, plus one blank separator between blocks. E.g. 23
            // year columns, 5 years per block and 4 source rows give 5 blocks and 5 · 4 + 4 = 24
            // rows. An empty source gives 0 blocks and a row count of −1, so no block rows are
            // created.
            int blockCount = (int) Math.Ceiling( ( source.Columns.Count - 1d ) / yearsPerBlock );
            int rowCount = blockCount * source.Rows.Count + ( blockCount - 1 );
            for ( int i = 0; i < rowCount; i++ )
            {
                // Rows at multiples of source rows + 1 start a block and become header rows, so
                // the year labels copied from source row 0 are styled as headers. The last row of
                // each stride stays blank as the separator.
                if ( i % ( source.Rows.Count + 1 ) == 0 )
                    table.AddHeaderRow();
                else
                    table.Rows.Add();
            }

            // Captions are repeated in every block, and each annual cash flow row is added to the
            // bold list once per block.
            for ( int row = 0; row < source.Rows.Count; row++ )
            {
                string caption = source.Rows[row][0].ToString();
                for ( int block = 0; block < blockCount; block++ )
                {
                    int targetRow = row + block * ( 1 + source.Rows.Count );
                    table.Rows[targetRow][0] = caption;
                    if ( caption == Resources.RS_JaehrlicherCashFlow && !table.BoldList.Contains( targetRow ) )
                        table.BoldList.Add( targetRow );
                }
            }

            // Year column c goes to block (c − 1) / yearsPerBlock, at column 1 + (c − 1) %
            // yearsPerBlock. With 5 years per block, column 7 lands in block 1, column 2, at a row
            // offset of source rows + 1.
            for ( int column = 1; column < source.Columns.Count; column++ )
            {
                for ( int row = 0; row < source.Rows.Count; row++ )
                {
                    int targetColumn = 1 + ( column - 1 ) % yearsPerBlock;
                    int block = ( column - 1 ) / yearsPerBlock;
                    int targetRow = row + block * ( 1 + source.Rows.Count );
                    table.Rows[targetRow][targetColumn] = source.Rows[row][column];
                }
            }

            // After the blocks come an empty row, the P90 footnote under the same condition as in
            // the grid economy table, and the note on degradation and price increase rates.
            table.Rows.Add();
            double p90Percent = this._projekt.EconomyModel.Data.P90Model.Data.P50P90PCustom;
            if ( !p90Percent.Equals( 50 ) && !this._projekt.SystemTypeInfo.HasConsumption )
            {
                table.AddFooterRow( string.Format( Resources.RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag, p90Percent.ToString( CultureInfo.CurrentCulture ) ) );
                table.Rows.Add();
            }
            table.AddFooterRow( Resources.RS_HinweisDegradationUndPreissteigerungsraten.Replace( "\r\n", Environment.NewLine ) );
            return table;
        }

        #endregion

        #region CashFlowTabellen

        /// <summary>
        /// Builds the time-analysis group from the simulation main table, with the EnEV table
        /// nested in it when one is produced. Diagram order: the yield diagram, then the
        /// consumption views for grid-connected systems with consumption but without net metering,
        /// then the generic simulation diagrams.
        /// </summary>
        private void CreateSimulationTableAndDiagrams()
        {
            var mainTable = CreateGridSimulation();
            ResultsTable EnEVResultsTable = CreateEnEVMonatswerteTable();
            if ( EnEVResultsTable != null )
                mainTable.Tables.Add( EnEVResultsTable );
            var diagrams = new List<ChartDTO>() {
                ErtragsDiagrammNeu()
            };
            if ( !_resultsConfig.isNetMetering && _projekt.SystemTypeInfo.HasConsumption && !_projekt.SystemTypeInfo.HasOffGrid )
            {
                diagrams.Add( ErtragsdiagrammPVNutzungssichtNeu() );
                diagrams.Add( ErtragsdiagrammVerbrauchssichtNeu() );
                if ( _projekt.SystemTypeInfo.HasStorage )
                    diagrams.Add( ErtragsdiagrammVerbrauchssichtMitStorageNeu() );
            }
            diagrams.AddRange( this.CreateSimulationDiagrams() );


            var zeitAnalyseSimulation = new ResultsGroup(
                                   caption: Resources.RS_ZeitanalyseSimulation,
                                   mainTable: mainTable,
                                   diagrams: diagrams,
                                   subTables: mainTable.Tables
                                );

            ResultsTree.Add( zeitAnalyseSimulation );
        }

        #region Insert here place results table
        /// <summary>
        /// Builds the simulation main table in a new _currentTable and returns it. After the plant
        /// size rows, off-grid systems get their own rows. Otherwise the own consumption rows come
        /// first when there is consumption, followed by one variant checked in order: battery or
        /// car, car with AC battery, car with DC battery, consumption only, feed-in only. Calling
        /// this replaces _currentTable, so it must not run while another table is being filled.
        /// </summary>
        public ResultsTable CreateGridSimulation()
        {
            _currentTable = CreateBaseTable();
            //Tabelle zu Anlagegrunddaten
            _currentTable.AddHeaderRow( Resources.RS_PVAnlage );

            Row_ResultAnlagengroesse();

            if ( _resultsConfig.isOffGrid )
            {
                RowsAnlagenDatenOffGrid( );
            }
            else
            {
                var directCurrentDemand = new TariffCalculator( ProjectController.ProjectModel );
                directCurrentDemand.Calculate();
                if ( _resultsConfig.isVerbrauch )
                {
                    RowsAnlagenDaten_Eigenverbrauch( );
                }
                if ( _resultsConfig.IsCarXorBattery )
                {
                    RowsAnlagenDatenBatterieSystemOderAuto( );
                }
                else if ( _resultsConfig.IsCarAndAcBattery )
                {
                    RowsAnlagenDatenAutoUndAcGekoppelteBatterie( );
                }
                else if ( _resultsConfig.IsCarAndDcBattery )
                {
                    RowsAnlagenDatenAutoUndDcGekoppelteBatterie( );

                }
                else if ( _resultsConfig.isVerbrauch )
                {
                    RowsAnlagenDatenEigenverbrauchOhneBatterie( );
                }
                else
                {
                    RowsAnlagenDatenOhneEigenverbrauchundBatterie(  );
                }
            }

            // The per-module-area table is nested only when MoreThanMaxWR is false for the project
            // and module area results exist. It is filled directly, not through _currentTable.
            if ( !BravoMex.PV.Models.VerschaltungsGetter.MoreThanMaxWR( ProjectController.ProjectModel ) && SimResultsModel.Data.ResultsModuleAreas.Count > 0 )
            {
                ResultsTable tablemoduleAreas = CreateBaseTable();
                tablemoduleAreas.TableName = Resources.rs_Ergebnisse_pro_Modulflaeche;
                RowsAnlagenDatenProModulFlaeche( tablemoduleAreas );
                _currentTable.Tables.Add( tablemoduleAreas );
            }

            return _currentTable;
        }

        /// <summary>
        /// Adds the generator power, the specific yield (unit per kWp) and PR. With a 3D model, the
        /// shading loss row shows a value only when the ini setting asks for it and the 3D
        /// simulation was not skipped; otherwise it shows the not-calculated text.
        /// </summary>
        private void Row_ResultAnlagengroesse()
        {
            //Definition fuer ResultateTabelle
            SimulationResult SpezJ = SimResultsModel.SpezJahresErtrag( ProjectController.ProjectModel );
            SimulationResult PR = SimResultsModel.PR( ProjectController.ProjectModel );
            SimulationResult Abschattung = SimResultsModel.ErtragsminderungDurchAbschattung;

            this._currentTable.Rows.Add( new object[] { Resources.RS_PVGeneratorleistung, _resultsConfig.Generatorleistung.Round(1), Resources.RS_kWp } );
            this._currentTable.Rows.Add( new object[] { Resources.RS_SpezJahresertrag, SpezJ.ValueInCurrentUnit(2), SpezJ.Unit + "/" + Resources.RS_kWp} );
            Row_calculationInfoDIN18599( Resources.RS_Anlagennutzungsgrad, PR, 1, false, false );

            if ( _projekt.SystemTypeInfo.Has3D )
            {
                if ( ProgramManagement.Ini.Results.CalculateYieldLossDueToShading && !_projekt.Visual3DModel.Data.IsSimulationSkipped )
                    AddResultsDatenRow( Resources.RS_ErtragsminderungDurchAbschattung, Abschattung , 1);
                else
                    this._currentTable.Rows.Add( new object[] { Resources.RS_ErtragsminderungDurchAbschattung, Resources.RS_NichtBerechnet, "" } );

            }

            this._currentTable.AddEmptyRow();
        }

        /// <summary>
        /// Feed-in-only systems show grid feed-in, degraded first-year feed-in, inverter standby,
        /// and the avoided CO2 formatted with N0 as kg per year.
        /// </summary>
        private void RowsAnlagenDatenOhneEigenverbrauchundBatterie()
        {
            var consumption = SimResultsModel.Data.ResultsConsumption; // Ergebnisse sammeln
            var fullLoadConsumption = ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption;
            // Einspeisung in das Netz
            AddResultsDatenRow( Resources.RS_Netzeinspeisung, consumption.GridFeedIn, 0, false );
            AddResultsDatenRow( Resources.RS_DegradierteNetzeinspeisungImErstenJahr, fullLoadConsumption.GridFeedInWithDegradation, 0, false );
            AddResultsDatenRow( Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter + "en", SimResultsModel.WrStandBy, 0, false );

            // CO2 Emissionsersparnis
            this._currentTable.Rows.Add( new object[] { Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung(ProjectController.ProjectModel).Round(0).ToString("N0"), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr } ); //Vermiedene CO2-Emissionen kg_Pro_Jahr
        }


        /// <summary>
        /// Adds the PV energy and, in energy-metering mode, the own consumption and feed-in split
        /// below it, then the feed-in clipping. The caption gets the "with battery" suffix only for
        /// a DC-coupled battery, since isBatterieAcKopplung is true whenever no battery exists.
        /// </summary>
        private void RowsAnlagenDaten_Eigenverbrauch()
        {
            var consumption = SimResultsModel.Data.ResultsConsumption; // Ergebnisse sammeln
            
            string postfix = _resultsConfig.isBatterie && !_resultsConfig.isBatterieAcKopplung ? " " + Resources.RS_MitBatterie : "";

            AddResultsDatenRow( Resources.RS_PVGeneratorEnergie + postfix, SimResultsModel.PVGeneratorenergieAC, 0, false );

            if ( _resultsConfig.isUeberschuss )
            {

                // A car or battery with AC coupling shows direct own consumption, e.g. a car
                // without a battery keeps isCarOrBattery true because isBatterieAcKopplung is then
                // true. A DC-coupled battery sets isCarOrBattery to false, and the choice then
                // rests on IsCarAndDcBattery; if neither holds, total own consumption is shown.
                bool isCarOrBattery = _resultsConfig.isElectricCar || _resultsConfig.isBatterie;
                if ( isCarOrBattery && !_resultsConfig.isBatterieAcKopplung ) isCarOrBattery = false;
                var value = isCarOrBattery || _resultsConfig.IsCarAndDcBattery ? consumption.DirectOwnConsumption : consumption.OwnConsumption;
                var caption = isCarOrBattery || _resultsConfig.IsCarAndDcBattery ? Resources.RS_Direkter_Eigenverbrauch : Resources.RS_Eigenverbrauch;
                AddResultsDatenRow( caption , value, 0, true );

                AddResultsDatenRow( Resources.RS_Netzeinspeisung, consumption.GridFeedIn, 0, true );
            }

            AddResultsDatenRow( Resources.RS_AbregelungAmEinspeisepunkt, consumption.FeedInClipping, 0, true );
        }

        /// <summary>
        /// Serves both a stationary battery and an electric car. battery picks either the battery
        /// results or the car's overall results, and the labels follow the same choice. The
        /// sections are consumers, coverage, the storage itself, and self-sufficiency.
        /// </summary>
        private void RowsAnlagenDatenBatterieSystemOderAuto()
        {
            var consumption = SimResultsModel.Data.ResultsConsumption;
            var battery = this._resultsConfig.isBatterie ? SimResultsModel.Data.ResultsBattery : SimResultsModel.Data.ResultsElectricCar.OverallResults;
            var label = this._resultsConfig.isBatterie ? Resources.RS_Batterieladung : Resources.RS_Autoladung;
            var textEnergieZurVerbrauchsdeckung = this._resultsConfig.isBatterie ? Resources.RS_Batterieenergie_zur_Verbrauchsdeckung : Resources.RS_AutoentladungZurVerbrauchsdeckung;
            var textGedecktDurchBatterie = this._resultsConfig.isBatterie ? Resources.RS_Results_GedecktDurchBatterie + " " + Resources.RS_Netto : Resources.RS_GedecktDurchAutobatterie;
            var title = this._resultsConfig.isBatterie ? Resources.RS_Batteriesystem : Resources.RS_ElektroAuto;

            if ( _resultsConfig.isUeberschuss )
            {
                if ( this._resultsConfig.isBatterieAcKopplung )
                {
                    AddResultsDatenRow( label , battery.BatteryPVCharge , 0 , true );
                }
                this._currentTable.AddEmptyRow();

                Row_calculationInfoDIN18599( Resources.RSEigenverbrauchsanteil, consumption.OwnConsumptionRatio, 1, false, false );
            }

            this._currentTable.Rows.Add( new object[] { Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung( ProjectController.ProjectModel ).Round( 0 ).ToString( "N0" ), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr } ); //Vermiedene CO2-Emissionen kg_Pro_Jahr
            this._currentTable.AddEmptyRow();
            this._currentTable.AddHeaderRow( Resources.RS_Verbraucher ); 
            AddResultsDatenRow( Resources.RS_Verbraucher, consumption.Consumption, 0, false );

            AddResultsDatenRow( Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter + "en", SimResultsModel.WrStandBy, 0, false );
            // Car charging is listed as an extra consumer only in the car case.
            if ( !this._resultsConfig.isBatterie )
            {
                AddResultsDatenRow( Resources.RS_Autoladung, battery.BatteryTotalCharge, 0, false );
            }

            this._currentTable.AddEmptyRow();
            var erweiterung = this._resultsConfig.isBatterie && !this._resultsConfig.isBatterieAcKopplung ? " " + Resources.RS_MitBatterie : "";
            // Total consumption includes inverter standby, and in the car case also car charging.
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, this._resultsConfig.isBatterie ? SimResultsModel.VerbrauchInclWrStandBy( ProjectController.ProjectModel ) : SimResultsModel.VerbrauchInclWrStandByAndCarCharge, 0, false );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchPV + erweiterung, this._resultsConfig.isBatterie ? consumption.DirectOwnConsumption : consumption.OwnConsumption, 0, true );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
            // Net coverage by an AC battery is discharge minus grid charge, e.g. 1500 − 200 =
            // 1300; for a car the full discharge is shown.
            if ( this._resultsConfig.isBatterie && this._resultsConfig.isBatterieAcKopplung ) AddResultsDatenRow( textGedecktDurchBatterie, SimulationResult.Differenz( battery.BatteryDischarge, battery.BatteryGridCharge ), 0, true );
            if ( this._resultsConfig.isElectricCar ) AddResultsDatenRow( textGedecktDurchBatterie, battery.BatteryDischarge, 0, true );

            // A negative yearly excess is shown under the grid supply caption through the
            // always-negative helper, with one decimal place.
            if ( _resultsConfig.isNetMetering )
            {
                var caption = consumption.ExcessEnergyInKWh.YearlyValueSI < 0 ? Resources.RS_Netzbezug : Resources.rs_Energieüberschuss;
                if ( consumption.ExcessEnergyInKWh.YearlyValueSI < 0 )
                {
                    AddResultsDatenRowAlwaysNegativ( caption, consumption.ExcessEnergyInKWh, 1, false );
                }
                else
                {
                    AddResultsDatenRow( caption, consumption.ExcessEnergyInKWh, 1, false );
                }
                Row_calculationInfoDIN18599( Resources.RS_SolareDeckungsrate, consumption.ExcessEnergyInPercent, 1, false, false );
            }

            this._currentTable.AddEmptyRow();
            _currentTable.AddHeaderRow(title);

            Row_calculationInfoDIN18599( Resources.RS_Anfangsladung, battery.BatteryChargeAtBeginning, 0, false, false );
            // With AC coupling, charging is split into total, PV and grid; a DC-coupled battery
            // shows only the PV charge.
            if ( this._resultsConfig.isBatterieAcKopplung )
            {
                AddResultsDatenRow( string.Format( "{0} {1}" , label , Resources.RS_Gesamt ) , battery.BatteryTotalCharge , 0 , false );
                AddResultsDatenRow( string.Format( "{0} ({1})" , label , Resources.RS_PVAnlage ) , battery.BatteryPVCharge , 0 , false );
                AddResultsDatenRow( string.Format( "{0} ({1})" , label , Resources.RS_Netz ) , battery.BatteryGridCharge , 0 , false );
            }
            else
            {
                AddResultsDatenRow( string.Format( "{0} {1}" , label , Resources.RS_PVAnlage ) , battery.BatteryPVCharge , 0 , false );
            }
            AddResultsDatenRow( textEnergieZurVerbrauchsdeckung, battery.BatteryDischarge, 0, false );
            AddResultsDatenRow( Resources.RS_BatterieVerluste, battery.BatteryLosses, 0, false );
            // Ah losses, cycle load and lifetime rows are for the stationary battery; the car gets
            // Ah losses and the driving rows.
            if ( _resultsConfig.isBatterie )
            {
                AddResultsDatenRow( Resources.RS_BatterieVerlusteAh, battery.BatteryLossesAh, 0, false );
                Row_calculationInfoDIN18599( Resources.RS_Zyklenbelastung, battery.CycleLoad, 1 );
                bool lithium = _projekt.BatterySystemModel.Data.BatterySystem.Battery.IsLithium();
                double lifetime = battery.LifeTime.YearlyValueSI;
                this._currentTable.Rows.Add( new object[] { Resources.RS_Lebensdauer, LifeTimeFormatter( lithium, lifetime ), Resources.RS_Jahre } );
            }
            if ( this._resultsConfig.isElectricCar ) {
                AddResultsDatenRow( Resources.RS_BatterieVerlusteAh, battery.BatteryLossesAh, 0, false );
                _currentTable.AddEmptyRow();
                double fahrleistung = _projekt.ElectricVehiclesModel.GetFahrleistungProJahr();
                Row_ResultWithNumericalValue( Resources.RS_VerbrauchEFahrzeug, _projekt.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance().Round(), Resources.RS_kWh );
                Row_ResultWithNumericalValue( Resources.RS_FahrleistungProJahr, fahrleistung, Resources.RS_km );
                // The solar share of driving is one minus grid charge over total charge. 500 of
                // 2000 from the grid gives 0.75, so 12000 km a year gives 9000 solar km. Both
                // values are YearlyValueSI, so their units cancel.
                double evSolar = 1 - ( battery.BatteryGridCharge.YearlyValueSI / battery.BatteryTotalCharge.YearlyValueSI );
                int fahrleistungSolar = (int) Math.Round( fahrleistung * evSolar );
                Row_ResultWithNumericalValue( Resources.RS_DavonSolar, fahrleistungSolar , Resources.RS_km, 0, true );
            }

            this._currentTable.AddEmptyRow();


            _currentTable.AddHeaderRow( Resources.RS_Autarkiegrad );
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, this._resultsConfig.isBatterie ? SimResultsModel.VerbrauchInclWrStandBy( ProjectController.ProjectModel ) : SimResultsModel.VerbrauchInclWrStandByAndCarCharge, 0, false );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
            Row_calculationInfoDIN18599( Resources.RS_Autarkiegrad, consumption.SolarCoverageRatio, 1, false, false );

        }

        /// <summary>
        /// Covers a car together with an AC-coupled stationary battery, listing both PV charges.
        /// The car and battery sections then list their charge sources, and the battery discharge
        /// is split into car charging and the rest for other consumption.
        /// </summary>
        private void RowsAnlagenDatenAutoUndAcGekoppelteBatterie()
        {
            var consumption = SimResultsModel.Data.ResultsConsumption;
            var battery = SimResultsModel.Data.ResultsBattery;
            var carOverallResults = SimResultsModel.Data.ResultsElectricCar;

            AddResultsDatenRow( Resources.RS_Batterieladung, battery.BatteryPVCharge, 0, true );
            AddResultsDatenRow( Resources.RS_Autoladung, carOverallResults.OverallResults.BatteryPVCharge, 0, true );

            this._currentTable.AddEmptyRow();

            Row_calculationInfoDIN18599( Resources.RSEigenverbrauchsanteil, consumption.OwnConsumptionRatio, 1, false, false );

            this._currentTable.Rows.Add( new object[] { Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung( ProjectController.ProjectModel ).Round( 0 ).ToString( "N0" ), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr } ); //Vermiedene CO2-Emissionen kg_Pro_Jahr
            this._currentTable.AddEmptyRow();
            this._currentTable.AddHeaderRow( Resources.RS_Verbraucher);
            AddResultsDatenRow( Resources.RS_Verbraucher, consumption.Consumption, 0, false );

            AddResultsDatenRow( Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter + "en", SimResultsModel.WrStandBy, 0, false );

            AddResultsDatenRow( Resources.RS_Autoladung, carOverallResults.OverallResults.BatteryTotalCharge, 0, false );

            this._currentTable.AddEmptyRow();
            // Coverage by PV adds the car's PV charge to direct own consumption, e.g. 3000 + 800 =
            // 3800.
            SimulationResult eigenVerbrauch = SimulationResult.Summe( consumption.DirectOwnConsumption, carOverallResults.OverallResults.BatteryPVCharge );
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, SimResultsModel.VerbrauchInclWrStandByAndCarCharge, 0, false );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchPV, eigenVerbrauch, 0, true );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchBatterie + " " + Resources.RS_Netto, SimulationResult.Differenz( battery.BatteryDischarge, battery.BatteryGridCharge ), 0, true );
            AddResultsDatenRow( Resources.RS_GedecktDurchAutobatterie, carOverallResults.OverallResults.BatteryDischarge, 0, true );

            this._currentTable.AddEmptyRow();
            this._currentTable.AddHeaderRow( Resources.RS_ElektroAuto );
            AddResultsDatenRow( Resources.RS_Anfangsladung, carOverallResults.OverallResults.BatteryChargeAtBeginning, 0, false );
            AddResultsDatenRow( Resources.RS_Autoladung + " " + Resources.RS_Gesamt + "en", carOverallResults.OverallResults.BatteryTotalCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchPV, carOverallResults.OverallResults.BatteryPVCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchBatterie, carOverallResults.OverallResults.BatteryBatteryCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchNetz, carOverallResults.OverallResults.BatteryGridCharge, 0, false );
            AddResultsDatenRow( Resources.RS_AutoentladungZurVerbrauchsdeckung, carOverallResults.OverallResults.BatteryDischarge, 0, false );
            AddResultsDatenRow( Resources.RS_BatterieVerluste, carOverallResults.OverallResults.BatteryLosses, 0, false );

            double FL_Pa = _projekt.ElectricVehiclesModel.GetFahrleistungProJahr();
            Row_calculationInfoDIN18599( Resources.RS_BatterieVerlusteAh, carOverallResults.OverallResults.BatteryLossesAh, 0, false, false );

            this._currentTable.AddEmptyRow();
            Row_ResultWithNumericalValue( Resources.RS_VerbrauchEFahrzeug, _projekt.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance().Round(), Resources.RS_kWh );
            Row_ResultWithNumericalValue( Resources.RS_FahrleistungProJahr, FL_Pa , Resources.RS_km );
            double evSolar = 1 - ( carOverallResults.OverallResults.BatteryGridCharge.YearlyValueSI / carOverallResults.OverallResults.BatteryTotalCharge.YearlyValueSI);
            int fahrleistungSolar = (int) Math.Round( FL_Pa * evSolar );
            Row_ResultWithNumericalValue( Resources.RS_DavonSolar, fahrleistungSolar , Resources.RS_km, 0, true );
            this._currentTable.AddEmptyRow();

            _currentTable.AddHeaderRow( Resources.RS_Batteriesystem );
            AddResultsDatenRow( Resources.RS_Anfangsladung, battery.BatteryChargeAtBeginning, 0, false );
            AddResultsDatenRow( Resources.RS_Batterieladung + " " + Resources.RS_Gesamt + "en", battery.BatteryTotalCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchPV, battery.BatteryPVCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchNetz, battery.BatteryGridCharge, 0, false );
            AddResultsDatenRow( Resources.RS_Batterieenergie_zur_Verbrauchsdeckung, battery.BatteryDischarge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Autoladung, carOverallResults.OverallResults.BatteryBatteryCharge, 0, false );
            // The remainder for consumption is battery discharge minus the energy that charged the
            // car from the battery.
            AddResultsDatenRow( "   " + Resources.RS_Verbrauch, SimulationResult.Differenz( battery.BatteryDischarge, carOverallResults.OverallResults.BatteryBatteryCharge ), 0, false );
            this._currentTable.AddEmptyRow();

            AddResultsDatenRow( Resources.RS_BatterieVerluste, battery.BatteryLosses, 0, false );

            AddResultsDatenRow( Resources.RS_BatterieVerlusteAh, battery.BatteryLossesAh, 0, false);
            Row_calculationInfoDIN18599( Resources.RS_Zyklenbelastung, battery.CycleLoad, 1 );
            bool lithium = _projekt.BatterySystemModel.Data.BatterySystem.Battery.IsLithium();
            double lifetime = battery.LifeTime.YearlyValueSI;
            this._currentTable.Rows.Add( new object[] { Resources.RS_Lebensdauer, LifeTimeFormatter( lithium, lifetime ), Resources.RS_Jahre } );

            this._currentTable.AddEmptyRow();


            _currentTable.AddHeaderRow( Resources.RS_Autarkiegrad );
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, SimResultsModel.VerbrauchInclWrStandByAndCarCharge, 0, false );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
            Row_calculationInfoDIN18599( Resources.RS_Autarkiegrad, consumption.SolarCoverageRatio, 1, false, false );
        }

        /// <summary>
        /// Car with a DC-coupled battery: same layout as the AC case, but without the battery's PV
        /// and grid charge rows, and with the "with battery" suffix on the PV coverage captions.
        /// </summary>
        private void RowsAnlagenDatenAutoUndDcGekoppelteBatterie()
        {
            var consumption = SimResultsModel.Data.ResultsConsumption;
            var battery = SimResultsModel.Data.ResultsBattery;
            var carOverallResults = SimResultsModel.Data.ResultsElectricCar;
            var dcCoupling = " " + Resources.RS_MitBatterie;

            AddResultsDatenRow( Resources.RS_Autoladung, carOverallResults.OverallResults.BatteryPVCharge, 0, true );

            this._currentTable.AddEmptyRow();

            Row_calculationInfoDIN18599( Resources.RSEigenverbrauchsanteil, consumption.OwnConsumptionRatio, 1, false, false );

            this._currentTable.Rows.Add( new object[] { Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung( ProjectController.ProjectModel ).Round( 0 ).ToString( "N0" ), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr } ); //Vermiedene CO2-Emissionen kg_Pro_Jahr
            this._currentTable.AddEmptyRow();
            this._currentTable.AddHeaderRow( Resources.RS_Verbraucher);
            AddResultsDatenRow( Resources.RS_Verbraucher, consumption.Consumption, 0, false );

            AddResultsDatenRow( Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter + "en", SimResultsModel.WrStandBy, 0, false );

            AddResultsDatenRow( Resources.RS_Autoladung, carOverallResults.OverallResults.BatteryTotalCharge, 0, false );

            this._currentTable.AddEmptyRow();
            SimulationResult eigenVerbrauch = SimulationResult.Summe( consumption.DirectOwnConsumption, carOverallResults.OverallResults.BatteryPVCharge );
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, SimResultsModel.VerbrauchInclWrStandByAndCarCharge, 0, false );
            AddResultsDatenRow(Resources.RS_Results_GedecktDurchPV + dcCoupling, eigenVerbrauch, 0, true );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
            AddResultsDatenRow( Resources.RS_GedecktDurchAutobatterie, carOverallResults.OverallResults.BatteryDischarge, 0, true );

            this._currentTable.AddEmptyRow();
            this._currentTable.AddHeaderRow( Resources.RS_ElektroAuto );
            AddResultsDatenRow( Resources.RS_Anfangsladung, carOverallResults.OverallResults.BatteryChargeAtBeginning, 0, false );
            AddResultsDatenRow( Resources.RS_Autoladung + " " + Resources.RS_Gesamt + "en", carOverallResults.OverallResults.BatteryTotalCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchPV + dcCoupling, carOverallResults.OverallResults.BatteryPVCharge, 0, false );
            AddResultsDatenRow( "   " + Resources.RS_Results_GedecktDurchNetz, carOverallResults.OverallResults.BatteryGridCharge, 0, false );
            AddResultsDatenRow( Resources.RS_AutoentladungZurVerbrauchsdeckung, carOverallResults.OverallResults.BatteryDischarge, 0, false );
            AddResultsDatenRow( Resources.RS_BatterieVerluste, carOverallResults.OverallResults.BatteryLosses, 0, false );

            double FL_Pa = _projekt.ElectricVehiclesModel.GetFahrleistungProJahr();
            Row_calculationInfoDIN18599( Resources.RS_BatterieVerlusteAh, carOverallResults.OverallResults.BatteryLossesAh, 0, false, false );

            this._currentTable.AddEmptyRow();
            Row_ResultWithNumericalValue( Resources.RS_VerbrauchEFahrzeug, _projekt.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance().Round(), Resources.RS_kWh );
            Row_ResultWithNumericalValue( Resources.RS_FahrleistungProJahr, FL_Pa , Resources.RS_km );
            double evSolar = 1 - ( carOverallResults.OverallResults.BatteryGridCharge.YearlyValueSI / carOverallResults.OverallResults.BatteryTotalCharge.YearlyValueSI );
            int fahrleistungSolar = (int) Math.Round( FL_Pa * evSolar );
            Row_ResultWithNumericalValue( Resources.RS_DavonSolar, fahrleistungSolar , Resources.RS_km, 0, true );
            this._currentTable.AddEmptyRow();

            _currentTable.AddHeaderRow( Resources.RS_Batteriesystem );
            AddResultsDatenRow( Resources.RS_Anfangsladung, battery.BatteryChargeAtBeginning, 0, false );
            AddResultsDatenRow( Resources.RS_Batterieladung + " " + Resources.RS_Gesamt + "en", battery.BatteryTotalCharge, 0, false );

            AddResultsDatenRow( Resources.RS_Batterieenergie_zur_Verbrauchsdeckung, battery.BatteryDischarge, 0, false );
            this._currentTable.AddEmptyRow();
            

            AddResultsDatenRow( Resources.RS_BatterieVerluste, battery.BatteryLosses, 0, false );

            AddResultsDatenRow( Resources.RS_BatterieVerlusteAh, battery.BatteryLossesAh, 0, false);
            Row_calculationInfoDIN18599( Resources.RS_Zyklenbelastung, battery.CycleLoad, 1 );
            bool lithium = _projekt.BatterySystemModel.Data.BatterySystem.Battery.IsLithium();
            double lifetime = battery.LifeTime.YearlyValueSI;
            this._currentTable.Rows.Add( new object[] { Resources.RS_Lebensdauer, LifeTimeFormatter( lithium, lifetime ), Resources.RS_Jahre } );

            this._currentTable.AddEmptyRow();


            _currentTable.AddHeaderRow( Resources.RS_Autarkiegrad );
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, SimResultsModel.VerbrauchInclWrStandByAndCarCharge, 0, false );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
            Row_calculationInfoDIN18599( Resources.RS_Autarkiegrad, consumption.SolarCoverageRatio, 1, false, false );
        }

        /// <summary>
        /// Consumption without storage. The self-consumption share and the PV and grid coverage
        /// appear only in energy-metering mode, the excess and coverage rows only with net
        /// metering, and with Einspeiseverguetung neither.
        /// </summary>
        private void RowsAnlagenDatenEigenverbrauchOhneBatterie()
        {
            var consumption = SimResultsModel.Data.ResultsConsumption; // Ergebnisse sammeln
            if ( _resultsConfig.isUeberschuss )
            {
                this._currentTable.AddEmptyRow();
                Row_calculationInfoDIN18599( Resources.RSEigenverbrauchsanteil, consumption.OwnConsumptionRatio, 1, false, false );
            }

            this._currentTable.Rows.Add( new object[] { Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung( ProjectController.ProjectModel ).Round( 0 ).ToString( "N0" ), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr } ); //Vermiedene CO2-Emissionen kg_Pro_Jahr
            this._currentTable.AddEmptyRow();
            this._currentTable.AddHeaderRow( Resources.RS_Verbraucher ); 
            AddResultsDatenRow( Resources.RS_Verbraucher, consumption.Consumption, 0, false );

            AddResultsDatenRow( Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter + "en", SimResultsModel.WrStandBy, 0, false );
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, SimResultsModel.VerbrauchInclWrStandBy( ProjectController.ProjectModel ), 0, false );
            
            if ( _resultsConfig.isUeberschuss )
            {
                AddResultsDatenRow( Resources.RS_Results_GedecktDurchPV, consumption.OwnConsumption, 0, true );
                AddResultsDatenRow( Resources.RS_Results_GedecktDurchNetz, consumption.GridSupply, 0, true );
                this._currentTable.AddEmptyRow();
                Row_calculationInfoDIN18599( Resources.RS_SolareDeckungsrate, consumption.SolarCoverageRatio, 1, false, false );
            }
            if ( _resultsConfig.isNetMetering )
            {
                var caption = consumption.ExcessEnergyInKWh.YearlyValueSI < 0 ? Resources.RS_Netzbezug : Resources.rs_Energieüberschuss;
                // Here a negative excess is handled by passing the sign test as withChange, not
                // through the always-negative helper.
                Row_calculationInfoDIN18599( caption, consumption.ExcessEnergyInKWh, 1, false, consumption.ExcessEnergyInKWh.YearlyValueSI < 0 );
                Row_calculationInfoDIN18599( Resources.RS_SolareDeckungsrate, consumption.ExcessEnergyInPercent, 1, false, false );
            }
        }

        /// <summary>
        /// Off-grid rows: PV energy and its use, the consumers, the backup generator when present,
        /// the battery system with a cycle-load and lifetime pair per cluster, and the overall
        /// efficiency.
        /// </summary>
        private void RowsAnlagenDatenOffGrid()
        {
            var offGrid = SimResultsModel.Data.ResultsOffGrid;
            var consumption = SimResultsModel.Data.ResultsConsumption;

            //PV - System
            AddResultsDatenRow(Resources.RS_MaximalePVEnergie, offGrid.PVEnergyAC, 0, false );            //1426
            AddResultsDatenRow( Resources.RS_NutzbarePVEnergie, offGrid.PVEnergyControlled, 0, false );//1425
            // Rows passed true are indented as parts of the row above them.
            AddResultsDatenRow( Resources.RS_DeckungDesVerbrauchs, offGrid.PVEnergyToLoad, 0, true );//1524
            AddResultsDatenRow( Resources.RS_Batterieladung, offGrid.PVEnergyToBattery, 0, true );//1521
            this._currentTable.AddEmptyRow();
            //consumtion
            this._currentTable.AddHeaderRow( Resources.RS_Verbraucher );
            AddResultsDatenRow( Resources.RS_Verbrauch, consumption.Consumption, 0, false );
            AddResultsDatenRow( Resources.RS_VerbrauchLastabwurf, consumption.ConsumptionLoadShedding, 0, false );//1520
            AddResultsDatenRow( Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter + "en", offGrid.InverterStandByLosses, 0, false );
            AddResultsDatenRow( Resources.RS_Kabelverluste, offGrid.SystemLosses, 0, false );
            // Total consumption is system losses plus consumption with load shedding plus inverter
            // standby, added pairwise.
            AddResultsDatenRow( Resources.RS_Gesamtverbrauch, SimulationResult.Summe( SimulationResult.Summe( offGrid.SystemLosses, consumption.ConsumptionLoadShedding ), offGrid.InverterStandByLosses ), 0, false );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchPV, offGrid.PVEnergyToLoad, 0, true );
            AddResultsDatenRow( Resources.RS_Results_GedecktDurchBatterie, offGrid.ClusterEnergyDischarge, 0, true );
            // The generator's share of consumption is its energy minus the part that went into the
            // battery, e.g. 900 − 300 = 600.
            if ( _resultsConfig.isBackUp )
                AddResultsDatenRow( Resources.rs_Results_gedeckt_durch_Zusatzgenerator, SimulationResult.Differenz( offGrid.BackupGeneratorEnergy, offGrid.BackupGeneratorEnergyToBattery ), 0, true );
            Row_calculationInfoDIN18599( Resources.RS_SolareDeckungsrate, consumption.SolarCoverageRatio, 1, false, false );

            if ( _resultsConfig.isBackUp )
            {
                this._currentTable.AddEmptyRow();
                this._currentTable.AddHeaderRow( Resources.RS_Zusatzgenerator );
                AddResultsDatenRow( Resources.RS_ZusatzgeneratorEnergie, offGrid.BackupGeneratorEnergy, 0, false );
                AddResultsDatenRow( Resources.RS_DeckungDesVerbrauchs, SimulationResult.Differenz( offGrid.BackupGeneratorEnergy, offGrid.BackupGeneratorEnergyToBattery ), 0, true );
                AddResultsDatenRow( Resources.RS_Batterieladung, offGrid.BackupGeneratorEnergyToBattery, 0, true );
                AddResultsDatenRow( Resources.RS_Brennstoffverbrauch, offGrid.BackupGeneratorFuelConsumption, 0, false );
            }

            this._currentTable.AddEmptyRow();
            //Batteriesystem
            this._currentTable.AddHeaderRow( Resources.RS_Batteriesystem );
            AddResultsDatenRow( Resources.RS_Batterieaufladung, offGrid.ClusterEnergyCharge, 0, false );//1535 batterie ladung
            if ( _resultsConfig.isBackUp )
            {
                AddResultsDatenRow( Resources.RS_PVAnlage, offGrid.PVEnergyToBattery, 0, true );//1519
                AddResultsDatenRow( Resources.RS_Zusatzgenerator, offGrid.BackupGeneratorEnergyToBattery, 0, true );//1526 ->kann ueber PVanlageankommen
            }
            AddResultsDatenRow( Resources.RS_Verbrauchsdeckung_Batteriesystem, offGrid.ClusterEnergyDischarge, 0, false );//1531
            this._currentTable.AddEmptyRow();
            var dcAcLosses = offGrid.ClusterDCACLosses;
            var batteryAhLosses = offGrid.BatteriesAhLosses;

            AddResultsDatenRow( Resources.RS_BatterieVerluste, dcAcLosses, 0, false );//1530
            AddResultsDatenRow( Resources.RS_BatterieVerlusteAh, batteryAhLosses, 0, false );
            this._currentTable.AddEmptyRow();
            // Clusters are numbered from 1 in the captions, and result n reads its battery
            // chemistry from configuration cluster n − 1, so ResultsCluster must follow the order
            // of Clusters.
            int index = 1;
            foreach ( var cluster in SimResultsModel.Data.ResultsCluster )
            {
                Row_calculationInfoDIN18599( Resources.RS_Zyklenbelastung + " " + index.ToString(), cluster.BatteryCycleLoad, 1 );
                bool lithium = _projekt.ClusterConfigurationModel.Data.Clusters[index - 1].Data.BatteryOffGridModel.Data.Battery.IsLithium();
                double lifetime = cluster.BatteryLifeTime.YearlyValueSI;
                this._currentTable.Rows.Add( new object[] { Resources.RS_Lebensdauer + " " + index.ToString(), LifeTimeFormatter( lithium, lifetime ), Resources.RS_Jahre } );
                index++;
            }
            this._currentTable.AddEmptyRow();

            this._currentTable.AddHeaderRow( Resources.RSGesamtAnlage );
            Row_calculationInfoDIN18599( Resources.RS_Systemwirkungsgrad, offGrid.SystemEfficiency, 1, false, false );
            this._currentTable.Rows.Add( new object[] { Resources.RS_VermiedeneCO2Emissionen, SimResultsModel.Emissionseinsparung( ProjectController.ProjectModel ).Round( 0 ).ToString( "N0" ), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr } ); //Vermiedene CO2-Emissionen kg_Pro_Jahr
        }

        /// <summary>
        /// Adds a block per module area directly to the given table. Energy balance entries are
        /// read at index + 1, one past the area's position, and module results are looked up by the
        /// area's Id.
        /// </summary>
        private void RowsAnlagenDatenProModulFlaeche(ResultsTable table)
        {
            var moduleAreas = _projekt.PvGeneratorModel.Data.ModuleAreaList;

            for ( int index = 0; index < moduleAreas.Count; index++ )
            {
                var modulArea = moduleAreas[index];
                var energieBilanzPVModulfeld = SimResultsModel.Data.ResultsEnergyBalanceMeteo[index + 1];
                var resultModule = SimResultsModel.Data.ResultsModuleAreas[modulArea.Data.Id];

                table.AddHeaderRow( modulArea.Data.Name );
                table.Rows.Add( new object[] { Resources.RS_PVGeneratorleistung, modulArea.Generatorleistung.Round( 2 ), Resources.RS_kWp } );
                table.Rows.Add( new object[] { Resources.RS_Generatorflaeche, modulArea.Generatorflaeche.ToUserValueWithDecimalPlaces( 1, Quantity.Flaeche ), QuareTix.PV.Common.UnitExtension.GetUnitSymbol( Quantity.Flaeche ) } );
                // Module irradiation minus reflection, each divided by 3600 and 1000; e.g. 4.32e9
                // and 0.18e9 become 1200 and 50 and are shown as 1150.0.
                double modulAufStrahlung = energieBilanzPVModulfeld.EB_Meteo5_GlobalstrahlungAufModul.YearlyValueSI / 3600 / 1000;//Wh
                double reflexion = energieBilanzPVModulfeld.EB_Meteo4_Reflexion.YearlyValueSI / 3600 / 1000; //Wh
                modulAufStrahlung = (modulAufStrahlung - reflexion).Round( 1 );
                table.Rows.Add( new object[] { Resources.RS_EB_Meteo5_GlobalstrahlungAufModul, modulAufStrahlung, Resources.RS_kWhquadratMeterProJahr } );
                table.Rows.Add( new object[] { Resources.RS_PVGeneratorEnergie, resultModule.PVEnergyAC.Round( 1 ), this.SimResultsModel.PVGeneratorenergieAC.UnitPerYear } );
                table.Rows.Add( new object[] { Resources.RS_SpezJahresertrag, resultModule.SpecificAnnualEnergyYield.Round( 1 ), SimResultsModel.SpezJahresErtrag( ProjectController.ProjectModel ).Unit + "/" + Resources.RS_kWp } );
                // PR is stored as a fraction and shown as a percentage: 0.834 becomes 83.4.
                table.Rows.Add( new object[] { Resources.RS_Anlagennutzungsgrad, (resultModule.PR * 100).Round( 1 ), Resources.RS_Prozent } );
                if ( ( index + 1 ) != moduleAreas.Count )
                {
                    table.AddEmptyRow();
                }
            }
        }

        #endregion Insert here place results table

        #region Energiebilanz-Tab

        /// <summary>
        /// The energy balance group has no diagrams (null) and takes its sub-tables from the grid's
        /// nested tables.
        /// </summary>
        private void CreateEnergieBilanzTable()
        {
            var EnergieBilanzResultsTable = CreateGridEnergieBilanz(false);
            var MainEnergieBilanzGroup = new ResultsGroup(
                                Resources.RS_EnergieBilanz,
                                EnergieBilanzResultsTable,
                                null,
                                EnergieBilanzResultsTable.Tables
                );

            ResultsTree.Add( MainEnergieBilanzGroup );
        }

        /// <summary>
        /// Turns the three string tables from GenerateEnergieBilanzTable (meteo, interconnection,
        /// generator) into one grid. In each, entry 0 is the overall block and the rest are
        /// per-part blocks. With more than two entries, the per-part blocks are also collected into
        /// nested tables for irradiation, interconnection and inverters. isResultLogger leaves out
        /// the summary lines and the blank separators between the overall blocks.
        /// </summary>
        public ResultsTable CreateGridEnergieBilanz(bool isResultLogger)
        {
            var energieBilanzTable = SimResultsModel.GenerateEnergieBilanzTable( isResultLogger, _projekt );

            ResultsTable resultTable = CreateTableWithMeteoDataColumn();

            var moduleAreas = _projekt.PvGeneratorModel.Data.ModuleAreaList;
            List<List<string[]>> dataSimulationMeteo = energieBilanzTable[0];
            List<List<string[]>> dataVerschaltung = energieBilanzTable[1];
            List<List<string[]>> dataGenerator = energieBilanzTable[2];

            AddRowsFromListToTable( resultTable, dataSimulationMeteo[0] );
            if ( !isResultLogger )
            {
                // The summary repeats the value and unit cells of the last meteo row, the
                // generator area rounded to three places in m², and the first interconnection row.
                string[] resultsGes = dataSimulationMeteo[0].Last();
                var verschaltungDaten = dataVerschaltung[0].First();
                resultTable.AddEmptyRow();
                resultTable.Rows.Add( new object[] { string.Empty, resultsGes[1], resultsGes[2] } );
                resultTable.Rows.Add( new object[] { string.Empty, Resources.RS_Generatorflaeche + moduleAreas.Generatorflaeche.Round( 3 ).ToString(), "m²" } );
                resultTable.Rows.Add( new object[] { string.Empty, Resources.RS_Verschaltung + verschaltungDaten[1], verschaltungDaten[2] } );
                resultTable.AddEmptyRow();
            }

            AddRowsFromListToTable( resultTable, dataVerschaltung[0] );

            if ( !isResultLogger )
            {
                resultTable.AddEmptyRow();
                resultTable.AddEmptyRow();
            }
            AddRowsFromListToTable( resultTable, dataGenerator[0] );


            // Einstrahlungstabellen
            if ( dataSimulationMeteo.Count > 2 ) // es gibt mehr als eine Modulfläche
            {
                var einstrahlungTable = CreateTableWithMeteoDataColumn();
                einstrahlungTable.TableName = Resources.RS_Einstrahlung;

                // Meteo entry i belongs to module area i − 1, and without a matching area the
                // caption is empty. Each block is added twice: as its own nested table, and under
                // a header row in the combined irradiation table.
                for ( int i = 1; i < dataSimulationMeteo.Count; i++ )
                {
                    var single = CreateTableWithMeteoDataColumn();
                    string beschreibung = "";
                    if ( i - 1 < moduleAreas.Count )
                    {
                        beschreibung = moduleAreas[i - 1].Data.Name;
                    }
                    single.TableName = beschreibung;
                    AddRowsFromListToTable( single, dataSimulationMeteo[i] );

                    einstrahlungTable.Tables.Add( single );
                    if ( einstrahlungTable.Rows.Count > 0 )
                        einstrahlungTable.AddEmptyRow();

                    einstrahlungTable.AddHeaderRow( new object[] { beschreibung } );
                    AddRowsFromListToTable( einstrahlungTable, dataSimulationMeteo[i] );

                }
                resultTable.Tables.Add( einstrahlungTable );
            }

            // Verschaltungstabellen

            string abschattungsDirPath = ( (IPathProperties) ProgramManagement.Paths ).Visu3DAbschGradeDirPath;
            // When ProjectController.ProjectModel and _projekt are the same project, wrDirekt3D is
            // true exactly for a 3D system with direct shading values and an existing shading
            // file. In that case GetVerschaltung receives false.
            bool hatDirekteAbschattung = ProjectController.ProjectModel.Visual3DModel.Data.HasDirectShadingValues && File.Exists( abschattungsDirPath );
            bool vor3DSpezialfall = ProjectController.ProjectModel.SystemTypeInfo.Has3D && !hatDirekteAbschattung;
            bool stnd3DSpezialfall = _projekt.SystemTypeInfo.Has3D && _projekt.Visual3DModel.Data.HasDirectShadingValues && File.Exists( abschattungsDirPath );
            bool wrDirekt3D = !vor3DSpezialfall && stnd3DSpezialfall;

            WRVerschaltungen verschaltungen = VerschaltungsGetter.GetVerschaltung( ProjectController.ProjectModel, !wrDirekt3D );
            if ( dataVerschaltung.Count > 2 ) // es gibt mehr als eine Modulfläche
            {
                var verschaltungTable = CreateTableWithMeteoDataColumn();
                verschaltungTable.TableName = Resources.RS_Verschaltung;

                int tabindex = 0;
                int wechselrichteranzahl = 0;
                // Only occupied MPP trackers produce a block, and tabindex counts them across all
                // inverters, so interconnection entry tabindex + 1 must follow the same tracker
                // order. The caption names each connected module area once for every string of
                // this tracker that belongs to it, then the tracker text, then the inverter
                // description with its running number.
                foreach ( WRVerschaltung wrV in verschaltungen )
                {
                    int wrindex = 0;
                    foreach ( WrModel wrM in wrV )
                    {
                        wechselrichteranzahl += 1;
                        foreach ( MPPTrackerConfiguration mppTracker in wrM.Data.ListOfMppTrackers )
                        {
                            if ( !mppTracker.Data.Strings.IsFree ) //Nur belegte MPPT werden benötigt!
                            {
                                StringBuilder beschreibung = new StringBuilder(string.Empty);
                                foreach ( Guid connectedmoduleid in wrV.ConnectedModulAreaIDs )
                                {
                                    ModuleAreaModel module = moduleAreas.Area( connectedmoduleid );
                                    if ( module != null )
                                    {
                                        foreach ( SingleConfiguration moduleconfig in mppTracker.Data.Strings )
                                        {
                                            if ( moduleconfig.Data.ModuleAreaID.Equals( connectedmoduleid ) )
                                                beschreibung.Append( module.Data.Name + Resources.RS_Kommaplatz );
                                        }
                                    }
                                }

                                beschreibung.Append( mppTracker.GetMPPText( false )[0] + Resources.RS_Kommaplatz );
                                beschreibung.Append( wrM.GetFullDescription( wechselrichteranzahl, Resources.RS_Wechselr ) );

                                var single = CreateTableWithMeteoDataColumn();
                                single.TableName = beschreibung.ToString();
                                // When no entry exists for this index, the block keeps only its
                                // caption.
                                if ( dataVerschaltung.Count > tabindex + 1 )
                                    AddRowsFromListToTable( single, dataVerschaltung[tabindex + 1] );

                                verschaltungTable.Tables.Add( single );
                                if ( verschaltungTable.Rows.Count > 0 )
                                    verschaltungTable.AddEmptyRow();

                                verschaltungTable.AddHeaderRow( new object[] { beschreibung.ToString() } );
                                if ( dataVerschaltung.Count > tabindex + 1 )
                                    AddRowsFromListToTable( verschaltungTable, dataVerschaltung[tabindex + 1] );

                                tabindex++;
                            }
                        }
                        wrindex += 1;
                    }
                }
                resultTable.Tables.Add( verschaltungTable );
            }

            // Wechselrichtertabellen
            if ( dataGenerator.Count > 2 ) // es gibt mehr als eine Modulfläche
            {
                var wechselrichterEnergieTable = CreateTableWithMeteoDataColumn();
                wechselrichterEnergieTable.TableName = Resources.RS_Wechselrichter;
                int tabindex = 0;
                // Inverter blocks use tabindex + 1 both as the running number in the description
                // and as the generator entry index.
                foreach ( WRVerschaltung wrV in verschaltungen )
                {
                    int wrindex = 0;
                    foreach ( WrModel wr in wrV )
                    {
                        var single = CreateTableWithMeteoDataColumn();
                        string description = wr.GetFullDescription( tabindex + 1, Resources.RS_Wechselr );
                        single.TableName = description;
                        if ( dataGenerator.Count > tabindex + 1 )
                        {
                            AddRowsFromListToTable( single, dataGenerator[tabindex + 1] );
                        }
                        wechselrichterEnergieTable.Tables.Add( single );
                        if ( wechselrichterEnergieTable.Rows.Count > 0 )
                            wechselrichterEnergieTable.AddEmptyRow();
                        wechselrichterEnergieTable.AddHeaderRow( new object[] { single.TableName } );
                        if ( dataGenerator.Count > tabindex + 1 )
                        {
                            AddRowsFromListToTable( wechselrichterEnergieTable, dataGenerator[tabindex + 1] );
                        }
                        tabindex++;
                        wrindex += 1;
                    }
                }
                resultTable.Tables.Add( wechselrichterEnergieTable );
            }
            return resultTable;
        }

        /// <summary>
        /// Adds a fourth column to the base layout. The sign test parses the cell as a number in
        /// the current culture, and if that fails, tries again after removing the RS_Prozent text;
        /// e.g. "-3" gives −1, and text that still does not parse gives 0.
        /// </summary>
        private ResultsTable CreateTableWithMeteoDataColumn()
        {
            var result = CreateBaseTable();
            result.AddNumericColumn( Resources.rs_Bezeichnung , typeof( string ) );
            result.FillWeights.Add( 10 );
            result.GetPositiveNegative = t =>
            {
                double outResult;
                if ( Double.TryParse( t , out outResult ) )
                {
                    if ( outResult > 0 )
                        return 1;
                    if ( outResult < 0 )
                        return -1;
                    else
                        return 0;
                }
                else if ( Double.TryParse( t.Replace( Resources.RS_Prozent , string.Empty ) , out outResult ) )
                {
                    if ( outResult > 0 )
                        return 1;
                    if ( outResult < 0 )
                        return -1;
                    else
                        return 0;
                }
                return 0;
            };
            return result;
        }

        //fügt Daten in Table ein
        private static void AddRowsFromListToTable(ResultsTable table, List<string[]> rows)
        {
            // A row is styled as a header when its first cell has text and its fourth is empty;
            // e.g. {"PV", "", "", ""} is a header while {"PV", "12", "kWh", "x"} is a data row.
            // Each array therefore needs at least four entries.
            foreach ( object[] data in rows )
            {
                if ( !data[0].Equals( string.Empty ) && data[3].Equals( string.Empty ) ) // bei Daten mit Formeln ist jetzt Index 3. das vereinfacht die Logik auf nur das letzte Datenfeld leer
                {
                    table.AddHeaderRow( data );
                }
                else
                {
                    table.Rows.Add( data );
                }
            }
        }

        #endregion Energiebilanz-Tab

        #endregion Methods

    }
}
