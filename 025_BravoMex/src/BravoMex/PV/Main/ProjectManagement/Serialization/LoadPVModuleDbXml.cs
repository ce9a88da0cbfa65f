/*
 * Turns the PV module records of a database XML export into ProductsPVModule objects, in the same
 * way as the inverter loader. Load picks the matching elements and has the DBEntitySerializer read
 * each into a stored record. MapPVModule then copies the shared product fields through
 * LoadProductsBaseDbXml and fills the module fields, using a fixed default for each value the
 * record leaves null. The cell type comes from the linked cell type record when it is present, and
 * otherwise from its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.DB;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadPVModuleDbXml
    {
        #region methods

        /// <summary>
        /// Elements are matched by local name among direct children only; the result keeps document
        /// order and is empty when none match.
        /// </summary>
        internal static List<ProductsPVModule> Load(DBEntitySerializer es, System.Xml.Linq.XContainer xElementDb)
        {
            var products = new List<ProductsPVModule>();

            var xElements = xElementDb.Elements()
                .Where(x => x.Name.LocalName.Equals("Products_PVModule"))
                .Select(x => x);

            foreach (var xel in xElements)
            {
                var ordPvModule = es.Products_PVModuleFromXML(xel);
                var pvModule = MapPVModule(ordPvModule);

                products.Add(pvModule);
            }

            return products;
        }

        private static ProductsPVModule MapPVModule(Products_PVModule model)
        {
            var product = LoadProductsBaseDbXml.MapProductBase<ProductsPVModule>(model);

            // When the linked cell type is loaded, its Position decides the type; otherwise only
            // PV_CellTypeID is available, and it is compared with the known ids.
            if (null != model.PV_CellType)
            {
                var position = model.PV_CellType.Position;
                product.CellType = CellTypeHelper.MapCellTypePosition(position);
            }
            else
            {
                product.CellType = MapCellTypeOrignal(model.PV_CellTypeID);
            }

            product.CellCount = model.CellCount ?? 60;
            product.DiodeCount = model.DiodeCount ?? 3;
            // Fixed at 1 for every module; no value from the record is read here.
            product.LossVoltagePerBypassDiode = 1;
            product.StandardCellConnection = model.StandardCellConnection ?? true;
            product.OnlyTransformerInverter = model.OnlyTransformerInverter ?? false;
            // Null and Guid.Empty both mean no optimizer and both end as null, so the product
            // never holds Guid.Empty here.
            product.PowerOptimizerId = model.PowerOptimizerId == null || model.PowerOptimizerId == Guid.Empty
                ? default(Guid?)
                : model.PowerOptimizerId;
            // Always -1 after loading; nothing in the record sets it.
            product.PowerOptimizerVersion = -1;
            product.SpecifiedOutputPower = model.SpecifiedOutputPower ?? 200;
            product.MPP_Voltage = model.MPP_Voltage ?? 28.3;
            product.MPP_Current = model.MPP_Current ?? 7.07;
            product.OpenCircuitVoltage = model.OpenCircuitVoltage ?? 36.1;
            product.ShortCircuitCurrent = model.ShortCircuitCurrent ?? 7.7;
            product.IncreaseU0 = model.IncreaseU0 ?? 0;
            product.StandardPartLoadOperation = model.StandardPartLoadOperation ?? true;
            product.G2 = model.G2 ?? 300;
            product.Umpp2 = model.Umpp2 ?? 25.8307;
            product.Impp2 = model.Impp2 ?? 2.121;
            product.Uoc2 = model.Uoc2 ?? 31.381;
            product.Isc2 = model.Isc2 ?? 2.31;
            product.VoltageCoefficient = model.VoltageCoefficient ?? -123;
            product.CurrentCoefficient = model.CurrentCoefficient ?? 2.6;
            product.OutputpowerCoefficient = model.OutputpowerCoefficient ?? -0.004;
            product.IAM = model.IAM ?? 0.95;
            product.MaxSysVoltage = model.MaxSysVoltage ?? 1000;
            // Copied as stored, with no default applied, unlike the fields around it.
            product.BifacialityFactor = model.BifacialityFactor;
            product.Width = model.Width ?? 1001;
            product.Height = model.Height ?? 1675;
            product.DepthOfPanel = model.DepthOfPanel ?? 38;
            product.WidthOfFrame = model.WidthOfFrame ?? 30;
            product.Weight = model.Weight ?? 22;

            return product;
        }

        /// <summary>
        /// Checks the id against each known cell type id in turn and returns the first match; any
        /// other id, Guid.Empty included, gives CellType.others.
        /// </summary>
        private static CellType MapCellTypeOrignal(Guid id)
        {
            if (id.Equals(DefaultGuids.CellTypeMono)) return CellType.mono;
            if (id.Equals(DefaultGuids.CellTypePoly)) return CellType.poly;
            if (id.Equals(DefaultGuids.CellTypeAmorph)) return CellType.amorph;
            if (id.Equals(DefaultGuids.CellTypeApex)) return CellType.Apex;
            if (id.Equals(DefaultGuids.CellTypeCIS)) return CellType.CIS;
            if (id.Equals(DefaultGuids.CellTypeCdTe)) return CellType.CdTe;
            if (id.Equals(DefaultGuids.CellTypeEFG)) return CellType.EFG;
            if (id.Equals(DefaultGuids.CellTypeHIT)) return CellType.HIT;
            if (id.Equals(DefaultGuids.CellTypeMicro)) return CellType.micro;
            if (id.Equals(DefaultGuids.CellTypeRibbon)) return CellType.ribbon;
            if (id.Equals(DefaultGuids.CellTypeTripleASi)) return CellType.tripleASi;
            return CellType.others;
        }

        #endregion
    }
}
