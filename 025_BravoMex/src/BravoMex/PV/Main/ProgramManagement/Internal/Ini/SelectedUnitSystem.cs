/*
 * Holds the id of the chosen unit system as a string, reads it from an attribute on the given
 * element and writes it back as a SelectedUnitSystem element.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class SelectedUnitSystem
    {
        #region Members

        private string unitSystemId;

        #endregion

        #region Constructors and Destructors

        public SelectedUnitSystem()
        {
            // Starts empty, so a Load that finds no attribute leaves an empty id.
            UnitSystemId = string.Empty;
        }

        #endregion

        #region Public Methods and Properties

        public string UnitSystemId
        {
            get
            {
                return unitSystemId;
            }
            set
            {
                unitSystemId = value;
            }
        }

        public void Load(XElement elem)
        {
            // XML attribute names are unique within an element, so this matches at most once. The
            // attribute is read from elem itself, not from a child element.
            foreach (XAttribute attr in elem.Attributes().Where(attr => attr.Name == "UnitSystemId"))
            {
                UnitSystemId = Convert.ToString(attr.Value);
            }
        }

        public XElement Save()
        {
            // Returns a new element rather than adding it to a parent; the caller decides where it
            // goes.
            return new XElement("SelectedUnitSystem", new XAttribute("UnitSystemId", UnitSystemId));
        }
        #endregion
    }
}
