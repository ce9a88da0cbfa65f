/*
 * Stores unit-conversion data (units, quantities, unit systems and unit assignments) in one XML
 * file, each kind in its own section under the root element. Init only records the path, so it
 * must run before any other call. Each Load method reads the whole file fresh from disk and turns
 * every child element of its section into an object. Each Save method reloads the file, empties
 * its section, writes one element per entry and then saves the whole document. Numbers and
 * dimensions are written in the same invariant, comma-separated form the loaders parse, so a save
 * followed by a load gives back the same values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BravoMex.Common.UnitConversion;
using BravoMex.Common.UnitConversion.Internal;

namespace BravoMex.Common.UnitConversion.Internal
{
    internal class XmlDataAccess : IDataAccess
    {
        #region Variables 

        /// <summary>
        /// Set only by Init; LoadDocument and Save read it on every call, so it must point to an
        /// existing XML file before the first Load or Save.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Replaced by a new instance on every LoadDocument call, so no parsed state is kept
        /// between operations and each call works on what is currently on disk.
        /// </summary>
        private XmlDocument _xmlDocument;

        #endregion

        /// <summary>
        /// Only stores the path without touching the file, so a missing or malformed file shows up
        /// at the first Load or Save, not here.
        /// </summary>
        public void Init(string filePath)
        {
            this._filePath = filePath;
        }

        #region String Sperr_Funktions

        private void LoadDocument()
        {
            this._xmlDocument = new XmlDocument();
            // With no resolver set, external references such as DTDs or external entities are not
            // fetched while the file is parsed.
            this._xmlDocument.XmlResolver = null;
            this._xmlDocument.Load(this._filePath);
        }

        /// <summary>
        /// Save writes the whole in-memory document, so sections the caller did not change are
        /// written back as they were read by the LoadDocument call at the start of the same Save
        /// method; the reload afterwards makes the field match the file on disk.
        /// </summary>
        private void WriteAndRefreshDocument()
        {
            ReleaseFile();

            //Speichern
            this._xmlDocument.Save(this._filePath);
            //Neu laden
            LoadDocument();
        }

        private void ReleaseFile()
        {
        }

        #endregion

        #region IDataAccess Members

        /// <summary>
        /// Dictionary of Units. Keys = ID (Guid)
        /// </summary>
        public Dictionary<Guid, Unit> LoadUnits()
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            // The root must have a Units child; otherwise the cast yields null and the SelectNodes
            // call on the next line throws a NullReferenceException.
            var selectSingleNode = documentElement.SelectSingleNode("Units") as XmlElement;
            var nodes = selectSingleNode.SelectNodes("Unit") as XmlNodeList;
            var units = new Dictionary<Guid, Unit>();

            foreach (XmlElement node in nodes)
            {
                // Every Unit element needs all six attributes; a missing one makes the indexer
                // return null and the InnerText access throws, and text that is not a Guid makes
                // the constructor throw a FormatException.
                var id = new Guid(node.Attributes["ID"].InnerText);
                var name = node.Attributes["Name"].InnerText;
                var symbol = node.Attributes["Symbol"].InnerText;
                // The invariant culture makes "1.8" read as 1.8 whatever the machine's locale is,
                // matching the invariant ToString used in SaveUnits.
                var factor = Convert.ToDouble(node.Attributes["Factor"].InnerText, CultureInfo.InvariantCulture);
                var offset = Convert.ToDouble(node.Attributes["Offset"].InnerText, CultureInfo.InvariantCulture);
                // The Dimension constructor splits on the comma and parses exactly seven integers:
                // "1,0,0,0,0,0,0" gives length 1 and all other factors 0, fewer than seven parts
                // throw an IndexOutOfRangeException, and any parts after the seventh are ignored.
                var dimension = new Dimension(node.Attributes["Dimension"].InnerText, ',');

                // Dictionary.Add throws an ArgumentException if two Unit elements share an ID, so
                // the whole load fails on a duplicate.
                units.Add(id, new Unit(id, name, symbol, factor, offset, dimension));
            }

            ReleaseFile();

            return units;
        }

        /// <summary>
        ///  Stores the units. The existing unit list is cleared and rewritten with all given units.
        /// </summary>
        /// <param name="units">Dictionary of Units. Keys = ID (Guid)</param>
        public void SaveUnits(IDictionary<Guid, Unit> units)
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("Units") as XmlElement;
            // RemoveAll drops every child element and any attributes of the Units element, so
            // units missing from the passed dictionary disappear from the file once the document
            // is saved.
            selectSingleNode.RemoveAll();

            // alle Einheiten durchlaufen und in XmlDokument ergänzen
            foreach (var unit in units)
            {
                var newElement = this._xmlDocument.CreateElement("Unit");
                selectSingleNode.AppendChild(newElement);

                var newAttribute = this._xmlDocument.CreateAttribute("ID");
                // Guid.ToString gives the hyphenated "D" format, which the Guid constructor in
                // LoadUnits parses back.
                newAttribute.InnerText = unit.Value.ID.ToString();
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Name");
                newAttribute.InnerText = unit.Value.Name;
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Symbol");
                newAttribute.InnerText = unit.Value.Symbol;
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Factor");
                newAttribute.InnerText = unit.Value.Factor.ToString(CultureInfo.InvariantCulture);
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Offset");
                newAttribute.InnerText = unit.Value.Offset.ToString(CultureInfo.InvariantCulture);
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Dimension");
                // Writes the seven factors joined by commas, the exact form LoadUnits passes to
                // the Dimension constructor.
                newAttribute.InnerText = unit.Value.Dimension.ToString(',');
                newElement.Attributes.Append(newAttribute);
            }
            //Änderungen speichern: gelöschte Einheiten auch aus der XML-Datei löschen
            WriteAndRefreshDocument();
            ReleaseFile();
        }

        /// <summary>
        /// Get quantities.
        /// </summary>
        /// <returns>Dictionary of Quantities. Keys = ID (Guid)</returns>
        public Dictionary<Guid, Quantity> LoadQuantities()
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("Quantities") as XmlElement;
            // Like LoadUnits, this requires a Quantities section and ID, Name and Dimension
            // attributes on each element, and a duplicate ID throws when it is added.
            var nodes = selectSingleNode.SelectNodes("Quantity") as XmlNodeList;
            var quantities = new Dictionary<Guid, Quantity>();

            foreach (XmlElement node in nodes)
            {
                var id = new Guid(node.Attributes["ID"].InnerText);
                var name = node.Attributes["Name"].InnerText;
                var dimension = new Dimension(node.Attributes["Dimension"].InnerText, ',');

                quantities.Add(id, new Quantity(id, name, dimension));
            }

            ReleaseFile();

            return quantities;
        }

        /// <summary>
        /// Store modifications in the quantities.
        /// </summary>
        /// <param name="quantities">Dictionary of Quantities. Keys = ID (Guid)</param>
        public void SaveQuantities(IDictionary<Guid, Quantity> quantities)
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("Quantities") as XmlElement;
            // Clears the whole Quantities section, so the file afterwards holds exactly the
            // quantities passed in.
            selectSingleNode.RemoveAll();

            // alle Größen durchlaufen und in XmlDokument ergänzen
            foreach (var quantity in quantities)
            {
                var newElement = this._xmlDocument.CreateElement("Quantity");
                selectSingleNode.AppendChild(newElement);

                var newAttribute = this._xmlDocument.CreateAttribute("ID");
                newAttribute.InnerText = quantity.Value.ID.ToString();
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Name");
                newAttribute.InnerText = quantity.Value.Name;
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Dimension");
                newAttribute.InnerText = quantity.Value.Dimension.ToString(',');
                newElement.Attributes.Append(newAttribute);
            }

            //Änderungen speichern: gelöschte Größen auch aus der XML_Datei löschen
            WriteAndRefreshDocument();

            ReleaseFile();
        }

        /// <summary>
        /// Get unit systems.
        /// </summary>
        /// <param name="repository"></param>
        public IDictionary<Guid, UnitSystem> LoadSystems(IUnitConverterRepository repository)
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("Systems") as XmlElement;
            var nodes = selectSingleNode.SelectNodes("System") as XmlNodeList;
            var systems = new Dictionary<Guid, UnitSystem>();

            foreach (XmlElement node in nodes)
            {
                var id = new Guid(node.Attributes["ID"].InnerText);
                var name = node.Attributes["Name"].InnerText;
                // Convert.ToBoolean accepts "True" or "False" in any letter case, the form
                // SaveSystems writes with Boolean.ToString; any other text throws a
                // FormatException.
                var resizeable = Convert.ToBoolean(node.Attributes["RemoveAllowed"].InnerText);
                // The same repository instance is handed to every UnitSystem that is built.
                systems.Add(id, new UnitSystem(id, name, resizeable, repository));
            }

            ReleaseFile();
            return systems;
        }

        /// <summary>
        /// Store modifications in the unit systems.
        /// </summary>
        /// <param name="systems"></param>
        public void SaveSystems(IDictionary<Guid, UnitSystem> systems)
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("Systems") as XmlElement;
            // Only the Systems section is emptied and rebuilt; the assignments in the
            // AssignedUnits section are not checked against the systems written here.
            selectSingleNode.RemoveAll();

            // alle Systeme durchlaufen und in XmlDokument ergänzen
            foreach (var system in systems)
            {
                var newElement = this._xmlDocument.CreateElement("System");
                selectSingleNode.AppendChild(newElement);

                var newAttribute = this._xmlDocument.CreateAttribute("ID");
                // UnitSystem exposes its key as Id, while Unit and Quantity use ID; the XML
                // attribute is named ID for all three.
                newAttribute.InnerText = system.Value.Id.ToString();
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Name");
                newAttribute.InnerText = system.Value.Name;
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("RemoveAllowed");
                newAttribute.InnerText = system.Value.RemoveAllowed.ToString();
                newElement.Attributes.Append(newAttribute);
            }

            WriteAndRefreshDocument();

            ReleaseFile();
        }

        /// <summary>
        /// Get units assignments.
        /// </summary>
        /// <param name="repository"></param>
        public IList<AssignedUnit> LoadAssignedUnits(IUnitConverterRepository repository)
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("AssignedUnits") as XmlElement;
            var nodes = selectSingleNode.SelectNodes("AssignedUnit") as XmlNodeList;
            // A list rather than a dictionary, so duplicate system, quantity and unit combinations
            // are kept, and the order of the file's elements is preserved.
            var systems = new List<AssignedUnit>();

            foreach (XmlElement node in nodes)
            {
                var system = new Guid(node.Attributes["System"].InnerText);
                var quantity = new Guid(node.Attributes["Quantity"].InnerText);
                var unit = new Guid(node.Attributes["Unit"].InnerText);

                // Standard is optional: when the attribute is missing, the assignment is treated
                // as non-standard, and only a present attribute is parsed as a Boolean.
                var standardAttribute = node.Attributes["Standard"];
                var standard = standardAttribute != null && Convert.ToBoolean(standardAttribute.InnerText);
                var assignedUnit = new AssignedUnit(system, quantity, unit, standard);
                systems.Add(assignedUnit);
            }

            ReleaseFile();
            return systems;
        }

        /// <summary>
        /// Store modifications in the units assignments.
        /// </summary>
        public void SaveAssignedUnits(IList<AssignedUnit> assignedUnits)
        {
            LoadDocument();

            var documentElement = this._xmlDocument.DocumentElement;
            var selectSingleNode = documentElement.SelectSingleNode("AssignedUnits") as XmlElement;

            // Every existing assignment is removed first, so the saved list replaces the stored
            // one in full and its order becomes the file order.
            selectSingleNode.RemoveAll();

            foreach (var assignedUnit in assignedUnits)
            {
                var newElement = this._xmlDocument.CreateElement("AssignedUnit");
                selectSingleNode.AppendChild(newElement);

                var newAttribute = this._xmlDocument.CreateAttribute("System");
                newAttribute.InnerText = assignedUnit.SystemId.ToString();
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Quantity");
                newAttribute.InnerText = assignedUnit.QuantityId.ToString();
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Unit");
                newAttribute.InnerText = assignedUnit.UnitId.ToString();
                newElement.Attributes.Append(newAttribute);

                newAttribute = this._xmlDocument.CreateAttribute("Standard");
                // Standard is always written, so after one save every AssignedUnit element carries
                // it and the missing-attribute case in LoadAssignedUnits only arises for elements
                // that never went through this method.
                newAttribute.InnerText = assignedUnit.IsStandard.ToString();
                newElement.Attributes.Append(newAttribute);
            }

            // Nothing reaches the disk until this call; if a step in the loop throws, the file
            // keeps its previous contents.
            WriteAndRefreshDocument();

            ReleaseFile();
        }

        #endregion
    }
}
