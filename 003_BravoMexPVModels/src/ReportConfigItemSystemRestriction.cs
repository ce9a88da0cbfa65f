using System;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Systemart-Einschränkung eines Berichts-Vorlagen-Eintrags
    /// </summary>
    [Flags]
    public enum ReportConfigItemSystemRestriction : uint
    {
        /// <summary>
        /// Keine
        /// </summary>
        None = 0,
        /// <summary>
        /// 2D
        /// </summary>
        TwoD = 1 << 0,
        /// <summary>
        /// 3D
        /// </summary>
        ThreeD = 1 << 1,
        /// <summary>
        /// Dachplan
        /// </summary>
        RoofPlan = 1 << 2,
        /// <summary>
        /// Foto-Plan
        /// </summary>
        PhotoPlan = 1 << 3,
        /// <summary>
        /// Offgrid
        /// </summary>
        OffGrid = 1 << 4,
        /// <summary>
        /// Ongrid
        /// </summary>
        OnGrid = 1 << 5,
        /// <summary>
        /// Elektro-Fahrzeug
        /// </summary>
        ElectricVehicle = 1 << 6,
        /// <summary>
        /// Zusatz-Generator
        /// </summary>
        BackupGenerator = 1 << 7,
        /// <summary>
        /// Batterie
        /// </summary>
        Battery = 1 << 8,
        /// <summary>
        /// EnEV
        /// </summary>
        Enev = 1 << 9,
        /// <summary>
        /// Netzeinspeisungsvergütung
        /// </summary>
        Netmetering = 1 << 10,
        /// <summary>
        /// Batterie-System
        /// </summary>
        BatterySystem = 1 << 11,
        /// <summary>
        /// 3D-Screenshot
        /// </summary>
        ThreeDScreenshot = 1 << 12,
        /// <summary>
        /// Bemaßungsplan
        /// </summary>
        DimensioningPlan = 1 << 13,
        /// <summary>
        /// Strangplan
        /// </summary>
        StringPlan = 1 << 14,
        /// <summary>
        /// Kabelplan
        /// </summary>
        CablePlan = 1 << 15,
        /// <summary>
        /// Ohne Polystring
        /// </summary>
        NoPolystring = 1 << 16,
    }
}
