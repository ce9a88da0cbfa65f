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
public class SimResultsXMLEnergiebilanzResultsPVFeld
{
    private ResultType eB_Meteo0_GlobalstrahlungHorizontalField;

    private ResultType eB_Meteo1_AbweichungVomStandardspektrumField;

    private ResultType eB_Meteo2_AufständerungField;

    private ResultType eB_Meteo2_a_BodenreflexionField;

    private ResultType eB_Meteo3_VerschattungField;

    private ResultType eB_Meteo4_ReflexionField;

    private ResultType eB_Meteo4a_BacksideIrradianceField;

    private ResultType eB_Meteo5_GlobalstrahlungAufModulField;

    public ResultType EB_Meteo0_GlobalstrahlungHorizontal
    {
        get
        {
            return eB_Meteo0_GlobalstrahlungHorizontalField;
        }
        set
        {
            eB_Meteo0_GlobalstrahlungHorizontalField = value;
        }
    }

    public ResultType EB_Meteo1_AbweichungVomStandardspektrum
    {
        get
        {
            return eB_Meteo1_AbweichungVomStandardspektrumField;
        }
        set
        {
            eB_Meteo1_AbweichungVomStandardspektrumField = value;
        }
    }

    public ResultType EB_Meteo2_Aufständerung
    {
        get
        {
            return eB_Meteo2_AufständerungField;
        }
        set
        {
            eB_Meteo2_AufständerungField = value;
        }
    }

    public ResultType EB_Meteo2_a_Bodenreflexion
    {
        get
        {
            return eB_Meteo2_a_BodenreflexionField;
        }
        set
        {
            eB_Meteo2_a_BodenreflexionField = value;
        }
    }

    public ResultType EB_Meteo3_Verschattung
    {
        get
        {
            return eB_Meteo3_VerschattungField;
        }
        set
        {
            eB_Meteo3_VerschattungField = value;
        }
    }

    public ResultType EB_Meteo4_Reflexion
    {
        get
        {
            return eB_Meteo4_ReflexionField;
        }
        set
        {
            eB_Meteo4_ReflexionField = value;
        }
    }

    public ResultType EB_Meteo4a_BacksideIrradiance
    {
        get
        {
            return eB_Meteo4a_BacksideIrradianceField;
        }
        set
        {
            eB_Meteo4a_BacksideIrradianceField = value;
        }
    }

    public ResultType EB_Meteo5_GlobalstrahlungAufModul
    {
        get
        {
            return eB_Meteo5_GlobalstrahlungAufModulField;
        }
        set
        {
            eB_Meteo5_GlobalstrahlungAufModulField = value;
        }
    }
}
