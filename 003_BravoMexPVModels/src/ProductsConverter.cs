/*
 * Supplies version converters for two product kinds, off-grid battery inverters and cars with
 * charging stations, built on the same pattern. For each, Upgrade and Downgrade run the base
 * conversion of the product object. They then convert the embedded company through the injected
 * company converter, using a property name looked up after the base step. SetVersion stamps the
 * product first and the company child afterwards. Each converter registers one version-1 step
 * whose Up and Down leave the JSON untouched.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ProductsBatteryInverterOffgrid_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }
        public void Down(JObject jObject)
        {
        }
    }

    /// <summary>
    /// Converts off-grid battery inverter products and their nested company entry.
    /// </summary>
    public class ProductsBatteryInverterOffgridConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;

        public ProductsBatteryInverterOffgridConverter(CompanyConverter companyConverter)
        {
            _companyConverter = companyConverter;

            // The only step registered; both its directions are empty.
            ConversionHistory.Add(1, new ProductsBatteryInverterOffgrid_Version1());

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

            // Looked up after the base step, so the name matches the product's version as
            // converted.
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
            var element = GetChildElement(jObject, subElement);
            // Hands the company child to the company converter to stamp its version.
            _companyConverter.SetVersion(element);
        }

        private string GetSubElementName(JObject jObject)
        {
            GetVersion(jObject);

            // The name is the same for every version.
            return nameof(ProductsBatteryInverterOffgrid.Company);
        }
    }

    public class ProductsCarAndStation_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }
        public void Down(JObject jObject)
        {
        }
    }

    /// <summary>
    /// Same flow as the off-grid inverter converter, for car and charging station products.
    /// </summary>
    public class ProductsCarAndStationConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;

        public ProductsCarAndStationConverter(CompanyConverter companyConverter)
        {
            _companyConverter = companyConverter;

            ConversionHistory.Add(1, new ProductsCarAndStation_Version1());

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

            // Taken after the base conversion, as in the inverter converter above.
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
            var element = GetChildElement(jObject, subElement);
            // The child is stamped only after the product itself, matching the parent-first order
            // in Convert.
            _companyConverter.SetVersion(element);
        }

        private string GetSubElementName(JObject jObject)
        {
            GetVersion(jObject);

            return nameof(ProductsCarAndStation.Company);
        }
    }
}
