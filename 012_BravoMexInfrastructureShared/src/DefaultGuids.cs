/*
 * Exposes a fixed catalogue of GUID identifiers as public static members of one class with no
 * methods, so other code reads a value by member name and then compares or stores it. Each Guid
 * field that has an initializer gets its value in a static field initializer that passes a string
 * literal to the Guid constructor. No initializer reads another field, so declaration order
 * carries no meaning at run time, and an entry can move between regions without effect. C# has no
 * const of type Guid, which is why most entries are static fields while a few are kept as const
 * strings in hyphenated form. A malformed literal in any Guid initializer would make the
 * constructor throw FormatException during type initialization. That surfaces as a
 * TypeInitializationException on the first read of any static Guid field and leaves the class
 * unusable for the rest of the application domain.
 */
using System;

namespace BravoMex.Infrastructure.Shared
{
    public partial class DefaultGuids
    {
        /// <summary>
        /// Built from the 32-digit form without hyphens, which the Guid constructor accepts
        /// alongside the hyphenated form. ToString() on this value returns
        /// "2b63d507-6057-11d3-8085-002035647bab", so text the program writes out will not match
        /// the literal as typed here. The field is static but not readonly, so an assignment from
        /// any code replaces the value that every later reader sees.
        /// </summary>
        public static Guid DefaultPoGuid = new Guid("2b63d507605711d38085002035647bab");

        /// <summary>
        /// Kept as a const string rather than a Guid, so it is a compile-time constant and can
        /// appear in attribute arguments and switch case labels. Other assemblies copy the text
        /// into their own binaries when they are compiled, so a changed value reaches them only
        /// after they are rebuilt. Code that needs a Guid must parse it, for example with
        /// Guid.Parse(DieselMppDemandStr) or new Guid(DieselMppDemandStr).
        /// </summary>
        public const string DieselMppDemandStr = "fafceb7c-151a-45cb-a9c1-ea95565b0c42";

        /// <summary>
        /// The text is already in the lowercase hyphenated layout that Guid.ToString() produces by
        /// default, so new Guid(GeneratorStr).ToString() == GeneratorStr holds. A string comparison
        /// against a formatted Guid therefore works without normalising case or hyphens.
        /// </summary>
        public const string GeneratorStr = "b23d3c04-0ec7-48b1-8e3d-5b6161f8e22a";

        /// <summary>
        /// Unlike the static Guid fields, these const strings are never parsed when the class
        /// initializes. A malformed literal here would throw only where a caller parses it, as a
        /// FormatException at that call, and would not break the rest of the class.
        /// </summary>
        public const string PvInvBidirectionalStr = "73756a42-891a-4631-8f1a-f9567be721ce";

        /// <summary>
        /// The string round trip holds only for the default "D" format. ToString("N") drops the
        /// hyphens and ToString("B") adds braces, and either result compares unequal to this
        /// constant under ordinary string equality even though it names the same Guid.
        /// </summary>
        public const string PvModuleStr = "441ccd2f-407e-4508-829e-5c88b57c7685";

        /// <summary>
        /// Written in uppercase with hyphens, yet parsing ignores case, so this field equals a Guid
        /// parsed from the same digits in lowercase. Its ToString() output is lowercase, so a
        /// case-sensitive string comparison of that output with the literal text fails while Guid
        /// equality succeeds.
        /// </summary>
        public static Guid PvModule_ausDBProductTypeInfo = new Guid("09BBC3F8-A1A1-4178-882B-FAA1A71DC93A");

        #region McBoxGuids
        // McBox
        public static Guid OhneMcBox = new Guid("3de4d4afacda433e8f4aec023f76f143");
        /// <summary>
        /// Guid equality compares all 16 bytes, so these values are distinct keys even though they
        /// share their trailing twelve hex digits, and so do several cell-type values below.
        /// Matching on a suffix of the formatted text would confuse them.
        /// </summary>
        public static Guid McBox6 = new Guid("2f613d82525811d7b5c8009027486f14");
        /// <summary>
        /// Differs from the value on the next line only in the eighth hex digit. A mistyped digit
        /// in either literal would still parse and would turn one key into the other instead of
        /// failing at start-up.
        /// </summary>
        public static Guid McBox12 = new Guid("8600acaa547311d7b5c9009027486f14");
        public static Guid McBox36 = new Guid("8600acab547311d7b5c9009027486f14");
        #endregion

        #region PvModuleCellTypes
        // CellType
        public static Guid CellTypeAmorph = new Guid("5d14931cdde34e9db0c9e16b3bc2b7c8");
        public static Guid CellTypeApex = new Guid("bec3b220f83d11d7b50e009027486f14");
        public static Guid CellTypeCIS = new Guid("dbd594a6d55a41f1ba1a0a397e2e19ec");
        public static Guid CellTypeCdTe = new Guid("e66ea630f83f11d7b50e009027486f14");
        public static Guid CellTypeEFG = new Guid("7f77f236f83d11d7b50e009027486f14");
        public static Guid CellTypeHIT = new Guid("053bf7a6f83e11d7b50e009027486f14");
        public static Guid CellTypeMicro = new Guid("70b15ad22d9f400ebc34efceb8f9bdb5");
        public static Guid CellTypeMono = new Guid("e67c80cc41134e6da3c5d47b20ed3f6b"); // Einkristallin
        public static Guid CellTypeOthers = new Guid("ee1a2548e06e4b9185dcfc088bed47ba");
        public static Guid CellTypePoly = new Guid("71f28158ce0f452aa0f59c2fbf178aff"); // Mehrkristallin
        public static Guid CellTypeRibbon = new Guid("09b44b60f83e11d7b50e009027486f14");
        public static Guid CellTypeTripleASi = new Guid("06ef5b1ac63f40939306c537c6964b32");
        #endregion

        #region LadungsArt
        /// <summary>
        /// #region lines such as this one only fold code in the editor and add no namespace or
        /// nesting. These battery fields are referenced as DefaultGuids.LeadAcidBattery, exactly
        /// like every other member, so moving a field to another region changes nothing for
        /// callers.
        /// </summary>
        public static Guid LeadAcidBattery = new Guid("055fa4b35951434c951dc1ccf590cb3e");
        /// <summary>
        /// Seven consecutive fields begin with the text Lithium. Any selection of members by that
        /// name prefix returns this general entry together with the six more specific ones.
        /// </summary>
        public static Guid LithiumBattery = new Guid("5f0cd8b0982545ca83fcf6ca6b72ec51");
        public static Guid LithiumLiFePO4 = new Guid("0c327eef116d43d6bb83c6ce75133bec");
        public static Guid LithiumLiNiCO = new Guid("1618ed64072f41a7af80c35a1919167d");
        /// <summary>
        /// The name LithiumLiNiCO is itself the start of this name, so a starts-with match on the
        /// shorter name also selects this field. Only an exact name comparison tells the two apart.
        /// </summary>
        public static Guid LithiumLiNiCO_T = new Guid("c54f3ed792a748cebb6c87c9c8314668");
        public static Guid LithiumLiNiMgCO = new Guid("9f3d36277b3e4698982245b36666e629");
        public static Guid LithiumLiNiO2 = new Guid("8bc4caf1fa0c4df2bc1893b06e73b80a");
        public static Guid LithiumTitanat = new Guid("f61fede794044e8f8830dd0d39975b45");
        /// <summary>
        /// Last of the nine battery-chemistry values. With LeadAcidBattery it is one of only two
        /// entries in this region whose names do not start with Lithium.
        /// </summary>
        public static Guid NiCdBattery = new Guid("d51e12ff9e2544599504a028b04c2c93");
        #endregion

        #region Typ
        // Typ
        public static Guid Geschlossen = new Guid("C86A3C63C655475491BC60DB0C6B3104");
        /// <summary>
        /// Together with the uppercase literal of the field just above, the three values in this
        /// region mix upper- and lowercase hex. The Guid constructor ignores case, so all three
        /// compare correctly against values parsed from any casing.
        /// </summary>
        public static Guid VerschlossenAGM = new Guid("5050c133a65c4ea49bf46ffbd7203c3e");
        public static Guid VerschlossenGel = new Guid("69f2bf403e0c44488639c1e8e8e1ba3c");
        #endregion

