/*
 * Carries the three VerschaltungsKriterien settings between an XML element and a
 * BravoMex.PV.Models.VerschaltungsKriterien object, holding each as text in between. Load and Save
 * read and write the attributes, CopyTo parses the non-empty ones into the model, and AssignFrom
 * fills every field from the model.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using QuareTix.Common;
    using BravoMex.PV.Main.Properties;
    using AlsavexExpressions = System.Linq.Expressions;
    using System.Xml.Linq;

    internal class Verschaltungskriterien : BravoMex.PV.Main.ProgramManagement.Interfaces.IVerschaltungskriterien
    {
        private string anzahlWRTypen;
        private string isFreeMPP;
        private string isMaxBelegen;

        /// <exclude/>
        public Verschaltungskriterien()
        {
            this.anzahlWRTypen = string.Empty;
            this.isFreeMPP = string.Empty;
            this.isMaxBelegen = string.Empty;
        }

        /// <exclude/>
        public void Load(XElement parent)
        {

            // The element name has a capital K, unlike the class name, and must match the name
            // written by Save.
            XElement iniVerschaltungsKriterien = parent.Element("VerschaltungsKriterien");
            if (iniVerschaltungsKriterien != null)
            {
                this.anzahlWRTypen = AlsavexXmlReader.ReadAttribute(iniVerschaltungsKriterien, "AnzahlWRTypen", this.anzahlWRTypen);
                this.isFreeMPP = AlsavexXmlReader.ReadAttribute(iniVerschaltungsKriterien, "IsFreeMPP", this.isFreeMPP);
                this.isMaxBelegen = AlsavexXmlReader.ReadAttribute(iniVerschaltungsKriterien, "IsMaxBelegen", this.isMaxBelegen);
            }
        }

        /// <exclude/>
        public void Save(XElement parent)
        {

            XElement iniVerschaltungsKriterien = new XElement("VerschaltungsKriterien", new XAttribute("AnzahlWRTypen", this.anzahlWRTypen), new XAttribute("IsFreeMPP", this.isFreeMPP), new XAttribute("IsMaxBelegen", this.isMaxBelegen));
            parent.Add(iniVerschaltungsKriterien);
        }

        /// <exclude/>
        public void CopyTo(BravoMex.PV.Models.VerschaltungsKriterien kriterien)
        {
            // An empty field leaves the model's setting unchanged, so a fresh instance loaded from
            // a parent without the element changes nothing here.
            if (this.anzahlWRTypen != string.Empty)
            {
                kriterien.AnzahlWRTypen.Value = this.anzahlWRTypen.ToInt();
            }
            if (this.isFreeMPP != string.Empty)
            {
                kriterien.IsFreeMPP = this.isFreeMPP.ToBool();
            }
            if (this.isMaxBelegen != string.Empty)
            {
                kriterien.IsMaxBelegen = this.isMaxBelegen.ToBool();
            }
        }

        /// <exclude/>
        public void AssignFrom(BravoMex.PV.Models.VerschaltungsKriterien kriterien)
        {
            // All three fields are overwritten unconditionally, so a Save afterwards writes the
            // model's current values.
            this.anzahlWRTypen = kriterien.AnzahlWRTypen.Value.ToInvString();
            this.isFreeMPP = kriterien.IsFreeMPP.ToInvString();
            this.isMaxBelegen = kriterien.IsMaxBelegen.ToInvString();
        }
    }
}
