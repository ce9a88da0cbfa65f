/*
 * Converts power optimizer product JSON between model versions together with its embedded company.
 * The base converter handles the optimizer object first. The company property name is then looked
 * up, and that child is passed to the injected company converter, in both directions and when
 * stamping the version.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ProductsPowerOptimizer_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
            // Erste Version hat keine Änderung.
        }

        public void Down(JObject jObject)
        {
            // Erste Version hat keine Änderung.
        }
    }

    public class ProductsPowerOptimizerConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;

        public ProductsPowerOptimizerConverter(CompanyConverter companyConverter)
        {
            _companyConverter = companyConverter;

            // Only one step is registered, and it changes nothing in either direction.
            ConversionHistory.Add(1, new ProductsPowerOptimizer_Version1());

            TargetVersion = LatestVersion;
        }

        private void Convert(JObject jObject, bool upOrDown)
        {
            if (upOrDown)
            {
                base.Upgrade(jObject);
            }
            else
            {
                base.Downgrade(jObject);
            }

            // Read after the base step so it fits the converted version; the name is the same for
            // any version.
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
            // The parent is stamped first, then the company child.
            base.SetVersion(jObject);

            var subElement = GetSubElementName(jObject);
            var element = GetChildElement(jObject, subElement);
            _companyConverter.SetVersion(element);
        }

        private string GetSubElementName(JObject jObject)
        {
            GetVersion(jObject);

            return nameof(ProductsPowerOptimizer.Company);
        }
    }
}
