/*
 * Loads demand profiles from a zip archive embedded in the assembly and serves them by name. The
 * constructor reads every archive entry into memory, derives a key from its file name, parses
 * fixed-position doubles into a WarmwaterProfile, and caches all results in one dictionary.
 * GetProfile returns those cached objects with their display name refreshed from resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ionic.Zip;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;


namespace BravoMex.PV.DB
{
    public class TsolKomProfileReader
    {
        /// <summary>
        /// Keyed by the raw file-derived name, not the localized one; filled only in the
        /// constructor, though GetProfile mutates the profiles it holds.
        /// </summary>
        private readonly Dictionary<string, WarmwaterProfile> _profiles;

        public TsolKomProfileReader()
        {
            _profiles = new Dictionary<string, WarmwaterProfile>();

            Assembly currentAssembly = Assembly.GetExecutingAssembly();

            // Resolves to the single embedded resource "BravoMex.PV.DB.Profiles.tsol", which is
            // read as a zip archive, not as a profile file itself.
            var ressource = "BravoMex.PV.DB.Profiles" + ".tsol";
            using (Stream stream = currentAssembly.GetManifestResourceStream(ressource))
            using (ZipFile zip = ZipFile.Read(stream))
            {
                foreach (ZipEntry tsolFile in zip.Entries) 
                {
                    using (MemoryStream ms = new MemoryStream()) 
                    {
                        tsolFile.Extract(ms);
                        byte[] bytes = ms.ToArray();
                        // Strips the folder prefix and extension, e.g.
                        // "ArbeitsblattPROFILE/Hotel.tsol" becomes "Hotel"; Replace removes these
                        // texts anywhere in the name, not just at the ends.
                        var name = tsolFile.FileName.Replace("ArbeitsblattPROFILE/", "").Replace(".tsol", "");
                        // Dictionary.Add throws on a duplicate key, so two entries that reduce to
                        // the same name abort construction.
                        _profiles.Add(name, ReadTsolProfileFile(bytes, name));
                    }
                }
            }
        }

        public WarmwaterProfile GetProfile(string name)
        {
            if (_profiles.ContainsKey(name))
            {
                // The cached instance is renamed on every call, so its name follows the resource
                // lookup now, not at load time; callers share this object, so their edits persist.
                _profiles[name].Name = GetLocalizedProfileName(name);
                return _profiles[name];
            }
            else
            {
                return null;
            }
        }

        private WarmwaterProfile ReadTsolProfileFile(byte[] bytes, string id)
        {
            var profile = new WarmwaterProfile() {Id = id, Name = GetLocalizedProfileName(id) };

            // Parsing starts at a fixed byte offset and reads 7×24 + 7 + 12 = 187 consecutive
            // 8-byte doubles, so bytes 2176 through 3671 must exist or BitConverter throws.
            var im = 2176;
            List<List<double>> days = new List<List<double>>();
            for (int i = 0; i < 7; i++)
            {
                List<double> daysInWeek = new List<double>();
                for (int j = 0; j < 24; j++)
                {
                    // Each stored value is divided by 100 and rounded to four places, e.g. 12.5
                    // becomes 0.125; BitConverter reads in the machine's byte order.
                    daysInWeek.Add(Math.Round(BitConverter.ToDouble(bytes, im) / 100.0, 4));
                    im += 8;
                }
                days.Add(daysInWeek);
            }

            var weeks = new List<double>();

            // The offset carries on from the day block, so these seven values start at byte 2176 +
            // 168×8 = 3520.
            for (int i = 0; i < 7; i++)
            {
                weeks.Add(Math.Round(BitConverter.ToDouble(bytes, im) / 100.0, 4));
                im += 8;
            }

            var years = new List<double>();

            // Twelve values follow at byte 3576 (3520 + 7×8).
            for (int i = 0; i < 12; i++)
            {
                years.Add(Math.Round(BitConverter.ToDouble(bytes, im) / 100.0, 4));
                im += 8;
            }

            profile.Year = years.ToArray();
            profile.Week = weeks.ToArray();
            profile.Monday = days[0].ToArray();
            profile.Tuesday = days[1].ToArray();
            profile.Wednesday = days[2].ToArray();
            profile.Thursday = days[3].ToArray();
            profile.Friday = days[4].ToArray();
            profile.Saturday = days[5].ToArray();
            profile.Sunday = days[6].ToArray();

            return profile;
        }

        /// <summary>
        /// Maps the raw key to a resource string by exact match; any name not listed, including one
        /// differing only in spelling or case, yields the generic unknown text.
        /// </summary>
        private string GetLocalizedProfileName(string rawName)
        {
            switch (rawName)
            {
                case "1Stundeamtag":
                    return Resources.RS_WarmwasserProfil_1StundeamTag;
                case "Behörde":
                    return Resources.RS_WarmwasserProfil_Behoerde;
                case "Bürogebäude":
                    return Resources.RS_WarmwasserProfil_Buerogebaeude;
                case "EinfamilienhausAbendspitze":
                    return Resources.RS_WarmwasserProfil_EinfamilienhausAbendspitze;
                case "EinfamilienhausMorgenspitze":
                    return Resources.RS_WarmwasserProfil_EinfamilienhausMorgenspitze;
                case "Einzelhandelsgeschäft":
                    return Resources.RS_WarmwasserProfil_Einzelhandelsgeschaeft;
                case "Ganzjahrescamping":
                    return Resources.RS_WarmwasserProfil_Ganzjahrescamping;
                case "Hallenbad":
                    return Resources.RS_WarmwasserProfil_Hallenbad;
                case "Hotel":
                    return Resources.RS_WarmwasserProfil_Hotel;
                case "Jugendherberge":
                    return Resources.RS_WarmwasserProfil_Jugendherberge;
                case "Kesselzusatzwasser":
                    return Resources.RS_WarmwasserProfil_Kesselzusatzwasser;
                case "KonstanterLastgang":
                    return Resources.RS_WarmwasserProfil_KonstanterLastgang;
                case "Krankenhaus":
                    return Resources.RS_WarmwasserProfil_Krankenhaus;
                case "MehrfamilienhausVDI6002":
                    return Resources.RS_WarmwasserProfil_MehrfamilienhausVDI6002;
                case "Mehrfamilienhaus-":
                    return Resources.RS_WarmwasserProfil_Mehrfamilienhaus;
                case "Seniorenwohnheim":
                    return Resources.RS_WarmwasserProfil_Seniorenwohnheim;
                case "Sommercamping":
                    return Resources.RS_WarmwasserProfil_Sommercamping;
                case "StudentenheimmitMensa":
                    return Resources.RS_WarmwasserProfil_StudentenheimMitMensa;
                case "StudentenheimohneMensa":
                    return Resources.RS_WarmwasserProfil_StudentenheimOhneMensa;
                case "VerbrauchnurnachtsEnergiesparlampen":
                    return Resources.RS_WarmwasserProfil_VerbrauchNurNachts;
                default:
                    return Resources.RS_Unbekannt;
            }
        }

        /// <summary>
        /// Returns the raw keys, which GetProfile accepts, in dictionary enumeration order, as a
        /// new list on each call.
        /// </summary>
        public List<string> GetListOfProfileNames()
        {
            return _profiles.Select(x => x.Key).ToList();
        }
    }
}
