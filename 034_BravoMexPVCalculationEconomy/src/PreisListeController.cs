/*
 * Rebuilds the economy model's list of offgrid components from the current project: PV modules per
 * module area, solar inverters per interconnection, battery inverters and batteries per cluster,
 * and the backup generator if there is one. For every product, ResetProductEntry first copies cost
 * and lifetime from the matching entry of the existing list. AddOrUpdate then merges the product
 * into a new list by type and name. The old list is read throughout and replaced only at the end,
 * so stored values carry over and products no longer used drop out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Calculation.Economy
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class PreisListeController
    {
        public void UpdateProductAndPriceList(ProjectModel projectModel)
        {
            // Update all Data of the PreisList
            EconomyModel economyModel = projectModel.EconomyModel;
            // A separate list is needed here: filling OffgridKomponente directly would make
            // ResetProductEntry find the entries just built instead of the stored ones.
            List<OffgridComponentModel> temp = new List<OffgridComponentModel>();
            // Resets Costs and Durability to 0 and Betrachtungszeitraum
            foreach (ModuleAreaModel moduleAreaModel in projectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                // Each module area contributes its module type with the number of modules used in
                // that area; areas sharing a module name end up as one entry, e.g. 10 and 20
                // modules become one entry of 30.
                OffgridComponentModel newProduct =
                    new OffgridComponentModel
                    {
                        Data =
                        {
                            TypeOfProduct = TypeOfProduct.PvModule,
                            ProductName = moduleAreaModel.Data.PvModuleModel.Data.Name,
                            InstalledElements = moduleAreaModel.UsedModulAnzahl
                        }
                    };
                // Reset has to run before AddOrUpdate, because the merge compares and combines the
                // Kosten and Lebensdauer that it fills in.
                ResetProductEntry(economyModel, newProduct);
                AddOrUpdate(temp, newProduct);
            }

            foreach (WRVerschaltung wrVerschaltung in projectModel.AllInverterModel.Data.Verschaltungen)
            {
                // Every inverter of every interconnection becomes an entry with its quantity, so
                // the same inverter used in several interconnections adds up to one entry.
                foreach (WrModel wrModel in wrVerschaltung)
                {
                    OffgridComponentModel newProduct = new OffgridComponentModel
                    {
                        Data =
                        {
                            TypeOfProduct = TypeOfProduct.Solarwechselrichter,
                            ProductName = wrModel.Data.Inverter.Data.DbInverter.Name,
                            InstalledElements = wrModel.Data.Quantity
                        }
                    };
                    ResetProductEntry(economyModel, newProduct);
                    AddOrUpdate(temp,newProduct);
                }
            }

            foreach (ClusterModel clusterModel in projectModel.ClusterConfigurationModel.Data.Clusters)
            {
                OffgridComponentModel newProduct = new OffgridComponentModel
                {
                    Data =
                    {
                        TypeOfProduct = TypeOfProduct.Batteriewechselrichter,
                        ProductName = clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Name,
                        InstalledElements = clusterModel.Data.AnzahlWR.Value
                    }
                };
                ResetProductEntry(economyModel, newProduct);
                AddOrUpdate(temp,newProduct);
            }

            // A second pass over the same clusters adds the batteries, so all battery inverters
            // come before all batteries in the resulting list.
            foreach (ClusterModel clusterModel in projectModel.ClusterConfigurationModel.Data.Clusters)
            {
                OffgridComponentModel newProduct = new OffgridComponentModel
                {
                    Data =
                    {
                        TypeOfProduct = TypeOfProduct.Batterie,
                        ProductName = clusterModel.Data.BatteryOffGridModel.Data.Battery.Name,
                        InstalledElements = clusterModel.Data.AnzahlBatt.Value
                    }
                };
                ResetProductEntry(economyModel, newProduct);
                AddOrUpdate(temp,newProduct);
            }

            // The backup generator is listed only when the system type has one, and always as a
            // single unit.
            if (projectModel.SystemTypeInfo.HasBackUpGenerator)
            {
                OffgridComponentModel newProduct = new OffgridComponentModel
                {
                    Data =
                    {
                        TypeOfProduct = TypeOfProduct.Zusatzgenerator,
                        ProductName = projectModel.BackupGeneratorModel.Data.ProductsGenerator.Name,
                        InstalledElements = 1
                    }
                };
                ResetProductEntry(economyModel, newProduct);
                AddOrUpdate(temp,newProduct);
            }

            economyModel.Data.OffgridKomponente = temp;
        }

        /// <summary>
        /// Merges product into o by type and name: a match gets the installed count added, the
        /// higher cost and, except for batteries, the shorter lifetime; otherwise the product is
        /// appended as its own entry.
        /// </summary>
        private void AddOrUpdate(List<OffgridComponentModel> o, OffgridComponentModel product)
        {
            // Batteries must also match in Lebensdauer to be merged, so batteries of the same name
            // with different lifetimes stay separate entries, and a merged battery keeps its
            // lifetime.
            if (product.Data.TypeOfProduct == TypeOfProduct.Batterie)
            {
                if (o.Any(r =>
                    r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                    r.Data.ProductName == product.Data.ProductName &&
                    r.Data.Lebensdauer == product.Data.Lebensdauer))
                {
                    OffgridComponentModel alteradort = o.First(r =>
                        r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                        r.Data.ProductName == product.Data.ProductName &&
                        r.Data.Lebensdauer == product.Data.Lebensdauer);
                    alteradort.Data.InstalledElements += product.Data.InstalledElements;
                    alteradort.Data.Kosten = Math.Max(alteradort.Data.Kosten,product.Data.Kosten);
                }
                else
                {
                    o.Add(product);
                }
            }

            else if (o.Any(r =>
                r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                r.Data.ProductName == product.Data.ProductName))
            {
                OffgridComponentModel altesAttribute = o.First(r =>
                    r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                    r.Data.ProductName == product.Data.ProductName);
                altesAttribute.Data.InstalledElements += product.Data.InstalledElements;
                altesAttribute.Data.Kosten = Math.Max(altesAttribute.Data.Kosten, product.Data.Kosten);
                altesAttribute.Data.Lebensdauer = Math.Min(altesAttribute.Data.Lebensdauer,product.Data.Lebensdauer);
            }
            else
            {
                o.Add(product);
            }
        }

        /// <summary>
        /// Takes cost and lifetime from the first existing entry of the same type and name, so
        /// values already stored for a product survive a rebuild; a product not yet listed starts
        /// at cost 0 with the evaluation period as its lifetime.
        /// </summary>
        private void ResetProductEntry(EconomyModel o, OffgridComponentModel product)
        {
            if (o.Data.OffgridKomponente.Any(r =>
                    r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                    r.Data.ProductName == product.Data.ProductName))
            {
                product.Data.Kosten = o.Data.OffgridKomponente.First(r =>
                        r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                        r.Data.ProductName == product.Data.ProductName)
                    .Data.Kosten;
                product.Data.Lebensdauer = o.Data.OffgridKomponente
                    .First(r =>
                        r.Data.TypeOfProduct == product.Data.TypeOfProduct &&
                        r.Data.ProductName == product.Data.ProductName)
                    .Data.Lebensdauer;
            }
            else
            {
                product.Data.Kosten = 0;
                product.Data.Lebensdauer = o.Data.Betrachtungszeitraum;
            }
        }
    }
}
