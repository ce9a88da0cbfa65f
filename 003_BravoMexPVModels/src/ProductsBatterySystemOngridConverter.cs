/*
 * Converts the JSON of an on-grid battery system between model versions, including its two nested
 * entries. The base converter handles the system object first. The version is then read back to
 * select the property names of the embedded battery and company, and the injected battery and
 * company converters convert those entries. The battery converter in turn converts the battery's
 * own company entry. SetVersion walks the same two children, so they are stamped along with the
 * parent.
 */
using Newtonsoft.Json.Linq;
using System;

namespace BravoMex.PV.Models
{
    public class ProductsBatterySystemOngrid_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }
        public void Down(JObject jObject)
        {
        }
    }

    public class ProductsBatterySystemOngridConverter : ModelVersionConverter
    {
        private readonly ProductsBatteryConverter _batteryConverter;
        private readonly CompanyConverter _companyConverter;

        public ProductsBatterySystemOngridConverter(CompanyConverter companyConverter, ProductsBatteryConverter batteryConverter)
        {
            _batteryConverter = batteryConverter;
            _companyConverter = companyConverter;

            // The single version-1 step leaves the JSON unchanged in both directions.
            ConversionHistory.Add(1, new ProductsBatterySystemOngrid_Version1());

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

            // Read after the base conversion, so the chosen names fit the object's new version.
            var version = GetVersion(jObject);

            var subElementBattery = GetBattery(version);
            var subElementCompany = GetCompany(version);

            if (upOrDown)
            {
                // Battery is converted before company on upgrade and downgrade alike, and each
                // call works on its own child property.
                UpgradeSubEntry(jObject, _batteryConverter, subElementBattery);
                UpgradeSubEntry(jObject, _companyConverter, subElementCompany);
            }
            else
            {
                DowngradeSubEntry(jObject, _batteryConverter, subElementBattery);
                DowngradeSubEntry(jObject, _companyConverter, subElementCompany);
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

            var version = GetVersion(jObject);

            // Company is stamped before battery here, the reverse of the order in Convert.
            var subElementCompany = GetCompany(version);
            var elementCompany = GetChildElement(jObject, subElementCompany);
            _companyConverter.SetVersion(elementCompany);

            var subElementBattery = GetBattery(version);
            var elementBattery = GetChildElement(jObject, subElementBattery);
            _batteryConverter.SetVersion(elementBattery);
        }

        private String GetBattery(int version)
        {
            return nameof(ProductsBatterySystemOngrid.Battery);
        }
        private String GetCompany(int version)
        {
            return nameof(ProductsBatterySystemOngrid.Company);
        }
    }
}
