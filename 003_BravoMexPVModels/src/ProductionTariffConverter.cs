/*
 * Upgrades, downgrades and stamps versions on production tariff JSON, then applies the same
 * operation to its nested company object and to each tariff concept item. Upgrade and Downgrade
 * both go through HandleTariff. HandleTariff first migrates the tariff itself with the base
 * ModelVersionConverter logic, then reads the resulting version and uses it to choose the child
 * tag names. SetVersion follows the same path without migration. The company and tariff concept
 * converters are supplied by the caller and reused on every call.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ProductionTariffConverter : ModelVersionConverter
    {
        private readonly CompanyConverter companyConverter;
        private readonly TariffConceptConverter tariffConceptConverter;

        public ProductionTariffConverter(CompanyConverter companyConverter, TariffConceptConverter tariffConceptConverter)
        {
            this.companyConverter = companyConverter;
            this.tariffConceptConverter = tariffConceptConverter;

            // Registers the version 1 conversion step under key 1 before TargetVersion is taken
            // from LatestVersion.
            ConversionHistory.Add(1, new Tariff_Version1());

            TargetVersion = LatestVersion;
        }

        private void HandleTariff(JObject jObject, bool upgrade)
        {
            // A null object is ignored, so nothing runs for a missing tariff.
            if (jObject != null)
            {
                if (upgrade)
                    base.Upgrade(jObject);
                else
                    base.Downgrade(jObject);

                // The version is read after the tariff's own migration, so the tag names match the
                // migrated layout.
                var version = GetVersion(jObject);

                //company
                var companyTagName = GetFirstLevelTagName(version);

                // The company is a single child handled by the base sub-entry helpers, while
                // tariff concepts below form a collection that is walked item by item.
                if (upgrade)
                    UpgradeSubEntry(jObject, companyConverter, companyTagName);
                else
                    DowngradeSubEntry(jObject, companyConverter, companyTagName);

                //tariffConcept
                var tariffConceptTagName = GetTariffConceptTagName(version);

                var jToken = GetChildElement(jObject, tariffConceptTagName);

                if (jToken != null)
                {
                    // The cast requires every tariff concept item to be a JSON object; any other
                    // token type throws InvalidCastException.
                    foreach (JObject jItem in jToken)
                    {
                        if (upgrade)
                            tariffConceptConverter.Upgrade(jItem);
                        else
                            tariffConceptConverter.Downgrade(jItem);
                    }
                }
            }
        }

        public override void Upgrade(JObject jObject)
        {
            HandleTariff(jObject, true);
        }

        public override void Downgrade(JObject jObject)
        {
            HandleTariff(jObject, false);
        }

        public override void SetVersion(JObject jObject)
        {
            // The tariff's own version is stamped first, and the child tag names below are then
            // derived from it.
            base.SetVersion(jObject);

            var version = GetVersion(jObject);

            var companyTagName = GetFirstLevelTagName(version);
            var jTokenCompany = GetChildElement(jObject, companyTagName);
            companyConverter.SetVersion(jTokenCompany);

            //tariffConcept
            var tariffConceptTagName = GetTariffConceptTagName(version);

            var jToken = GetChildElement(jObject, tariffConceptTagName);

            if (jToken != null)
            {
                foreach (var jTokenTariffConceptItem in jToken)
                {
                    tariffConceptConverter.SetVersion(jTokenTariffConceptItem);
                }
            }
        }

        /// <summary>
        /// Only a default case exists, so every version maps to "Unternehmen".
        /// </summary>
        private string GetFirstLevelTagName(int version)
        {
            switch (version)
            {
                default:
                    return "Unternehmen";
            }
        }

        /// <summary>
        /// Only a default case exists, so every version maps to "Tarifkonzepte".
        /// </summary>
        private string GetTariffConceptTagName(int version)
        {
            switch (version)
            {
                default:
                    return "Tarifkonzepte";
            }
        }
    }
}
