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
public class SimResultsXMLEnergiebilanzResultsWr
{
    private ResultType eB_WR0_EingangsEnergieField;

    private ResultType eB_WR1a_DcKopplungPvInBattField;

    private ResultType eB_WR1b_DcKopplungBattZuLastField;

    private ResultType eB_WR1_AbweichungUzuUnennField;

    private ResultType eB_WR2_DCACField;

    private ResultType eB_WR3_EigenverbrauchField;

    private ResultType eB_WR4_VerkabelungACField;

    private ResultType eB_WR5_PVEnergieACField;

    private ResultType eB_WR6_EingespeisteEnergieField;

    public ResultType EB_WR0_EingangsEnergie
    {
        get
        {
            return eB_WR0_EingangsEnergieField;
        }
        set
        {
            eB_WR0_EingangsEnergieField = value;
        }
    }

    public ResultType EB_WR1a_DcKopplungPvInBatt
    {
        get
        {
            return eB_WR1a_DcKopplungPvInBattField;
        }
        set
        {
            eB_WR1a_DcKopplungPvInBattField = value;
        }
    }

    public ResultType EB_WR1b_DcKopplungBattZuLast
    {
        get
        {
            return eB_WR1b_DcKopplungBattZuLastField;
        }
        set
        {
            eB_WR1b_DcKopplungBattZuLastField = value;
        }
    }

    public ResultType EB_WR1_AbweichungUzuUnenn
    {
        get
        {
            return eB_WR1_AbweichungUzuUnennField;
        }
        set
        {
            eB_WR1_AbweichungUzuUnennField = value;
        }
    }

    public ResultType EB_WR2_DCAC
    {
        get
        {
            return eB_WR2_DCACField;
        }
        set
        {
            eB_WR2_DCACField = value;
        }
    }

    public ResultType EB_WR3_Eigenverbrauch
    {
        get
        {
            return eB_WR3_EigenverbrauchField;
        }
        set
        {
            eB_WR3_EigenverbrauchField = value;
        }
    }

    public ResultType EB_WR4_VerkabelungAC
    {
        get
        {
            return eB_WR4_VerkabelungACField;
        }
        set
        {
            eB_WR4_VerkabelungACField = value;
        }
    }

    public ResultType EB_WR5_PVEnergieAC
    {
        get
        {
            return eB_WR5_PVEnergieACField;
        }
        set
        {
            eB_WR5_PVEnergieACField = value;
        }
    }

    public ResultType EB_WR6_EingespeisteEnergie
    {
        get
        {
            return eB_WR6_EingespeisteEnergieField;
        }
        set
        {
            eB_WR6_EingespeisteEnergieField = value;
        }
    }
}
