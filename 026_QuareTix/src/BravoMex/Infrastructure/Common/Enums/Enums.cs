/*
 * Declares the enums for page units, paper formats, legend positions, fit and color options,
 * consumer drawing and plan element kinds, with an EnumIdString attribute on every member that
 * carries an identifier string. PageUnits, PaperFormat, PlanLegendPosition and FitOption number
 * their members implicitly from zero in declared order, so moving or inserting a member shifts
 * every later value. ColorOption is a [Flags] set of single bits, while ConsumersDrawingOption and
 * PlanElementType write out every value. The enums hold no state and need no call order; they only
 * supply values and id strings.
 */
using System;

namespace BravoMex.Infrastructure.Common.Enums
{
  /// <summary>
  /// Unit system for sizes (we use IDs for easy use with combo boxes)
  /// </summary>
  public enum PageUnits
  {
    /// <summary>
    /// Values come from position: Millimeter 0, Inch 1, Points 2, so an uninitialized PageUnits
    /// field reads as Millimeter and reordering changes what any stored or cast number means.
    /// </summary>
    [EnumIdString("PageUnits_mm")]
    Millimeter,
    [EnumIdString("PageUnits_in")]
    Inch,
    [EnumIdString("PageUnits_pt")]
    Points
  };


  /// <summary>
  /// Type of paper size (we use IDs for easy use with combo boxes)
  /// </summary>
  public enum PaperFormat
  {
    /// <summary>
    /// Custom is 0 and so the default of any PaperFormat field; DINA0 to DINA7 follow as 1 to 8,
    /// which makes DINA4 equal to 5.
    /// </summary>
    [EnumIdString("PaperFormat_Custom")]
    Custom,
    [EnumIdString("PaperFormat_DINA0")]
    DINA0,
    [EnumIdString("PaperFormat_DINA1")]
    DINA1,
    [EnumIdString("PaperFormat_DINA2")]
    DINA2,
    [EnumIdString("PaperFormat_DINA3")]
    DINA3,
    [EnumIdString("PaperFormat_DINA4")]
    DINA4,
    [EnumIdString("PaperFormat_DINA5")]
    DINA5,
    [EnumIdString("PaperFormat_DINA6")]
    DINA6,
    [EnumIdString("PaperFormat_DINA7")]
    DINA7,
    /// <summary>
    /// The US formats continue the count after DINA7: USLetter 9, USLegal 10, USLedger 11; a format
    /// inserted above them would renumber all three.
    /// </summary>
    [EnumIdString("PaperFormat_USLetter")]
    USLetter,
    [EnumIdString("PaperFormat_USLegal")]
    USLegal,
    [EnumIdString("PaperFormat_USLedger")]
    USLedger
  };


  /// <summary>
  /// Position of legends on the end plan dialog.
  /// </summary>
  public enum PlanLegendPosition
  {
    /// <summary>
    /// Top is 0, so default(PlanLegendPosition) is Top rather than None; None is last with value 4.
    /// </summary>
    [EnumIdString("PlanLegendPosition_Top")]
    Top,
    [EnumIdString("PlanLegendPosition_Bottom")]
    Bottom,
    [EnumIdString("PlanLegendPosition_Left")]
    Left,
    [EnumIdString("PlanLegendPosition_Right")]
    Right,
    [EnumIdString("PlanLegendPosition_None")]
    None
  };


  /// <summary>
  /// Scaling options (we use IDs for easy use with combo boxes)
  /// </summary>
  public enum FitOption
  {
    /// <summary>
    /// None is 0 and the default; ShrinkOnly is 1 and GrowAndShrink 2. The id string is a separate
    /// literal from the member name, as FitOption_Shrink beside ShrinkOnly shows, so renaming a
    /// member leaves its id string unchanged.
    /// </summary>
    [EnumIdString("FitOption_None")]
    None,
    [EnumIdString("FitOption_Shrink")]
    ShrinkOnly,
    [EnumIdString("FitOption_GrowShrink")]
    GrowAndShrink
  }

  /// <summary>
  /// Global color options (a flag enumeration)
  /// </summary>
  [Flags]
  public enum ColorOption
  {
    /// <summary>
    /// None is 0, the empty set under [Flags]; HasFlag(ColorOption.None) is true for every value,
    /// so test for None with == instead.
    /// </summary>
    [EnumIdString("None")]
    None = 0x00,
    /// <summary>
    /// Each option owns one bit, so they combine: CablesInColor | BackgroundColored is 0x06 and all
    /// three together are 0x07; the enum itself does not rule any combination out.
    /// </summary>
    [EnumIdString("ColorOption_BlackAndWhite")]
    BlackAndWhite = 0x01,
    [EnumIdString("ColorOption_CablesInColor")]
    CablesInColor = 0x02,
    [EnumIdString("ColorOption_BackgroundColored")]
    BackgroundColored = 0x04
  };