        #region PredefinedLoads
        /// <summary>
        /// This is the start of the largest region, a flat list of more than five hundred fields.
        /// It mixes single appliances, lighting grids, whole buildings, load profiles and
        /// per-prefix utility entries. Nothing here nests or tags the kind of entry, so the member
        /// name is the only grouping available.
        /// </summary>
        public static Guid Aussenleuchte = new Guid("c0f7ed48a2824f95b2c6e9058bb4caa3");
        public static Guid Bereitschaftspolizei = new Guid("5feaab0ef14b4556b5086017d80ee245");
        /// <summary>
        /// The five Brasil* entries starting here share their first six letters with every
        /// Brasilien_Energieversorger entry that follows, because Brasilien begins with Brasil. A
        /// name-prefix search for Brasil therefore returns the whole utility list as well, and only
        /// a test for the longer word Brasilien separates the two sets.
        /// </summary>
        public static Guid BrasilCentroOeste = new Guid("d59aeea0dac24405916003c8ec59bc5b");
        public static Guid BrasilNordeste = new Guid("50bd0cdd77be4792901b7082b8fb5a05");
        public static Guid BrasilNorte = new Guid("ea22f402c48f457aa4de9ed903013622");
        public static Guid BrasilSudeste = new Guid("c66aa8f4ccd94eb8877bfc9c5045743b");
        public static Guid BrasilSul = new Guid("077f83ac333646e99783c94f1f58f41a");
        public static Guid Brauerei = new Guid("35b21e0b23734e3aa8767356552e41b6");
        /// <summary>
        /// Each name from here to the end of the utility list follows one pattern:
        /// Brasilien_Energieversorger_, then a prefix, then a category, then a fixed numeric suffix
        /// and a trailing underscore. The categories are Handel, Industrie, Landwirtschaft,
        /// Öffentliche_Dienste, Privat, Straßenbeleuchtung, Tarif_A2, Tarif_A3 and Tarif_A4, and
        /// Handel, Privat and Tarif_A4 appear for every prefix. This prefix has seven fields, with
        /// none for Öffentliche_Dienste or Tarif_A2.
        /// </summary>
        public static Guid Brasilien_Energieversorger_AME_Handel_2018_ = new Guid("cb85d65653854b68a78eea02ade4a358");
        public static Guid Brasilien_Energieversorger_AME_Industrie_2018_ = new Guid("8569009fb773439f8462352104be3950");
        public static Guid Brasilien_Energieversorger_AME_Landwirtschaft_2018_ = new Guid("06b55212e6ad406b815e6ff61f0b8b9d");
        public static Guid Brasilien_Energieversorger_AME_Privat_2018_ = new Guid("742523a619c94301b0a0ed1e29f53f81");
        public static Guid Brasilien_Energieversorger_AME_Straßenbeleuchtung_2018_ = new Guid("f2b3c891e578436386f18aa90c963c20");
        public static Guid Brasilien_Energieversorger_AME_Tarif_A3_2018_ = new Guid("c87e8176ab4c406080044b82b34de7f3");
        public static Guid Brasilien_Energieversorger_AME_Tarif_A4_2018_ = new Guid("878939289cd442db87dc8437bdc31f54");
        /// <summary>
        /// This prefix has eight fields: it includes Öffentliche_Dienste and Tarif_A2 but has no
        /// Tarif_A3 entry. Code that walks a fixed list of nine categories for each prefix must
        /// therefore expect some combinations to have no member.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CEB_Handel_2018_ = new Guid("3c76a395c47f42c5b9a4e5b651634f7e");
        public static Guid Brasilien_Energieversorger_CEB_Industrie_2018_ = new Guid("40495351211949be845821f58a189fe3");
        public static Guid Brasilien_Energieversorger_CEB_Landwirtschaft_2018_ = new Guid("faa19d31ba324a3f8880644dd5e2bdb7");
        /// <summary>
        /// Identifiers like this one contain Ö, and others in the list contain ß. C# accepts such
        /// letters in names, but code that finds a member by its name text must use exactly these
        /// characters, not the oe or ss spellings used elsewhere in this class.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CEB_Öffentliche_Dienste_2018_ = new Guid("b51c0bdbe6f34cafa15110f011d58c8f");
        public static Guid Brasilien_Energieversorger_CEB_Privat_2018_ = new Guid("389c8c90d8cb443da722d112e1092c97");
        public static Guid Brasilien_Energieversorger_CEB_Straßenbeleuchtung_2018_ = new Guid("f165c25f2c30403fa2cc2065a4263350");
        public static Guid Brasilien_Energieversorger_CEB_Tarif_A2_2018_ = new Guid("41a4b4c21fec4ad088fe70a6227bb757");
        public static Guid Brasilien_Energieversorger_CEB_Tarif_A4_2018_ = new Guid("7ad72a17785e4acebb783fb6272d3f3c");
        /// <summary>
        /// All nine categories have a field under this prefix, each one a separate Guid.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CEEE_Handel_2018_ = new Guid("780c0162eebb4a35bc30fc47055d37c0");
        public static Guid Brasilien_Energieversorger_CEEE_Industrie_2018_ = new Guid("7bea037a31fa489db31c52b5ec941fb3");
        public static Guid Brasilien_Energieversorger_CEEE_Landwirtschaft_2018_ = new Guid("b41c6b68ed7b46d796ae1ee509cdf590");
        public static Guid Brasilien_Energieversorger_CEEE_Öffentliche_Dienste_2018_ = new Guid("1c265c3fdf8a4f93b7b8e26d052678d1");
        public static Guid Brasilien_Energieversorger_CEEE_Privat_2018_ = new Guid("414d590c47f64d028efd16e666e53313");
        public static Guid Brasilien_Energieversorger_CEEE_Straßenbeleuchtung_2018_ = new Guid("8f3e477b40ec4a9cb3004ea0d113777c");
        public static Guid Brasilien_Energieversorger_CEEE_Tarif_A2_2018_ = new Guid("dc70d7b8842641e5b21c69eca2dfeeab");
        public static Guid Brasilien_Energieversorger_CEEE_Tarif_A3_2018_ = new Guid("aa220acf2ee94ceca8f389baf88e3ece");
        public static Guid Brasilien_Energieversorger_CEEE_Tarif_A4_2018_ = new Guid("06419584dc544d259ace0b51e702fa34");
        /// <summary>
        /// Seven fields: this prefix includes Öffentliche_Dienste but has neither Tarif_A2 nor
        /// Tarif_A3.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CEFLO_Handel_2018_ = new Guid("082a8c865f8f4fa7b9cf4aa2e4f137e7");
        public static Guid Brasilien_Energieversorger_CEFLO_Industrie_2018_ = new Guid("30633e0b4ef14e4a9f50e304d08dcd6a");
        public static Guid Brasilien_Energieversorger_CEFLO_Landwirtschaft_2018_ = new Guid("0a686d04b359443fa4b0c4c27a4310a6");
        public static Guid Brasilien_Energieversorger_CEFLO_Öffentliche_Dienste_2018_ = new Guid("4ac477ce06044fc8953f2fb6fe76bdae");
        public static Guid Brasilien_Energieversorger_CEFLO_Privat_2018_ = new Guid("7d3fafd68eeb472aa8cb9781ade79047");
        public static Guid Brasilien_Energieversorger_CEFLO_Straßenbeleuchtung_2018_ = new Guid("b93b47e248e54df8ba3eba7356f7d2f3");
        public static Guid Brasilien_Energieversorger_CEFLO_Tarif_A4_2018_ = new Guid("d201297c941240ab8ec79bc1a1f2c1db");
        /// <summary>
        /// Another prefix with all nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CELESC_Handel_2018_ = new Guid("b4f9bb2a405f457b8edd6e4fc36c5d2f");
        public static Guid Brasilien_Energieversorger_CELESC_Industrie_2018_ = new Guid("e9b9d2ca4ec74527aeb033563a1a63da");
        public static Guid Brasilien_Energieversorger_CELESC_Landwirtschaft_2018_ = new Guid("a7966d3159494dc29c76e6c5e67b6392");
        public static Guid Brasilien_Energieversorger_CELESC_Öffentliche_Dienste_2018_ = new Guid("b0edf74f0653497ab458864e10760210");
        public static Guid Brasilien_Energieversorger_CELESC_Privat_2018_ = new Guid("9db677ed0ef84b2ebb71955905caa4b2");
        public static Guid Brasilien_Energieversorger_CELESC_Straßenbeleuchtung_2018_ = new Guid("352286c2556347129b42e3d2e57a6b9a");
        public static Guid Brasilien_Energieversorger_CELESC_Tarif_A2_2018_ = new Guid("8ef8b2bed7634bc99b24dfb9a9454441");
        public static Guid Brasilien_Energieversorger_CELESC_Tarif_A3_2018_ = new Guid("eedadff5befe470eb7d54a7622613929");
        public static Guid Brasilien_Energieversorger_CELESC_Tarif_A4_2018_ = new Guid("2579869cc554448fac84eba2fa81114c");
        /// <summary>
        /// Eight fields covering every category except Öffentliche_Dienste.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CELPA_Handel_2018_ = new Guid("e967eea6cb8c4a35ad1189853b575cea");
        public static Guid Brasilien_Energieversorger_CELPA_Industrie_2018_ = new Guid("616e7ab9fc9144128358328e8252b45c");
        public static Guid Brasilien_Energieversorger_CELPA_Landwirtschaft_2018_ = new Guid("297d69e80db44b01aa4ca77f690e94d7");
        public static Guid Brasilien_Energieversorger_CELPA_Privat_2018_ = new Guid("ef0bee97f6774883b5ced7b1577b8625");
        public static Guid Brasilien_Energieversorger_CELPA_Straßenbeleuchtung_2018_ = new Guid("3f8479cc651548e3abf48edeb0dfab87");
        public static Guid Brasilien_Energieversorger_CELPA_Tarif_A2_2018_ = new Guid("2236de0584614f1c8ae9475543504a08");
        public static Guid Brasilien_Energieversorger_CELPA_Tarif_A3_2018_ = new Guid("67abdce4b03c4b1b85760004cdf594a7");
        public static Guid Brasilien_Energieversorger_CELPA_Tarif_A4_2018_ = new Guid("6705ab375ece4217a043254323b1d213");
        /// <summary>
        /// Eight fields covering every category except Tarif_A2.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CELPE_Handel_2018_ = new Guid("681f0402e60d45a5b69350eb713ae62a");
        public static Guid Brasilien_Energieversorger_CELPE_Industrie_2018_ = new Guid("c7df79b874fd42cfb7be8c53c07d4a1d");
        public static Guid Brasilien_Energieversorger_CELPE_Landwirtschaft_2018_ = new Guid("bb7b03b44fde4cb78235b3624c5b7312");
        public static Guid Brasilien_Energieversorger_CELPE_Öffentliche_Dienste_2018_ = new Guid("48c5d2e18caa4982bd921d38b6e3336b");
        public static Guid Brasilien_Energieversorger_CELPE_Privat_2018_ = new Guid("e29f696e5b1644129c9cabbd9893d076");
        public static Guid Brasilien_Energieversorger_CELPE_Straßenbeleuchtung_2018_ = new Guid("758cf637c9f74dbc973f067f983e076e");
        public static Guid Brasilien_Energieversorger_CELPE_Tarif_A3_2018_ = new Guid("6b126f2126654fd19ceac740e7a31329");
        public static Guid Brasilien_Energieversorger_CELPE_Tarif_A4_2018_ = new Guid("0e0fa065472147368b0b80a3117ef017");
        /// <summary>
        /// Seven fields with no Öffentliche_Dienste or Tarif_A2 entry, the same category set as the
        /// first prefix in the list.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CEMAR_Handel_2018_ = new Guid("2d7330bb889e420bb840c58b7255e504");
        public static Guid Brasilien_Energieversorger_CEMAR_Industrie_2018_ = new Guid("b8d7b72823744b2096e0247c6a71ee18");
        public static Guid Brasilien_Energieversorger_CEMAR_Landwirtschaft_2018_ = new Guid("d121438cf28644fcb3644b8fb29cf111");
        public static Guid Brasilien_Energieversorger_CEMAR_Privat_2018_ = new Guid("9a31348be37a4f19893c2220f719f745");
        public static Guid Brasilien_Energieversorger_CEMAR_Straßenbeleuchtung_2018_ = new Guid("77d8d39ad1be4514bd0e8fcc84f6c148");
        public static Guid Brasilien_Energieversorger_CEMAR_Tarif_A3_2018_ = new Guid("a339e004666146a2ba4f79414a4f06dd");
        public static Guid Brasilien_Energieversorger_CEMAR_Tarif_A4_2018_ = new Guid("2db04968ac1947dcbe5729b37346ac4f");
        /// <summary>
        /// Seven fields with the same categories as the previous prefix.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CEPISA_Handel_2018_ = new Guid("fd9229f49b9b4394ab583b725360cf9e");
        public static Guid Brasilien_Energieversorger_CEPISA_Industrie_2018_ = new Guid("104cb7fe42ab43c2b12a4edf4dde6e46");
        public static Guid Brasilien_Energieversorger_CEPISA_Landwirtschaft_2018_ = new Guid("c882bc7c5bcb441db1ff50f1f74057eb");
        public static Guid Brasilien_Energieversorger_CEPISA_Privat_2018_ = new Guid("29a24efcf56a4c94a584c1e5231a8e3c");
        public static Guid Brasilien_Energieversorger_CEPISA_Straßenbeleuchtung_2018_ = new Guid("486f5c7e58b3436ab62c25cb06b9cd4c");
        public static Guid Brasilien_Energieversorger_CEPISA_Tarif_A3_2018_ = new Guid("2fbbc288f3214fe5aed3758cbe593233");
        public static Guid Brasilien_Energieversorger_CEPISA_Tarif_A4_2018_ = new Guid("d58382b3ccfd489595776076127c1c78");
        /// <summary>
        /// Seven fields: the six categories that are not Tarif_ entries, plus Tarif_A4 only.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CHESP_Handel_2018_ = new Guid("12c874deda474ff294d50bcdb7bca595");
        public static Guid Brasilien_Energieversorger_CHESP_Industrie_2018_ = new Guid("c96fdc48692d4f10b55ce6e36e7abaae");
        public static Guid Brasilien_Energieversorger_CHESP_Landwirtschaft_2018_ = new Guid("8a92091a1c91435d94d7828c6f20751f");
        public static Guid Brasilien_Energieversorger_CHESP_Öffentliche_Dienste_2018_ = new Guid("ba8768a1b8374439a2002ddfef4fcce5");
        public static Guid Brasilien_Energieversorger_CHESP_Privat_2018_ = new Guid("70c9b46e4650487e9b65b21bd74c0d66");
        public static Guid Brasilien_Energieversorger_CHESP_Straßenbeleuchtung_2018_ = new Guid("be987d49961f426db1ba1db7299a6177");
        public static Guid Brasilien_Energieversorger_CHESP_Tarif_A4_2018_ = new Guid("397110fa574947c2a873491e9d5c1a0b");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CNEE_Handel_2018_ = new Guid("64934c2549704c568f89f2cc159a3d27");
        public static Guid Brasilien_Energieversorger_CNEE_Industrie_2018_ = new Guid("d8d7b62962d147ffabf91a9b524529b6");
        public static Guid Brasilien_Energieversorger_CNEE_Landwirtschaft_2018_ = new Guid("8902d423eb324c5a830907ed6778612a");
        public static Guid Brasilien_Energieversorger_CNEE_Öffentliche_Dienste_2018_ = new Guid("8ae9672728c7477a9c4d13d237a2f64d");
        public static Guid Brasilien_Energieversorger_CNEE_Privat_2018_ = new Guid("f11d9be4383e4c77994226a45bf357f3");
        public static Guid Brasilien_Energieversorger_CNEE_Straßenbeleuchtung_2018_ = new Guid("1eb4b7ada79a4359b519001245418a01");
        public static Guid Brasilien_Energieversorger_CNEE_Tarif_A2_2018_ = new Guid("0af26cdeff5e430ca19192d3f4e5fc40");
        public static Guid Brasilien_Energieversorger_CNEE_Tarif_A3_2018_ = new Guid("0e80a472e22d437aa0bdbdf2768e60e2");
        public static Guid Brasilien_Energieversorger_CNEE_Tarif_A4_2018_ = new Guid("94168a198fd74102805a7b30546d1cdf");
        /// <summary>
        /// Again the six categories that are not Tarif_ entries, plus Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_COCEL_Handel_2018_ = new Guid("512349e3cc694388a6346c3e6e615f34");
        public static Guid Brasilien_Energieversorger_COCEL_Industrie_2018_ = new Guid("be9028d3a1364c6eaffdfb6591eda316");
        public static Guid Brasilien_Energieversorger_COCEL_Landwirtschaft_2018_ = new Guid("defd7711df9f4748bd933432ff2ecc05");
        public static Guid Brasilien_Energieversorger_COCEL_Öffentliche_Dienste_2018_ = new Guid("2224b35078ab49b4b0ac8c3676ae8594");
        public static Guid Brasilien_Energieversorger_COCEL_Privat_2018_ = new Guid("d3db1fd99d074130a9438df976b31008");
        public static Guid Brasilien_Energieversorger_COCEL_Straßenbeleuchtung_2018_ = new Guid("6a6e5b8f641c458f816538b63c2cf534");
        public static Guid Brasilien_Energieversorger_COCEL_Tarif_A4_2018_ = new Guid("b89086d2c0ad47bf919581d044f25cca");
        /// <summary>
        /// Eight fields covering every category except Öffentliche_Dienste.
        /// </summary>
        public static Guid Brasilien_Energieversorger_COELBA_Handel_2018_ = new Guid("9b1494e1d5774b9f821d7388943f2525");
        public static Guid Brasilien_Energieversorger_COELBA_Industrie_2018_ = new Guid("afe745a368884974a722e9284f507512");
        public static Guid Brasilien_Energieversorger_COELBA_Landwirtschaft_2018_ = new Guid("0802d90640734778ba221b57d2f3e4b7");
        public static Guid Brasilien_Energieversorger_COELBA_Privat_2018_ = new Guid("c452f689bb284a0390b89db896cd334c");
        public static Guid Brasilien_Energieversorger_COELBA_Straßenbeleuchtung_2018_ = new Guid("7dd5091ab60c4b1e9492dd1cc09a0c7d");
        public static Guid Brasilien_Energieversorger_COELBA_Tarif_A2_2018_ = new Guid("7438e2ef824f4407b36d777738a4e075");
        public static Guid Brasilien_Energieversorger_COELBA_Tarif_A3_2018_ = new Guid("07ea283e09854e339e70c707f0d0f476");
        public static Guid Brasilien_Energieversorger_COELBA_Tarif_A4_2018_ = new Guid("b3e3b34189034499b4b8976bb8b98640");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Handel_2018_ = new Guid("df902167f7ec40f8b42300b4c1932f41");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Industrie_2018_ = new Guid("8ca18fbc8b03445d95028b451b26e084");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Landwirtschaft_2018_ = new Guid("e28f5f7981984d01852a7b98fc5b25ad");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Öffentliche_Dienste_2018_ = new Guid("a9c1d2d1994a480fa6190a266c1aeb12");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Privat_2018_ = new Guid("3c5a66c6385c432eb028e2bfa8becc73");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Straßenbeleuchtung_2018_ = new Guid("0d5536c96c02436fa1d4e2a4b72a1f3d");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Tarif_A2_2018_ = new Guid("22444e36be44426e95952bf97ae86896");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Tarif_A3_2018_ = new Guid("77b1de3352f149ada5d91bc8c932411f");
        public static Guid Brasilien_Energieversorger_CONSOLIDADO_Tarif_A4_2018_ = new Guid("b1b881fd9ada43f3b8ed4d733f585d2c");
        /// <summary>
        /// Six fields, the fewest so far in the list, with no Öffentliche_Dienste, Tarif_A2 or
        /// Tarif_A3 entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_COOPERALIANCA_Handel_2018_ = new Guid("bd475432e30e493a891c93bc42ea0eee");
        public static Guid Brasilien_Energieversorger_COOPERALIANCA_Industrie_2018_ = new Guid("797e7ff038fa4c578a01ebdb73a7cf7c");
        public static Guid Brasilien_Energieversorger_COOPERALIANCA_Landwirtschaft_2018_ = new Guid("2c23817cbe564d7ebe16ca11029707b7");
        public static Guid Brasilien_Energieversorger_COOPERALIANCA_Privat_2018_ = new Guid("3171547c46e840f79005fa9424ff6f7f");
        public static Guid Brasilien_Energieversorger_COOPERALIANCA_Straßenbeleuchtung_2018_ = new Guid("24aec59ce0c54204ba04f71ed6739a60");
        public static Guid Brasilien_Energieversorger_COOPERALIANCA_Tarif_A4_2018_ = new Guid("719c3944e537454daa2adf2fae4165ee");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_COPEL_Handel_2018_ = new Guid("00122358db2b446089c835d1b2fb1a1f");
        public static Guid Brasilien_Energieversorger_COPEL_Industrie_2018_ = new Guid("f33770f1f26b4211bca1bfe9b715fa99");
        public static Guid Brasilien_Energieversorger_COPEL_Landwirtschaft_2018_ = new Guid("8ab7ba1288e3488ebacda52c23ab3e8c");
        public static Guid Brasilien_Energieversorger_COPEL_Öffentliche_Dienste_2018_ = new Guid("414af3b7fd67465fb7ed02bc867ce55b");
        public static Guid Brasilien_Energieversorger_COPEL_Privat_2018_ = new Guid("5c613ab860c84d18ad07cf7097e61a39");
        public static Guid Brasilien_Energieversorger_COPEL_Straßenbeleuchtung_2018_ = new Guid("598de00cbd4e43fc9a14a8368cf9c79e");
        public static Guid Brasilien_Energieversorger_COPEL_Tarif_A2_2018_ = new Guid("86641c40ad534b96987dd5b4f07d21f3");
        public static Guid Brasilien_Energieversorger_COPEL_Tarif_A3_2018_ = new Guid("da85f841d08948e3b08b044c80e9e219");
        public static Guid Brasilien_Energieversorger_COPEL_Tarif_A4_2018_ = new Guid("37c5e895c90a4280beabb1b830677406");
        /// <summary>
        /// Eight fields covering every category except Öffentliche_Dienste.
        /// </summary>
        public static Guid Brasilien_Energieversorger_COSERN_Handel_2018_ = new Guid("4515130db942425f86dc143b16cdd227");
        public static Guid Brasilien_Energieversorger_COSERN_Industrie_2018_ = new Guid("a77e2ace177f498dbd51e19c996d7987");
        public static Guid Brasilien_Energieversorger_COSERN_Landwirtschaft_2018_ = new Guid("44e4d43d0cc548c18b6fec522f874457");
        public static Guid Brasilien_Energieversorger_COSERN_Privat_2018_ = new Guid("d7e97df14d92434abee75c1760126471");
        public static Guid Brasilien_Energieversorger_COSERN_Straßenbeleuchtung_2018_ = new Guid("e7d2ca1214f341a2b4a66803106b103f");
        public static Guid Brasilien_Energieversorger_COSERN_Tarif_A2_2018_ = new Guid("c5c166477fbe41e19cd1f0f2ffd58b95");
        public static Guid Brasilien_Energieversorger_COSERN_Tarif_A3_2018_ = new Guid("db3a062a38dc4cbe80bc4cfc8eea2c30");
        public static Guid Brasilien_Energieversorger_COSERN_Tarif_A4_2018_ = new Guid("e22064cd73b54bffa65f7a8400f718d0");
        /// <summary>
        /// This prefix and the next five begin with the same first segment followed by an
        /// underscore, so a starts-with test on that shared segment gathers all six prefixes at
        /// once. This one has eight fields, covering every category except Tarif_A3.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Handel_2018_ = new Guid("f85d11b0a4e94b8cb03e9759f103e573");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Industrie_2018_ = new Guid("21447e1193e2426d8049dfc6c0f609c4");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Landwirtschaft_2018_ = new Guid("298deacc3c4648faba83c278e8c9d319");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Öffentliche_Dienste_2018_ = new Guid("ecff7d97a18c45d88977454b12a7230b");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Privat_2018_ = new Guid("fe94ddc2aaa54c0088b2ecd3bae44cc6");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Straßenbeleuchtung_2018_ = new Guid("08cd5c441ab94d848e5807a4d8c4e3f9");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A2_2018_ = new Guid("7803b0ee1f3e42a7acb1095b2cbc93e1");
        public static Guid Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A4_2018_ = new Guid("c04985cc32c04b59bb7ec93cb15e0fce");
        /// <summary>
        /// Seven fields: the six categories that are not Tarif_ entries, plus Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Handel_2018_ = new Guid("4bbeb2f36d1d4492ae15c5204046dcd1");
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Industrie_2018_ = new Guid("85e6f2cb9fe14a25a38dd16143e6bcab");
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Landwirtschaft_2018_ = new Guid("dfa939c42b8d4d959b3d338f27ed3788");
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Öffentliche_Dienste_2018_ = new Guid("5460251673c841deb6c5786564461542");
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Privat_2018_ = new Guid("5b0911eb4633481c912e65fd39b0c6c8");
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Straßenbeleuchtung_2018_ = new Guid("4e85feb8a2ab4a18ae578d2f7e1a41a8");
        public static Guid Brasilien_Energieversorger_CPFL_MOCOCA_Tarif_A4_2018_ = new Guid("be4432cd28d5441c8dfcd13af4fb7172");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Handel_2018_ = new Guid("eb34d1a8122a420cb08c56e21a6c58de");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Industrie_2018_ = new Guid("3e688b38fa9d41c09ba957b2a6cf7d64");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Landwirtschaft_2018_ = new Guid("a2803e072a6a4c1ba60d2fa6c611c374");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Öffentliche_Dienste_2018_ = new Guid("778af191b982470aaf1c575a12fb8cb4");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Privat_2018_ = new Guid("b5b2a8e3e62042358846144d191f4be0");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Straßenbeleuchtung_2018_ = new Guid("1c3d49450e2f457797b77d1dc575451b");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A2_2018_ = new Guid("dd82f8cc08fa49a886bef2a15e2d6ab4");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A3_2018_ = new Guid("d426fd72e06146deb466a96ade708e22");
        public static Guid Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A4_2018_ = new Guid("11de2417a61144609c959f8c1f7fe97e");
        /// <summary>
        /// Seven fields, with no Öffentliche_Dienste or Tarif_A3 entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Handel_2018_ = new Guid("3cb9c483ab54475fb291ab4f9a6c23ab");
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Industrie_2018_ = new Guid("32c755730e8145fb9070f20596a8034f");
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Landwirtschaft_2018_ = new Guid("3dd356316bd647cb8ef978d354df3f37");
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Privat_2018_ = new Guid("0f62912e243a45948be4b13c94164bf6");
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Straßenbeleuchtung_2018_ = new Guid("dd3cb77e805540ad8229cbee764ebfd0");
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Tarif_A2_2018_ = new Guid("c7448092989541d5a4841d5cfe67733b");
        public static Guid Brasilien_Energieversorger_CPFL_PIRA_Tarif_A4_2018_ = new Guid("2c308a043e5140f587d2adcef069e36f");
        /// <summary>
        /// This prefix has three underscore-separated segments, and Öffentliche_Dienste and the
        /// Tarif_ categories contain an underscore too. Splitting a name on underscores therefore
        /// gives a part count that depends on both prefix and category, so a parser has to match
        /// known prefixes and categories rather than read fixed positions. All nine categories are
        /// present.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Handel_2018_ = new Guid("b65cff3e57094bd3bb05f2da360c9b0d");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Industrie_2018_ = new Guid("6c67cadddce447f18f14ce4689e8a3b8");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Landwirtschaft_2018_ = new Guid("0ade4c426c4d4596ad8ba6d9d3c29ef8");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Öffentliche_Dienste_2018_ = new Guid("e7118352d72c42e5afe37d0c10c0d09b");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Privat_2018_ = new Guid("b8bb618ee78e4c35a14f0a70ab707f38");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Straßenbeleuchtung_2018_ = new Guid("a7eb02206c8c4100b566b9f59386bfe0");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A2_2018_ = new Guid("10fc8b6ee5194bd2a9e17bfcce8baefa");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A3_2018_ = new Guid("bb90c71470274ee2ae957ff832d80a3e");
        public static Guid Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A4_2018_ = new Guid("dac7f902931d4401b0c23165e0b7a4e4");
        /// <summary>
        /// Eight fields, covering every category except Tarif_A3; this is the last of the six
        /// prefixes sharing a first segment. Its second segment is also the ending of a later
        /// two-segment prefix, so matching on that word alone does not identify one prefix.
        /// </summary>
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Handel_2018_ = new Guid("188efa238098485ebc708f1e7f469a0a");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Industrie_2018_ = new Guid("23a37999e2e54ab390ab9187f64164b0");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Landwirtschaft_2018_ = new Guid("0baa970491014c3c912675c481e2989b");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Öffentliche_Dienste_2018_ = new Guid("ea1e06fa031b4540a7315d5924dff5c2");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Privat_2018_ = new Guid("053e33f3b3f54091ac6eb55d3bec5946");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Straßenbeleuchtung_2018_ = new Guid("76feb78c7c3140b99cea25234f2e2ddc");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Tarif_A2_2018_ = new Guid("997dc57e828349d691e464e79a5a6a13");
        public static Guid Brasilien_Energieversorger_CPFL_SUL_Tarif_A4_2018_ = new Guid("a7d538986bbf48298e50c4e246c048b9");
        /// <summary>
        /// Five fields only: Handel, Industrie, Privat, Straßenbeleuchtung and Tarif_A4. There is
        /// no Landwirtschaft entry here, although nearly every other prefix has one.
        /// </summary>
        public static Guid Brasilien_Energieversorger_DEMEI_Handel_2018_ = new Guid("503459593dc845b6ab1ce6cd62fa1fbb");
        public static Guid Brasilien_Energieversorger_DEMEI_Industrie_2018_ = new Guid("e2269bd41bfc4ccb8c6b9ca23b981191");
        public static Guid Brasilien_Energieversorger_DEMEI_Privat_2018_ = new Guid("7d1b42c9eaa74ed582f082a095e705b6");
        public static Guid Brasilien_Energieversorger_DEMEI_Straßenbeleuchtung_2018_ = new Guid("35952aa992c440afae43e8628e7df37b");
        public static Guid Brasilien_Energieversorger_DEMEI_Tarif_A4_2018_ = new Guid("f0bd06afdaf64d6193f4e0ece5c99c70");
        /// <summary>
        /// Eight fields covering every category except Tarif_A3.
        /// </summary>
        public static Guid Brasilien_Energieversorger_DMED_Handel_2018_ = new Guid("f3668bf825514b04b5d18a32f96f27ad");
        public static Guid Brasilien_Energieversorger_DMED_Industrie_2018_ = new Guid("81f3b7eb27eb436c879f7394ee3bf7c6");
        public static Guid Brasilien_Energieversorger_DMED_Landwirtschaft_2018_ = new Guid("0f3be4a118ec41ceb8a7f6a30b074951");
        public static Guid Brasilien_Energieversorger_DMED_Öffentliche_Dienste_2018_ = new Guid("56d77f19cb124bf6b82a2a9a90bb3bb1");
        public static Guid Brasilien_Energieversorger_DMED_Privat_2018_ = new Guid("b58baee00cad4b3abf77bb0bbb4dd4b1");
        public static Guid Brasilien_Energieversorger_DMED_Straßenbeleuchtung_2018_ = new Guid("7ced62c43bd64ef1aa146c8e8134b3ff");
        public static Guid Brasilien_Energieversorger_DMED_Tarif_A2_2018_ = new Guid("0f3c4296809f43a6a75f7fec05ae7810");
        public static Guid Brasilien_Energieversorger_DMED_Tarif_A4_2018_ = new Guid("7744b279f3b3479d9e0a3c9cdc15cff2");
        /// <summary>
        /// Eight fields with the same category set as the previous prefix.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EDEVP_Handel_2018_ = new Guid("11a12d6f28d445fa809c20a49e8a2a0f");
        public static Guid Brasilien_Energieversorger_EDEVP_Industrie_2018_ = new Guid("26bc5f826f134a95ace6484f88416eb7");
        public static Guid Brasilien_Energieversorger_EDEVP_Landwirtschaft_2018_ = new Guid("250956fe2fac4d9aa08fcca711bd1d11");
        public static Guid Brasilien_Energieversorger_EDEVP_Öffentliche_Dienste_2018_ = new Guid("456ac43c73dd4a2291e04b853bc74a5b");
        public static Guid Brasilien_Energieversorger_EDEVP_Privat_2018_ = new Guid("6305f9a3ff1c489bad3b72960d3f2c61");
        public static Guid Brasilien_Energieversorger_EDEVP_Straßenbeleuchtung_2018_ = new Guid("c4fb84ff6bdd43369e9b9c730624371f");
        public static Guid Brasilien_Energieversorger_EDEVP_Tarif_A2_2018_ = new Guid("63865c77acd144bb9f94e0420455a870");
        public static Guid Brasilien_Energieversorger_EDEVP_Tarif_A4_2018_ = new Guid("b20b378fe2434bb79edc21a4be52695b");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EDPES_Handel_2018_ = new Guid("f27b840af8f44059ae7c8ef7e738b1e7");
        public static Guid Brasilien_Energieversorger_EDPES_Industrie_2018_ = new Guid("d5084a68aed94447a0f88a6d01c2171b");
        public static Guid Brasilien_Energieversorger_EDPES_Landwirtschaft_2018_ = new Guid("d59d23a883d54af5b5cdcbbee47dd5f6");
        public static Guid Brasilien_Energieversorger_EDPES_Öffentliche_Dienste_2018_ = new Guid("b243ca565f0f412c923b7513035ef6a0");
        public static Guid Brasilien_Energieversorger_EDPES_Privat_2018_ = new Guid("ec094094f2e9432fa839fba16e62b587");
        public static Guid Brasilien_Energieversorger_EDPES_Straßenbeleuchtung_2018_ = new Guid("fa1a78b279f74926bb84eee527ef2cd4");
        public static Guid Brasilien_Energieversorger_EDPES_Tarif_A2_2018_ = new Guid("6ccfbc27825149edbb65fa504dbb0299");
        public static Guid Brasilien_Energieversorger_EDPES_Tarif_A3_2018_ = new Guid("14f346f2f7b84833ae3e8ab502ad7ca2");
        public static Guid Brasilien_Energieversorger_EDPES_Tarif_A4_2018_ = new Guid("d5a941c00bfe49218dc79d8e62d04e2e");
        /// <summary>
        /// Seven fields, with no Öffentliche_Dienste or Tarif_A3 entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EDPSP_Handel_2018_ = new Guid("ca9bd1dd78d84e4a92e128c097e23187");
        public static Guid Brasilien_Energieversorger_EDPSP_Industrie_2018_ = new Guid("55821f65a17e4dbfacdad672626ecfdd");
        public static Guid Brasilien_Energieversorger_EDPSP_Landwirtschaft_2018_ = new Guid("00cc6d1f2d3f4f10afe483c4c6f23499");
        public static Guid Brasilien_Energieversorger_EDPSP_Privat_2018_ = new Guid("144254eb2fb74ad28bbd0ce0c92825a7");
        public static Guid Brasilien_Energieversorger_EDPSP_Straßenbeleuchtung_2018_ = new Guid("413103a2f30341839889a15b03916c02");
        public static Guid Brasilien_Energieversorger_EDPSP_Tarif_A2_2018_ = new Guid("651b1d5a57cb482ebc27fbd197c7e514");
        public static Guid Brasilien_Energieversorger_EDPSP_Tarif_A4_2018_ = new Guid("f712078f52a64c6fb6bb8e752c32ba31");
        /// <summary>
        /// Eight fields covering every category except Tarif_A3.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EEB_Handel_2018_ = new Guid("1112d7c37affb8d463b120ae549de2eb");
        public static Guid Brasilien_Energieversorger_EEB_Industrie_2018_ = new Guid("27e30280f4cab48488118c3d2fe070c9");
        public static Guid Brasilien_Energieversorger_EEB_Landwirtschaft_2018_ = new Guid("aa76223c980ac704fb92c0839d52e29b");
        public static Guid Brasilien_Energieversorger_EEB_Öffentliche_Dienste_2018_ = new Guid("558fdd61ba8eadd4198fc96c78fe71ca");
        public static Guid Brasilien_Energieversorger_EEB_Privat_2018_ = new Guid("aa29a3c3aa938fb479e32dee5890ba15");
        public static Guid Brasilien_Energieversorger_EEB_Straßenbeleuchtung_2018_ = new Guid("bde556d828100fe41a1ee7de58aa0623");
        public static Guid Brasilien_Energieversorger_EEB_Tarif_A2_2018_ = new Guid("c31cbb093b662bf41ba6137fd3e1bc8e");
        public static Guid Brasilien_Energieversorger_EEB_Tarif_A4_2018_ = new Guid("acd4a72f9178edf4990edffe296b19d6");
        /// <summary>
        /// The smallest group in the list, four fields: Handel, Privat, Straßenbeleuchtung and
        /// Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EFJLC_Handel_2018_ = new Guid("5806ff06b1a64ceab0dbd70c7cb84424");
        public static Guid Brasilien_Energieversorger_EFJLC_Privat_2018_ = new Guid("12e446d5ac914b4d83a754e1053d2c63");
        public static Guid Brasilien_Energieversorger_EFJLC_Straßenbeleuchtung_2018_ = new Guid("1830fe9182b8430eb975edb5a6c79a81");
        public static Guid Brasilien_Energieversorger_EFJLC_Tarif_A4_2018_ = new Guid("334dc37a0fd84c13930b48bd11115cad");
        /// <summary>
        /// Seven fields: the six categories that are not Tarif_ entries, plus Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EFLUL_Handel_2018_ = new Guid("3af871c7349047a98daf10f198ea6594");
        public static Guid Brasilien_Energieversorger_EFLUL_Industrie_2018_ = new Guid("bfd251d3aee64c1ba313c89e7f113bfb");
        public static Guid Brasilien_Energieversorger_EFLUL_Landwirtschaft_2018_ = new Guid("fb40d341b7df4a41ba277ccb95d20cfc");
        public static Guid Brasilien_Energieversorger_EFLUL_Öffentliche_Dienste_2018_ = new Guid("78c3116945ab40df9ef49e1b69f3c65a");
        public static Guid Brasilien_Energieversorger_EFLUL_Privat_2018_ = new Guid("fde68f9d29b344c1bc84de137a64aa25");
        public static Guid Brasilien_Energieversorger_EFLUL_Straßenbeleuchtung_2018_ = new Guid("3a8d81426c8948deabd18d921fbca9bc");
        public static Guid Brasilien_Energieversorger_EFLUL_Tarif_A4_2018_ = new Guid("7c4761a4fb3343abb42a4d2c92ef72c4");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ELEKTRO_Handel_2018_ = new Guid("5f986167fd8d4831bc06cc8ae48c111f");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Industrie_2018_ = new Guid("9878edbfb5044a5db5f1e25ad52598c5");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Landwirtschaft_2018_ = new Guid("b442370db61c48fb98575f77a585ecfe");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Öffentliche_Dienste_2018_ = new Guid("82d5d8acb0c348ee8e67c54689fff591");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Privat_2018_ = new Guid("8f11da9a45ae4791a0292397aa57e0e9");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Straßenbeleuchtung_2018_ = new Guid("1933a6c06ffd42b48271c71e651792a5");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Tarif_A2_2018_ = new Guid("8bb733a4324f4b0e9383c3344de3e977");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Tarif_A3_2018_ = new Guid("f2c75205e3be4f319abcb7f846f3a060");
        public static Guid Brasilien_Energieversorger_ELEKTRO_Tarif_A4_2018_ = new Guid("fa4fb11dd75542b3bff5d0b21c11b826");
        /// <summary>
        /// Seven fields: the six categories that are not Tarif_ entries, plus Tarif_A4. This prefix
        /// and the next one begin with the same six letters, so a starts-with test on those letters
        /// selects both groups; a match on the prefix has to include the following underscore.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ELETROCAR_Handel_2018_ = new Guid("44d16f3ef0ba48ea9a08d8fa80f05fe4");
        public static Guid Brasilien_Energieversorger_ELETROCAR_Industrie_2018_ = new Guid("05a60a775c22412f80ac84bf5b940e4e");
        public static Guid Brasilien_Energieversorger_ELETROCAR_Landwirtschaft_2018_ = new Guid("99279d0a79c344bdaea376f09c54dd32");
        public static Guid Brasilien_Energieversorger_ELETROCAR_Öffentliche_Dienste_2018_ = new Guid("4ecfbe653c43423aa0e2f0d3b3d5f03d");
        public static Guid Brasilien_Energieversorger_ELETROCAR_Privat_2018_ = new Guid("34c55f69808b4d57b9becf761681bb0c");
        public static Guid Brasilien_Energieversorger_ELETROCAR_Straßenbeleuchtung_2018_ = new Guid("a7d9f329993b4407a570273e938c8f40");
        public static Guid Brasilien_Energieversorger_ELETROCAR_Tarif_A4_2018_ = new Guid("ff577d4ad981436fa2b46bc8de74d8cf");
        /// <summary>
        /// Seven fields, with no Öffentliche_Dienste or Tarif_A3 entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Handel_2018_ = new Guid("4d157189f95a453cade746ff59a3a364");
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Industrie_2018_ = new Guid("5fb404d4f60e4dffbd42413a093f63df");
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Landwirtschaft_2018_ = new Guid("a18229b5c99d4167a7eaa2a027e290e5");
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Privat_2018_ = new Guid("b2f3798c42cc400c8d1e9b6588533e39");
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Straßenbeleuchtung_2018_ = new Guid("5780b9be49df4563ace6a58c78d281c8");
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Tarif_A2_2018_ = new Guid("502b4623fd17491a8e473eb34b49e5b2");
        public static Guid Brasilien_Energieversorger_ELETROPAULO_Tarif_A4_2018_ = new Guid("45b179743c5944e19d494e90c2f92c4a");
        /// <summary>
        /// Seven fields: the six categories that are not Tarif_ entries, plus Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ELFSM_Handel_2018_ = new Guid("c00d737c482e4111906cf99e7bdde446");
        public static Guid Brasilien_Energieversorger_ELFSM_Industrie_2018_ = new Guid("4317c95cbfca418c971d9fd4495c575c");
        public static Guid Brasilien_Energieversorger_ELFSM_Landwirtschaft_2018_ = new Guid("d2c697b1f97f4866bd8d663c7e163eaf");
        public static Guid Brasilien_Energieversorger_ELFSM_Öffentliche_Dienste_2018_ = new Guid("7a09d4c2049c4b56a56b4a68c9623d8d");
        public static Guid Brasilien_Energieversorger_ELFSM_Privat_2018_ = new Guid("15dca1c9d4094aeda42f7c0a2b48f343");
        public static Guid Brasilien_Energieversorger_ELFSM_Straßenbeleuchtung_2018_ = new Guid("1748eabc5b224dc89ce3228cb0a1fa09");
        public static Guid Brasilien_Energieversorger_ELFSM_Tarif_A4_2018_ = new Guid("14c054db6195439b839d0ae5dd5029af");
        /// <summary>
        /// All nine categories, as for the next two prefixes, which differ from this one only in
        /// their last letter.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EMG_Handel_2018_ = new Guid("5201ba25a918424fb253d352913e036c");
        public static Guid Brasilien_Energieversorger_EMG_Industrie_2018_ = new Guid("3f5bc77ed94648e4b524b53350b0bfe1");
        public static Guid Brasilien_Energieversorger_EMG_Landwirtschaft_2018_ = new Guid("b72a066bc8134c69bed4fa1a2304799f");
        public static Guid Brasilien_Energieversorger_EMG_Öffentliche_Dienste_2018_ = new Guid("43e0bc64400a4d01b34d32755703cf6e");
        public static Guid Brasilien_Energieversorger_EMG_Privat_2018_ = new Guid("ee1c20426f624b38adb549800a2b442d");
        public static Guid Brasilien_Energieversorger_EMG_Straßenbeleuchtung_2018_ = new Guid("7fa6bf75121a4985919f70feeb3019ad");
        public static Guid Brasilien_Energieversorger_EMG_Tarif_A2_2018_ = new Guid("21a2785e61c34945bcd035e03a49749d");
        public static Guid Brasilien_Energieversorger_EMG_Tarif_A3_2018_ = new Guid("b2cc08e85c1a49ce807ef60e8e289e6a");
        public static Guid Brasilien_Energieversorger_EMG_Tarif_A4_2018_ = new Guid("cccb99d045634b299fabdcf4401c593f");
        public static Guid Brasilien_Energieversorger_EMS_Handel_2018_ = new Guid("4e25459a19eb4cc3a88ba5a8b942bd34");
        public static Guid Brasilien_Energieversorger_EMS_Industrie_2018_ = new Guid("13ebf8abeaf34e4d8954470209fbf85c");
        public static Guid Brasilien_Energieversorger_EMS_Landwirtschaft_2018_ = new Guid("cfe8a74601d041c3b6a88de35fc2594a");
        public static Guid Brasilien_Energieversorger_EMS_Öffentliche_Dienste_2018_ = new Guid("eb380a6bfc7841f392b8242c9ab4e7ff");
        public static Guid Brasilien_Energieversorger_EMS_Privat_2018_ = new Guid("38159bf3197c433daebe3200ad3ac791");
        public static Guid Brasilien_Energieversorger_EMS_Straßenbeleuchtung_2018_ = new Guid("aaedcdb828b44060a411e58b07c28cb7");
        public static Guid Brasilien_Energieversorger_EMS_Tarif_A2_2018_ = new Guid("9af116c746774b9e9a641af3ba4f9f85");
        public static Guid Brasilien_Energieversorger_EMS_Tarif_A3_2018_ = new Guid("d3c80462b6cc43769b58255ed640b515");
        public static Guid Brasilien_Energieversorger_EMS_Tarif_A4_2018_ = new Guid("fa62a02a2b454c4eb3d382e672e6b8da");
        public static Guid Brasilien_Energieversorger_EMT_Handel_2018_ = new Guid("2c07b0c8cb55479180daf0cb591cff2b");
        public static Guid Brasilien_Energieversorger_EMT_Industrie_2018_ = new Guid("64f04e5229464dc9ae2dfbe22abb3466");
        public static Guid Brasilien_Energieversorger_EMT_Landwirtschaft_2018_ = new Guid("9b040bf331c04c1599c1fd1bb6e89a38");
        public static Guid Brasilien_Energieversorger_EMT_Öffentliche_Dienste_2018_ = new Guid("2612fe2c808945af900f3bfe9f21b14c");
        public static Guid Brasilien_Energieversorger_EMT_Privat_2018_ = new Guid("3aa63252040c44c99893b8ba002fcdeb");
        public static Guid Brasilien_Energieversorger_EMT_Straßenbeleuchtung_2018_ = new Guid("8e75ae8980b34dcbbaa0a0d21bae66d8");
        public static Guid Brasilien_Energieversorger_EMT_Tarif_A2_2018_ = new Guid("9d83a69d771d48f3bb83e2ab981bb95d");
        public static Guid Brasilien_Energieversorger_EMT_Tarif_A3_2018_ = new Guid("18671663b3ea4c278838eae370ac2169");
        public static Guid Brasilien_Energieversorger_EMT_Tarif_A4_2018_ = new Guid("cdf0625d9c1e41c69fba11aab29f20c3");
        /// <summary>
        /// First of two prefixes sharing a first segment. It has seven fields, with no
        /// Öffentliche_Dienste or Tarif_A2 entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ENEL_CE_Handel_2018_ = new Guid("8a684d1d608e47eab08fefc2c03d700f");
        public static Guid Brasilien_Energieversorger_ENEL_CE_Industrie_2018_ = new Guid("deb2132ac6c64adc900197ac3d54c1c1");
        public static Guid Brasilien_Energieversorger_ENEL_CE_Landwirtschaft_2018_ = new Guid("fddec278d6e94581b2f428b90914f949");
        public static Guid Brasilien_Energieversorger_ENEL_CE_Privat_2018_ = new Guid("f659edfa367b44ed8bfd31638e273d4c");
        public static Guid Brasilien_Energieversorger_ENEL_CE_Straßenbeleuchtung_2018_ = new Guid("e221bec0728b4eb4b9b17650e7b87432");
        public static Guid Brasilien_Energieversorger_ENEL_CE_Tarif_A3_2018_ = new Guid("8505b72be42549cb8ad607f73803caef");
        public static Guid Brasilien_Energieversorger_ENEL_CE_Tarif_A4_2018_ = new Guid("4196d5b70e67433e9fe2515349453143");
        /// <summary>
        /// All nine categories.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Handel_2018_ = new Guid("201e73cc7961488cb21012b9ce94502d");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Industrie_2018_ = new Guid("dd103ee644e640fbb798276e1627b052");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Landwirtschaft_2018_ = new Guid("84114224e54743afa0740f8cb2218951");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Öffentliche_Dienste_2018_ = new Guid("830bc7322da2469c9e682a42346fbbdc");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Privat_2018_ = new Guid("7d999fb87abd49a9892507a45bae2188");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Straßenbeleuchtung_2018_ = new Guid("7dce387e6ea042db9b1efa8eedee8e34");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Tarif_A2_2018_ = new Guid("def94601071847e4ab7dfe9e28328f8a");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Tarif_A3_2018_ = new Guid("6a800c99007946c0acb0b7dbba1bbb69");
        public static Guid Brasilien_Energieversorger_ENEL_RJ_Tarif_A4_2018_ = new Guid("4474a10f10bf45bc86441e00b6d3c6ae");
        /// <summary>
        /// Seven fields. This is the only prefix in the list with no Straßenbeleuchtung entry, and
        /// it has no Tarif_A2 entry either.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ENF_Handel_2018_ = new Guid("e7d2f5e821f5442cb13867bf80fb39b0");
        public static Guid Brasilien_Energieversorger_ENF_Industrie_2018_ = new Guid("2d558bb5fa004b78b95fc146d64dbc40");
        public static Guid Brasilien_Energieversorger_ENF_Landwirtschaft_2018_ = new Guid("c5d7a3913ef24f20bc6c7ef7f036e06c");
        public static Guid Brasilien_Energieversorger_ENF_Öffentliche_Dienste_2018_ = new Guid("30befd9e3482434da1a1a4193eed2a6d");
        public static Guid Brasilien_Energieversorger_ENF_Privat_2018_ = new Guid("c89e0dcb27274e678a009b53ace25bcd");
        public static Guid Brasilien_Energieversorger_ENF_Tarif_A3_2018_ = new Guid("47cf66761439437c87c17a4ce68dd6d4");
        public static Guid Brasilien_Energieversorger_ENF_Tarif_A4_2018_ = new Guid("6173e30cae3d403f91a4ec8fa10c26c6");
        /// <summary>
        /// Eight fields covering every category except Tarif_A2.
        /// </summary>
        public static Guid Brasilien_Energieversorger_EPB_Handel_2018_ = new Guid("236c14711a274884b128a4e3fb84cfaa");
        public static Guid Brasilien_Energieversorger_EPB_Industrie_2018_ = new Guid("7e7945c021dc453d9fa131941ec23357");
        public static Guid Brasilien_Energieversorger_EPB_Landwirtschaft_2018_ = new Guid("6cedffa71387400c8e9790076c3a8b94");
        public static Guid Brasilien_Energieversorger_EPB_Öffentliche_Dienste_2018_ = new Guid("1c57576ed9f545fe9b3ed25882c95a54");
        public static Guid Brasilien_Energieversorger_EPB_Privat_2018_ = new Guid("f16f0746f8eb489280d7265b41a293c5");
        public static Guid Brasilien_Energieversorger_EPB_Straßenbeleuchtung_2018_ = new Guid("bd950f7a15fe4500afcbc09f1240cab6");
        public static Guid Brasilien_Energieversorger_EPB_Tarif_A3_2018_ = new Guid("ab8daed25a4342e4846a8c49f908b0d9");
        public static Guid Brasilien_Energieversorger_EPB_Tarif_A4_2018_ = new Guid("8bcef499118c4fa1a432f132bf10bf9b");
        /// <summary>
        /// Eight fields with the same category set as the previous prefix.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ESE_Handel_2018_ = new Guid("044b36405014458a9113a3066ebc128e");
        public static Guid Brasilien_Energieversorger_ESE_Industrie_2018_ = new Guid("37977a7abb754c8a8dc9cffec70530f6");
        public static Guid Brasilien_Energieversorger_ESE_Landwirtschaft_2018_ = new Guid("7f112fd93bb34dc19cd029180edcfb07");
        public static Guid Brasilien_Energieversorger_ESE_Öffentliche_Dienste_2018_ = new Guid("b31f790c0157429280a38287d217f696");
        public static Guid Brasilien_Energieversorger_ESE_Privat_2018_ = new Guid("5a0cf84de117448f8b03932a9740025e");
        public static Guid Brasilien_Energieversorger_ESE_Straßenbeleuchtung_2018_ = new Guid("edbf2207e68f4095904f48ae1c62650c");
        public static Guid Brasilien_Energieversorger_ESE_Tarif_A3_2018_ = new Guid("30dae0a092df42dea1e553f414cdf031");
        public static Guid Brasilien_Energieversorger_ESE_Tarif_A4_2018_ = new Guid("d7670fa3c93d4e828d6150a19f4ec3ce");
        /// <summary>
        /// All nine categories, as for the prefix that follows.
        /// </summary>
        public static Guid Brasilien_Energieversorger_ESS_Handel_2018_ = new Guid("3bcf32ee8d8c4f428715d3e22b69f510");
        public static Guid Brasilien_Energieversorger_ESS_Industrie_2018_ = new Guid("5029a956b30c490c918bc1cefb266186");
        public static Guid Brasilien_Energieversorger_ESS_Landwirtschaft_2018_ = new Guid("2b62089d7302410b8b8122b44a5026a3");
        public static Guid Brasilien_Energieversorger_ESS_Öffentliche_Dienste_2018_ = new Guid("67a76e87aa534e8bab16e58a3e35bc97");
        public static Guid Brasilien_Energieversorger_ESS_Privat_2018_ = new Guid("9e69a1b5bb1e4abe9bcb0c3f99462d51");
        public static Guid Brasilien_Energieversorger_ESS_Straßenbeleuchtung_2018_ = new Guid("c1c01ed503464eb5bc4149768259ce51");
        public static Guid Brasilien_Energieversorger_ESS_Tarif_A2_2018_ = new Guid("4e5ef73b41344490bd823171784acc52");
        public static Guid Brasilien_Energieversorger_ESS_Tarif_A3_2018_ = new Guid("ebc90560934f47b5952fb77c57234d7b");
        public static Guid Brasilien_Energieversorger_ESS_Tarif_A4_2018_ = new Guid("bd351975631745e5823ff3bba461e4ef");
        public static Guid Brasilien_Energieversorger_ETO_Handel_2018_ = new Guid("4cc0da10332046eb81f62c4b85876b58");
        public static Guid Brasilien_Energieversorger_ETO_Industrie_2018_ = new Guid("d0574589072043f391aea59ce00f3443");
        public static Guid Brasilien_Energieversorger_ETO_Landwirtschaft_2018_ = new Guid("034e9268642f425d8b9050e8514add8f");
        public static Guid Brasilien_Energieversorger_ETO_Öffentliche_Dienste_2018_ = new Guid("889e9c0f789e4cd2b69a54995b028759");
        public static Guid Brasilien_Energieversorger_ETO_Privat_2018_ = new Guid("c9d440a2ed52443d8f7329621d2050a7");
        public static Guid Brasilien_Energieversorger_ETO_Straßenbeleuchtung_2018_ = new Guid("4394f70ab98e46cf93422438400fa5a8");
        public static Guid Brasilien_Energieversorger_ETO_Tarif_A2_2018_ = new Guid("0de9a769f09146599dc6f1c4f030014f");
        public static Guid Brasilien_Energieversorger_ETO_Tarif_A3_2018_ = new Guid("a072c59314c941d08b3910fdece4440d");
        public static Guid Brasilien_Energieversorger_ETO_Tarif_A4_2018_ = new Guid("c86e8cae7e6b4f13b3410c6d123c799b");
        /// <summary>
        /// Five fields: Handel, Landwirtschaft, Privat, Straßenbeleuchtung and Tarif_A4, with no
        /// Industrie entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_FORCEL_Handel_2018_ = new Guid("ddfa395bece94f7aa2461eb3fecf2ebb");
        public static Guid Brasilien_Energieversorger_FORCEL_Landwirtschaft_2018_ = new Guid("d89acb407a784c84bafea167921be6ac");
        public static Guid Brasilien_Energieversorger_FORCEL_Privat_2018_ = new Guid("d63a2f0bdcfa486c901ef57f0a6cdd23");
        public static Guid Brasilien_Energieversorger_FORCEL_Straßenbeleuchtung_2018_ = new Guid("efb187e24bfc4b948c297ada8e404ef5");
        public static Guid Brasilien_Energieversorger_FORCEL_Tarif_A4_2018_ = new Guid("f0e55830d6f741d8894a25ccb7c47b76");
        /// <summary>
        /// Seven fields: the six categories that are not Tarif_ entries, plus Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_HIDROPAN_Handel_2018_ = new Guid("39e9f97919f94a4cb2d6378ef771145d");
        public static Guid Brasilien_Energieversorger_HIDROPAN_Industrie_2018_ = new Guid("dfabb8005c1e488a8a13762ffaf19b1f");
        public static Guid Brasilien_Energieversorger_HIDROPAN_Landwirtschaft_2018_ = new Guid("d3954a979b194af59c35b194e780082e");
        public static Guid Brasilien_Energieversorger_HIDROPAN_Öffentliche_Dienste_2018_ = new Guid("966f07b5be4f4c00b19881440d4e217f");
        public static Guid Brasilien_Energieversorger_HIDROPAN_Privat_2018_ = new Guid("af392e567e1e4bcca9c004ecf3bf3842");
        public static Guid Brasilien_Energieversorger_HIDROPAN_Straßenbeleuchtung_2018_ = new Guid("a7d501035b954ac9b907e25b8677f7dc");
        public static Guid Brasilien_Energieversorger_HIDROPAN_Tarif_A4_2018_ = new Guid("6c09bb97e8c94437b807b72fc93ad132");
        /// <summary>
        /// Five fields, with the same categories as the prefix two groups earlier.
        /// </summary>
        public static Guid Brasilien_Energieversorger_IENERGIA_Handel_2018_ = new Guid("d99d53bfb3524957b50ac0e466aa6f51");
        public static Guid Brasilien_Energieversorger_IENERGIA_Landwirtschaft_2018_ = new Guid("0351356428d04287b7147fd7e20eb772");
        public static Guid Brasilien_Energieversorger_IENERGIA_Privat_2018_ = new Guid("5d0dc5fb41b247aba3d600ad7f7bd4b9");
        public static Guid Brasilien_Energieversorger_IENERGIA_Straßenbeleuchtung_2018_ = new Guid("8f5f9c4faa4e44e6bdabdb3401f88071");
        public static Guid Brasilien_Energieversorger_IENERGIA_Tarif_A4_2018_ = new Guid("b2ab1c6edcb541d389277e74473eeb89");
        /// <summary>
        /// The only prefix in the list written in mixed case rather than all capitals, so a
        /// case-sensitive name lookup must use it exactly as written. Seven fields, with no
        /// Öffentliche_Dienste or Tarif_A3 entry.
        /// </summary>
        public static Guid Brasilien_Energieversorger_Light_Handel_2018_ = new Guid("f182a59b97ad4f748f153295c49be83a");
        public static Guid Brasilien_Energieversorger_Light_Industrie_2018_ = new Guid("8b8cd13814ec4f9cbd06ad53e30b95ee");
        public static Guid Brasilien_Energieversorger_Light_Landwirtschaft_2018_ = new Guid("4dd715de50e64efba9147f3af60703d8");
        public static Guid Brasilien_Energieversorger_Light_Privat_2018_ = new Guid("72f7e008965b4edeb5deb8ab306a3cd6");
        public static Guid Brasilien_Energieversorger_Light_Straßenbeleuchtung_2018_ = new Guid("f3269b71386f42c3b948c37737a33f40");
        public static Guid Brasilien_Energieversorger_Light_Tarif_A2_2018_ = new Guid("c099c916acbc4ea094e75cf639c63284");
        public static Guid Brasilien_Energieversorger_Light_Tarif_A4_2018_ = new Guid("77a7270bb2344a8782f51b165ef54d7c");
        /// <summary>
        /// Five fields, again Handel, Landwirtschaft, Privat, Straßenbeleuchtung and Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_MUXENERGIA_Handel_2018_ = new Guid("b5a487f38ccf4c6d910405b5e356d95a");
        public static Guid Brasilien_Energieversorger_MUXENERGIA_Landwirtschaft_2018_ = new Guid("64a9dd0aa8c3466b8c55216b29e0c22d");
        public static Guid Brasilien_Energieversorger_MUXENERGIA_Privat_2018_ = new Guid("7b2085e52e36451086f05c29e7b98d0b");
        public static Guid Brasilien_Energieversorger_MUXENERGIA_Straßenbeleuchtung_2018_ = new Guid("13b310540dcf4eeb813426d2eeda6bd4");
        public static Guid Brasilien_Energieversorger_MUXENERGIA_Tarif_A4_2018_ = new Guid("167ccb48bbfc4e79a183f4500fb66c45");
        /// <summary>
        /// All nine categories. This prefix followed by an underscore is also the start of the next
        /// prefix, so a starts-with test on it returns both groups, seventeen fields in all.
        /// </summary>
        public static Guid Brasilien_Energieversorger_RGE_Handel_2018_ = new Guid("6e48e38bafd84b2abe1018a2f0f07880");
        public static Guid Brasilien_Energieversorger_RGE_Industrie_2018_ = new Guid("ffe35c7523d44b6cbc39bc65884c02d5");
        public static Guid Brasilien_Energieversorger_RGE_Landwirtschaft_2018_ = new Guid("fcadf79a39da43619f2dc1f2609a3e66");
        public static Guid Brasilien_Energieversorger_RGE_Öffentliche_Dienste_2018_ = new Guid("a8a4965fa64b4516b9bf2e725a0f1bc1");
        public static Guid Brasilien_Energieversorger_RGE_Privat_2018_ = new Guid("5d0681babc984760adb5c10ca615918c");
        public static Guid Brasilien_Energieversorger_RGE_Straßenbeleuchtung_2018_ = new Guid("514fce3c603848468c5d8a5e072c172f");
        public static Guid Brasilien_Energieversorger_RGE_Tarif_A2_2018_ = new Guid("b51317127cf3403da1c56972821936ec");
        public static Guid Brasilien_Energieversorger_RGE_Tarif_A3_2018_ = new Guid("d527c6b7ee0041278983475126c5c851");
        public static Guid Brasilien_Energieversorger_RGE_Tarif_A4_2018_ = new Guid("678f4c32e6db4c1c8dca5de50c3b9319");
        /// <summary>
        /// Eight fields covering every category except Öffentliche_Dienste.
        /// </summary>
        public static Guid Brasilien_Energieversorger_RGE_SUL_Handel_2018_ = new Guid("5e62efcd20e2440c882f965e73c4eb7d");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Industrie_2018_ = new Guid("a7bd6530d176442c924370fdb1a7c78a");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Landwirtschaft_2018_ = new Guid("a248ec14442143edb3b191592709e065");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Privat_2018_ = new Guid("04cea2c6ace34ce5bdcd0cc36265e289");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Straßenbeleuchtung_2018_ = new Guid("a3490c536cfa4404a7c1ab2dc5b7ae0f");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Tarif_A2_2018_ = new Guid("53f0740acfd54e58b59eeee0b3eca8b6");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Tarif_A3_2018_ = new Guid("ec4d20c873854ef290716a68c3dfddfd");
        public static Guid Brasilien_Energieversorger_RGE_SUL_Tarif_A4_2018_ = new Guid("7087b751803e4d399739b93f7e349342");
        /// <summary>
        /// Eight fields covering every category except Tarif_A2.
        /// </summary>
        public static Guid Brasilien_Energieversorger_SULGIPE_Handel_2018_ = new Guid("9efa8fc2e0374f14ba2efe4b13159701");
        public static Guid Brasilien_Energieversorger_SULGIPE_Industrie_2018_ = new Guid("e8f74dfa2c97414fb57fbdbe13d33e9c");
        public static Guid Brasilien_Energieversorger_SULGIPE_Landwirtschaft_2018_ = new Guid("ed3cd72d913145769f6b529c1aaa3e21");
        public static Guid Brasilien_Energieversorger_SULGIPE_Öffentliche_Dienste_2018_ = new Guid("7c6b5db85ce14bddbb73a88cc5a7cfba");
        public static Guid Brasilien_Energieversorger_SULGIPE_Privat_2018_ = new Guid("a167c04cb4f245a79695491630660d14");
        public static Guid Brasilien_Energieversorger_SULGIPE_Straßenbeleuchtung_2018_ = new Guid("ac1c852bd36f4110bf615ecb198d6a2b");
        public static Guid Brasilien_Energieversorger_SULGIPE_Tarif_A3_2018_ = new Guid("30ef0d2ef9d846a18029cfb902920ba4");
        public static Guid Brasilien_Energieversorger_SULGIPE_Tarif_A4_2018_ = new Guid("967ff1a180334ca6839f4debd567f21e");
        /// <summary>
        /// Last prefix of the utility list, with five fields: Handel, Landwirtschaft, Privat,
        /// Straßenbeleuchtung and Tarif_A4.
        /// </summary>
        public static Guid Brasilien_Energieversorger_UHENPAL_Handel_2018_ = new Guid("a8704d381ac04261921c3f2c07b004b9");
        public static Guid Brasilien_Energieversorger_UHENPAL_Landwirtschaft_2018_ = new Guid("6ac41ebb61e9468d8f378d8c9504b2b1");
        public static Guid Brasilien_Energieversorger_UHENPAL_Privat_2018_ = new Guid("7a1a65aba47646c7a71ce4a3f72f4ad0");
        public static Guid Brasilien_Energieversorger_UHENPAL_Straßenbeleuchtung_2018_ = new Guid("167722c6d8414a119caabaa611ea4845");
        public static Guid Brasilien_Energieversorger_UHENPAL_Tarif_A4_2018_ = new Guid("e9020c4a2f25458c96aca9d2b602c4e5");
        /// <summary>
        /// Computer, HifiAnlage and Radio each come as a pair of Geringe and Haeufige usage levels.
        /// The lighting entries below add a third level, Uebliche, so code choosing an entry by
        /// usage level has to handle both shapes.
        /// </summary>
        public static Guid ComputerGeringeNutzung = new Guid("7cb3c748ccf548afad13ca96cca981df");
        public static Guid ComputerHaeufigeNutzung = new Guid("07018d42c42d431c83e7bade9c1b3488");
        /// <summary>
        /// The two Dorf entries differ only by Mit versus Ohne before Produktionsanlagen, so
        /// neither name is a prefix of the other.
        /// </summary>
        public static Guid DorfMitProduktionsanlagen = new Guid("b0d8832fc9aa4e1bb6a0231ab7b4fd47");
        public static Guid DorfOhneProduktionsanlagen = new Guid("278729d246f14850a421a8cec648f0b2");
        public static Guid EinfamilienhausMitteleuropa = new Guid("34c7f84986c343a2b2101e42411e425a");
        public static Guid EinfamilienhausSuedhalbkugel = new Guid("037f54e3cb5f43c185ded2e021c5a4cf");
        /// <summary>
        /// Nine fields that pair each of three Raum words (Dunkler, Heller, Normaler) with each of
        /// three usage levels (Geringe, Haeufige, Uebliche). They are ordered by Raum first, then
        /// by level, and the two other lighting grids below repeat exactly this shape.
        /// </summary>
        public static Guid EnergiesparlampeDunklerRaumGeringeNutzung = new Guid("0789c3443d9d404d987bdcfeccf06849");
        public static Guid EnergiesparlampeDunklerRaumHaeufigeNutzung = new Guid("3afe7dac78ac429083afeb5b4dc2c61f");
        public static Guid EnergiesparlampeDunklerRaumUeblicheNutzung = new Guid("1511f13cfbb747c89466f1d375250eda");
        public static Guid EnergiesparlampeHellerRaumGeringeNutzung = new Guid("2ebe40088fbc48418788c69ec8d19ac4");
        public static Guid EnergiesparlampeHellerRaumHaeufigeNutzung = new Guid("e21d965c701d4f91a7903aad18b2c494");
        public static Guid EnergiesparlampeHellerRaumUeblicheNutzung = new Guid("20ae654d218544b38ab8c93584cedd50");
        public static Guid EnergiesparlampeNormalerRaumGeringeNutzung = new Guid("41de05ae93824f349979243e6cec6a47");
        public static Guid EnergiesparlampeNormalerRaumHaeufigeNutzung = new Guid("31eb796056eb42deb91d0f7bf90195d3");
        public static Guid EnergiesparlampeNormalerRaumUeblicheNutzung = new Guid("e4787a6262764b80ad78f88d6f33678d");
        public static Guid FernseherGeringeNutzung = new Guid("591fc0e0914a4ef698af8994e5d84c14");
        public static Guid FernseherHaeufigeNutzung;
        /// <summary>
        /// Appliance names in this region spell umlauts with two ASCII letters, as in Foen and
        /// Gluehlampe. The utility names above keep Ö and ß, so a lookup by name has to follow
        /// whichever spelling each member uses.
        /// </summary>
        public static Guid Foen = new Guid("2a04d0fa7978424c8128baa57d4c4619");
        public static Guid Forschungszentrum = new Guid("f1b947ac7e294ccf87adf982cd5d8b33");
        /// <summary>
        /// Second lighting grid, with the same nine Raum and usage-level pairings in the same order
        /// as the Energiesparlampe fields.
        /// </summary>
        public static Guid GluehlampeDunklerRaumGeringeNutzung = new Guid("dbbb80c9b6f14c6596bb092780816f5d");
        public static Guid GluehlampeDunklerRaumHaeufigeNutzung = new Guid("9a3f28077e284963aa92947e3bafccac");
        public static Guid GluehlampeDunklerRaumUeblicheNutzung = new Guid("1d22dcb8b7d548f5aab9587f1f24ede7");
        public static Guid GluehlampeHellerRaumGeringeNutzung = new Guid("af8a0d4c58894fb6af9bfeeb6a69721b");
        public static Guid GluehlampeHellerRaumHaeufigeNutzung = new Guid("c3021c397bbd47d89e487f136d37b349");
        public static Guid GluehlampeHellerRaumUeblicheNutzung = new Guid("932d85deabdd413c82bc2445693e256a");
        public static Guid GluehlampeNormalerRaumGeringeNutzung = new Guid("621883f7589a4d6f8061aa0cfbbfccd6");
        public static Guid GluehlampeNormalerRaumHaeufigeNutzung = new Guid("85df739330b4450d8888ffd46c1b0b0f");
        public static Guid GluehlampeNormalerRaumUeblicheNutzung = new Guid("ed51b98ad7c845a58a8a3e2ea7d1be34");
        /// <summary>
        /// This entry sits after the Gluehlampe grid although Ge sorts before Gl, so the list is
        /// only roughly alphabetical and a reader cannot rely on position to find a name.
        /// </summary>
        public static Guid Gefrierkombination = new Guid("5ea48700c19948c38294f58a6833c148");
        /// <summary>
        /// Four fields pair 50 and 65 with Mit or Ohne Vorspuelen, and a fifth stands apart with
        /// Warmwasseranschluss. The numbers are part of the names only and are not exposed as
        /// values.
        /// </summary>
        public static Guid Geschirrspueler50MitVorspuelen = new Guid("43952bf2a88b4d4398e8562cbd51c317");
        public static Guid Geschirrspueler50OhneVorspuelen = new Guid("671da1af086d4aeda25ce9e70c9612a7");
        public static Guid Geschirrspueler65MitVorspuelen = new Guid("e40964a6cdfe40f997c0ae76796415fb");
        public static Guid Geschirrspueler65OhneVorspuelen = new Guid("8432a48f7d6a4476a63ed0f9fc952ebc");
        public static Guid GeschirrspuelerMitWarmwasseranschluss = new Guid("c26dc3276d0c43b181754a03f987bd75");
        public static Guid Hallenbad900m2 = new Guid("1b61391279b64ecda0d4889dbd09638a");
        public static Guid HaushaltAbendspitze = new Guid("9c63920b512f43da9350faa6d1ac3c88");
        public static Guid HifiAnlageGeringeNutzung = new Guid("989a40fc4b6c4882bbf1fb61f98f944f");
        public static Guid HifiAnlageHaeufigeNutzung = new Guid("e93e1f7b26584b5c9e07b87f12c9e6ab");
        public static Guid Kaffeemaschine = new Guid("aa3fddb439b4419a8b777189ea1b51d2");
        /// <summary>
        /// The _1 and _2 suffixes only keep these two names distinct; the two fields hold unrelated
        /// Guids, and nothing here links them as versions of one entry.
        /// </summary>
        public static Guid Krankenhaus300Betten_1 = new Guid("ece562d4291a467ab3ac85184fa3d280");
        public static Guid Krankenhaus300Betten_2 = new Guid("c56f092e41fb4767a09f116fb54b1a1e");
        public static Guid Krankenhaus400Betten = new Guid("5b943c2dbbc049009992707b85b3a470");
        public static Guid Krankenhaus434Betten = new Guid("4cbeefb009604b3199e27cdf9b25feab");
        public static Guid Krankenhaus450kWelektr = new Guid("87cff0aa6d9c4c9189b0c1bf3752f730");
        public static Guid Krankenhaus14000m2 = new Guid("b84b5b8ede5a4ebcaec975e495f75f4b");
        public static Guid Krankenhaus16000m2 = new Guid("0e082778c0254283a97b23b8ca037a26");
        public static Guid Kuehlschrank = new Guid("4a264db6e2f643c999db8d519a6c4499");
        /// <summary>
        /// Third lighting grid, again with nine fields in the same Raum-then-level order as the two
        /// earlier grids.
        /// </summary>
        public static Guid LeuchtstoffroehreDunklerRaumGeringeNutzung = new Guid("63b2134df633498fb6a1dae0d48c6b27");
        public static Guid LeuchtstoffroehreDunklerRaumHaeufigeNutzung = new Guid("fc00666507c24a349c368433760a241d");
        public static Guid LeuchtstoffroehreDunklerRaumUeblicheNutzung = new Guid("f3e9d91071574319b1a08244672b3923");
        public static Guid LeuchtstoffroehreHellerRaumGeringeNutzung = new Guid("544de3f79c72487da89c070c06aa3d3b");
        public static Guid LeuchtstoffroehreHellerRaumHaeufigeNutzung = new Guid("4e0c44c934e641eda6d96d2752879035");
        public static Guid LeuchtstoffroehreHellerRaumUeblicheNutzung = new Guid("37c287c005eb40cd87f1c267030d271e");
        public static Guid LeuchtstoffroehreNormalerRaumGeringeNutzung = new Guid("1ad3f157da274ae7a1cd44390bbbd42a");
        public static Guid LeuchtstoffroehreNormalerRaumHaeufigeNutzung = new Guid("2788cff5f228451b9a7f804c1f471102");
        public static Guid LeuchtstoffroehreNormalerRaumUeblicheNutzung = new Guid("185f3449cc8941e594a37d5b6deeef91");
        /// <summary>
        /// This field and LastProfileMitKonstanterLast further down have similar names but hold
        /// different Guids, so they are separate keys and not aliases.
        /// </summary>
        public static Guid LastgangMitKonstantemStromverbrauch = new Guid("c55d3adb8d654dd79ff6c454267fb70e");
        /// <summary>
        /// The household load-profile names differ only in the text after LastProfile, and
        /// 2pHaushalt is not a name prefix of 2p1kHaushalt or 2p2kHaushalt because the next
        /// character differs.
        /// </summary>
        public static Guid LastProfile1pHaushalt = new Guid("c05f521c2af149cd8a7c6ce76c92d4bc");
        public static Guid LastProfile2p1kHaushalt = new Guid("1adecc45a4c74583b99d8058c92a948b");
        public static Guid LastProfile2p2kHaushalt = new Guid("28f858fb43b64876841841d6d8532f87");
        public static Guid LastProfile2pHaushalt = new Guid("c87e54dfb292488fa391b84c68c5a989");
        public static Guid LastProfile5000kWhHaushalt = new Guid("2d390bad355a41faa59921d2504dce3d");
        /// <summary>
        /// Seven contiguous fields G0 through G6, followed by a single H0 and, after one other
        /// entry, L0 through L2. None of these short names is a prefix of another.
        /// </summary>
        public static Guid LastProfileG0 = new Guid("bb762034fdb34b188f648d47765823a2");
        public static Guid LastProfileG1 = new Guid("9949fb01b8f14bf9bf1f31e78b051807");
        public static Guid LastProfileG2 = new Guid("c2042d717d41402d9ab21126179b8ace");
        public static Guid LastProfileG3 = new Guid("5ed5cf823e3144c2ba7dbb569930af26");
        public static Guid LastProfileG4 = new Guid("107de86305b94fcd937516bee07cd546");
        public static Guid LastProfileG5 = new Guid("0af5a3b4d311466e990c4df19683de2f");
        public static Guid LastProfileG6 = new Guid("4cec319dfe4f4af8be715838aba3059b");
        public static Guid LastProfileH0 = new Guid("7c144f1ebe8a4a83a1940ed55f6350e1");
        /// <summary>
        /// JahreszeitWieStandardLastprofil here and TageszeitWieStandardLastprofil further down
        /// share their ending but are separate fields with unrelated values.
        /// </summary>
        public static Guid LastProfileJahreszeitWieStandardLastprofil = new Guid("9bc49a5fbcad499e93a4f324b4df739a");
        public static Guid LastProfileL0 = new Guid("ecac9cbec04d4b84af4f911fc0915e48");
        public static Guid LastProfileL1 = new Guid("1dc189cf9bbb402c81e60bdcfa7937b2");
        public static Guid LastProfileL2 = new Guid("c09128cbc55b46e28651c72d8dbc072c");
        /// <summary>
        /// Six fields covering every pairing of Hoher or Niedriger with Nachtanteil, Sommeranteil
        /// or Vormittagsanteil, ordered by the first word and then by the second.
        /// </summary>
        public static Guid LastProfileLpHoherNachtanteil = new Guid("add9192dd50b400a9f6edc3361b2d0d9");
        public static Guid LastProfileLpHoherSommeranteil = new Guid("88ac90a58607403cb2f93462f693b7ec");
        public static Guid LastProfileLpHoherVormittagsanteil = new Guid("46afe81fb8ae4df6b8bf77002f99668d");
        public static Guid LastProfileLpNiedrigerNachtanteil = new Guid("0a3ac54adadd44d3a79d572faa29bd18");
        public static Guid LastProfileLpNiedrigerSommeranteil = new Guid("e03b53dee92c46ec9b605bea69dc6eb8");
        public static Guid LastProfileLpNiedrigerVormittagsanteil = new Guid("da0130c89cbf4dc5be466b6526fce8af");
        public static Guid LastProfileMitKonstanterLast = new Guid("4d09fc1ce91e4a9599b9c3f055ac2074");
        public static Guid LastProfileTageszeitWieStandardLastprofil = new Guid("f50ab20249d245dd87e3a4f3040f4347");
        public static Guid LastProfileWaermepumpe = new Guid("9ac3326242de4dfdb933654a2b37b329");
        public static Guid LandgutGhana = new Guid("94f4a6adc64d4465951889b024c9916f");
        /// <summary>
        /// Three LW_WP variants. LW_WP_Heizung is a name prefix of LW_WP_Heizung_TWW, so only an
        /// exact name comparison selects the shorter one; the Heizstab variant does not start with
        /// LW_WP_Heizung.
        /// </summary>
        public static Guid LW_WP_Heizstab_Heizung_TWW = new Guid("0d0008e904e7461f8363c45388d34961");
        public static Guid LW_WP_Heizung = new Guid("be3e6b9f10e54a338664a8464a514a17");
        public static Guid LW_WP_Heizung_TWW = new Guid("f40e0c7050dd46459941f0b93473aa3c");
        public static Guid Mehrzweckhalle = new Guid("a11e9d28c60b43a3bf60e6c71a4eec6d");
        public static Guid RestaurantMitKlimaanlage = new Guid("2c01ec46b7a745ca8eb09b592f237b26");
        public static Guid RadioGeringeNutzung = new Guid("71e24ac820a942f6ac1405db1ad490d9");
        public static Guid RadioHaeufigeNutzung = new Guid("ba64cb96fc734db79b566791ef38136c");
        public static Guid Staubsauger = new Guid("5c5be16f0a7245e1856f7135de6c17cb");
        public static Guid SchuleMitSchwimmbad = new Guid("3412410dcbcf48458ed45a7bf1f2c162");
        public static Guid Schule10000m2 = new Guid("5b21d7981e234f04a818a4fafbbaa43b");
        public static Guid Schule18500m2 = new Guid("65e2092bcd394489b9efd3d087bf7e1a");
        /// <summary>
        /// SW_Kollektor and SW_Sonde each have a _Heizung and a _Heizung_TWW field, and the shorter
        /// name in each pair is a prefix of the longer one.
        /// </summary>
        public static Guid SW_Kollektor_WP_Heizung = new Guid("6ed94d52e99c460299ec34f1135cbda2");
        public static Guid SW_Kollektor_WP_Heizung_TWW = new Guid("0959638179184b6c8c69269ba7e9b8d1");
        public static Guid SW_Sonde_WP_Heizung = new Guid("df923815a94045c7878304f6992d322a");
        public static Guid SW_Sonde_WP_Heizung_TWW = new Guid("6ffa0edf18e844519ff046dc6e425f3d");
        public static Guid Toaster = new Guid("e55b87e8e9904ec4ab3bd5075be78f13");
        public static Guid UKHaushalt = new Guid("83722a0891a54fb69939da67d2f02097");
        /// <summary>
        /// The VDI fields follow string order rather than numeric order, so zone 10 comes right
        /// after zone 1 and zone 2 follows zone 15.
        /// </summary>
        public static Guid VDI_Einfamilienhaus_Klimazone_1 = new Guid("3e8d9cda296a4f65a0b8b958cb892d15");
        public static Guid VDI_Einfamilienhaus_Klimazone_10;
        public static Guid VDI_Einfamilienhaus_Klimazone_11 = new Guid("743841549bbd49faa8dff90f1b3bf5cf");
        public static Guid VDI_Einfamilienhaus_Klimazone_12 = new Guid("a2d4b3f0e517469796e5bd78f9a009a2");
        public static Guid VDI_Einfamilienhaus_Klimazone_13 = new Guid("0a0168cbd12c4f5498e542058a039869");
        public static Guid VDI_Einfamilienhaus_Klimazone_14 = new Guid("c88a833260cc4c39bf27b1784b01de11");
        public static Guid VDI_Einfamilienhaus_Klimazone_15 = new Guid("4e6dfd10a8c44532a90b3c2961077960");
        public static Guid VDI_Einfamilienhaus_Klimazone_2 = new Guid("6fddb9eb26d34e43b9c8200be3bcca23");
        public static Guid VDI_Einfamilienhaus_Klimazone_3 = new Guid("b2b3e4c9a30e41e2877bb5dc50b89d3d");
        public static Guid VDI_Einfamilienhaus_Klimazone_4 = new Guid("ec89b8bd0b1a48c2a46433a44a9cde47");
        public static Guid VDI_Einfamilienhaus_Klimazone_5 = new Guid("887d5d716d3e41e4881e0aa25f18a75f");
        public static Guid VDI_Einfamilienhaus_Klimazone_6 = new Guid("bc534f8d420646a8b03db6c7b6db46f9");
        public static Guid VDI_Einfamilienhaus_Klimazone_7 = new Guid("a0e7d1146c794ec5a19f50eed8b3f0f4");
        public static Guid VDI_Einfamilienhaus_Klimazone_8 = new Guid("d233a09473b54f3f9b96ef8cf97d153d");
        public static Guid VDI_Einfamilienhaus_Klimazone_9 = new Guid("c49228b51bf24492bef7c06d4b24a839");
        /// <summary>
        /// Fifteen fields, one for each Klimazone number from 1 to 15, in the same string order as
        /// the previous group.
        /// </summary>
        public static Guid VDI_Mehrfamilienhaus_Klimazone_1 = new Guid("d50ff9b2a5b64aa188b8e89c888775f8");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_10 = new Guid("baf13a2f55ec4bc89de7ded9460fbf7a");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_11 = new Guid("2f91d17b97d342f083fb447498bbbd47");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_12 = new Guid("4c17bcdd7f4e4dc8bbde8eec8a9f2b3c");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_13 = new Guid("739dd60a93d04ffcbe52a55d85411370");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_14 = new Guid("f1a78cc98bdc425b9874a83dc0973db2");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_15 = new Guid("ee9a2b66c6f243d4ae1ab36929249e5a");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_2 = new Guid("4064c532b9cc4bb0bf8ec2b18c7b17f2");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_3 = new Guid("cca60718047647e4831c999efc125591");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_4 = new Guid("f09104edd8894c248cd4cca8ad737fe6");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_5 = new Guid("7272d2f8d4a743fa99119d3d79e34ba6");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_6 = new Guid("ee167864c6ce4ff9aaf11b5d50cbd831");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_7 = new Guid("0cf27d304d324278a9b6949f0d11cf44");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_8 = new Guid("64545e02ae6d4a899306b8eafb1022cd");
        public static Guid VDI_Mehrfamilienhaus_Klimazone_9 = new Guid("ed982d6b05f841165a80fef69c69f220");
        /// <summary>
        /// Another fifteen fields for Klimazone 1 to 15, in string order like the two groups
        /// before.
        /// </summary>
        public static Guid VDI_Niedrigenergiehaus_Klimazone_1 = new Guid("a4485c1e09144ca991d525d6db0f7838");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_10 = new Guid("b1df9cd05c8a488b9f695c03044a4371");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_11 = new Guid("9b59c2463f1349de84394291d5e68159");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_12 = new Guid("976a4d169f0148e799ddfeb207e300bd");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_13 = new Guid("38e3929c465740ca9d7e2527c70fc302");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_14 = new Guid("d7e97f370f184323896824b4f886158a");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_15 = new Guid("0d6268e2b9dd4ddb8ff29ae5c6a777cb");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_2 = new Guid("769f099a814d4afb91004c6b937257c8");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_3 = new Guid("1c4340aa2f46496f845d42bbf46053f8");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_4 = new Guid("b130b927add1424e862824a6c1d3318e");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_5 = new Guid("e1c43a85af934672aeb21fcbdffd54de");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_6 = new Guid("4b9cbb1ba76b47239e7871bf8b8f24e0");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_7 = new Guid("be9082b1ce8645cbba8a9e35b328204c");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_8 = new Guid("97736c1f6ef543d19af91599611c9e99");
        public static Guid VDI_Niedrigenergiehaus_Klimazone_9 = new Guid("4de58f558b8b43489d4785530b47dad2");
        public static Guid Verwaltungsgebaeude1000Angestellte = new Guid("ae534ce5782248af8fac9066b932ef9f");
        public static Guid Verwaltungsgebaeude16000m2 = new Guid("0c218536c8d94042afe48f5301786cb9");
        public static Guid Warenhaus = new Guid("083f900097ed4ad1a577873eefb2b49f");
        /// <summary>
        /// Four fields distinguished by the numbers 30, 40, 60 and 90 in their names, plus one with
        /// Warmwasseranschluss, mirroring the dishwasher group's layout.
        /// </summary>
        public static Guid Waschmaschine30 = new Guid("cbab0d09197844269ce347ef29f80e14");
        public static Guid Waschmaschine40 = new Guid("4525028ccd2045fa8ae347a573b823e6");
        public static Guid Waschmaschine60 = new Guid("7bbccb5a226c4e848732e60d6115be8c");
        public static Guid Waschmaschine90 = new Guid("66e868120d4847d9bb85ad8a52f09907");
        public static Guid WaschmaschineMitWarmwasseranschluss = new Guid("c4819747d6fc489bbf3f15d518b2c8ef");
        public static Guid Wasserkocher = new Guid("772c9b6ad06f49af9c6dba6a21efe577");
        public static Guid WohnhausDurchschnittBerlinerHaushalte = new Guid("bb2bc04f352f4b83aa0e15eb533bfa6f");
        /// <summary>
        /// Wohnkomplex is a name prefix of the next field's name, so a starts-with match on it
        /// selects both entries.
        /// </summary>
        public static Guid Wohnkomplex = new Guid("583fb52acf244e42acf491302ea622d5");
        public static Guid Wohnkomplex24Wohneinheiten = new Guid("e298f34da29f455ba880a11cf3580bbe");
        /// <summary>
        /// Last two entries of the region, a _Heizung and _Heizung_TWW pair in which the shorter
        /// name is a prefix of the longer one.
        /// </summary>
        public static Guid WW_WP_Heizung = new Guid("ad9b11b64f4b448eafa75dc62e11691c");
        public static Guid WW_WP_Heizung_TWW = new Guid("1153ca0f308f4b8aa1efa59cbb175bbb");
        #endregion

