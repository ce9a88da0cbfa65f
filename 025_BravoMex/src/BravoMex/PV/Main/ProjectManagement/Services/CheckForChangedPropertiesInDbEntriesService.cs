/*
 * Compares an old and a new version of one product or tariff record and reports, as a boolean,
 * whether chosen fields differ. Each product type has an ElectricalParameterHasChanged overload
 * that returns true at the first listed field that differs. It also has narrower checks for one
 * property, for a direction of change, or for a derived flag. The class holds no state, so its
 * methods can be called in any order and repeatedly. Several narrow checks compare a field that
 * the same type's electrical overload also compares.
 */
using System;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Services;

/// <summary>
/// A service that checks if the details of configuration items have changed.
/// </summary>
internal class CheckForChangedPropertiesInDbEntriesService
{
    #region Battery

    /// <summary>
    /// Checks if the battery type has been changed.
    /// </summary>
    public bool BatteryTypeHasChanged(ProductsBattery oldDbEntry, ProductsBattery newDbEntry) => 
        oldDbEntry.BatteryType != newDbEntry.BatteryType;

    /// <summary>
    /// Checks if electrical parameter for battery have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsBattery oldBattery, ProductsBattery newBattery)
    {
        // Each field is compared in turn with an early return, so the first difference decides the
        // result. The order of the checks changes only how many are evaluated, not the outcome.
        // Battery type is compared here as well, so whenever BatteryTypeHasChanged returns true
        // this overload does too. Neither argument is checked for null before its properties are
        // read.
        if (oldBattery.BatteryType != newBattery.BatteryType) return true;
        if (oldBattery.RatedVoltage != newBattery.RatedVoltage) return true;
        if (oldBattery.NumberOfCellsSerie != newBattery.NumberOfCellsSerie) return true;
        if (oldBattery.InternalResistance != newBattery.InternalResistance) return true;
        if (oldBattery.Selfdischarge != newBattery.Selfdischarge) return true;
        if (oldBattery.LifeCycles20 != newBattery.LifeCycles20) return true;
        if (oldBattery.LifeCycles40 != newBattery.LifeCycles40) return true;
        if (oldBattery.LifeCycles60 != newBattery.LifeCycles60) return true;
        if (oldBattery.LifeCycles80 != newBattery.LifeCycles80) return true;
        if (oldBattery.CapacityAt0167 != newBattery.CapacityAt0167) return true;
        if (oldBattery.CapacityAt05 != newBattery.CapacityAt05) return true;
        if (oldBattery.CapacityAt1 != newBattery.CapacityAt1) return true;
        if (oldBattery.CapacityAt5 != newBattery.CapacityAt5) return true;
        if (oldBattery.CapacityAt10 != newBattery.CapacityAt10) return true;
        if (oldBattery.CapacityAt100 != newBattery.CapacityAt100) return true;

        // Reached only when every listed field compares equal. A field not listed above never
        // affects the result, so a new battery parameter is detected only once a comparison line
        // is added for it.
        return false;
    }

    #endregion

    #region BatteryInverterOffgrid

    /// <summary>
    /// Checks if the max number of parallel phases has decreased.
    /// </summary>
    public bool MaxNumberParallelPhasesHasDecreased(ProductsBatteryInverterOffgrid oldDbEntry, ProductsBatteryInverterOffgrid newDbEntry)
    {
        // Only a drop counts, and any one of the three phase counts is enough. For example, old
        // counts 2, 2, 2 and new counts 1, 5, 5 return true because the first count fell, even
        // though the other two rose. Old 2, 2, 2 and new 4, 4, 4 return false.
        if (oldDbEntry.MaxNumberParallel1Phase > newDbEntry.MaxNumberParallel1Phase) return true;
        if (oldDbEntry.MaxNumberParallel2Phase > newDbEntry.MaxNumberParallel2Phase) return true;
        if (oldDbEntry.MaxNumberParallel3Phase > newDbEntry.MaxNumberParallel3Phase) return true;

        // Also reached when every count stayed the same, so unchanged entries give false.
        return false;
    }

