using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace QuareTix.PV.Serialization
{
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum ItemChoiceType
    {
        Mauer,
        Schornstein
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        DachGaube,
        DachKamin,
        Fenster,
        Modul,
        ModulFormation,
        ModulReihe,
        SperrZone
    }

    [Serializable]
    [XmlType(IncludeInSchema = false)]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum ItemChoiceType2
    {
        Abhang,
        Baum,
        BelegFL,
        BezugsFlaechenObjekt,
        Brandmauer,
        DachGeschoss,
        Gaube,
        Gruppenobjekt,
        Hfgk_XML,
        HorizontIcon,
        HorizontLinie,
        HuellFlaechenObj,
        Mauer,
        MeshObj,
        ModulFormation,
        Modulreihe,
        ModulreihenFormation,
        Parabolantenne,
        Polygon3D,
        RandAbst_HuellFL,
        Tracker,
        TrackerGestell,
        VarHaus,
        [XmlEnum("X-Objekt")]
        XObjekt
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        Mast,
        Winkelstütze
    }
}