  /// <summary>Option für das Zeichnen von Elementen
  ///Einzeln oder alle Wechselrichter auf einmal
  /// </summary>
  public enum ConsumersDrawingOption
  {
    /// <summary>
    /// The explicit 0 and 1 keep the numbers fixed even if the two members are reordered.
    /// </summary>
    [EnumIdString("ConsumersDrawingOption_Single")]
    Single = 0,
    [EnumIdString("ConsumersDrawingOption_All")]
    All = 1
  }

  #region Plan Comonents

  /// <summary>
  /// Typ des Elementes
  /// </summary>
  public enum PlanElementType
  {
    /// <summary>
    /// Every value is written out, 0 through 102 with no gaps or repeats; a new member needs the
    /// next unused number, because C# accepts a duplicate value silently and the two names would
    /// then compare equal.
    /// </summary>
    [EnumIdString("ElementType_Custom")]
    Custom = 0,
    [EnumIdString("ElementType_UserDefined_Rectangle")]
    UserDefined_Rectangle = 1,
    [EnumIdString("ElementType_UserDefined_Circle")]
    UserDefined_Circle = 2,
    [EnumIdString("ElementType_TitleBlock")]
    TitleBlock = 3,
    [EnumIdString("ElementType_PvModule")]
    PvModule = 4,
    [EnumIdString("ElementType_ModuleArea")]
    ModuleArea = 5,
    [EnumIdString("ElementType_ModuleAreaPowerOptimizer")]
    ModuleAreaPowerOptimizer = 6,
    [EnumIdString("ElementType_ExternPowerOptimizer")]
    ExternPowerOptimizer = 7,
    [EnumIdString("ElementType_Inverter")]
    Inverter = 8,
    [EnumIdString("ElementType_ConnectionLine")]
    ConnectionLine = 9,
    [EnumIdString("ElementType_Generator")]
    Generator = 10,
    [EnumIdString("ElementType_Grid")]
    Grid = 11,
    [EnumIdString("ElementType_Consumer")]
    Consumer = 12,
    [EnumIdString("ElementType_BatterySystem")]
    BatterySystem = 13,
    [EnumIdString("ElementType_ElectricalVehicle")]
    ElectricalVehicle = 14,
    [EnumIdString("ElementType_Fuse")]
    Fuse = 15,
    /// <summary>
    /// Many device kinds come as a base and _Inverter pair on consecutive numbers, such as Fuse 15
    /// and Fuse_Inverter 16 or NhFuse 17 and NhFuse_Inverter 18; this pairing lives only in the
    /// numbering and nothing in the enum enforces it.
    /// </summary>
    [EnumIdString("ElementType_Fuse_Inverter")]
    Fuse_Inverter = 16,
    [EnumIdString("ElementType_NhFuse")]
    NhFuse = 17,
    [EnumIdString("ElementType_NhFuse_Inverter")]
    NhFuse_Inverter = 18,
    [EnumIdString("ElementType_Ground")]
    Ground = 19,
    [EnumIdString("ElementType_Ground_Inverter")]
    Ground_Inverter = 20,
    [EnumIdString("ElementType_ResidualCurrentDevice")]
    ResidualCurrentDevice = 21,
    [EnumIdString("ElementType_ResidualCurrentDevice_Inverter")]
    ResidualCurrentDevice_Inverter = 22,
    [EnumIdString("ElementType_CircuitBreaker")]
    CircuitBreaker = 23,
    [EnumIdString("ElementType_CircuitBreaker_Inverter")]
    CircuitBreaker_Inverter = 24,
    [EnumIdString("ElementType_LoadBreakSwitch")]
    LoadBreakSwitch = 25,
    [EnumIdString("ElementType_LoadBreakSwitch_Inverter")]
    LoadBreakSwitch_Inverter = 26,
    [EnumIdString("ElementType_SurgeProtectionDevice")]
    SurgeProtectionDevice = 27,
    [EnumIdString("ElementType_SurgeProtectionDevice_Inverter")]
    SurgeProtectionDevice_Inverter = 28,
    /// <summary>
    /// The surge protection kinds extend the pattern to four consecutive values: 27 base, 28
    /// inverter, 29 ground, 30 ground inverter.
    /// </summary>
    [EnumIdString("ElementType_SurgeProtectionDevice_ground")]
    SurgeProtectionDevice_ground = 29,
    [EnumIdString("ElementType_SurgeProtectionDevice_ground_Inverter")]
    SurgeProtectionDevice_ground_Inverter = 30,
    [EnumIdString("ElementType_Transformer")]
    Transformer = 31,
    [EnumIdString("ElementType_Transformer_Inverter")]
    Transformer_Inverter = 32,
    [EnumIdString("ElementType_GeneratorConnectionBox")]
    GeneratorConnectionBox = 33,
    [EnumIdString("ElementType_GeneratorConnectionBox_spd")]
    GeneratorConnectionBox_spd = 34,
    [EnumIdString("ElementType_Rectangle")]
    Rectangle = 35,
    [EnumIdString("ElementType_TPlug")]
    TPlug = 36,
    [EnumIdString("ElementType_TPlug_spd")]
    TPlug_spd = 37,
    [EnumIdString("ElementType_ElectricMeter_Uni")]
    ElectricMeter_Uni = 38,
    [EnumIdString("ElementType_ElectricMeter_Bi")]
    ElectricMeter_Bi = 39,
    [EnumIdString("ElementType_ElectricMeter_Bi_Dynamic")]
    ElectricMeter_Bi_Dynamic = 40,
    [EnumIdString("ElementType_DynamicPowerClopping")]
    DynamicPowerClipping = 41,
    [EnumIdString("ElementType_HouseConnection")]
    HouseConnection = 42,
    /// <summary>
    /// These id strings are lowercase after the prefix while the member names are capitalized; code
    /// that looks members up by id string must match this exact text, not the member name.
    /// </summary>
    [EnumIdString("ElementType_energyFlowSensor_bi")]
    EnergyFlowSensor_Bi = 43,
    [EnumIdString("ElementType_energyFlowSensor_uniRight")]
    EnergyFlowSensor_UniRight = 44,
    [EnumIdString("ElementType_energyFlowSensor_uniLeft")]
    EnergyFlowSensor_UniLeft = 45,
    [EnumIdString("ElementType_conductor_one")]
    Conductor_One = 46,
    [EnumIdString("ElementType_conductor_neutral")]
    Conductor_One_Neutral = 47,
    [EnumIdString("ElementType_conductor_protective")]
    Conductor_One_Protective = 48,
    [EnumIdString("ElementType_conductor_protective_neutral")]
    Conductor_One_Protective_Neutral = 49,
    [EnumIdString("ElementType_conductor_two")]
    Conductor_Two = 50,
    [EnumIdString("ElementType_conductor_three")]
    Conductor_Three = 51,
    [EnumIdString("ElementType_GridAndSystemProtection_Simple")]
    GridAndSystemProtection_Simple = 52,
    [EnumIdString("ElementType_GridAndSystemProtection_Single")]
    GridAndSystemProtection_Single = 53,
    [EnumIdString("ElementType_GridAndSystemProtection_Single_Inverter")]
    GridAndSystemProtection_Single_Inverter = 54,
    [EnumIdString("ElementType_GridAndSystemProtection_Double")]
    GridAndSystemProtection_Double = 55,
    [EnumIdString("ElementType_GridAndSystemProtection_Double_Inverter")]
    GridAndSystemProtection_Double_Inverter = 56,
    [EnumIdString("ElementType_RadioRippleControlReceiver_Simple")]
    RadioRippleControlReceiver_Simple = 57,
    [EnumIdString("ElementType_RippleControlReceiver_Simple")]
    RippleControlReceiver_Simple = 58,
    [EnumIdString("ElementType_RippleControlReceiver")]
    RippleControlReceiver = 59,
    [EnumIdString("ElementType_RadioRippleControlReceiver_internAntenna")]
    RadioRippleControlReceiver_InternAntenna = 60,
    [EnumIdString("ElementType_RadioRippleControlReceiver_externAntenna")]
    RadioRippleControlReceiver_ExternAntenna = 61,
    [EnumIdString("ElementType_RadioRippleControlReceiver_externAntenna_inverter")]
    RadioRippleControlReceiver_ExternAntenna_Inverter = 62,
    [EnumIdString("ElementType_HeatingRodWithStorage")]
    HeatingRodWithStorage = 63,
    [EnumIdString("ElementType_HeatPump")]
    HeatPump = 64,

