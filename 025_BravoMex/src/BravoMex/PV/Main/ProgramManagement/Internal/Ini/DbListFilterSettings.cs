/*
 * Holds four on/off filter flags for a database list and stores them as attributes of a
 * "FilterOptions" child element of a caller-supplied XML parent. Load reads that element back into
 * the properties. Save builds a fresh element from the current values and appends it to the
 * parent.
 */
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using System.Globalization;
using QuareTix.Common;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class DbListFilterSettings : IDbListFilterSettings
    {
        public bool ShowOnlyFavorites { get; set; }
        public bool ShowOnlyUserDefinedEntries { get; set; }
        public bool ShowNotAvailableProductsAsWell { get; set; }
        public bool ShowEntriesInAllVersions { get; set; }

        public void Load(XElement parent)
        {
            // Only the first "FilterOptions" child is read. If it is absent or has no attributes,
            // all four flags keep their current values.
            var element = parent.Element("FilterOptions");
            if (element != null && element.HasAttributes)
            {
                // Each property's current value is passed as the fallback argument to the reader.
                ShowOnlyFavorites = AlsavexXmlReader.ReadAttribute(element, "ShowOnlyFavorites", ShowOnlyFavorites);
                ShowOnlyUserDefinedEntries = AlsavexXmlReader.ReadAttribute(element, "ShowOnlyUserDefinedEntries", ShowOnlyUserDefinedEntries);
                ShowNotAvailableProductsAsWell = AlsavexXmlReader.ReadAttribute(element, "ShowNotAvailableProductsAsWell", ShowNotAvailableProductsAsWell);
                ShowEntriesInAllVersions = AlsavexXmlReader.ReadAttribute(element, "ShowEntriesInAllVersions", ShowEntriesInAllVersions);
            }
        }

        public void Save(XElement parent)
        {
            // Save always appends a new element and never replaces one, so saving twice into the
            // same parent leaves two "FilterOptions" children. Load would then read only the
            // first.
            var element = new XElement("FilterOptions");
            // Invariant-culture bool text is "True" or "False".
            element.Add(new XAttribute("ShowOnlyFavorites", ShowOnlyFavorites.ToString(CultureInfo.InvariantCulture)));
            element.Add(new XAttribute("ShowOnlyUserDefinedEntries", ShowOnlyUserDefinedEntries.ToString(CultureInfo.InvariantCulture)));
            element.Add(new XAttribute("ShowNotAvailableProductsAsWell", ShowNotAvailableProductsAsWell.ToString(CultureInfo.InvariantCulture)));
            element.Add(new XAttribute("ShowEntriesInAllVersions", ShowEntriesInAllVersions.ToString(CultureInfo.InvariantCulture)));

            parent.Add(element);
        }
    }
}
