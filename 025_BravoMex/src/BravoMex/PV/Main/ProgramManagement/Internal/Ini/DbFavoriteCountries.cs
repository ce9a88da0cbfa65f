/*
 * Stores a list of country GUIDs as FavoriteCountry children of a FavoriteCountries element. Load
 * replaces the list only when that element exists and has at least one child. Otherwise the
 * current contents stay as they are.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    internal class DbFavoriteCountries : List<Guid>, IDbFavorites
    {
        public void Load(XElement parent)
        {
            var node = parent.Element("FavoriteCountries");
            if (node != null && node.Elements().Any())
            {
                Clear();
                foreach (var element in node.Elements())
                {
                    {
                        // Child element names are not checked, and a value that is not a GUID is
                        // skipped without error.
                        if (Guid.TryParse(element.Value, out var guid))
                        {
                            Add(guid);
                        }
                    }
                }
            }
        }

        public void Save(XElement parent)
        {
            var node = new XElement("FavoriteCountries");
            foreach (var item in this)
            {
                var element = new XElement("FavoriteCountry", item.ToString());
                node.Add(element);
            }
            // The element is written even when the list is empty. Load ignores an empty element.
            parent.Add(node);
        }
    }
}