    // Protective devices of the circuit diagram: on the cable side and (WRUe) integrated in the inverter.
    [EnumIdString("ElementType_FISecurityDriven")]
    FISecurityDriven = 65,

    /// <summary>
    /// The Spd variants likewise follow their base directly, such as FISecurityDriven 65 and
    /// FISecurityDrivenSpd 66, KSFI 67 and KSFISpd 68.
    /// </summary>
    [EnumIdString("ElementType_FISecurityDrivenSpd")]
    FISecurityDrivenSpd = 66,

    [EnumIdString("ElementType_KSFI")]
    KSFI = 67,

    [EnumIdString("ElementType_KSFISpd")]
    KSFISpd = 68,

    [EnumIdString("ElementType_KSFISpdRejection")]
    KSFISpdRejection = 69,

    [EnumIdString("ElementType_KsFiSpdSpd")]
    KsFiSpdSpd = 70,

    [EnumIdString("ElementType_Lsi")]
    Lsi = 71,

    [EnumIdString("ElementType_LsiSpd")]
    LsiSpd = 72,

    [EnumIdString("ElementType_NallSec1")]
    NallSec1 = 73,

    [EnumIdString("ElementType_NallSpd")]
    NallSpd = 74,

    [EnumIdString("ElementType_Nsui")]
    Nsui = 75,

