/*
 * Moves a PV module's JSON between model versions and carries the change into its nested power
 * optimizer and company objects. Upgrade and Downgrade share Convert. Convert first converts the
 * module itself through the base converter, then reads the version that results and passes the two
 * child objects to their own converters. SetVersion stamps the module, then the company child,
 * then the optimizer child.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
	public class ProductsPVModuleConverter : ModelVersionConverter
	{
		private readonly CompanyConverter companyConverter;

		private readonly ProductsPowerOptimizerConverter powerOptimizerConverter;

		public ProductsPVModuleConverter(CompanyConverter companyConverter, ProductsPowerOptimizerConverter powerOptimizerConverter)
		{
			this.companyConverter = companyConverter;
			this.powerOptimizerConverter = powerOptimizerConverter;
			// Registers version 1 as the only module step. Its Up and Down leave the JSON
			// unchanged.
			ConversionHistory.Add(1, (IConvert)new ProductsPVModule_Version1());
			// Unless changed later, conversions aim at the newest version known to the base
			// converter.
			TargetVersion = LatestVersion;
		}

		private void Convert(JObject jObject, bool upgrade)
		{
			if (upgrade)
			{
				base.Upgrade(jObject);
			}
			else
			{
				base.Downgrade(jObject);
			}
			// Read after the base step, so the child property names match the version the module
			// now has rather than the one it started with.
			int version = GetVersion(jObject);
			string propertyName = GetPowerOptimizerPropertyName(version);
			string propertyName2 = GetCompanyPropertyName(version);
			if (upgrade)
			{
				// Optimizer goes first, then company, in both directions.
				UpgradeSubEntry(jObject, powerOptimizerConverter, propertyName);
				UpgradeSubEntry(jObject, companyConverter, propertyName2);
			}
			else
			{
				DowngradeSubEntry(jObject, powerOptimizerConverter, propertyName);
				DowngradeSubEntry(jObject, companyConverter, propertyName2);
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
			int version = GetVersion(jObject);
			string propertyName = GetCompanyPropertyName(version);
			JToken childElement = GetChildElement(jObject, propertyName);
			companyConverter.SetVersion(childElement);
			string propertyName2 = GetPowerOptimizerPropertyName(version);
			JToken childElement2 = GetChildElement(jObject, propertyName2);
			powerOptimizerConverter.SetVersion(childElement2);
		}

		private string GetPowerOptimizerPropertyName(int version)
		{
			// Looks up the JSON property name of the nested optimizer object from the shared
			// models string table.
			return RuntimeSupport.ModelsHiddenStrings.Get(975644035 ^ 975643863);
		}

		private string GetCompanyPropertyName(int version)
		{
			return RuntimeSupport.ModelsHiddenStrings.Get(236347056 ^ 236346918);
		}
	}
}
