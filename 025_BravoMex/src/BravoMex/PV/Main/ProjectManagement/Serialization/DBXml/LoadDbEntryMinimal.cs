/*
 * Maps old XML-side database records for products, car-and-station entries, tariffs, companies and
 * utility companies into minimal entry objects that carry only id, name, version and a user
 * marker. Every overload follows the same steps: it copies ID and Name, sets Version, and leaves
 * DbUserId empty unless the record is flagged as user-defined. Products and car entries keep the
 * XML version. Tariffs and both company kinds always get -1.
 */
using BravoMex.PV.Models;
using OldModels = BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Main.ProjectManagement.Serialization.DBXml
{
    internal class LoadDbEntryMinimal
    {
        /// <summary>
        /// The caller picks any DbEntryMinimal subclass with a parameterless constructor, but only
        /// the common id, name, version and user fields are filled here.
        /// </summary>
        public static T MapDbEntryMinimal<T>(OldModels.Product productDbXml) where T : DbEntryMinimal, new()
        {
            // load this specific product
            T product = new T();
            product.Id = productDbXml.ID;
            product.Name = productDbXml.Name;
            // A missing version becomes -1, so a null Version yields -1 and a Version of 3 yields
            // 3.
            product.Version = productDbXml.Version ?? -1;
            product.DbUserId = string.Empty;
            // Null and false are treated alike and leave DbUserId empty. Only an explicit true
            // marks the entry with USER_ENTRY.
            if (productDbXml.IsUserDefined.HasValue)
            {
                if (productDbXml.IsUserDefined.Value)
                    product.DbUserId = Constants.USER_ENTRY;
            }

            return product;
        }

        public static ProductsCarAndStation MapDbEntryMinimal(OldModels.CarAndStation carAndStationDbXml)
        {
            // load this specific car
            ProductsCarAndStation carAndStation = new ProductsCarAndStation();
            carAndStation.Id = carAndStationDbXml.ID;
            carAndStation.Name = carAndStationDbXml.Name;
            carAndStation.Version = carAndStationDbXml.Version ?? -1;
            carAndStation.DbUserId = string.Empty;
            if (carAndStationDbXml.IsUserDefined.HasValue)
            {
                if (carAndStationDbXml.IsUserDefined.Value)
                    carAndStation.DbUserId = Constants.USER_ENTRY;
            }

            return carAndStation;
        }

        public static T MapDbEntryMinimal<T>(OldModels.Tariff tariffDbXml) where T : Tariff, new()
        {
            // load this specific tariff
            T tariff = new T();
            tariff.Id = tariffDbXml.ID;
            tariff.Name = tariffDbXml.Name;
            // The tariff version is never read from the XML record and is always set to -1.
            tariff.Version = -1;
            tariff.DbUserId = string.Empty;
            if (tariffDbXml.IsUserDefined.HasValue)
            {
                if (tariffDbXml.IsUserDefined.Value)
                    tariff.DbUserId = Constants.USER_ENTRY;
            }

            return tariff;
        }

        public static Company MapDbEntryMinimal(OldModels.Company companyDbXml)
        {
            // load this specific company
            Company company = new Company();
            company.Id = companyDbXml.ID;
            company.Name = companyDbXml.Name;
            company.Version = -1;
            company.DbUserId = string.Empty;
            if (companyDbXml.IsUserDefined.HasValue)
            {
                if (companyDbXml.IsUserDefined.Value)
                    company.DbUserId = Constants.USER_ENTRY;
            }

            return company;
        }

        /// <summary>
        /// Utility companies come back as plain Company objects, so their results cannot be told
        /// apart by type from those of the company overload above.
        /// </summary>
        public static Company MapDbEntryMinimal(OldModels.UtilityCompany utilityCompanyDbXml)
        {
            // load this specific utility company
            Company utilityCompany = new Company();
            utilityCompany.Id = utilityCompanyDbXml.ID;
            utilityCompany.Name = utilityCompanyDbXml.Name;
            utilityCompany.Version = -1;
            utilityCompany.DbUserId = string.Empty;
            if (utilityCompanyDbXml.IsUserDefined.HasValue)
            {
                if (utilityCompanyDbXml.IsUserDefined.Value)
                    utilityCompany.DbUserId = Constants.USER_ENTRY;
            }

            return utilityCompany;
        }
    }
}
