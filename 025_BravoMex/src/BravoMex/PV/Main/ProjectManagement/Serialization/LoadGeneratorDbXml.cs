/*
 * Collects every direct child element named "Products_Generator", deserializes each one, and maps
 * it onto the generator product model. The results come back as a list in document order. After
 * the shared product fields are set, missing ratings get fallback values and power is scaled by
 * 1000. A fixed five-point fuel consumption table is then written and overlaid with whatever
 * consumption pairs the stored record has.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuareTix.PV.DB;
using BravoMex.PV.Main.ProjectManagement.Serialization.DBXml;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;


namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadGeneratorDbXml
    {
        public static List<ProductsGenerator> Load(DBEntitySerializer es, XContainer xElementDb)
        {
            List<ProductsGenerator> list = new();

            IEnumerable<XElement> xes = from x in xElementDb.Elements()
                                        where x.Name.LocalName.Equals("Products_Generator")
                                        select x;

            foreach (XElement xProduct in xes)
            {
                // DbModel
                Products_Generator modelOld = es.Products_GeneratorFromXML(xProduct);
                ProductsGenerator modelLegacy = MapProductBase(modelOld);

                list.Add(modelLegacy);
            }

            return list;
        }

        private static ProductsGenerator MapProductBase(Products_Generator modelOld)
        {
            ProductsGenerator modelLegacy = LoadProductsBaseDbXml.MapProductBase<ProductsGenerator>(modelOld);

            modelLegacy.AC_RatedVoltage = modelOld.AC_RatedVoltage ?? 230;
            modelLegacy.AC_RatedCurrent = modelOld.AC_RatedCurrent ?? 10;
            // The fallback is applied before scaling. A missing rated power becomes 24 and then
            // 24000, and a stored 5 becomes 5000.
            modelLegacy.AC_RatedPower = (modelOld.AC_RatedPower ?? 24) * 1000;
            modelLegacy.AC_MaxPower = (modelOld.AC_MaxPower ?? 24) * 1000;
            modelLegacy.NumberOfPhases = modelOld.NumberOfPhases ?? 3;
            // The fuel table at 0, 25, 50, 75 and 100 percent load starts from these fixed
            // amounts. SetFuelConsumption later receives each complete stored pair.
            modelLegacy.FuelConsumptionAt0 = 0;
            modelLegacy.FuelConsumptionAt25 = 2.75;
            modelLegacy.FuelConsumptionAt50 = 3.82;
            modelLegacy.FuelConsumptionAt75 = 5.45;
            modelLegacy.FuelConsumptionAt100 = 8;

            foreach (GeneratorFuelConsumptions fuelConsumption in modelOld.GeneratorFuelConsumptions)
            {
                // A stored pair is skipped when it lacks either the percentage or the fuel amount.
                if ((fuelConsumption.Proz != null) && (fuelConsumption.FuelAmount != null))
                {
                    modelLegacy.SetFuelConsumption((double)fuelConsumption.Proz, (double)fuelConsumption.FuelAmount);
                }
            }

            return modelLegacy;
        }
    }
}
