/*
 * Loads the consumption XML files from the project temp directory into the consumption groups of a
 * ConsumptionModel. LoadDelphiVerbrauchXml picks a group for each file from its name and creates
 * any missing groups first. Imported load-profile files go to GetImportedLastProfile, where
 * LoadLastprofil reads their metadata and a gzip-compressed array of doubles. All other files are
 * converted with XMLConverter and added to the group's single-consumer or load-profile list, and
 * only these groups are flagged as changed.
 */
#region Usings
using System;
using System.Linq;
using System.IO;
using System.Xml;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.Consumption;
using BravoMex.PV.Models;
using System.Xml.Linq;
using System.IO.Compression;
using QuareTix.Common;
#endregion

namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// XML Verbrauchslader
    /// </summary>
    public class LoadDelphiVerbrauch
    {
        /// <summary>
        /// Lädt alle Verbräuche aus dem temporären Projektverzeichnis in die entsprechenden Datenklassen.
        /// </summary>
        public void LoadDelphiVerbrauchXml(ConsumptionModel consumptionModel)
        {
            var dir = Directory.GetFiles(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir, "*.xml");

            var groups = consumptionModel.Data.ConsumptionGroups;

            foreach (var s in dir)
            {
                var name = Path.GetFileNameWithoutExtension(s);

                // The group index comes from the file name without extension: "-VG" gives 0,
                // otherwise "-EV" gives 1, and anything else gives 2, so a name holding both, such
                // as "A-VG-EV", goes to 0.
                var groupNumer = name.Contains("-VG") ? 0 : name.Contains("-EV") ? 1 : 2;

                // Pads the list until the index exists, and each new group is numbered one past
                // the current count, so an empty list and index 2 gets groups 1, 2 and 3.
                while (groups.Count <= groupNumer)
                {
                    groups.Add(new ConsumptionGroupModel(groups.Count + 1));
                }

                var group = groups[groupNumer];

                // Imported load profiles use their own parser and do not set the change flags
                // below.
                if (s.Contains(@"Imported_Lastprofil"))
                {
                    GetImportedLastProfile(s, group);
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(s);
                    
                    var cons = new XMLConverter().Xml2Elements(doc);

                    // Here the full path is tested, not the bare name, so a file whose path holds
                    // both "-EV" and "-LP" is added to both lists.
                    if (s.Contains(@"-EV"))
                    {
                        group.Data.Einzelverbraucher.Add(cons.Data);
                    }

                    if (s.Contains(@"-LP"))
                    {
                        group.Data.Lastprofil.Add(cons.Data);
                    }

                    group.SumHasChanged = true;
                    group.HasChanged = true;
                }
            }
        }

        private void GetImportedLastProfile(string s, ConsumptionGroupModel group)
        {
            var loaded = XElement.Load(s);

            group.Data.ImportedLastprofil.Add(LoadLastprofil(loaded).Data);
        }

        private ImportedConsumptionModel LoadLastprofil(XElement e)
        {
            var model = new ImportedConsumptionModel();
            model.Data.Version = e.Element(@"Version").Value.ToInt();
            model.Data.UpdatedAt = e.Element(@"UpdatedAt").Value.ToDateTime();
            model.Data.TotalConsumption = e.Element(@"TotalConsumption").Value.ToDouble();
            model.Data.NoOfValues = e.Element(@"NoOfValues").Value.ToInt();
            model.Data.NoOfDays = e.Element(@"NoOfDays").Value.ToInt();
            model.Data.Name = e.Element(@"Name").Value;
            model.Data.IsUserDefined = e.Element(@"UserDefined").Value.ToBool();
            model.Data.Intervall = e.Element(@"Intervall").Value.ToInt();
            model.Data.Id = new Guid(e.Element(@"GUID").Value);

            model.Data.Values = new ConsumptionListModel(false);

            //decompress and fill
            var bytes = Convert.FromBase64String(e.Element(@"ConsumptionData").Value);

            using (var gzMs = new MemoryStream(bytes, 0, bytes.Length))
            {
                using (GZipStream gz = new GZipStream(gzMs, CompressionMode.Decompress))
                {
                    // Checked before the byte count below, which would otherwise be negative and
                    // skip the read loop.
                    if (model.Data.NoOfValues < 0)
                    {
                        throw new InvalidDataException(@"NoOfValues must not be negative.");
                    }

                    // Eight bytes per double, computed as long so large counts cannot overflow
                    // int, so 8760 values expect 70080 bytes.
                    long remaining = (long)model.Data.NoOfValues * 8;
                    byte[] rawBytes;
                    using (var raw = new MemoryStream())
                    {
                        var buffer = new byte[81920];
                        while (remaining > 0)
                        {
                            // Never asks for more than is still expected, and stops early when the
                            // stream ends, so rawBytes can be shorter than NoOfValues announces.
                            var read = gz.Read(buffer, 0, (int)Math.Min(buffer.Length, remaining));
                            if (read == 0)
                            {
                                break;
                            }
                            raw.Write(buffer, 0, read);
                            remaining -= read;
                        }
                        rawBytes = raw.ToArray();
                    }
                    // Rounds up to whole doubles, so 20 bytes give 3 doubles and the last one is
                    // built from 4 bytes plus the zeros of the new array.
                    var doubles = new double[(rawBytes.Length + 7) / 8];
                    Buffer.BlockCopy(rawBytes, 0, doubles, 0, rawBytes.Length);

                    foreach (var d in doubles)
                    {
                        model.Data.Values.Data.Add(d);
                    }
                }               
            }
            return model;
        }
    }
}
