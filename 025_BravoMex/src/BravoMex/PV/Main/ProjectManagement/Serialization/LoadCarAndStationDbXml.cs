/*
 * Collects every direct child element named "CarAndStation", deserializes each one through the
 * serializer's electric car reader, and maps it onto the car and station product model. The
 * results come back as a list in document order. The shared product fields come from the
 * non-generic LoadProductsBaseDbXml overload, which sets no company object. Vehicle data is copied
 * mostly as stored, except for three power values that are scaled.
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
    internal class LoadCarAndStationDbXml
    {
        public static List<ProductsCarAndStation> Load(DBEntitySerializer es, XContainer xElementDb)
        {
            List<ProductsCarAndStation> list = new();

            IEnumerable<XElement> xes = from x in xElementDb.Elements()
                                        where x.Name.LocalName.Equals("CarAndStation")
                                        select x;

            foreach (XElement xProduct in xes)
            {
                // DbModel
                CarAndStation modelOld = es.ElectricCarFromXml(xProduct);
                ProductsCarAndStation modelLegacy = MapProductBase(modelOld);

                list.Add(modelLegacy);
            }

            return list;
        }

        private static ProductsCarAndStation MapProductBase(CarAndStation modelOld)
        {
            // The overload used here sets Company to null, so only CompanyId links the product to
            // its maker.
            ProductsCarAndStation modelLegacy = LoadProductsBaseDbXml.MapProductBase(modelOld);

            modelLegacy.ReichweiteNefc = modelOld.ReichweiteNefc;
            modelLegacy.AkkuKapazitaet = modelOld.AkkuKapazitaet;
            modelLegacy.VerbrauchInKwhPro100km = modelOld.VerbrauchInKwhPro100km;
            modelLegacy.AnzahlSitzplaetze = modelOld.AnzahlSitzplaetze;
            // Motor, charging and discharging power are multiplied by 1000, so a stored 7.4
            // becomes 7400.
            modelLegacy.MotorLeistung = modelOld.MotorLeistung * 1000d;
            modelLegacy.Hoechstgeschwindigkeit = modelOld.Hoechstgeschwindigkeit;
            modelLegacy.Leergewicht = modelOld.Leergewicht;
            // A missing payload falls back to 200. The other vehicle figures are copied without a
            // fallback.
            modelLegacy.Zuladung = modelOld.Zuladung ?? 200;
            modelLegacy.LadeLeistung = modelOld.LadeLeistung * 1000d;
            modelLegacy.EntLadeLeistung = modelOld.EntLadeLeistung * 1000d;
            modelLegacy.LadeTechnik = modelOld.LadeTechnik;
            modelLegacy.CanDischarge = modelOld.CanDischarge;

            return modelLegacy;
        }
    }
}
