/*
 * Picks the country name matching the current UI culture's three-letter ISO language code, and
 * falls back to the DEU name for any language not listed.
 */
using System.Globalization;

namespace BravoMex.PV.ProjectModel.Extensions
{
    public static class CountryExtension
    {
        public static string GetCountryName(this Models.Country country)
        {
            // Lowercased so it matches the lowercase case labels regardless of how the culture
            // reports it.
            var currentUICulture = CultureInfo.CurrentUICulture.ThreeLetterISOLanguageName.ToLower();             

            switch (currentUICulture)
            {
                case "deu":
                    return country.DEU;
                case "fra":
                    return country.FRA;
                case "eng":
                    return country.ENG;
                case "tur":
                    return country.TUR;
                // The language code and the property name differ here: "spa" reads ESP, and "por"
                // below reads PRT.
                case "spa":
                    return country.ESP;
                case "pol":
                    return country.POL;
                case "ita":
                    return country.ITA;
                case "por":
                    return country.PRT;
                case "ces":
                    return country.CES;
                default:
                    return country.DEU;
            }
        }
    }
}
