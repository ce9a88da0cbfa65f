/*
 * Builds a cached list of climate locations from the .wbv files of the configured data folder and
 * answers every query from that list. The list is loaded lazily under a lock on first use,
 * optionally reading each file's hourly values to flag corrupt data. Locations() hands out copies
 * so that queries run outside the lock. Countries are derived from the locations' three-letter
 * codes and named through the framework's region data. Other members copy new files into the
 * folder, persist the last selected location, write P10 and P90 into a file header and judge
 * whether a file's values are corrupt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BravoMex.Common;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// The locations are the .wbv files of the data folder (MeteoSynConfig.DataDir, sub-folders
    /// included): one location per file, described by its header. A location's id follows from
    /// its file name, so it stays the same from one start to the next. The last selected location
    /// is kept in the data folder's SelectedLocation.txt.
    /// </summary>
    public class MeteoSynApi : IMeteoSynApi
    {
        /// <summary>
        /// Plain text holding a single Guid, kept in the data folder itself.
        /// </summary>
        public const string SelectedLocationFile = "SelectedLocation.txt";

        /// <summary>
        /// Rise (P10) and fall (P90) of the annual irradiation in standard deviations of the
        /// year-to-year variability (the 10 % quantile of the normal distribution).
        /// </summary>
        private const double ZScore10 = 1.28;

        /// <summary>
        /// Steps in a non-leap year; any other count reads as corrupt.
        /// </summary>
        private const int HoursPerYear = 8760;

        private readonly MeteoSynConfig _config;
        private readonly object _lock = new object();
        /// <summary>
        /// Null until the first load. After that it is only replaced by a rebuild or extended by
        /// ImportWbv, both under _lock.
        /// </summary>
        private List<Location> _locations;
        /// <summary>
        /// Filled once, lazily, by CountryName.
        /// </summary>
        private Dictionary<string, string> _countryNames;

        public MeteoSynApi(MeteoSynConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// When the list is already loaded and no rebuild is asked for, nothing is rescanned; a
        /// value check then reads only the locations not checked yet. Otherwise the whole folder is
        /// read again and the list is replaced in one assignment.
        /// </summary>
        public void InitializeDatabase(bool rebuild, bool checkValues)
        {
            lock (_lock)
            {
                if (_locations != null && !rebuild)
                {
                    if (checkValues)
                    {
                        CheckValues(_locations);
                    }
                    return;
                }

                var locations = new List<Location>();
                if (Directory.Exists(_config.DataDir))
                {
                    // Files come from all sub-folders, sorted by full path ignoring case, so the
                    // list order does not depend on enumeration order; a file that fails to read
                    // is skipped.
                    foreach (string file in Directory.EnumerateFiles(_config.DataDir, "*", SearchOption.AllDirectories)
                        .Where(IsWbvFile).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    {
                        Location location = ReadLocation(file, checkValues);
                        if (location != null)
                        {
                            locations.Add(location);
                        }
                    }
                }
                // A missing folder still leaves an empty, non-null list, so later calls do not
                // scan again until a rebuild.
                _locations = locations;
            }
        }

        public void CheckForMn72Bug(Action onCorruptFiles)
        {
            // Loads with value checks before any location is asked. The callback runs at most
            // once, inside the lock, and only when it is given and at least one location answers
            // true.
            InitializeDatabase(false, true);
            lock (_lock)
            {
                if (_locations.Any(l => l.HasMn72Bug()) && onCorruptFiles != null)
                {
                    onCorruptFiles();
                }
            }
        }

        public List<Country> GetAllCountries(Sortlanguage sortlanguage)
        {
            // Codes are upper-cased before Distinct, so "deu" and "DEU" yield a single country,
            // and empty codes are dropped. MakeCountry gives every language the same name, so the
            // order is that name compared case-insensitively under the requested language's
            // culture.
            var comparer = StringComparer.Create(GetCulture(sortlanguage), true);
            return Locations()
                .Where(l => !string.IsNullOrEmpty(l.Country))
                .Select(l => l.Country.ToUpperInvariant())
                .Distinct()
                .Select(MakeCountry)
                .OrderBy(c => c.GetName(sortlanguage), comparer)
                .ToList();
        }

        public List<LocationNameWithTimeRangeAndSource> GetLocationNamesWithTimeRangeAndSourceForCountry(string wmo3)
        {
            // Country codes match ignoring case; the result is sorted by name under the current
            // culture, also ignoring case.
            return Locations()
                .Where(l => string.Equals(l.Country, wmo3, StringComparison.OrdinalIgnoreCase))
                .OrderBy(l => l.Name, StringComparer.CurrentCultureIgnoreCase)
                .Select(l => new LocationNameWithTimeRangeAndSource
                {
                    ID = l.ID,
                    Name = l.Name,
                    TimeRange = TimeRange(l),
                    Source = l.DataSource
                })
                .ToList();
        }

        public Location GetLocation(Guid id)
        {
            // Null when no loaded location has the id, which includes Guid.Empty.
            return Locations().FirstOrDefault(l => l.ID == id);
        }

        public Location GetLocation(LocationName locationName)
        {
            return GetLocation(locationName.ID);
        }

        /// <summary>
        /// Reads the whole file, so the location says whether its values are corrupt. The id is
        /// that of the data folder's location with the same header, else Guid.Empty.
        /// </summary>
        public Location GetLocationFromFile(string wbvFile)
        {
            // Unlike ReadLocation, nothing here catches exceptions.
            WbvFile wbv = WbvFileReader.GetFileContent(wbvFile);
            Location location = WbvLocationMapper.WbvToLocation(wbv.Header);
            location.FileName = wbvFile;
            // GetGuidForWbv reads the header a second time to match the file against the loaded
            // locations.
            location.ID = GetGuidForWbv(wbvFile);
            location.CorruptValues = ReadsAsCorrupt(wbv);
            return location;
        }

        public Guid GetGuidForWbv(string wbvFile)
        {
            WbvHeader header = WbvHeaderReader.GetHeader(wbvFile);
            Location known = FindByHeader(header);
            return known != null ? known.ID : Guid.Empty;
        }

        /// <summary>
        /// Copies a file whose location the data folder does not hold yet into the data folder.
        /// </summary>
        public void ImportWbv(string wbvFile)
        {
            WbvHeader header = WbvHeaderReader.GetHeader(wbvFile);
            // A file whose header and name match a loaded location is not copied again.
            if (FindByHeader(header) != null)
            {
                return;
            }

            Directory.CreateDirectory(_config.DataDir);
            string target = Path.Combine(_config.DataDir, Path.GetFileName(wbvFile));
            // On a name clash, a.wbv becomes a_1.wbv, then a_2.wbv, and so on until the name is
            // free.
            for (int i = 1; File.Exists(target); i++)
            {
                target = Path.Combine(_config.DataDir, Path.GetFileNameWithoutExtension(wbvFile) + "_" + i + Path.GetExtension(wbvFile));
            }
            File.Copy(wbvFile, target);

            // The copy is read with value checks and appended under the lock. FindByHeader above
            // already forced the list to load, so _locations is not null here.
            Location location = ReadLocation(target, true);
            lock (_lock)
            {
                _locations.Add(location);
            }
        }

        public void WriteSelectedLocation(Location location)
        {
            if (location == null)
            {
                return;
            }
            Directory.CreateDirectory(_config.DataDir);
            // Overwrites any earlier selection; a null location leaves the file as it was.
            File.WriteAllText(Path.Combine(_config.DataDir, SelectedLocationFile), location.ID.ToString());
        }

        /// <summary>
        /// The location last written by WriteSelectedLocation, or null.
        /// </summary>
        public Location ReadSelectedLocation()
        {
            string file = Path.Combine(_config.DataDir, SelectedLocationFile);
            Guid id;
            // A missing file or text that is not a Guid after trimming gives null, and so does an
            // id that is no longer among the locations.
            if (!File.Exists(file) || !Guid.TryParse(File.ReadAllText(file).Trim(), out id))
            {
                return null;
            }
            return GetLocation(id);
        }

        /// <summary>
        /// Works out P10 and P90 from the header's year-to-year variability (percent of the mean
        /// year) and writes them into the file's header. A file without that variability keeps
        /// its header as it is.
        /// </summary>
        public Location SetP10P90InFile(string wbvFile)
        {
            WbvHeader header = WbvHeaderReader.GetHeader(wbvFile);
            if (header.YearToYearVariability > 0)
            {
                // For a variability of 5: the spread is 6.4, so P10 is written as "106.4" and P90
                // as "93.6", always with a dot as the decimal separator.
                double spread = ZScore10 * header.YearToYearVariability;
                header.P10 = Math.Round(100 + spread, 1).ToString("0.0", CultureInfo.InvariantCulture);
                header.P90 = Math.Round(100 - spread, 1).ToString("0.0", CultureInfo.InvariantCulture);
                new WBVFileWriter().Write(wbvFile, header);
            }

            // The location is mapped from the header as updated above, not taken from the loaded
            // list.
            Location location = WbvLocationMapper.WbvToLocation(header);
            location.FileName = wbvFile;
            location.ID = GetGuidForWbv(wbvFile);
            return location;
        }

        /// <summary>
        /// Hourly values that cannot be a year of climate data: not 8760 of them, or irradiance
        /// below 0 or above the solar constant, or temperatures outside -90..70 °C.
        /// </summary>
        public static bool ReadsAsCorrupt(WbvFile wbv)
        {
            // Missing content counts as corrupt, the same as a step count other than 8760.
            TimeStep[] steps = wbv.Content != null ? wbv.Content.TimeSteps : null;
            if (steps == null || steps.Length != HoursPerYear)
            {
                return true;
            }
            // NaN is tested explicitly because every comparison with NaN is false, so NaN would
            // otherwise pass the range checks.
            return steps.Any(s => double.IsNaN(s.G) || s.G < 0 || s.G > 1367
                                  || double.IsNaN(s.T) || s.T < -90 || s.T > 70);
        }

        private List<Location> Locations()
        {
            InitializeDatabase(false, false);
            lock (_lock)
            {
                // Returns a copy, so callers can enumerate without holding the lock while
                // ImportWbv appends to the cached list.
                return _locations.ToList();
            }
        }

        private Location FindByHeader(WbvHeader header)
        {
            // A match needs both an equal header and an equal name.
            return Locations().FirstOrDefault(l => l.Header.Equals(header) && l.Name == header.Name);
        }

        private Location ReadLocation(string file, bool checkValues)
        {
            try
            {
                WbvHeader header = WbvHeaderReader.GetHeader(file);
                Location location = WbvLocationMapper.WbvToLocation(header);
                // The id depends only on the file name, not on the folder or the content.
                location.ID = IdForFile(file);
                location.FileName = file;
                location.Header = header;
                if (checkValues)
                {
                    location.CorruptValues = ReadsAsCorrupt(WbvFileReader.GetFileContent(file));
                    // ValuesChecked lets CheckValues skip this location later.
                    location.ValuesChecked = true;
                }
                return location;
            }
            catch (Exception)
            {
                // a file that cannot be read is no location
                return null;
            }
        }

        private static void CheckValues(IEnumerable<Location> locations)
        {
            foreach (Location location in locations.Where(l => !l.ValuesChecked))
            {
                try
                {
                    location.CorruptValues = ReadsAsCorrupt(WbvFileReader.GetFileContent(location.FileName));
                }
                catch (Exception)
                {
                    // A file that can no longer be read counts as corrupt, and it is still marked
                    // checked so it is not read again.
                    location.CorruptValues = true;
                }
                location.ValuesChecked = true;
            }
        }

        private static bool IsWbvFile(string file)
        {
            return string.Equals(Path.GetExtension(file), ".wbv", StringComparison.OrdinalIgnoreCase);
        }

        private static Guid IdForFile(string file)
        {
            using (MD5 md5 = MD5.Create())
            {
                // MD5 yields exactly the 16 bytes a Guid needs. Upper-casing first makes "a.wbv"
                // and "A.WBV" produce the same id.
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Path.GetFileName(file).ToUpperInvariant())));
            }
        }

        private static string TimeRange(Location location)
        {
            // years up to 1900 stand for "not given" in the header
            if (location.FirstYear <= 1900 || location.LastYear <= 1900)
            {
                return string.Empty;
            }
            // For example, FirstYear 1991 and LastYear 2010 give "1991 - 2010".
            return location.FirstYear + " - " + location.LastYear;
        }

        private Country MakeCountry(string wmo3)
        {
            string name = CountryName(wmo3);
            using (MD5 md5 = MD5.Create())
            {
                return new Country
                {
                    ID = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("Country:" + wmo3))),
                    wmo3 = wmo3,
                    eng = name, deu = name, fra = name, esp = name, ita = name,
                    pol = name, rus = name, por = name, ces = name, tur = name
                };
            }
        }

        /// <summary>
        /// The country's English name as the framework knows it for the three-letter code, else the code.
        /// </summary>
        private string CountryName(string wmo3)
        {
            lock (_lock)
            {
                if (_countryNames == null)
                {
                    _countryNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    // Built once from all specific cultures. The first culture seen for a region
                    // code supplies its English name, and cultures that RegionInfo rejects are
                    // skipped.
                    foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
                    {
                        try
                        {
                            var region = new RegionInfo(culture.Name);
                            if (!_countryNames.ContainsKey(region.ThreeLetterISORegionName))
                            {
                                _countryNames.Add(region.ThreeLetterISORegionName, region.EnglishName);
                            }
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
                string name;
                // The lookup ignores case, and an unknown code is returned as its own name.
                return _countryNames.TryGetValue(wmo3, out name) ? name : wmo3;
            }
        }

        private static CultureInfo GetCulture(Sortlanguage sortlanguage)
        {
            // These cultures only drive the sort order in GetAllCountries; any value without a
            // case sorts as en-US.
            switch (sortlanguage)
            {
                case Sortlanguage.German: return CultureInfo.GetCultureInfo("de-DE");
                case Sortlanguage.Français: return CultureInfo.GetCultureInfo("fr-FR");
                case Sortlanguage.Espanol: return CultureInfo.GetCultureInfo("es-ES");
                case Sortlanguage.Italiano: return CultureInfo.GetCultureInfo("it-IT");
                case Sortlanguage.Polski: return CultureInfo.GetCultureInfo("pl-PL");
                case Sortlanguage.Russian: return CultureInfo.GetCultureInfo("ru-RU");
                case Sortlanguage.Portuguese: return CultureInfo.GetCultureInfo("pt-PT");
                case Sortlanguage.Czech: return CultureInfo.GetCultureInfo("cs-CZ");
                default: return CultureInfo.GetCultureInfo("en-US");
            }
        }
    }
}
