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
public class SimResultsXMLEnergiebilanzResultsVerschaltung
{
    private ResultType eB_PV0_PVGlobalstrahlungField;

    private ResultType eB_PV1a_PVBifacialityField;

    private ResultType eB_PV10_VerkabelungDCField;

    private ResultType eB_PV11_MoeglichePVEnergieField;

    private ResultType eB_PV12_AbregelungUField;

    private ResultType eB_PV12a_DcKopplungPvInBattField;

    private ResultType eB_PV12b_DcKopplungBattZuLastField;

    private ResultType eB_PV12c_AbregelungPDcStartField;

    private ResultType eB_PV13_AbregelungIField;

    private ResultType eB_PV14_AbregelungPDCField;

    private ResultType eB_PV15_AbregelungPACField;

    private ResultType eB_PV16_MPPAnpassungField;

    private ResultType eB_PV17_ErzeugtePVEnergieField;

    private ResultType eB_PV1_VerschmutzungField;

    private ResultType eB_PV2_STCKonversionField;

    private ResultType eB_PV3_PVNennenergieField;

    private ResultType eB_PV4_3D_ModulabschattungField;

    private ResultType eB_PV4_TeillastField;

    private ResultType eB_PV5_TemperaturField;

    private ResultType eB_PV6_DiodenVerlusteField;

    private ResultType eB_PV7_MismatchUserField;

    private ResultType eB_PV8_MismatchVerschaltungField;

    private ResultType eB_PV8a_PowerOptimizerVerlusteField;

    private ResultType eB_PV9_StringverkabelungField;

    public ResultType EB_PV0_PVGlobalstrahlung
    {
        get
        {
            return eB_PV0_PVGlobalstrahlungField;
        }
        set
        {
            eB_PV0_PVGlobalstrahlungField = value;
        }
    }

    public ResultType EB_PV1a_PVBifaciality
    {
        get
        {
            return eB_PV1a_PVBifacialityField;
        }
        set
        {
            eB_PV1a_PVBifacialityField = value;
        }
    }

    public ResultType EB_PV10_VerkabelungDC
    {
        get
        {
            return eB_PV10_VerkabelungDCField;
        }
        set
        {
            eB_PV10_VerkabelungDCField = value;
        }
    }

    public ResultType EB_PV11_MoeglichePVEnergie
    {
        get
        {
            return eB_PV11_MoeglichePVEnergieField;
        }
        set
        {
            eB_PV11_MoeglichePVEnergieField = value;
        }
    }

    public ResultType EB_PV12_AbregelungU
    {
        get
        {
            return eB_PV12_AbregelungUField;
        }
        set
        {
            eB_PV12_AbregelungUField = value;
        }
    }

    public ResultType EB_PV12a_DcKopplungPvInBatt
    {
        get
        {
            return eB_PV12a_DcKopplungPvInBattField;
        }
        set
        {
            eB_PV12a_DcKopplungPvInBattField = value;
        }
    }

    public ResultType EB_PV12b_DcKopplungBattZuLast
    {
        get
        {
            return eB_PV12b_DcKopplungBattZuLastField;
        }
        set
        {
            eB_PV12b_DcKopplungBattZuLastField = value;
        }
    }

    public ResultType EB_PV12c_AbregelungPDcStart
    {
        get
        {
            return eB_PV12c_AbregelungPDcStartField;
        }
        set
        {
            eB_PV12c_AbregelungPDcStartField = value;
        }
    }

    public ResultType EB_PV13_AbregelungI
    {
        get
        {
            return eB_PV13_AbregelungIField;
        }
        set
        {
            eB_PV13_AbregelungIField = value;
        }
    }

    public ResultType EB_PV14_AbregelungPDC
    {
        get
        {
            return eB_PV14_AbregelungPDCField;
        }
        set
        {
            eB_PV14_AbregelungPDCField = value;
        }
    }

    public ResultType EB_PV15_AbregelungPAC
    {
        get
        {
            return eB_PV15_AbregelungPACField;
        }
        set
        {
            eB_PV15_AbregelungPACField = value;
        }
    }

    public ResultType EB_PV16_MPPAnpassung
    {
        get
        {
            return eB_PV16_MPPAnpassungField;
        }
        set
        {
            eB_PV16_MPPAnpassungField = value;
        }
    }

    public ResultType EB_PV17_ErzeugtePVEnergie
    {
        get
        {
            return eB_PV17_ErzeugtePVEnergieField;
        }
        set
        {
            eB_PV17_ErzeugtePVEnergieField = value;
        }
    }

    public ResultType EB_PV1_Verschmutzung
    {
        get
        {
            return eB_PV1_VerschmutzungField;
        }
        set
        {
            eB_PV1_VerschmutzungField = value;
        }
    }

    public ResultType EB_PV2_STCKonversion
    {
        get
        {
            return eB_PV2_STCKonversionField;
        }
        set
        {
            eB_PV2_STCKonversionField = value;
        }
    }

    public ResultType EB_PV3_PVNennenergie
    {
        get
        {
            return eB_PV3_PVNennenergieField;
        }
        set
        {
            eB_PV3_PVNennenergieField = value;
        }
    }

    public ResultType EB_PV4_3D_Modulabschattung
    {
        get
        {
            return eB_PV4_3D_ModulabschattungField;
        }
        set
        {
            eB_PV4_3D_ModulabschattungField = value;
        }
    }

    public ResultType EB_PV4_Teillast
    {
        get
        {
            return eB_PV4_TeillastField;
        }
        set
        {
            eB_PV4_TeillastField = value;
        }
    }

    public ResultType EB_PV5_Temperatur
    {
        get
        {
            return eB_PV5_TemperaturField;
        }
        set
        {
            eB_PV5_TemperaturField = value;
        }
    }

    public ResultType EB_PV6_DiodenVerluste
    {
        get
        {
            return eB_PV6_DiodenVerlusteField;
        }
        set
        {
            eB_PV6_DiodenVerlusteField = value;
        }
    }

    public ResultType EB_PV7_MismatchUser
    {
        get
        {
            return eB_PV7_MismatchUserField;
        }
        set
        {
            eB_PV7_MismatchUserField = value;
        }
    }

    public ResultType EB_PV8_MismatchVerschaltung
    {
        get
        {
            return eB_PV8_MismatchVerschaltungField;
        }
        set
        {
            eB_PV8_MismatchVerschaltungField = value;
        }
    }

    public ResultType EB_PV8a_PowerOptimizerVerluste
    {
        get
        {
            return eB_PV8a_PowerOptimizerVerlusteField;
        }
        set
        {
            eB_PV8a_PowerOptimizerVerlusteField = value;
        }
    }

    public ResultType EB_PV9_Stringverkabelung
    {
        get
        {
            return eB_PV9_StringverkabelungField;
        }
        set
        {
            eB_PV9_StringverkabelungField = value;
        }
    }
}
