/*
 * Builds the current Company model from one of two stored company shapes. Both start from the
 * minimal entry mapping and take PublishedAt from the stored UpdatedAt. Neither one carries a
 * graphic.
 */
using BravoMex.PV.Main.ProjectManagement.Serialization.DBXml;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;


namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadCompanyDbXml
    {
        #region Methods

        public static Models.Company MapCompany(Models.OldModels.Company companyDbXml)
        {
            Models.Company company = LoadDbEntryMinimal.MapDbEntryMinimal(companyDbXml);

            company.ShortName = companyDbXml.ShortName;
            company.Description = companyDbXml.Description;
            // The stored field is named Webseite while the model's is Website.
            company.Website = companyDbXml.Webseite;
            company.Graphic = null;
            company.PublishedAt = companyDbXml.UpdatedAt;

            return company;
        }

        /// <summary>
        /// A utility company record supplies no short name, description or website, so these become
        /// empty strings rather than null.
        /// </summary>
        public static Models.Company MapCompany(UtilityCompany utilityCompanyDbXml)
        {
            Models.Company company = LoadDbEntryMinimal.MapDbEntryMinimal(utilityCompanyDbXml);

            company.ShortName = string.Empty;
            company.Description = string.Empty;
            company.Website = string.Empty;
            company.Graphic = null;
            company.PublishedAt = utilityCompanyDbXml.UpdatedAt;

            return company;
        }

        #endregion
    }
}
