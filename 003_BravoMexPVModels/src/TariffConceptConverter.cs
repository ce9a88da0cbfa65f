/*
 * Moves the JSON of a tariff concept between model versions together with the range values nested
 * in it. TariffConceptConverter applies the base class's step to the concept object first. It then
 * passes each element of the concept's TariffRangeValues array to a TariffRangeValueConverter in
 * the same direction, so a concept and its entries always move together. SetVersion follows the
 * same path, parent first and then children. Each converter registers its version-1 step before it
 * reads LatestVersion into TargetVersion.
 */
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Converts a tariff concept and each entry of its TariffRangeValues array.
    /// </summary>
    public class TariffConceptConverter : ModelVersionConverter
    {
        /// <summary>
        /// Supplied by the caller and used for every element of TariffRangeValues in Upgrade,
        /// Downgrade and SetVersion.
        /// </summary>
        private readonly TariffRangeValueConverter _tariffRangeValueConverter;

        public TariffConceptConverter(TariffRangeValueConverter tariffRangeValueConverter)
        {
            _tariffRangeValueConverter = tariffRangeValueConverter;

            // The shared Tariff_Version1 baseline step is used here; it changes nothing.
            ConversionHistory.Add(1, new Tariff_Version1());

            // Must follow the Add above, because reading LatestVersion first would take it before
            // the version-1 step is registered.
            TargetVersion = LatestVersion;
        }

        /// <summary>
        /// Shared body of Upgrade and Downgrade, where true means upgrade and false means
        /// downgrade. A null object is left alone.
        /// </summary>
        private void Convert(JObject jObject, bool upOrDown)
        {
            if (jObject == null)
            {
                return;
            }

            if (upOrDown)
            {
                // The base. prefix is needed: a plain Upgrade or Downgrade call would dispatch to
                // the overrides below and loop back into Convert.
                base.Upgrade(jObject);
            }
            else
            {
                base.Downgrade(jObject);
            }

            var rangeValues = GetChildElement(jObject, nameof(TariffConcept.TariffRangeValues));
            if (rangeValues != null)
            {
                // Cast requires every array element to be a JSON object. Any other token, a JSON
                // null included, throws InvalidCastException after the concept itself has already
                // been converted.
                foreach (JObject rangeValue in rangeValues.Cast<JObject>())
                {
                    if (upOrDown)
                    {
                        _tariffRangeValueConverter.Upgrade(rangeValue);
                    }
                    else
                    {
                        _tariffRangeValueConverter.Downgrade(rangeValue);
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

        /// <summary>
        /// Stamps the concept first, then hands each array element to the range-value converter as
        /// a plain JToken, without the cast that Convert uses.
        /// </summary>
        public override void SetVersion(JObject jObject)
        {
            base.SetVersion(jObject);

            var rangeValues = GetChildElement(jObject, nameof(TariffConcept.TariffRangeValues));
            if (rangeValues != null)
            {
                foreach (JToken rangeValue in rangeValues)
                {
                    _tariffRangeValueConverter.SetVersion(rangeValue);
                }
            }
        }
    }

    /// <summary>
    /// A tariff range value has no nested entries, so the base class covers Upgrade, Downgrade and
    /// SetVersion.
    /// </summary>
    public class TariffRangeValueConverter : ModelVersionConverter
    {
        /// <summary>
        /// Same registration order as the concept converter: step 1 is added before TargetVersion
        /// reads LatestVersion.
        /// </summary>
        public TariffRangeValueConverter()
        {
            ConversionHistory.Add(1, new Tariff_Version1());

            TargetVersion = LatestVersion;
        }
    }
}
