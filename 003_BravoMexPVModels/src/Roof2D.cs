using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;

namespace BravoMex.PV.Models
{
    // Dieser Quellcode wurde automatisch generiert von xsd, Version=4.6.1055.0.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Roof2DReferencePVModule
    {

        private object pV_PowerField;

        private object pVModuleDescriptionField;

        private object abstandModuleYField;

        private object abstandModuleXField;

        private object isFieldItemHorizontalField;

        private object iDField;

        private object azimutField;

        private object neigungField;

        private object heightField;

        private object widthField;

        private object breitengradField;

        private object laengengradField;

        private object aufstaenderungswinkelField;

        private object orientierungZumDachField;

        private object istNeuesPVModulField;

        public object PV_Power
        {
            get
            {
                return this.pV_PowerField;
            }
            set
            {
                this.pV_PowerField = value;
            }
        }

        public object PVModuleDescription
        {
            get
            {
                return this.pVModuleDescriptionField;
            }
            set
            {
                this.pVModuleDescriptionField = value;
            }
        }

        public object AbstandModuleY
        {
            get
            {
                return this.abstandModuleYField;
            }
            set
            {
                this.abstandModuleYField = value;
            }
        }

        public object AbstandModuleX
        {
            get
            {
                return this.abstandModuleXField;
            }
            set
            {
                this.abstandModuleXField = value;
            }
        }

        public object IsFieldItemHorizontal
        {
            get
            {
                return this.isFieldItemHorizontalField;
            }
            set
            {
                this.isFieldItemHorizontalField = value;
            }
        }

        public object ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public object Azimut
        {
            get
            {
                return this.azimutField;
            }
            set
            {
                this.azimutField = value;
            }
        }

        public object Neigung
        {
            get
            {
                return this.neigungField;
            }
            set
            {
                this.neigungField = value;
            }
        }

        public object Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public object Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public object Breitengrad
        {
            get
            {
                return this.breitengradField;
            }
            set
            {
                this.breitengradField = value;
            }
        }

        public object Laengengrad
        {
            get
            {
                return this.laengengradField;
            }
            set
            {
                this.laengengradField = value;
            }
        }

        public object Aufstaenderungswinkel
        {
            get
            {
                return this.aufstaenderungswinkelField;
            }
            set
            {
                this.aufstaenderungswinkelField = value;
            }
        }

        public object OrientierungZumDach
        {
            get
            {
                return this.orientierungZumDachField;
            }
            set
            {
                this.orientierungZumDachField = value;
            }
        }

        public object IstNeuesPVModul
        {
            get
            {
                return this.istNeuesPVModulField;
            }
            set
            {
                this.istNeuesPVModulField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RoofItemType
    {

        private PointType[] pointField;

        private string nameField;

        private PointType ofsField;

        private string colorField;

        private RoofItemTypeRandabstand[] randabstandField;

        private string isBlockedField;

        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public PointType[] Point
        {
            get
            {
                return this.pointField;
            }
            set
            {
                this.pointField = value;
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public PointType Ofs
        {
            get
            {
                return this.ofsField;
            }
            set
            {
                this.ofsField = value;
            }
        }

        public string Color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Randabstand")]
        public RoofItemTypeRandabstand[] Randabstand
        {
            get
            {
                return this.randabstandField;
            }
            set
            {
                this.randabstandField = value;
            }
        }

        public string IsBlocked
        {
            get
            {
                return this.isBlockedField;
            }
            set
            {
                this.isBlockedField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PointType
    {

        private string xField;

        private string yField;

        public string X
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }

        public string Y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RoofItemTypeRandabstand
    {

        private string randAbstField;

        private PointType pk1Field;

        private PointType pk2Field;

        public string RandAbst
        {
            get
            {
                return this.randAbstField;
            }
            set
            {
                this.randAbstField = value;
            }
        }

        public PointType Pk1
        {
            get
            {
                return this.pk1Field;
            }
            set
            {
                this.pk1Field = value;
            }
        }

        public PointType Pk2
        {
            get
            {
                return this.pk2Field;
            }
            set
            {
                this.pk2Field = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Roof2DAllocationField
    {

        private RoofItemType roofItemField;

        private RoofItemType[] allocationFieldItemsField;

        private object isHorizontalField;

        private object abstandModuleYField;

        private object abstandModuleXField;

        public RoofItemType RoofItem
        {
            get
            {
                return this.roofItemField;
            }
            set
            {
                this.roofItemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AllocationFieldItems")]
        public RoofItemType[] AllocationFieldItems
        {
            get
            {
                return this.allocationFieldItemsField;
            }
            set
            {
                this.allocationFieldItemsField = value;
            }
        }

        public object IsHorizontal
        {
            get
            {
                return this.isHorizontalField;
            }
            set
            {
                this.isHorizontalField = value;
            }
        }

        public object AbstandModuleY
        {
            get
            {
                return this.abstandModuleYField;
            }
            set
            {
                this.abstandModuleYField = value;
            }
        }

        public object AbstandModuleX
        {
            get
            {
                return this.abstandModuleXField;
            }
            set
            {
                this.abstandModuleXField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Roof2D
    {

        private Roof2DReferencePVModule referencePVModuleField;

        private RoofItemType[] restrictedAreaField;

        private object versionField;

        private Roof2DAllocationField[] allocationFieldField;

        private Roof2DProjektdaten projektdatenField;

        private Roof2DRoof roofField;

        public Roof2DReferencePVModule ReferencePVModule
        {
            get
            {
                return this.referencePVModuleField;
            }
            set
            {
                this.referencePVModuleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RestrictedArea")]
        public RoofItemType[] RestrictedArea
        {
            get
            {
                return this.restrictedAreaField;
            }
            set
            {
                this.restrictedAreaField = value;
            }
        }

        public object Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AllocationField")]
        public Roof2DAllocationField[] AllocationField
        {
            get
            {
                return this.allocationFieldField;
            }
            set
            {
                this.allocationFieldField = value;
            }
        }

        public Roof2DProjektdaten Projektdaten
        {
            get
            {
                return this.projektdatenField;
            }
            set
            {
                this.projektdatenField = value;
            }
        }

        public Roof2DRoof Roof
        {
            get
            {
                return this.roofField;
            }
            set
            {
                this.roofField = value;
            }
        }
    }

}
