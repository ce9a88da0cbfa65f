/*
 * Converts a demand tariff's JSON between model versions, together with the entries nested inside
 * it. The base converter converts the tariff object first. Its version is then read back and used
 * to pick the property names of the embedded company and of the tariff concept list, which go to
 * the company converter and the tariff concept converter. SetVersion takes the same path, so
 * nested entries are stamped along with the tariff. Both child converters are passed in through
 * the constructor.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Version 1 Wird der Converter aus der Tabelle Version 1 initial angelegt
    /// </summary>
    public class DemandTariff_Version1 : IConvert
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

    public class DemandTariffConverter : ModelVersionConverter
    {
        private readonly CompanyConverter _companyConverter;
        private readonly TariffConceptConverter _tariffConceptConverter;

        public DemandTariffConverter(
            CompanyConverter companyConverter,
            TariffConceptConverter tariffConceptConverter)
        {
            _companyConverter = companyConverter;
            _tariffConceptConverter = tariffConceptConverter;

            // Only one step is registered, and it leaves the JSON unchanged.
            ConversionHistory.Add(1, new Tariff_Version1());

            // LatestVersion is read after the step is added, so the target is taken with the
            // history in place.
            TargetVersion = LatestVersion;
        }

        private void Convert(JObject jObject, bool upOrDown)
        {
            // A null tariff returns at once, before either child converter is touched.
            if (jObject == null)
            {
                return;
            }

            if (upOrDown)
            {
                base.Upgrade(jObject);
            }
            else
            {
                base.Downgrade(jObject);
            }

            // The version is read after the tariff's own conversion, so the child names below fit
            // the layout the tariff now has. For now both name lookups return the same name for
            // any version.
            var version = GetVersion(jObject);
            var subElementCompany = GetCompanyName(version);
            if (upOrDown)
            {
                UpgradeSubEntry(jObject, _companyConverter, subElementCompany);
            }
            else
            {
                DowngradeSubEntry(jObject, _companyConverter, subElementCompany);
            }

            var subElementTariffConcepts = GetTariffConceptsName(version);
            var tariffConcepts = GetChildElement(jObject, subElementTariffConcepts);
            if (tariffConcepts != null)
            {
                // Cast throws if an element of the list is not a JSON object; a missing list is
                // skipped by the null check above.
                foreach (JObject tariffConcept in tariffConcepts.Cast<JObject>())
                {
                    if (upOrDown)
                    {
                        // Each concept is passed directly to the concept converter.
                        _tariffConceptConverter.Upgrade(tariffConcept);
                    }
                    else
                    {
                        _tariffConceptConverter.Downgrade(tariffConcept);
                    }
                }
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
            var subElementCompany = GetCompanyName(version);
            // The names come from the version after base.SetVersion has run, matching the names
            // used in Convert.
            var element = GetChildElement(jObject, subElementCompany);
            _companyConverter.SetVersion(element);

            var subElementTariffConcepts = GetTariffConceptsName(version);
            var tariffConcepts = GetChildElement(jObject, subElementTariffConcepts);
            if (tariffConcepts != null)
            {
                // Here concepts are passed as JToken, so no cast to JObject is made as in Convert.
                foreach (JToken tariffConcept in tariffConcepts)
                {
                    _tariffConceptConverter.SetVersion(tariffConcept);
                }
            }
        }

        /// <summary>
        /// Den Namen des Unterelement abfragen. Wird dieser Name in eine Variable gespeichert, dann muss aufgepaßt werden, dass diese Variable an 
        /// jeder Stelle zur Version passt, an der sie verwendet wird. Also für Up, Down und SetVersion
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private String GetCompanyName(int version)
        {
            // Every version maps to the C# property name, so the JSON key equals the property
            // name.
            return nameof(DemandTariff.Company);
        }

        private String GetTariffConceptsName(int version)
        {
            return nameof(DemandTariff.TariffConcepts);
        }
    }
}
