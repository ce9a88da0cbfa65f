/*
 * Holds the version converters for battery and PV inverter products, which follow one pattern.
 * Each converter first lets the base converter upgrade or downgrade the product object. It then
 * looks up the name of the embedded company property and passes that child to the injected company
 * converter. SetVersion stamps the product and then the company the same way. Both register one
 * empty version-1 step, so apart from the base behaviour only the nested company entries take part
 * in a conversion.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ProductsBattery_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }
        public void Down(JObject jObject)
        {
        }
    }

    /// <summary>
    /// Also used by the on-grid battery system converter for its nested battery.
    /// </summary>
    public class ProductsBatteryConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;

        public ProductsBatteryConverter(CompanyConverter companyConverter)
        {
            _companyConverter = companyConverter;

            ConversionHistory.Add(1, new ProductsBattery_Version1());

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

            // Called after the base step, so the name is chosen for the converted version.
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
            // The lookup runs after base.SetVersion, keeping the name in step with Convert.
            var element = GetChildElement(jObject, subElement);
            _companyConverter.SetVersion(element);
        }

        private string GetSubElementName(JObject jObject)
        {
            GetVersion(jObject);

            // Every version maps to the C# property name Company.
            return nameof(ProductsBattery.Company);
        }
    }

    /// <summary>
    /// Same structure as ProductsBatteryConverter, but keyed to the PV inverter's Company property.
    /// </summary>
    public class ProductsPVInverterConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;

        public ProductsPVInverterConverter(CompanyConverter companyConverter)
        {
            _companyConverter = companyConverter;

            // Refers to the step class declared at the end of this file.
            ConversionHistory.Add(1, new ProductsPVInverter_Version1());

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
            _companyConverter.SetVersion(element);
        }

        private string GetSubElementName(JObject jObject)
        {
            GetVersion(jObject);

            // Any version gives the property name Company.
            return nameof(ProductsPVInverter.Company);
        }
    }

    /// <summary>
    /// Version-1 step for PV inverters; both directions leave the JSON unchanged.
    /// </summary>
    public class ProductsPVInverter_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }
        public void Down(JObject jObject)
        {
        }
    }
}
