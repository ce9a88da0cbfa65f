/*
 * Builds the report tables for battery systems, off-grid battery inverters, the parts list,
 * electric cars and the backup generator, reads the shared _model, and also reshapes an energy
 * account table and sets up empty module-area tables. Several builders start with
 * GenerateHorizontalTable(0) as a container and add one child table per product to its Tables
 * collection. Each child fills in the same order: a name, then manufacturer and availability rows,
 * then sections that each open with an empty row and a header row. Most detail rows hold a label,
 * a value and a unit.
 */
using QuareTix.Common;
using QuareTix.PV.Main.Presentation;
using QuareTix.PV.Main.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public partial class PresentationPresenter : IDisposable
    {
        private ResultsGroup.ResultsTable GenerateTablesBattery()
        {
            // Container only; it gets child tables but no rows, so it stays empty when
            // HasBatterySystem is false or the list has no entries.
            var resData = GenerateHorizontalTable(0);
            if (HasBatterySystem)
            {
                // One calculator instance serves every battery system in the loop.
                var calculator = new BatterySystemCalculator();
                foreach (var batSys in _model.BatterySystemModel.ListOfBatterySystems)
                {
                    // The child is added before it is filled, so the tables keep the order of
                    // ListOfBatterySystems.
                    var table = GenerateHorizontalTable(3);
                    resData.Tables.Add(table);
                    var batSysOG = batSys.BatterySystem;
                    // Product data is read through a view model built from the product, while
                    // coupling text and battery count come from the configured entry batSys.
                    var batSysVM = new ProductBatterySystemViewModel<ProductsBatterySystemOngrid>();
                    batSysVM.SetViewModel(batSysOG);
                    table.TableName = string.Format("{0}: {1} ({2})", Resources.RS_Batteriesystem, batSysVM.Name,
                        batSysVM.Version);

                    table.AddRow(Resources.RS_Hersteller, batSysVM.Company.Name);
                    table.AddRow(Resources.RS_Lieferbar, batSysVM.IsAvailable.ToYesNoString());

                    table.AddEmptyRow();
                    table.AddHeaderRow(Resources.RS_Batteriewechselrichter);
                    table.AddRow(Resources.RS_Nennleistung, batSysVM.NominalPower, "kW");
                    table.AddRow(Resources.RS_LadeleistungMax, batSysVM.MaxCharge, "kW");
                    table.AddRow(Resources.RS_EntLadeleistungMax, batSysVM.MaxDischarge, "kW");
                    table.AddRow(Resources.RS_ArtDerKopplung, batSys.BatCouplingText);

                    table.AddEmptyRow();
                    table.AddHeaderRow(Resources.RS_Batterie);
                    table.AddRow(Resources.rs_Hersteller_Batterie, batSysVM.Battery.Company.Name);
                    table.AddRow(Resources.RS_Modell, $@"{batSysVM.Battery.Name} ({batSysVM.Battery.Version})");
                    // The value is the total count and the third cell shows the layout, e.g. 8
                    // batteries in 2 strings of 4 give "8" and "4 x 2".
                    table.AddRow(Resources.RS_Anzahl, $@"{batSys.NumberOfBatteries}",
                        $@"{batSysVM.NumberOfBatteriesPerString} x {batSysVM.NumberOfBatteryStrings}");
                    // "N0" formats the voltage with no decimal places, using the current culture's
                    // group separator.
                    table.AddRow(Resources.RS_Batteriesystemspannung_DC, calculator.CalculateBatteryVoltage(batSysOG).ToString("N0"),
                        "V");
                    table.AddRow(Resources.RS_Nutzbare_Batterieenergie, calculator.CalculateBatteryEnergyInKwh(batSysOG), "kWh");
                    table.AddRow(Resources.RS_KapazitaetBeiT10, calculator.CalculateCapacityC10(batSysOG), "Ah");
                }
            }

            return resData;
        }

        private ResultsGroup.ResultsTable GenerateTablesBatteryOffgrid()
        {
            // Container; without an off-grid system it returns with no child tables.
            var resData = GenerateHorizontalTable(0);
            if (HasOffGrid)
            {
                // Each inverter in the cluster configuration gets its own table from
                // MakeTableBatteryOffgrid, in list order.
                var batInvs = _model.ClusterConfigurationModel.AllBatterieInverters;
                foreach (var batInv in batInvs)
                {
                    resData.Tables.Add(MakeTableBatteryOffgrid(batInv));
                }
            }

            return resData;
        }

        /// <summary>
        /// Die Stücklisten Tabelle zu generieren ist notwendig und muss daher immer gemacht werden, 
        /// es wird aber von verschiedenen Stellen gemacht, daher kann es sein dass die
        /// Tabelle vor dem Betrachten der Report Seite neu generiert wurde. Daher wird die
        /// Stückliste hier einmal neu generiert.
        /// </summary>
        private ResultsGroup.ResultsTable MakeStuecklistenTablePresentation(ProjectModel model)
        {
            // Runs before the rows are read, so the table reflects a freshly generated parts list.
            var sController = new StuecklistenController(model);
            sController.GenerateStueckliste();

            //create a new resTable
            var resData = GenerateHorizontalTable(7);
            // Marks the table as a parts list; the 7 passed above matches the seven cells in each
            // row below.
            resData.TableType = ResultsGroup.ResultsTable.ResultTableType.PartsList;
            resData.TableName = Resources.RS_Stueckliste;
            resData.AddBoldRow("#", Resources.RS_Typ, Resources.RS_Artikelnummer,
                Resources.RS_Hersteller, Resources.RS_Name, Resources.RS_Menge, Resources.RS_Einheit);
            // Entries are taken from the StuecklistenModel of
            // QuareTix.PV.Main.ProjectController.ProjectModel, and only those with IsVisible set
            // are listed.
            var entries = QuareTix.PV.Main.ProjectController.ProjectModel.StuecklistenModel.Liste.Where(e => e.IsVisible);
            foreach (var currentEntry in entries)
            {
                // Position and quantity are turned into text with ToString, so number formatting
                // follows the current culture.
                resData.AddRow(
                    currentEntry.Position.ToString(),
                    currentEntry.Positionsbezeichnung,
                    currentEntry.Artikelnummer,
                    currentEntry.Hersteller,
                    currentEntry.Bezeichner,
                    currentEntry.Menge.ToString(),
                    currentEntry.Einheit);
            }

            return resData;
        }

        private ResultsGroup.ResultsTable GenerateTablesElectricCar()
        {
            // Container whose child tables follow GetConfiguredProductCarAndStations, which gives
            // one table per distinct product and version.
            var resData = GenerateHorizontalTable(0);
            foreach (var prodCar in GetConfiguredProductCarAndStations())
            {
                var carOgVM = new ProductCarAndStationViewModel<ProductsCarAndStation>();
                carOgVM.SetViewModel(prodCar);
                var table = GenerateHorizontalTable(3);
                resData.Tables.Add(table);
                // The name holds the car name, the display name of its charging technique and its
                // version, each in the order written here.
                table.TableName = string.Format("{0} {1} ({2}) ({3})",
                    Resources.RS_ElektroAuto, carOgVM.Name, carOgVM.LadeTechnik.GetDisplayName(),
                    carOgVM.Version
                );
                table.AddRow(Resources.RS_Hersteller, carOgVM.Company.Name);
                table.AddRow(Resources.RS_Lieferbar, carOgVM.IsAvailable.ToYesNoString());

                table.AddEmptyRow();
                table.AddHeaderRow(Resources.RS_Fahrzeug);
                table.AddRow(Resources.RS_ReichweiteWltp, carOgVM.ReichweiteNefc, "km");
                table.AddRow(Resources.RS_Verbrauch, carOgVM.VerbrauchInKwhPro100km, "kWh/100km");
                table.AddRow(Resources.RS_Batteriekapazitaet, carOgVM.AkkuKapazitaet, "kWh");
                table.AddRow(Resources.RS_Entladeleistung, carOgVM.EntLadeLeistung, "kW");
                table.AddRow(Resources.RS_MotorLeistung, carOgVM.MotorLeistung, "kW");
                // An empty unit still gives this row three cells, like the other vehicle rows.
                table.AddRow(Resources.RS_AnzahlSitzplaetze, carOgVM.AnzahlSitzplaetze, "");

                table.AddEmptyRow();
                table.AddHeaderRow(Resources.RS_LadeStation);
                table.AddRow(Resources.RS_Ladetechnik, carOgVM.LadeTechnik.GetDisplayName());
                table.AddRow(Resources.RS_Ladeleistung, carOgVM.LadeLeistung, "kW");
                // Any occurrence of "Entläden" is cut from the resource label before it is used;
                // the label is unchanged if that text is absent.
                table.AddRow(Resources.RS_EntladenZurVerbrauchsdeckung.Replace("Entläden", ""),
                    carOgVM.CanDischarge.ToYesNoString());
            }

            return resData;
        }


        private List<ProductsCarAndStation> GetConfiguredProductCarAndStations()
        {
            var result = new List<ProductsCarAndStation>();
            foreach (var configured in _model.ElectricVehiclesModel.ListOfCars)
            {
                var current = configured.Data.CarAndStation;
                // Comparing by id and version keeps only the first occurrence of each product, so a
                // car configured several times gets one table; order follows the first appearance
                // in ListOfCars.
                if (result.All(x => x.Id != current.Id || x.Version != current.Version))
                {
                    result.Add(current);
                }
            }

            return result;
        }

        private ResultsGroup.ResultsTable MakeTableBatteryOffgrid(ProductsBatteryInverterOffgrid prod)
        {
            // One three-column table per inverter: AC data, then DC battery data, each section
            // closed by an empty row.
            var resData = GenerateHorizontalTable(3);
            var prodBatInv = new ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>();
            prodBatInv.SetViewModel(prod);
            resData.TableName = $@"{Resources.RS_Batteriewechselrichter}: {prodBatInv.Name} ({prodBatInv.Version})";
            resData.AddRow(Resources.RS_Hersteller, prodBatInv.Company.Name);
            resData.AddRow(Resources.RS_Lieferbar, prodBatInv.IsAvailable.ToYesNoString());

            resData.AddEmptyRow();
            resData.AddHeaderRow(Resources.RS_ElektrischeDatenAC);
            resData.AddRow(Resources.RS_Nennspannung, prodBatInv.AC_RatedVoltage, "V");
            resData.AddRow(Resources.RS_Max_AC_Strom, prodBatInv.AC_MaxGenCurrent, "A");
            resData.AddRow(Resources.RS_AC_DauerleistungBei25Grad, prodBatInv.AC_RatedPower_25C, "W");
            resData.AddRow(Resources.RS_AC_LeistungFuer30MinBei25Grad, prodBatInv.AC_30MinPower, "W");
            resData.AddRow(Resources.RS_AC_LeistungFuer60MinBei25Grad, prodBatInv.AC_60MinPower, "W");
            resData.AddRow(Resources.RS_EigenverbrauchOhneLast, prodBatInv.Consumption_WithoutLoad, "W");
            resData.AddRow(Resources.RS_EigenverbrauchStandby, prodBatInv.Consumption_Standby, "W");
            resData.AddEmptyRow();

            resData.AddHeaderRow(Resources.RS_BatteriedatenDC);
            // A null resource label becomes an empty string here, so the row still gets a text
            // first cell.
            resData.AddRow(Resources.RS_Batterienennspannung ?? "", prodBatInv.Batt_RatedInputVoltage, "V");
            resData.AddRow(Resources.RS_MinBatteriespannung ?? "", prodBatInv.Batt_MinInputVoltage, "V");
            resData.AddRow(Resources.RS_MaxBatteriespannung ?? "", prodBatInv.Batt_MaxInputVoltage, "V");
            resData.AddRow(Resources.RS_MaxBatterieladestrom, prodBatInv.Batt_MaxCurrent, "A");
            resData.AddEmptyRow();
            return resData;
        }

        private ResultsGroup.ResultsTable GenerateTableGeneratorValues()
        {
            // Unlike the builders above, this returns a single table, not a container; without a
            // backup generator it stays unnamed and has no rows.
            var resData = GenerateHorizontalTable(3);

            if (_model.SystemTypeInfo.HasBackUpGenerator)
            {
                var prodGen = _model.BackupGeneratorModel.Data.ProductsGenerator;
                var generatorVM = new ProductGeneratorViewModel<ProductsGenerator>();
                generatorVM.SetViewModel(prodGen);
                resData.TableName = $@"{Resources.RS_Zusatzgenerator}: {generatorVM.Name} ({generatorVM.Version})";
                resData.AddRow(Resources.RS_Hersteller, _model.BackupGeneratorModel.Data.ProductsGenerator.Company.Name);
                resData.AddRow(Resources.RS_Lieferbar, generatorVM.IsAvailable.ToYesNoString());

                resData.AddEmptyRow();
                resData.AddHeaderRow(Resources.RS_ElektrischeDaten);
                resData.AddRow(Resources.RS_AC_Nennspannung, generatorVM.AC_RatedVoltage, "V");
                resData.AddRow(Resources.RS_AC_Nennstrom, generatorVM.AC_RatedCurrent, "A");
                resData.AddRow(Resources.RS_AC_Nennleistung, generatorVM.AC_RatedPower, "kW");
                resData.AddRow(Resources.RS_MaxACLeistung, generatorVM.AC_MaxPower, "kW");
                resData.AddRow(Resources.RS_AnzahlPhasen, generatorVM.NumberOfPhases, "");

                resData.AddEmptyRow();
                resData.AddHeaderRow(Resources.RS_Brennstoff);
                resData.AddRow(Resources.RS_Brennstoff, Resources.RS_Diesel);
                // Caption row with an empty value that introduces the per-load consumption rows
                // below.
                resData.AddRow(Resources.RS_VerbrauchBei + " " + 100 + " %", string.Empty);

                // One row per entry from GetGeneratorFuelConsumptions, in the order it yields
                // them; the key is printed before " % " and the load label, e.g. a key of 50 gives
                // "50 % " followed by the load label, with the value in liters.
                foreach (var item in _model.BackupGeneratorModel.GetGeneratorFuelConsumptions())
                {
                    resData.AddRow($@"{item.Key}{@" % "}{Resources.RS_Auslastung}",
                        item.Value, Resources.RS_Liter);
                }
            }

            return resData;
        }

        /// <summary>
        /// returns EnergieKonto in horizontal order
        /// is needed for grid presentation and html works a bit different
        /// </summary>
        public ResultsGroup.ResultsTable TransformEnergieKontoTabelle(ResultsGroup.ResultsTable tableHorizontal)
        {
            // The result has seven text columns: the row label plus six value columns taken from
            // the source in each pass.
            var verticalTable = new ResultsGroup.ResultsTable(tableHorizontal.TableName);
            for (var i = 0; i < 7; i++)
            {
                verticalTable.Columns.Add(i.ToString(), typeof(string));
            }

            // The last source row is the total. It is left out of the passes, and only its first
            // cell is kept and appended as a footer at the end. The source needs at least one row,
            // or this index is -1.
            var firstValue = tableHorizontal.Rows[tableHorizontal.Rows.Count - 1].ItemArray[0];
            //Rows umsetzen
            for (var runde = 0; runde < 3; runde++)
            {
                // Each of the three passes repeats all rows except the total, so the output holds
                // three stacked blocks of (Rows.Count - 1) rows.
                for (var row = 0; row < tableHorizontal.Rows.Count - 1; row++) //-1, letzte Row (Totalwert) ist andere Ausrichtung
                {
                    var currentRow = tableHorizontal.Rows[row];
                    var newRow = new object[7];
                    newRow[0] = currentRow.ItemArray[0];
                    for (var hRow = 1; hRow < 7; hRow++) //erste Zeile nicht mehr einrechnen
                    {
                        // Pass 0 reads source columns 1 to 6, pass 1 reads 7 to 12 and pass 2
                        // reads 13 to 18. With 13 source columns, pass 2 finds none of its
                        // columns, and its rows keep only the label with five empty cells.
                        var vRow = hRow + runde * 6;
                        if (vRow < currentRow.ItemArray.GetLength(0))
                        {
                            newRow[hRow] = currentRow.ItemArray[vRow];
                        }
                        else //ist eine unnötige Spalte
                        {
                            newRow[hRow] = "";
                        }
                    }

                    // The source row index is looked up in the source's header, footer, bold and
                    // empty lists in that order, and the first match decides how the row is added.
                    // A row in none of them is added as a plain row.
                    if (tableHorizontal.Headers.Contains(row))
                    {
                        verticalTable.AddHeaderRow(newRow);
                    }
                    else if (tableHorizontal.Footer.Contains(row))
                    {
                        verticalTable.AddFooterRow(newRow);
                    }
                    else if (tableHorizontal.BoldList.Contains(row))
                    {
                        verticalTable.AddBoldRow(newRow);
                    }
                    else if (tableHorizontal.EmptyRowList.Contains(row))
                    {
                        // An empty source row adds an empty row, and the copied newRow is dropped.
                        verticalTable.AddEmptyRow();
                    }
                    else
                    {
                        verticalTable.Rows.Add(newRow);
                    }
                }
            }

            verticalTable.AddFooterRow(new object[] { firstValue });
            return verticalTable;
        }

        /// <summary>
        /// Anlagenteile der Photovoltaik generieren lassen
        /// </summary>
        private ResultsGroup.ResultsTable InitializeModuleAreaData()
        {
            //Table that contains the module area tables
            ResultsGroup.ResultsTable mainTable = GenerateHorizontalTable(0);

            // Creates a three-level structure: the main table, one child per entry in
            // PVModuleAreaList, and under each child one table per ModuleAreasSubTable enum value.
            // Only empty tables are created here, and no rows are added.
            foreach (var moduleArea in PVModuleAreaList) //first level tables- module area
            {
                ResultsGroup.ResultsTable currentInfoData = GenerateHorizontalTable(0);
                mainTable.Tables.Add(currentInfoData);
                foreach (ReportDataObject.ModuleAreasSubTable toaItem in Enum.GetValues(typeof(ReportDataObject.ModuleAreasSubTable)))
                //second level tables - sub area
                {
                    ResultsGroup.ResultsTable resData = GenerateHorizontalTable(0);
                    currentInfoData.Tables.Add(resData);
                }
            }

            return mainTable;
        }

        private string GenerateModuleAreaInfoTableHead(int i)
        {
            // i is zero-based and must be a valid index in ModuleAreaList; the heading shows i +
            // 1, e.g. i = 0 gives "1. " followed by the module area label and the area name in
            // parentheses.
            ModuleAreaList moduleAreaList = _model.PvGeneratorModel.Data.ModuleAreaList;
            return $@"{i + 1}. {Resources.RS_Modulflaeche} ({moduleAreaList[i].Data.Name})";
        }
    }
}
