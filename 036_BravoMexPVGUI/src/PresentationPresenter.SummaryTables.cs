/*
 * Builds the summary tables the presenter shows for the current project: yield, system overview,
 * economy, system data (plant, climate, consumption) and off-grid equipment. Each builder calls
 * CreateEmptyResultsTable with a column count, adds a header row, then appends caption/value/unit
 * rows read from _projectModel. The system-type predicates (off-grid, consumption, battery,
 * electric car, 3D) decide which rows appear. The two composite builders start from a zero-column
 * table and append sub-tables to its Tables collection, so a section exists only if its sub-table
 * was added. The private accessors re-read _projectModel on every call, so each table reflects the
 * model at the moment it is built.
 */
using System;
using QuareTix.Common;
using QuareTix.PV.Common;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using ResultTable = QuareTix.PV.Main.Results.ResultsGroup.ResultsTable;

namespace BravoMex.PV.GUI
{
    public partial class PresentationPresenter : IDisposable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResultTable CreateYieldTable()
        {
            ResultTable resultTable = CreateEmptyResultsTable(3);
            resultTable.AddHeaderRow(new object[]
            {
                Resources.RS_DerErtrag
            });

            // In this branch every energy row comes from ResultsOffGrid, but the coverage ratio
            // still comes from ResultsConsumption. The rows prefixed with Get(59992) use the same
            // prefix that marks detail rows elsewhere in this file.
            if (IsOffGrid())
            {
                ResultsOffGrid offGridResults = ResultsModel.Data.ResultsOffGrid;
                // The ?? "" hands AddRowToTable an empty caption instead of null when these two
                // resource strings are missing. No other caption in this method has that guard.
                AddRowToTable(resultTable, Resources.RS_MaximalePVEnergie ?? "", offGridResults.PVEnergyAC, 0);
                AddRowToTable(resultTable, Resources.RS_NutzbarePVEnergie ?? "", offGridResults.PVEnergyControlled, 0);
                AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_DeckungDesVerbrauchs, offGridResults.PVEnergyToLoad, 0);
                AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Batterieladung, offGridResults.PVEnergyToBattery, 0);
                AddRowToTable(resultTable, Resources.RS_SolareDeckungsrate, ResultsModel.Data.ResultsConsumption.SolarCoverageRatio, 1);
            }
            else
            {
                AddRowToTable(resultTable, Resources.RS_PVGeneratorEnergie, ResultsModel.PVGeneratorenergieAC, 0);
                // Self-consumption, battery charge and car charge rows appear only when the system
                // has consumption. The battery and car checks are nested inside it, so a battery
                // system without consumption shows no battery-charge row here.
                if (HasConsumption())
                {
                    AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Direkter_Eigenverbrauch, ResultsModel.Data.ResultsConsumption.DirectOwnConsumption, 0);
                    if (HasBatterySystem())
                    {
                        AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Batterieladung, ResultsModel.Data.ResultsBattery.BatteryPVCharge, 0);
                    }
                    if (HasElectricCar())
                    {
                        AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Autoladung, ResultsModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge, 0);
                    }
                }
                // Feed-in and clipping rows are added for every grid-connected system, whatever
                // the consumption, battery or car flags are.
                AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Netzeinspeisung, ResultsModel.Data.ResultsConsumption.GridFeedIn, 0);
                AddRowToTable(resultTable, RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_AbregelungAmEinspeisepunkt, ResultsModel.Data.ResultsConsumption.FeedInClipping, 0);
                AddRowToTable(resultTable, Resources.RSEigenverbrauchsanteil, ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio, 1);
                // Both branches show the same SolarCoverageRatio value. Only the caption changes:
                // RS_Autarkiegrad when a battery is present, and RS_SolareDeckungsrate otherwise.
                if (HasBatterySystem())
                {
                    AddRowToTable(resultTable, Resources.RS_Autarkiegrad, ResultsModel.Data.ResultsConsumption.SolarCoverageRatio, 1);
                }
                else
                {
                    AddRowToTable(resultTable, Resources.RS_SolareDeckungsrate, ResultsModel.Data.ResultsConsumption.SolarCoverageRatio, 1);  
                }
                
            }
            
            // This row calls AddRow directly because its unit is built by hand. The unit is
            // aVal.Unit, then the Get(11178) separator, then RS_kWp. The value uses two decimals
            // in the current unit.
            var aVal = ResultsModel.SpezJahresErtrag(_projectModel);
            resultTable.AddRow(Resources.RS_SpezJahresertrag, aVal.ValueInCurrentUnit(2, false), aVal.Unit + RuntimeSupport.MainHiddenStrings.Get(11178) + Resources.RS_kWp);
            AddRowToTable(resultTable, Resources.RS_Anlagennutzungsgrad, ResultsModel.PR(_projectModel), 1);
            // The shading row exists only for 3D system types. It shows a value only when the ini
            // switch CalculateYieldLossDueToShading is on and the 3D simulation was not skipped.
            // Otherwise it shows RS_NichtBerechnet with an empty unit, so 3D systems always get
            // the row.
            if (Has3D())
            {
                if (ProgramManagement.Ini.Results.CalculateYieldLossDueToShading && !_projectModel.Visual3DModel.Data.IsSimulationSkipped)
                    resultTable.AddRow(Resources.RS_ErtragsminderungDurchAbschattung, ResultsModel.ErtragsminderungDurchAbschattung.ValueInCurrentUnit(1, false), ResultsModel.ErtragsminderungDurchAbschattung.UnitPerYear);
                else
                    resultTable.AddRow(Resources.RS_ErtragsminderungDurchAbschattung, Resources.RS_NichtBerechnet, "");
            }

            // ergMinDurchAbshcatt holds the rounded emission saving, not a shading value. The row
            // is dropped when that rounded value is not above 0 (for example, a saving that rounds
            // to 0) and for every off-grid system.
            var ergMinDurchAbshcatt = ResultsModel.Emissionseinsparung(_projectModel).Round(0);
            if (ergMinDurchAbshcatt > 0 && !IsOffGrid())
                resultTable.AddRow(Resources.RS_VermiedeneCO2Emissionen, ergMinDurchAbshcatt.ToString(RuntimeSupport.MainHiddenStrings.Get(60002)), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr);


            return resultTable;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResultTable CreateSystemOverviewTable()
        {
            ResultTable resultsTable = CreateEmptyResultsTable(3);
            resultsTable.AddHeaderRow(new object[]
            {
                ProjectTypeList.GetSystemNameWith3DFromSystemType(_projectModel.SystemTypeInfo.Data.CurrentSystemType.Id)
            });
            // The location text is city/country, then Get(1472), then DataPeriod, then Get(1480).
            // The Standort row in CreateSystemDataTable is built the same way, so the two stay
            // identical only if both are changed together.
            resultsTable.AddRow(MeteoModel.GetMeteoValueForGui.Caption, MeteoModel.Data.ClimateLocationModel.GetCityAndCountryString() + RuntimeSupport.MainHiddenStrings.Get(1472) + MeteoModel.Data.ClimateLocationModel.Data.DataPeriod + RuntimeSupport.MainHiddenStrings.Get(1480), "");
            // GetModuleAreaList is read again for each row. The area is converted to the user's
            // area unit with one decimal, and its symbol comes from the same Quantity.Flaeche, so
            // value and unit match.
            resultsTable.AddRow(Resources.RS_PVGeneratorleistung, GetModuleAreaList().Generatorleistung.Round(2).ToString(), Resources.RS_kWp);
            resultsTable.AddRow(Resources.RS_Generatorflaeche, GetModuleAreaList().Generatorflaeche.ToUserValueWithDecimalPlaces(1, QuareTix.Common.UnitConversion.Quantity.Flaeche), QuareTix.Common.UnitConversion.Quantity.Flaeche.GetUnitSymbol());
            // Concatenating with "" turns the integer counts into strings for the value column;
            // the unit column stays empty.
            resultsTable.AddRow(Resources.RS_AnzahlPVModule, GetModuleAreaList().ModulAnzahl + "", string.Empty);
            resultsTable.AddRow(Resources.RS_AnzahlWechselrichter, _projectModel.AllInverterModel.AnzahlWR+"", string.Empty);

            // The off-grid check and the battery check below are independent, so a project with
            // both flags gets the cluster counts and the battery-system count.
            if (IsOffGrid())
            {
                resultsTable.AddRow(Resources.RS_AnzahlBatterieWR, _projectModel.ClusterConfigurationModel.AnzahlBatterieWr + "", string.Empty);
                var anzBatt = _projectModel.ClusterConfigurationModel.AnzahlBatterien;
                resultsTable.AddRow(Resources.RS_AnzahlBatterien, anzBatt + "", string.Empty);
            }

            // Einige Infos zur Batterie
            if (HasBatterySystem())
            {
                // Anzahl Batterieeinheiten
                var batterieEinheitenAnz = _projectModel.BatterySystemModel.Data.AnzahlBatterieSysteme;
                resultsTable.AddRow(Resources.RS_AnzahlBatterieSysteme, batterieEinheitenAnz + "", string.Empty);
            }
            if (HasElectricCar())
            {
                // The vehicle count is the sum of AnzahlFahrzeuge over all entries. For example,
                // entries with 1 and 2 vehicles give 3. An empty ListOfCars still adds the row,
                // with 0.
                var anzahlFahrzeuge = 0;
                foreach (var ElectricCar in _projectModel.ElectricVehiclesModel.ListOfCars)
                {
                    anzahlFahrzeuge += ElectricCar.Data.AnzahlFahrzeuge;
                }

                resultsTable.AddRow(Resources.RS_AnzahlFahrzeuge, anzahlFahrzeuge + "", string.Empty);
            }
            return resultsTable;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResultTable CreateEconomyTable(EconomyWrapper enr)
        {
            ResultTable table = CreateEmptyResultsTable(3);
            table.AddHeaderRow(new object[]
            {
                Resources.RS_IhrGewinn
            });
            AddRowToTable(table, Resources.RS_Brennstoffkosten, enr.Brennstoffkosten);
            AddRowToTable(table, Resources.RS_GesamteInvestitionskosten, enr.InvestitionskostenProJahr);
            
            // The return row is skipped when GetFremdkapitalAnteil for the current generator power
            // is 1 or more. The caption depends on HatFremdkapital, but the value is
            // Eigenkapitalrendite in both cases.
            if (_projectModel.EconomyModel.GetFremdkapitalAnteil(GetModuleAreaList().Generatorleistung) < 1d)
            {
                var caption = enr.HatFremdkapital ? Resources.RS_Eigenkapitalrendite : Resources.RS_Gesamtkapitalrendite;
                var val = enr.Eigenkapitalrendite;
                AddRowToTable(table, caption, val);
            }

            // The flag only picks the caption. The value shown is always Amortisationsdauer.
            var cap = enr.isKreditlaufzeitLaengerAlsAmortisationsdauer ? Resources.RS_MindestlaufzeitDerAnlage : Resources.RS_Amortisationsdauer;
            AddRowToTable(table, cap, enr.Amortisationsdauer);
            AddRowToTable(table, Resources.RS_Kapitalwert, enr.Kapitalwert);
            AddRowToTable(table, Resources.RS_Sromgestehungskosten, enr.Stromgestehungskosten);
            AddRowToTable(table, Resources.RS_SpezifischeKosten, enr.SpezifischeKosten);
            AddRowToTable(table, Resources.RS_Bilanzierung_Einspeisekonzept, enr.Einspeisekonzept);
            return table;
        }
        
        private SimulationResultsModel ResultsModel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _projectModel.ResultModel.SimulationResultsModel; }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ModuleAreaList GetModuleAreaList()
        {
            return _projectModel.PvGeneratorModel.Data.ModuleAreaList;
        }
        
        private MeteoModel MeteoModel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _projectModel.MeteoModel; }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ConsumptionModel GetConsumptionModel()
        {
            return _projectModel.ConsumptionModel;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool HasBatterySystem()
        {
            // Every predicate except HasElectricCar reads SystemTypeInfo. HasElectricCar reads
            // SystemHasElectricCar directly on _projectModel.
            return _projectModel.SystemTypeInfo.HasBatterySystem;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool HasElectricCar()
        {
            return _projectModel.SystemHasElectricCar;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsOffGrid()
        {
            return _projectModel.SystemTypeInfo.HasOffGrid;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool HasConsumption()
        {
            return _projectModel.SystemTypeInfo.HasConsumption;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool Has3D()
        {
            return _projectModel.SystemTypeInfo.Has3D;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResultTable CreateSystemDataTable()
        {
            ResultTable overAllResultsTable = CreateEmptyResultsTable(0);

            // Anlagendaten
            var systemgTable = CreateEmptyResultsTable(2);
            overAllResultsTable.Tables.Add(systemgTable);

            systemgTable.AddHeaderRow(new[]
            {
                Resources.RS_Anlagendaten
            });
            
            var name = ProjectTypeList.GetSystemNameWith3DFromSystemType(_projectModel.SystemTypeInfo.Data.CurrentSystemType.Id);
            systemgTable.AddRow(Resources.RS_Anlagenart, name);
            
            // The caption comes from the date model's ShortCaption rather than a resource.
            // ToShortDateString formats the date with the current culture.
            systemgTable.AddRow(_projectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.ShortCaption, 
                _projectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.ToShortDateString());

            // Klimadaten            
            systemgTable = CreateEmptyResultsTable(2);
            // systemgTable is reused for each new section; the earlier sub-table has already been
            // added to Tables before the variable is reassigned.
            overAllResultsTable.Tables.Add(systemgTable);
            systemgTable.AddHeaderRow(new[]
            {
                Resources.RS_Klimadaten
            });
            systemgTable.AddRow(Resources.RS_Standort, MeteoModel.Data.ClimateLocationModel.GetCityAndCountryString() + RuntimeSupport.MainHiddenStrings.Get(1472) + MeteoModel.Data.ClimateLocationModel.Data.DataPeriod + RuntimeSupport.MainHiddenStrings.Get(1480));
            systemgTable.AddRow(Resources.RS_AuflösungDerDaten, MeteoModel.GetTimeresolutionString());
            // This row works as a heading with an empty value. The two rows after it, prefixed
            // with Get(60010), name the diffuse and transposition models.
            systemgTable.AddRow(Resources.RS_VerwendeteSimulationsModelle + RuntimeSupport.MainHiddenStrings.Get(6350), "");
            systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60010) + Resources.RS_DiffusstrahlungHor, MeteoModel.GetDiffuseModelString());
            systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60010) + Resources.RS_EinstrahlungGeneigt, MeteoModel.GetTranspositionModelString());

            // Verbrauch
            if (_projectModel.SystemTypeInfo.HasConsumption)
            {
                // The consumption section opens with the total annual consumption and closes with
                // the peak load, with one row per consumer in between.
                systemgTable = CreateEmptyResultsTable(3);
                overAllResultsTable.Tables.Add(systemgTable);
                systemgTable.AddHeaderRow(new[]
                {
                    Resources.RS_Verbrauch
                });
                // The total is formatted by string concatenation, while the per-consumer rows
                // below use ToInvString.
                systemgTable.AddRow(Resources.RS_Gesamtverbrauch, GetConsumptionModel().Verbrauch.JahreswertkWh + "", RuntimeSupport.MainHiddenStrings.Get(8048));

                foreach (var consumptionGroup in _projectModel.ConsumptionModel.Data.ConsumptionGroups)
                {
                    var leadingText = RuntimeSupport.MainHiddenStrings.Get(59992);
                    // With more than one group, each group gets a name row prefixed with
                    // Get(60024), and its consumers switch to the Get(60032) prefix. With exactly
                    // one group there is no group row and consumers keep Get(59992). With no
                    // groups, only the total and peak rows appear.
                    if (_projectModel.ConsumptionModel.Data.ConsumptionGroups.Count > 1)
                    {
                        systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60024) + consumptionGroup.Name , @"");
                        leadingText = RuntimeSupport.MainHiddenStrings.Get(60032);
                    }
                    // The six consumer collections are listed in a fixed order:
                    // ImportedLastprofil, Lastprofil, Einzelverbraucher, NetMeteringVerbrauch,
                    // LastprofilNeu, EinzelverbraucherNeu. Each row is prefix plus name, with the
                    // annual kWh and unit Get(8048).
                    foreach (var iVerbrauch in consumptionGroup.Data.ImportedLastprofil)
                        systemgTable.AddRow(leadingText + iVerbrauch.Name,
                            iVerbrauch.Values.JahreswertkWh.ToInvString(), RuntimeSupport.MainHiddenStrings.Get(8048));

                    foreach (var iVerbrauch in consumptionGroup.Data.Lastprofil)
                        systemgTable.AddRow(leadingText + iVerbrauch.Name,
                            iVerbrauch.Values.JahreswertkWh.ToInvString(), RuntimeSupport.MainHiddenStrings.Get(8048));

                    foreach (var iVerbrauch in consumptionGroup.Data.Einzelverbraucher)
                        systemgTable.AddRow(leadingText + (iVerbrauch).Name,
                            (iVerbrauch).Values.JahreswertkWh.ToInvString(), RuntimeSupport.MainHiddenStrings.Get(8048));

                    foreach (var iVerbrauch in consumptionGroup.Data.NetMeteringVerbrauch)
                        systemgTable.AddRow(leadingText + iVerbrauch.Name,
                            iVerbrauch.Values.JahreswertkWh.ToInvString(), RuntimeSupport.MainHiddenStrings.Get(8048));

                    foreach (var iVerbrauch in consumptionGroup.Data.LastprofilNeu)
                        systemgTable.AddRow(leadingText + iVerbrauch.Name,
                            iVerbrauch.Values.JahreswertkWh.ToInvString(), RuntimeSupport.MainHiddenStrings.Get(8048));

                    foreach (var iVerbrauch in consumptionGroup.Data.EinzelverbraucherNeu)
                        systemgTable.AddRow(leadingText + iVerbrauch.Name,
                            iVerbrauch.Values.JahreswertkWh.ToInvString(), RuntimeSupport.MainHiddenStrings.Get(8048));
                }

                // The peak load comes after all groups and is concatenated into a string, with
                // unit Get(59588).
                systemgTable.AddRow(Resources.RS_Spitzenlast, GetConsumptionModel().VerbrauchsleistungMaxkW + "", RuntimeSupport.MainHiddenStrings.Get(59588));
            }
            return overAllResultsTable;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResultTable CreateOffGridSystemTable()
        {
            ClusterConfigurationModel configModel = _projectModel.ClusterConfigurationModel;
            ResultTable overAllResultsTable = CreateEmptyResultsTable(0);
            
            // Zusatzerzeuger falls vorhanden
            var offGridEInfoTable = CreateEmptyResultsTable(3);
            overAllResultsTable.Tables.Add(offGridEInfoTable);
            offGridEInfoTable.AddHeaderRow(new[]
            {
                Resources.RS_Zusatzgenerator
            });
            // Product name and version are combined with the format Get(60048). The inverter and
            // battery model rows below use the same format.
            offGridEInfoTable.AddRow(Resources.RS_Modell ?? "", String.Format(RuntimeSupport.MainHiddenStrings.Get(60048), _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Name, _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Version));
            offGridEInfoTable.AddRow(Resources.RS_Hersteller ?? "", _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Company.Name);
            // The rated power is divided by 1000 before display, so 5000 shows as 5. Unlike the
            // other rows, it is passed as a double, not a preformatted string.
            offGridEInfoTable.AddRow(Resources.RS_Dauerleistung, _projectModel.BackupGeneratorModel.Data.ProductsGenerator.AC_RatedPower / 1000d, RuntimeSupport.MainHiddenStrings.Get(59588));

            
            // Einteilung Anlagenkonfig
            var systemgTable = CreateEmptyResultsTable(3);
            overAllResultsTable.Tables.Add(systemgTable);

            // The header joins three resource strings, each pair separated by Get(742).
            systemgTable.AddHeaderRow(new[] { Resources.RS_Batteriewechselrichter + RuntimeSupport.MainHiddenStrings.Get(742) + Resources.RS_und + RuntimeSupport.MainHiddenStrings.Get(742) + Resources.RS_Batterie});

            // Allg. Infos zu BatterieInverter und Battery
            systemgTable.AddRow(Resources.RS_Gesamtleistung, configModel.GesamtLeistung.Round(1).ToString(), RuntimeSupport.MainHiddenStrings.Get(59588));
            systemgTable.AddRow(Resources.RS_Gesamtbatterieenergie, configModel.GesamtBatterieenergieKwh.Round(1).ToString(), RuntimeSupport.MainHiddenStrings.Get(8048));
            // The autonomy time comes from ConsumptionModel for the total battery energy.
            // Convert.ToString formats it with the current culture.
            var autoTage = Convert.ToString(_projectModel.ConsumptionModel.IstAutonomiezeit(configModel.GesamtBatterieenergieKwh));
            systemgTable.AddRow(Resources.RS_Autonomiezeit, autoTage, Resources.RS_Tage);

            // Infos zu Cluster
            foreach (var iCluster in configModel.Data.Clusters)
            {
                // Each cluster block starts with a name row that has an empty value. Get(59992)
                // rows open the inverter and battery parts, and Get(60032) rows give their
                // details.
                systemgTable.AddRow(iCluster.Data.ClusterName, @"");
                // Cluster power is taken from GetClusterleistung with argument 0.5 and shown with
                // unit Get(59588).
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Leistung, iCluster.GetClusterleistung(0.5).ToString(), RuntimeSupport.MainHiddenStrings.Get(59588));
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Batteriewechselrichter, "");
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60032) + Resources.RS_Modell,
                    string.Format(RuntimeSupport.MainHiddenStrings.Get(60048),
                        iCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Name,
                        iCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Version));
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60032) + Resources.RS_Hersteller,
                    iCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Company.Name);
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60032) + Resources.RS_Anzahl, iCluster.Data.AnzahlWR.Value.ToString());
                var batModel = iCluster.Data.BatteryOffGridModel.Data.Battery;
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Batterie, "");
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60032) + Resources.RS_Modell,
                    string.Format(RuntimeSupport.MainHiddenStrings.Get(60048), batModel.Name, batModel.Version));
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60032) + Resources.RS_Hersteller, batModel.Company.Name);
                // The count text fills the format Get(60072) with three values, in this order:
                // AnzahlBatt, AnzahlBattReihe, AnzahlBattStraenge.
                string anzBatt = string.Format(RuntimeSupport.MainHiddenStrings.Get(60072), iCluster.Data.AnzahlBatt.Value, iCluster.Data.AnzahlBattReihe,
                    iCluster.AnzahlBattStraenge);
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(60032) + Resources.RS_Anzahl, anzBatt);
                var battTyp = batModel.GetTypeString();
                // The battery type row closes each cluster's block before the next cluster starts.
                systemgTable.AddRow(RuntimeSupport.MainHiddenStrings.Get(59992) + Resources.RS_Batterietyp, battTyp);
            }

            return overAllResultsTable;
        }
    }
}
