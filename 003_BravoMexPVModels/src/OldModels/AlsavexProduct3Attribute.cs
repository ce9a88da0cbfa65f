/*
 * Supplies the field descriptors for one product type. Each descriptor holds a name, a
 * resource-based description, default and limit text, a unit, a display mask, a type and a fixed
 * Id Guid. The product-type id is kept as a string, because a Guid can't be an attribute argument.
 * GetFieldInfo parses that id on each call. When it equals
 * DefaultGuids.PvModule_ausDBProductTypeInfo, GetFieldInfo fills a new list through
 * GetFieldInfoForPVModule; any other id yields an empty list.
 */
using System;
using System.Collections.Generic;

using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Models.OldModels
{
    /// <summary>
    /// Attributes of the product file
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AlsavexProduct3Attribute : Attribute
    {
        /// <summary>
        /// Takes the product-type id as text and does not check it, so a malformed value is only
        /// noticed later, when GetFieldInfo parses it.
        /// </summary>
        public AlsavexProduct3Attribute(string guid)
        {
            ProdInfo = guid;
        }

        /// <summary>
        /// The public setter lets the id change after construction. The text is parsed again on
        /// every GetFieldInfo call, so changing it changes what the next call returns.
        /// </summary>
        public string ProdInfo { get; set; }

        /// <summary>
        /// Builds a fresh list on every call, so a caller can sort, filter or edit its copy without
        /// changing what later calls return. The list is empty unless ProdInfo parses to the one
        /// product-type Guid handled here.
        /// </summary>
        public List<ProductFieldInfo> GetFieldInfo()
        {
            // The list starts empty, so an id that does not match gives an empty list rather than
            // null, and callers can loop over the result without a null check.
            List<ProductFieldInfo> returnValue = new List<ProductFieldInfo>();

            // Guid.Parse throws ArgumentNullException for a null ProdInfo and FormatException for
            // text that is not a Guid, so a bad attribute argument surfaces here. Guids are
            // compared as parsed values, so letter case and the hyphen or brace layouts Guid.Parse
            // accepts make no difference.
            if (Guid.Parse(ProdInfo).Equals(DefaultGuids.PvModule_ausDBProductTypeInfo))
            {
                // This is the only branch that adds entries; another product type would need its
                // own comparison and its own filler method next to it.
                GetFieldInfoForPVModule(returnValue);
            }

            return returnValue;
        }

        /// <summary>
        /// Appends to the caller's list instead of returning a new one, so entries land after
        /// anything the list already holds; GetFieldInfo passes a newly created empty list. Callers
        /// see the entries in the order of the Add calls below, so inserting a field in the middle
        /// moves every later entry down one position. Each FieldName below is distinct. Any
        /// property an entry leaves out keeps ProductFieldInfo's default value.
        /// </summary>
        private void GetFieldInfoForPVModule(List<ProductFieldInfo> returnValue)
        {
            // Descriptions are looked up through Resources, while defaults and limits are literal
            // strings. ShowAsDefault is true on seven entries: sModell, sManu, dNennleistungSTC,
            // dSpannungVoptSTC, dStromIoptSTC, bIBDeigeneDaten and bModulLieferbar.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "sModell",
                FieldDescription = Resources.RS_Modell,
                FieldDefault = Resources.RS_NeuesPVModul,
                ShowAsDefault = true,
                CanUserViewField = true,
                FieldType = typeof(string),
                Id = new Guid("e7f72af0-ec5c-4220-9533-adf14d9cdcff")
            });

            // Sets neither FieldType nor FieldDefault, so both keep the type's default values,
            // unlike sModell above, which sets typeof(string).
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "sManu",
                FieldDescription = Resources.RS_Unternehmen,
                CanUserViewField = true,
                ShowAsDefault = true,
                Id = new Guid("b3439bdd-4b34-4117-94e1-cdcdb57965b7")
            });

            // Numeric text in these entries follows a comma-decimal, dot-grouping style, as "15,1"
            // and "-0,4" show. Parsed with such a culture, for example de-DE, "1.000" is one
            // thousand. Parsed with the invariant culture, "1.000" is 1. The FieldMask "F0"
            // matches the .NET fixed-point format with no decimals, so 99.6 formats as "100".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dNennleistungSTC",
                FieldDescription = Resources.RS_Nennleistung,
                FieldDefault = "100",
                FieldUnit = "W",
                FieldMax = "1.000",
                FieldMin = "1",
                FieldMask = "F0",
                ShowAsDefault = true,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("c0ddaa9c-4a0c-4b17-b528-8b51026a60b5")
            });

            // "N0" matches the .NET number format with group separators and no decimals: 1000
            // formats as "1.000" under de-DE and as "1,000" under en-US.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iAnzahlZellenSerie",
                FieldDescription = Resources.RS_AnzahlZellen,
                FieldDefault = "100",
                FieldUnit = "Stk",
                FieldMax = "1.000",
                FieldMin = "0",
                FieldMask = "N0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(int),
                Id = new Guid("0a692b26-82a0-4f1f-a6a0-872e25ec1cc7")
            });

            // Boolean defaults are the text "False", which bool.Parse reads case-insensitively, so
            // "False" and "false" both give false.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "bAnzahlZellenHalbiert",
                FieldDescription = Resources.RS_HalbzellenModul,
                FieldDefault = "False",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(bool),
                Id = new Guid("2c33b900-d6b9-4907-94b5-43da39c1a10a")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iAnzahlBypassDioden",
                FieldDescription = Resources.RS_AnzahlBypassdioden,
                FieldDefault = "0",
                FieldUnit = "Stk",
                FieldMax = "0",
                FieldMin = "0",
                FieldMask = "N0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(int),
                Id = new Guid("986bc3bb-453e-463d-9bc8-347d1abc8f80")
            });

            // dSpannungVoptSTC and the dStromIoptSTC entry after it are both shown by default and
            // masked "F0", so fractional readings display as whole numbers: 30.4 becomes "30".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dSpannungVoptSTC",
                FieldDescription = Resources.RS_SpannungImMPP,
                FieldDefault = "30",
                FieldUnit = "V",
                FieldMax = "1.000",
                FieldMin = "1",
                FieldMask = "F0",
                CanUserViewField = true,
                ShowAsDefault = true,
                FieldType = typeof(double),
                Id = new Guid("b4902bb8-b970-4a5c-a3f0-37eb00f32a70")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dStromIoptSTC",
                FieldDescription = Resources.RS_StromImMPP,
                FieldDefault = "15",
                FieldUnit = "A",
                FieldMax = "1.000",
                FieldMin = "0",
                FieldMask = "F0",
                ShowAsDefault = true,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("735a8b4e-133a-4807-8c99-ffc40bf9dcdd")
            });

            // The first entry with FieldFaktor = 100. Every entry whose unit is "%" sets it, and
            // so does dAlphaPmaxSTC with unit "%/K"; the other "%/K" entries, dTauVocSTC and
            // dAlphaIscSTC, leave it unset. The mask "F2" keeps two decimals, so 12.5 formats as
            // "12.50".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dWirkungsgrad",
                FieldDescription = Resources.RS_Wirkungsgrad,
                FieldDefault = "10",
                FieldUnit = "%",
                FieldMax = "100",
                FieldMin = "0",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("10214cf7-d191-4dfa-9a34-848c40ac2d89")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dSpannungVocSTC",
                FieldDescription = Resources.RS_Leerlaufspannung,
                FieldDefault = "30",
                FieldUnit = "V",
                FieldMax = "1.000",
                FieldMin = "1",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("d02218ac-11be-44b1-a8b0-b1093909b8f2")
            });

            // The default "15,1" uses the comma decimal mark; under the "F0" mask a value of 15.1
            // displays as "15".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dStromIscSTC",
                FieldDescription = Resources.RS_Kurzschlussstrom,
                FieldDefault = "15,1",
                FieldUnit = "A",
                FieldMax = "1.000",
                FieldMin = "1",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("27ae8a8d-67b8-4d7c-80d8-08932183b359")
            });

            // This entry and the two tolerance entries after it share the unit "%", the limits "0"
            // to "25", the mask "F2" and FieldFaktor 100.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dErhoehungUocSTC",
                FieldDescription = Resources.RS_ErhoehungLeerlaufspannungVorStabilisierung,
                FieldDefault = "0",
                FieldUnit = "%",
                FieldMax = "25",
                FieldMin = "0",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("29e7ae81-ef0a-4c5c-8192-1fa4ab6b7534")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dLeistungsoleranz",
                FieldDescription = Resources.RS_LeistungstoleranzNachOben,
                FieldDefault = "1",
                FieldUnit = "%",
                FieldMax = "25",
                FieldMin = "0",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("69f32249-021c-43e2-afcb-2717b285b990")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dLeistungsoleranzUnten",
                FieldDescription = Resources.RS_LeistungstoleranzNachUnten,
                FieldDefault = "1",
                FieldUnit = "%",
                FieldMax = "25",
                FieldMin = "0",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("30b8aee9-b298-4aec-9f38-1624490dd686")
            });

            // The size fields are int values in mm. iModulBreite, iModulTiefe and iModulHoehe
            // share FieldMin "10" and FieldMax "9999". iModulBreiteGerahmt keeps the maximum but
            // lowers the minimum to "0".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iModulBreite",
                FieldDescription = Resources.RS_Breite,
                FieldDefault = "1000",
                FieldUnit = "mm",
                FieldMin = "10",
                FieldMax = "9999",
                FieldMask = "N0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(int),
                Id = new Guid("89f18c9c-a102-4e24-a2d1-b0c3990bc2f6")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iModulTiefe",
                FieldDescription = Resources.RS_Tiefe,
                FieldDefault = "1000",
                FieldUnit = "mm",
                FieldMin = "10",
                FieldMax = "9999",
                FieldMask = "N0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(int),
                Id = new Guid("d4eb0fda-5a40-4b9c-ac8f-df61336cd279")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iModulHoehe",
                FieldDescription = Resources.RS_Hoehe,
                FieldDefault = "0",
                FieldUnit = "mm",
                FieldMin = "10",
                FieldMax = "9999",
                FieldMask = "N0",
                CanUserViewField = true,
                ShowAsDefault = false,
                FieldType = typeof(int),
                Id = new Guid("c06a713c-6e36-4704-ba06-1ec7949f4079")
            });

            // Unlike the other size fields, this entry sets no FieldDefault, so that property
            // keeps its default value.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iModulBreiteGerahmt",
                FieldDescription = Resources.RS_Rahmenbreite,
                FieldUnit = "mm",
                FieldMin = "0",
                FieldMax = "9999",
                FieldMask = "N0",
                CanUserViewField = true,
                ShowAsDefault = false,
                FieldType = typeof(int),
                Id = new Guid("bab57a53-9d12-4838-9619-1a8fae909bdf")
            });

            // A bool shown by default; it sets CanUserViewField explicitly, unlike bModulLieferbar
            // further down.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "bIBDeigeneDaten",
                FieldDescription = Resources.RS_EigenerDatensatz,
                FieldDefault = "False",
                ShowAsDefault = true,
                CanUserViewField = true,
                FieldType = typeof(bool),
                Id = new Guid("447f1029-03c0-4356-9c29-ef7c57355948")
            });

            // Typed DateTime, and sets neither FieldUnit nor CanUserViewField, so those keep their
            // default values.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "DAgeModified",
                FieldDescription = Resources.RS_LetzteAenderung,
                FieldDefault = "False",
                ShowAsDefault = false,
                FieldType = typeof(DateTime),
                Id = new Guid("c6ce0245-6b54-47d7-8307-dc37d3316913")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "bImRahmen",
                FieldDescription = Resources.RS_Gerahmt,
                FieldDefault = "False",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(bool),
                Id = new Guid("0b205e52-7f48-4afe-9f44-ebff5499de30")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "bModulLieferbar",
                FieldDescription = Resources.RS_Lieferbar,
                FieldDefault = "False",
                ShowAsDefault = true,
                FieldType = typeof(bool),
                Id = new Guid("20939270-b7f6-412d-8c7e-1ef7e4f713a8")
            });

            // The unit "W/m²" contains a non-ASCII superscript, so this source file must be saved
            // in an encoding that keeps it, or the unit text changes; "Wm²/V" further down depends
            // on the same thing.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "iTestBestrahlung",
                FieldDescription = Resources.RS_Einstrahlung,
                FieldDefault = "1.000",
                FieldUnit = "W/m²",
                FieldMax = "2.000",
                FieldMin = "0",
                FieldMask = "N0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(int),
                Id = new Guid("bafb19f9-20d8-4d17-902a-88facec85303")
            });

            // The four entries from here on set CanUserViewField = false. They share the unit V or
            // A, FieldMin "0", FieldMax "900" and the mask "F0".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dUocBeiIoptSTC",
                FieldDescription = Resources.RS_LeerlaufspannungBeiTeillast,
                FieldDefault = "0",
                FieldUnit = "V",
                FieldMax = "900",
                FieldMin = "0",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = false,
                FieldType = typeof(double),
                Id = new Guid("78fa03c3-5c54-4dc0-b70a-a95fb9c1e09c")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dIscBeiIoptSTC",
                FieldDescription = Resources.RS_KurzschlussstromBeiTeillast,
                FieldDefault = "0",
                FieldUnit = "A",
                FieldMax = "900",
                FieldMin = "0",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = false,
                FieldType = typeof(double),
                Id = new Guid("ba56ec5f-c406-49e6-bd87-22bc392e4a16")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dVoptBeiIoptSTC",
                FieldDescription = Resources.RS_SpannungImMPPBeiTeillast,
                FieldDefault = "0",
                FieldUnit = "V",
                FieldMax = "900",
                FieldMin = "0",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = false,
                FieldType = typeof(double),
                Id = new Guid("e65b7b6c-f6be-41f5-8661-c5fc0b9fcde2")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dIoptBeiIoptSTC",
                FieldDescription = Resources.RS_StromImMPPBeiTeillast,
                FieldDefault = "0",
                FieldUnit = "A",
                FieldMax = "900",
                FieldMin = "0",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = false,
                FieldType = typeof(double),
                Id = new Guid("32bef66c-a2b0-442f-9f24-aadf0c87451a")
            });

            // "F4" keeps four decimals: -0.4 formats as "-0.4000" under the invariant culture and
            // as "-0,4000" under de-DE. FieldMin "-1" and FieldMax "0" bound this coefficient to
            // values of zero or below.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dTauVocSTC",
                FieldDescription = Resources.RS_Spannungskoeffizient,
                FieldDefault = "-0,4",
                FieldUnit = "%/K",
                FieldMax = "0",
                FieldMin = "-1",
                FieldMask = "F4",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("0355a826-d404-4d12-bb3c-b185342c7edb")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dAlphaIscSTC",
                FieldDescription = Resources.RS_Stromkoeffizient,
                FieldDefault = "15,1",
                FieldUnit = "%/K",
                FieldMax = "0",
                FieldMin = "0",
                FieldMask = "F4",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("78807aef-d05c-43be-b6a5-d840961002ac")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dAlphaPmaxSTC",
                FieldDescription = Resources.RS_Leistungskoeffizient,
                FieldDefault = "-0,5",
                FieldUnit = "%/K",
                FieldMax = "0",
                FieldMin = "0",
                FieldMask = "F4",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("c0e575b3-e6a6-49bd-815d-d35594ca6b5d")
            });

            // dBeta, dAlpha and dEpsilon share the unit "%", FieldMax "100" and FieldFaktor 100;
            // dBeta alone uses the mask "N0", so it drops decimals, while the other two use "F2".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dBeta",
                FieldDescription = Resources.RS_Winkelkorrekturfaktor,
                FieldDefault = "0,04",
                FieldUnit = "%",
                FieldMax = "100",
                FieldMin = "500",
                FieldMask = "N0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("7afa6c9d-0b74-4409-883c-3b1e1deb9268")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dMaximaleSystemspannung",
                FieldDescription = Resources.RS_MaximaleSystemspannung,
                FieldDefault = "1.000",
                FieldUnit = "V",
                FieldMax = "900",
                FieldMin = "0",
                FieldMask = "F0",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("f176fe7c-5222-4cfd-bae9-8882512d6244")
            });

            // The unit text "J / kg K" contains spaces, so any code that matches units by exact
            // string has to use this exact spelling.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dSpezWaermekapazitaetZelle",
                FieldDescription = Resources.RS_SpezWaermekapazitaet,
                FieldDefault = "750",
                FieldUnit = "J / kg K",
                FieldMax = "2.000",
                FieldMin = "500",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("5899e1ba-8f96-40fd-bdf1-25e59fac9ef8")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dAlpha",
                FieldDescription = Resources.RS_Absorptionskoeffizient,
                FieldDefault = "0,824",
                FieldUnit = "%",
                FieldMax = "100",
                FieldMin = "500",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("f55ae3ab-bdac-4532-bf3d-f38f7c819d75")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dEpsilon",
                FieldDescription = Resources.RS_Emissionskoeffizient,
                FieldDefault = "0,876",
                FieldUnit = "%",
                FieldMax = "100",
                FieldMin = "500",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldFaktor = 100,
                FieldType = typeof(double),
                Id = new Guid("22501d09-57f3-46fd-924e-e3fa0df2bf55")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dGewichtModul",
                FieldDescription = Resources.RS_Gewicht,
                FieldDefault = "1",
                FieldUnit = "kg",
                FieldMax = "900",
                FieldMin = "0,001",
                FieldMask = "F2",
                ShowAsDefault = false,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("9e985913-2f33-46fe-8510-739358597713")
            });

            // Sets no ShowAsDefault, so it keeps the type's default for that flag, while
            // CanUserViewField is set to true.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "bNurFuerTrafoWechselrichter",
                FieldDescription = Resources.RS_NurTrafoWechselrichterGeeignet,
                FieldDefault = "False",
                CanUserViewField = true,
                FieldType = typeof(bool),
                Id = new Guid("8e872400-7ef1-4e21-af73-9548a6c5bba0")
            });

            // Carries only a name, a description and an Id; FieldType, FieldDefault and both
            // visibility flags keep their default values.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "sZelltyp",
                FieldDescription = Resources.RS_Zelltyp,
                Id = new Guid("476c7fe3-78a4-4e20-8a01-c3e7d672865d")
            });

            // The four Nach… entries, one of which follows dRu, are hidden and carry only
            // FieldName, CanUserViewField and Id, with no description, type or default.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "NachVDE4105",
                CanUserViewField = false,
                Id = new Guid("7dea451c-7fa8-4333-84d8-0e5a9d3e9054")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "NachVDE4777",
                CanUserViewField = false,
                Id = new Guid("5b5d682d-4477-4f79-b793-a2c73281e4ad")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "NachUL1703",
                CanUserViewField = false,
                Id = new Guid("6b459514-74eb-4336-b625-fb09e3ed6fd3")
            });

            // Sets only FieldName, FieldDefault and CanUserViewField.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dRu",
                FieldDefault = "0,1",
                CanUserViewField = false
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "NachDIN60904_7",
                CanUserViewField = false,
                Id = new Guid("3cefae36-1e9b-4fad-b910-e846923f8c25")
            });

            // A visible bool whose default is the text "False"; like bNurFuerTrafoWechselrichter,
            // it leaves ShowAsDefault unset.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "bLowLightBehaviorStandard",
                FieldDescription = Resources.RS_StandardTeillastverhalten,
                FieldDefault = "False",
                CanUserViewField = true,
                FieldType = typeof(bool),
                Id = new Guid("70f7c5d5-c749-42d5-8984-8aae771be5bd")
            });

            // From dRs to dIp0 the entries share one shape: a unit, a resource description, the
            // default "0,1", visible, typed double, and no limits or mask. Changing one of these
            // entries leaves the others as they are.
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dRs",
                FieldUnit = "Ohm",
                FieldDescription = Resources.RS_Serienwiderstand_Rs,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("78e4b9e7-6e0d-4b43-a180-59937947d98e")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dRp",
                FieldUnit = "Ohm",
                FieldDescription = Resources.RS_Parallelwiderstand_Rp,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("053e3f01-bbb0-4127-a6fc-a0dab4fec918")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dCs1",
                FieldUnit = "A",
                FieldDescription = Resources.RS_Saettiungsstrom_ParameterCs1,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("1fc61b4c-81de-4082-a783-bae81ab49b6b")
            });

            // Unlike its neighbours in A or Ohm, this entry's unit is "mV".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dCs2",
                FieldUnit = "mV",
                FieldDescription = Resources.RS_Saettiungsstrom_ParameterCs2,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("66d165ec-1f17-41fd-8e4e-12add4a32510")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dCp1",
                FieldUnit = "Wm²/V",
                FieldDescription = Resources.RS_Photostrom_Parameter_C1,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("f6d74966-2411-4b2b-a0b3-12a2e7ca7022")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dCp2",
                FieldUnit = "Wm²/V",
                FieldDescription = Resources.RS_Photostrom_Parameter_C2,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("1214c5d7-875b-427f-8be1-a5deb17dc1b8")
            });

            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dIp0",
                FieldUnit = "A",
                FieldDescription = Resources.RS_Photostrom,
                FieldDefault = "0,1",
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("f42b9901-9f05-45a3-ba48-f7b2f8576d7e")
            });

            // The last entry, so a field appended after it becomes the last item callers see. The
            // mask "N0" rounds to whole numbers, so 12.6 formats as "13".
            returnValue.Add(new ProductFieldInfo
            {
                FieldName = "dBifazialitaetsFaktor",
                FieldUnit = "%",
                FieldDescription = Resources.RS_BifazialitaetsFaktor,
                FieldDefault = "0,1",
                FieldMax = "100",
                FieldMin = "0",
                FieldMask = "N0",
                FieldFaktor = 100,
                CanUserViewField = true,
                FieldType = typeof(double),
                Id = new Guid("7ebb7469-6671-41c9-90d0-04dbfbd5245b")
            });
        }
    }
}
