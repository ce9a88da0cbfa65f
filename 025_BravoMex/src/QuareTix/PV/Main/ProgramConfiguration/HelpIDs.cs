/*
 * Picks one of three strings for each named entry based on the current GUI language: German first,
 * then Spanish, otherwise a third variant. Every getter calls isGUIGerman and, only when that is
 * false, isGUISpanish. Both read ProgramManagement.Language.CurrentGuiLanguageTag on each call, so
 * results follow the language at the moment of access and nothing is cached. Most entries put a
 * parent entry's result in front of a suffix looked up in ProtectedStrings.StringStore. The chains
 * end at the entries that take no prefix: Start, Optionen, Default, ProjectComparison and
 * Databases. All members are static and the class has no fields.
 */
namespace QuareTix.PV.Main.ProgramConfiguration
{
    /// <summary>
    /// Every member is static and there is no instance state, so an instance of this class adds
    /// nothing; callers use the properties through the type name.
    /// </summary>
    public class HelpIDs
    {
        /// <summary>
        /// Entry with no prefix, so each branch is a single StringStore lookup. Fallback trace:
        /// isGUIGerman returns false and isGUISpanish returns false. The third lookup is then
        /// returned, which makes three StringStore calls in total, two of them for the language
        /// comparisons.
        /// </summary>
        public static string Start
        {
            get
            {
                // The German test is the outer condition, so German wins whenever the tag matches
                // it. The inner if then separates Spanish from the fallback, and the final return
                // after the block is the German variant.
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return ProtectedStrings.StringStore.Get(1012233395 + -431991937 ^ 580244034);
                    return ProtectedStrings.StringStore.Get(~-7275460 ^ 7280963);
                }
                return ProtectedStrings.StringStore.Get(-(-1663211492) ^ 1663208822);
            }
        }

