/*
 * Gives XmlSerializer a class for each of these elements so that files containing them can be read
 * and written. Most classes are declared here without members. For such a class, XmlSerializer
 * skips the child elements and attributes it has no member for, so the element reads as an empty
 * object, is written back as an empty element, and its content does not survive a round trip. The
 * anonymous types (XmlType AnonymousType=true) carry no schema type name, while HorizontType is a
 * named type. Only ZeichenObjektTypeSpezifDatenModulreihenFormation keeps data: a MoSys_GUID
 * string and the ModulreiheSparVar entries.
 */
namespace QuareTix.PV.Serialization {
    // Element types of the 3D planning XML files that the classes beside this file name;
    // written from what the readers and writers use of them.

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeZuordn_XML {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenTracker {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenTrackerGestell {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenVarHaus {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenPolygon3D {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenHorizontIcon {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenXObjekt {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenMeshObj {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenModulFormation {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenModulreihe {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenHuellFlaechenObj {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HorizontType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZeichenObjektTypeSpezifDatenModulreihenFormation {
        
        /// <summary>
        /// A missing MoSys_GUID element leaves this null, and an empty one gives an empty string.
        /// </summary>
        private string moSys_GUIDField;
        
        /// <summary>
        /// Kept as text; nothing here parses it or checks its GUID form.
        /// </summary>
        public string MoSys_GUID {
            get {
                return this.moSys_GUIDField;
            }
            set {
                this.moSys_GUIDField = value;
            }
        }
        
        /// <summary>
        /// Null until it is set; serializing writes no element for a null array.
        /// </summary>
        private ModulreiheSparVarType[] modulreiheSparVarField;
        
        /// <summary>
        /// Each entry is written as its own ModulreiheSparVar element directly inside this one,
        /// with no wrapper element, and reading gathers all of them into the array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ModulreiheSparVar")]
        public ModulreiheSparVarType[] ModulreiheSparVar {
            get {
                return this.modulreiheSparVarField;
            }
            set {
                this.modulreiheSparVarField = value;
            }
        }
    }

}
