using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave;

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
[GeneratedCode("xsd", "4.8.3928.0")]
public class SimResultsXMLClusterResult
{
    private ResultType sOCField;

    private ResultType batterieSchonbetriebField;

    private ResultType zyklenbelastungField;

    private ResultType lebensdauerBatterieField;

    public ResultType SOC
    {
        get
        {
            return sOCField;
        }
        set
        {
            sOCField = value;
        }
    }

    public ResultType BatterieSchonbetrieb
    {
        get
        {
            return batterieSchonbetriebField;
        }
        set
        {
            batterieSchonbetriebField = value;
        }
    }

    public ResultType Zyklenbelastung
    {
        get
        {
            return zyklenbelastungField;
        }
        set
        {
            zyklenbelastungField = value;
        }
    }

    public ResultType LebensdauerBatterie
    {
        get
        {
            return lebensdauerBatterieField;
        }
        set
        {
            lebensdauerBatterieField = value;
        }
    }
}
