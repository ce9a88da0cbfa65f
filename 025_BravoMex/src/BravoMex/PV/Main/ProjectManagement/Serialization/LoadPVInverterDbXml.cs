/*
 * Turns the grid-connected inverter records of a database XML export into ProductsPVInverter
 * objects. Load picks the matching elements and has the DBEntitySerializer read each one into its
 * stored record. MapPVInverter then copies the shared product fields through LoadProductsBaseDbXml
 * and fills the inverter fields, using a fixed default wherever the record has none. It adds the
 * MPP trackers and efficiency points from the record's child collections. An inverter whose
 * tracker values are refused is noted by Id in the shared static list
 * LoadAllInverterModel.DbIncompatibleInvertersGuids.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.DB;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadPVInverterDbXml
    {
        /// <summary>
        /// Returns one product per matching element, in document order; a container with no such
        /// elements gives an empty list.
        /// </summary>
        public static List<ProductsPVInverter> Load(DBEntitySerializer es, System.Xml.Linq.XContainer xElementDb)
        {
            var products = new List<ProductsPVInverter>();

            // Matches on the local name only, so the XML namespace does not matter, and looks only
            // at direct children, not deeper descendants.
            var xElements = xElementDb.Elements()
                .Where(x => x.Name.LocalName.Equals("Products_PVInvGridConn"))
                .Select(x => x);

            foreach (var xel in xElements)
            {
                var ordPvInverter = es.Products_PVInvGridConnFromXML(xel);
                var pvInverter = MapPVInverter(ordPvInverter);

                products.Add(pvInverter);
            }

            return products;
        }

        private static ProductsPVInverter MapPVInverter(Products_PVInvGridConn model)
        {
            // We do not need a explizit mapper cause of use of LoadProductsBaseDbXml

            var product = LoadProductsBaseDbXml.MapProductBase<ProductsPVInverter>(model);

            // Stored powers are scaled by 1000, so a stored 3.2 becomes 3200. When the stored
            // value is null the lifted product is null too, and ?? supplies a default that is
            // already in the scaled unit.
            product.DC_PowerRating = model.DC_PowerRating * 1000 ?? 3200;
            product.MaxDC_Power = model.MaxDC_Power * 1000 ?? 3600;
            product.NominalVoltageDC = model.NominalVoltageDC ?? 350;
            product.MaxInputVoltageDC = model.MaxInputVoltageDC ?? 750;
            product.MaxCurrentDC = model.MaxCurrentDC ?? 11;
            product.MaxShortCircuitCurrentDC = model.MaxCurrentDC ?? 11;
            product.DC_InputCount = model.DC_InputCount ?? 2;
            product.AC_PowerRating = model.AC_PowerRating * 1000 ?? 3000;
            product.MaxAC_Power = model.MaxAC_Power * 1000 ?? 3300;
            // The stored record holds no AC voltage, so the grid voltage of 230 V is set.
            product.VoltageAC = 230;
            product.NumberOfPhases = model.NumberOfPhases ?? 1;
            product.WithTransformer = model.WithTransformer ?? false;
            product.ChangeOfEtaDependentOnVoltage = model.ChangeOfEtaDependentOnVoltage ?? 0.01;
            product.FeedInFrom = model.FeedInFrom * 1000 ?? 30;
            product.StandbyConsumption = model.StandbyConsumption * 1000 ?? 5;
            product.NightConsumption = model.NightConsumption * 1000 ?? 5;
            product.MatchingEtaMPP20 = model.MatchingEtaMPP20 ?? 0.935;
            product.MatchingEtaMPP100 = model.MatchingEtaMPP100 ?? 0.960;
            product.ParallelOperating = model.ParalellOperating ?? 0;

            LoadInverterMppTrackersFromDb(model.InvMPP, product);

            LoadEfficiencyValuesFromDb(model.InvEfficiencyPoints, product);

            return product;
        }

        private static void LoadInverterMppTrackersFromDb(
            IEnumerable<InvMPP> invMpps,
            ProductsPVInverter productPvInverter)
        {
            // Trackers are applied in ascending Postion order, so the order of the stored
            // collection does not matter.
            foreach (var mpp in invMpps.OrderBy(mpp => mpp.Postion))
            {
                var imax = mpp.MaxCurrentPerMPP_Tracker ?? 11;
                var pmax = (mpp.MaxPowerPerMPP_Tracker * 1000) ?? 3600;
                var umax = mpp.U_MPP_Max ?? 600;
                var umin = mpp.U_MPP_Min ?? 330;

                var result = productPvInverter.SetMppTrackerValues(imax, pmax, umax, umin);

                // A false result does not stop the loop, and the Id is added only once even if
                // several trackers fail.
                if (!result && !LoadAllInverterModel.DbIncompatibleInvertersGuids.Contains(productPvInverter.Id))
                {
                    LoadAllInverterModel.DbIncompatibleInvertersGuids.Add(productPvInverter.Id);
                }
            }
        }

        private static void LoadEfficiencyValuesFromDb(
            IEnumerable<InvEfficiencyPoint> invEfficiencyPoints,
            ProductsPVInverter productPvInverter)
        {
            // The defaults are set first, so any point not in the record keeps them; E0 and E75
            // start at 0.
            productPvInverter.E0 = 0;
            productPvInverter.E5 = 0.894;
            productPvInverter.E10 = 0.920;
            productPvInverter.E20 = 0.940;
            productPvInverter.E30 = 0.948;
            productPvInverter.E50 = 0.955;
            productPvInverter.E75 = 0;
            productPvInverter.E100 = 0.967;

            foreach (var efficiencyPoint in invEfficiencyPoints)
            {
                productPvInverter.SetInverterEfficiencyPoint(efficiencyPoint.EtaX, efficiencyPoint.EtaY);
            }

            // Called after every stored point has been applied, so it sees the final values; E75
            // is still 0 here only if no stored point changed it.
            productPvInverter.CalculateInverterEfficiencyPoint75IfZero();
        }
    }
}
