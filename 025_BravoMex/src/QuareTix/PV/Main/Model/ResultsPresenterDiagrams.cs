/*
 * Builds the chart descriptions (ChartDTO) for a simulated PV project: monthly energy-flow charts
 * whose series depend on the system type, consumption-coverage and PV-use views, and a list of
 * detail charts such as irradiation, temperature, degradation, state of charge and thermal
 * balance. Each chart starts from an empty DataTable with one double column per month or per year.
 * Small Add helpers then append a row, a legend text and a color together, so row i, legende[i]
 * and colors[i] describe the same series. Where a chart uses two y axes, a parallel integer list
 * holds the axis of each row and must grow by one entry per row added. Flags on the project model
 * decide which rows appear, and the finished table, legends and colors go to template methods that
 * set axis labels, units, chart type and report flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.GUI;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Model
{
    /// <summary>
    /// Holds only the three references set in the constructor; every public method builds a fresh
    /// table and fresh lists, so the methods can be called in any order and more than once.
    /// </summary>
    public class ResultsPresenterDiagrams
    {
        /// <summary>
        /// Project whose flags (system type, consumption, thermal, grid clipping, cars) choose
        /// which rows each chart gets.
        /// </summary>
        private readonly ProjectModel m_Model;
        /// <summary>
        /// Simulation results taken from the model once, at construction; if the model later gets a
        /// different results object, this instance keeps reading the one it captured.
        /// </summary>
        private readonly SimulationResultsModel m_Results;
        /// <summary>
        /// Chart palette read from the global GUI program management rather than from the model;
        /// every series color comes from here.
        /// </summary>
        private readonly IColors m_Colors;

        public ResultsPresenterDiagrams(ProjectModel model)
        {
            m_Colors = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors;
            m_Model = model;
            m_Results = model.ResultModel.SimulationResultsModel;
        }

        /// <summary>
        /// Returns the monthly stacked energy chart for the first system-type flag that holds,
        /// tested in this order: PV only, off-grid, net metering, PV with consumption, with
        /// thermal, with DC battery, with AC battery, with car, car plus DC battery, car plus AC
        /// battery. Because the first match returns, a project for which several flags are true
        /// gets the earliest branch. If no flag holds the method returns null, so callers have to
        /// handle a missing chart.
        /// </summary>
        public ChartDTO ErtragsDiagramm()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            List<Color> colors = new List<Color>();
            string titel = "";

            // A pure PV system shows one series, the AC generator energy without standby, in its
            // own PV-only color and under its own chart id.
            if (m_Model.SystemHasOnlyPv)
            {
                AddPVEnergyOnly(colors, legende, data);
                titel = Resources.RS_SolarErtrag;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.Solarertrag);
            }
            // Off-grid systems read the off-grid results: usable (controlled) PV energy,
            // load-shedding consumption, cluster charge and discharge, an optional backup
            // generator row and system losses, which gives five or six rows.
            if (m_Model.SystemTypeInfo.HasOffGrid)
            {
                AddPVEnergyAC(colors, legende, data);
                AddLoadShedding(colors, legende, data);
                AddClusterEnergyCharge(colors, legende, data);
                AddClusterEnergyDischarge(colors, legende, data);
                AddBackUpGeneratorEnergy(colors, legende, data);
                AddSystemLosses(colors, legende, data);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            // Net metering switches to a separate column chart that sets generation against
            // consumption and the excess energy balance instead of showing grid flows.
            if (m_Model.EinspeiseKonzeptNetmetering)
            {
                return CreateUeberschussDiagram();
            }

            // The grid-connected branches share one sequence: PV energy, an optional
            // unavailable-PV row, consumption (plus surplus consumption if enabled), inverter
            // standby, grid supply, grid feed-in and optional clipping. Each branch inserts its
            // own storage or load rows into it. Most of these helpers get true for the grid-point
            // flag, while grid supply is added without it.
            if (m_Model.SystemHasOnlyPvAndConsumption)
            {
                AddPVEnergy(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            if (m_Model.SystemHasPvConsumptionAndThermal)
            {
                AddPVEnergy(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                // The heat pump and heating rod rows come after the clipping row and are tested
                // independently, so zero, one or both can appear.
                if (m_Model.ThermalModel.HasWaermepumpe)
                {
                    AddWaermepumpe(colors, legende, data, true);
                }
                if (m_Model.ThermalModel.HasHeizstab)
                {
                    AddHeizstab(colors, legende, data, true);
                }
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            } 
            
            // With a DC battery the PV row carries a "with battery" legend suffix and no separate
            // battery rows are added.
            if (m_Model.SystemHasOnlyPvConsumptionAndDcBattery)
            {
                AddPvGeneratorEnergyWithStorage(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            if (m_Model.SystemHasOnlyPvConsumptionAndAcBattery)
            {
                AddPVEnergy(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                // The AC battery adds four rows in this order: discharge for consumption,
                // discharge to the grid, then PV charge and grid charge.
                AddBatteryDischarge(colors, legende, data);
                BatteryChargeGridFirstAndPv(colors, legende, data);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            if (m_Model.SystemHasOnlyPvConsumptionAndElectricCar)
            {
                AddPVEnergy(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                // The car discharge row appears only when at least one car can discharge, so the
                // row count of this chart depends on the car list.
                AddElectricCarToGridDischarge(colors, legende, data);
                AddElectricCarCharge(colors, legende, data, true);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            if (m_Model.SystemHasPvConsumptionElectricCarAndDcBattery)
            {
                AddPvGeneratorEnergyWithStorage(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                AddElectricCarToGridDischarge(colors, legende, data);
                AddElectricCarCharge(colors, legende, data, true);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            // For an electric car with an AC battery, the combined helper adds battery discharge
            // and discharge to the grid, total battery charge, car discharge (only if a car can
            // discharge) and total car charge. Separate PV and grid charge rows are not shown here.
            if (m_Model.SystemHasPvConsumptionElectricCarAndAcBattery)
            {
                AddPVEnergy(colors, legende, data);
                AddUnavailablePvEnergy(colors, legende, data);
                AddConsumption(colors, legende, data, true);
                AddWrStandby(colors, legende, data, true);
                AddBatteryToGridDischarge(colors, legende, data);
                AddNetworkConsumption(colors, legende, data);
                AddNetworkFeedIn(colors, legende, data, true);
                AddFeedInClipping(colors, legende, data, true);
                titel = Resources.RS_SolarErtrag + " " + Resources.RS_MitVerbrauch;
                return ErtragsDiagrammTemplate(titel, data, legende, colors, ChartId.SolarErtragMitVerbrauch);
            }
            // No system-type flag matched, so there is no chart.
            return null;
        }

        /// <summary>
        /// Packs a finished table into a stacked-column chart in kWh per month that is marked for
        /// the report. No per-row y axis is set, so all series share one axis. The colors are
        /// copied into an array, so later changes to the list do not reach the chart.
        /// </summary>
        private ChartDTO ErtragsDiagrammTemplate(string t, DataTable d, List<string> l, List<Color> c, ChartId id) 
        {
            ChartDTO Ertragsdiagramm = new ChartDTO() {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = " (kWh)",
                BeschriftungXAchse = Resources.RS_Monat,
                IsPartOfReport = true,
                Id = id,
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Titel = t,
                Data = d,
                Legende = l,
                Colors = c.ToArray()
            };
            return Ertragsdiagramm;
        }

        /// <summary>
        /// Same as ErtragsDiagrammTemplate, but the caller picks the chart type; the net-metering
        /// chart passes plain Column, so its series are not stacked.
        /// </summary>
        private ChartDTO ErtragsDiagrammTemplateWithLines(string t, DataTable d, List<string> l, List<Color> c, System.Windows.Forms.DataVisualization.Charting.SeriesChartType chartType, ChartId id)
        {
            ChartDTO Ertragsdiagramm = new ChartDTO() {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = " (kWh)",
                BeschriftungXAchse = Resources.RS_Monat,
                IsPartOfReport = true,
                Id = id,
                ChartType = chartType,
                Titel = t,
                Data = d,
                Legende = l,
                Colors = c.ToArray()
            };
            return Ertragsdiagramm;
        }

        /// <summary>
        /// Consumption coverage chart. Demand rows go on y axis 0: consumption, optional surplus
        /// consumption, inverter standby and an optional heat pump. Coverage rows go on axis 1: PV,
        /// grid, AC battery and car battery. This keeps what was needed and where it came from in
        /// two separate stacks.
        /// </summary>
        public ChartDTO ErtragsdiagrammVerbrauchssicht()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            List<Color> colors = new List<Color>();
            string titel = Resources.RS_DeckungDesVerbrauchs;
            // Y-axis index per row, kept in step with data.Rows. The helpers do not touch this
            // list, so each helper call here is followed by one Add per row that the helper
            // appended.
            List<int> l = new List<int>();

            AddConsumption(colors, legende, data);
            l.Add(0);
            // AddConsumption adds a second row for surplus consumption under this same flag, so a
            // second axis entry keeps the list aligned with the rows.
            if (m_Model.ConsumptionModel.HasUeberschuss)
            {
                l.Add(0);
            }

            AddWrStandby(colors, legende, data);
            l.Add(0);
            if (m_Model.ThermalModel.HasWaermepumpe)
            {
                AddWaermepumpe(colors, legende, data, false);
                l.Add(0);
            }

            // PV-covered consumption is plain own consumption for PV with consumption only. With a
            // battery, a car or a thermal system it starts from direct own consumption and adds
            // the heat pump's solar share when a heat pump exists. Surplus consumption is added in
            // every case when it is enabled.
            if (m_Model.SystemHasConsumption)
            {
                SimulationResult selfConsumption = m_Results.Data.ResultsConsumption.OwnConsumption;
                if (m_Model.SystemTypeInfo.HasBatterySystem || m_Model.SystemHasElectricCar || m_Model.SystemHasPvConsumptionAndThermal)
                {
                    selfConsumption = m_Results.Data.ResultsConsumption.DirectOwnConsumption;
                    if (m_Model.ThermalModel.HasWaermepumpe)
                    {
                        selfConsumption += m_Results.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption;
                    }
                }
                if (m_Model.ConsumptionModel.HasUeberschuss)
                {
                    selfConsumption += m_Results.Data.ResultsConsumption.Ueberschuss;
                }
                data.Rows.Add(selfConsumption.MonthlyValuesInCurrentUnitSystem());
                string add = Resources.RS_Results_GedecktDurchPV;
                // The "with battery" suffix is added only for a battery system that is not an AC
                // battery; an AC battery gets its own "covered by battery" row below.
                if (m_Model.SystemTypeInfo.HasBatterySystem && !m_Model.SystemHasAcBattery)
                {
                    add += " " + Resources.RS_MitBatterie;
                }
                legende.Add(add);
                colors.Add(m_Colors.ChartPVEnergy);
                l.Add(1);
            }
            // Grid coverage comes from one of several blocks, chosen by system type: total grid
            // supply here and for thermal systems, and grid supply without battery charge for
            // battery systems and for PV with a car only.
            if (m_Model.SystemHasOnlyPvAndConsumption)
            {
                data.Rows.Add(m_Results.Data.ResultsConsumption.GridSupply.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Results_GedecktDurchNetz);
                colors.Add(m_Colors.ChartNetzbezug);
                l.Add(1);
            }
            if (m_Model.SystemTypeInfo.HasBatterySystem)
            {
                data.Rows.Add(m_Results.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Results_GedecktDurchNetz);
                colors.Add(m_Colors.ChartNetzbezug);
                l.Add(1);

                // Only an AC battery gets a covered-by-battery row. When a car is present, the
                // energy the car took from the battery is subtracted from the battery discharge.
                if (m_Model.SystemHasAcBattery)
                {
                    if (m_Model.SystemHasElectricCar)
                    {
                        SimulationResult r = m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - 
                                                       m_Results.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge;
                        data.Rows.Add(r.MonthlyValuesInCurrentUnitSystem());
                    }
                    else
                    {
                        data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
                    }
                    legende.Add(Resources.RS_Results_GedecktDurchBatterie);
                    colors.Add(m_Colors.ChartBatterieEntladen);
                    l.Add(1);
                }
            }
            // Every car system adds its car battery discharge as a coverage row on axis 1.
            if (m_Model.SystemHasElectricCar)
            {
                if (m_Model.SystemHasOnlyPvConsumptionAndElectricCar)
                {
                    data.Rows.Add(m_Results.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge.MonthlyValuesInCurrentUnitSystem());
                    legende.Add(Resources.RS_Results_GedecktDurchNetz);
                    colors.Add(m_Colors.ChartNetzbezug);
                    l.Add(1);
                }
                data.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_GedecktDurchAutobatterie);
                colors.Add(m_Colors.ChartAutoEntladen);
                l.Add(1);
            }
            if (m_Model.SystemHasPvConsumptionAndThermal)
            {
                data.Rows.Add(m_Results.Data.ResultsConsumption.GridSupply.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Results_GedecktDurchNetz);
                colors.Add(m_Colors.ChartNetzbezug);
                l.Add(1);
            }

            // Uses the overload that takes the axis list, which holds one entry per row added
            // above.
            return ErtragsDiagrammTemplateWithLines(titel, data, legende, colors, l, ChartId.DeckungDesVerbrauchs);
        }

        /// <summary>
        /// Stacked-column kWh chart with a y-axis index per series; the caller's list is copied to
        /// an array, and entry i belongs to row i of the table.
        /// </summary>
        private ChartDTO ErtragsDiagrammTemplateWithLines(string t, DataTable d, List<string> l, List<Color> c, List<int> yAxisIndex, ChartId id)
        {
            ChartDTO Ertragsdiagramm = new ChartDTO() {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = " (kWh)",
                BeschriftungXAchse = Resources.RS_Monat,
                IsPartOfReport = true,
                Id = id,
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Titel = t,
                Data = d,
                Legende = l,
                Colors = c.ToArray(),
                YAxisIndex = yAxisIndex.ToArray()
            };
            return Ertragsdiagramm;
        }

        /// <summary>
        /// PV use chart: generated PV energy alone on axis 0, and where it went on axis 1. The
        /// axis-1 rows are direct own consumption, surplus consumption, grid feed-in, AC battery
        /// charge, car charge, heat pump, heating rod and clipping at the feed-in point.
        /// </summary>
        public ChartDTO ErtragsdiagrammPVNutzungssicht()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            List<Color> colors = new List<Color>();
            string titel = Resources.RS_NutzungDerPVEnergie;
            List<int> l = new List<int>();

            AddPVEnergy(colors, legende, data);
            l.Add(0);

            if (m_Model.SystemHasConsumption)
            {
                // Same choice as in the coverage chart: direct own consumption when a battery, car
                // or thermal system exists, otherwise total own consumption.
                if (m_Model.SystemTypeInfo.HasBatterySystem || m_Model.SystemHasElectricCar || m_Model.SystemHasPvConsumptionAndThermal)
                {
                    data.Rows.Add(m_Results.Data.ResultsConsumption.DirectOwnConsumption.MonthlyValuesInCurrentUnitSystem());
                }
                else
                {
                    data.Rows.Add(m_Results.Data.ResultsConsumption.OwnConsumption.MonthlyValuesInCurrentUnitSystem());
                }
                legende.Add(Resources.RS_Direkter_Eigenverbrauch);
                colors.Add(m_Colors.ChartVerbrauch);
                l.Add(1);
                if (m_Model.ConsumptionModel.HasUeberschuss)
                {
                    data.Rows.Add(m_Results.Data.ResultsConsumption.Ueberschuss.MonthlyValuesInCurrentUnitSystem());
                    legende.Add(Resources.RS_Ueberschussverbrauch);
                    colors.Add(m_Colors.ChartUberschussVerbrauch);
                    l.Add(1);
                }
            }
            
            // Feed-in is reduced by the battery's discharge into the grid, so the row counts only
            // the PV energy sent to the grid. Example: a month with 500 kWh fed in, of which 80
            // kWh came from the battery, shows 420 kWh.
            data.Rows.Add((m_Results.Data.ResultsConsumption.GridFeedIn - 
                           m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid).MonthlyValuesInCurrentUnitSystem());
            legende.Add(Resources.RS_Netzeinspeisung);
            colors.Add(m_Colors.ChartNetzeinspeisung);
            l.Add(1);

            // Only an AC battery gets a PV charge row here; a DC battery has none in this chart.
            if (m_Model.SystemHasAcBattery)
            {
                data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Batterieladung);
                colors.Add(m_Colors.ChartBatterieLadenPv);
                l.Add(1);
            }
            if (m_Model.SystemHasElectricCar)
            {
                data.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryPVCharge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Autoladung);
                colors.Add(m_Colors.ChartAutoLadenPv);
                l.Add(1);
            }
            if (m_Model.SystemHasPvConsumptionAndThermal)
            {
                if (m_Model.ThermalModel.HasWaermepumpe)
                {
                    data.Rows.Add(m_Results.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption.MonthlyValuesInCurrentUnitSystem());
                    legende.Add(Resources.RS_Wärmepumpe);
                    colors.Add(m_Colors.ChartWaermepumpe);
                    l.Add(1);
                }
                if (m_Model.ThermalModel.HasHeizstab)
                {
                    data.Rows.Add(m_Results.Data.ResultsThermal.EnergyUsedInHeatingRod.MonthlyValuesInCurrentUnitSystem());
                    legende.Add(Resources.RS_Heizstab);
                    colors.Add(m_Colors.ChartHeizstab);
                    l.Add(1);
                }
            }

            // Clipping at the feed-in point counts as a use of PV energy, while clipping at the
            // inverter is not shown in this chart. Under these conditions AddFeedInClipping adds
            // exactly one row, which matches the single axis entry.
            if (m_Model.AcGridModel.Data.HasAbregelung && !m_Model.AcGridModel.Data.AbregelungAmWR)
            {
                AddFeedInClipping(colors, legende, data);
                l.Add(1);
            }

            return ErtragsDiagrammTemplateWithLines(titel, data, legende, colors, l, ChartId.NutzungDerPvEnergie);
        }

        /// <summary>
        /// Coverage of total consumption including storage charging. The demand side (axis 0) also
        /// holds the AC battery's grid and PV charge and the car's charge rows. The supply side
        /// (axis 1) holds PV, grid, AC battery and car battery.
        /// </summary>
        public ChartDTO ErtragsdiagrammVerbrauchssichtMitStorage()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            List<Color> colors = new List<Color>();
            string titel = Resources.RS_DeckungDesGesamtVerbrauchs;
            List<int> l = new List<int>();

            data = TemplateMonthlyAnnual();

            AddConsumption(colors, legende, data);
            l.Add(0);
            // Extra entry for the surplus-consumption row that AddConsumption adds under this
            // flag.
            if (m_Model.ConsumptionModel.HasUeberschuss)
            {
                l.Add(0);
            }
            AddWrStandby(colors, legende, data);
            l.Add(0);

            // Both battery charge rows count as demand, and only an AC battery gets them.
            if (m_Model.SystemTypeInfo.HasBatterySystem && m_Model.SystemHasAcBattery)
            {
                data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Batterieladung + " " + Resources.RS_Netz);
                colors.Add(m_Colors.ChartBatterieLadenGrid);
                l.Add(0);
                data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Batterieladung + " " + Resources.RS_PVAnlage);
                colors.Add(m_Colors.ChartBatterieLadenPv);
                l.Add(0);
            }
            if (m_Model.SystemHasElectricCar)
            {
                // AddElectricCarCharge always adds two rows, PV charge and grid charge, so two
                // axis entries follow.
                AddElectricCarCharge(colors, legende, data, false);
                l.Add(0);
                l.Add(0);
            }
            if (m_Model.SystemHasConsumption)
            {
                SimulationResult selfConsumption = m_Results.Data.ResultsConsumption.OwnConsumption;
                // With storage, PV coverage is direct own consumption plus the PV energy put into
                // the car and, unless the battery is DC, the PV energy put into the battery.
                // Surplus consumption is added afterwards when it is enabled.
                if (m_Model.SystemTypeInfo.HasBatterySystem || m_Model.SystemHasElectricCar)
                {
                    // ReSharper disable once PossibleInvalidOperationException
                    selfConsumption = m_Results.Data.ResultsElectricCar.OverallResults.BatteryPVCharge +
                                      m_Results.Data.ResultsConsumption.DirectOwnConsumption;
                    if (!m_Model.SystemHasDcBattery)
                    {
                        // ReSharper disable once PossibleInvalidOperationException
                        selfConsumption += m_Results.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge;
                    }
                }
                if (m_Model.ConsumptionModel.HasUeberschuss)
                {
                    selfConsumption += m_Results.Data.ResultsConsumption.Ueberschuss;
                }
                data.Rows.Add(selfConsumption.MonthlyValuesInCurrentUnitSystem());
                // In this chart the "with battery" suffix depends on a DC battery.
                string withBattery = m_Model.SystemHasDcBattery ? " " + Resources.RS_MitBatterie : "";
                string s = Resources.RS_Results_GedecktDurchPV + withBattery;
                legende.Add(s);
                colors.Add(m_Colors.ChartPVEnergy);
                l.Add(1);
            }
            // Total grid supply is used here, which fits the battery's grid charge being listed
            // among the demand rows above.
            data.Rows.Add(m_Results.Data.ResultsConsumption.GridSupply.MonthlyValuesInCurrentUnitSystem());
            legende.Add(Resources.RS_Results_GedecktDurchNetz);
            colors.Add(m_Colors.ChartNetzbezug);
            l.Add(1);
            if (m_Model.SystemHasAcBattery)
            {
                // Battery energy that went into the car is part of the battery discharge, not of
                // the car's grid charge shown above, so it is subtracted, as in the other coverage
                // chart.
                if (m_Model.SystemHasElectricCar)
                {
                    SimulationResult batteryDischarge = m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - 
                                                        m_Results.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge;
                    data.Rows.Add(batteryDischarge.MonthlyValuesInCurrentUnitSystem());
                }
                else
                {
                    data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
                }
                legende.Add(Resources.RS_Results_GedecktDurchBatterie);
                colors.Add(m_Colors.ChartBatterieEntladen);
                l.Add(1);
            }
            if (m_Model.SystemHasElectricCar)
            {
                data.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_GedecktDurchAutobatterie);
                colors.Add(m_Colors.ChartAutoEntladen);
                l.Add(1);
            }

            return ErtragsDiagrammTemplateWithLines(titel, data, legende, colors, l, ChartId.DeckungDesGesamtverbrauchs);
        }

        /// <summary>
        /// Detail charts in a fixed order. Yield, performance ratio, irradiation, degradation and
        /// temperature are always built. SOC charts for battery and car, four off-grid charts, the
        /// thermal and heat pump COP charts and the backup generator chart are added when their
        /// flags hold.
        /// </summary>
        public List<ChartDTO> CreateDiagrammeSimulation()
        {
            List<ChartDTO> diagrams = new List<ChartDTO> {
                CreateChartAnlagenertrag(),
                CreateChartAnlagennutzungsgrad(),
                CreateChartEinstrahlung(),
                CreateChartDegradation(),
                CreateChartTemperatur(),
            };

            if (m_Model.SystemTypeInfo.HasBatterySystem)
            {
                diagrams.Add(CreateChartSocBattery());
            }
            if (m_Model.SystemTypeInfo.HasElectricCar)
            {
                diagrams.Add(CreateChartSocElectricCar());
            }
            if (m_Model.SystemTypeInfo.HasOffGrid)
            {
                diagrams.Add(CreateChartPowerGeneration());
                diagrams.Add(CreateChartVerbrauch());
                diagrams.Add(CreateChartBatterieEntladenLadenLeistung());
                diagrams.Add(CreateChartClusterSoc());
            }
            if (m_Model.SystemHasPvConsumptionAndThermal)
            {
                diagrams.Add(CreateThermalDiagram());
                if (m_Model.ThermalModel.HasWaermepumpe)
                {
                    diagrams.Add(CreateChartWaermepumpeCop());
                }
            }

            if(m_Model.SystemTypeInfo.HasBackUpGenerator)
            {
                diagrams.Add(CreateChartBackUpGeneratorEnergy());
            }

                return diagrams;
        }

        /// <summary>
        /// Yield per inverter: one row per inverter result, with legends taken from the inverter
        /// wiring list, flattened across its groups and numbered from 1. Rows and legends come from
        /// two separate lists and are paired by position.
        /// </summary>
        private ChartDTO CreateChartAnlagenertrag()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            string beschriftungYAchse = Resources.RS_ErtragsprognoseAlleWR;
            // Without inverter results, a single row of total AC generator energy without standby
            // is shown instead.
            if (m_Results.Data.ResultsInverter.Count > 0)
            {
                foreach (ResultsInverter result in m_Results.Data.ResultsInverter)
                {
                    data.Rows.Add(result.PVEnergyAC.MonthlyValuesInCurrentUnitSystem());
                }
                int iWR = 1;
                // The wiring is read from ProjectController.ProjectModel, using the inverter and
                // MPP limits for results from the ini settings, not from m_Model.
                WRVerschaltungen list = new VerschaltungsGetter(ProjectController.ProjectModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults,
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfMppsForResults).GetVerschaltung();
                foreach (var wr in list.SelectMany(v => (IEnumerable<WrModel>) v))
                {
                    // Legend example: the third inverter in the list with quantity 2 and database
                    // name X gives the inverter label, then "3: 2 x X".
                    string description = $"{Resources.RS_Wechselrichter}{iWR}: {wr.Data.Quantity} x {((DbEntryMinimal)wr.Data.Inverter.Data.DbInverter).Name}";
                    legende.Add(Resources.RS_PVGeneratorEnergie + " - " + description);
                    iWR++;
                }
            }
            else
            {
                data.Rows.Add(m_Results.PVGeneratorenergieACOhneStandby.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_PVGeneratorEnergie);
            }

            return ChartWithOneAxisDTO(data, beschriftungYAchse, Resources.RS_Energie, " (kWh)", legende);
        }

        /// <summary>
        /// Performance ratio per inverter, paired with legends the same way as in the yield chart.
        /// Off-grid systems, and systems without inverter results, get the single project-wide
        /// ratio from m_Results.PR(m_Model). The y unit text is empty.
        /// </summary>
        private ChartDTO CreateChartAnlagennutzungsgrad()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            string title = Resources.RS_AnlagennutzungsgradAlleWr;
            if (m_Model.SystemTypeInfo.HasOffGrid)
            {
                data.Rows.Add(m_Results.PR(m_Model).MonthlyValuesInCurrentUnitSystem(2));
                legende.Add(Resources.RS_Anlagennutzungsgrad);
            }
            else if (m_Results.Data.ResultsInverter.Count > 0)
            {
                foreach (ResultsInverter result in m_Results.Data.ResultsInverter)
                {
                    data.Rows.Add(result.PR.MonthlyValuesInCurrentUnitSystem(2));
                }
                int iWR = 1;
                WRVerschaltungen list = new VerschaltungsGetter(ProjectController.ProjectModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults,
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfMppsForResults).GetVerschaltung();
                foreach (var wr in list.SelectMany(v => (IEnumerable<WrModel>) v))
                {
                    // Here the legend uses the inverter's full description with its number from 1,
                    // instead of the quantity-and-name text of the yield chart.
                    string description = wr.GetFullDescription(iWR, Resources.RS_Wechselrichter);
                    legende.Add(Resources.RS_Anlagennutzungsgrad + " " + description);
                    iWR++;
                }
            }
            else
            {
                data.Rows.Add(m_Results.PR(m_Model).MonthlyValuesInCurrentUnitSystem(2));
                legende.Add(Resources.RS_Anlagennutzungsgrad);
            }

            return ChartWithOneAxisDTO(data, title, Resources.RS_Anlagennutzungsgrad, string.Empty, legende);
        }

        /// <summary>
        /// Builds one summary irradiation chart and, for each PV module result, one detail chart.
        /// The detail charts are attached to the summary's Diagrams list, and only the summary is
        /// returned.
        /// </summary>
        private ChartDTO CreateChartEinstrahlung()
        {
            List<string> pvGeneratorNames = SetModuleAreaNames();
            List<ChartDTO> einstrahlungsdiagramme = new List<ChartDTO>();

            // Without module results only the summary chart exists, showing global and diffuse
            // horizontal irradiation.
            bool hasPvGenerator = m_Results.Data.ResultsPVModule.Count > 0;

            if (hasPvGenerator)
            {
                foreach (ResultsPVModule module in m_Results.Data.ResultsPVModule)
                {
                    // Each detail chart has three rows: global horizontal, tilted plane without
                    // shading and reflection, and tilted plane.
                    DataTable data = TemplateMonthlyAnnual();
                    data.Rows.Add(m_Results.Data.ResultsMeteo.IrradiationGlobalHorizontal.MonthlyValuesInCurrentUnitSystem());
                    data.Rows.Add(module.IrradiationOnTiltedPlaneWithoutShadingAndReflection.MonthlyValuesInCurrentUnitSystem());
                    data.Rows.Add(module.IrradiationOnTiltedPlane.MonthlyValuesInCurrentUnitSystem());
                    // A module result is paired with the module area at the same position; when
                    // there are more results than areas, the name stays empty.
                    int index = m_Results.Data.ResultsPVModule.IndexOf(module);
                    string pvGenerator = "";
                    if (index < m_Model.PvGeneratorModel.Data.ModuleAreaList.Count)
                    {
                        pvGenerator = m_Model.PvGeneratorModel.Data.ModuleAreaList[index].Data.Name;
                    }
                    // hasPvGenerator is true inside this loop, so the title always gets " - " plus
                    // the area name, even when that name is empty.
                    string title = Resources.RS_Einstrahlung + (hasPvGenerator ? " - " + pvGenerator : string.Empty);
                    List<string> legende = new List<string> {
                        $"{Resources.RS_EinstrahlungHor} {m_Results.Data.ResultsMeteo.IrradiationGlobalHorizontal.ValueAndUnitPerYear()}",
                        $"{Resources.RS_EinstrahlungGeneigtOhne} {module.IrradiationOnTiltedPlaneWithoutShadingAndReflection.ValueAndUnitPerYear()}",
                        $"{Resources.RS_EinstrahlungGeneigt} {module.IrradiationOnTiltedPlane.ValueAndUnitPerYear()}"
                    };

                    einstrahlungsdiagramme.Add(ChartWithOneAxisDTO(data, title, Resources.RS_Energie, " (kWh/m²)", legende));
                }
            }

            // Index into pvGeneratorNames, advanced once per module result in the legend loop
            // below.
            int i = 0;
            DataTable dataN = TemplateMonthlyAnnual();
            dataN.Rows.Add(m_Results.Data.ResultsMeteo.IrradiationGlobalHorizontal.MonthlyValuesInCurrentUnitSystem());
            List<string> legendeN = new List<string> {
                $"{Resources.RS_EinstrahlungHor} {m_Results.Data.ResultsMeteo.IrradiationGlobalHorizontal.ValueAndUnitPerYear()}"
            };
            // Rows are added first and legends second, in two loops over the same list, so both
            // follow the same order: global horizontal, then one tilted-plane row per module.
            if (hasPvGenerator)
            {
                foreach (ResultsPVModule m in m_Results.Data.ResultsPVModule)
                {
                    dataN.Rows.Add(m.IrradiationOnTiltedPlane.MonthlyValuesInCurrentUnitSystem());
                }
                foreach (ResultsPVModule m in m_Results.Data.ResultsPVModule)
                {
                    var name = "";
                    if (i < pvGeneratorNames.Count)
                    {
                        name = pvGeneratorNames[i];
                    }
                    // Names come from SetModuleAreaNames, so areas with the same name still get
                    // distinct legend texts.
                    legendeN.Add($"{Resources.RS_EinstrahlungGeneigt} {name} {m.IrradiationOnTiltedPlane.ValueAndUnitPerYear()}");
                    i++;
                }
            }
            else
            {
                dataN.Rows.Add(m_Results.Data.ResultsMeteo.IrradiationDiffuseHorizontal.MonthlyValuesInCurrentUnitSystem());
                legendeN.Add($"{Resources.RS_DiffusstrahlungHor} {m_Results.Data.ResultsMeteo.IrradiationDiffuseHorizontal.ValueAndUnitPerYear()}");
            }
            ChartDTO c = ChartWithOneAxisDTO(dataN, Resources.RS_Einstrahlung_pro_Modulfläche,
                Resources.RS_Energie, " (kWh/m²)", legendeN);
            // The detail charts are attached only when they were built.
            if (hasPvGenerator)
            {
                c.Diagrams.AddRange(einstrahlungsdiagramme);
            }

            return c;
        }

        /// <summary>
        /// Returns one name per module area, in list order, and appends underscores until a name is
        /// not yet taken. Example: areas named Roof, Roof, Garage, Roof give Roof, Roof_, Garage,
        /// Roof__.
        /// </summary>
        private List<string> SetModuleAreaNames()
        {
            List<string> aliasNames = new List<string>();
            foreach (ModuleAreaModel m in m_Model.PvGeneratorModel.Data.ModuleAreaList)
            {
                string modulName = m.Data.Name;
                while (aliasNames.Contains(modulName))
                {
                    modulName += "_";
                }
                aliasNames.Add(modulName);
            }
            return aliasNames;
        }

        /// <summary>
        /// Ambient temperature row first, then one module temperature row per module result; the
        /// legend follows the same order.
        /// </summary>
        private ChartDTO CreateChartTemperatur()
        {
            DataTable data = TemplateMonthlyAnnual();
            data.Rows.Add(m_Results.Data.ResultsMeteo.AmbientTemperature.MonthlyValuesInCurrentUnitSystem());
            foreach (ResultsPVModule module in m_Results.Data.ResultsPVModule)
            {
                data.Rows.Add(module.ModuleTemperature.MonthlyValuesInCurrentUnitSystem());
            }
            // The number of names equals the number of module areas, while the rows are one
            // ambient row plus one row per module result; rows and names are paired by position.
            List<string> names = SetModuleAreaNames();
            // The y-axis unit is taken from the ambient temperature result.
            string un = m_Results.Data.ResultsMeteo.AmbientTemperature.Unit;
            List<string> legende = new List<string> { Resources.RS_Außentemperatur };
            legende.AddRange(names.Select(n => $"{Resources.RS_Modultemperatur} {n}").ToList());

            return ChartWithOneAxisDTO(data, Resources.RS_Temperatur_pro_Modulfläche, Resources.RS_Temperatur, un, legende);
        }

        /// <summary>
        /// Yearly PV energy over the review period, with degradation, and the P90 reduction without consumption.
        /// There are years+1 columns, matching TemplateAnnual.
        /// </summary>
        private ChartDTO CreateChartDegradation()
        {
            // Columns are named 1 to Betrachtungszeitraum+1, one per year.
            DataTable data = TemplateAnnual();
            List<string> legende = new List<string>();
            string title = Resources.RS_PVEnergieUeberBetrachtungszeitraum;

            double p90Specification = m_Model.EconomyModel.Data.P90Model.Data.P50P90PCustom;
            // The P90 reduction applies only without consumption; with consumption the factor is
            // 1.0 and the energy is unchanged.
            double p90Reduction = m_Model.SystemTypeInfo.HasConsumption ? 1.0 : new P90Calculator().GetP90ReductionFactor(m_Model.EconomyModel.Data.P90Model);
            // A P90 info text is appended to the title only when the chosen percentile is not 50
            // and there is no consumption.
            if (!p90Specification.Equals(50) && !m_Model.SystemTypeInfo.HasConsumption)
            {
                string insert = m_Model.EconomyModel.Data.P90Model.GetP90InfoString(m_Model.SystemTypeInfo.HasConsumption);
                title += insert;
            }

            // First-year monthly AC energy without standby. Every year reuses these twelve values,
            // scaled by that month's degradation factor. The casts below unbox, so these elements
            // have to be boxed doubles.
            object[] monthlyEnergyGeneration = m_Results.PVGeneratorenergieACOhneStandby.MonthlyValuesInCurrentUnitSystem();
            var years = (int)ProjectController.ProjectModel.EconomyModel.Data.Betrachtungszeitraum;
            // One factor per month for years+1 years, read at index y*12+m. Example: a 20-year
            // period gives 21 columns and 252 factors; year 0 uses factors 0 to 11 and the last
            // year uses 240 to 251.
            List<double> factorForAllMonth = Degradation.GetMonthlyDegradation(ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList, (years + 1) * 12, (years + 1) * 12);
            
            object[] yearlyEnergyGeneration = new object[years + 1];
            for (int y = 0; y <= years; y++)
            {
                double energyInYear = 0;
                for (int m = 0; m < 12; m++)
                {
                    // Example: a month with 1000 kWh, a factor of 0.98 and a reduction of 0.95
                    // adds 931 kWh to that year's total.
                    energyInYear += factorForAllMonth[y * 12 + m] * (double)monthlyEnergyGeneration[m] * p90Reduction;
                }
                yearlyEnergyGeneration[y] = energyInYear;
            }

            // One row with years+1 values; the legend list stays empty, so this single series has
            // no legend text.
            data.Rows.Add(yearlyEnergyGeneration);

            // Plain columns and a year x axis replace the monthly defaults that
            // ChartWithOneAxisDTO sets.
            ChartDTO chart = ChartWithOneAxisDTO(data, title, Resources.RS_Energie, " (kWh)", legende);
            chart.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            chart.BeschriftungXAchse = Resources.RS_Jahr;
            return chart;
        }

        /// <summary>
        /// Battery SOC per battery group, with legends taken at the same index from
        /// ProjectController's list of battery systems. Without group results, one overall SOC row
        /// is shown. The axis unit is percent.
        /// </summary>
        private ChartDTO CreateChartSocBattery()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            string title = Resources.RS_SOC + " " + Resources.RS_Batterie;
            if (m_Results.Data.ResultsBatterySystem.GroupResults.Count > 0)
            {
                for (int i = 0; i < m_Results.Data.ResultsBatterySystem.GroupResults.Count; i++)
                {
                    data.Rows.Add(m_Results.Data.ResultsBatterySystem.GroupResults[i].Soc10.MonthlyValuesInCurrentUnitSystem(3));
                    legende.Add(Resources.RS_SOC + " - " + ProjectController.ProjectModel.BatterySystemModel.ListOfBatterySystems[i].Name);
                }
            }
            else
            {
                data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.Soc10.MonthlyValuesInCurrentUnitSystem(3));
                legende.Add(Resources.RS_SOC + " " + Resources.RS_Batterie);
            }
            return ChartWithOneAxisDTO(data, title, Resources.RS_SOC + " " + Resources.RS_Batterie, " (%)", legende);
        }

        /// <summary>
        /// Car SOC per car group, with legends taken at the same index from ProjectController's car
        /// list; without group results, one overall row is shown.
        /// </summary>
        private ChartDTO CreateChartSocElectricCar()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            string title = Resources.RS_SOC + " " + Resources.RS_ElektroAuto;
            if (m_Results.Data.ResultsElectricCar.GroupResults.Count > 0)
            {
                for (int i = 0; i < m_Results.Data.ResultsElectricCar.GroupResults.Count; i++)
                {
                    data.Rows.Add(m_Results.Data.ResultsElectricCar.GroupResults[i].Soc10.MonthlyValuesInCurrentUnitSystem(3));
                    legende.Add(Resources.RS_SOC + " - " + ProjectController.ProjectModel.ElectricVehiclesModel.ListOfCars[i].Data.Name);
                }
            }
            else
            {
                data.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.Soc10.MonthlyValuesInCurrentUnitSystem(3));
                legende.Add(Resources.RS_SOC + " " + Resources.RS_ElektroAuto);
            }
            
            return ChartWithOneAxisDTO(data, title, Resources.RS_SOC + " " + Resources.RS_ElektroAuto, " (%)", legende);
        }

        /// <summary>
        /// Thermal balance chart. Demand rows go on axis 0: heating and hot water when present,
        /// storage losses always. Heat-delivery rows go on axis 1: boiler always, heat pump and
        /// heating rod when present. Each row pushes its legend, axis index and color together.
        /// </summary>
        public ChartDTO CreateThermalDiagram()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            // The heating, hot water, heat pump and heating rod flags come from
            // ProjectController.ProjectModel's thermal model, not from m_Model.
            ThermalModel model = ProjectController.ProjectModel.ThermalModel;
            List<int> yAxisIndexList = new List<int>();
            List<Color> colors = new List<Color>();

            if (model.HasHeizung)
            {
                data.Rows.Add(m_Results.Data.ResultsThermal.HeatingEnergyDemand.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Heizbedarf);
                yAxisIndexList.Add(0);
                colors.Add(m_Colors.ChartHeizbedarf);
            }
            if (model.HasWarmwasser)
            {
                data.Rows.Add(m_Results.Data.ResultsThermal.WarmWaterEnergyDemand.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Warmwasserbedarf);
                yAxisIndexList.Add(0);
                colors.Add(m_Colors.ChartWarmwasserBedarf);
            }

            data.Rows.Add(m_Results.Data.ResultsThermal.StorageLosses.MonthlyValuesInCurrentUnitSystem());
            legende.Add(Resources.RS_ThermischeVerluste);
            yAxisIndexList.Add(0);
            colors.Add(m_Colors.ChartThermischeVerluste);
            
            data.Rows.Add(m_Results.Data.ResultsThermal.BoilerEnergyDelivery.MonthlyValuesInCurrentUnitSystem());
            legende.Add(Resources.RS_WaermedeckungKesselIst);
            yAxisIndexList.Add(1);
            colors.Add(m_Colors.ChartKessel);
            
            if (model.HasWaermepumpe)
            {
                data.Rows.Add(m_Results.Data.ResultsThermal.HeatpumpThermalEnergyDelivery.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Wärmepumpe);
                yAxisIndexList.Add(1);
                colors.Add(m_Colors.ChartWaermepumpe);
            }
            if (model.HasHeizstab)
            {
                data.Rows.Add(m_Results.Data.ResultsThermal.EnergyUsedInHeatingRod.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_Heizstab);
                yAxisIndexList.Add(1);
                colors.Add(m_Colors.ChartHeizstab);
            }

            // Chart type, axis list, colors, report flag and id are set after ChartWithOneAxisDTO,
            // because that helper sets none of them.
            ChartDTO chart = ChartWithOneAxisDTO(data, Resources.RS_ThermischesSystem, Resources.RS_Energie, " (kWh)", legende);
            chart.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            chart.YAxisIndex = yAxisIndexList.ToArray();
            chart.Colors = colors.ToArray();
            chart.IsPartOfReport = true;
            chart.Id = ChartId.ThermischesSystem;
            return chart;
        }

        /// <summary>
        /// Net-metering chart with these rows: PV energy, optional unavailable PV, consumption
        /// without standby and car charge (plus optional surplus consumption), and the excess
        /// energy balance, shown as unstacked columns. It uses the chart id of the yield chart with
        /// consumption, which it replaces in ErtragsDiagramm.
        /// </summary>
        public ChartDTO CreateUeberschussDiagram()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            List<Color> colors = new List<Color>();
            string titel = "";

            AddPVEnergy(colors, legende, data);
            AddUnavailablePvEnergy(colors, legende, data);
            AddVerbrauchExclBatChargeEVCharge(colors, legende, data);
            AddExcessEnergyBalance(colors, legende, data);
            titel = Resources.rs_Erzeugungsbilanz;
            return ErtragsDiagrammTemplateWithLines(titel, data, legende, colors, System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column, ChartId.SolarErtragMitVerbrauch);
        }

        /// <summary>
        /// Monthly heat pump COP. The same text serves as title and y label, and the legend falls
        /// back to an empty string when the resource is null.
        /// </summary>
        private ChartDTO CreateChartWaermepumpeCop()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            data.Rows.Add(m_Results.Data.ResultsThermal.HeatpumpCop.MonthlyValuesInCurrentUnitSystem(3));
            legende.Add(Resources.RS_Cop ?? "");
            string title = Resources.RS_Cop + " - " + Resources.RS_Wärmepumpe + " (-)";
            return ChartWithOneAxisDTO(data, title, title, string.Empty, legende);
        }

        /// <summary>
        /// Off-grid consumption: theoretical consumption against simulated consumption after load
        /// shedding. The consumption result's unit string is used as the y label.
        /// </summary>
        private ChartDTO CreateChartVerbrauch()
        {
            DataTable data = TemplateMonthlyAnnual();
            data.Rows.Add(m_Results.Data.ResultsConsumption.Consumption.MonthlyValuesInCurrentUnitSystem());
            data.Rows.Add(m_Results.Data.ResultsConsumption.ConsumptionLoadShedding.MonthlyValuesInCurrentUnitSystem());
            return ChartWithOneAxisDTO(data, Resources.RS_Verbraucher, m_Results.Data.ResultsConsumption.Consumption.Unit, string.Empty,
                new List<string> { Resources.RS_VerbrauchTheoretisch, Resources.RS_VerbrauchSimulation });
        }

        /// <summary>
        /// A single backup generator row with no legend text.
        /// </summary>
        private ChartDTO CreateChartBackUpGeneratorEnergy()
        {
            DataTable data = TemplateMonthlyAnnual();
            data.Rows.Add(m_Results.Data.ResultsOffGrid.BackupGeneratorEnergy.MonthlyValuesInCurrentUnitSystem());
            return ChartWithOneAxisDTO(data, Resources.RS_ZusatzgeneratorEnergie, m_Results.Data.ResultsConsumption.Consumption.Unit, string.Empty, new List<string>());
        }

        /// <summary>
        /// Off-grid cluster energy: the discharge row comes first, then the charge row, in the same
        /// order as the legend.
        /// </summary>
        private ChartDTO CreateChartBatterieEntladenLadenLeistung()
        {
            DataTable data = TemplateMonthlyAnnual();
            data.Rows.Add(m_Results.Data.ResultsOffGrid.ClusterEnergyDischarge.MonthlyValuesInCurrentUnitSystem());
            data.Rows.Add(m_Results.Data.ResultsOffGrid.ClusterEnergyCharge.MonthlyValuesInCurrentUnitSystem());
            return ChartWithOneAxisDTO(data, Resources.RS_EnergieAusDenBatteriewechselrichtern, m_Results.Data.ResultsConsumption.Consumption.Unit, string.Empty,
                new List<string> { Resources.RS_AbgegebeneEnergie, Resources.RS_AufgenommeneEnergie });
        }

        /// <summary>
        /// One SOC row per cluster result, labeled with the cluster name at the same index.
        /// </summary>
        private ChartDTO CreateChartClusterSoc()
        {
            DataTable data = TemplateMonthlyAnnual();
            List<string> legende = new List<string>();
            int iCluster = 0;
            foreach (ResultsCluster clusterResult in m_Results.Data.ResultsCluster)
            {
                data.Rows.Add(clusterResult.SOC.MonthlyValuesInCurrentUnitSystem(0));
                legende.Add(m_Model.ClusterConfigurationModel.Data.Clusters[iCluster].Data.ClusterName);
                iCluster++;
            }
            // With no clusters an empty ChartDTO is returned. This check has to stay ahead of the
            // ResultsCluster[0] access below, which would fail on an empty list.
            if (m_Results.Data.ResultsCluster.Count == 0)
            {
                return new ChartDTO();
            }
            return ChartWithOneAxisDTO(data, Resources.RS_SOC, m_Results.Data.ResultsCluster[0].SOC.Unit, string.Empty, legende);
        }

        private ChartDTO CreateChartPowerGeneration()
        {
            DataTable data = TemplateMonthlyAnnual();
            data.Rows.Add(m_Results.Data.ResultsOffGrid.PVEnergyAC.MonthlyValuesInCurrentUnitSystem());
            data.Rows.Add(m_Results.Data.ResultsOffGrid.PVEnergyControlled.MonthlyValuesInCurrentUnitSystem());
            return ChartWithOneAxisDTO(data, Resources.RS_PVGeneratorEnergie, m_Results.Data.ResultsConsumption.Consumption.Unit, string.Empty,
                new List<string> { Resources.RS_PVGeneratorEnergie, Resources.RS_NutzbarePVEnergie });
        }

        /// <summary>
        /// Minimal chart: data, title, y label and unit, a month x axis and the legends. Chart
        /// type, colors, axis indexes, id and report flag keep their ChartDTO values unless the
        /// caller sets them.
        /// </summary>
        private ChartDTO ChartWithOneAxisDTO(DataTable data, string title, string labelYAxis, string unitYAxis, List<string> legend)
        {
            ChartDTO chart = new ChartDTO() {
                Data = data,
                Titel = title,
                BeschriftungOhneEinheitYAchse = labelYAxis,
                EinheitYAchse = unitYAxis,
                BeschriftungXAchse = Resources.RS_Monat
            };
            // The legends are appended to the Legende list of the new ChartDTO rather than
            // assigned.
            chart.Legende.AddRange(legend);
            return chart;
        }

        /// <summary>
        /// Empty table with one double column per entry of Date.Months, named after that entry. A
        /// row added later may not have more values than there are columns, or DataTable.Rows.Add
        /// throws.
        /// </summary>
        private DataTable TemplateMonthlyAnnual()
        {
            DataTable table = new DataTable();
            foreach (string month in Date.Months)
            {
                table.Columns.Add(month, typeof(double));
            }
            table.Rows.Clear();
            return table;
        }

        /// <summary>
        /// Yearly columns named 1 to Betrachtungszeitraum+1 in the current culture. Example: a
        /// period of 20 gives 21 columns, which matches the years+1 values of the degradation row.
        /// </summary>
        private DataTable TemplateAnnual() 
        {
            DataTable table = new DataTable();
            for (int i = 0;i <= ProjectController.ProjectModel.EconomyModel.Data.Betrachtungszeitraum;i++) 
            {
                table.Columns.Add((i + 1).ToString(CultureInfo.CurrentCulture), typeof(double));
            }
            table.Rows.Clear();
            return table;
        }

        /// <summary>
        /// Same row as AddPVEnergy, but in the PV-only color.
        /// </summary>
        private void AddPVEnergyOnly(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.PVGeneratorenergieACOhneStandby.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_PVGeneratorEnergie);
            c.Add(m_Colors.ChartPVEnergyOnly);
        }

        private void AddPVEnergy(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.PVGeneratorenergieACOhneStandby.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_PVGeneratorEnergie);
            c.Add(m_Colors.ChartPVEnergy);
        }

        /// <summary>
        /// Off-grid usable PV energy, in the normal PV color.
        /// </summary>
        private void AddPVEnergyAC(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsOffGrid.PVEnergyControlled.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_NutzbarePVEnergie);
            c.Add(m_Colors.ChartPVEnergy);
        }

        /// <summary>
        /// Load-shedding consumption. Like the other off-grid rows that pass (1, true), it sets the
        /// second argument the way the helpers with the useGridPointVoltage flag do.
        /// </summary>
        private void AddLoadShedding(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsConsumption.ConsumptionLoadShedding.MonthlyValuesInCurrentUnitSystem(1, true));
            l.Add(Resources.RS_VerbrauchLastabwurf);
            c.Add(m_Colors.ChartVerbrauch);
        }

        private void AddClusterEnergyCharge(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsOffGrid.ClusterEnergyCharge.MonthlyValuesInCurrentUnitSystem(1, true));
            l.Add(Resources.RS_Batterieaufladung);
            c.Add(m_Colors.ChartBatterieLadenPv);
        }

        private void AddClusterEnergyDischarge(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsOffGrid.ClusterEnergyDischarge.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_Verbrauchsdeckung_Batteriesystem);
            c.Add(m_Colors.ChartBatterieEntladen);
        }

        /// <summary>
        /// Adds nothing without a backup generator.
        /// </summary>
        private void AddBackUpGeneratorEnergy(List<Color> c, List<string> l, DataTable d)
        {
            if (m_Model.SystemTypeInfo.HasBackUpGenerator)
            {
                d.Rows.Add(m_Results.Data.ResultsOffGrid.BackupGeneratorEnergy.MonthlyValuesInCurrentUnitSystem());
                l.Add(Resources.RS_ZusatzgeneratorEnergie);
                c.Add(m_Colors.ChartZusatzgenerator);
            }
        }

        /// <summary>
        /// System losses reuse the inverter standby color.
        /// </summary>
        private void AddSystemLosses(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsOffGrid.SystemLosses.MonthlyValuesInCurrentUnitSystem(1, true));
            l.Add(Resources.RS_Systemverluste);
            c.Add(m_Colors.ChartWrStandby);
        }

        /// <summary>
        /// The same energy as AddPVEnergy, with a "with battery" legend suffix.
        /// </summary>
        private void AddPvGeneratorEnergyWithStorage(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.PVGeneratorenergieACOhneStandby.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_PVGeneratorEnergie + " " + Resources.RS_MitBatterie);
            c.Add(m_Colors.ChartPVEnergy);
        }

        /// <summary>
        /// Adds a row only when clipping happens at the inverter; it shows the clipped power of
        /// energy balance configuration 0 as PV energy that was not available.
        /// </summary>
        private void AddUnavailablePvEnergy(List<Color> c, List<string> l, DataTable d)
        {
            if (m_Model.AcGridModel.Data.HasAbregelung && m_Model.AcGridModel.Data.AbregelungAmWR)
            {
                d.Rows.Add(m_Results.Data.ResultsEnergyBalanceConfiguration[0].EB_PV15_AbregelungPAC.MonthlyValuesInCurrentUnitSystem(1, true));
                l.Add(Resources.RS_NichtVerfuegbarePVLeistung);
                c.Add(m_Colors.ChartPVEnergyNichtVerfügbar);
            }
        }

        /// <summary>
        /// Consumption without inverter standby and car charge, plus surplus consumption when it is
        /// enabled, so one or two rows.
        /// </summary>
        private void AddVerbrauchExclBatChargeEVCharge(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.VerbrauchExcl_WrStandBPlusCarCharge.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_Verbraucher);
            c.Add(m_Colors.ChartVerbrauch);

            if (m_Model.ConsumptionModel.HasUeberschuss)
            {
                d.Rows.Add(m_Results.Data.ResultsConsumption.Ueberschuss.MonthlyValuesInCurrentUnitSystem());
                l.Add(Resources.RS_Ueberschussverbrauch);
                c.Add(m_Colors.ChartUberschussVerbrauch);
            }
        }

        /// <summary>
        /// The annual total of the excess energy balance is appended to the legend in parentheses;
        /// the series reuses the inverter standby color.
        /// </summary>
        private void AddExcessEnergyBalance(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsConsumption.ExcessEnergyBalance.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.rs_Erzeugungsbilanz + " (" + m_Results.Data.ResultsConsumption.ExcessEnergyBalance.ValueAndUnitPerYear(0) + ")");
            c.Add(m_Colors.ChartWrStandby);
        }

        /// <summary>
        /// Adds one row, or two when surplus consumption is enabled. Callers that track y-axis
        /// indexes have to add matching entries. The flag is passed on to both rows.
        /// </summary>
        private void AddConsumption(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            d.Rows.Add(m_Results.Data.ResultsConsumption.Consumption.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(Resources.RS_Verbraucher);
            c.Add(m_Colors.ChartVerbrauch);

            if (m_Model.ConsumptionModel.HasUeberschuss)
            {
                d.Rows.Add(m_Results.Data.ResultsConsumption.Ueberschuss.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
                l.Add(Resources.RS_Ueberschussverbrauch);
                c.Add(m_Colors.ChartUberschussVerbrauch);
            }
        }

        /// <summary>
        /// One row of inverter standby consumption from m_Results.WrStandBy.
        /// </summary>
        private void AddWrStandby(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            d.Rows.Add(m_Results.WrStandBy.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(Resources.RS_StandbyVerbrauch + " " + Resources.RS_Wechselrichter);
            c.Add(m_Colors.ChartWrStandby);
        }

        /// <summary>
        /// Grid supply is always added without the grid-point flag.
        /// </summary>
        private void AddNetworkConsumption(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsConsumption.GridSupply.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_Netzbezug);
            c.Add(m_Colors.ChartNetzbezug);
        }

        private void AddNetworkFeedIn(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            d.Rows.Add(m_Results.Data.ResultsConsumption.GridFeedIn.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(Resources.RS_Netzeinspeisung);
            c.Add(m_Colors.ChartNetzeinspeisung);
        }

        /// <summary>
        /// Adds one row and one color when clipping is enabled, and nothing otherwise. At the
        /// inverter it shows the clipped power of configuration 0 without the flag; at the feed-in
        /// point it shows feed-in clipping with the flag passed on.
        /// </summary>
        private void AddFeedInClipping(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            if (m_Model.AcGridModel.Data.HasAbregelung)
            {
                if (m_Model.AcGridModel.Data.AbregelungAmWR)
                {
                    d.Rows.Add(m_Results.Data.ResultsEnergyBalanceConfiguration[0].EB_PV15_AbregelungPAC.MonthlyValuesInCurrentUnitSystem());
                    l.Add(Resources.RS_AbregelungAmWr);
                }
                else
                {
                    d.Rows.Add(m_Results.Data.ResultsConsumption.FeedInClipping.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
                    l.Add(Resources.RS_AbregelungAmEinspeisepunkt);
                }
                // The color is added after the branch, so both cases get exactly one color to
                // match their one row.
                c.Add(m_Colors.ChartAbregelung);
            }
        }

        /// <summary>
        /// Electrical energy used by the heat pump, with the flag passed on.
        /// </summary>
        private void AddWaermepumpe(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            d.Rows.Add(m_Results.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(Resources.RS_Wärmepumpe);
            c.Add(m_Colors.ChartWaermepumpe);
        }

        private void AddHeizstab(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            d.Rows.Add(m_Results.Data.ResultsThermal.EnergyUsedInHeatingRod.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(Resources.RS_Heizstab);
            c.Add(m_Colors.ChartHeizstab);
        }

        /// <summary>
        /// Adds two rows, each with its own color: battery discharge for consumption and battery
        /// discharge into the grid.
        /// </summary>
        private void AddBatteryDischarge(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_Batterieenergie_zur_Verbrauchsdeckung);
            c.Add(m_Colors.ChartBatterieEntladen);
            d.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid.MonthlyValuesInCurrentUnitSystem());
            l.Add(Resources.RS_BatterieEntladungInsNetz);
            c.Add(m_Colors.ChartBatterieEntladenInsNetz);
        }

        /// <summary>
        /// The PV charge row comes first, then the grid charge row, both with the second argument
        /// true.
        /// </summary>
        private void BatteryChargeGridFirstAndPv(List<Color> c, List<string> l, DataTable d)
        {
            d.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge.MonthlyValuesInCurrentUnitSystem(1, true));
            l.Add(string.Format("{0} {1}", Resources.RS_Batterieladung, Resources.RS_PVAnlage));
            c.Add(m_Colors.ChartBatterieLadenPv);

            d.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge.MonthlyValuesInCurrentUnitSystem(1, true));
            l.Add(string.Format("{0} {1}", Resources.RS_Batterieladung, Resources.RS_Netz));
            c.Add(m_Colors.ChartBatterieLadenGrid);
        }

        /// <summary>
        /// Adds the car discharge row only if at least one car's charging setup can discharge; an
        /// empty car list adds nothing.
        /// </summary>
        private void AddElectricCarToGridDischarge(List<Color> c, List<string> l, DataTable d)
        {
            if (m_Model.ElectricVehiclesModel.ListOfCars.Any(x => x.Data.CarAndStation.CanDischarge))
            {
                d.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
                l.Add(Resources.RS_AutoentladungZurVerbrauchsdeckung);
                c.Add(m_Colors.ChartAutoEntladen);
            }
        }

        /// <summary>
        /// Always adds two rows, PV charge first and then grid charge, passing the flag on to both.
        /// </summary>
        private void AddElectricCarCharge(List<Color> c, List<string> l, DataTable d, bool useGridPointVoltage = false)
        {
            d.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryPVCharge.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(string.Format("{0} {1}", Resources.RS_Autoladung, Resources.RS_PVAnlage));
            c.Add(m_Colors.ChartAutoLadenPv);

            d.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.MonthlyValuesInCurrentUnitSystem(1, useGridPointVoltage));
            l.Add(string.Format("{0} {1}", Resources.RS_Autoladung, Resources.RS_Netz));
            c.Add(m_Colors.ChartAutoLadenGrid);
        }

        /// <summary>
        /// Adds four rows, or five when a car can discharge: two from AddBatteryDischarge, the
        /// total battery charge, the optional car discharge and the total car charge.
        /// </summary>
        private void AddBatteryToGridDischarge(List<Color> colors, List<string> legende, DataTable data)
        {
            AddBatteryDischarge(colors, legende, data);
            data.Rows.Add(m_Results.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge.MonthlyValuesInCurrentUnitSystem(1, true));
            legende.Add(string.Format(Resources.RS_Batterieladung));
            colors.Add(m_Colors.ChartBatterieLadenPv);

            if (m_Model.ElectricVehiclesModel.ListOfCars.Any(x => x.Data.CarAndStation.CanDischarge))
            {
                data.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.MonthlyValuesInCurrentUnitSystem());
                legende.Add(Resources.RS_AutoentladungZurVerbrauchsdeckung);
                colors.Add(m_Colors.ChartAutoEntladen);
            }

            data.Rows.Add(m_Results.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge.MonthlyValuesInCurrentUnitSystem(1, true));
            legende.Add(string.Format(Resources.RS_Autoladung));
            colors.Add(m_Colors.ChartAutoLadenPv);
        }
    }
}