        #region NetMeteringTariff
        /// <summary>
        /// Three entries keyed by a three-letter suffix. BRA also appears among the production
        /// tariffs below, while NLD appears in neither tariff region that follows.
        /// </summary>
        public static Guid NetMeteringTariff_DEU = new Guid("264e1c8cb9ff437cb6e0765786f3aa6c");
        public static Guid NetMeteringTariff_BRA = new Guid("51a4238f6d7642a792b448f88802184c");
        public static Guid NetMeteringTariff_NLD = new Guid("af14cb5ae083480b996b6e5acd68392f");

        #endregion

        #region DemandTariffs
        /// <summary>
        /// Five suffixed entries and one unsuffixed example. This region declares no entry with the
        /// BRA or NLD suffix, so a lookup built from a suffix that works for net metering finds no
        /// demand tariff for those two.
        /// </summary>
        public static Guid DemandTariff_AUT = new Guid("f383760307764b3c9c7cb17d468b8e9c");
        public static Guid DemandTariff_DEU = new Guid("9f02694076104658a2a006f8556f49f8");
        /// <summary>
        /// This name has no underscore, so code that takes the text after the last underscore as a
        /// suffix gets no value from it; it has to be handled by its full name.
        /// </summary>
        public static Guid DemandTariffExample = new Guid("51f6d5c05264441a95762a78e53b1189");
        public static Guid DemandTariff_ITA = new Guid("b1020fc68cda4fd58e7ae3e6e2ddc84d");
        public static Guid DemandTariff_GBR = new Guid("2245a48a4c8c459dbbc35a87002ca407");
        public static Guid DemandTariff_USA = new Guid("0f80187a34474080abee5a2182845894");
        #endregion

