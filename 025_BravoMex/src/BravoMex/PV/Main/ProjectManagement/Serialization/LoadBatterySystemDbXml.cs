/*
 * Converts on-grid battery system records from the older XML database format into
 * ProductsBatterySystemOngrid models. Load walks the direct children named
 * Products_PVBatterieSystem, deserializes each through DBEntitySerializer and maps it with
 * MapBatterySystem, returning the systems in document order. MapBatterySystem fills the power,
 * state-of-charge, duration and cycle settings, using fallbacks for null values. It then maps the
 * system's own battery through LoadBatteryDbXml.MapBattery and derives the string layout from that
 * mapped battery.
 */
using QuareTix.PV.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using System.Xml.Linq;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Load Database from xml file
    /// </summary>
    public class LoadBatterySystemDbXml
    {
        /// <summary>
        /// Load database from xml file
        /// </summary>
        /// <param name="es">Database serializer</param>
        /// <param name="xElementDb">Contatiner (xml element for Products_PVBatterySystemOnGrid)</param>
        public static List<ProductsBatterySystemOngrid> Load(DBEntitySerializer es , XContainer xElementDb)
        {
            // get systems
            var dbPvBatterySystems = new List<ProductsBatterySystemOngrid>();
            // Elements are matched by LocalName only, so namespaces are ignored; with no matching
            // children an empty list is returned.
            var xpvbatsysElements = xElementDb.Elements()
                .Where(x => x.Name.LocalName.Equals("Products_PVBatterieSystem"))
                .Select(x => x);
            foreach (var xelement in xpvbatsysElements)
            {
                Products_PVBatterieSystem bSystem = es.PvBatterySystemFromXml(xelement);
                ProductsBatterySystemOngrid production = MapBatterySystem(bSystem);
                dbPvBatterySystems.Add(production);

                var xpvbatsysElements1 = xelement.Elements()
                        .Where(x => x.Name.LocalName.Equals("Products_PVBatterie"))
                        .Select(x => x);
                foreach (var xelement1 in xpvbatsysElements1)
                {
                    LoadBatteryDbXml.Load(es, xelement1);
                }
            }

            return dbPvBatterySystems;
        }

        private static ProductsBatterySystemOngrid MapBatterySystem(Products_PVBatterieSystem batterySystemDbXml)
        {
            var batSys = LoadProductsBaseDbXml.MapProductBase<ProductsBatterySystemOngrid>(batterySystemDbXml);

            batSys.NominalPower = batterySystemDbXml.NominalPower ?? 2000;
            batSys.MaxCharge = batterySystemDbXml.MaxCharge ?? 2200;
            batSys.MaxDischarge = batterySystemDbXml.MaxDischarge ?? 2200;
            // A null Coupling falls back to 1 cast to BatSysCouplingType, while any stored integer
            // is cast directly to the enum.
            batSys.Coupling = (BatSysCouplingType)(batterySystemDbXml.Coupling ?? 1);

            // The five efficiency values get no fallbacks here, and nulls are passed through to
            // SetEfficiencyPoints as they are.
            batSys.SetEfficiencyPoints(
                batterySystemDbXml.E0,
                batterySystemDbXml.E25,
                batterySystemDbXml.E50,
                batterySystemDbXml.E75,
                batterySystemDbXml.E100);

            // The state-of-charge fallbacks rise step by step, from 0.2 for SocMin to 1 for
            // SocEqualEnd.
            batSys.SocMin = batterySystemDbXml.SocMin ?? 0.2;
            batSys.SocBoostStart = batterySystemDbXml.SocBoostStart ?? 0.8;
            batSys.SocBoostEnd = batterySystemDbXml.SocBoostEnd ?? 0.9;
            batSys.SocFloatStart = batterySystemDbXml.SocFloatStart ?? 0.96;
            batSys.SocFullEnd = batterySystemDbXml.SocFullEnd ?? 0.97;
            batSys.SocEqualEnd = batterySystemDbXml.SocEqualEnd ?? 1;

            batSys.BoostDuration = batterySystemDbXml.BoostDuration ?? 2;
            batSys.DurationFull = batterySystemDbXml.DurationFull ?? 5;
            batSys.DurationEqualisation = batterySystemDbXml.DurationEqualisation ?? 10;

            batSys.CycleFull = batterySystemDbXml.CycleFull ?? 14;
            batSys.CycleEqualisation = batterySystemDbXml.CycleEqualisation ?? 180;

            // The embedded battery goes through the same MapBattery as standalone batteries, so
            // its defaults and life cycle recalculation apply here too; BatteryVersion is then
            // read back from this mapped result.
            batSys.Battery = LoadBatteryDbXml.MapBattery(batterySystemDbXml.Products_PVBatteries);
            batSys.BatteryId = batterySystemDbXml.BatteryID;
            batSys.BatteryVersion = batSys.Battery.Version;

            // Without a BatteryVoltage the count falls back to 12. Otherwise the mapped battery's
            // GetCountBatteriesPerString derives it from that voltage, which is why the battery
            // has to be mapped first.
            batSys.NumberOfBatteriesPerString = batterySystemDbXml.BatteryVoltage == null 
                ? 12 
                : batSys.Battery.GetCountBatteriesPerString(batterySystemDbXml.BatteryVoltage.Value);
            // A null parallel count gives a single battery string.
            batSys.NumberOfBatteryStrings = batterySystemDbXml.NumberOfBatteriesParallel ?? 1;

            return batSys;
        }
    }
}
