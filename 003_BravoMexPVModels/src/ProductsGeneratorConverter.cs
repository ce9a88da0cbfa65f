/*
 * Converts a generator product's JSON between model versions in two layers: the record itself
 * through the base converter's version history, then its nested Company object through the
 * injected CompanyConverter. Upgrade and Downgrade both go through Convert, which always handles
 * the outer object before the Company; SetVersion follows the same order.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Version 1 step: Up and Down leave the object unchanged.
    /// </summary>
    public class ProductsGenerator_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }
        public void Down(JObject jObject)
        {
        }
    }

    /// <summary>
    /// Same pattern as the off-grid inverter converter: first the generator record, then its
    /// nested Company.
    /// </summary>
    public class ProductsGeneratorConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;

        public ProductsGeneratorConverter(CompanyConverter companyConverter)
        {
            _companyConverter = companyConverter;

            ConversionHistory.Add(1, new ProductsGenerator_Version1());

            TargetVersion = LatestVersion;
        }

        private void Convert(JObject jObject, bool upOrDown)
        {
            // True upgrades and false downgrades; the same flag then picks the direction for the
            // Company below.
            if (upOrDown)
            {
                base.Upgrade(jObject);
            }
            else
            {
                base.Downgrade(jObject);
            }

            var subElement = GetSubElementName(jObject);

            if (upOrDown)
            {
                UpgradeSubEntry(jObject, _companyConverter, subElement);
            }
            else
            {
                DowngradeSubEntry(jObject, _companyConverter, subElement);
            }
        }

        public override void Upgrade(JObject jObject)
        {
            Convert(jObject, true);
        }

        public override void Downgrade(JObject jObject)
        {
            Convert(jObject, false);
        }

        public override void SetVersion(JObject jObject)
        {
            base.SetVersion(jObject);

            var subElement = GetSubElementName(jObject);
            // The Company child gets its own version stamp from its own converter.
            var element = GetChildElement(jObject, subElement);
            _companyConverter.SetVersion(element);
        }

        private string GetSubElementName(JObject jObject)
        {
            GetVersion(jObject);

            // The nested entry is always named Company, whatever version the object has.
            return nameof(ProductsGenerator.Company);
        }
    }
}
