/*
 * Collects every direct child element named "Products_PowerOptimizer", deserializes each one, and
 * maps it onto the power optimizer product model. The results come back as a list in document
 * order. The shared product fields come from LoadProductsBaseDbXml. Electrical limits are copied
 * directly, and only a few fields get fallbacks. The mapping then writes a fixed efficiency table
 * at eight load points before handing the stored efficiency points to SetEfficiencyPoints, with
 * 0.6 as the zero-load default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuareTix.PV.DB;
using BravoMex.PV.Main.ProjectManagement.Serialization.DBXml;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;


namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadPowerOptimizerDbXml
    {
        public static List<ProductsPowerOptimizer> Load(DBEntitySerializer es, XContainer xElementDb)
        {
            List<ProductsPowerOptimizer> file = new();

            IEnumerable<XElement> xes = from x in xElementDb.Elements()
                                        where x.Name.LocalName.Equals("Products_PowerOptimizer")
                                        select x;

            foreach (XElement xProduct in xes)
            {
                // DbModel
                Products_PowerOptimizer modelOld = es.Products_PowerOptimizerFromXML(xProduct);
                ProductsPowerOptimizer modelLegacy = MapProductBase(modelOld);

                file.Add(modelLegacy);
            }

            return file;
        }

        private static ProductsPowerOptimizer MapProductBase(Products_PowerOptimizer modelOld)
        {
            ProductsPowerOptimizer modelLegacy = LoadProductsBaseDbXml.MapProductBase<ProductsPowerOptimizer>(modelOld);

            modelLegacy.ModuleIntegrated = modelOld.ModuleIntegrated;
            // The stored integer is cast straight to the enum. A missing value gives the enum
            // member with value 0.
            modelLegacy.PowerOptimizerMode = (PowerOptimizerMode)(modelOld.OptimizerModeInt ?? 0);
            // The output power is taken from the stored input power field, so the two are treated
            // as the same value.
            modelLegacy.RatedDCOutputPower = modelOld.RatedDCInputPower;
            modelLegacy.MaxInputCurrent = modelOld.MaxInputCurrent;
            modelLegacy.MaxInputVoltage = modelOld.MaxInputVoltage;
            modelLegacy.MaxOutputCurrent = modelOld.MaxOutputCurrent;
            modelLegacy.MaxOutputVoltage = modelOld.MaxOutputVoltage;
            modelLegacy.VocReduction = modelOld.VocReduction ?? 0;
            modelLegacy.U_MPP_Min = modelOld.U_MPP_Min;
            modelLegacy.U_MPP_Max = modelOld.U_MPP_Max;
            modelLegacy.MaxMismatch = modelOld.MaxMismatch;
            modelLegacy.ZalbeRaIndOP = modelOld.ZalbeRaIndOP;
            // A missing maximum output current for third-party inverters falls back to 0.
            modelLegacy.ZalbeRaMaxOutputCurrentAtThirdPartyInverter = modelOld.MaxOutputCurrentZalbeRaIndOPNotSEWR ?? 0;
            // These eight fixed efficiencies, from 0.6 at zero load to 0.94 at full load, are in
            // place before SetEfficiencyPoints runs. The e0DefaultValue passed there matches E0.
            modelLegacy.E0 = 0.6;
            modelLegacy.E5 = 0.89;
            modelLegacy.E10 = 0.93;
            modelLegacy.E20 = 0.94;
            modelLegacy.E30 = 0.945;
            modelLegacy.E50 = 0.95;
            modelLegacy.E75 = 0.945;
            modelLegacy.E100 = 0.94;

            modelLegacy.SetEfficiencyPoints(modelOld.InvEfficiencyPoints, e0DefaultValue: 0.6);


            return modelLegacy;
        }
    }
}