    [EnumIdString("ElementType_NsuiSpd")]
    NsuiSpd = 76,

    /// <summary>
    /// The WRUe entries fill 77 through 88, alternating each base kind with its Spd variant.
    /// </summary>
    [EnumIdString("ElementType_WRUeHofschutzschalter")]
    WRUeHofschutzschalter = 77,

    [EnumIdString("ElementType_WRUeHofschutzschalterSpd")]
    WRUeHofschutzschalterSpd = 78,

    [EnumIdString("ElementType_WRUeKeineNennung")]
    WRUeKeineNennung = 79,

    [EnumIdString("ElementType_WRUeKeineNennungSpd")]
    WRUeKeineNennungSpd = 80,

    [EnumIdString("ElementType_WRUeKeineNennungSpdRejection")]
    WRUeKeineNennungSpdRejection = 81,

    [EnumIdString("ElementType_WRUeKeineNennungSpdSpd")]
    WRUeKeineNennungSpdSpd = 82,

    [EnumIdString("ElementType_WRUeLochinvertierender")]
    WRUeLochinvertierender = 83,

    [EnumIdString("ElementType_WRUeLochinvertierenderSpd")]
    WRUeLochinvertierenderSpd = 84,

    [EnumIdString("ElementType_WRUeNallstromsensitivitaet")]
    WRUeNallstromsensitivitaet = 85,

    [EnumIdString("ElementType_WRUeNallstromsensitivitaetSpd")]
    WRUeNallstromsensitivitaetSpd = 86,

    [EnumIdString("ElementType_WRUeNurLeitungsschutzkonform")]
    WRUeNurLeitungsschutzkonform = 87,

    [EnumIdString("ElementType_WRUeNurLeitungsschutzkonformSpd")]
    WRUeNurLeitungsschutzkonformSpd = 88,

    // Info entries (fixed text rows) and further cable elements of the security device lists.
    [EnumIdString("ElementType_InfoNAByReverseCurrent")]
    InfoNAByReverseCurrent = 89,

    [EnumIdString("ElementType_InfoDCIsolatorAlreadyExists")]
    InfoDCIsolatorAlreadyExists = 90,

    [EnumIdString("ElementType_InfoNAByRiskOfNeutralConductorInterruption")]
    InfoNAByRiskOfNeutralConductorInterruption = 91,

    [EnumIdString("ElementType_InfoNAByReversePower")]
    InfoNAByReversePower = 92,

    [EnumIdString("ElementType_InfoNAByDriectTripIfTripSpring")]
    InfoNAByDriectTripIfTripSpring = 93,

    [EnumIdString("ElementType_InfoNAByDriectTripWithAuxiliarySwitch")]
    InfoNAByDriectTripWithAuxiliarySwitch = 94,

    [EnumIdString("ElementType_InfoNAByDriectTripWithoutAuxiliarySwitch")]
    InfoNAByDriectTripWithoutAuxiliarySwitch = 95,

    [EnumIdString("ElementType_InfoEmpty")]
    InfoEmpty = 96,

    [EnumIdString("ElementType_InfoDynamicClippingTripCurrent")]
    InfoDynamicClippingTripCurrent = 97,

    /// <summary>
    /// The cable elements here sit at 98 to 100, after the info entries, so related names are not
    /// grouped by number: Ground is 19 while Ground_c is 100.
    /// </summary>
    [EnumIdString("ElementType_CableSwitchFieldBox")]
    CableSwitchFieldBox = 98,

    [EnumIdString("ElementType_Carrier_c")]
    Carrier_c = 99,

    [EnumIdString("ElementType_Ground_c")]
    Ground_c = 100,

    // Interface entries (grid and system protection interface, DC interface) of the security device lists.
    [EnumIdString("ElementType_SSSchnittstelle")]
    _Work__EZXML_SSSchnittstelle = 101,

    /// <summary>
    /// At 102 this is the highest value, and Enum.GetValues returns members in ascending value
    /// order, so it comes last; its id string does not repeat the member name.
    /// </summary>
    [EnumIdString("ElementType_DCSchnittstelle")]
    _Work__EZXML_DCSchnittstelle = 102
  };

  #endregion
}
