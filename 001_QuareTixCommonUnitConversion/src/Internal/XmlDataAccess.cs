/*
 * Reads and writes the unit-conversion tables (units, quantities, systems and assigned units) as
 * sections under the root element of one XML file. Init must run first to set the path, and every
 * Load or Save method reloads the whole file into a fresh document, so nothing is cached between
 * calls. Each Save method empties its own section, rebuilds it from the given collection and
 * writes the file back, so other sections stay as they were on disk. Numbers use the invariant
 * culture and dimensions are stored as comma-separated text, so what a Save writes its Load reads
 * back.
 */
namespace QuareTix.Common.UnitConversion.Internal
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;

    class XmlDataAccess : IDataAccess
    {
        #region Private Members
        /// <summary>
        /// Null until Init runs; openXmlFile and saveXmlFile pass it straight to XmlDocument.Load
        /// and Save.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Replaced by a new document on each openXmlFile, so it only ever holds the state last
        /// read from disk.
        /// </summary>
        private XmlDocument _xmlDoc;
        #endregion

        public XmlDataAccess()
        {
        }

        /// <summary>
        /// Only stores the path; the file is not touched until a Load or Save method runs, so a bad
        /// path fails there.
        /// </summary>
        public void Init(string databaseFile)
        {
            _filename = databaseFile;
        }

        #region IDataAccess Members
        //
        // Unit Methods
        //
        public Dictionary<Guid, Unit> LoadUnits()
        {
            openXmlFile();

            Dictionary<Guid, Unit> units = new Dictionary<Guid, Unit>();

            // Expects a units element directly under the root; if it is absent SelectSingleNode
            // returns null and the chained call throws NullReferenceException.
            XmlNodeList nodes = _xmlDoc.DocumentElement.SelectSingleNode("units").SelectNodes("unit");
            foreach (XmlNode node in nodes)
            {
                // Every attribute is required: a missing one makes the indexer return null and
                // throws, and a malformed id throws FormatException from the Guid constructor.
                Guid unitKey = new Guid(node.Attributes["id"].InnerText);
                string name = node.Attributes["name"].InnerText;
                string symbol = node.Attributes["symbol"].InnerText;
                // Parsed with the invariant culture, so a value such as 0.3048 reads the same on a
                // machine whose locale uses a decimal comma, matching how SaveUnits writes it.
                double factor = Convert.ToDouble(node.Attributes["factor"].InnerText, CultureInfo.InvariantCulture);
                double offset = Convert.ToDouble(node.Attributes["offset"].InnerText, CultureInfo.InvariantCulture);
                // The dim text goes to Dimension with ',' as separator, the same separator
                // SaveUnits passes to Dimension.ToString.
                Dimension unitDimension = new Dimension(node.Attributes["dim"].InnerText, ',');

                // Dictionary.Add throws ArgumentException when two unit elements share an id, so a
                // duplicate aborts the whole load.
                units.Add(unitKey, new Unit(unitKey, name, symbol, factor, offset, unitDimension));
            }

            closeXmlFile();

            return units;
        }

        public void SaveUnits(IDictionary<Guid, Unit> units)
        {
            openXmlFile();

            XmlNode units_node = _xmlDoc.DocumentElement.SelectSingleNode("units");
            // RemoveAll drops every child and any attribute of the units element, so afterwards
            // the section holds exactly the passed dictionary.
            units_node.RemoveAll();

            // The id written comes from each Unit's own ID, not the dictionary key.
            foreach (KeyValuePair<Guid, Unit> kvp in units)
            {
                XmlNode node = _xmlDoc.CreateElement("unit");
                units_node.AppendChild(node);
                XmlAttribute attr;

                attr = _xmlDoc.CreateAttribute("id");
                attr.InnerText = kvp.Value.ID.ToString();
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("name");
                attr.InnerText = kvp.Value.Name;
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("symbol");
                attr.InnerText = kvp.Value.Symbol;
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("factor");
                // Invariant culture keeps the '.' decimal separator that LoadUnits expects.
                attr.InnerText = kvp.Value.Factor.ToString(CultureInfo.InvariantCulture);
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("offset");
                attr.InnerText = kvp.Value.Offset.ToString(CultureInfo.InvariantCulture);
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("dim");
                attr.InnerText = kvp.Value.Dimension.ToString(',');
                node.Attributes.Append(attr);
            }

            // saveXmlFile writes the document to disk and then reloads it.
            saveXmlFile();
            closeXmlFile();
        }

        //
        // Quantity Methods
        //
        public Dictionary<Guid, Quantity> LoadQuantities()
        {
            openXmlFile();

            Dictionary<Guid, Quantity> quantities = new Dictionary<Guid, Quantity>();

            // Same layout and failure rules as LoadUnits, with only id, name and dim per element.
            XmlNodeList nodes = _xmlDoc.DocumentElement.SelectSingleNode("quantities").SelectNodes("quantity");
            foreach (XmlNode node in nodes)
            {
                Guid quantityKey = new Guid(node.Attributes["id"].InnerText);
                string name = node.Attributes["name"].InnerText;
                Dimension quantityDimension = new Dimension(node.Attributes["dim"].InnerText, ',');

                quantities.Add(quantityKey, new Quantity(quantityKey, name, quantityDimension));
            }

            closeXmlFile();

            return quantities;
        }

        public void SaveQuantities(IDictionary<Guid, Quantity> quantities)
        {
            openXmlFile();

            XmlNode quantities_node = _xmlDoc.DocumentElement.SelectSingleNode("quantities");
            // Clears the section before rebuilding, so quantities missing from the argument are
            // removed from the file.
            quantities_node.RemoveAll();

            foreach (KeyValuePair<Guid, Quantity> kvp in quantities)
            {
                XmlNode node = _xmlDoc.CreateElement("quantity");
                quantities_node.AppendChild(node);
                XmlAttribute attr;

                attr = _xmlDoc.CreateAttribute("id");
                attr.InnerText = kvp.Value.ID.ToString();
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("name");
                attr.InnerText = kvp.Value.Name;
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("dim");
                attr.InnerText = kvp.Value.Dimension.ToString(',');
                node.Attributes.Append(attr);
            }

            saveXmlFile();
            closeXmlFile();
        }

        //
        // Systems Methods
        //
        public IDictionary<Guid, UnitSystem> LoadSystems(IUnitConverterRepository unitConverterRepository)
        {
            openXmlFile();

            Dictionary<Guid, UnitSystem> systems = new Dictionary<Guid, UnitSystem>();

            XmlNodeList nodes = _xmlDoc.DocumentElement.SelectSingleNode("systems").SelectNodes("system");
            foreach (XmlNode node in nodes)
            {
                Guid systemId = new Guid(node.Attributes["id"].InnerText);
                string name = node.Attributes["name"].InnerText;
                // Convert.ToBoolean accepts "True" or "False" in any case, which is what
                // bool.ToString writes in SaveSystems; any other text throws FormatException.
                bool removeAllowed = Convert.ToBoolean(node.Attributes["remove_allowed"].InnerText);

                // Dictionary.Add throws on a repeated system id, as with units and quantities.
                systems.Add(systemId, new UnitSystem(systemId, name, removeAllowed, unitConverterRepository));
            }

            closeXmlFile();

            return systems;
        }

        public void SaveSystems(IDictionary<Guid, UnitSystem> systems)
        {
            openXmlFile();

            XmlNode systems_node = _xmlDoc.DocumentElement.SelectSingleNode("systems");
            systems_node.RemoveAll();

            foreach (KeyValuePair<Guid, UnitSystem> kvp in systems)
            {
                XmlNode node = _xmlDoc.CreateElement("system");
                systems_node.AppendChild(node);
                XmlAttribute attr;

                attr = _xmlDoc.CreateAttribute("id");
                attr.InnerText = kvp.Value.ID.ToString();
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("name");
                attr.InnerText = kvp.Value.Name;
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("remove_allowed");
                attr.InnerText = kvp.Value.RemoveAllowed.ToString();
                node.Attributes.Append(attr);
            }

            saveXmlFile();
            closeXmlFile();
        }

        //
        // Assigned Units Methods
        //
        public IList<AssignedUnit> LoadAssignedUnits(IUnitConverterRepository unitConverterRepository)
        {
            openXmlFile();

            List<AssignedUnit> assignedUnits = new List<AssignedUnit>();

            // Collected into a list rather than a dictionary, so entries are kept in file order
            // and repeated combinations are all kept.
            XmlNodeList nodes = _xmlDoc.DocumentElement.SelectSingleNode("systems_assigned").SelectNodes("system_assigned");
            foreach (XmlNode node in nodes)
            {
                Guid systemId = new Guid(node.Attributes["system_id"].InnerText);
                Guid quantityId = new Guid(node.Attributes["quantity_id"].InnerText);
                Guid unitId = new Guid(node.Attributes["unit_id"].InnerText);

                // The standard attribute is optional: when it is missing the flag is false, so
                // files without it still load; when present its text must parse as a boolean.
                XmlAttribute isStdAttr = node.Attributes["standard"];
                bool isStandard = isStdAttr != null && Convert.ToBoolean(isStdAttr.InnerText);

                AssignedUnit assignedUnit = new AssignedUnit(systemId, quantityId, unitId, isStandard);
                assignedUnits.Add(assignedUnit);
            }

            closeXmlFile();

            return assignedUnits;
        }

        public void SaveAssignedUnits(IList<AssignedUnit> assignedUnits)
        {
            openXmlFile();

            XmlNode systems_assigned_node = _xmlDoc.DocumentElement.SelectSingleNode("systems_assigned");
            systems_assigned_node.RemoveAll();

            foreach(AssignedUnit assignedUnit in assignedUnits)
            {
                XmlNode node = _xmlDoc.CreateElement("system_assigned");
                systems_assigned_node.AppendChild(node);
                XmlAttribute attr;

                attr = _xmlDoc.CreateAttribute("system_id");
                attr.InnerText = assignedUnit.SystemId.ToString();
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("quantity_id");
                attr.InnerText = assignedUnit.QuantityId.ToString();
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("unit_id");
                attr.InnerText = assignedUnit.UnitId.ToString();
                node.Attributes.Append(attr);

                attr = _xmlDoc.CreateAttribute("standard");
                // Always written, so a file saved here always carries the standard flag.
                attr.InnerText = assignedUnit.IsStandard.ToString();
                node.Attributes.Append(attr);
            }

            saveXmlFile();
            closeXmlFile();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// XmlResolver is set to null before Load, so the document does not resolve external
        /// resources referenced by the file.
        /// </summary>
        private void openXmlFile()
        {
            _xmlDoc = new XmlDocument();
            _xmlDoc.XmlResolver = null;
            _xmlDoc.Load(_filename);
        }

        /// <summary>
        /// Writes the current document over the file and reloads it, so _xmlDoc then matches disk;
        /// closeXmlFile has an empty body, so this is Save followed by a fresh Load.
        /// </summary>
        private void saveXmlFile()
        {
            closeXmlFile();
            _xmlDoc.Save(_filename);
            openXmlFile();
        }

        private void closeXmlFile()
        {
            // Nothing required
        }
        #endregion
    }
}
