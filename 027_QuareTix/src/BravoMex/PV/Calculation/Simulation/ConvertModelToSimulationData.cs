/*
 * Builds the per-module-area simulation inputs: it takes a project model and one module area,
 * picks the loss settings that apply, and fills two output objects: the reference-module data and
 * the meteo/geometry data. Convert must run before either property is read; it replaces both
 * objects on each call. Besides its outputs it also changes the inputs: it adds a zero point to
 * the area's shading model, and for tracking systems it overwrites the area's directly entered
 * orientation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuareTix.PV.Common;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Simulation
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class ConvertModelToSimulationData
    {
        public PVRefModulDto PVRefModulData { get; set; }

        public MeteoDTO MeteoData { get; set; }


        /// <summary>
        /// Precondition: the project's generator, inverter and meteo models and the area's module,
        /// tracking, shading and bifaciality models must all be present, because they are
        /// dereferenced without checks.
        /// </summary>
        public void Convert(ProjectModel model, ModuleAreaModel areaModel)
        {
            
            
            // Losses come from the module area when the generator is set to per-area losses,
            // otherwise from the generator-wide model; every loss value below reads from this
            // choice.
            PvModuleLossesModel pvModuleLossesModel = model.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea ? areaModel.Data.PvModuleLossesModel : model.PvGeneratorModel.Data.PvModuleLossesModel;

            // Only inverters wired to this area count; hasPOinAllSubs must hold for at least one
            // of them.
            var anyInverterIsZalberaPowerOptimizerSubmodule = model.AllInverterModel.UsedInverters.Where(x => x.ConnectedModulAreaIDs.Contains(areaModel.Data.Id)).Any(x => x.hasPOinAllSubs());
            
            // A power optimizer on the area itself or on any connected inverter forces the
            // manufacturer-sorting mismatch loss to 0 below.
            bool moduleAreaHasPowerOptimizer = areaModel.HasPowerOptimizer || anyInverterIsZalberaPowerOptimizerSubmodule;
            
            PVRefModulData = new PVRefModulDto()
            {
                Einbausituation = areaModel.UsedEinbausituation,
                MismatchHersteller = moduleAreaHasPowerOptimizer ? 0 : pvModuleLossesModel.Data.MismatchDueToManufacturerSorting.Value,
                PvModuleModel = areaModel.Data.PvModuleModel,
                ModulflaechenId = areaModel.Data.Id.ToString(),
                VerlusteInDioden = pvModuleLossesModel.Data.DiodeLosses.Value,
              
                Verschmutzung = pvModuleLossesModel.Verschmutzung,
                HasInternalSEPowerOptimizerAndInverter = false,
                BifacialityFactor = areaModel.Data.PvModuleModel.Data.BifacialityFactor.GetValueOrDefault(),
            };

            // The ZalbeRa flag is only set for modules with an integrated optimizer and a
            // connected ZalbeRa inverter; break leaves only the inner loop.
            if (areaModel.Data.PvModuleModel.Data.PowerOptimizer != null &&
                areaModel.Data.PvModuleModel.Data.PowerOptimizer.ModuleIntegrated)
            {
                foreach (var w in model.AllInverterModel.Data.Verschaltungen)
                {
                    if (w.ConnectedModulAreaIDs.Contains(areaModel.Data.Id))
                    {
                        foreach (var wr in w)
                        {
                            if (wr.IsHerstellerZalbeRa)
                            {
                                PVRefModulData.HasInternalSEPowerOptimizerAndInverter = true;
                                break;
                            }
                        }
                    }
                }
            }
          
            ShadingModel shadingModel = areaModel.Data.ShadingModel;

            // This call changes the area's own shading model, so the extra point stays after
            // Convert returns.
            shadingModel.AddZeroPoint(model.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

            // Any tracking kind above 0 overrides the orientation: 270 for a single-axis east
            // tracker, otherwise 180 in the northern and 360 in the southern hemisphere.
            if (areaModel.Data.PvTrackingModel.Data.KindOfTracking.Value > 0)
            {
                // This writes into the area model, so the entered orientation is replaced for
                // good, not just for this run.
                areaModel.Data.ModulausrichtungDirekteEingabe.Value = areaModel.Data.PvTrackingModel.HasEinachsigOst
                    ? 270
                    : model.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere
                        ? 180
                        : 360;
            }

            MeteoData = new MeteoDTO()
            {
                NeigungRad = ((double)areaModel.UsedModulneigung).ToSIValue(Unit.Grad),
                AusrichtungRad = ((double)areaModel.UsedModulausrichtung).ToSIValue(Unit.Grad),
                KindOfTracking = areaModel.Data.PvTrackingModel.Data.KindOfTracking.Value,
                Backtracking = areaModel.Data.PvTrackingModel.Data.Backtracking.Value,
                GroundUtilization = areaModel.Data.PvTrackingModel.Data.GroundUtilization.Value,
                RotationLimitOne = areaModel.Data.PvTrackingModel.Data.RotationLimitOne.Value,
                RotationLimitTwo = areaModel.Data.PvTrackingModel.Data.RotationLimitTwo.Value,
                Albedo = pvModuleLossesModel.Albedo,
                IAM = areaModel.Data.PvModuleModel.Data.IAM,
                IsHorizontVerschattung = shadingModel.Data.IsHorizonShading,
                Verschattung360Grad = new HorizontBerechnung().HorizonForCalculation(shadingModel.Data.HorizonPoints),
                VerschattungProzent = areaModel.Data.ShadingModel.Data.ShadingInPercent.Value * 0.01,
                TranspositionModel = model.MeteoModel.Data.TranspositionModel,
                BacksideIrradianceModel = areaModel.Data.BifacialityModel.Data.BacksideIrradianceModel,
                ShadingByMountingStructure = areaModel.Data.BifacialityModel.Data.ShadingByMountingStructure.Value,
                HeightFromGroundOfMountingStructure = areaModel.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value,
                RowDistanceOfMountingStructure = areaModel.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value,
                WidthOfMountingStructure = areaModel.Data.BifacialityModel.Data.WidthOfMountingStructure.Value
            };
        }
    }
}