    /// <summary>
    /// Checks if electrical parameter for battery inverter (offgrid) have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsBatteryInverterOffgrid oldBatteryInverter, ProductsBatteryInverterOffgrid newBatteryInverter)
    {
        // No parallel-count field is compared here. An edit that only changes
        // MaxNumberParallel1Phase, MaxNumberParallel2Phase or MaxNumberParallel3Phase leaves this
        // false, and only MaxNumberParallelPhasesHasDecreased picks it up, and then only when a
        // value falls.
        if (oldBatteryInverter.AC_RatedVoltage != newBatteryInverter.AC_RatedVoltage) return true;
        if (oldBatteryInverter.AC_RatedPower_25C != newBatteryInverter.AC_RatedPower_25C) return true;
        if (oldBatteryInverter.AC_30MinPower != newBatteryInverter.AC_30MinPower) return true;
        if (oldBatteryInverter.AC_60MinPower != newBatteryInverter.AC_60MinPower) return true;
        if (oldBatteryInverter.AC_MaxGenCurrent != newBatteryInverter.AC_MaxGenCurrent) return true;
        if (oldBatteryInverter.Batt_RatedInputVoltage != newBatteryInverter.Batt_RatedInputVoltage) return true;
        if (oldBatteryInverter.Batt_MinInputVoltage != newBatteryInverter.Batt_MinInputVoltage) return true;
        if (oldBatteryInverter.Batt_MaxInputVoltage != newBatteryInverter.Batt_MaxInputVoltage) return true;
        if (oldBatteryInverter.Batt_MaxCurrent != newBatteryInverter.Batt_MaxCurrent) return true;
        if (oldBatteryInverter.Consumption_WithoutLoad != newBatteryInverter.Consumption_WithoutLoad) return true;
        if (oldBatteryInverter.Consumption_Standby != newBatteryInverter.Consumption_Standby) return true;

        return false;
    }

    #endregion

    #region BatterySystemOngrid

    /// <summary>
    /// Checks if the coupling type has been changed.
    /// </summary>
    public bool CouplingTypeHasChanged(ProductsBatterySystemOngrid oldDbEntry, ProductsBatterySystemOngrid newDbEntry) => 
        oldDbEntry.Coupling != newDbEntry.Coupling;

    /// <summary>
    /// Checks if electrical parameter for battery system (ongrid) have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsBatterySystemOngrid oldBatterySystem, ProductsBatterySystemOngrid newBatterySystem)
    {
        // Coupling is compared further down, so any result of true from CouplingTypeHasChanged
        // also makes this overload true. The charge limits, state-of-charge thresholds, durations
        // and cycle values are compared directly with !=. For numeric fields this means any
        // difference counts, with no tolerance.
        if (oldBatterySystem.NominalPower != newBatterySystem.NominalPower) return true;
        if (oldBatterySystem.MaxCharge != newBatterySystem.MaxCharge) return true;
        if (oldBatterySystem.MaxDischarge != newBatterySystem.MaxDischarge) return true;
        if (oldBatterySystem.Coupling != newBatterySystem.Coupling) return true;
        if (oldBatterySystem.SocMin != newBatterySystem.SocMin) return true;
        if (oldBatterySystem.SocBoostStart != newBatterySystem.SocBoostStart) return true;
        if (oldBatterySystem.SocBoostEnd != newBatterySystem.SocBoostEnd) return true;
        if (oldBatterySystem.SocFloatStart != newBatterySystem.SocFloatStart) return true;
        if (oldBatterySystem.SocFullEnd != newBatterySystem.SocFullEnd) return true;
        if (oldBatterySystem.SocEqualEnd != newBatterySystem.SocEqualEnd) return true;
        if (oldBatterySystem.BoostDuration != newBatterySystem.BoostDuration) return true;
        if (oldBatterySystem.DurationFull != newBatterySystem.DurationFull) return true;
        if (oldBatterySystem.DurationEqualisation != newBatterySystem.DurationEqualisation) return true;
        if (oldBatterySystem.CycleFull != newBatterySystem.CycleFull) return true;
        if (oldBatterySystem.CycleEqualisation != newBatterySystem.CycleEqualisation) return true;
        // A different linked BatteryId or BatteryVersion counts as a change by itself. The linked
        // battery's own fields are not compared here; the battery overload above compares those
        // when it is given two battery entries.
        if (oldBatterySystem.BatteryId != newBatterySystem.BatteryId) return true;
        if (oldBatterySystem.BatteryVersion != newBatterySystem.BatteryVersion) return true;
        // Both the per-string count and the string count are checked, so changing only the layout
        // of the batteries counts as a change. For example, 4 per string in 2 strings becoming 2
        // per string in 4 strings returns true.
        if (oldBatterySystem.NumberOfBatteriesPerString != newBatterySystem.NumberOfBatteriesPerString) return true;
        if (oldBatterySystem.NumberOfBatteryStrings != newBatterySystem.NumberOfBatteryStrings) return true;

        return false;
    }

