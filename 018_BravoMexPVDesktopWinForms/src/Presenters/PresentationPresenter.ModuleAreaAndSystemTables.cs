/*
 * Builds the report tables for a PV result presentation. It makes three tables per module area
 * (general data, degradation and shading), plus a PV yield table, a system summary table and a
 * thermal overview table. Each per-area table is stored in b.Tables[i].Tables[slot], where i is
 * the area's position in GetModuleAreas(). The caller's table must therefore already hold one
 * entry per module area, each with its sub-table slots. The degradation and shading builders leave
 * a slot alone once it has columns, so calling them again does not rebuild it. The PV yield,
 * system and thermal builders each return a table read from the project model and flags such as
 * HasOffGrid and HasBatterySystem.
 */
using System;
using System.Linq;
using QuareTix.Common;
using QuareTix.PV.Common;
using QuareTix.PV.Main.Presentation;
using static QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main;
using BravoMex.PV.Models;
using Quantity = BravoMex.Common.UnitConversion.Quantity;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Presenter for presenting a result presentation.
    /// </summary>
    public partial class PresentationPresenter : IDisposable
    {
        private void AddModuleAreaTablesTo(ResultsTable b)
        {
            // Running index that ties each module area to its entry in b.Tables and to the number
            // shown in its header, so it must advance exactly once per area.
            int numbCount = 0;
            foreach (ModuleAreaModel module in GetModuleAreas())
            {
                var tableModuleArea = TablePageHeader(3);
                // The data slot is overwritten on every call, unlike the degradation and shading
                // slots, which are skipped once filled.
                b.Tables[numbCount].Tables[ReportDataObject.ModuleAreasSubTable.Data.ToInt()] = tableModuleArea;

                // The header joins the generator label with the area number GetModuleAreaNumber
                // gives for this index.
                var header = Resources.RS_PVGenerator + " " + GetModuleAreaNumber(numbCount);

                tableModuleArea.AddHeaderRow(header);
                tableModuleArea.AddRow(Resources.RS_Name, module.Data.Name);
                // Produces text such as "12 x <model name> <version>", with the used module count
                // first.
                tableModuleArea.AddRow(Resources.RS_PVModule + ":", String.Format("{0} x {1} {2}", module.UsedModulAnzahl, module.Data.PvModuleModel.Data.Name, module.Data.PvModuleModel.Data.Version));
                tableModuleArea.AddRow(Resources.RS_Hersteller, module.Data.PvModuleModel.Data.Company.Name);
                // The tracking row appears only when the tracking model reports some kind of
                // tracking.
                if (!module.Data.PvTrackingModel.HasKeineNachfuehrung)
                    tableModuleArea.AddRow(module.Data.PvTrackingModel.Data.KindOfTracking.Caption, module.Data.PvTrackingModel.Nachfuehrungsname);
                // The tilt row is left out when the tracking model reports two-axis tracking.
                if (!module.Data.PvTrackingModel.HasZweiachsig)
                    tableModuleArea.AddRow(module.Data.ModulneigungDirekteEingabe.Caption, module.UsedModulneigung, module.Data.ModulneigungDirekteEingabe.UnitText);
                // The orientation row appears only without tracking; the "0" format rounds the
                // angle to a whole number, so 181.6 prints as "(182)" after the orientation text.
                if (module.Data.PvTrackingModel.HasKeineNachfuehrung)
                    tableModuleArea.AddRow(module.Data.ModulausrichtungDirekteEingabe.ShortCaption,
                        string.Format("{0} ({1:0})", module.GetTextAusrichtung(), module.UsedModulausrichtung),
                        module.Data.ModulausrichtungDirekteEingabe.UnitText);
                tableModuleArea.AddRow(module.Data.EinbausituationDirekteEingabe.Caption, module.GetEinbausituation());
                // The area is converted to the user's area unit with one decimal, and the matching
                // unit symbol goes in the third column.
                tableModuleArea.AddRow(Resources.RS_Generatorflaeche, module.Generatorflaeche.ToUserValueWithDecimalPlaces(1, Quantity.Flaeche), Quantity.Flaeche.GetUnitSymbol());
                // Only roof areas that are also mounted on a frame get the two extra rows for
                // orientation to the roof and frame angle.
                if (module.IsRoof && module.IsAufgestaendert)
                {
                    tableModuleArea.AddRow(module.OrientierungZumDach.Caption, module.OrientierungZumDach.Value, module.OrientierungZumDach.UnitText);
                    tableModuleArea.AddRow(module.Aufstaenderungswinkel.Caption, module.Aufstaenderungswinkel.Value, module.Aufstaenderungswinkel.UnitText);
                }
                numbCount++;
            }
        }

        /// <summary>
        /// Table module area degradation
        /// </summary>
        private void AddModuleAreaDegradationTable(ResultsTable b, int numbCount)
        {
            // The index comes from the caller's loop over GetModuleAreas(), so it must be valid
            // for that list and for b.Tables.
            var module = GetModuleAreas()[numbCount];
            // A degradation slot that already has columns counts as built, and the method returns
            // without changing it.
            if (b.Tables[numbCount].Tables[ReportDataObject.ModuleAreasSubTable.Degradation.ToInt()].Columns.Count != 0)
                return;

            var tableModuleDegradationModel = TablePageHeader(3);
            b.Tables[numbCount].Tables[ReportDataObject.ModuleAreasSubTable.Degradation.ToInt()] = tableModuleDegradationModel;
            var header = Resources.rs_Moduldegradation + " " + GetModuleAreaNumber(numbCount);

            tableModuleDegradationModel.AddHeaderRow(header);
            var moduleDegradationModelData = module.Data.PvModuleDegradationModel.Data;

            string name;
            double value;
            // Every degradation row uses the unit text of LastValue, including the linear points
            // and the first value.
            var unit = moduleDegradationModelData.LastValue.UnitText;

            switch (moduleDegradationModelData.TypeOfDegradation)
            {
                // For linear degradation, one row is written per entry in LinearPoints, in the
                // order that collection yields them; the key is the year and the value is the
                // remaining power.
                case ModuleDegradation.Linear:
                    tableModuleDegradationModel.AddRow(Resources.RS_KennlinienVerlauf, Resources.RS_Linear);
                    foreach (var point in moduleDegradationModelData.LinearPoints)
                    {
                        var year = point.Key;
                        value = point.Value;
                        // Year 1 uses the fixed singular caption; later years are inserted into
                        // the format caption, so year 10 gives that caption filled with 10.
                        name = year > 1
                            ? string.Format(Resources.RS_VerbleibendeLeistungNach, point.Key)
                            : Resources.RS_VerbleibendeLeistungNach1;
                        tableModuleDegradationModel.AddRow(name, value, unit);
                    }
                    break;
                // Although labelled exponential, this case writes only two points: the first year
                // with its value, then the last year with its value.
                case ModuleDegradation.Logarithmisch:
                    tableModuleDegradationModel.AddRow(Resources.RS_KennlinienVerlauf, Resources.RS_Exponentiell);
                    value = moduleDegradationModelData.FirstValue.Value;
                    name = moduleDegradationModelData.FirstYear.Value > 1
                        ? string.Format(Resources.RS_VerbleibendeLeistungNach, moduleDegradationModelData.FirstYear.Value)
                        : Resources.RS_VerbleibendeLeistungNach1;
                    tableModuleDegradationModel.AddRow(name, value, unit);

                    value = moduleDegradationModelData.LastValue.Value;
                    name = moduleDegradationModelData.LastYear.Value > 1
                        ? string.Format(Resources.RS_VerbleibendeLeistungNach, moduleDegradationModelData.LastYear.Value)
                        : Resources.RS_VerbleibendeLeistungNach1;
                    tableModuleDegradationModel.AddRow(name, value, unit);
                    break;
                // Any degradation type other than linear or logarithmic throws
                // ArgumentOutOfRangeException, which stops the whole table build.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// all tables generator areas degradation with a for loop
        /// </summary>
        private void ModuleAreaTablesDegradationWith(ResultsTable b)
        {
            // GetModuleAreas() is called again on every pass, and each index gets its degradation
            // table unless its slot is already filled.
            for (var i = 0; i < GetModuleAreas().Count; i++)
            {
                AddModuleAreaDegradationTable(b, i);
            }
        }

        #region Module area at Shading

        /// <summary>
        /// Table Module Area shadow
        /// </summary>
        private void AnnualShadingModuleAreaTable(ResultsTable b, int numbCount)
        {
            // A filled shading slot is left as it is, the same guard the degradation table uses.
            if (b.Tables[numbCount].Tables[ReportDataObject.ModuleAreasSubTable.Shading.ToInt()].Columns.Count != 0)
                return;

            var tableAnnualShading = TablePageHeader(3);
            b.Tables[numbCount].Tables[ReportDataObject.ModuleAreasSubTable.Shading.ToInt()] = tableAnnualShading;
            string header = Resources.RS_Verschattung + " " + GetModuleAreaNumber(numbCount);
            
            tableAnnualShading.AddHeaderRow(header);
            // Only the shading percentage of the area is shown, as a single row with its own
            // caption and unit.
            var shadingInPercentage = GetModuleAreas()[numbCount].Data.ShadingModel.Data.ShadingInPercent;

            tableAnnualShading.AddRow(shadingInPercentage.Caption, shadingInPercentage.Value, shadingInPercentage.UnitText);
        }

        /// <summary>
        /// all tables generator areas shading with a for loop
        /// </summary>
        private void GeneratorAreaTablesShadingWith(ResultsTable b)
        {
            // Fills the shading slot for each module area index in turn, skipping slots that
            // already have columns.
            for (var i = 0; i < GetModuleAreas().Count; i++)
            {
                AnnualShadingModuleAreaTable(b, i);
            }
        }
        #endregion Module area at Shading

        /// <summary>
        /// adds row to table
        /// </summary>
        /// <param name="table">table wich be used</param>
        /// <param name="value1">caption</param>
        /// <param name="val">value</param>
        public void AddRowToTable(ResultsTable table, string value1, VisibleText val)
        {
            // A value whose Visible flag is false adds no row at all, so the table simply gets
            // shorter.
            if (val.Visible)
                table.AddRow(value1, val.Wert, val.Unit);
        }

        /// <summary>
        /// adds row to table
        /// </summary>
        /// <param name="table">table wich be used</param>
        /// <param name="value1">caption</param>
        /// <param name="simResult">simulation result</param>
        public void AddRowToTable(ResultsTable table, string value1, SimulationResult simResult, int stellen = 0, bool unitPerYear = false)
        {
            // stellen is passed on to ValueInCurrentUnit, and unitPerYear chooses between the
            // per-year unit label and the plain one.
            table.AddRow(value1, simResult.ValueInCurrentUnit(stellen, false), unitPerYear ? simResult.UnitPerYear : simResult.Unit);
        }

        /// <summary>
        /// creates pdr system table
        /// </summary>
        private ResultsTable TablePvSystem()
        {           
            // The table comes from the results presenter, and this method then replaces the text
            // of its first cell with the solar yield caption.
            ResultsTable b = _resultsPresenter.TablePvSystem();
            b.Rows[0][0] = Resources.RS_SolarErtrag;
            // Consumption without off-grid shows SolarCoverageRatio under the autarky caption,
            // while off-grid shows the same value under the solar coverage caption, so at most one
            // of these rows appears.
            if (HasConsumption && !HasOffGrid)
            {
                b.AddEmptyRow();
                AddRowToTable(b, Resources.RS_Autarkiegrad, SimulationResultsModel.Data.ResultsConsumption.SolarCoverageRatio, 1);
            }
            if (HasOffGrid)
            {
                b.AddEmptyRow();
                AddRowToTable(b, Resources.RS_SolareDeckungsrate, SimulationResultsModel.Data.ResultsConsumption.SolarCoverageRatio, 1);
                AddRowToTable(b, Resources.RS_Systemwirkungsgrad, SimulationResultsModel.Data.ResultsOffGrid.SystemEfficiency, 1);
                // The avoided CO2 is rounded to zero decimals and formatted with "n0", which adds
                // group separators, so 12345.6 becomes "12,346" under an English culture.
                b.AddRow(Resources.RS_VermiedeneCO2Emissionen, SimulationResultsModel.Emissionseinsparung(_projectModel).Round(0).ToString("n0"), Resources.ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr);
            }
            return b;
        }

        /// <summary>
        /// creates the system table
        /// </summary>
        private ResultsTable TableSystem()
        {
            ResultsTable b = TablePageHeader(3);
            // The header is looked up from the current system type id.
            b.AddHeaderRow(ProjectTypeList.GetSystemNameWith3DFromSystemType(_projectModel.SystemTypeInfo.Data.CurrentSystemType.Id));
         
            // Shows the location as city and country followed by the data period between dashes,
            // for example "City, Country -period-".
            b.AddRow(MeteoModel.GetMeteoValueForGui.Caption, MeteoModel.Data.ClimateLocationModel.GetCityAndCountryString() + " -" + MeteoModel.Data.ClimateLocationModel.Data.DataPeriod + "-");
            b.AddRow(Resources.RS_Quelle_der_Werte, MeteoModel.Data.ClimateLocationModel.Data.ClimateDataSource);

            // The total generator power is rounded to two decimals and shown in kWp.
            b.AddRow(Resources.RS_PVGeneratorleistung, GetModuleAreas().Generatorleistung.Round(2), Resources.RS_kWp);
            b.AddRow(Resources.RS_Generatorflaeche, GetModuleAreas().Generatorflaeche.ToUserValueWithDecimalPlaces(1, Quantity.Flaeche), Quantity.Flaeche.GetUnitSymbol());

            // Count rows pass an empty string as the unit, which keeps the third column blank.
            b.AddRow(Resources.RS_AnzahlPVModule, GetModuleAreas().ModulAnzahl, string.Empty);
            b.AddRow(Resources.RS_AnzahlWechselrichter, _projectModel.AllInverterModel.AnzahlWR, string.Empty);

            if (HasOffGrid)
            {
                b.AddRow(Resources.RS_AnzahlBatterieWR, _projectModel.ClusterConfigurationModel.AnzahlBatterieWr, string.Empty);
                var numberOfBatteries = _projectModel.ClusterConfigurationModel.AnzahlBatterien;
                b.AddRow(Resources.RS_AnzahlBatterien, numberOfBatteries, string.Empty);
            }

            if (HasBatterySystem)
            {
                // The battery system count is the sum of AnzahlBatterieSysteme over all entries,
                // so two entries with 2 and 3 give 5.
                var batterySystemCount = _projectModel.BatterySystemModel.ListOfBatterySystems.Sum(x => x.AnzahlBatterieSysteme);
                b.AddRow(Resources.RS_AnzahlBatterieSysteme, batterySystemCount, string.Empty);
            }

            if (HasElectricCar)
            {
                // The vehicle count likewise adds AnzahlFahrzeuge over all cars in the list.
                var amountOfVehicles = _projectModel.ElectricVehiclesModel.ListOfCars.Sum(x => x.Data.AnzahlFahrzeuge);
                b.AddRow(Resources.RS_AnzahlFahrzeuge, amountOfVehicles, string.Empty);
            }

            return b;
        }

        /// <summary>
        /// Create a thermal system table.
        /// </summary>
        private ResultsTable ThermalTable()
        {
            ResultsTable b = TablePageHeader(3);
            b.AddHeaderRow(Resources.RS_Ueberblick);
            b.AddRow(Resources.RS_Waermebedarf_Gesamt, _projectModel.ThermalModel.GesamtWaermebedarfInKWh, Resources.RS_kWh);
            if (_projectModel.ThermalModel.HasHeizung)
            {
                // The leading space indents the heating and hot-water rows under the total heat
                // demand row.
                b.AddRow(" " + Resources.RS_Heizbedarf, _projectModel.ThermalModel.Heizbedarf, Resources.RS_kWh);
            }
            if (_projectModel.ThermalModel.HasWarmwasser)
            {
                b.AddRow(" " + Resources.RS_Warmwasserbedarf, _projectModel.ThermalModel.Warmwasserbedarf, Resources.RS_kWh);
            }

            // Heated area and specific heat demand are shown only when heating is present.
            if (_projectModel.ThermalModel.HasHeizung)
            {
                b.AddRow(Resources.RS_BeheizteFlaeche, _projectModel.ThermalModel.Data.HeatingProfileAreaEffective, Resources.RS_Quadratmeter);
                b.AddRow(Resources.RS_SpezifischerWaermebedarf, _projectModel.ThermalModel.SpezifischerWaermeBedarf, Resources.RS_KilowattstundenProQuadratmeter);
            }

            // Computes the volume of a cylinder as height times (diameter/2)^2 times pi, times
            // 1000, rounded to a whole number; height 1.5 and diameter 0.6 give 1.5*0.09*pi*1000 =
            // 424.1, shown as 424.
            var speicherVol = Math.Round(_projectModel.ThermalModel.Data.StorageTankHeight * Math.Pow(_projectModel.ThermalModel.Data.StorageTankDiameter / 2, 2) * Math.PI * 1000, 0);
            b.AddRow(Resources.RS_Speicher + ", " + Resources.RS_Volumen, speicherVol, Resources.RS_Liter);
            // A heat pump takes precedence, so the heating rod row appears only when there is no
            // heat pump.
            if (_projectModel.ThermalModel.HasWaermepumpe)
            {
                b.AddRow(Resources.RS_Wärmepumpe + ", " + Resources.RS_NennHeizleistung, _projectModel.ThermalModel.WaermepumpenLeistung, Resources.RS_KiloWatt);
            }
            else if (_projectModel.ThermalModel.HasHeizstab)
            {
                b.AddRow(Resources.RS_Heizstab + ", " + Resources.RS_MaximaleLeistung, _projectModel.ThermalModel.HeizstabMaxLeistung, Resources.RS_KiloWatt);
            }
            // The boiler fuel type row is always added, with no unit column.
            b.AddRow(Resources.RS_Kessel + ", " + Resources.RS_ArtDesKessel, _projectModel.ThermalModel.BoilerFuelTypeString);
            return b;
        }
    }
}
