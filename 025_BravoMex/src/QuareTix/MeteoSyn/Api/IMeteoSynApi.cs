/*
 * Declares the operations on the data folder's climate locations: building the location database,
 * listing countries and their locations, finding a Location by id, name or .wbv file, and
 * importing or updating .wbv files.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// The climate data locations of the data folder: countries, locations and their .wbv files.
    /// </summary>
    public interface IMeteoSynApi
    {
        void InitializeDatabase(bool rebuild, bool checkValues);

        void CheckForMn72Bug(Action onCorruptFiles);

        List<Country> GetAllCountries(Sortlanguage sortlanguage);

        /// <summary>
        /// wmo3 is the three-letter country code, the same code that Location.Country holds.
        /// </summary>
        List<LocationNameWithTimeRangeAndSource> GetLocationNamesWithTimeRangeAndSourceForCountry(string wmo3);

        Location GetLocation(Guid id);

        Location GetLocation(LocationName locationName);

        Location GetLocationFromFile(string wbvFile);

        Guid GetGuidForWbv(string wbvFile);

        void ImportWbv(string wbvFile);

        void WriteSelectedLocation(Location location);

        Location SetP10P90InFile(string wbvFile);
    }
}