    #endregion

    #region CarAndStation

    /// <summary>
    /// Checks if the charging technology has been changed.
    /// </summary>
    public bool LadeTechnikHasChanged(ProductsCarAndStation oldDbEntry, ProductsCarAndStation newDbEntry) => 
        oldDbEntry.LadeTechnik != newDbEntry.LadeTechnik;

    /// <summary>
    /// Checks if electrical parameter for car and station have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsCarAndStation oldCar, ProductsCarAndStation newCar)
    {
        // The range, capacity, consumption, motor and charge/discharge power values are compared
        // as stored, with no conversion between them.
        if (oldCar.ReichweiteNefc != newCar.ReichweiteNefc) return true;
        if (oldCar.AkkuKapazitaet != newCar.AkkuKapazitaet) return true;
        if (oldCar.VerbrauchInKwhPro100km != newCar.VerbrauchInKwhPro100km) return true;
        if (oldCar.MotorLeistung != newCar.MotorLeistung) return true;
        if (oldCar.LadeLeistung != newCar.LadeLeistung) return true;
        if (oldCar.EntLadeLeistung != newCar.EntLadeLeistung) return true;
        // The charging technology is part of this set as well, so a true result from
        // LadeTechnikHasChanged also makes this overload true.
        if (oldCar.LadeTechnik != newCar.LadeTechnik) return true;
        // A flip of the CanDischarge flag alone is enough to return true.
        if (oldCar.CanDischarge != newCar.CanDischarge) return true;

        return false;
    }

    #endregion

    #region Inverter

    /// <summary>
    /// Checks if the number of MPP tracker has been changed.
    /// </summary>
    public bool NumberOfMppTrackersHasChanged(ProductsPVInverter oldDbEntry, ProductsPVInverter newDbEntry)
    {
        // Each tracker's count is compared on its own, not as a total. Old counts 2, 1, 0 and new
        // counts 2, 0, 1 return true, even though the sum is 3 in both.
        if (oldDbEntry.MPPT1_NrOf != newDbEntry.MPPT1_NrOf) return true;
        if (oldDbEntry.MPPT2_NrOf != newDbEntry.MPPT2_NrOf) return true;
        if (oldDbEntry.MPPT3_NrOf != newDbEntry.MPPT3_NrOf) return true;

        return false;
    }

    /// <summary>
    /// Checks if the number of phases has been changed.
    /// </summary>
    public bool NumberOfPhasesHasChanged(ProductsPVInverter oldDbEntry, ProductsPVInverter newDbEntry) => 
        oldDbEntry.NumberOfPhases != newDbEntry.NumberOfPhases;

