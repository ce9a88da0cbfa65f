/*
 * Converts battery records from the older XML database format into ProductsBattery models. Load
 * takes each direct child element named Products_PVBatterie, has the DBEntitySerializer turn it
 * into an old-model Products_PVBattery, and passes that to MapBattery. MapBattery copies the base
 * product fields through LoadProductsBaseDbXml and fills battery fields, using fixed fallbacks for
 * null values. When the stored life cycles fail validation, it recalculates them with
 * BatteryLifeCyclesCalculator, and it applies the XML capacity points over built-in defaults. The
 * battery system mapping also calls MapBattery for each system's embedded battery.
 */
using QuareTix.PV.DB;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Load Battery from xml file
    /// </summary>
    public class LoadBatteryDbXml
    {
        /// <summary>
        /// Elements are matched by LocalName, so the element namespace is ignored; with no matching
        /// children the returned list is empty.
        /// </summary>
        internal static List<ProductsBattery> Load(DBEntitySerializer es, XContainer xElementDb)
        {
            var dbPvBatteries = new List<ProductsBattery>();

            var xpvbatElements = xElementDb.Elements()
                .Where(x => x.Name.LocalName.Equals("Products_PVBatterie"))
                .Select(x => x);
            foreach (var xelement in xpvbatElements)
            {
                Products_PVBattery bat = es.Products_PVBatterieFromXML(xelement);
                ProductsBattery pvb = MapBattery(bat);
                dbPvBatteries.Add(pvb);
            }

            return dbPvBatteries;
        }

        public static ProductsBattery MapBattery(Products_PVBattery batteryDbXml)
        {
            var bat = LoadProductsBaseDbXml.MapProductBase<ProductsBattery>(batteryDbXml);

            bat.BatteryType = BatteryTypeHelper.GetBatteryTypeFromConstruction(batteryDbXml.BatteryConstructions.Position);
            // Each null source value falls back to a fixed default, e.g. a missing
            // NumberOfCellsSerie gives 6, which is then cast to int.
            bat.NumberOfCellsSerie = (int)(batteryDbXml.NumberOfCellsSerie ?? 6);
            bat.NumberOfCellsParallel = (int)(batteryDbXml.NumberOfCellsParallel ?? 10);
            bat.InternalResistance = batteryDbXml.InternalResistance ?? 0.009600;
            bat.RatedVoltage = batteryDbXml.RatedVoltage ?? 2;
            bat.Selfdischarge = batteryDbXml.Selfdischarge ?? 0.03;

            // Missing counts are stored as -1 before the validity check below decides whether all
            // four must be recalculated.
            bat.LifeCycles20 = batteryDbXml.LifeCycles20 ?? -1;
            bat.LifeCycles40 = batteryDbXml.LifeCycles40 ?? -1;
            bat.LifeCycles60 = batteryDbXml.LifeCycles60 ?? -1;
            bat.LifeCycles80 = batteryDbXml.LifeCycles80 ?? -1;
            if (!bat.AreLifeCyclesValid())
            {
                BatteryLifeCyclesCalculator batteryCalculator = new BatteryLifeCyclesCalculator();
                bool isLithium = batteryDbXml.BatteryType.Equals(DefaultGuids.LithiumBattery);
                // The && short-circuits, so a lithium battery is never treated as closed, whatever
                // its construction value.
                bool isClosed = !isLithium && batteryDbXml.Construction.Equals(DefaultGuids.Geschlossen);

                var lifeCycles = batteryCalculator.PrepareLifeCyclesForCalculation(
                    bat.LifeCycles20, bat.LifeCycles40, bat.LifeCycles60, bat.LifeCycles80, 
                    batteryDbXml.LifeCycles, isClosed, isLithium);

                PVBatterieCalculationModel batCalcModel = new PVBatterieCalculationModel()
                {
                    InternalResistance = bat.InternalResistance,
                    RatedVoltage = bat.RatedVoltage,
                    SelfDischarge = bat.Selfdischarge,
                    Type = batteryDbXml.BatteryTypes.ID,
                    AktivMaterial = batteryDbXml.BatteryConstructions.ID,
                    LifeCycles = lifeCycles
                };

                batteryCalculator.Calculate(batCalcModel);

                // Results are read by position, so entries 0 to 3 feed the 20, 40, 60 and 80
                // values; this needs the calculated list to hold at least four entries in that
                // order.
                bat.LifeCycles20 = batCalcModel.LifeCycles[0].Item2;
                bat.LifeCycles40 = batCalcModel.LifeCycles[1].Item2;
                bat.LifeCycles60 = batCalcModel.LifeCycles[2].Item2;
                bat.LifeCycles80 = batCalcModel.LifeCycles[3].Item2;
            }


            // These defaults are written before the XML points so that each SetCapacityPoint call
            // applies on top of them; a battery with no points keeps these values.
            bat.CapacityAt0167 = 10.45;
            bat.CapacityAt05 = 21.25;
            bat.CapacityAt1 = 28.9;
            bat.CapacityAt5 = 48.3;
            bat.CapacityAt10 = 56.2;
            bat.CapacityAt100 = 72.9;

            foreach (var capacityAtCurrentPoint in batteryDbXml.BatterieCapacityCurrentPoints)
            {
                bat.SetCapacityPoint(capacityAtCurrentPoint.Capacity, capacityAtCurrentPoint.Current);
            }

            bat.Length = batteryDbXml.Length ?? 0.272;
            bat.Width = batteryDbXml.Width ?? 0.205;
            bat.Height = batteryDbXml.Height ?? 0.385;
            bat.Weight = batteryDbXml.Weight ?? 48;

            return bat;
        }
    }
}