        #region ProductionTariffs
        /// <summary>
        /// Eight production-tariff entries. The blank lines between them are layout only, and the
        /// fields still initialize as one run with the rest of the class.
        /// </summary>
        public static Guid ProductionTariff_AUT = new Guid("45dc577ff92d4a4082d46e86400e9bf9");

        public static Guid ProductionTariff_BRA = new Guid("1f10506ddfa94e179796f167377806a3");

        public static Guid ProductionTariff_DEU = new Guid("d27901304298436b960e6a24d6d21cdd");

        /// <summary>
        /// This name extends the DEU entry's name, so a starts-with match on ProductionTariff_DEU
        /// returns both fields, while an exact match returns only the base entry.
        /// </summary>
        public static Guid ProductionTariff_DEU_Complementary = new Guid("3d923135474445d6bc69d8de46fe3f0f");

        public static Guid ProductionTariff_ITA = new Guid("9dcec6e6a26f46f596914c3a94942e9b");

        public static Guid ProductionTariff_GBR = new Guid("1275c96f80b54f9cb6217e710918368e");

        /// <summary>
        /// Pairs with the GBR entry in the same way as the DEU pair, so a starts-with match on
        /// ProductionTariff_GBR returns both fields.
        /// </summary>
        public static Guid ProductionTariff_GBR_Complementary = new Guid("15eaba3d33d548f9aae8acc4f51e6e57");

