/*
 * Turns three-letter country codes into country names held in the CountryNames resources. Every
 * lookup first passes the code through GetValidIsoCode, which rewrites a few alternate codes. It
 * then goes through a private switch that yields either the typed resource value or the resource
 * key string for the same entry. The single-argument GetCountryNameByIsoCode returns the value
 * from the typed accessor, or echoes the code back when it is not known. The overload with a
 * CultureInfo takes the key, reads it from the ResourceManager for that culture, and returns null
 * for unknown codes. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;

namespace BravoMex.Infrastructure.Resources.CountryNames
{
    /// <summary>
    /// Static class with no fields, so every result depends only on the arguments and on the
    /// CountryNames resources. The two public lookups differ on unknown codes: one echoes the code
    /// and one returns null. Callers must pick the overload whose fallback they can handle.
    /// </summary>
    public static class CountryNamesResources
    {
        /// <summary>
        /// Central table behind both public lookups. For each known code, one case can produce two
        /// things: the translated name through the typed CountryNames property, or, when
        /// getResourceNameInsteadOfTranslation is true, the literal key for that same entry.
        /// Keeping both arms in one case is what ties a key to its code, so the CultureInfo
        /// overload can read the same entry in another culture. Example: "AUT" with the flag false
        /// gives CountryNames.RS_Oesterreich; with the flag true it gives "RS_Oesterreich".
        /// </summary>
        private static string GetResourceForIsoCode(string countryIsoCode, bool getResourceNameInsteadOfTranslation = false)
        {
            // Normalization happens here as well as in both callers. Repeating it is harmless
            // because GetValidIsoCode maps only ROM, RSB, TMP and ZAR, and none of their targets
            // (ROU, SRB, TLS, COD) is itself rewritten. A null code passes through unchanged and
            // matches no case below.
            var sisoCode = GetValidIsoCode(countryIsoCode);

            // A string switch compares by exact ordinal equality, so matching is case-sensitive
            // and whitespace-sensitive: "aut" or " AUT" matches nothing and drops to the fallback
            // after the switch. Each case returns directly, so there is no fall-through between
            // cases. Callers wanting a match must pass upper-case three-letter codes.
            switch (sisoCode)
            {
                // The 250 cases run in alphabetical order of code, but order has no effect on
                // matching, and C# rejects duplicate case labels at compile time, so each code can
                // appear only once. When adding a country, add one case with both arms. Also make
                // sure the key exists in every culture's resources that the CultureInfo overload
                // is expected to serve.
                case "ABW":
                    // The comparison against false picks the arm: false, the default, evaluates
                    // the typed property, and true returns the literal key. Only the chosen arm
                    // runs, so asking for the key never reads the typed property. The CultureInfo
                    // overload looks up nothing but this literal, so it must name an entry present
                    // in the resources. Otherwise that overload returns null for this code, while
                    // the single-argument overload can still return a name.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Aruba : "RS_Aruba";
                case "AFG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Afghanistan : "RS_Afghanistan";
                case "AGO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Angola : "RS_Angola";
                case "AIA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Anguilla : "RS_Anguilla";
                case "ALA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Aland : "RS_Aland";
                case "ALB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Albanien : "RS_Albanien";
                case "AND":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Andorra : "RS_Andorra";
                case "ANT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_NiederlaendischeAntillen : "RS_NiederlaendischeAntillen";
                case "ARE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_VereinigteArabischeEmirate : "RS_VereinigteArabischeEmirate";
                case "ARG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Argentinien : "RS_Argentinien";
                case "ARM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Armenien : "RS_Armenien";
                case "ASM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_AmerikanischSamoa : "RS_AmerikanischSamoa";
                case "ATA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Antarktis : "RS_Antarktis";
                case "ATF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_FranzoesischeSuedgebiete : "RS_FranzoesischeSuedgebiete";
                case "ATG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_AntiguaUndBarbuda : "RS_AntiguaUndBarbuda";
                case "AUS":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Australien : "RS_Australien";
                case "AUT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Oesterreich : "RS_Oesterreich";
                case "AZE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Aserbaidschan : "RS_Aserbaidschan";
                case "BDI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Burundi : "RS_Burundi";
                case "BEL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Belgien : "RS_Belgien";
                case "BEN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Benin : "RS_Benin";
                case "BES":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bonaire_SintEustatiusUndSaba : "RS_Bonaire_SintEustatiusUndSaba";
                case "BFA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_BurkinaFaso : "RS_BurkinaFaso";
                case "BGD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bangladesch : "RS_Bangladesch";
                case "BGR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bulgarien : "RS_Bulgarien";
                case "BHR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bahrain : "RS_Bahrain";
                case "BHS":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bahamas : "RS_Bahamas";
                case "BIH":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bosnien_Herzegowina : "RS_Bosnien_Herzegowina";
                case "BLM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Saint_Barthelemy : "RS_Saint_Barthelemy";
                case "BLR":
                    // Both the property identifier and the literal key contain the non-ASCII
                    // letter ß. The literal is matched against resource names as an exact string,
                    // so it has to keep that character rather than a spelled-out form. Otherwise
                    // the CultureInfo overload returns null for BLR.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Belarus_Weißrussland : "RS_Belarus_Weißrussland";
                case "BLZ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Belize : "RS_Belize";
                case "BMU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bermuda : "RS_Bermuda";
                case "BOL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bolivien : "RS_Bolivien";
                case "BRA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Brasilien : "RS_Brasilien";
                case "BRB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Barbados : "RS_Barbados";
                case "BRN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_BruneiDarussalam : "RS_BruneiDarussalam";
                case "BTN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bhutan : "RS_Bhutan";
                case "BVT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Bouvetinsel : "RS_Bouvetinsel";
                case "BWA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Botsuana : "RS_Botsuana";
                case "CAF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_ZentralafrikanischeRepublik : "RS_ZentralafrikanischeRepublik";
                case "CAN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kanada : "RS_Kanada";
                case "CCK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kokosinseln : "RS_Kokosinseln";
                case "CHE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Schweiz : "RS_Schweiz";
                case "CHL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Chile : "RS_Chile";
                case "CHN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_China : "RS_China";
                case "CIV":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Cote_d_Ivoire_Elfenbeinkueste : "RS_Cote_d_Ivoire_Elfenbeinkueste";
                case "CMR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kamerun : "RS_Kamerun";
                case "COD":
                    // COD is reached both directly and through GetValidIsoCode, which rewrites
                    // "ZAR" to "COD". A call with "ZAR" therefore yields the same translation or
                    // key as one with "COD", and changing this entry affects both inputs.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_DemokratischeRepublikKongo : "RS_DemokratischeRepublikKongo";
                case "COG":
                    // COG is a separate entry with its own key. Only COD receives the ZAR rewrite,
                    // so "ZAR" never resolves to this case.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kongo_Republik : "RS_Kongo_Republik";
                case "COK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Cookinseln : "RS_Cookinseln";
                case "COL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kolumbien : "RS_Kolumbien";
                case "COM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Komoren : "RS_Komoren";
                case "CPV":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_KapVerde : "RS_KapVerde";
                case "CRI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_CostaRica : "RS_CostaRica";
                case "CUB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kuba : "RS_Kuba";
                case "CUW":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Curacao : "RS_Curacao";
                case "CXR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Weihnachtsinsel : "RS_Weihnachtsinsel";
                case "CYM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kaimaninseln : "RS_Kaimaninseln";
                case "CYP":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Zypern : "RS_Zypern";
                case "CZE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_TschechischeRepublik : "RS_TschechischeRepublik";
                case "DEU":
                    // In the CultureInfo overload this key is read through GetString with parent
                    // fallback for German cultures, and through an exact-culture resource set for
                    // all others. Whether a name comes back for "DEU" in, say, es-ES depends on
                    // that set containing RS_Deutschland, not on this case, which only chooses
                    // between the property and its key.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Deutschland : "RS_Deutschland";
                case "DJI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Dschibuti : "RS_Dschibuti";
                case "DMA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Dominica : "RS_Dominica";
                case "DNK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Daenemark : "RS_Daenemark";
                case "DOM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_DominikanischeRepublik : "RS_DominikanischeRepublik";
                case "DZA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Algerien : "RS_Algerien";
                case "ECU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Ecuador : "RS_Ecuador";
                case "EGY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Aegypten : "RS_Aegypten";
                case "ERI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Eritrea : "RS_Eritrea";
                case "ESH":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Westsahara : "RS_Westsahara";
                case "ESP":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Spanien : "RS_Spanien";
                case "EST":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Estland : "RS_Estland";
                case "ETH":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Aethiopien : "RS_Aethiopien";
                case "FIN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Finnland : "RS_Finnland";
                case "FJI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Fidschi : "RS_Fidschi";
                case "FLK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Falklandinseln : "RS_Falklandinseln";
                case "FRA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Frankreich : "RS_Frankreich";
                case "FRO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Faroeer : "RS_Faroeer";
                case "FSM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mikronesien_FoederierteStaatenVon : "RS_Mikronesien_FoederierteStaatenVon";
                case "GAB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Gabun : "RS_Gabun";
                case "GBR":
                    // As with every case, only the exact text "GBR" matches. A two-letter code
                    // such as "GB" is not recognized anywhere in this class; it comes back
                    // unchanged from the single-argument overload, or as null from the CultureInfo
                    // overload.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_VereinigtesKoenigreich : "RS_VereinigtesKoenigreich";
                case "GEO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Georgien : "RS_Georgien";
                case "GGY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guernsey : "RS_Guernsey";
                case "GHA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Ghana : "RS_Ghana";
                case "GIB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Gibraltar : "RS_Gibraltar";
                case "GIN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guinea : "RS_Guinea";
                case "GLP":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guadeloupe : "RS_Guadeloupe";
                case "GMB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Gambia : "RS_Gambia";
                case "GNB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guinea_Bissau : "RS_Guinea_Bissau";
                case "GNQ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Aequatorialguinea : "RS_Aequatorialguinea";
                case "GRC":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Griechenland : "RS_Griechenland";
                case "GRD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Grenada : "RS_Grenada";
                case "GRL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Groenland : "RS_Groenland";
                case "GTM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guatemala : "RS_Guatemala";
                case "GUF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Franzoesisch_Guayana : "RS_Franzoesisch_Guayana";
                case "GUM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guam : "RS_Guam";
                case "GUY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Guyana : "RS_Guyana";
                case "HKG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Hongkong : "RS_Hongkong";
                case "HMD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Heard_undMcdonaldInseln : "RS_Heard_undMcdonaldInseln";
                case "HND":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Honduras : "RS_Honduras";
                case "HRV":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kroatien : "RS_Kroatien";
                case "HTI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Haiti : "RS_Haiti";
                case "HUN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Ungarn : "RS_Ungarn";
                case "IDN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Indonesien : "RS_Indonesien";
                case "IMN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_IsleOfMan : "RS_IsleOfMan";
                case "IND":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Indien : "RS_Indien";
                case "IOT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_BritischesTerritoriumImIndischenOzean : "RS_BritischesTerritoriumImIndischenOzean";
                case "IRL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Irland : "RS_Irland";
                case "IRN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Iran_IslamischeRepublik : "RS_Iran_IslamischeRepublik";
                case "IRQ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Irak : "RS_Irak";
                case "ISL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Island : "RS_Island";
                case "ISR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Israel : "RS_Israel";
                case "ITA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Italien : "RS_Italien";
                case "JAM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Jamaika : "RS_Jamaika";
                case "JEY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Jersey : "RS_Jersey";
                case "JOR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Jordanien : "RS_Jordanien";
                case "JPN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Japan : "RS_Japan";
                case "KAZ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kasachstan : "RS_Kasachstan";
                case "KEN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kenia : "RS_Kenia";
                case "KGZ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kirgisistan : "RS_Kirgisistan";
                case "KHM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kambodscha : "RS_Kambodscha";
                case "KIR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kiribati : "RS_Kiribati";
                case "KNA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_St_KittsUndNevis : "RS_St_KittsUndNevis";
                case "KOR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Korea_Republik : "RS_Korea_Republik";
                case "KWT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Kuwait : "RS_Kuwait";
                case "LAO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Laos : "RS_Laos";
                case "LBN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Libanon : "RS_Libanon";
                case "LBR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Liberia : "RS_Liberia";
                case "LBY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Libyen : "RS_Libyen";
                case "LCA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_St_Lucia : "RS_St_Lucia";
                case "LIE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Liechtenstein : "RS_Liechtenstein";
                case "LKA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SriLanka : "RS_SriLanka";
                case "LSO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Lesotho : "RS_Lesotho";
                case "LTU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Litauen : "RS_Litauen";
                case "LUX":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Luxemburg : "RS_Luxemburg";
                case "LVA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Lettland : "RS_Lettland";
                case "MAC":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Macau : "RS_Macau";
                case "MAF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Saint_Martin_FranzoesischerTeil : "RS_Saint_Martin_FranzoesischerTeil";
                case "MAR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Marokko : "RS_Marokko";
                case "MCO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Monaco : "RS_Monaco";
                case "MDA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Moldau : "RS_Moldau";
                case "MDG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Madagaskar : "RS_Madagaskar";
                case "MDV":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Malediven : "RS_Malediven";
                case "MEX":
                    // Traced through the single-argument overload, "MEX" passes GetValidIsoCode
                    // unchanged, matches here with the flag false and returns
                    // CountryNames.RS_Mexiko. Through the CultureInfo overload with fr-FR it
                    // yields the key "RS_Mexiko". That key is then read from the fr-FR resource
                    // set if one exists, and null is returned otherwise.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mexiko : "RS_Mexiko";
                case "MHL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Marshallinseln : "RS_Marshallinseln";
                case "MKD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Makedonien : "RS_Makedonien";
                case "MLI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mali : "RS_Mali";
                case "MLT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Malta : "RS_Malta";
                case "MMR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Myanmar_Burma : "RS_Myanmar_Burma";
                case "MNE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Montenegro_Republik : "RS_Montenegro_Republik";
                case "MNG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mongolei : "RS_Mongolei";
                case "MNP":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Marianen_Noerdliche : "RS_Marianen_Noerdliche";
                case "MOZ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mosambik : "RS_Mosambik";
                case "MRT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mauretanien : "RS_Mauretanien";
                case "MSR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Montserrat : "RS_Montserrat";
                case "MTQ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Martinique : "RS_Martinique";
                case "MUS":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mauritius : "RS_Mauritius";
                case "MWI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Malawi : "RS_Malawi";
                case "MYS":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Malaysia : "RS_Malaysia";
                case "MYT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Mayotte : "RS_Mayotte";
                case "NAM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Namibia : "RS_Namibia";
                case "NCL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Neukaledonien : "RS_Neukaledonien";
                case "NER":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Niger : "RS_Niger";
                case "NFK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Norfolkinsel : "RS_Norfolkinsel";
                case "NGA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Nigeria : "RS_Nigeria";
                case "NIC":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Nicaragua : "RS_Nicaragua";
                case "NIU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Niue : "RS_Niue";
                case "NLD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Niederlande : "RS_Niederlande";
                case "NOR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Norwegen : "RS_Norwegen";
                case "NPL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Nepal : "RS_Nepal";
                case "NRU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Nauru : "RS_Nauru";
                case "NZL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Neuseeland : "RS_Neuseeland";
                case "OMN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Oman : "RS_Oman";
                case "PAK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Pakistan : "RS_Pakistan";
                case "PAN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Panama : "RS_Panama";
                case "PCN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Pitcairninseln : "RS_Pitcairninseln";
                case "PER":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Peru : "RS_Peru";
                case "PHL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Philippinen : "RS_Philippinen";
                case "PLW":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Palau : "RS_Palau";
                case "PNG":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Papua_Neuguinea : "RS_Papua_Neuguinea";
                case "POL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Polen : "RS_Polen";
                case "PRI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_PuertoRico : "RS_PuertoRico";
                case "PRK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Korea_DemokratischeVolksrepublik : "RS_Korea_DemokratischeVolksrepublik";
                case "PRT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Portugal : "RS_Portugal";
                case "PRY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Paraguay : "RS_Paraguay";
                case "PSE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Palaestina : "RS_Palaestina";
                case "PYF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_FranzoesischPolynesien : "RS_FranzoesischPolynesien";
                case "QAT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Katar : "RS_Katar";
                case "REU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Reunion : "RS_Reunion";
                case "ROU":
                    // Also the target of the "ROM" rewrite: GetCountryNameByIsoCode("ROM")
                    // normalizes to "ROU", lands here and returns the same value as a call with
                    // "ROU".
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Rumaenien : "RS_Rumaenien";
                case "RUS":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_RussischeFoederation_Russland : "RS_RussischeFoederation_Russland";
                case "RWA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Ruanda : "RS_Ruanda";
                case "SAU":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Saudi_Arabien : "RS_Saudi_Arabien";
                case "SDN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Sudan : "RS_Sudan";
                case "SEN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Senegal : "RS_Senegal";
                case "SGP":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Singapur : "RS_Singapur";
                case "SGS":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SuedgeorgienUndDieSuedlichenSandwichinseln : "RS_SuedgeorgienUndDieSuedlichenSandwichinseln";
                case "SHN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_St_Helena : "RS_St_Helena";
                case "SJM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SvalbardUndJanMayen : "RS_SvalbardUndJanMayen";
                case "SLB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Salomonen : "RS_Salomonen";
                case "SLE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SierraLeone : "RS_SierraLeone";
                case "SLV":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_ElSalvador : "RS_ElSalvador";
                case "SMR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SanMarino : "RS_SanMarino";
                case "SOM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Somalia : "RS_Somalia";
                case "SPM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_St_PierreUndMiquelon : "RS_St_PierreUndMiquelon";
                case "SRB":
                    // Also the target of the "RSB" rewrite, so "RSB" and "SRB" return the same
                    // translation or the same key.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Serbien_Republik : "RS_Serbien_Republik";
                case "SSD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Suedsudan : "RS_Suedsudan";
                case "STP":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SaoTomeUndPrincipe : "RS_SaoTomeUndPrincipe";
                case "SUR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Suriname : "RS_Suriname";
                case "SVK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Slowakei : "RS_Slowakei";
                case "SVN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Slowenien : "RS_Slowenien";
                case "SWE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Schweden : "RS_Schweden";
                case "SWZ":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Swasiland : "RS_Swasiland";
                case "SXM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_SintMaarten_NiederlaendischerTeil : "RS_SintMaarten_NiederlaendischerTeil";
                case "SYC":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Seychelles : "RS_Seychelles";
                case "SYR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Syrien_ArabischeRepublik : "RS_Syrien_ArabischeRepublik";
                case "TCA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Turks_UndCaicosinseln : "RS_Turks_UndCaicosinseln";
                case "TCD":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tschad : "RS_Tschad";
                case "TGO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Togo : "RS_Togo";
                case "THA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Thailand : "RS_Thailand";
                case "TJK":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tadschikistan : "RS_Tadschikistan";
                case "TKL":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tokelau : "RS_Tokelau";
                case "TKM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Turkmenistan : "RS_Turkmenistan";
                case "TLS":
                    // Also the target of the "TMP" rewrite, so "TMP" and "TLS" return the same
                    // translation or the same key.
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Osttimor : "RS_Osttimor";
                case "TON":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tonga : "RS_Tonga";
                case "TTO":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_TrinidadUndTobago : "RS_TrinidadUndTobago";
                case "TUN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tunesien : "RS_Tunesien";
                case "TUR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tuerkei : "RS_Tuerkei";
                case "TUV":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tuvalu : "RS_Tuvalu";
                case "TWN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Taiwan : "RS_Taiwan";
                case "TZA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Tansania_VereinigteRepublik : "RS_Tansania_VereinigteRepublik";
                case "UGA":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Uganda : "RS_Uganda";
                case "UKR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Ukraine : "RS_Ukraine";
                case "UMI":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_AmerikanischeUeberseeinseln_Kleinere : "RS_AmerikanischeUeberseeinseln_Kleinere";
                case "URY":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Uruguay : "RS_Uruguay";
                case "USA":
                    // The key literal is spelled exactly as the property identifier, here
                    // "RS_VereinigteStaatenVonAmerika". That is the string the CultureInfo
                    // overload hands to the ResourceManager when the caller asks for "USA".
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_VereinigteStaatenVonAmerika : "RS_VereinigteStaatenVonAmerika";
                case "UZB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Usbekistan : "RS_Usbekistan";
                case "VAT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Vatikanstadt : "RS_Vatikanstadt";
                case "VCT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_St_VincentUndDieGrenadinen : "RS_St_VincentUndDieGrenadinen";
                case "VEN":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Venezuela : "RS_Venezuela";
                case "VGB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_BritischeJungferninseln : "RS_BritischeJungferninseln";
                case "VIR":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_AmerikanischeJungferninseln : "RS_AmerikanischeJungferninseln";
                case "VNM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Vietnam : "RS_Vietnam";
                case "VUT":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Vanuatu : "RS_Vanuatu";
                case "WLF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_WallisUndFutuna : "RS_WallisUndFutuna";
                case "WSM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Samoa : "RS_Samoa";
                case "YEM":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Jemen : "RS_Jemen";
                case "ZAF":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Suedafrika : "RS_Suedafrika";
                case "ZMB":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Sambia : "RS_Sambia";
                // Last case. Any code not listed above, including a null code, leaves the switch
                // without returning and reaches the fallback below.
                case "ZWE":
                    return getResourceNameInsteadOfTranslation == false ? CountryNames.RS_Simbabwe : "RS_Simbabwe";
            }

            // Fallback for codes without a case. With the flag false, the normalized code itself
            // is returned: "XYZ" gives "XYZ", lower-case "rom" (not rewritten) gives "rom", and a
            // null code gives null. With the flag true it returns null, which the CultureInfo
            // overload turns into its own null result.
            return getResourceNameInsteadOfTranslation == false ? sisoCode : null;

        }

        /// <summary>
        /// Reads the name for a code in a caller-chosen culture instead of through the typed
        /// properties. It first asks the table for the resource key, then reads that key from
        /// CountryNames.ResourceManager. The result is null when the code is unknown, when no
        /// resource set exists for a non-German culture, or when that set has no entry for the key.
        /// Unlike the single-argument overload, it never echoes the code back. cultureInfo must not
        /// be null, since its TwoLetterISOLanguageName is read without a check.
        /// </summary>
        public static string GetCountryNameByIsoCode(string countryIsoCode, CultureInfo cultureInfo)
        {
            // Passing true makes the table return the literal key, such as "RS_Kanada", rather
            // than a translated string. The code is normalized here and again inside the table,
            // which gives the same result as normalizing once.
            var sresourceName = GetResourceForIsoCode(GetValidIsoCode(countryIsoCode), true);
            // Null means the code had no case, or was null, so there is no key to look up in any
            // culture.
            if (sresourceName == null)
                return null;

            // German cultures such as de-DE, de-AT or neutral de all report "de" as
            // TwoLetterISOLanguageName and take the first branch. Every other culture takes the
            // second branch, including the invariant culture, whose two-letter name is "iv".
            if (cultureInfo.TwoLetterISOLanguageName.ToLower() == "de")
            {
                // ResourceManager.GetString uses the normal fallback chain. For de-AT it tries
                // de-AT, then de, then the neutral resources, so a German culture gets a name
                // whenever any level along that chain holds the key.
                return CountryNames.ResourceManager.GetString(sresourceName, cultureInfo);
            }
            else
            {
                // GetResourceSet with createIfNotExists true loads the set for this culture if it
                // is not already loaded, while tryParents false stops it from falling back to
                // parent or neutral cultures. So fr-FR returns a set only if resources exist for
                // exactly fr-FR. A set that exists only for fr is not used, and the method returns
                // null instead of a name from another language.
                var r = CountryNames.ResourceManager.GetResourceSet(cultureInfo, true, false);
                // A null set means no resources were found for exactly this culture. When a set
                // exists but lacks the key, ResourceSet.GetString returns null too, so both
                // missing cases reach the caller as null.
                if (r != null)
                    return r.GetString(sresourceName);
                else 
                    return null;
            }
        }

        /// <summary>
        /// Returns the name through the typed CountryNames properties, so the culture used is
        /// whatever those properties apply, not one passed by the caller. Unknown non-null codes
        /// come back unchanged: "rom" returns "rom", while "ROM" is rewritten to "ROU" and returns
        /// that entry's name. A null code returns null.
        /// </summary>
        public static string GetCountryNameByIsoCode(string countryIsoCode)
        {
            // The flag is left at its default of false, so the table returns translations.
            // Normalizing here before the table normalizes again has no further effect.
            return GetResourceForIsoCode(GetValidIsoCode(countryIsoCode));
        }

        /// <summary>
        /// Rewrites four alternate codes to codes that the table in GetResourceForIsoCode lists.
        /// Every other input, including null, lower-case text and unknown codes, is returned as it
        /// is. Being public, it lets callers normalize a code themselves before comparing or
        /// storing it. The mapping is one step only: none of the results is itself rewritten here,
        /// so applying it twice gives the same result as applying it once.
        /// </summary>
        public static string GetValidIsoCode(string isoCode)
        {
            // Exact, case-sensitive matching: "rom" is not rewritten, and null reaches the default
            // branch.
            switch (isoCode)
            {
                // "ROM" becomes "ROU", which the table maps to the RS_Rumaenien entry.
                case "ROM":
                    return "ROU";

                // "RSB" becomes "SRB", the code of the RS_Serbien_Republik entry.
                case "RSB":
                    return "SRB";

                // "TMP" becomes "TLS", the code of the RS_Osttimor entry.
                case "TMP":
                    return "TLS";

                // "ZAR" becomes "COD", the code of the RS_DemokratischeRepublikKongo entry; COG is
                // a separate entry and is not involved.
                case "ZAR":
                    return "COD";

                // Any other value, null included, is returned unchanged. A new rewrite added here
                // needs a target that has a case in the table; otherwise the rewritten code ends
                // up in the table's fallback and is echoed or turned into null.
                default:
                    return isoCode;

            }
        }
    }
}
