/*
 * Builds the report pages of a PV project presentation as ResultsTable objects: spec sheets for
 * the electric cars, an off-grid battery inverter and the backup generator, plus pages for each
 * module area. The module-area pages are built in two phases. BuildModuleAreasPage first creates,
 * for each area from GetModuleAreaList(), a container with one empty placeholder per
 * ModuleAreasSubTable value. The filler methods then replace single placeholders by area index and
 * enum value, so the skeleton must exist first and the area order must not change between calls.
 * TransformEnergieKontoTabelle separately reshapes a wide table into stacked 7-column blocks, and
 * the AddRowToTable helpers add label, value and unit rows from visible-text and simulation
 * values.
 */
using BravoMex.Infrastructure.Common;
using QuareTix.Common;
using QuareTix.PV.Common;
using QuareTix.PV.Main.Presentation.ReportDataObject;
using QuareTix.PV.Main.Results.ResultsGroup;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public partial class PresentationPresenter : IDisposable
    {
        /// <summary>
        /// Builds one container whose Tables list holds a sub-table for each distinct car. Each
        /// sub-table is titled with the name, charging technology and version, and has identity,
        /// base data and charging-station sections separated by empty rows. With no cars the
        /// container is returned with no sub-tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable BuildElectricCarPage()
        {
            // The outer table only groups the car tables; all rows go into the sub-tables created
            // in the loop.
            ResultsTable resultsTable = CreateEmptyResultsTable(0);

            var cars = GetCarsAndStationInOrderDistinct();
            foreach (var car in cars)
            {
                ResultsTable carTable = CreateEmptyResultsTable(3);
                resultsTable.Tables.Add(carTable);
                carTable.TableName = string.Format("{0} {1} ({2}) {3}", 
                    BravoMex.Infrastructure.Resources.Properties.Resources.RS_ElektroAuto,
                    car.Name,
                    ElectricCarAndStationModel.GetLadeTechnikInfo(car.LadeTechnik),
                    car.Version);

                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hersteller, car.Company.Name);
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Lieferbar, car.IsAvailable.ToYesNoString());
                carTable.AddEmptyRow();

                carTable.AddHeaderRow(new object[] { BravoMex.Infrastructure.Resources.Properties.Resources.RS_Basisdaten });
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ReichweiteNefc, car.ReichweiteNefc, "km");
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batteriekapazitaet, car.AkkuKapazitaet, "kWh");
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verbrauch, car.VerbrauchInKwhPro100km, "kWh/100km");
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlSitzplaetze, car.AnzahlSitzplaetze.ToString());
                // MotorLeistung is divided by 1000 and labelled kW, so the stored value is read as
                // watts: 150000 shows as 150 kW.
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_MotorLeistung, car.MotorLeistung / 1000, "kW");
                carTable.AddEmptyRow();
                
                carTable.AddHeaderRow(new object[] { BravoMex.Infrastructure.Resources.Properties.Resources.RS_LadeStation });
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ladeleistung, car.LadeLeistung / 1000, "kW");
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ladetechnik, ElectricCarAndStationModel.GetLadeTechnikInfo(car.LadeTechnik));
                // Replace strips " *)" from the resource text, so the label appears without that
                // suffix.
                carTable.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_EntladenZurVerbrauchsdeckung.Replace(" *)", ""), car.CanDischarge.ToYesNoString());
            }

            return resultsTable;
        }

        /// <summary>
        /// Collects the CarAndStation product of each entry in ListOfCars, keeping the first entry
        /// per Key and preserving list order: keys A, B, A, C give A, B, C. The All check scans the
        /// result list once for each item, so the cost grows with the square of the number of cars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ProductsCarAndStation> GetCarsAndStationInOrderDistinct()
        {
            List<ProductsCarAndStation> cars = new List<ProductsCarAndStation>();
            foreach (var item in _projectModel.ElectricVehiclesModel.ListOfCars) // same cars only get used oncee
            {
                var newCar = item.Data.CarAndStation;
                // All returns true on an empty list, so the first car is always taken.
                if (cars.All(c => c.Key != newCar.Key))
                {
                    cars.Add(newCar);
                }
            }
            return cars;
        }

        /// <summary>
        /// Fills a single spec table for the given inverter: identity, AC data, battery voltage
        /// limits and charge current, then the two self-consumption values, with empty rows between
        /// the groups. Passing "" as the third argument leaves the unit cell blank for text rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable BuildBatteryInverterPage(ProductsBatteryInverterOffgrid batteryInverter)
        {
            ResultsTable table = CreateEmptyResultsTable(3);
            table.TableName = string.Format("{0} {1} ({2})", BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batteriewechselrichter, batteryInverter.Name,batteryInverter.Version);

            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hersteller, batteryInverter.Company.Name, "");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Lieferbar, batteryInverter.IsAvailable.ToYesNoString(), "");
            table.AddEmptyRow();

            table.AddHeaderRow(new object[] { BravoMex.Infrastructure.Resources.Properties.Resources.RS_ElektrischeDaten });
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Nennspannung, batteryInverter.AC_RatedVoltage, "V");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dauerleistung, batteryInverter.AC_RatedPower_25C, "W");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Leistung30Min, batteryInverter.AC_30MinPower, "W");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_MaxEingangsstrom, batteryInverter.AC_MaxGenCurrent, "A");
            table.AddEmptyRow();

            // The label joins two resources with a space, so the upper and lower battery voltage
            // limits share one base caption.
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batteriespannung + " " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_ObereGrenze, batteryInverter.Batt_MaxInputVoltage, "V");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batteriespannung + " " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_UntereGrenze, batteryInverter.Batt_MinInputVoltage, "V");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batterie + " " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Nennspannung, batteryInverter.Batt_RatedInputVoltage, "V");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_MaxBatterieladestrom, batteryInverter.Batt_MaxCurrent, "A");
            table.AddEmptyRow();

            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_EigenverbrauchOhneLast, batteryInverter.Consumption_WithoutLoad, "W");
            table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_EigenverbrauchStandby, batteryInverter.Consumption_Standby, "W");

            return table;
        }

        /// <summary>
        /// Returns a titled generator spec sheet when the system type has a backup generator.
        /// Otherwise the table comes back with no name and no rows, so callers get an empty page
        /// rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable BuildGeneratorPage()
        {
            ResultsTable table = CreateEmptyResultsTable(3);
            if (_projectModel.SystemTypeInfo.HasBackUpGenerator)
            {
                ProductsGenerator generator = _projectModel.BackupGeneratorModel.Data.ProductsGenerator;
                table.TableName = string.Format("{0} {1} ({2})", BravoMex.Infrastructure.Resources.Properties.Resources.RS_Zusatzgenerator, generator.Name, generator.Version);

                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hersteller, _projectModel.BackupGeneratorModel.Data.ProductsGenerator.Company.Name, "");
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Lieferbar, generator.IsAvailable.ToYesNoString(), "");
                table.AddEmptyRow();

                table.AddHeaderRow(new object[] { BravoMex.Infrastructure.Resources.Properties.Resources.RS_ElektrischeDaten });
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlPhasen, generator.NumberOfPhases.ToString(), "");
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Nennspannung, generator.AC_RatedVoltage, "V");
                // AC_RatedPower is divided by 1000 for a kW display, e.g. 5000 becomes 5.
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dauerleistung, generator.AC_RatedPower / 1000, "kW");
                // The fuel row always shows the diesel resource text; it is not read from the
                // generator.
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Brennstoff, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Diesel, "");
                table.AddEmptyRow();

                // This row serves as a caption for the consumption list below, with empty value
                // and unit cells.
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_VerbrauchBei + ":", "", "");
                foreach (var keyValuePair in _projectModel.BackupGeneratorModel.GetGeneratorFuelConsumptions())
                {
                    // Each pair is a load percentage and a litre value, giving rows such as "50 %
                    // <load text>". Rows follow whatever order GetGeneratorFuelConsumptions
                    // enumerates.
                    table.AddRow(string.Format("{0} % {1}",keyValuePair.Key, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Auslastung), keyValuePair.Value,BravoMex.Infrastructure.Resources.Properties.Resources.RS_Liter);
                }
            }
            return table;
        }

        /// <summary>
        /// Reshapes a wide table into a 7-column one: column 0 repeats each row's label, and
        /// columns 1 to 6 take a block of six source columns. Three blocks are emitted one below
        /// the other, each repeating every source row except the last. The output therefore has 3 ×
        /// (rows − 1) rows plus a closing footer. The source needs at least one row, because its
        /// last row is read unconditionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultsTable TransformEnergieKontoTabelle(ResultsTable tableHorizontal)
        {
            ResultsTable newTable = new ResultsTable(tableHorizontal.TableName);

            // This is the output column count: one label column plus six value columns per block.
            int numberOfRowsPerRowSet = 7;
            // Number of six-column blocks; source cells beyond index 18 (1 + 3 × 6 − 1) are not
            // carried over.
            int numberOfColumns = 3;
            for (int i = 0; i < numberOfRowsPerRowSet; i++)
            {
                // Output columns are named "0" to "6" and typed string.
                newTable.Columns.Add(i.ToString(), typeof(string));
            }

            // Only the first cell of the last source row is used, written back as the final footer
            // below.
            var endLastLine = tableHorizontal.Rows[tableHorizontal.Rows.Count - 1].ItemArray[0]; //sucht das letzte EL heraus für die Testbeendung

            for (int column = 0; column < numberOfColumns; column++)
            {
                // Stops before the last row, which is handled by the footer.
                for (int row = 0; row < tableHorizontal.Rows.Count - 1; row++)
                {
                    var dataRow = tableHorizontal.Rows[row];
                    var newRow = new object[numberOfRowsPerRowSet];
                    newRow[0] = dataRow.ItemArray[0];
                    for (int i = 1; i < numberOfRowsPerRowSet; i++)
                    {
                        // Maps output column i of the current block to source column i + column ×
                        // 6: block 0 reads 1–6, block 1 reads 7–12, block 2 reads 13–18.
                        int index = i + column * (numberOfRowsPerRowSet - 1);
                        // Rows shorter than the block are padded with "" so every output row has
                        // seven cells.
                        if (index < dataRow.ItemArray.GetLength(0))
                        {
                            newRow[i] = dataRow.ItemArray[index];
                        }
                        else
                        {
                            newRow[i] = "";
                        }
                    }
                    // Formatting is carried over by source row index. The checks run in this
                    // order, so a row listed as both header and bold becomes a header. Because
                    // each block repeats all rows, header rows recur in every block.
                    if (tableHorizontal.Headers.Contains(row))
                    {
                        newTable.AddHeaderRow(newRow);
                    }
                    else if (tableHorizontal.Footer.Contains(row))
                    {
                        newTable.AddFooterRow(newRow);
                    }
                    else if (tableHorizontal.BoldList.Contains(row))
                    {
                        newTable.AddBoldRow(newRow);
                    }
                    else if (tableHorizontal.EmptyRowList.Contains(row))
                    {
                        // Rows marked empty are replaced by a fresh empty row, and the computed
                        // cells are discarded.
                        newTable.AddEmptyRow();
                    }
                    else
                    {
                        newTable.Rows.Add(newRow);
                    }
                }
            }
            // The closing footer holds only the first cell of the source's last row.
            newTable.AddFooterRow(new object[] { endLastLine });
            return newTable;
        }

        /// <summary>
        /// Builds the skeleton for the module-area pages: one container per area, each holding one
        /// empty placeholder per ModuleAreasSubTable value, in the order Enum.GetValues returns
        /// them. The fillers later replace placeholders by (int)ModuleAreasSubTable, which hits the
        /// intended slot only while the enum values run 0, 1, 2 … without gaps. No rows are added
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable BuildModuleAreasPage()
        {

            ResultsTable resultsTable = CreateEmptyResultsTable(0);

            foreach (var moduleArea in GetModuleAreaList())
            {
                ResultsTable moduleAreaTable = CreateEmptyResultsTable(0);
                resultsTable.Tables.Add(moduleAreaTable);

                //für jede Fläche erstelle alle zugehörigen Teiltabellen
                foreach (var subTableOfModuleArea in Enum.GetValues(typeof(ModuleAreasSubTable)))
                {
                    // The degradation and shading fillers treat a slot with no columns as not yet
                    // filled, so they rely on these placeholders having none.
                    ResultsTable moduleAreaSubTable = CreateEmptyResultsTable(0);
                    moduleAreaTable.Tables.Add(moduleAreaSubTable);
                }

            }

            return resultsTable;
        }

        /// <summary>
        /// Builds a caption numbered from 1 for the area at a 0-based index: index 0 with an area
        /// named "South" gives "1.) &lt;module area text&gt; South". It reads ModuleAreaList from
        /// the project model directly, so the index must point to the same area as in
        /// GetModuleAreaList(), which the callers iterate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildTableCaptionModuleArea(int index)
        {
            var generatorParts = _projectModel.PvGeneratorModel.Data.ModuleAreaList;
            return "" + (index + 1)+ ".) " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Modulflaeche + " "+generatorParts[index].Data.Name;
        }

        /// <summary>
        /// Fills the Beschreibung slot of every area container with a site and layout table. Unlike
        /// the degradation and shading fillers, it overwrites the slot without checking whether it
        /// already has content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildStandortAuslegungsAngaben(ResultsTable resultsTable)
        {

            // Counts areas in enumeration order; it is both the container index and the basis of
            // the caption number.
            int index = 0;
            foreach (var moduleAreaModel in GetModuleAreaList())
            {
                //Teiltabelle 0/7 Standort-Auslegungs
                ResultsTable table = CreateEmptyResultsTable(3);
                // Each area gets one slot per ModuleAreasSubTable value from BuildModuleAreasPage,
                // so the page must be built first or this index fails. The position index must
                // stay in step with the enumeration order of GetModuleAreaList().
                resultsTable.Tables[index].Tables[(int)ModuleAreasSubTable.Beschreibung] = table;

                string captionDescription = BravoMex.Infrastructure.Resources.Properties.Resources.RS_PVGenerator + ": " + BuildTableCaptionModuleArea(index);
                table.AddHeaderRow(new object[] { captionDescription });

                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Name, moduleAreaModel.Data.Name, "");
                // ?? "" supplies a non-null label if the resource returns null. The value reads
                // like "20x <module name> (<version>)".
                table.AddRow((BravoMex.Infrastructure.Resources.Properties.Resources.RS_PVModule) ?? "", string.Format("{0}x {1} ({2})", moduleAreaModel.UsedModulAnzahl, moduleAreaModel.Data.PvModuleModel.Data.Name, moduleAreaModel.Data.PvModuleModel.Data.Version), "");
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hersteller, moduleAreaModel.Data.PvModuleModel.Data.Company.Name, "");
                // The tracking row appears only when some tracking is set.
                if (!moduleAreaModel.Data.PvTrackingModel.HasKeineNachfuehrung)
                {
                    table.AddRow(moduleAreaModel.Data.PvTrackingModel.Data.KindOfTracking.Caption, moduleAreaModel.Data.PvTrackingModel.Nachfuehrungsname, "");
                }
                // The tilt row is shown unless the tracking is two-axis.
                if (!moduleAreaModel.Data.PvTrackingModel.HasZweiachsig)
                {
                    table.AddRow(moduleAreaModel.Data.ModulneigungDirekteEingabe.Caption, moduleAreaModel.UsedModulneigung.ToString(), moduleAreaModel.Data.ModulneigungDirekteEingabe.UnitText);
                }
                // Orientation is shown only without tracking, as its text followed by the numeric
                // value in parentheses.
                if (moduleAreaModel.Data.PvTrackingModel.HasKeineNachfuehrung)
                {
                    table.AddRow(moduleAreaModel.Data.ModulausrichtungDirekteEingabe.ShortCaption, string.Format("{0} ({1})", moduleAreaModel.GetTextAusrichtung(), moduleAreaModel.UsedModulausrichtung), moduleAreaModel.Data.ModulausrichtungDirekteEingabe.UnitText);
                }
                table.AddRow(moduleAreaModel.Data.EinbausituationDirekteEingabe.Caption, moduleAreaModel.GetEinbausituation(), "");

                // The area is converted to the user's area unit with one decimal place. The symbol
                // comes from the same quantity, so the value and the unit match.
                table.AddRow(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Generatorflaeche, moduleAreaModel.Generatorflaeche.ToUserValueWithDecimalPlaces(1, QuareTix.Common.UnitConversion.Quantity.Flaeche), QuareTix.Common.UnitConversion.Quantity.Flaeche.GetUnitSymbol());
                // Orientation to the roof and the mounting angle are listed only for roof areas
                // where IsAufgestaendert is set.
                if (moduleAreaModel.IsRoof && moduleAreaModel.IsAufgestaendert)
                {
                    table.AddRow(moduleAreaModel.OrientierungZumDach.Caption, moduleAreaModel.OrientierungZumDach.Value, moduleAreaModel.OrientierungZumDach.UnitText);
                    table.AddRow(moduleAreaModel.Aufstaenderungswinkel.Caption, moduleAreaModel.Aufstaenderungswinkel.Value, moduleAreaModel.Aufstaenderungswinkel.UnitText);
                }

                index++;
            }
        }

        /// <summary>
        /// Fills the Degradationsrechnung slot of one area unless it already has columns, so
        /// repeated calls keep the first result. It needs the skeleton from BuildModuleAreasPage
        /// and an index that is valid for GetModuleAreaList().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildModulAreaDegradation(ResultsTable resultsTable, int index)
        {
            var generatorParts = GetModuleAreaList();
            var part = generatorParts[index];

            var rt = (ResultsTable)resultsTable.Tables[index].Tables[(int)ModuleAreasSubTable.Degradationsrechnung];
            if (rt.Columns.Count != 0)  //hat bereits eine Inhalt
            {
                return;
            }

            ResultsTable table = CreateEmptyResultsTable(3);
            resultsTable.Tables[index].Tables[(int)ModuleAreasSubTable.Degradationsrechnung] = table;

            String captionDescription = BravoMex.Infrastructure.Resources.Properties.Resources.rs_Moduldegradation + ": " + BuildTableCaptionModuleArea(index);
            table.AddHeaderRow(new object[] { captionDescription });

            // The label depends on the year count. A value above 1, e.g. 25, is inserted into the
            // RS_VerbleibendeLeistungNach format; 1 or less uses the fixed
            // RS_VerbleibendeLeistungNach1 text.
            string rsVerbleibende = part.Data.ModuleDegradationLastYear.Value > 1 ? string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_VerbleibendeLeistungNach, part.Data.ModuleDegradationLastYear.Value) : BravoMex.Infrastructure.Resources.Properties.Resources.RS_VerbleibendeLeistungNach1;
            table.AddRow(rsVerbleibende, part.Data.ModuleDegradationLastValue.Value.ToString(), part.Data.ModuleDegradationLastValue.UnitText);

        }

        /// <summary>
        /// Runs the degradation filler for every index of GetModuleAreaList(). The list is fetched
        /// again at each loop test and inside each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildModulAreaDegradations(ResultsTable resultsTable)
        {
            for (int index = 0; index < GetModuleAreaList().Count; index++)
            {
                BuildModulAreaDegradation(resultsTable, index);
            }
        }

        /// <summary>
        /// Same pattern as the degradation filler, for the Verschattung slot; existing content is
        /// kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildModulAreaShading(ResultsTable resultsTable, int index)
        {
            var rt = (ResultsTable)resultsTable.Tables[index].Tables[(int)ModuleAreasSubTable.Verschattung];
            if (rt.Columns.Count != 0)  //hat bereits eine Inhalt
            {
                return;
            }

            ResultsTable table = CreateEmptyResultsTable(3);
            resultsTable.Tables[index].Tables[(int)ModuleAreasSubTable.Verschattung] = table;

            String captionDescription = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verschattung + ": " + BuildTableCaptionModuleArea(index);
            table.AddHeaderRow(new object[] { captionDescription });

            // The shading row takes its caption, value and unit from ShadingInPercent itself.
            var shadingInPercent = GetModuleAreaList()[index].Data.ShadingModel.Data.ShadingInPercent;
            table.AddRow(shadingInPercent.Caption, shadingInPercent.Value.ToString(), shadingInPercent.UnitText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildModulAreaShadings(ResultsTable resultsTable)
        {
            for (int index = 0; index < GetModuleAreaList().Count; index++)
            {
                BuildModulAreaShading(resultsTable, index);
            }

        }
        #region BuiildResults

        /// <summary>
        /// Adds a row only when val.Visible is set; a hidden value produces no row at all, not an
        /// empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRowToTable(ResultsTable table, string value1, VisibleText val)
        {
            if (val.Visible)
            {
                table.AddRow(value1, val.Wert, val.Unit);
            }
        }

        /// <summary>
        /// Adds the simulation result formatted to stellen decimal places, 0 by default, followed
        /// by its unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRowToTable(ResultsTable table, string value1, SimulationResult simResult, int stellen = 0)
        {
            table.AddRow(value1, simResult.ValueInCurrentUnit(stellen, false), simResult.Unit);
        }

        #endregion
    }
}
