/*
 * Turns plan element types and the named parts of their symbols into fixed id strings, so callers
 * can pick SVG symbol elements through enums instead of string literals. GetSvgElementId gives the
 * id of a whole element, either from a table of fixed strings or from the enum member's own name.
 * Each nested *_SubId enum lists the parts of one symbol kind and has its own GetSubId overload
 * that returns each part's id. The class keeps no state: every member returns a literal or a value
 * computed only from its argument, so calls can come in any order and from any instance. The
 * sub-id lookups throw ArgumentOutOfRangeException for any value their switch does not list, while
 * GetSvgElementId always returns a string.
 */
using System;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// The class has no fields, so every instance returns the same strings, and each nested enum is
    /// paired with exactly one GetSubId overload below. The id strings appear only in the switch
    /// statements and not in the enum names. Renaming an enum member therefore leaves its id
    /// unchanged, while editing a returned literal changes what every caller receives.
    /// </summary>
    internal class SvgElementIds
    {
        /// <summary>
        /// Id of the group holding a consumer's connection line.
        /// </summary>
        internal string PlanMain_Id_Line => "PlanMain_Line";

        /// <summary>
        /// Parts of the battery system symbol. Its GetSubId overload maps Frame to "Representation"
        /// and gives the two inverter texts ids ending in a lower-case "left" and "right", unlike
        /// the capitalised "Line_Right".
        /// </summary>
        internal enum BatterySystem_SubId
        {
            /// <summary>
            /// Its id is "Representation", the same string that Frame gets in the electrical
            /// vehicle, house connection, module area, inverter and title block mappings.
            /// </summary>
            Frame,
            TextTop,
            TextBottom,
            Battery,
            Inverter,
            InverterTextLeft,
            InverterTextRight,
            LineRight,
        }

        /// <summary>
        /// The circuit breaker returns the same four ids as the residual current device and the
        /// load break switch: "Text", "Line_Left", "Line_Middle" and "Line_Right".
        /// </summary>
        internal enum CircuitBreaker_SubId
        {
            Text,
            LineLeft,
            LineMiddle,
            LineRight,
        }

        /// <summary>
        /// The six conductor enums (one neutral, one protective neutral, one protective, one, two
        /// and three) each have a single Line member, and each of their GetSubId overloads returns
        /// "Line".
        /// </summary>
        internal enum Conductor_One_Neutral_SubId
        {
            Line,
        }

        /// <summary>
        /// This is a type of its own, not a reuse of another one-member conductor enum, so the
        /// compiler binds a different GetSubId overload for it even though the result string is the
        /// same.
        /// </summary>
        internal enum Conductor_One_Protective_Neutral_SubId
        {
            Line,
        }

        /// <summary>
        /// Line is the only named value (0). A value cast from any other number reaches the
        /// overload's throwing default.
        /// </summary>
        internal enum Conductor_One_Protective_SubId
        {
            Line,
        }

        internal enum Conductor_One_SubId
        {
            Line,
        }

        /// <summary>
        /// The three-conductor variant. Its overload is declared before the two- and one-conductor
        /// overloads; declaration order has no effect on which overload the compiler binds.
        /// </summary>
        internal enum Conductor_Three_SubId
        {
            Line,
        }

        internal enum Conductor_Two_SubId
        {
            Line,
        }

        /// <summary>
        /// Consumer parts. Line maps to "Line", which is a different string from the
        /// PlanMain_Id_Line value "PlanMain_Line".
        /// </summary>
        internal enum Consumer_SubId
        {
            TextTop,
            TextMiddle,
            TextBottom,
            Line,
        }

        /// <summary>
        /// Has the same members as BatterySystem_SubId plus Generator, and the shared members map
        /// to the same strings. Because Generator sits before Inverter, the numbers shift:
        /// BatterySystem_SubId.Inverter (4) cast to this enum gives Generator, not Inverter.
        /// </summary>
        internal enum ElectricalVehicle_SubId
        {
            Frame,
            TextTop,
            TextBottom,
            Battery,
            Generator,
            Inverter,
            InverterTextLeft,
            InverterTextRight,
            LineRight,
        }

        /// <summary>
        /// The Bi, UniLeft and UniRight sensor enums each have only Text, and each overload returns
        /// "Text". Only EnergyFlowSensor_Bi appears in GetSvgElementId's table, where it maps to
        /// "Energy_Flow_Sensor".
        /// </summary>
        internal enum EnergyFlowSensor_Bi_SubId
        {
            Text,
        }

        internal enum EnergyFlowSensor_UniLeft_SubId
        {
            Text,
        }

        internal enum EnergyFlowSensor_UniRight_SubId
        {
            Text,
        }

        /// <summary>
        /// The fuse has a single Line part, whereas NhFuse_SubId splits its line into left, middle
        /// and right parts with separate ids.
        /// </summary>
        internal enum Fuse_SubId
        {
            Text,
            Line,
        }

        /// <summary>
        /// Circle maps to "Circle", the same string as UserDefined_Circle_SubId.Circle; Text maps
        /// to "Text".
        /// </summary>
        internal enum Generator_SubId
        {
            Text,
            Circle,
        }

        /// <summary>
        /// The double variant has three middle lines. They are numbered 1 to 3 both in the member
        /// names and in the ids, "Line_Middle_1" to "Line_Middle_3".
        /// </summary>
        internal enum GridAndSystemProtection_Double_SubId
        {
            Text,
            LineLeft,
            LineMiddle1,
            LineMiddle2,
            LineMiddle3,
            LineRight,
        }

        /// <summary>
        /// The simple variant has no line parts, only top and bottom texts. Like
        /// RippleControlReceiver_Simple_SubId, it maps them to "Text_Top" and "Text_Bottom".
        /// </summary>
        internal enum GridAndSystemProtection_Simple_SubId
        {
            TextTop,
            TextBottom,
        }

        /// <summary>
        /// The single variant has one middle line, mapped to "Line_Middle" with no number suffix,
        /// unlike the double variant.
        /// </summary>
        internal enum GridAndSystemProtection_Single_SubId
        {
            Text,
            LineLeft,
            LineMiddle,
            LineRight,
        }

        /// <summary>
        /// Grid parts: three text rows and a line. The whole grid element's id is "Grid", the same
        /// as its enum name.
        /// </summary>
        internal enum Grid_SubId
        {
            TextTop,
            TextMiddle,
            TextBottom,
            Line,
        }

        /// <summary>
        /// The ground symbol exposes a text and a line, mapped to "Text" and "Line".
        /// </summary>
        internal enum Ground_SubId
        {
            Text,
            Line,
        }

        /// <summary>
        /// The heat pump and heating rod enums name only a Line part, so this class offers no text
        /// ids for either symbol.
        /// </summary>
        internal enum HeatPump_SubId
        {
            Line,
        }

        internal enum HeatingRodWithStorage_SubId
        {
            Line,
        }

        /// <summary>
        /// Line is declared first, so Line is 0 and Frame is 1. Frame maps to "Representation", and
        /// the whole element id for HouseConnection is the all-lower-case "house_connection_line".
        /// </summary>
        internal enum HouseConnection_SubId
        {
            Line,
            Frame,
        }

        /// <summary>
        /// Inverter symbol parts. The whole inverter's id is "Inverter_05", while the battery
        /// system and electrical vehicle each have their own Inverter part mapped to the plain
        /// "Inverter".
        /// </summary>
        internal enum Inverter_SubId
        {
            TextLegend,
            TextLeft,
            TextRight,
            Frame,
            Line,
        }

        internal enum LoadBreakSwitch_SubId
        {
            Text,
            LineLeft,
            LineMiddle,
            LineRight,
        }

        /// <summary>
        /// Has two legend texts, mapped to "Text_Legend_Module" and "Text_Legend_PowerOptimizer".
        /// The whole-element id for this type is "Modules_Area_Power_Optimizer".
        /// </summary>
        internal enum ModuleAreaPowerOptimizer_SubId
        {
            ModuleTextLeft,
            ModuleTextRight,
            TextLeft,
            TextRight,
            TextMiddle,
            TextLegendModule,
            TextLegendPowerOptimizer,
            Line,
        }

        /// <summary>
        /// Unlike the power optimizer variant, this enum has a Frame and separate
        /// ModuleLeft/ModuleRight parts. The whole element is "Solar_Modules", while a single
        /// PvModule is "Solar_Module".
        /// </summary>
        internal enum ModuleArea_SubId
        {
            TextLeft,
            TextRight,
            TextMiddle,
            TextLegend,
            Frame,
            ModuleLeft,
            ModuleRight,
            Line,
        }

        /// <summary>
        /// Members are ordered Text, LineMiddle, LineLeft, LineRight, so LineMiddle is 1 here but 2
        /// in CircuitBreaker_SubId. The switch matches by member, so the strings still agree across
        /// both enums.
        /// </summary>
        internal enum NhFuse_SubId
        {
            Text,
            LineMiddle,
            LineLeft,
            LineRight,
        }

        /// <summary>
        /// The external antenna variant has a Line part in addition to the Text that the plain
        /// RippleControlReceiver_SubId offers.
        /// </summary>
        internal enum RadioRippleControlReceiver_ExternAntenna_SubId
        {
            Text,
            Line,
        }

        internal enum ResidualCurrentDevice_SubId
        {
            Text,
            LineLeft,
            LineMiddle,
            LineRight,
        }

        /// <summary>
        /// The simple receiver has top and bottom texts instead of the single Text of
        /// RippleControlReceiver_SubId.
        /// </summary>
        internal enum RippleControlReceiver_Simple_SubId
        {
            TextTop,
            TextBottom,
        }

        internal enum RippleControlReceiver_SubId
        {
            Text,
        }

        /// <summary>
        /// The plain and the grounded surge protection enums have the same two members, mapped to
        /// the same strings; only the overload that receives them differs.
        /// </summary>
        internal enum SurgeProtectionDevice_SubId
        {
            Text,
            Line,
        }

        internal enum SurgeProtectionDevice_ground_SubId
        {
            Text,
            Line,
        }

        /// <summary>
        /// Text fields of the title block. Every id ends in "_Text", e.g. TypeOfSystem gives
        /// "Type_of_System_Text" and CreatedBy gives "Created_by_Text", with lower-case inner
        /// words.
        /// </summary>
        internal enum TitleBlock_SubId
        {
            Company,
            Approved,
            Sheet,
            Date,
            PartNumber,
            DocumentType,
            FeedInPhase,
            SystemOutput,
            TypeOfSystem,
            Title,
            CreatedBy,
            SystemAddress,
        }

        /// <summary>
        /// Structural parts of the title block rather than its texts. Their ids do not follow the
        /// member names: TextBox gives "Large_Text" and TextGroup gives "Footer_Texte".
        /// </summary>
        internal enum TitleBlock_SubId_SubId
        {
            Header,
            TextGroup,
            TextBox,
            Frame,
        }

        /// <summary>
        /// The transformer has left and right lines but no middle line, unlike the breaker-style
        /// symbols.
        /// </summary>
        internal enum Transformer_SubId
        {
            Text,
            LineLeft,
            LineRight,
        }

        /// <summary>
        /// The circle variant has Text and Circle; the rectangle variant below has only Text.
        /// </summary>
        internal enum UserDefined_Circle_SubId
        {
            Text,
            Circle,
        }

        internal enum UserDefined_Rectangle_SubId
        {
            Text,
        }

        /// <summary>
        /// Listed types get a fixed id that may differ from the enum name, e.g. ElectricMeter_Bi
        /// gives "Meter_05" and ModuleArea gives "Solar_Modules". Every other value falls to the
        /// default and returns its ToString form. No branch throws, so unlike GetSubId this lookup
        /// always yields a string.
        /// </summary>
        internal string GetSvgElementId(PlanElementType planElementType)
        {
            switch (planElementType)
            {
                // This case, together with Consumer, Grid, HeatingRodWithStorage, HeatPump and
                // both UserDefined cases, returns exactly the enum name, so the explicit case and
                // the default branch agree for them.
                case PlanElementType.BatterySystem:
                    return "BatterySystem";
                case PlanElementType.Consumer:
                    return "Consumer";
                // Only the Bi sensor is listed here; any other sensor value of PlanElementType
                // would take the default branch.
                case PlanElementType.EnergyFlowSensor_Bi:
                    return "Energy_Flow_Sensor";
                case PlanElementType.ElectricalVehicle:
                    return "Electrical_Vehicle";
                case PlanElementType.Grid:
                    return "Grid";
                case PlanElementType.HeatingRodWithStorage:
                    return "HeatingRodWithStorage";
                case PlanElementType.HeatPump:
                    return "HeatPump";
                // The only all-lower-case id in the table.
                case PlanElementType.HouseConnection:
                    return "house_connection_line";
                // The inverter and bidirectional meter ids both end in "_05", while the
                // unidirectional meter maps to the plain "Meter".
                case PlanElementType.Inverter:
                    return "Inverter_05";
                case PlanElementType.ElectricMeter_Uni:
                    return "Meter";
                case PlanElementType.ElectricMeter_Bi:
                    return "Meter_05";
                // PvModule and ModuleArea differ only by the trailing "s": "Solar_Module" versus
                // "Solar_Modules".
                case PlanElementType.PvModule:
                    return "Solar_Module";
                case PlanElementType.ModuleArea:
                    return "Solar_Modules";
                case PlanElementType.ModuleAreaPowerOptimizer:
                    return "Modules_Area_Power_Optimizer";
                // The extern power optimizer's id is "Power_Optimizer"; it shares no string with
                // the module area power optimizer's "Modules_Area_Power_Optimizer".
                case PlanElementType.ExternPowerOptimizer:
                    return "Power_Optimizer";
                case PlanElementType.UserDefined_Circle:
                    return "UserDefined_Circle";
                case PlanElementType.UserDefined_Rectangle:
                    return "UserDefined_Rectangle";
                // For an unlisted type the id is exactly its enum member name, so renaming such a
                // PlanElementType member changes the id returned here.
                default:
                    // The other types are found in the symbols under their own name.
                    return planElementType.ToString();
            }
        }

        /// <summary>
        /// The compiler picks an overload from the enum type of the argument, so a plain int must
        /// first be cast to the wanted enum. The default branch is reached only by values with no
        /// case, e.g. (HeatPump_SubId)1, and throws with the parameter name and the offending
        /// value.
        /// </summary>
        internal string GetSubId(HeatPump_SubId subId)
        {
            switch (subId)
            {
                case HeatPump_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Same single-case shape as the heat pump overload: 0 returns "Line", and any other value
        /// throws.
        /// </summary>
        internal string GetSubId(HeatingRodWithStorage_SubId subId)
        {
            switch (subId)
            {
                case HeatingRodWithStorage_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Text (0) returns "Text" and Line (1) returns "Line"; every other numeric value throws.
        /// </summary>
        internal string GetSubId(RadioRippleControlReceiver_ExternAntenna_SubId subId)
        {
            switch (subId)
            {
                case RadioRippleControlReceiver_ExternAntenna_SubId.Text:
                    return "Text";
                case RadioRippleControlReceiver_ExternAntenna_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Returns the same two strings as the simple grid-and-system-protection overload: TextTop
        /// gives "Text_Top" and TextBottom gives "Text_Bottom".
        /// </summary>
        internal string GetSubId(RippleControlReceiver_Simple_SubId subId)
        {
            switch (subId)
            {
                case RippleControlReceiver_Simple_SubId.TextTop:
                    return "Text_Top";
                case RippleControlReceiver_Simple_SubId.TextBottom:
                    return "Text_Bottom";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// The only accepted value is Text (0).
        /// </summary>
        internal string GetSubId(RippleControlReceiver_SubId subId)
        {
            switch (subId)
            {
                case RippleControlReceiver_SubId.Text:
                    return "Text";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Six cases, one per member. For example, LineMiddle2 (value 3) gives "Line_Middle_2", and
        /// value 6 throws.
        /// </summary>
        internal string GetSubId(GridAndSystemProtection_Double_SubId subId)
        {
            switch (subId)
            {
                case GridAndSystemProtection_Double_SubId.Text:
                    return "Text";
                case GridAndSystemProtection_Double_SubId.LineLeft:
                    return "Line_Left";
                case GridAndSystemProtection_Double_SubId.LineMiddle1:
                    return "Line_Middle_1";
                case GridAndSystemProtection_Double_SubId.LineMiddle2:
                    return "Line_Middle_2";
                case GridAndSystemProtection_Double_SubId.LineMiddle3:
                    return "Line_Middle_3";
                case GridAndSystemProtection_Double_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Four cases. LineMiddle (2) gives "Line_Middle" with no number suffix.
        /// </summary>
        internal string GetSubId(GridAndSystemProtection_Single_SubId subId)
        {
            switch (subId)
            {
                case GridAndSystemProtection_Single_SubId.Text:
                    return "Text";
                case GridAndSystemProtection_Single_SubId.LineLeft:
                    return "Line_Left";
                case GridAndSystemProtection_Single_SubId.LineMiddle:
                    return "Line_Middle";
                case GridAndSystemProtection_Single_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// TextTop (0) gives "Text_Top" and TextBottom (1) gives "Text_Bottom"; value 2 throws.
        /// </summary>
        internal string GetSubId(GridAndSystemProtection_Simple_SubId subId)
        {
            switch (subId)
            {
                case GridAndSystemProtection_Simple_SubId.TextTop:
                    return "Text_Top";
                case GridAndSystemProtection_Simple_SubId.TextBottom:
                    return "Text_Bottom";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// This overload and the next five conductor overloads each accept only Line (0) and return
        /// "Line".
        /// </summary>
        internal string GetSubId(Conductor_Three_SubId subId)
        {
            switch (subId)
            {
                case Conductor_Three_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(Conductor_Two_SubId subId)
        {
            switch (subId)
            {
                case Conductor_Two_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(Conductor_One_Protective_Neutral_SubId subId)
        {
            switch (subId)
            {
                case Conductor_One_Protective_Neutral_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(Conductor_One_Protective_SubId subId)
        {
            switch (subId)
            {
                case Conductor_One_Protective_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(Conductor_One_Neutral_SubId subId)
        {
            switch (subId)
            {
                case Conductor_One_Neutral_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(Conductor_One_SubId subId)
        {
            switch (subId)
            {
                case Conductor_One_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Text (0) gives "Text" and Circle (1) gives "Circle"; any other value throws.
        /// </summary>
        internal string GetSubId(UserDefined_Circle_SubId subId)
        {
            switch (subId)
            {
                case UserDefined_Circle_SubId.Text:
                    return "Text";
                case UserDefined_Circle_SubId.Circle:
                    return "Circle";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Only Text (0) is accepted. The rectangle symbol has no shape part in this mapping.
        /// </summary>
        internal string GetSubId(UserDefined_Rectangle_SubId subId)
        {
            switch (subId)
            {
                case UserDefined_Rectangle_SubId.Text:
                    return "Text";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Each of the three energy flow sensor overloads returns "Text" for its only member and
        /// throws for any other value.
        /// </summary>
        internal string GetSubId(EnergyFlowSensor_Bi_SubId subId)
        {
            switch (subId)
            {
                case EnergyFlowSensor_Bi_SubId.Text:
                    return "Text";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(EnergyFlowSensor_UniLeft_SubId subId)
        {
            switch (subId)
            {
                case EnergyFlowSensor_UniLeft_SubId.Text:
                    return "Text";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(EnergyFlowSensor_UniRight_SubId subId)
        {
            switch (subId)
            {
                case EnergyFlowSensor_UniRight_SubId.Text:
                    return "Text";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Frame maps to "Representation" rather than "Frame". For example,
        /// (HouseConnection_SubId)1 is Frame and returns that string, while 2 throws.
        /// </summary>
        internal string GetSubId(HouseConnection_SubId subId)
        {
            switch (subId)
            {
                case HouseConnection_SubId.Line:
                    return "Line";
                case HouseConnection_SubId.Frame:
                    return "Representation";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Four cases: three text rows with underscore-separated ids, plus "Line".
        /// </summary>
        internal string GetSubId(Consumer_SubId subId)
        {
            switch (subId)
            {
                case Consumer_SubId.TextTop:
                    return "Text_Top";
                case Consumer_SubId.TextMiddle:
                    return "Text_Middle";
                case Consumer_SubId.TextBottom:
                    return "Text_Bottom";
                case Consumer_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// The cases are in a different order from the enum (Line before TextBottom). Each case
        /// returns its own string, so case order does not change any result.
        /// </summary>
        internal string GetSubId(Grid_SubId subId)
        {
            switch (subId)
            {
                case Grid_SubId.TextTop:
                    return "Text_Top";
                case Grid_SubId.TextMiddle:
                    return "Text_Middle";
                case Grid_SubId.Line:
                    return "Line";
                case Grid_SubId.TextBottom:
                    return "Text_Bottom";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Text (0) gives "Text" and Line (1) gives "Line"; any other value throws.
        /// </summary>
        internal string GetSubId(Fuse_SubId subId)
        {
            switch (subId)
            {
                case Fuse_SubId.Text:
                    return "Text";
                case Fuse_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// The cases follow the enum's own order. LineMiddle (1) gives "Line_Middle", the same
        /// string that CircuitBreaker_SubId.LineMiddle (2) gives.
        /// </summary>
        internal string GetSubId(NhFuse_SubId subId)
        {
            switch (subId)
            {
                case NhFuse_SubId.Text:
                    return "Text";
                case NhFuse_SubId.LineMiddle:
                    return "Line_Middle";
                case NhFuse_SubId.LineLeft:
                    return "Line_Left";
                case NhFuse_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Text (0) gives "Text" and Circle (1) gives "Circle".
        /// </summary>
        internal string GetSubId(Generator_SubId subId)
        {
            switch (subId)
            {
                case Generator_SubId.Text:
                    return "Text";
                case Generator_SubId.Circle:
                    return "Circle";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Text (0) gives "Text" and Line (1) gives "Line"; any other value throws.
        /// </summary>
        internal string GetSubId(Ground_SubId subId)
        {
            switch (subId)
            {
                case Ground_SubId.Text:
                    return "Text";
                case Ground_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Same four ids as the circuit breaker and load break switch overloads, e.g. LineRight (3)
        /// gives "Line_Right".
        /// </summary>
        internal string GetSubId(ResidualCurrentDevice_SubId subId)
        {
            switch (subId)
            {
                case ResidualCurrentDevice_SubId.Text:
                    return "Text";
                case ResidualCurrentDevice_SubId.LineLeft:
                    return "Line_Left";
                case ResidualCurrentDevice_SubId.LineMiddle:
                    return "Line_Middle";
                case ResidualCurrentDevice_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        internal string GetSubId(CircuitBreaker_SubId subId)
        {
            switch (subId)
            {
                case CircuitBreaker_SubId.Text:
                    return "Text";
                case CircuitBreaker_SubId.LineLeft:
                    return "Line_Left";
                case CircuitBreaker_SubId.LineMiddle:
                    return "Line_Middle";
                case CircuitBreaker_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Returns the same strings as the two previous overloads. The three switches are separate
        /// because their argument types differ.
        /// </summary>
        internal string GetSubId(LoadBreakSwitch_SubId subId)
        {
            switch (subId)
            {
                case LoadBreakSwitch_SubId.Text:
                    return "Text";
                case LoadBreakSwitch_SubId.LineLeft:
                    return "Line_Left";
                case LoadBreakSwitch_SubId.LineMiddle:
                    return "Line_Middle";
                case LoadBreakSwitch_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Text (0) gives "Text" and Line (1) gives "Line".
        /// </summary>
        internal string GetSubId(SurgeProtectionDevice_SubId subId)
        {
            switch (subId)
            {
                case SurgeProtectionDevice_SubId.Text:
                    return "Text";
                case SurgeProtectionDevice_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Same results as the plain surge protection overload for the same member names.
        /// </summary>
        internal string GetSubId(SurgeProtectionDevice_ground_SubId subId)
        {
            switch (subId)
            {
                case SurgeProtectionDevice_ground_SubId.Text:
                    return "Text";
                case SurgeProtectionDevice_ground_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// LineLeft (1) gives "Line_Left" and LineRight (2) gives "Line_Right". There is no middle
        /// line, so value 3 throws.
        /// </summary>
        internal string GetSubId(Transformer_SubId subId)
        {
            switch (subId)
            {
                case Transformer_SubId.Text:
                    return "Text";
                case Transformer_SubId.LineLeft:
                    return "Line_Left";
                case Transformer_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Eight cases. For example, InverterTextRight (6) gives "Inverter_Text_right", whose last
        /// word is lower-case and is returned exactly as written.
        /// </summary>
        internal string GetSubId(BatterySystem_SubId subId)
        {
            switch (subId)
            {
                case BatterySystem_SubId.Frame:
                    return "Representation";
                case BatterySystem_SubId.TextTop:
                    return "Text_Top";
                case BatterySystem_SubId.TextBottom:
                    return "Text_Bottom";
                case BatterySystem_SubId.Battery:
                    return "Battery";
                case BatterySystem_SubId.Inverter:
                    return "Inverter";
                case BatterySystem_SubId.InverterTextLeft:
                    return "Inverter_Text_left";
                case BatterySystem_SubId.InverterTextRight:
                    return "Inverter_Text_right";
                case BatterySystem_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Nine cases, with Generator (4) giving "Generator". From Inverter on, the numeric values
        /// are one higher than in the battery enum, while the strings stay the same.
        /// </summary>
        internal string GetSubId(ElectricalVehicle_SubId subId)
        {
            switch (subId)
            {
                case ElectricalVehicle_SubId.Frame:
                    return "Representation";
                case ElectricalVehicle_SubId.TextTop:
                    return "Text_Top";
                case ElectricalVehicle_SubId.TextBottom:
                    return "Text_Bottom";
                case ElectricalVehicle_SubId.Battery:
                    return "Battery";
                case ElectricalVehicle_SubId.Generator:
                    return "Generator";
                case ElectricalVehicle_SubId.Inverter:
                    return "Inverter";
                case ElectricalVehicle_SubId.InverterTextLeft:
                    return "Inverter_Text_left";
                case ElectricalVehicle_SubId.InverterTextRight:
                    return "Inverter_Text_right";
                case ElectricalVehicle_SubId.LineRight:
                    return "Line_Right";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// The cases are not in enum order (TextLegend comes before TextMiddle). For example, Frame
        /// (4) gives "Representation" and Line (7) gives "Line".
        /// </summary>
        internal string GetSubId(ModuleArea_SubId subId)
        {
            switch (subId)
            {
                case ModuleArea_SubId.TextLeft:
                    return "Text_Left";
                case ModuleArea_SubId.TextRight:
                    return "Text_Right";
                case ModuleArea_SubId.TextLegend:
                    return "Text_Legend";
                case ModuleArea_SubId.TextMiddle:
                    return "Text_Middle";
                case ModuleArea_SubId.Frame:
                    return "Representation";
                case ModuleArea_SubId.ModuleLeft:
                    return "Module_Left";
                case ModuleArea_SubId.ModuleRight:
                    return "Module_Right";
                case ModuleArea_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Eight cases. For example, TextLegendPowerOptimizer (6) gives
        /// "Text_Legend_PowerOptimizer", and TextLeft (2) gives "Text_Left", the same string as
        /// ModuleArea_SubId.TextLeft.
        /// </summary>
        internal string GetSubId(ModuleAreaPowerOptimizer_SubId subId)
        {
            switch (subId)
            {
                case ModuleAreaPowerOptimizer_SubId.ModuleTextLeft:
                    return "Module_Text_Left";
                case ModuleAreaPowerOptimizer_SubId.ModuleTextRight:
                    return "Module_Text_Right";
                case ModuleAreaPowerOptimizer_SubId.TextLeft:
                    return "Text_Left";
                case ModuleAreaPowerOptimizer_SubId.TextRight:
                    return "Text_Right";
                case ModuleAreaPowerOptimizer_SubId.TextMiddle:
                    return "Text_Middle";
                case ModuleAreaPowerOptimizer_SubId.TextLegendModule:
                    return "Text_Legend_Module";
                case ModuleAreaPowerOptimizer_SubId.TextLegendPowerOptimizer:
                    return "Text_Legend_PowerOptimizer";
                case ModuleAreaPowerOptimizer_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Five cases. Frame (3) gives "Representation", and TextLegend (0) gives "Text_Legend",
        /// the same string as ModuleArea_SubId.TextLegend.
        /// </summary>
        internal string GetSubId(Inverter_SubId subId)
        {
            switch (subId)
            {
                case Inverter_SubId.TextLegend:
                    return "Text_Legend";
                case Inverter_SubId.TextLeft:
                    return "Text_Left";
                case Inverter_SubId.TextRight:
                    return "Text_Right";
                case Inverter_SubId.Frame:
                    return "Representation";
                case Inverter_SubId.Line:
                    return "Line";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Twelve cases, one per title block field. For example, PartNumber (4) gives
        /// "Part_Number_Text".
        /// </summary>
        internal string GetSubId(TitleBlock_SubId subId)
        {
            switch (subId)
            {
                case TitleBlock_SubId.Company:
                    return "Company_Text";
                case TitleBlock_SubId.Approved:
                    return "Approved_Text";
                case TitleBlock_SubId.Sheet:
                    return "Sheet_Text";
                case TitleBlock_SubId.Date:
                    return "Date_Text";
                case TitleBlock_SubId.PartNumber:
                    return "Part_Number_Text";
                case TitleBlock_SubId.DocumentType:
                    return "Document_Type_Text";
                case TitleBlock_SubId.FeedInPhase:
                    return "Feed_In_Phase_Text";
                case TitleBlock_SubId.SystemOutput:
                    return "System_Output_Text";
                case TitleBlock_SubId.TypeOfSystem:
                    return "Type_of_System_Text";
                case TitleBlock_SubId.Title:
                    return "Title_Text";
                case TitleBlock_SubId.CreatedBy:
                    return "Created_by_Text";
                case TitleBlock_SubId.SystemAddress:
                    return "System_Address_Text";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }

        /// <summary>
        /// Header (0) returns "Kopfbereich" verbatim, a string that does not follow the member
        /// name, so searching the code for "Header" will not find this id. Frame (3) gives
        /// "Representation".
        /// </summary>
        internal string GetSubId(TitleBlock_SubId_SubId subId)
        {
            switch (subId)
            {
                case TitleBlock_SubId_SubId.Header:
                    return "Kopfbereich";
                case TitleBlock_SubId_SubId.TextGroup:
                    return "Footer_Texte";
                case TitleBlock_SubId_SubId.TextBox:
                    return "Large_Text";
                case TitleBlock_SubId_SubId.Frame:
                    return "Representation";
                default:
                    throw new ArgumentOutOfRangeException(nameof(subId), subId, null);
            }
        }
    }
}
