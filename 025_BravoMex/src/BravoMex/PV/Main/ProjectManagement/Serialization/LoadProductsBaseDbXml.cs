/*
 * Maps the fields shared by all products from a stored product record onto the current product
 * models, on top of the minimal entry mapping. The generic overload serves every product type
 * built from Product. The CarAndStation overload does the same for the car and station model, but
 * it never builds a Company object and always leaves Graphic null. Both overloads swap the
 * CompanyPVSOL id for CompanyExample.
 */
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.ProjectManagement.Serialization.DBXml;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;


namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadProductsBaseDbXml
    {
        #region Methods

        /// <summary>
        /// T needs a parameterless constructor because the minimal entry mapping creates the
        /// instance.
        /// </summary>
        public static T MapProductBase<T>(Product productDbXml) where T : ProductsBase, new()
        {
            T product = LoadDbEntryMinimal.MapDbEntryMinimal<T>(productDbXml);

            // A product owned by CompanyPVSOL is moved to CompanyExample with no Company object.
            // Any other owner keeps its id and gets a mapped Company.
            if (productDbXml.CompanyID.Equals(DefaultGuids.CompanyPVSOL))
            {
                product.CompanyId = DefaultGuids.CompanyExample;
                product.Company = null;
            }
            else
            {
                product.CompanyId = productDbXml.CompanyID;
                product.Company = LoadCompanyDbXml.MapCompany(productDbXml.Company);
            }
            product.IsCorrupt = productDbXml.IsCorrupted ?? false;
            // Discontinued null or false gives IsAvailable true. Only an explicit true gives
            // false.
            product.IsAvailable = productDbXml.Discontinued == null || !productDbXml.Discontinued.Value;
            product.Description = productDbXml.Description;
            product.PublishedAt = productDbXml.UpdatedAt;
            product.Graphic = productDbXml.Graphic;

            return product;
        }

        public static ProductsCarAndStation MapProductBase(CarAndStation carAndStationDbXml)
        {
            ProductsCarAndStation product = LoadDbEntryMinimal.MapDbEntryMinimal(carAndStationDbXml);
            // This uses the same id swap as the generic overload, but Company stays null in both
            // cases.
            product.CompanyId =  carAndStationDbXml.CompanyID.Equals(DefaultGuids.CompanyPVSOL)? DefaultGuids.CompanyExample : carAndStationDbXml.CompanyID;
            product.Company = null;
            product.IsCorrupt = carAndStationDbXml.IsCorrupted ?? false;
            product.IsAvailable = carAndStationDbXml.Discontinued==null || !carAndStationDbXml.Discontinued.Value;
            product.Description = carAndStationDbXml.Description;
            product.PublishedAt = carAndStationDbXml.UpdatedAt;
            product.Graphic = null;

            return product;
        }

        #endregion


    }


}
