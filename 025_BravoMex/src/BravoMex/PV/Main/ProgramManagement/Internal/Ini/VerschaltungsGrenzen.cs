/*
 * Holds the VerschaltungsGrenzen settings as raw attribute text so they can move between an XML
 * element and a BravoMex.PV.Models.VerschaltungsGrenzen object. Load reads the attributes of a
 * VerschaltungsGrenzen child into string fields, and CopyTo parses the non-empty ones into the
 * model as doubles or booleans. In the other direction, AssignFrom turns every model value into
 * text and Save writes all of them back as one new child element. Because the strings sit between
 * the two sides, a setting never filled stays empty and leaves the model's own value in place when
 * copied.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using QuareTix.Common;
    using BravoMex.PV.Main.Properties;
    using AlsavexExpressions = System.Linq.Expressions;
    using System.Xml.Linq;

    /// <summary>
    /// Each of the twenty-five settings lives in one string field and appears once in the
    /// constructor, Load, Save, CopyTo and AssignFrom, so adding or renaming a setting means
    /// changing all five places in step.
    /// </summary>
    internal class VerschaltungsGrenzen : BravoMex.PV.Main.ProgramManagement.Interfaces.IVerschaltungsGrenzen
    {
        /// <summary>
        /// Fields hold the text exactly as read from or written to XML; the empty string marks a
        /// setting that has not been supplied, and CopyTo skips those.
        /// </summary>
        private string absMaxIwr;
        private string absMaxDimFaktor;
        private string absMaxMppUFaktor;
        private string absMinDimFaktor;
        private string absMinMppUFaktor;
        private string gLeerU;
        private string gMaxMppU;
        private string gMinMppU;
        private string istDimFaktorBerechnen;
        private string istSchieflast;
        private string relMaxIwr;
        private string relMaxDimFaktor;
        private string relMaxMppUFaktor;
        private string relMinDimFaktor;
        private string relMinMppUFaktor;
        private string schieflast;
        private string tLeerU;
        private string tMaxMppU;
        private string tMinMppU;
        private string istMaxSystemSpannung;
        private string maxSystemSpannung;
        private string necTemperatures;
        private string allowInvalidConfiguration;
        private string istIEC60364_K1;
        private string iEC60364_K1;

        /// <exclude/>
        public VerschaltungsGrenzen()
        {
            // Starting every field as empty means a fresh instance has nothing to copy, so CopyTo
            // on it changes nothing, and Save can build its attributes without a null value, which
            // the XAttribute constructor rejects with ArgumentNullException.
            this.absMaxIwr = string.Empty;
            this.absMaxDimFaktor = string.Empty;
            this.absMaxMppUFaktor = string.Empty;
            this.absMinDimFaktor = string.Empty;
            this.absMinMppUFaktor = string.Empty;
            this.gLeerU = string.Empty;
            this.gMaxMppU = string.Empty;
            this.gMinMppU = string.Empty;
            this.istDimFaktorBerechnen = string.Empty;
            this.istSchieflast = string.Empty;
            this.relMaxIwr = string.Empty;
            this.relMaxDimFaktor = string.Empty;
            this.relMaxMppUFaktor = string.Empty;
            this.relMinDimFaktor = string.Empty;
            this.relMinMppUFaktor = string.Empty;
            this.schieflast = string.Empty;
            this.tLeerU = string.Empty;
            this.tMaxMppU = string.Empty;
            this.tMinMppU = string.Empty;
            this.istMaxSystemSpannung = string.Empty;
            this.maxSystemSpannung = string.Empty;
            this.necTemperatures = string.Empty;
            this.allowInvalidConfiguration = string.Empty;
            this.istIEC60364_K1 = string.Empty;
            this.iEC60364_K1 = string.Empty;
        }

        /// <exclude/>
        public void Load(XElement parent)
        {

            // Element returns the first child with this exact name, or null; with no such child
            // every field keeps its current value.
            XElement iniVerschaltungsGrenzen = parent.Element("VerschaltungsGrenzen");
            if (iniVerschaltungsGrenzen != null)
            {
                // Attribute names here must match those used in Save exactly, including the
                // underscores in G_LeerU, T_MaxMppU and the like, or a saved value would not be
                // read back into its field.
                this.absMaxIwr = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "AbsMaxIwr", this.absMaxIwr);
                this.absMaxDimFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "AbsMaxDimFaktor", this.absMaxDimFaktor);
                this.absMaxMppUFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "AbsMaxMppUFaktor", this.absMaxMppUFaktor);
                this.absMinDimFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "AbsMinDimFaktor", this.absMinDimFaktor);
                this.absMinMppUFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "AbsMinMppUFaktor", this.absMinMppUFaktor);
                this.gLeerU = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "G_LeerU", this.gLeerU);
                this.gMaxMppU = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "G_MaxMppU", this.gMaxMppU);
                this.gMinMppU = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "G_MinMppU", this.gMinMppU);
                this.istDimFaktorBerechnen = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "IstDimFaktorBerechnen", this.istDimFaktorBerechnen);
                this.istSchieflast = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "IstSchieflast", this.istSchieflast);
                this.relMaxIwr = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "RelMaxIwr", this.relMaxIwr);
                this.relMaxDimFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "RelMaxDimFaktor", this.relMaxDimFaktor);
                this.relMaxMppUFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "RelMaxMppUFaktor", this.relMaxMppUFaktor);
                this.relMinDimFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "RelMinDimFaktor", this.relMinDimFaktor);
                this.relMinMppUFaktor = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "RelMinMppUFaktor", this.relMinMppUFaktor);
                this.schieflast = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "Schieflast", this.schieflast);
                this.tLeerU = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "T_LeerU", this.tLeerU);
                this.tMaxMppU = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "T_MaxMppU", this.tMaxMppU);
                this.tMinMppU = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "T_MinMppU", this.tMinMppU);
                this.istMaxSystemSpannung = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "IstMaxSystemSpannung", this.istMaxSystemSpannung);
                this.maxSystemSpannung = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "MaxSystemSpannung", this.maxSystemSpannung);
                this.necTemperatures = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "NecTemperatures", this.necTemperatures);
                this.allowInvalidConfiguration = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "AllowInvalidConfiguration", this.allowInvalidConfiguration);
                this.istIEC60364_K1 = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "IstIEC60364_K1", this.istIEC60364_K1);
                this.iEC60364_K1 = AlsavexXmlReader.ReadAttribute(iniVerschaltungsGrenzen, "IEC60364_K1", this.iEC60364_K1);
            }
        }

        /// <exclude/>
        public void Save(XElement parent)
        {

            // All twenty-five attributes are written every time, empty ones included, so a setting
            // never supplied is saved as an empty attribute rather than left out.
            XElement iniVerschaltungsGrenzen = new XElement("VerschaltungsGrenzen", new XAttribute("AbsMaxIwr", this.absMaxIwr), new XAttribute("AbsMaxDimFaktor", this.absMaxDimFaktor), new XAttribute("AbsMaxMppUFaktor", this.absMaxMppUFaktor), new XAttribute("AbsMinDimFaktor", this.absMinDimFaktor), new XAttribute("AbsMinMppUFaktor", this.absMinMppUFaktor), new XAttribute("G_LeerU", this.gLeerU), new XAttribute("G_MaxMppU", this.gMaxMppU), new XAttribute("G_MinMppU", this.gMinMppU), new XAttribute("IstDimFaktorBerechnen", this.istDimFaktorBerechnen), new XAttribute("IstSchieflast", this.istSchieflast), new XAttribute("RelMaxIwr", this.relMaxIwr), new XAttribute("RelMaxDimFaktor", this.relMaxDimFaktor), new XAttribute("RelMaxMppUFaktor", this.relMaxMppUFaktor), new XAttribute("RelMinDimFaktor", this.relMinDimFaktor), new XAttribute("RelMinMppUFaktor", this.relMinMppUFaktor), new XAttribute("Schieflast", this.schieflast), new XAttribute("T_LeerU", this.tLeerU), new XAttribute("T_MaxMppU", this.tMaxMppU), new XAttribute("T_MinMppU", this.tMinMppU), new XAttribute("IstMaxSystemSpannung", this.istMaxSystemSpannung), new XAttribute("MaxSystemSpannung", this.maxSystemSpannung), new XAttribute("NecTemperatures", this.necTemperatures), new XAttribute("AllowInvalidConfiguration", this.allowInvalidConfiguration), new XAttribute("IstIEC60364_K1", this.istIEC60364_K1), new XAttribute("IEC60364_K1", this.iEC60364_K1));
            // Add appends rather than replacing, so a parent that already has a
            // VerschaltungsGrenzen child ends up with two, and Load only reads the first of them.
            parent.Add(iniVerschaltungsGrenzen);
        }

        /// <exclude/>
        public void CopyTo(BravoMex.PV.Models.VerschaltungsGrenzen grenzen)
        {
            if (this.absMaxIwr != string.Empty)
            {
                grenzen.AbsMaxIwr.Value = this.absMaxIwr.ToDouble();
            }
            if (this.absMaxDimFaktor != string.Empty)
            {
                grenzen.AbsMaxDimFaktor.Value = this.absMaxDimFaktor.ToDouble();
            }
            if (this.absMaxMppUFaktor != string.Empty)
            {
                grenzen.AbsMaxMppUFaktor.Value = this.absMaxMppUFaktor.ToDouble();
            }
            if (this.absMinDimFaktor != string.Empty)
            {
                grenzen.AbsMinDimFaktor.Value = this.absMinDimFaktor.ToDouble();
            }
            if (this.absMinMppUFaktor != string.Empty)
            {
                grenzen.AbsMinMppUFaktor.Value = this.absMinMppUFaktor.ToDouble();
            }
            if (this.gLeerU != string.Empty)
            {
                grenzen.GLeerU.Value = this.gLeerU.ToDouble();
            }
            if (this.gMaxMppU != string.Empty)
            {
                grenzen.GMaxMppU.Value = this.gMaxMppU.ToDouble();
            }
            if (this.gMinMppU != string.Empty)
            {
                grenzen.GMinMppU.Value = this.gMinMppU.ToDouble();
            }
            if (this.istDimFaktorBerechnen != string.Empty)
            {
                // Boolean settings are assigned directly, not through a Value property like the
                // numeric ones.
                grenzen.IstDimFaktorBerechnen = this.istDimFaktorBerechnen.ToBool();
            }
            if (this.istSchieflast != string.Empty)
            {
                grenzen.IstSchieflast = this.istSchieflast.ToBool();
            }
            if (this.relMaxIwr != string.Empty)
            {
                grenzen.RelMaxIwr.Value = this.relMaxIwr.ToDouble();
            }
            if (this.relMaxDimFaktor != string.Empty)
            {
                grenzen.RelMaxDimFaktor.Value = this.relMaxDimFaktor.ToDouble();
            }
            if (this.relMaxMppUFaktor != string.Empty)
            {
                grenzen.RelMaxMppUFaktor.Value = this.relMaxMppUFaktor.ToDouble();
            }
            if (this.relMinDimFaktor != string.Empty)
            {
                grenzen.RelMinDimFaktor.Value = this.relMinDimFaktor.ToDouble();
            }
            if (this.relMinMppUFaktor != string.Empty)
            {
                grenzen.RelMinMppUFaktor.Value = this.relMinMppUFaktor.ToDouble();
            }
            if (this.schieflast != string.Empty)
            {
                grenzen.Schieflast.Value = this.schieflast.ToDouble();
            }
            if (this.tLeerU != string.Empty)
            {
                // The model spells these three as TleerU, TmaxMppU and TminMppU, unlike the tLeerU
                // field and the T_LeerU attribute.
                grenzen.TleerU.Value = this.tLeerU.ToDouble();
            }
            if (this.tMaxMppU != string.Empty)
            {
                grenzen.TmaxMppU.Value = this.tMaxMppU.ToDouble();
            }
            if (this.tMinMppU != string.Empty)
            {
                grenzen.TminMppU.Value = this.tMinMppU.ToDouble();
            }
            if (this.istMaxSystemSpannung != string.Empty)
            {
                grenzen.IstMaxSystemSpannung = this.istMaxSystemSpannung.ToBool();
            }
            if (this.maxSystemSpannung != string.Empty)
            {
                grenzen.MaxSystemSpannung.Value = this.maxSystemSpannung.ToDouble();
            }
            if (this.necTemperatures != string.Empty)
            {
                grenzen.NecTemperatures = this.necTemperatures.ToBool();
            }
            if (this.allowInvalidConfiguration != string.Empty)
            {
                grenzen.AllowInvalidConfiguration = this.allowInvalidConfiguration.ToBool();
            }
            if (this.istIEC60364_K1 != string.Empty)
            {
                grenzen.IstIEC60364_K1 = this.istIEC60364_K1.ToBool();
            }
            // The number and its flag are copied independently, each only when its own text is
            // non-empty, as with IstSchieflast and Schieflast or IstMaxSystemSpannung and
            // MaxSystemSpannung; a flag can therefore reach the model without its value, or the
            // reverse.
            if (this.iEC60364_K1 != string.Empty)
            {
                grenzen.IEC60364_K1.Value = this.iEC60364_K1.ToDouble();
            }
        }

        /// <exclude/>
        public void AssignFrom(BravoMex.PV.Models.VerschaltungsGrenzen grenzen)
        {
            // Every field is overwritten from the model with no check, the reverse of the guarded
            // copy in CopyTo, so calling this and then Save records all current model values;
            // numeric settings are read from Value and booleans directly, each turned into text
            // with ToInvString.
            this.absMaxIwr = grenzen.AbsMaxIwr.Value.ToInvString();
            this.absMaxDimFaktor = grenzen.AbsMaxDimFaktor.Value.ToInvString();
            this.absMaxMppUFaktor = grenzen.AbsMaxMppUFaktor.Value.ToInvString();
            this.absMinDimFaktor = grenzen.AbsMinDimFaktor.Value.ToInvString();
            this.absMinMppUFaktor = grenzen.AbsMinMppUFaktor.Value.ToInvString();
            this.gLeerU = grenzen.GLeerU.Value.ToInvString();
            this.gMaxMppU = grenzen.GMaxMppU.Value.ToInvString();
            this.gMinMppU = grenzen.GMinMppU.Value.ToInvString();
            this.istDimFaktorBerechnen = grenzen.IstDimFaktorBerechnen.ToInvString();
            this.istSchieflast = grenzen.IstSchieflast.ToInvString();
            this.relMaxIwr = grenzen.RelMaxIwr.Value.ToInvString();
            this.relMaxDimFaktor = grenzen.RelMaxDimFaktor.Value.ToInvString();
            this.relMaxMppUFaktor = grenzen.RelMaxMppUFaktor.Value.ToInvString();
            this.relMinDimFaktor = grenzen.RelMinDimFaktor.Value.ToInvString();
            this.relMinMppUFaktor = grenzen.RelMinMppUFaktor.Value.ToInvString();
            this.schieflast = grenzen.Schieflast.Value.ToInvString();
            this.tLeerU = grenzen.TleerU.Value.ToInvString();
            this.tMaxMppU = grenzen.TmaxMppU.Value.ToInvString();
            this.tMinMppU = grenzen.TminMppU.Value.ToInvString();
            this.istMaxSystemSpannung = grenzen.IstMaxSystemSpannung.ToInvString();
            this.maxSystemSpannung = grenzen.MaxSystemSpannung.Value.ToInvString();
            this.necTemperatures = grenzen.NecTemperatures.ToInvString();
            this.allowInvalidConfiguration = grenzen.AllowInvalidConfiguration.ToInvString();
            this.istIEC60364_K1 = grenzen.IstIEC60364_K1.ToInvString();
            this.iEC60364_K1 = grenzen.IEC60364_K1.Value.ToInvString();
        }
    }
}