        public static Guid ProductionTariff_USA = new Guid("f1daf0147ba94f298e6409f93dedd1c7");


        #endregion

        #region Companies

        /// <summary>
        /// ObsoleteAttribute with only a message makes each use of the field below a compiler
        /// warning, not an error, so existing references still build. The attribute binds only to
        /// the one field that follows it.
        /// </summary>
        [Obsolete("Do NOT!!! use this company anymore, use CompanyExample instead")]
        public static Guid CompanyPVSOL = new Guid("6781466FD09B42D8A9F2BEBC2902E1C7"); // PV*SOL premium

        /// <summary>
        /// Also a warning at each use, but its message names no replacement, unlike the attribute
        /// two fields above.
        /// </summary>
        [Obsolete("Do NOT!!! use this company anywhere!!!")]
        public static Guid UtilityCompanyExample = new Guid("092bf3418c7f4e7db416bc634037c371");

        public static Guid CompanyZalbeRa = new Guid("7919653471064a36bd40861fd4c28be2");
        
        /// <summary>
        /// This is the replacement named by the first obsolete message. The old field keeps its
        /// own, different Guid, so switching a reference from it to this field changes which value
        /// is compared or stored.
        /// </summary>
        public static Guid CompanyExample = new Guid("c8096ce1ae9c4b7c9b7cbd037726d65b");

        /// <summary>
        /// Written in uppercase like the other uppercase literals in the class. Parsing ignores
        /// case, so this field equals the same Guid written in lowercase, and its ToString() output
        /// is lowercase.
        /// </summary>
        public static Guid CompanySma = new Guid("7F1320028C15488CB37BF43590E80DC0");
        public static Guid CompanySmaUsa = new Guid("d39786e40f5e4fe9aa45abb12b4da971");
        #endregion
    }
}
