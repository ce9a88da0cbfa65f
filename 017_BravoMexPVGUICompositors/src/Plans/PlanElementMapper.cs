/*
 * Builds a lookup, once per process, from each plan element type to the bitmap icon shown for it,
 * and hands these icons out through GetImage. The static initializer passes every value of
 * PlanElementType through a switch and adds an entry only for the types it names. Several related
 * types, mostly a device and its _Inverter variant, share one icon. Three types pick a German or
 * an English icon from the GUI language in effect at that moment. GetImage only reads the finished
 * dictionary, so all instances share the same icons.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Common.Enums;
using Images = BravoMex.PV.GUI.Compositors.Properties.Resources;
using ImagesPlanEleViews = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Holds no instance state. Every instance reads the one static dictionary, so several mappers
    /// all return the same Image objects for the same type.
    /// </summary>
    public class PlanElementMapper
    {
        /// <summary>
        /// Filled by ImagesForPlanElementMapper when the class is initialized, before any GetImage
        /// call can run. The field is static and readonly and is never rebuilt, so the
        /// language-dependent icons chosen during that build stay for the rest of the process, even
        /// if the GUI language tag changes later. GetImage returns the stored reference each time,
        /// so a caller that disposes or alters an icon affects every other caller.
        /// </summary>
        private static readonly Dictionary<PlanElementType, System.Drawing.Image> images = ImagesForPlanElementMapper();

        /// <summary>
        /// Gibt einen Eintrag für einen implementierten Anlagenbausteintyp in einer Property (Dictionary-Objekt:
        /// Parameter ist der Anlagenbausteintyp, Rückgabewert ist ein Icon/Bild/Symbol für die entsprechende Anlagenbaustein)
        /// zurück
        /// </summary>
        private static Dictionary<PlanElementType, System.Drawing.Image> ImagesForPlanElementMapper()
        {
            // Starts empty and gains keys only for the cases handled below. Its size is therefore
            // the number of handled enum values, not the size of the enum.
            Dictionary<PlanElementType, System.Drawing.Image> imgForPlanElementMapper = new Dictionary<PlanElementType, System.Drawing.Image>();
            // Enum.GetValues yields every defined PlanElementType, so each type is offered to the
            // switch once. An enum value added later gets no icon until a case is added for it
            // here.
            foreach (PlanElementType planElementType in System.Enum.GetValues(typeof(PlanElementType)))
            {
                // Dictionary.Add throws on a key that is already present, so each enum value must
                // reach exactly one Add. Grouped case labels let several keys share one Add line
                // without repeating a key.
                switch (planElementType)
                {
                    case PlanElementType.ElectricMeter_Uni:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_energyMeter_Uni);
                        break;
                    case PlanElementType.ElectricMeter_Bi:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_energyMeter_bi);
                        break;
                    // The dynamic meter and dynamic power clipping share the dynamic meter icon,
                    // so GetImage returns the identical Image object for both keys.
                    case PlanElementType.ElectricMeter_Bi_Dynamic:
                    case PlanElementType.DynamicPowerClipping:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_energyMeter_dynamic);
                        break;
                    case PlanElementType.HouseConnection:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_houseConnection);
                        break;
                    // From here on most pairs map a device and its _Inverter variant to one
                    // resource, so both keys of a pair get the identical icon.
                    case PlanElementType.Fuse:
                    case PlanElementType.Fuse_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_fuse);
                        break;
                    case PlanElementType.NhFuse:
                    case PlanElementType.NhFuse_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_nhFuse);
                        break;
                    case PlanElementType.Ground:
                    case PlanElementType.Ground_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_ground);
                        break;
                    case PlanElementType.ResidualCurrentDevice:
                    case PlanElementType.ResidualCurrentDevice_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_residualCurrentDevice);
                        break;
                    case PlanElementType.CircuitBreaker:
                    case PlanElementType.CircuitBreaker_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_circuitBreaker);
                        break;
                    case PlanElementType.LoadBreakSwitch:
                    case PlanElementType.LoadBreakSwitch_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_loadBreakSwitch);
                        break;
                    case PlanElementType.SurgeProtectionDevice:
                    case PlanElementType.SurgeProtectionDevice_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_surgeProtectionDevice);
                        break;
                    case PlanElementType.SurgeProtectionDevice_ground:
                    case PlanElementType.SurgeProtectionDevice_ground_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_surgeProtectionDevice_ground);
                        break;
                    case PlanElementType.Transformer:
                    case PlanElementType.Transformer_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_transformer);
                        break;
                    case PlanElementType.EnergyFlowSensor_Bi:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_energyFlowSensor_bi);
                        break;
                    case PlanElementType.EnergyFlowSensor_UniLeft:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_energyFlowSensor_uniLeft);
                        break;
                    case PlanElementType.EnergyFlowSensor_UniRight:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_energyFlowSensor_uniRight);
                        break;
                    case PlanElementType.UserDefined_Rectangle:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_userDefined_rectangle);
                        break;
                    case PlanElementType.UserDefined_Circle:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_userDefined_circle);
                        break;
                    case PlanElementType.Conductor_One:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_conductor_one);
                        break;
                    case PlanElementType.Conductor_One_Neutral:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_conductor_one_neutral);
                        break;
                    case PlanElementType.Conductor_One_Protective:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_conductor_one_protective);
                        break;
                    case PlanElementType.Conductor_One_Protective_Neutral:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_conductor_one_protective_neutral);
                        break;
                    case PlanElementType.Conductor_Two:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_conductor_two);
                        break;
                    case PlanElementType.Conductor_Three:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_conductor_three);
                        break;
                    case PlanElementType.GridAndSystemProtection_Simple:
                        // The German icon is used only when the current GUI language tag is
                        // exactly "de-DE". Any other tag, including another German variant such as
                        // "de-AT" or a null tag, selects the English icon. The tag is read while
                        // the static dictionary is built, so this choice is made once.
                        imgForPlanElementMapper.Add(planElementType, ImagesPlanEleViews.Language.CurrentGuiLanguageTag == "de-DE" ? Images.securityDevice_gridAndSystemProtection_simple_deu : Images.securityDevice_gridAndSystemProtection_simple_en);
                        break;
                    case PlanElementType.GridAndSystemProtection_Double:
                    case PlanElementType.GridAndSystemProtection_Double_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_gridAndSystemProtection_double);
                        break;
                    case PlanElementType.GridAndSystemProtection_Single:
                    case PlanElementType.GridAndSystemProtection_Single_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_gridAndSystemProtection_single);
                        break;
                    case PlanElementType.RippleControlReceiver_Simple:
                        // Same language test as above. The tag is read separately for each of the
                        // three language-dependent types, all within the one build.
                        imgForPlanElementMapper.Add(planElementType, ImagesPlanEleViews.Language.CurrentGuiLanguageTag == "de-DE" ? Images.securityDevice_radioRippleControlReceiver_simple_deu : Images.securityDevice_radioRippleControlReceiver_simple_en);
                        break;
                    case PlanElementType.RadioRippleControlReceiver_Simple:
                        imgForPlanElementMapper.Add(planElementType, ImagesPlanEleViews.Language.CurrentGuiLanguageTag == "de-DE" ? Images.securityDevice_rippleControlReceiver_simple_deu : Images.securityDevice_rippleControlReceiver_simple_en);
                        break;
                    case PlanElementType.RippleControlReceiver:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_radioRippleControlReceiver);
                        break;
                    case PlanElementType.RadioRippleControlReceiver_InternAntenna:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_radioRippleControlReceiver_internAntenna);
                        break;
                    case PlanElementType.RadioRippleControlReceiver_ExternAntenna:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_radioRippleControlReceiver_externAntenna);
                        break;
                    case PlanElementType.RadioRippleControlReceiver_ExternAntenna_Inverter:
                        imgForPlanElementMapper.Add(planElementType, BravoMex.PV.GUI.Compositors.Properties.Resources.securityDevice_radioRippleControlReceiver_externAntenna_inverter);
                        break;
                    // Types without a case, for instance ConnectionLine and Custom, get no entry.
                    // GetImage then fails for them with the KeyNotFoundException of the dictionary
                    // indexer.
                    default:
                        break;
                }
            }

            // Returned once to the static field initializer. Nothing adds to it or removes from it
            // afterwards, because the field is private and only GetImage reads it.
            return imgForPlanElementMapper;
        }

        /// <summary>
        /// Gibt einen Eintrag für einen eine Property (Dictionary-Objekt) zurück;
        /// Parameter ist der Anlagenbausteintyp, Rückgabewert ist ein Icon/Bild/Symbol für die gewählte Device
        /// </summary>
        /// <param name="deviceType"></param>
        public System.Drawing.Image GetImage(PlanElementType deviceType)
            => images[deviceType];
    }
}
