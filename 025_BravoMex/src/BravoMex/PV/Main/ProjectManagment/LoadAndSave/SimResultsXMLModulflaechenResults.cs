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
public class SimResultsXMLModulflaechenResults
{
    private string guid_AreaField;

    private ResultType performanceRatioField;

    private ResultType pVEnergyACField;

    private ResultType specificAnnualEnergyYieldField;

    public string Guid_Area
    {
        get
        {
            return guid_AreaField;
        }
        set
        {
            guid_AreaField = value;
        }
    }

    public ResultType PerformanceRatio
    {
        get
        {
            return performanceRatioField;
        }
        set
        {
            performanceRatioField = value;
        }
    }

    public ResultType PVEnergyAC
    {
        get
        {
            return pVEnergyACField;
        }
        set
        {
            pVEnergyACField = value;
        }
    }

    public ResultType SpecificAnnualEnergyYield
    {
        get
        {
            return specificAnnualEnergyYieldField;
        }
        set
        {
            specificAnnualEnergyYieldField = value;
        }
    }
}
