/*
 * Holds nine contact and image-path strings for the user and moves them to and from a child
 * element of a caller-supplied XML element. The constructor starts every property as an empty
 * string. Load copies attributes from the first matching child into the properties when that child
 * exists. Save builds a fresh child with one attribute per property and appends it to the parent.
 * Element and attribute names come from the project resources, so Load and Save match only while
 * both use the same resource entries.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using System.Xml.Linq;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;

    /// <summary>
    /// Hält die Benutzerdaten und liest bzw. schreibt sie in die XML-Konfiguration
    /// </summary>
    internal class Benutzerdaten : IUserData
    {
        #region constructors

        /// <summary>
        /// Every property starts as an empty string rather than null because the XAttribute
        /// constructor in Save rejects a null value, so an instance saved before any Load writes
        /// nine empty attributes.
        /// </summary>
        public Benutzerdaten()
        {
            this.Ansprechpartner = string.Empty;
            this.Unternehmen = string.Empty;
            this.Adresse1 = string.Empty;
            this.Adresse2 = string.Empty;
            this.Land = string.Empty;
            this.Telefon = string.Empty;
            this.Telefax = string.Empty;
            this.EMail = string.Empty;
            this.Bildpfad = string.Empty;
        }

        #endregion

        /// <summary>
        /// Holt oder setzt Land
        /// </summary>
        public string Land { get; set; }

        /// <summary>
        /// Holt oder setzt Adresse1
        /// </summary>
        public string Adresse1 { get; set; }

        /// <summary>
        /// Holt oder setzt Adresse2
        /// </summary>
        public string Adresse2 { get; set; }

        /// <summary>
        /// Holt oder setzt Ansprechpartner
        /// </summary>
        public string Ansprechpartner { get; set; }

        /// <summary>
        /// Holt oder setzt Bildpfad
        /// </summary>
        public string Bildpfad { get; set; }

        /// <summary>
        /// Holt oder setzt EMail
        /// </summary>
        public string EMail { get; set; }

        /// <summary>
        /// Holt oder setzt Telefax
        /// </summary>
        public string Telefax { get; set; }

        /// <summary>
        /// Holt oder setzt Telefon
        /// </summary>
        public string Telefon { get; set; }

        /// <summary>
        /// Holt oder setzt Unternehmen
        /// </summary>
        public string Unternehmen { get; set; }

        public void Load(XElement parent)
        {
            // Element returns only the first child with this name, so if Save was called more than
            // once on the same parent, the later copies are ignored here.
            XElement configuration = parent.Element(Properties.Resources.Benutzerdaten);
            // Without the child element, Load returns and every property keeps whatever it held
            // before, such as the empty strings from the constructor.
            if (configuration != null)
            {
                // Each property's current value goes to the reader as the third argument together
                // with the attribute name, and whatever the reader returns replaces the property.
                this.Ansprechpartner = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Ansprechpartner, this.Ansprechpartner);
                this.Unternehmen = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Unternehmen, this.Unternehmen);
                this.Adresse1 = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Adresse1, this.Adresse1);
                this.Adresse2 = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Adresse2, this.Adresse2);
                this.Land = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Land, this.Land);
                this.Telefon = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Telefon, this.Telefon);
                this.Telefax = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Telefax, this.Telefax);
                this.EMail = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.EMail, this.EMail);
                this.Bildpfad = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.Bildpfad, this.Bildpfad);
            }
        }

        public void Save(XElement parent)
        {
            // All nine attributes are written on every save, empty ones included, so the element
            // has the same shape however many fields were filled in.
            var configuration = new XElement(
                Properties.Resources.Benutzerdaten,
                new XAttribute(Properties.Resources.Ansprechpartner, this.Ansprechpartner),
                new XAttribute(Properties.Resources.Unternehmen, this.Unternehmen),
                new XAttribute(Properties.Resources.Adresse1, this.Adresse1),
                new XAttribute(Properties.Resources.Adresse2, this.Adresse2),
                new XAttribute(Properties.Resources.Land, this.Land),
                new XAttribute(Properties.Resources.Telefon, this.Telefon),
                new XAttribute(Properties.Resources.Telefax, this.Telefax),
                new XAttribute(Properties.Resources.EMail, this.EMail),
                new XAttribute(Properties.Resources.Bildpfad, this.Bildpfad));

            // Add appends without removing an existing child of the same name, so saving twice
            // into one parent leaves two elements, and Load reads only the first of them.
            parent.Add(configuration);
        }
    }
}