    /// <summary>
    /// Checks if electrical parameter for inverter have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsPVInverter oldInverter, ProductsPVInverter newInverter)
    {
        // The tracker counts MPPT1_NrOf, MPPT2_NrOf and MPPT3_NrOf are not part of this set. A
        // change that touches only those counts is reported only by NumberOfMppTrackersHasChanged.
        if (oldInverter.DC_PowerRating != newInverter.DC_PowerRating) return true;
        if (oldInverter.MaxDC_Power != newInverter.MaxDC_Power) return true;
        if (oldInverter.NominalVoltageDC != newInverter.NominalVoltageDC) return true;
        if (oldInverter.MaxInputVoltageDC != newInverter.MaxInputVoltageDC) return true;
        if (oldInverter.MaxCurrentDC != newInverter.MaxCurrentDC) return true;
        if (oldInverter.MaxShortCircuitCurrentDC != newInverter.MaxShortCircuitCurrentDC) return true;
        if (oldInverter.AC_PowerRating != newInverter.AC_PowerRating) return true;
        if (oldInverter.MaxAC_Power != newInverter.MaxAC_Power) return true;
        // The number of phases is compared here too, so NumberOfPhasesHasChanged for inverters
        // returning true implies this overload returns true.
        if (oldInverter.NumberOfPhases != newInverter.NumberOfPhases) return true;
        if (oldInverter.FeedInFrom != newInverter.FeedInFrom) return true;
        // Current, power and voltage-window values are compared for all three trackers regardless
        // of the tracker counts. A changed value on a tracker whose count is zero therefore still
        // returns true.
        if (oldInverter.MPPT1_MaxCurrent != newInverter.MPPT1_MaxCurrent) return true;
        if (oldInverter.MPPT1_MaxShortCircuitCurrent != newInverter.MPPT1_MaxShortCircuitCurrent) return true;
        if (oldInverter.MPPT1_MaxPower != newInverter.MPPT1_MaxPower) return true;
        if (oldInverter.MPPT1_U_MPP_Min != newInverter.MPPT1_U_MPP_Min) return true;
        if (oldInverter.MPPT1_U_MPP_Max != newInverter.MPPT1_U_MPP_Max) return true;
        if (oldInverter.MPPT2_MaxCurrent != newInverter.MPPT2_MaxCurrent) return true;
        if (oldInverter.MPPT2_MaxShortCircuitCurrent != newInverter.MPPT2_MaxShortCircuitCurrent) return true;
        if (oldInverter.MPPT2_MaxPower != newInverter.MPPT2_MaxPower) return true;
        if (oldInverter.MPPT2_U_MPP_Min != newInverter.MPPT2_U_MPP_Min) return true;
        if (oldInverter.MPPT2_U_MPP_Max != newInverter.MPPT2_U_MPP_Max) return true;
        if (oldInverter.MPPT3_MaxCurrent != newInverter.MPPT3_MaxCurrent) return true;
        if (oldInverter.MPPT3_MaxShortCircuitCurrent != newInverter.MPPT3_MaxShortCircuitCurrent) return true;
        if (oldInverter.MPPT3_MaxPower != newInverter.MPPT3_MaxPower) return true;
        if (oldInverter.MPPT3_U_MPP_Min != newInverter.MPPT3_U_MPP_Min) return true;
        if (oldInverter.MPPT3_U_MPP_Max != newInverter.MPPT3_U_MPP_Max) return true;

        return false;
    }

    #endregion

    #region PVModule

    /// <summary>
    /// Checks if geometric parameter of PV module has been changed.
    /// </summary>
    public bool GeometricParameterHasChanged(ProductsPVModule oldDbEntry, ProductsPVModule newDbEntry)
    {
        // Any one of width, height or panel depth differing returns true. The values are compared
        // as stored, not through a derived area.
        if (oldDbEntry.Width != newDbEntry.Width) return true;
        if (oldDbEntry.Height != newDbEntry.Height) return true;
        if (oldDbEntry.DepthOfPanel != newDbEntry.DepthOfPanel) return true;

        return false;
    }

