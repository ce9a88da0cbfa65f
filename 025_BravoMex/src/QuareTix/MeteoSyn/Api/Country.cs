/*
 * Holds one country as a stable id, its three-letter code and a display name per language, from
 * which GetName picks one.
 */
using System;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// A country of the climate data folder: its three-letter code as the .wbv headers write it,
    /// and its name per language.
    /// </summary>
    public class Country
    {
        public Guid ID { get; set; }

        /// <summary>
        /// GetAllCountries fills this upper-cased.
        /// </summary>
        public string wmo3 { get; set; }

        public string eng { get; set; }
        public string deu { get; set; }
        public string fra { get; set; }
        public string esp { get; set; }
        public string ita { get; set; }
        public string pol { get; set; }
        public string rus { get; set; }
        public string por { get; set; }
        public string ces { get; set; }
        public string tur { get; set; }

        /// <summary>
        /// Each listed language maps to its own field, and every other value falls back to eng; tur
        /// is never read here.
        /// </summary>
        public string GetName(Sortlanguage language)
        {
            switch (language)
            {
                case Sortlanguage.German: return deu;
                case Sortlanguage.Français: return fra;
                case Sortlanguage.Espanol: return esp;
                case Sortlanguage.Italiano: return ita;
                case Sortlanguage.Polski: return pol;
                case Sortlanguage.Russian: return rus;
                case Sortlanguage.Portuguese: return por;
                case Sortlanguage.Czech: return ces;
                default: return eng;
            }
        }
    }
}
