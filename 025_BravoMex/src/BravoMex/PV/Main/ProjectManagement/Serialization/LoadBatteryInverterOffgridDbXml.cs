/*
 * Reads every direct child of the given XML container whose local name is
 * "Products_PVInvBidirectional", turns each into a stored inverter record through the serializer,
 * and maps it onto the off-grid battery inverter product model. The returned list keeps document
 * order, and it is empty when no element matches. The mapping first fills the shared product
 * fields through LoadProductsBaseDbXml, then copies the electrical ratings, using a fallback
 * number for each missing value, and builds the efficiency curve from the stored points.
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
    public class LoadBatteryInverterOffgridDbXml
    {
        public static List<ProductsBatteryInverterOffgrid> Load(DBEntitySerializer es, XContainer xElementDb)
        {
            List<ProductsBatteryInverterOffgrid> file = new();

            // The match uses only the local name, so the element is found whatever XML namespace
            // it carries.
            IEnumerable<XElement> xes = from x in xElementDb.Elements()
                                        where x.Name.LocalName.Equals("Products_PVInvBidirectional")
                                        select x;

            foreach (XElement xProduct in xes)
            {
                // DbModel
                Products_PVInvBidirectional modelOld = es.Products_PVInvBidirectionalFromXML(xProduct);
                ProductsBatteryInverterOffgrid modelLegacy = MapProductBase(modelOld);

                file.Add(modelLegacy);
            }

            return file;
        }

        private static ProductsBatteryInverterOffgrid MapProductBase(Products_PVInvBidirectional modelOld)
        {
            ProductsBatteryInverterOffgrid modelLegacy = LoadProductsBaseDbXml.MapProductBase<ProductsBatteryInverterOffgrid>(modelOld);

            // Each nullable rating falls back to a fixed number when it is absent. For example, a
            // record with no battery voltages gets 12 rated, 8.4 minimum and 15.6 maximum.
            modelLegacy.AC_RatedVoltage = modelOld.AC_RatedVoltage ?? 230;
            modelLegacy.AC_RatedPower_25C = modelOld.AC_RatedPower_25C ?? 2000;
            modelLegacy.AC_30MinPower = modelOld.AC_30MinPower ?? 2500;
            modelLegacy.AC_60MinPower = modelOld.AC_60MinPower ?? 2250;
            modelLegacy.AC_MaxGenCurrent = modelOld.AC_MaxGenCurrent ?? 25;
            modelLegacy.Batt_RatedInputVoltage = modelOld.Batt_RatedInputVoltage ?? 12;
            modelLegacy.Batt_MinInputVoltage = modelOld.Batt_MinInputVoltage ?? 8.4;
            modelLegacy.Batt_MaxInputVoltage = modelOld.Batt_MaxInputVoltage ?? 15.6;
            modelLegacy.Batt_MaxCurrent = modelOld.Batt_MaxCurrent ?? 180;
            // The target property and the source property have different names here, so a rename
            // on either side must keep this pairing.
            modelLegacy.Consumption_WithoutLoad = modelOld.Consumption_WithoutLast ?? 21;
            modelLegacy.Consumption_Standby = modelOld.Consumption_Standby ?? 6 ;
            Dictionary<double, double> effCurveGain = new();
            foreach (var bidirectPoint in modelOld.InvBiDirectEfficiencyPoints)
            {
                // A point is skipped when either coordinate is missing, and when its X value is
                // already in the curve the first point wins. For example, points (0.1, 0.90) and
                // (0.1, 0.95) keep only 0.90.
                if ((bidirectPoint.EtaX != null) && (bidirectPoint.EtaY != null) && !effCurveGain.ContainsKey((double)bidirectPoint.EtaX))
                {
                    effCurveGain.Add((double)bidirectPoint.EtaX, (double)bidirectPoint.EtaY);
                }
            }
            modelLegacy.SetEfficiencyCurveValues(effCurveGain);

            // A missing single-phase count becomes 1. Missing two-phase and three-phase counts
            // become 0.
            modelLegacy.MaxNumberParallel1Phase = modelOld.MaxNumberParallel1Phase ?? 1;
            modelLegacy.MaxNumberParallel2Phase = modelOld.MaxNumberParallel2Phase??0;
            modelLegacy.MaxNumberParallel3Phase = modelOld.MaxNumberParallel3Phase ?? 0;


            return modelLegacy;
        }
    }
}