    /// <summary>
    /// Checks if bifacial property has been changed.
    /// </summary>
    public bool BifacialHasChanged(ProductsPVModule oldDbEntry, ProductsPVModule newDbEntry)
    {
        // The factor is reduced to a yes/no flag before comparing, so only crossing zero matters.
        // A change from 0 to 0.7 returns true, while 0.7 to 0.8 returns false. A value not above
        // zero counts as not bifacial.
        var oldBifacial = oldDbEntry.BifacialityFactor > 0;
        var newBifacial = newDbEntry.BifacialityFactor > 0;

        // True only when exactly one of the two entries is bifacial.
        return oldBifacial != newBifacial;
    }

    /// <summary>
    /// Checks if cell type has changed.
    /// </summary>
    public bool CellTypeHasChanged(ProductsPVModule oldDbEntry, ProductsPVModule newDbEntry)=> 
        oldDbEntry.CellType != newDbEntry.CellType;

    /// <summary>
    /// Checks if OnlyTransformerInverter-PV-module is now set to true.
    /// </summary>
    public bool OnlyTransformerInverterIsNowTrue(ProductsPVModule oldDbEntry, ProductsPVModule newDbEntry)
    {
        // Only a transition is reported, not any difference.
        var oldOnlyTransformerInverter = oldDbEntry.OnlyTransformerInverter;
        var newOnlyTransformerInverter = newDbEntry.OnlyTransformerInverter;

        // The four cases are false to true giving true, true to false giving false, true to true
        // giving false, and false to false giving false.
        return !oldOnlyTransformerInverter && newOnlyTransformerInverter;
    }

    /// <summary>
    /// Checks if an integrated PV module power optimizer has been added or removed.
    /// </summary>
    public bool IntegratedAPowerOptimizerHasChanged(ProductsPVModule oldDbEntry, ProductsPVModule newDbEntry)
    {
        // A missing id and Guid.Empty both count as no optimizer, so a move between those two
        // returns false. Swapping one non-empty optimizer id for a different one also returns
        // false, because both sides count as having one.
        var oldIntegratedPowerOptimizer = oldDbEntry.PowerOptimizerId.HasValue &&  oldDbEntry.PowerOptimizerId.Value != Guid.Empty;
        var newIntegratedPowerOptimizer = newDbEntry.PowerOptimizerId.HasValue && newDbEntry.PowerOptimizerId.Value != Guid.Empty;

        // True only when an optimizer was added or removed.
        return oldIntegratedPowerOptimizer != newIntegratedPowerOptimizer;
    }

    /// <summary>
    /// Checks if electrical parameter for PV module have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsPVModule oldDbEntry, ProductsPVModule newDbEntry)
    {
        // The efficiency is obtained by calling CalculateModuleEfficiency on both entries, not by
        // reading a stored field. Being the first check, it runs on every call, before any of the
        // stored values below are compared.
        if (oldDbEntry.CalculateModuleEfficiency() != newDbEntry.CalculateModuleEfficiency()) return true;
        if (oldDbEntry.SpecifiedOutputPower != newDbEntry.SpecifiedOutputPower) return true;
        if (oldDbEntry.OpenCircuitVoltage != newDbEntry.OpenCircuitVoltage) return true;
        if (oldDbEntry.ShortCircuitCurrent != newDbEntry.ShortCircuitCurrent) return true;
        // G2, Umpp2, Impp2, Uoc2 and Isc2 are compared exactly as stored, with no tolerance.
        if (oldDbEntry.G2 != newDbEntry.G2) return true;
        if (oldDbEntry.Umpp2 != newDbEntry.Umpp2) return true;
        if (oldDbEntry.Impp2 != newDbEntry.Impp2) return true;
        if (oldDbEntry.Uoc2 != newDbEntry.Uoc2) return true;
        if (oldDbEntry.Isc2 != newDbEntry.Isc2) return true;

        return false;
    }

    #endregion

    #region Generator

    /// <summary>
    /// Checks if the number of phases has been changed.
    /// </summary>
    public bool NumberOfPhasesHasChanged(ProductsGenerator oldDbEntry, ProductsGenerator newDbEntry) => 
        oldDbEntry.NumberOfPhases != newDbEntry.NumberOfPhases;