        /// <summary>
        /// Prefix shared by all six Options_* entries, which place its result in front of their own
        /// suffix. It is evaluated again on every such access rather than stored, so it reflects
        /// the language tag at that moment.
        /// </summary>
        public static string Optionen
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return ProtectedStrings.StringStore.Get(1779642238 << 2 ^ -1471371440);
                    return ProtectedStrings.StringStore.Get(1012233395 + -431991937 ^ 580244110);
                }
                return ProtectedStrings.StringStore.Get(875765610 ^ 875759032);
            }
        }

        /// <summary>
        /// The left operand of + is evaluated first, so Optionen runs its own language checks
        /// before the suffix lookup here. Fallback trace: two comparisons in this getter, two in
        /// Optionen, Optionen's lookup, then the suffix lookup, for six StringStore calls.
        /// </summary>
        public static string Options_User
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(875765610 ^ 875758978);
                    return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(999014876 ^ 999021354);
                }
                return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(~-1961612857 ^ 1961610546);
            }
        }

        /// <summary>
        /// Same shape as Options_User with its own key per language. In the German case the result
        /// is Optionen's German text followed by the German suffix. That takes four StringStore
        /// calls: one isGUIGerman here, one in Optionen, and two lookups.
        /// </summary>
        public static string Options_Extended
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-1320179950 ^ -1320174542);
                    return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(1293391273 - 850237795 ^ 443148144);
                }
                return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-55124512 + -917060054 ^ -972177594);
            }
        }

        /// <summary>
        /// Prefixed with Optionen, not with the Databases entry further down, so its result does
        /// not share a beginning with the Databases_* entries.
        /// </summary>
        public static string Options_Databases
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-528766944 ^ -528764092);
                    return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-1617571706 ^ -1617572870);
                }
                return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(1183654956 >> 4 ^ 73976284);
            }
        }

        /// <summary>
        /// Each suffix key is an integer expression written in the call itself. Changing any
        /// operand changes which StringStore entry is returned, so a key has to be edited as a
        /// whole expression.
        /// </summary>
        public static string Options_ResetToDeliveryStatus
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-1752427982 ^ 336373370 ^ -2088718350);
                    return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(1977391151 ^ 1977385951);
                }
                return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-881564177 - -32792154 ^ -848766855);
            }
        }

        /// <summary>
        /// Prefixed with Optionen rather than PvModules, so it belongs to the options chain even
        /// though the PvModules entries further down build on Default.
        /// </summary>
        public static string Options_PvModulesMoreParameter
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-2076985528 ^ -2076988472);
                    return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-704883837 ^ -704884967);
                }
                return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(1761431438 << 2 ^ -1544215880);
            }
        }

        /// <summary>
        /// Last of the six Optionen-based entries. In the Spanish branch the result is whatever
        /// Optionen returns under its own language checks, followed by the Spanish suffix looked up
        /// here.
        /// </summary>
        public static string Options_AutomaticConfigurationInverters
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(855187352 - -316453382 ^ 1171639594);
                    return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(-(-966004488) ^ 966005728);
                }
                return HelpIDs.Optionen + ProtectedStrings.StringStore.Get(1588077547 ^ 1588084479);
            }
        }

        /// <summary>
        /// Prefix for most entries below, which prepend it either directly or through an
        /// intermediate entry such as PvModules, Inverter or Results. Any change to one of its
        /// three strings shifts the beginning of every dependent result in that language.
        /// </summary>
        public static string Default
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return ProtectedStrings.StringStore.Get(1113473086 ^ 1113480562);
                    return ProtectedStrings.StringStore.Get(-(418578164) ^ -418571184);
                }
                return ProtectedStrings.StringStore.Get(~-14689274 ^ 14696073);
            }
        }

        /// <summary>
        /// One level below Default. The result is Default's text for the current language followed
        /// by a language-specific suffix, which is looked up only after Default has returned.
        /// </summary>
        public static string Default_QuickGuide
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-1320179950 ^ -1320174966);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-(37847106) ^ -37854644);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-18523923 << 5 ^ -592772146);
            }
        }

        /// <summary>
        /// Same one-level shape as Default_QuickGuide. Worked example: if Default yields D and the
        /// fallback suffix here yields s, a tag that matches neither language returns D immediately
        /// followed by s, with no separator added.
        /// </summary>
        public static string Welcome
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-1180363143 >> 1 ^ -590178820);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(1977391151 ^ 1977386747);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(2008986060 << 2 ^ -553985570);
            }
        }

        /// <summary>
        /// Built on Default and itself the prefix for FurtherPictures, so a change to any suffix
        /// here also changes FurtherPictures' result in that language.
        /// </summary>
        public static string ProjectData
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-18523923 << 5 ^ -592772440);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-528766944 ^ -528763130);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(985190552 >> 2 ^ 246295414);
            }
        }

        /// <summary>
        /// Two levels below Default: Default's text, then ProjectData's suffix, then its own. In
        /// the German case each of the three getters calls isGUIGerman once, so the tag is read and
        /// compared three times to produce one result.
        /// </summary>
        public static string FurtherPictures
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.ProjectData + ProtectedStrings.StringStore.Get(-(508809430) ^ -508809148);
                    return HelpIDs.ProjectData + ProtectedStrings.StringStore.Get(-1088884928 ^ -1088884524);
                }
                return HelpIDs.ProjectData + ProtectedStrings.StringStore.Get(-893319302 ^ -893314868);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for SystemTypeACNetz and for the SystemType_MeteoSyn
        /// chain, which goes one level deeper.
        /// </summary>
        public static string SystemType
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-(-1861711501) ^ 1861708117);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(1223531632 ^ 1223539814);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(585840874 ^ 585832624);
            }
        }

        /// <summary>
        /// Composed as SystemType plus one suffix. It is a sibling of SystemType_MeteoSyn, not
        /// built on it, so none of the MeteoSyn suffixes appear in its result.
        /// </summary>
        public static string SystemTypeACNetz
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.SystemType + ProtectedStrings.StringStore.Get(-2076985528 ^ -2076993574);
                    return HelpIDs.SystemType + ProtectedStrings.StringStore.Get(-227369588 ^ -227361500);
                }
                return HelpIDs.SystemType + ProtectedStrings.StringStore.Get(262700994 >> 1 ^ 131342171);
            }
        }

        /// <summary>
        /// Middle link of a three-level chain: Default, then SystemType's suffix, then this suffix.
        /// It is the prefix for the List, Options and NewLocation entries that follow.
        /// </summary>
        public static string SystemType_MeteoSyn
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.SystemType + ProtectedStrings.StringStore.Get(-1180363143 >> 1 ^ -590173198);
                    return HelpIDs.SystemType + ProtectedStrings.StringStore.Get(472762161 ^ 472770559);
                }
                return HelpIDs.SystemType + ProtectedStrings.StringStore.Get(-640661972 ^ -640653598);
            }
        }

        /// <summary>
        /// Deepest chain in this group, four getters deep. Fallback trace: each of the four getters
        /// makes two comparison calls and one lookup, so a single access costs twelve StringStore
        /// calls.
        /// </summary>
        public static string SystemType_MeteoSyn_List
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(-528766944 ^ -528774974);
                    return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(875765610 ^ 875773850);
                }
                return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(1293391273 - 850237795 ^ 443145542);
            }
        }

        /// <summary>
        /// Has the same prefix as SystemType_MeteoSyn_List, and only the final suffix lookup
        /// differs. The two results for the same language therefore match up to the start of that
        /// last suffix.
        /// </summary>
        public static string SystemType_MeteoSyn_Options
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(565340629 ^ 565332165);
                    return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(-290355636 ^ -290347160);
                }
                return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(-554409705 ^ -554418131);
            }
        }

        /// <summary>
        /// In the German case the chain makes four isGUIGerman calls and four lookups, eight
        /// StringStore calls in total. The fallback path for the same four-level chain makes
        /// twelve.
        /// </summary>
        public static string SystemType_MeteoSyn_NewLocation
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(~-7275460 ^ 7283347);
                    return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(~1212434329 ^ -1212442342);
                }
                return HelpIDs.SystemType_MeteoSyn + ProtectedStrings.StringStore.Get(-(-625489532) ^ 625481680);
            }
        }

        /// <summary>
        /// Built on Default and one suffix. It is the prefix for the six Consumption* entries
        /// below, each of which adds its own suffix to this result.
        /// </summary>
        public static string Consumption
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(384606238 ^ 384598526);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-(-1136099351) ^ 1136108011);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(1761431438 << 2 ^ -1544217560);
            }
        }

        /// <summary>
        /// Made of Default, Consumption's suffix, then its own suffix. The same language tests
        /// choose each part separately at every level.
        /// </summary>
        public static string ConsumptionNetMetering
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-(-966004488) ^ 966012192);
                    return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(1761431438 << 2 ^ -1544217534);
                }
                return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(~-1181437846 ^ 1181445463);
            }
        }

        /// <summary>
        /// Result length is the sum of the lengths of Default's text, Consumption's suffix and this
        /// suffix, because + on strings only concatenates and treats a null part as empty.
        /// </summary>
        public static string ConsumptionImport
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-546382942 >> 4 ^ -34156874);
                    return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(384606238 ^ 384598822);
                }
                return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-126127760 + 151925271 ^ 25788661);
            }
        }

        /// <summary>
        /// Same two-level shape as the other Consumption* entries. The three branches use
        /// separately keyed suffixes, so the German, Spanish and fallback results can differ in
        /// both prefix and suffix.
        /// </summary>
        public static string ConsumptionEinzelverbraucher
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-776357046 ^ -776365842);
                    return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-750402011 ^ -750393871);
                }
                return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(915537028 >> 3 ^ 114432916);
            }
        }

        /// <summary>
        /// The Spanish branch adds no suffix and returns Consumption's Spanish result as it is. The
        /// German and fallback branches add a suffix like the other Consumption* entries.
        /// </summary>
        public static string ConsumptionLastprofil
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-227369588 ^ -227362400);
                    // No + operation takes place in this branch, so the explicit null check keeps
                    // it from returning null. A null Consumption yields an empty string here, just
                    // as the concatenating branches never produce null.
                    string consumption = HelpIDs.Consumption;
                    return consumption == null ? "" : consumption;
                }
                return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(1588077547 ^ 1588070285);
            }
        }

        /// <summary>
        /// Sibling of ConsumptionLastprofil under Consumption. Here all three languages add a
        /// suffix.
        /// </summary>
        public static string ConsumptionLoadShedding
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-1940529891 >> 2 ^ -485141529);
                    return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-1887028783 ^ 438511020 ^ -1784334147);
                }
                return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(283289791 ^ 283282517);
            }
        }

        /// <summary>
        /// Last Consumption-based entry. Its German result is Default's German text, then
        /// Consumption's German suffix, then this German suffix, in that order.
        /// </summary>
        public static string ConsumptionSurplusConsumption
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(-1778826029 ^ 851573716 ^ -1489462781);
                    return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(1223531632 ^ 1223539008);
                }
                return HelpIDs.Consumption + ProtectedStrings.StringStore.Get(801477722 + 580607262 ^ 1382077472);
            }
        }

        /// <summary>
        /// One suffix on top of Default, and no entry below uses it as a prefix.
        /// </summary>
        public static string ThermalSystem
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-2006642198 >> 3 ^ -250837063);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(1301816309 ^ 1301808723);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(~-56960735 ^ 56951572);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for MapSection and MountingSystemImport.
        /// </summary>
        public static string Design3d
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-126127760 + 151925271 ^ 25790067);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(811599202 ^ 811606894);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(1183654956 >> 4 ^ 73987182);
            }
        }

        /// <summary>
        /// Two levels below Default through Design3d. A change to Design3d's suffix for one
        /// language changes this result in that language only.
        /// </summary>
        public static string MapSection
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Design3d + ProtectedStrings.StringStore.Get(-1752427982 ^ 336373370 ^ -2088726002);
                    return HelpIDs.Design3d + ProtectedStrings.StringStore.Get(-1617571706 ^ -1617561884);
                }
                return HelpIDs.Design3d + ProtectedStrings.StringStore.Get(-(-966004488) ^ 966011268);
            }
        }

        /// <summary>
        /// Shares the Default-plus-Design3d prefix with MapSection and differs from it only in the
        /// last lookup.
        /// </summary>
        public static string MountingSystemImport
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Design3d + ProtectedStrings.StringStore.Get(855187352 - -316453382 ^ 1171650348);
                    return HelpIDs.Design3d + ProtectedStrings.StringStore.Get(-1778826029 ^ 851573716 ^ -1489463291);
                }
                return HelpIDs.Design3d + ProtectedStrings.StringStore.Get(1183654956 >> 4 ^ 73987392);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for the six entries below that start with PvModules,
        /// each of which adds exactly one suffix straight onto this result.
        /// </summary>
        public static string PvModules
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(1406326374 ^ 1406333272);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-(-625489532) ^ 625479972);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-1569901011 ^ -1412271672 ^ 163537047);
            }
        }

        /// <summary>
        /// Made of Default, PvModules, then one suffix. Each of the three getters tests the
        /// language on its own.
        /// </summary>
        public static string PvModulesOptimumNumberModules
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-2076985528 ^ -2076995390);
                    return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(1202979680 ^ 258237399 ^ 1221609319);
                }
                return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-1290419037 ^ -1290408825);
            }
        }

        /// <summary>
        /// The German and fallback keys here share the same shifted left part but use different XOR
        /// operands, so they resolve to separate StringStore entries.
        /// </summary>
        public static string PvModules_Shading
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-1645234190 << 1 ^ 1004488578);
                    return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-135985270 ^ -135974928);
                }
                return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-1645234190 << 1 ^ 1004488566);
            }
        }

        /// <summary>
        /// Prefixed with PvModules directly, not with PvModules_Shading, so PvModules_Shading's
        /// suffix does not appear in this result. Only Default and then PvModules' suffix come
        /// before its own suffix.
        /// </summary>
        public static string PvModules_Shading_PvgisHorizon
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(~-680614042 ^ 680620287);
                    return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(1626861741 << 6 ^ 1039926074);
                }
                return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-1954519783 ^ 1619533868 ^ -351769211);
            }
        }

        /// <summary>
        /// One suffix on top of PvModules. The Spanish branch is reached only when isGUIGerman
        /// returns false and isGUISpanish returns true.
        /// </summary>
        public static string PvModules_Degradation
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(1216216897 ^ 1216206763);
                    return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(~1791826690 ^ -1791832599);
                }
                return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(1761431438 << 2 ^ -1544218762);
            }
        }

        /// <summary>
        /// Computed again on every access, including all three getter levels, so a caller that
        /// reads it repeatedly repeats the whole chain of language checks and lookups each time.
        /// </summary>
        public static string PvModules_PhotoPlan
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(1202979680 ^ 258237399 ^ 1221609923);
                    return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-(37847106) ^ -37857590);
                }
                return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(1621579017 ^ 1621589117);
            }
        }

        /// <summary>
        /// Last PvModules-based entry. It is composed like its siblings, with its own key for each
        /// of the three branches.
        /// </summary>
        public static string PvModules_GraphicCoverage
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(unchecked(1524312063 + 1028752421) ^ -1741912662);
                    return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-(-625489532) ^ 625483720);
                }
                return HelpIDs.PvModules + ProtectedStrings.StringStore.Get(-881564177 - -32792154 ^ -848761449);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for the five Inverter_* entries, each of which adds
        /// its suffix straight onto this result.
        /// </summary>
        public static string Inverter
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-55124512 + -917060054 ^ -972190206);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(unchecked(-1816374874 + -1750037812) ^ 728561234);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(1848244447 >> 3 ^ 231019809);
            }
        }

        /// <summary>
        /// Built on Inverter. It is not a prefix for Inverter_ConfigurationCheck or
        /// Inverter_ConfigurationLimits, which also add their suffixes directly to Inverter.
        /// </summary>
        public static string Inverter_Configuration
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-343450921 ^ -122493607 ^ 322278866);
                    return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(~-56960735 ^ 56954018);
                }
                return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(985190552 >> 2 ^ 246292154);
            }
        }

        /// <summary>
        /// German trace: isGUIGerman here, then in Inverter, then in Default, followed by Default's
        /// lookup, Inverter's suffix and this suffix. That is six StringStore calls in total.
        /// </summary>
        public static string Inverter_ConfigurationCheck
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(1044348210 ^ 1044338568);
                    return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(283289791 ^ 283279961);
                }
                return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-1088884928 ^ -1088895896);
            }
        }

        /// <summary>
        /// Sibling of Inverter_ConfigurationCheck with the same two-level prefix. Only its three
        /// suffix keys differ.
        /// </summary>
        public static string Inverter_ConfigurationLimits
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-375244576 ^ -375254100);
                    return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(549969646 ^ 549975444);
                }
                return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(259804544 ^ 259810854);
            }
        }

        /// <summary>
        /// Inverter plus one suffix. It is separate from Databases_Components_PowerOptimizers,
        /// which builds on the Databases chain and so starts with different text.
        /// </summary>
        public static string Inverter_PowerOptimizer
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-2076985528 ^ -2076992356);
                    return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(140548587 ^ 140554771);
                }
                return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-1512761082 ^ -1512753866);
            }
        }

        /// <summary>
        /// Last Inverter-based entry. All three branches put Inverter's result for the current
        /// language in front of their own suffix.
        /// </summary>
        public static string Inverter_Polystring
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-126127760 + 151925271 ^ 25792475);
                    return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-1954519783 ^ 1619533868 ^ -351770183);
                }
                return HelpIDs.Inverter + ProtectedStrings.StringStore.Get(-1954519783 ^ 1619533868 ^ -351770227);
            }
        }

        /// <summary>
        /// One suffix on Default with no dependents. Databases_Components_BackupGenerators is a
        /// separate chain under Databases and does not include this text.
        /// </summary>
        public static string BackupGenerator
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(28516347 - 1516545601 ^ -1488038570);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-294986350 - 1515313911 ^ -1810288759);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(~-1669967223 ^ 1669955658);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for the three BatterySystemOnGrid_* entries that
        /// follow.
        /// </summary>
        public static string BatterySystemOnGrid
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-616297883 ^ -616290555);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-(1123131691) ^ -1123126441);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(~497284957 ^ -497277684);
            }
        }

        /// <summary>
        /// Made of Default, BatterySystemOnGrid, then its own suffix. It shares no text with
        /// BatterySystemOffGrid_General beyond Default's prefix.
        /// </summary>
        public static string BatterySystemOnGrid_General
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(999014876 ^ 999025676);
                    return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(~-1669967223 ^ 1669955750);
                }
                return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(1301816309 ^ 1301810705);
            }
        }

        /// <summary>
        /// Fallback trace: three getters each make two comparisons and one lookup, so one access
        /// costs nine StringStore calls.
        /// </summary>
        public static string BatterySystemOnGrid_ChargingStrategy
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(-(-1663211492) ^ 1663220248);
                    return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(-776357046 ^ -776366738);
                }
                return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(~-14689274 ^ 14683561);
            }
        }

        /// <summary>
        /// Shares the two-level prefix with the other BatterySystemOnGrid_* entries, and only the
        /// final key differs.
        /// </summary>
        public static string BatterySystemOnGrid_TimedControl
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(1779642238 << 2 ^ -1471376490);
                    return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(-1367560761 << 4 ^ -406129922);
                }
                return HelpIDs.BatterySystemOnGrid + ProtectedStrings.StringStore.Get(-1298255541 - -1192227331 ^ -106033674);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for BatterySystemOffGrid_General and
        /// BatterySystemOffGrid_SystemConfiguration.
        /// </summary>
        public static string BatterySystemOffGrid
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(1779642238 << 2 ^ -1471376608);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(2064029343 ^ 2064038281);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-2006642198 >> 3 ^ -250835609);
            }
        }

        /// <summary>
        /// Two-level entry under BatterySystemOffGrid. In Spanish it returns Default's Spanish
        /// text, then the off-grid Spanish suffix, then its own Spanish suffix.
        /// </summary>
        public static string BatterySystemOffGrid_General
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.BatterySystemOffGrid + ProtectedStrings.StringStore.Get(-1011251408 ^ -1011242272);
                    return HelpIDs.BatterySystemOffGrid + ProtectedStrings.StringStore.Get(-344199423 << 6 ^ -553914992);
                }
                return HelpIDs.BatterySystemOffGrid + ProtectedStrings.StringStore.Get(-11733630 ^ -11741082);
            }
        }

        /// <summary>
        /// Same prefix as BatterySystemOffGrid_General. Only the last lookup distinguishes the two
        /// results.
        /// </summary>
        public static string BatterySystemOffGrid_SystemConfiguration
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.BatterySystemOffGrid + ProtectedStrings.StringStore.Get(-936707124 ^ -936717206);
                    return HelpIDs.BatterySystemOffGrid + ProtectedStrings.StringStore.Get(~-1669967223 ^ 1669956258);
                }
                return HelpIDs.BatterySystemOffGrid + ProtectedStrings.StringStore.Get(760645133 ^ 760657409);
            }
        }

        /// <summary>
        /// One suffix on Default, and nothing below builds on it.
        /// </summary>
        public static string ElectricVehicle
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(1588077547 ^ 1588073427);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-603086219 + 611599519 ^ 8509300);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-479469591 - 359489162 ^ -838946351);
            }
        }

        /// <summary>
        /// Built on Default. CablesSafetyDevices is the only entry that uses it as a prefix.
        /// </summary>
        public static string Cables
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(801477722 + 580607262 ^ 1382072780);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-1295042313 ^ -1295054781);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-313928473 ^ 11829509 ^ -302160604);
            }
        }

        /// <summary>
        /// Made of Default, Cables, then its own suffix, with each part chosen by that getter's own
        /// language test.
        /// </summary>
        public static string CablesSafetyDevices
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Cables + ProtectedStrings.StringStore.Get(811599202 ^ 811611572);
                    return HelpIDs.Cables + ProtectedStrings.StringStore.Get(1183654956 >> 4 ^ 73982650);
                }
                return HelpIDs.Cables + ProtectedStrings.StringStore.Get(-546382942 >> 4 ^ -34153336);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for the four Plans_* entries below.
        /// </summary>
        public static string Plans
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-214262196 << 5 ^ 1733556434);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(100007297 + -1422875886 ^ -1322872557);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(999014876 ^ 999026794);
            }
        }

        /// <summary>
        /// Two-level entry: Default, Plans, then one suffix per language.
        /// </summary>
        public static string Plans_CircutDiagram
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Plans + ProtectedStrings.StringStore.Get(1870416302 ^ 1870428230);
                    return HelpIDs.Plans + ProtectedStrings.StringStore.Get(~-7275460 ^ 7287267);
                }
                return HelpIDs.Plans + ProtectedStrings.StringStore.Get(575609792 ^ 575613350);
            }
        }

        /// <summary>
        /// Same prefix as the other Plans_* entries. German path: three isGUIGerman calls and three
        /// lookups.
        /// </summary>
        public static string Plans_DimensioningPlan
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Plans + ProtectedStrings.StringStore.Get(283289791 ^ 283286079);
                    return HelpIDs.Plans + ProtectedStrings.StringStore.Get(-554409705 ^ -554413131);
                }
                return HelpIDs.Plans + ProtectedStrings.StringStore.Get(-1467405052 ^ -1467408428);
            }
        }

        /// <summary>
        /// Two-level entry under Plans. The result changes whenever Default's or Plans' text for
        /// the current language changes.
        /// </summary>
        public static string Plans_StringPlan
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Plans + ProtectedStrings.StringStore.Get(-603086219 + 611599519 ^ 8508900);
                    return HelpIDs.Plans + ProtectedStrings.StringStore.Get(937076731 ^ 937071849);
                }
                return HelpIDs.Plans + ProtectedStrings.StringStore.Get(-1180363143 >> 1 ^ -590170110);
            }
        }

        /// <summary>
        /// Last Plans-based entry, composed like its three siblings.
        /// </summary>
        public static string Plans_Stueckliste
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Plans + ProtectedStrings.StringStore.Get(-2076985528 ^ -2076998640);
                    return HelpIDs.Plans + ProtectedStrings.StringStore.Get(1223531632 ^ 1223536386);
                }
                return HelpIDs.Plans + ProtectedStrings.StringStore.Get(1685389810 >> 5 ^ 52665241);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for the three FinancialAnalysis_* entries.
        /// Results_FinancialAnalysis is a separate entry under Results and does not include this
        /// suffix.
        /// </summary>
        public static string FinancialAnalysis
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-294986350 - 1515313911 ^ -1810288341);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-750402011 ^ -750389761);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(855187352 - -316453382 ^ 1171645846);
            }
        }

        /// <summary>
        /// Two-level entry: Default, FinancialAnalysis, then its own suffix.
        /// </summary>
        public static string FinancialAnalysis_OffGrid
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(-528766944 ^ -528770030);
                    return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(-704883837 ^ -704878815);
                }
                return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(266556160 ^ 266561086);
            }
        }

        /// <summary>
        /// Same prefix as FinancialAnalysis_OffGrid. Only the final lookup differs.
        /// </summary>
        public static string FinancialAnalysis_Parameters
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(2075218387 ^ 2075223161);
                    return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(1212066945 + -253403637 ^ 958676826);
                }
                return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(-(1103370392) ^ -1103376018);
            }
        }

        /// <summary>
        /// Last FinancialAnalysis-based entry. In the fallback case it makes nine StringStore calls
        /// across its three getters.
        /// </summary>
        public static string FinancialAnalysis_Bankability
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(-214262196 << 5 ^ 1733558212);
                    return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(-126127760 + 151925271 ^ 25794023);
                }
                return HelpIDs.FinancialAnalysis + ProtectedStrings.StringStore.Get(-893319302 ^ -893308610);
            }
        }

        /// <summary>
        /// Built on Default. Five entries use it directly as a prefix, and through
        /// Results_DiagramEditor it also begins Results_DiagramEditor_SelectDataSeries.
        /// </summary>
        public static string Results
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-776357046 ^ -776368844);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(2075218387 ^ 2075223873);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-528766944 ^ -528769396);
            }
        }

        /// <summary>
        /// Serves both as a result of its own and as the prefix for
        /// Results_DiagramEditor_SelectDataSeries.
        /// </summary>
        public static string Results_DiagramEditor
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Results + ProtectedStrings.StringStore.Get(811599202 ^ 811611044);
                    return HelpIDs.Results + ProtectedStrings.StringStore.Get(2075218387 ^ 2075223867);
                }
                return HelpIDs.Results + ProtectedStrings.StringStore.Get(266556160 ^ 266560532);
            }
        }

        /// <summary>
        /// Four getters deep: Default, Results, Results_DiagramEditor, then this suffix. The German
        /// path costs eight StringStore calls and the fallback path twelve, because each getter
        /// repeats the language checks.
        /// </summary>
        public static string Results_DiagramEditor_SelectDataSeries
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Results_DiagramEditor + ProtectedStrings.StringStore.Get(-1778826029 ^ 851573716 ^ -1489467343);
                    return HelpIDs.Results_DiagramEditor + ProtectedStrings.StringStore.Get(238137001 ^ 238131657);
                }
                return HelpIDs.Results_DiagramEditor + ProtectedStrings.StringStore.Get(~497284957 ^ -497270980);
            }
        }

        /// <summary>
        /// One suffix on top of Results. It does not include Results_DiagramEditor's suffix.
        /// </summary>
        public static string Results_EnergyFlowGraph
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Results + ProtectedStrings.StringStore.Get(-1011251408 ^ -1011240706);
                    return HelpIDs.Results + ProtectedStrings.StringStore.Get(unchecked(1524312063 + 1028752421) ^ -1741906992);
                }
                return HelpIDs.Results + ProtectedStrings.StringStore.Get(-62356862 + 1178278134 ^ 1115923274);
            }
        }

        /// <summary>
        /// Two-level entry under Results, composed like its siblings.
        /// </summary>
        public static string Results_Enev
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Results + ProtectedStrings.StringStore.Get(-(-1861711501) ^ 1861701329);
                    return HelpIDs.Results + ProtectedStrings.StringStore.Get(-747523442 ^ -747533822);
                }
                return HelpIDs.Results + ProtectedStrings.StringStore.Get(-1180363143 >> 1 ^ -590171154);
            }
        }

        /// <summary>
        /// Made of Default, Results, then its own suffix, each part picked by the same three-way
        /// language test.
        /// </summary>
        public static string Results_EnergyBalance
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Results + ProtectedStrings.StringStore.Get(-746151440 ^ -746153738);
                    return HelpIDs.Results + ProtectedStrings.StringStore.Get(1726600518 ^ 1726606446);
                }
                return HelpIDs.Results + ProtectedStrings.StringStore.Get(-750402011 ^ -750387337);
            }
        }

        /// <summary>
        /// Built on Results, not on FinancialAnalysis, so the FinancialAnalysis suffix is not part
        /// of this result.
        /// </summary>
        public static string Results_FinancialAnalysis
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Results + ProtectedStrings.StringStore.Get(-135985270 ^ -135973830);
                    return HelpIDs.Results + ProtectedStrings.StringStore.Get(unchecked(-1816374874 + -1750037812) ^ 728559528);
                }
                return HelpIDs.Results + ProtectedStrings.StringStore.Get(-(-1136099351) ^ 1136112671);
            }
        }

        /// <summary>
        /// Built on Default. It is the prefix for Presentation_Layout and
        /// PresentationSimulationResults.
        /// </summary>
        public static string Presentation
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Default + ProtectedStrings.StringStore.Get(-(37847106) ^ -37861684);
                    return HelpIDs.Default + ProtectedStrings.StringStore.Get(-1569901011 ^ -1412271672 ^ 163544693);
                }
                return HelpIDs.Default + ProtectedStrings.StringStore.Get(-62356862 + 1178278134 ^ 1115923142);
            }
        }

        /// <summary>
        /// Two-level entry under Presentation.
        /// </summary>
        public static string Presentation_Layout
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Presentation + ProtectedStrings.StringStore.Get(-1295042313 ^ -1295056599);
                    return HelpIDs.Presentation + ProtectedStrings.StringStore.Get(~-7275460 ^ 7289395);
                }
                return HelpIDs.Presentation + ProtectedStrings.StringStore.Get(-554409705 ^ -554411831);
            }
        }

        /// <summary>
        /// Same prefix as Presentation_Layout. Only the final key per language differs.
        /// </summary>
        public static string PresentationSimulationResults
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Presentation + ProtectedStrings.StringStore.Get(-1877815117 ^ -1877808463);
                    return HelpIDs.Presentation + ProtectedStrings.StringStore.Get(-227369588 ^ -227367008);
                }
                return HelpIDs.Presentation + ProtectedStrings.StringStore.Get(-(1123131691) ^ -1123130185);
            }
        }

        /// <summary>
        /// Entry with no prefix and no dependents. The German and fallback keys share their first
        /// XOR operand but have different second operands, so they are distinct StringStore
        /// entries.
        /// </summary>
        public static string ProjectComparison
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return ProtectedStrings.StringStore.Get(811599202 ^ 811614192);
                    return ProtectedStrings.StringStore.Get(~-56960735 ^ 56958050);
                }
                return ProtectedStrings.StringStore.Get(811599202 ^ 811614096);
            }
        }

        /// <summary>
        /// Starting point for every Databases_* entry. It takes no Default prefix, so those results
        /// begin with this entry's own text.
        /// </summary>
        public static string Databases
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return ProtectedStrings.StringStore.Get(1183654956 >> 4 ^ 73984346);
                    return ProtectedStrings.StringStore.Get(-(-152597634) ^ 152588210);
                }
                return ProtectedStrings.StringStore.Get(1216216897 ^ 1216201747);
            }
        }

        /// <summary>
        /// One suffix on top of Databases. German trace: two isGUIGerman calls and two lookups.
        /// </summary>
        public static string Databases_ImportOldSdf
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(-135985270 ^ -135971612);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(774156639 ^ 774146765);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(1621579017 ^ 1621585627);
            }
        }

        /// <summary>
        /// Two getters deep: Databases, then its own suffix.
        /// </summary>
        public static string Databases_Changelog
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(100007297 + -1422875886 ^ -1322869915);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(~497284957 ^ -497274028);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(565340629 ^ 565334563);
            }
        }

        /// <summary>
        /// Same one-level shape as the other direct Databases_* entries.
        /// </summary>
        public static string Databases_DatasetVersions
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(985190552 >> 2 ^ 246286376);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(811599202 ^ 811612434);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(1293391273 - 850237795 ^ 443138214);
            }
        }

        /// <summary>
        /// Middle level between Databases and the twelve Databases_Components_* entries, each of
        /// which adds one suffix to this result.
        /// </summary>
        public static string Databases_Components
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(1588077547 ^ 1588076253);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(1870416302 ^ 1870427390);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(1406326374 ^ 1406331658);
            }
        }

        /// <summary>
        /// Made of Databases, Databases_Components, then its own suffix. The fallback path costs
        /// nine StringStore calls.
        /// </summary>
        public static string Databases_Components_Batteries
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(1870416302 ^ 1870427174);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1877815117 ^ -1877807853);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-(-625489532) ^ 625478602);
            }
        }

        /// <summary>
        /// Two levels below Databases. It shares no text with BatterySystemOnGrid, which starts
        /// from Default.
        /// </summary>
        public static string Databases_Components_BatterySystemsOnGrid
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-(-1663211492) ^ 1663216170);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(2064029343 ^ 2064038685);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-893319302 ^ -893306502);
            }
        }

        /// <summary>
        /// Same Databases-then-Components prefix, with its own key per language.
        /// </summary>
        public static string Databases_Components_BatteryInvertersOffGrid
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1295042313 ^ -1295055149);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(100007297 + -1422875886 ^ -1322869041);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-(-1861711501) ^ 1861699591);
            }
        }

        /// <summary>
        /// Two-level entry under Databases_Components.
        /// </summary>
        public static string Databases_Components_FromGridTariff
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1617571706 ^ -1617564102);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-135985270 ^ -135972498);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-881564177 - -32792154 ^ -848757947);
            }
        }

        /// <summary>
        /// Composed like Databases_Components_FromGridTariff. Only the final lookup differs.
        /// </summary>
        public static string Databases_Components_FeedInTariff
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1887028783 ^ 438511020 ^ -1784339625);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-640661972 ^ -640648862);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(~-964662416 ^ 964668403);
            }
        }

        /// <summary>
        /// Unrelated to ElectricVehicle under Default. This result starts with the Databases text.
        /// </summary>
        public static string Databases_Components_ElectricVehicles
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-375244576 ^ -375256872);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(565340629 ^ 565336501);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1298255541 - -1192227331 ^ -106032192);
            }
        }

        /// <summary>
        /// Two-level entry under Databases_Components. In the German case it makes three
        /// isGUIGerman calls and three lookups.
        /// </summary>
        public static string Databases_Components_PowerOptimizers
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1924875890 << 4 ^ -733239488);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-936707124 ^ -936718284);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1887028783 ^ 438511020 ^ -1784336307);
            }
        }

        /// <summary>
        /// Same prefix as the other component entries. The result changes if Databases or
        /// Databases_Components changes for the current language.
        /// </summary>
        public static string Databases_Components_NetMeteringTariff
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1940529891 >> 2 ^ -485144447);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1438146113 ^ -1438146997);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-1632551341 ^ -1632534927);
            }
        }

        /// <summary>
        /// Separate from the PvModules chain under Default. This one begins with the Databases
        /// text.
        /// </summary>
        public static string Databases_Components_PvModules
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(1685389810 >> 5 ^ 52662065);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(384606238 ^ 384599878);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(937076731 ^ 937093045);
            }
        }

        /// <summary>
        /// Two-level entry under Databases_Components, independent of Inverter.
        /// </summary>
        public static string Databases_Components_Inverters
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-344199423 << 6 ^ -553915832);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(~1212434329 ^ -1212444090);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(1301816309 ^ 1301809615);
            }
        }

        /// <summary>
        /// Same shape as its sibling component entries, with three separately keyed suffixes.
        /// </summary>
        public static string Databases_Components_BackupGenerators
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(-936707124 ^ -936723544);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(1977391151 ^ 1977407651);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(585840874 ^ 585857108);
            }
        }

        /// <summary>
        /// Last Databases_Components-based entry.
        /// </summary>
        public static string Databases_Components_Companies
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(774156639 ^ 774173113);
                    return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(259804544 ^ 259788158);
                }
                return HelpIDs.Databases_Components + ProtectedStrings.StringStore.Get(2064029343 ^ 2064045963);
            }
        }

        /// <summary>
        /// One suffix directly on Databases, without the Databases_Components level.
        /// </summary>
        public static string Databases_Favorites
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(-750402011 ^ -750418155);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(-814036126 ^ -814052862);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(-343450921 ^ -122493607 ^ 322305536);
            }
        }

        /// <summary>
        /// One-level entry under Databases. German path: two comparisons and two lookups.
        /// </summary>
        public static string Databases_ImportPanFiles
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(1977391151 ^ 1977407893);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(~-56960735 ^ 56977214);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(915537028 >> 3 ^ 114457984);
            }
        }

        /// <summary>
        /// Sibling of Databases_ImportPanFiles with its own keys. The result is evaluated again on
        /// each access.
        /// </summary>
        public static string Databases_ImportOndFiles
        {
            get
            {
                if (!HelpIDs.isGUIGerman())
                {
                    if (!HelpIDs.isGUISpanish())
                        return HelpIDs.Databases + ProtectedStrings.StringStore.Get(-(-966004488) ^ 966020428);
                    return HelpIDs.Databases + ProtectedStrings.StringStore.Get(-1088884928 ^ -1088901846);
                }
                return HelpIDs.Databases + ProtectedStrings.StringStore.Get(~-1177988622 ^ 1178004631);
            }
        }

        /// <summary>
        /// Uses string ==, which compares ordinally and case-sensitively. A null tag gives false
        /// unless the stored string is also null. A tag that differs from the stored string in any
        /// character does not match, and callers then go on to the Spanish test.
        /// </summary>
        public static bool isGUIGerman()
        {
            // The tag is read again on every call, and the comparison string is looked up in
            // StringStore each time rather than held in a field. Each language test therefore
            // costs one lookup.
            return BravoMex.PV.Main.ProgramManagement.ProgramManagement.Language.CurrentGuiLanguageTag == ProtectedStrings.StringStore.Get(760645133 ^ 760661187);
        }

        /// <summary>
        /// Called only after isGUIGerman has returned false. A true result sends callers to their
        /// middle branch. It uses the same exact comparison, so a null or non-matching tag yields
        /// false and the fallback string is used.
        /// </summary>
        public static bool isGUISpanish()
        {
            // Reads the tag independently of isGUIGerman. If the tag changes between the two
            // calls, the outcome depends on the value at each moment.
            return BravoMex.PV.Main.ProgramManagement.ProgramManagement.Language.CurrentGuiLanguageTag == ProtectedStrings.StringStore.Get(~-1961612857 ^ 1961596142);
        }
    }
}
