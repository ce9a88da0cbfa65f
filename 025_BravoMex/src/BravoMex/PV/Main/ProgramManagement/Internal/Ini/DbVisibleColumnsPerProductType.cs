/*
 * Maps each ProductType to the names of its visible columns. These are stored under a
 * LastVisibleColumnsPerProductType element, with one child named after each product type and the
 * names as attributes string0, string1, and so on. The constructor adds an empty list for every
 * ProductType. Load replaces the whole map only when the stored element has children.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Models.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    internal class DbVisibleColumnsPerProductType : Dictionary<ProductType, List<string>>, IDbVisibleColumnsPerProductType
    {
        public DbVisibleColumnsPerProductType()
        {
            foreach (ProductType type in Enum.GetValues(typeof(ProductType)))
            {
                Add(type, new List<string>());
            }
        }

        public void Load(XElement parent)
        {
            var node = parent.Element("LastVisibleColumnsPerProductType");
            if (node != null && node.Elements().Any())
            {
                // This removes every key, not just the lists. After Load, a product type with no
                // child in the XML has no entry at all, unlike after construction.
                Clear();

                var elements = node.Elements();
                foreach (var element in elements)
                {
                    var productTypeString = element.Name.ToString();
                    var productInfoFieldsList = element
                        .Attributes()
                        .Where(attr => attr.Name.ToString().StartsWith("string"))
                        .Select(attr => attr.Value)
                        .ToList();

                    // Enum.Parse throws if the element name is not a ProductType name. A repeated
                    // product-type element makes Add throw ArgumentException.
                    ProductType productType = (ProductType)Enum.Parse(typeof(ProductType), productTypeString);
                    Add(productType, productInfoFieldsList);
                }
            }
        }

        public void Save(XElement parent)
        {
            var productTypeNode = new XElement("LastVisibleColumnsPerProductType");
            foreach (var item in this)
            {
                var productNode = new XElement(item.Key.ToString());
                int i = 0;
                foreach (var element in item.Value)
                {
                    // For example, the list ["Name", "Power"] gives the attributes string0="Name"
                    // and string1="Power".
                    productNode.Add(new XAttribute("string" + i.ToString(), element.ToString()));
                    i++;
                }
                productTypeNode.Add(productNode);
            }
            parent.Add(productTypeNode);
        }
    }
}