    /// <summary>
    /// Checks if electrical parameter for generator have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsGenerator oldGenerator, ProductsGenerator newGenerator)
    {
        // The voltage, current and power ratings are each compared separately. A change to any
        // single one returns true, even if the others stay the same.
        if (oldGenerator.AC_RatedVoltage != newGenerator.AC_RatedVoltage) return true;
        if (oldGenerator.AC_RatedCurrent != newGenerator.AC_RatedCurrent) return true;
        if (oldGenerator.AC_RatedPower != newGenerator.AC_RatedPower) return true;
        if (oldGenerator.AC_MaxPower != newGenerator.AC_MaxPower) return true;
        // The number of phases appears here as well, so for generators a true result from
        // NumberOfPhasesHasChanged also makes this overload true.
        if (oldGenerator.NumberOfPhases != newGenerator.NumberOfPhases) return true;

        return false;
    }

    #endregion

    #region PowerOptimizer

    /// <summary>
    /// Checks if the power optimizer mode has been changed.
    /// </summary>
    public bool PowerOptimizerModeHasChanged(ProductsPowerOptimizer oldDbEntry, ProductsPowerOptimizer newDbEntry) => 
        oldDbEntry.PowerOptimizerMode != newDbEntry.PowerOptimizerMode;

    /// <summary>
    /// Checks if the ZalbeRaIndOP has been changed.
    /// </summary>
    public bool ZalbeRaIndOPHasChanged(ProductsPowerOptimizer oldDbEntry, ProductsPowerOptimizer newDbEntry) => 
        oldDbEntry.ZalbeRaIndOP != newDbEntry.ZalbeRaIndOP;

    /// <summary>
    /// Checks if the module integrated property has been changed.
    /// </summary>
    public bool ModuleIntegratedHasChanged(ProductsPowerOptimizer oldDbEntry, ProductsPowerOptimizer newDbEntry) => 
        oldDbEntry.ModuleIntegrated != newDbEntry.ModuleIntegrated;

    /// <summary>
    /// Checks if electrical parameter for power optimizer have been changed.
    /// </summary>
    public bool ElectricalParameterHasChanged(ProductsPowerOptimizer oldPowerOptimizer, ProductsPowerOptimizer newPowerOptimizer)
    {
        // The mode is included, so PowerOptimizerModeHasChanged returning true implies this
        // overload returns true. ZalbeRaIndOP and ModuleIntegrated are not compared here; only
        // their own single-property checks report changes to them.
        if (oldPowerOptimizer.PowerOptimizerMode != newPowerOptimizer.PowerOptimizerMode) return true;
        if (oldPowerOptimizer.RatedDCOutputPower != newPowerOptimizer.RatedDCOutputPower) return true;
        if (oldPowerOptimizer.MaxInputCurrent != newPowerOptimizer.MaxInputCurrent) return true;
        if (oldPowerOptimizer.MaxInputVoltage != newPowerOptimizer.MaxInputVoltage) return true;
        if (oldPowerOptimizer.MaxOutputCurrent != newPowerOptimizer.MaxOutputCurrent) return true;
        if (oldPowerOptimizer.MaxOutputVoltage != newPowerOptimizer.MaxOutputVoltage) return true;
        // The MPP voltage window is compared by its two bounds separately. Shifting either bound
        // alone returns true.
        if (oldPowerOptimizer.U_MPP_Min != newPowerOptimizer.U_MPP_Min) return true;
        if (oldPowerOptimizer.U_MPP_Max != newPowerOptimizer.U_MPP_Max) return true;

        // Reached only when the mode and every listed rating and limit compare equal.
        return false;
    }

    #endregion

    /// <summary>
    /// Checks if the country has been changed.
    /// </summary>
    public bool CountryHasChanged(Tariff oldDbEntry, Tariff newDbEntry) => 
        oldDbEntry.CountryId != newDbEntry.CountryId;
}
