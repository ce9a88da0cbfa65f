/*
 * Maps each TariffType to a list of favorite tariff GUIDs. In XML this is one
 * DbFavoriteTariffsPerTariffType element, with one child per tariff type and a Tariff element for
 * each GUID. The constructor adds an entry for every enum value, so the indexer lookups in Load
 * and Save always find a key. GetFavoriteTariffXmlKey is the only link between enum values and
 * child element names, and Load and Save both depend on it.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Models.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    internal class DbFavoriteTariffsPerTariffType : Dictionary<TariffType, List<Guid>>, IDbFavoritesPerTariffType
    {
        /// <summary>
        /// Every TariffType gets an empty list up front. Load and Save use this[tariffType], which
        /// would throw KeyNotFoundException for a missing key.
        /// </summary>
        public DbFavoriteTariffsPerTariffType()
        {
            foreach (TariffType type in Enum.GetValues(typeof(TariffType)))
            {
                Add(type, new List<Guid>());
            }
        }

        public void Load(XElement parent)
        {
            var node = parent.Element("DbFavoriteTariffsPerTariffType");
            if (node != null && node.Elements().Any())
            {
                // only cleare in case something actually is inside the found element
                foreach (TariffType tariffType in Enum.GetValues(typeof(TariffType)))
                {
                   // Only the lists are cleared, not the dictionary, so every tariff type keeps
                   // its key.
                   this[tariffType].Clear();
                }
                
                
                foreach (TariffType tariffType in Enum.GetValues(typeof(TariffType)))
                {
                    var childNodeName = GetFavoriteTariffXmlKey(tariffType);
                    // If the child for a type is missing, that type's list stays empty, because it
                    // was cleared above.
                    var childNode = node.Elements(childNodeName).FirstOrDefault();
                    if (childNode != null)
                    {
                        foreach (var favoriteGuid in childNode.Elements("Tariff"))
                        {
                            // Values that are not GUIDs are skipped without error.
                            if (Guid.TryParse(favoriteGuid.Value, out var guid))
                            {
                                this[tariffType].Add(guid);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load and Save call this for every TariffType value. A TariffType member without a case
        /// here therefore makes both of them throw ArgumentOutOfRangeException. Changing a returned
        /// name makes older saved data unreadable for that type.
        /// </summary>
        private string GetFavoriteTariffXmlKey(TariffType type)
        {
            switch (type)
            {
                case TariffType.NetMetering:
                    return "BattMonitor";
                case TariffType.Demand:
                    return "DcOptimizer";
                case TariffType.Production:
                    return "FeedTariff";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// A child is written for every tariff type, even when its list is empty.
        /// </summary>
        public void Save(XElement parent)
        {
            var node = new XElement("DbFavoriteTariffsPerTariffType");
            foreach (TariffType tariffType in Enum.GetValues(typeof(TariffType)))
            {
                var typeNode = new XElement(GetFavoriteTariffXmlKey(tariffType));
                foreach (var item in this[tariffType])
                {
                    var element = new XElement("Tariff", item.ToString());
                    typeNode.Add(element);
                }
                node.Add(typeNode);
            }
            parent.Add(node);
        }
    }
}
