/*
 * Builds report tables for the presenter: a thermal-system summary, an economy summary, and the
 * system-data and climate-data sub-tables of a larger results table. Each builder gets a table
 * from InitNewTable with a column count, adds header rows, then adds label, value and unit rows
 * read from the project model through mProject and the shortcut properties below it. Many rows
 * appear only when the thermal model reports a matching heat producer, consumer or option. Two
 * helpers turn stored second counts into display text. AddInbetriebnahmeDatumToTable only adds a
 * row once FillResultsTableProjektData has put the system-data sub-table in place.
 */
using System;
using System.Linq;
using static QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
  public partial class PresentationPresenter : IDisposable {

    /// <summary>
    /// Returns a three-column table with four header sections: overview, storage, heat producers
    /// and heat consumers. Labels prefixed with RS_Details are sub-rows that belong to the row
    /// above them, which often carries an empty value and acts as a heading.
    /// </summary>
    ResultsTable InitThermalResultsTable() {
      ResultsTable resultsTable = InitNewTable(3);

      resultsTable.AddHeaderRow(Resources.RS_Ueberblick);

      // Total heat demand is always shown. The heating and hot-water breakdowns follow only when
      // the model has those consumers.
      resultsTable.AddRow(Resources.RS_Waermebedarf_Gesamt, mProject.ThermalModel.GesamtWaermebedarfInKWh, Resources.RS_kWh);

      if (mProject.ThermalModel.HasHeizung) {
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Heizbedarf, mProject.ThermalModel.Heizbedarf,
          Resources.RS_kWh);
      }

      if (mProject.ThermalModel.HasWarmwasser) {
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Warmwasserbedarf, mProject.ThermalModel.Warmwasserbedarf,
          Resources.RS_kWh);
      }

      resultsTable.AddRow(Resources.RS_SpezifischerWaermebedarf, mProject.ThermalModel.SpezifischerWaermeBedarf,
        Resources.RS_KilowattstundenProQuadratmeter);

      //####################################################  
      resultsTable.AddHeaderRow(Resources.RS_Speicher);

      // Cylinder volume is height × (diameter/2)² × π. Multiplying by 1000 under a litre unit
      // means the dimensions are treated as metres. For example, height 1.5 and diameter 0.6 give
      // 1.5 × 0.09 × π ≈ 0.424 m³, which rounds to 424 litres.
      resultsTable.AddRow(Resources.RS_Volumen,
        Math.Round(mProject.ThermalModel.Data.StorageTankHeight * Math.Pow(mProject.ThermalModel.Data.StorageTankDiameter / 2, 2) *
                   Math.PI * 1000, 0), Resources.RS_Liter);
      // Thickness is stored in metres and shown in millimetres, so 0.1 displays as 100.
      resultsTable.AddRow(Resources.RS_DickeDerDaemmung, mProject.ThermalModel.Data.StorageTankIsolationThickness * 1000, Resources.RS_Millimeter);
      resultsTable.AddRow(Resources.RS_TemperaturDerSpeicherUmgebung, mProject.ThermalModel.Data.StorageTankMeanTemperatureInHeatedSideRooms, Resources.RS_GradCelsius);
      resultsTable.AddRow(Resources.RS_MaxSpeicherTemperaturDurchKessel, mProject.ThermalModel.Data.StorageTankMaxTemperatureForBoiler, Resources.RS_GradCelsius);
      resultsTable.AddRow(Resources.RS_MaxSpeicherTemperaturDurchHeizstab, mProject.ThermalModel.Data.StorageTankMaxTemperatureForHeatingRod, Resources.RS_GradCelsius);

      // Legionella rows appear only when the control is active. The start time and interval are
      // stored as seconds and converted by the two helpers at the end of this class.
      if (mProject.ThermalModel.Data.StorageTankIsLegionellaControlActive) {
        resultsTable.AddRow(Resources.RS_LegionellenSchaltung, String.Empty);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_SpeicherTemperatur, mProject.ThermalModel.Data.StorageTankLegionellaTargetTemperature, Resources.RS_GradCelsius);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Zeitpunkt, ConvertSecondsToTimeStr(mProject.ThermalModel.Data.StorageTankLegionellaControlStartTime));
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Intervall, ConvertSecondsToLegionellaControlInterval(mProject.ThermalModel.Data.StorageTankLegionellaControlInterval));
      }

      //####################################################  
      resultsTable.AddHeaderRow(Resources.RS_Waermeerzeuger);

      // A heat pump takes precedence: the heating-rod rows are added only when there is no heat
      // pump. The boiler rows after this block are added in every case.
      if (mProject.ThermalModel.HasWaermepumpe) {
        resultsTable.AddRow(Resources.RS_Wärmepumpe, String.Empty);

        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Typ, mProject.ThermalModel.WaermepumpeInfoText);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Betriebsart,
          HeadPumpOperationModeHelper.GetGuiText(mProject.ThermalModel.Data.HeatPumpOperationMode));
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_NennHeizleistung, mProject.ThermalModel.WaermepumpenLeistung, Resources.RS_KiloWatt);

        // Blocking times are listed only when switch-off is enabled. One, two or three "start -
        // end" rows follow the phase count. Any other count leaves only the heading row.
        if (mProject.ThermalModel.Data.HeatPumpHasSwitchOff) {
          resultsTable.AddRow(Resources.RS_Details + Resources.RS_VorgegebeneSperrzeiten, String.Empty);
          if (mProject.ThermalModel.Data.HeatPumpNumberOfSwitchOffPhases == 1) {
            resultsTable.AddRow(Resources.RS_Details + Resources.RS_Sperrzeit +
                                Resources.RS_1 + ":",
              ConvertSecondsToTimeStr(
                mProject.ThermalModel.Data.HeatPumpSwitchOff1Start) + " - " +
              ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatPumpSwitchOff1End),
              Resources.RS_Uhr);
          } else if (mProject.ThermalModel.Data.HeatPumpNumberOfSwitchOffPhases == 2) {
            resultsTable.AddRow(Resources.RS_Details + Resources.RS_Sperrzeit +
                                Resources.RS_1 + ":",
              ConvertSecondsToTimeStr(
                mProject.ThermalModel.Data.HeatPumpSwitchOff1Start) + " - " +
              ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatPumpSwitchOff1End),
              Resources.RS_Uhr);

            resultsTable.AddRow(Resources.RS_Details + Resources.RS_Sperrzeit +
                                Resources.RS_2 + ":",
              ConvertSecondsToTimeStr(
                mProject.ThermalModel.Data.HeatPumpSwitchOff2Start) + " - " +
              ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatPumpSwitchOff2End),
              Resources.RS_Uhr);
          } else if (mProject.ThermalModel.Data.HeatPumpNumberOfSwitchOffPhases == 3) {
            resultsTable.AddRow(Resources.RS_Details + Resources.RS_Sperrzeit +
                                Resources.RS_1 + ":",
              ConvertSecondsToTimeStr(
                mProject.ThermalModel.Data.HeatPumpSwitchOff1Start) + " - " +
              ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatPumpSwitchOff1End),
              Resources.RS_Uhr);

            resultsTable.AddRow(Resources.RS_Details + Resources.RS_Sperrzeit +
                                Resources.RS_2 + ":",
              ConvertSecondsToTimeStr(
                mProject.ThermalModel.Data.HeatPumpSwitchOff2Start) + " - " +
              ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatPumpSwitchOff2End),
              Resources.RS_Uhr);

            resultsTable.AddRow(Resources.RS_Details + Resources.RS_Sperrzeit +
                                Resources.RS_3 + ":",
              ConvertSecondsToTimeStr(
                mProject.ThermalModel.Data.HeatPumpSwitchOff3Start) + " - " +
              ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatPumpSwitchOff3End),
              Resources.RS_Uhr);
          }
        }

      } else if (mProject.ThermalModel.HasHeizstab) {
        // The heating-rod value cell shows the stepless text or stays empty. The step count, taken
        // from the length of the power-step array, is added only for a rod without stepless
        // output.
        resultsTable.AddRow(Resources.RS_Heizstab, mProject.ThermalModel.Data.StorageTankHasHeatingRodSteplessPowerOutput ? Resources.RS_Stufenlos : String.Empty);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_MaximaleLeistung, mProject.ThermalModel.HeizstabMaxLeistung, Resources.RS_KiloWatt);

        if (!mProject.ThermalModel.Data.StorageTankHasHeatingRodSteplessPowerOutput) {
          resultsTable.AddRow(Resources.RS_Details + Resources.RS_AnzahlStufen, mProject.ThermalModel.Data.StorageTankHeatingRodPowerSteps.Length.ToString());
        }
      }

      resultsTable.AddRow(Resources.RS_Kessel, String.Empty);
      resultsTable.AddRow(Resources.RS_Details + Resources.RS_ArtDesKessel, mProject.ThermalModel.BoilerFuelTypeString);

      //####################################################  
      resultsTable.AddHeaderRow(Resources.RS_Waermeabnehmer);

      if (mProject.ThermalModel.HasHeizung) {
        resultsTable.AddRow(Resources.RS_Heizung, String.Empty);
        // Dividing by 3600 and then 1000 converts joules to kWh. For example, 3.6e10 J becomes
        // 10,000 kWh.
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Heizbedarf, mProject.ThermalModel.Data.HeatingProfileEHeatingTargetYear / 3600d / 1000d, Resources.RS_kWh);
        // The heating load is divided by 1000 and rounded to two decimals for kilowatts, so 8456
        // becomes 8.46.
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Heizlast, Math.Round(mProject.ThermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature / 1000, 2), Resources.RS_KiloWatt);
        // These temperatures are stored in kelvin, and subtracting 273.15 gives Celsius, so 293.15
        // shows as 20.
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Raumtemperatur,
          mProject.ThermalModel.Data.HeatingProfileTRoomNominal - 273.15, Resources.RS_GradCelsius);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Heizgrenztemperatur,
          mProject.ThermalModel.Data.HeatingProfileTHeatingThreshold - 273.15, Resources.RS_GradCelsius);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Normaussentemperatur,
          mProject.ThermalModel.Data.HeatingProfileTAmbNominal - 273.15, Resources.RS_GradCelsius);
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_BeheizteFlaeche,
          mProject.ThermalModel.Data.HeatingProfileAreaEffective, Resources.RS_Quadratmeter);

        // Night-lowering rows appear only when lowering is enabled. The start and end values are
        // second counts formatted as clock text.
        if (mProject.ThermalModel.Data.HeatingProfileIsNightTemperatureLowered) {
          resultsTable.AddRow(Resources.RS_Details + Resources.RS_Nachtabsenkung, String.Empty);
          resultsTable.AddRow(Resources.RS_Details + Resources.RS_2 + " " + Resources.RS_Temperaturdifferenz,
            mProject.ThermalModel.Data.HeatingProfileDeltaTRoomNight, Resources.RS_Kelvin);
          resultsTable.AddRow(Resources.RS_Details + Resources.RS_2 + " " + Resources.RS_Startzeit,
            ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatingProfileLoweredNightStart),
            Resources.RS_Uhr);
          resultsTable.AddRow(Resources.RS_Details + Resources.RS_2 + " " + Resources.RS_Endzeit,
            ConvertSecondsToTimeStr(mProject.ThermalModel.Data.HeatingProfileLoweredNightEnd),
            Resources.RS_Uhr);
        }
      }

      if (mProject.ThermalModel.HasWarmwasser) {
        resultsTable.AddRow(Resources.RS_Warmwasser, String.Empty);
        // The yearly hot-water energy uses the same joule-to-kWh conversion as the heating demand
        // above.
        resultsTable.AddRow(Resources.RS_Details + Resources.RS_Jahresverbrauch, mProject.ThermalModel.Data.WarmWaterProfileYearlyEnergyDemand / 3600d / 1000d, Resources.RS_kWh);
      }

      return resultsTable;
    }

    /// <summary>
    /// Formats a second count as hours and minutes text. It is used for blocking times,
    /// night-lowering times and the legionella start time.
    /// </summary>
    private string ConvertSecondsToTimeStr(int seconds) {
      double h = seconds / (double) 3600;
      // Splits fractional hours into whole hours and minutes: 27000 s gives 7.5 h, printed as
      // "7:30", and 25200 s as "7:00". A fraction that rounds up to 60 minutes prints as ":60".
      // The hour part is not wrapped at 24.
      return string.Format("{0:0}", h - h % 1) + ":" + string.Format("{0:00}", (h % 1) * 60);
    }

    /// <summary>
    /// Converts seconds to days and maps exact day counts to interval text: 86400 gives 1 (daily),
    /// 172800 gives 2, 604800 gives 7 (weekly) and 1209600 gives 14. Matching a double needs exact
    /// equality, so any other value, including a fractional day count, returns an empty string.
    /// </summary>
    private string ConvertSecondsToLegionellaControlInterval(int seconds) {
      double d = seconds / (double) 24 / 3600;
      switch (d) {
        case 1d: 
          return Resources.RS_Taeglich;
        case 2d: 
          return Resources.RS_Alle2Tage;
        case 7d: 
          return Resources.RS_Woechentlich;
        case 14d: 
          return Resources.RS_Alle2Wochen;
      }
      return "";
    }

    /// <summary>
    /// Builds a three-column economy table from an already computed EconomyWrapper. Every row goes
    /// through AddRowToTable, which receives the wrapper's value as is.
    /// </summary>
    ResultsTable InitEconomyResultsTable(EconomyWrapper economyWrapper) {
      ResultsTable resultsTable = InitNewTable(3);

      resultsTable.AddHeaderRow(Resources.RS_IhrGewinn);

      AddRowToTable(resultsTable, Resources.RS_Brennstoffkosten, economyWrapper.Brennstoffkosten);
      AddRowToTable(resultsTable, Resources.RS_GesamteInvestitionskosten, economyWrapper.InvestitionskostenProJahr);

      
      
      // The return row is added only when the debt-capital share for the current generator power
      // is below 1. The label switches between equity and total-capital return depending on
      // HatFremdkapital, but the value is Eigenkapitalrendite in both cases.
      if (mProject.EconomyModel.GetFremdkapitalAnteil(PVModuleAreaList.Generatorleistung) < 1) {
        var calName =  economyWrapper.HatFremdkapital 
          ? Resources.RS_Eigenkapitalrendite 
          : Resources.RS_Gesamtkapitalrendite;
        AddRowToTable(resultsTable, calName,
          economyWrapper.Eigenkapitalrendite);
      }

      // When the credit term is longer than the payback period, the label changes to minimum
      // system runtime. The value shown is still Amortisationsdauer.
      string name = economyWrapper.isKreditlaufzeitLaengerAlsAmortisationsdauer
        ? Resources.RS_MindestlaufzeitDerAnlage
        : Resources.RS_Amortisationsdauer;
      AddRowToTable(resultsTable, name, economyWrapper.Amortisationsdauer);

      // The capital-value row shows the wrapper's KumulierterCashFlow.
      AddRowToTable(resultsTable, Resources.RS_Kapitalwert, economyWrapper.KumulierterCashFlow);
      AddRowToTable(resultsTable, Resources.RS_Sromgestehungskosten, economyWrapper.Stromgestehungskosten);
      AddRowToTable(resultsTable, Resources.RS_SpezifischeKosten, economyWrapper.SpezifischeKosten);
      AddRowToTable(resultsTable, Resources.RS_Bilanzierung_Einspeisekonzept, economyWrapper.Einspeisekonzept);

      return resultsTable;
    }

    /// <summary>
    /// All shortcut properties below are expression-bodied. Each read goes through _projectModel at
    /// the moment of access, so they always reflect the project's current state and keep no copies.
    /// </summary>
    private BravoMex.PV.Models.ProjectModel mProject => _projectModel;

    private SimulationResultsModel SimulationResultsModel => mProject.ResultModel.SimulationResultsModel;

    private ModuleAreaList PVModuleAreaList => mProject.PvGeneratorModel.Data.ModuleAreaList;

    private MeteoModel MeteoModel => mProject.MeteoModel;

    private ConsumptionModel ConsumptionModel => mProject.ConsumptionModel;

    private bool HasBatterySystem => mProject.SystemTypeInfo.HasBatterySystem;

    private bool HasElectricCar => mProject.SystemHasElectricCar;

    private bool HasOffGrid => mProject.SystemTypeInfo.HasOffGrid;

    private bool HasConsumption => mProject.SystemTypeInfo.HasConsumption;

    private bool IsFeedInInConsumption => mProject.ConsumptionModel.HasUeberschuss;

    private bool Has3D => mProject.SystemTypeInfo.Has3D;

    private bool HasThermal => mProject.SystemTypeInfo.HasThermal;

    private bool HasHeizstab => mProject.ThermalModel.HasHeizstab;

    private bool HasWaermepumpe => mProject.ThermalModel.HasWaermepumpe;

    /// <summary>
    /// Adds a two-column system-data sub-table to the given results table. It is tagged with a
    /// table type so that AddInbetriebnahmeDatumToTable can find it later.
    /// </summary>
    void FillResultsTableProjektData(ResultsTable resultsTable) {
      ResultsTable projectTable = InitNewTable(2);

      projectTable.TableType = ResultsTable.ResultTableType.Report_SystemSetupOverviewSystemData;
      resultsTable.Tables.Add(projectTable);

      projectTable.AddHeaderRow(Resources.RS_Anlagendaten);

      // The system name is looked up from the id of the project's current system type.
      string systemName =
        ProjectTypeList.GetSystemNameWith3DFromSystemType(mProject.SystemTypeInfo.Data.CurrentSystemType.Id);

      projectTable.AddRow(Resources.RS_Anlagenart, systemName);
    }

    void AddInbetriebnahmeDatumToTable(ResultsTable resultsTable) {
      // Finds the first sub-table tagged as system data. If FillResultsTableProjektData has not
      // run on this table, the result is null and the null-conditional call below adds nothing.
      ResultsTable projectTable = resultsTable.Tables.FirstOrDefault(item => item.TableType == ResultsTable.ResultTableType.Report_SystemSetupOverviewSystemData);
      // The row label is the date field's short caption, and the value is its short date string.
      projectTable?.AddRow(mProject.ProjectInfoModel.Data.InbetriebnahmeDatum.ShortCaption, mProject.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.ToShortDateString());
    }


    /// <summary>
    /// Adds a two-column climate-data sub-table, tagged with its own table type, to the given
    /// results table.
    /// </summary>
    void FillResultsTableKlimaData(ResultsTable resultsTable) {
      ResultsTable climateTable = InitNewTable(2);

      climateTable.TableType = ResultsTable.ResultTableType.Report_SystemSetupOverviewClimateData;
      resultsTable.Tables.Add(climateTable);

      climateTable.AddHeaderRow(Resources.RS_Klimadaten);

      // The location cell holds two lines: city and country, then the data period followed by ":"
      // and a space.
      climateTable.AddRow(Resources.RS_Standort,
        MeteoModel.Data.ClimateLocationModel.GetCityAndCountryString() + "\n" +
        MeteoModel.Data.ClimateLocationModel.Data.DataPeriod + ":" + " ");

      climateTable.AddRow(Resources.RS_Quelle_der_Werte,
        MeteoModel.Data.ClimateLocationModel.Data.ClimateDataSource);

      climateTable.AddRow(Resources.RS_AuflösungDerDaten, MeteoModel.GetTimeresolutionString());

      // This row has an empty value and acts as a heading for the two model rows under it: the
      // horizontal diffuse-radiation model and the tilted-irradiance model.
      climateTable.AddRow(Resources.RS_VerwendeteSimulationsModelle + ":", "");
      climateTable.AddRow(Resources.RS_Details + Resources.RS_DiffusstrahlungHor, MeteoModel.GetDiffuseModelString());
      climateTable.AddRow(Resources.RS_Details + Resources.RS_EinstrahlungGeneigt, MeteoModel.GetTranspositionModelString());
    }
  }
}
