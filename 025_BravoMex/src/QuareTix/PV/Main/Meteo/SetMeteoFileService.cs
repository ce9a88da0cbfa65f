/*
 * Loads a weather data file into a meteo model and fills its climate location with header metadata
 * and yearly radiation and temperature series. The file is first copied into the project temp
 * directory, then read with WbvFileReader, and its header and time steps are mapped onto a freshly
 * created ClimateLocationModel. The time zone is taken from a database location when one is valid,
 * otherwise from the file header, otherwise from online lookups, and finally from longitude alone.
 * Results are reported as the strings "true" or "false" rather than booleans.
 */
using QuareTix.Common;
using QuareTix.MeteoSyn.Api;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using BravoMex.Common;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Meteo
{
    public class SetMeteoFileService
    {
        public string SetMeteoFile(MeteoModel meteoModel, string filename, string prjTempDir, Location LocationFromDb = null)
        {
            // Delegates with no progress callback.
            return SetMeteoFile(meteoModel, filename, prjTempDir, null, LocationFromDb);
        }

        public string SetMeteoFile(MeteoModel meteoModel, string filename, string prjTempDir, ProgressEventType updateProgress, Location LocationFromDb)
        {
            // Skips reloading when the same file is already set and the series length matches a
            // full year: 525600 values (365 × 24 × 60) for one-minute data or 8760 (365 × 24) for
            // hourly data.
            if (meteoModel.GetMeteoValueForGui.Value == filename && 
                ((meteoModel.Data.IsIrradianceInOneMinuteResolution && meteoModel.Data.ClimateLocationModel.Data.ValuesRadiation.Count == 525600) ||
                (!meteoModel.Data.IsIrradianceInOneMinuteResolution && meteoModel.Data.ClimateLocationModel.Data.ValuesRadiation.Count == 8760)))
            {
                // Meteodatei vorher geprüft
                return "true";
            }

            var fn = CopyMeteoFileToProjectTempPath(filename, prjTempDir);
            // The GUI value points at the copied path even when the copy does not exist and
            // "false" is returned.
            meteoModel.GetMeteoValueForGui.Value = fn;

            if (!File.Exists(fn))
            {
                return "false";
            }

            var wbv = WbvFileReader.GetFileContent(fn);

            // Replaces any previous climate location, so no values from an earlier file carry
            // over.
            meteoModel.Data.ClimateLocationModel = new ClimateLocationModel();
            SetClimateLocationFromWbvHeader(meteoModel.Data.ClimateLocationModel, wbv, LocationFromDb);

            return "true";
        }

        public void SetClimateLocationFromWbvHeader(ClimateLocationModel model, WbvFile wbv, Location LocationFromDb)
        {
            var data = model.Data;
            data.LongitudeInDegrees = wbv.Header.Lon;
            data.LatitudeInDegrees = wbv.Header.Lat;
            data.Height = wbv.Header.Alt;
            data.Name = wbv.Header.Name;

            data.Country = wbv.Header.Country;

            var hoehenwinkelCalculation = new HoehenwinkelCalculation();
            var lowestSunPositionAtNoonInRad = hoehenwinkelCalculation.CalculateFromMeteo(model.LatitudeInRad, model.DayOfYearOfLowestSunPosition);
            // Converts radians to degrees rounded to one decimal, e.g. 0.5 rad gives 28.6.
            data.LowestSunPositionAtNoon = Math.Round(lowestSunPositionAtNoonInRad * 180 / System.Math.PI, 1);

            bool isTZoneFromDb = false;
            // A database time zone is used only for a saved location (non-empty ID) with an offset
            // strictly between -14 and 14; its sign is flipped to the stored convention.
            if (LocationFromDb != null && LocationFromDb.ID != Guid.Empty && LocationFromDb.TZone < 14 && LocationFromDb.TZone > -14)
            {
                data.TimeZone = -LocationFromDb.TZone;
                isTZoneFromDb = true;
            }

            if (!isTZoneFromDb)
            {
                // some .wbv datasets (e.g .wbv files alpine PVGIS Climate SAF MSG SARAH) have an invalid (null) timezone information
                if ((wbv.Header.TZone >= 14 || wbv.Header.TZone <= -14))
                {
                    // Longitude is negated before the lookup and the lookup result negated when
                    // stored, so the stored value keeps eastern zones negative.
                    var timeZone = CalculateTimeZoneFromLatitudeAndLongitude(wbv.Header.Lat, -wbv.Header.Lon);
                    if (timeZone >= 14 || timeZone <= -14)
                    {
                        // No lookup succeeded: use the nautical time zone (15 degrees per hour) of the longitude.
                        timeZone = Math.Round(-wbv.Header.Lon / 15);
                    }
                    data.TimeZone = -timeZone;
                }
                else
                {
                    // eastern is negative
                    data.TimeZone = wbv.Header.TZone;
                }
            }

            // round with zero numbers after comma
            data.IrradiationPerYear = String.Format("{0:0}", Math.Round(wbv.Header.Gm / 1000, 0));
            // E.g. Tm 9.46 becomes "9.5".
            data.TemperatureAveragePerYear = string.Format("{0:0.0}", Math.Round(wbv.Header.Tm, 1));
            // A year of 1900 or earlier yields an empty string, so the period can read like " -
            // 2020".
            data.DataPeriod = GetYearAsString(wbv.Header.ZeitraumVon) + " - " + GetYearAsString(wbv.Header.ZeitraumBis);
            data.ClimateDataSource = wbv.Header.DSource;

            Location newLocation = WbvLocationMapper.WbvToLocation(wbv.Header);
            data.P10 = newLocation.P10;
            data.P90 = newLocation.P90;


            data.ValuesRadiation = wbv.Content.TimeSteps.Select(v => v.G.Round(2)).ToList();

            // Temperature in Kelvin
            data.ValuesTemperature = wbv.Content.TimeSteps.Select(v => (v.T + 273.15).Round(2)).ToList();

            data.StrahlungsGeneratorFlag = wbv.Header.Strahlungsgenerator;
            if (data.StrahlungsGeneratorFlag != 0)
            {
                // When the generator flag is set, both series are replaced by averages of
                // neighbouring values.
                data.ValuesRadiation = GetEqualValueFromPreAndPostValue(data.ValuesRadiation);
                data.ValuesTemperature = GetEqualValueFromPreAndPostValue(data.ValuesTemperature);
            }
        }

        private string GetYearAsString(DateTime d)
        {
            // Years up to 1900 count as unset dates.
            if (d.Year <= 1900)
            {
                return String.Empty;
            }

            return d.Year.ToString();
        }

        private double CalculateTimeZoneFromLatitudeAndLongitude(double lat, double lon)
        {
            string url = "https://nominatim.openstreetmap.org/reverse.php?lat=" + lat.ToString(CultureInfo.InvariantCulture) +
                "&lon=" + lon.ToString(CultureInfo.InvariantCulture) + "&format=json&accept-language=en";
            try
            {
                using (WebClient client = new WebClient())
                {
                    string json = client.DownloadString(BravoMex.PV.Main.ServerHost.Redirect(url));
                    dynamic data = JsonConvert.DeserializeObject(json);
                    var timezone = data["address"][0]["timezone"][0]["utc"]["offset"];
                    var timezoneParts = timezone.ToString().Split(':');
                    // The offset is read as "hours:minutes", e.g. "05:30" gives 5 + 30 / 60 = 5.5.
                    return int.Parse(timezoneParts[0]) + int.Parse(timezoneParts[1]) / 60.0;
                }
            }
            catch (Exception)
            {
            }

            string urlTimeZoneDB = "http://api.timezonedb.com/v2.1/get-time-zone?format=json&by=position&lat={0}&lng={1}&key=YOUR_TIMEZONEDB_API_KEY" +
                "&callback=?";
            try
            {
                using (WebClient client = new System.Net.WebClient())
                {
                    Uri uri = new Uri(BravoMex.PV.Main.ServerHost.Redirect(string.Format(CultureInfo.InvariantCulture, urlTimeZoneDB, lat, lon)));
                    client.Headers["User-Agent"] = "User";
                    string json = client.DownloadString(uri);
                    dynamic data = JsonConvert.DeserializeObject(json);
                    var timezone = data["gmtOffset"];
                    string timezoneString = timezone.ToString();

                    // This service reports the offset in seconds, e.g. 7200 / 3600 = 2.
                    double timeZoneOffset = double.Parse(timezoneString) / 3600;
                    return timeZoneOffset;
                }

            }
            catch (Exception)
            {
            }
            // 999 lies outside ±14, which makes the caller fall back to the longitude-based time
            // zone.
            return 999;
        }

        private List<double> GetEqualValueFromPreAndPostValue(List<double> values)
        {
            var returnList = new List<double>();
            // Each output value is the mean of a value and its successor, e.g. [1, 3, 5] gives [2,
            // 4] before the wrap-around value is added.
            for (int i = 0; i < values.Count - 1; i++)
            {
                returnList.Add((values[i] + values[i + 1])/2);
            }
            // The last entry wraps around to the first value, giving [2, 4, 3] for the example, so
            // the output length equals the input length; the input needs at least one value.
            returnList.Add((values[0] + values[values.Count-1])/2);

            return returnList;
        }

        private string CopyMeteoFileToProjectTempPath(string filename, string prjTempDir)
        {
            var prjTempFilename = Path.Combine(prjTempDir, Path.GetFileName(filename));
            if (!Directory.Exists(prjTempDir))
            {
                Directory.CreateDirectory(prjTempDir);
            }
            // Plain string equality, so a differently written path to the same file is still
            // copied; an existing target is overwritten.
            if (prjTempFilename != filename)
            {
                File.Copy(filename, prjTempFilename, true);
            }

            return prjTempFilename;
        }
    }
}
