/*
 * Reads a photo-plan result XML file into Data, which is the only member serialized to JSON.
 * ReadReturnFile lets ConvertUtf16ToUtf8 rewrite the file as UTF-8 when GetFileEncoding finds a
 * byte order mark for another encoding, then reads tilt, module count and coordinate strings. If
 * that parse throws, a second layout is tried that yields only a module count.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using QuareTix.Common;
using QuareTix.Common.Logger;
using Newtonsoft.Json;
using BravoMex.PV.Models;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PhotoPlanResultsModel
    {
        #region Fields (2)

        [JsonProperty]
        public PhotoPlanResultsData Data;

        private static IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<PhotoPlanResultsModel>();
        #endregion Fields

        #region Constructors (1)

        public PhotoPlanResultsModel()
        {
            Data = new PhotoPlanResultsData();
        }

        #endregion Constructors

        #region Methods (3)

        public bool ReadReturnFile(string path)
        {
            // A successful main parse is cached. The fallback path below never sets HasResults, so
            // a file read through it is parsed again on each call.
            if (Data.HasResults)
            {
                return true;
            }

            try
            {
                // The file is rewritten in place as UTF-8 before loading, so the source file is
                // modified on disk whenever its byte order mark shows a different encoding.
                ConvertUtf16ToUtf8(path);

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                var root = doc.DocumentElement;
                Data.HasMehrereModulflaechen = root.ChildNodes.Count > 1;

                var outerNode = root.SelectSingleNode("OOutputSystemColl");
                // A missing system collection returns false without throwing, so the fallback
                // layout is not tried.
                if (outerNode == null)
                {
                    return false;
                }

                // Attributes are read by position, not by name. The tilt attribute has its " (RN)"
                // suffix stripped and its sign dropped, so "-25 (RN)" is stored as 25.
                var tiltAsDouble = outerNode.Attributes[1].Value.Replace(" (RN)", "").ToDouble();
                Data.ModulesTilt = Math.Abs(tiltAsDouble.Round(0).ToInt());
                Data.NumberOfModules = 0;

                Data.Dachkoordinaten = new string[outerNode.ChildNodes.Count];
                Data.Modulkoordinaten = new string[outerNode.ChildNodes.Count];

                for (int i = 0; i < outerNode.ChildNodes.Count; i++)
                {
                    var ch = outerNode.ChildNodes[i].Attributes;
                    // A missing attribute makes Item return null, so .Value throws and control
                    // goes to the fallback.
                    Data.NumberOfModules += Convert.ToInt32(ch.Item(4).Value);
                    Data.Dachkoordinaten[i] = ch.Item(6).Value;
                    Data.Modulkoordinaten[i] = ch.Item(5).Value;
                }


                Data.HasResults = true;
                return true;
            }


            catch (Exception)
            {
                try
                {
                    // The fallback reloads the document and takes the module count from the fourth
                    // attribute of B228. Tilt or coordinates set before the failure are left as
                    // they were.
                    XmlDocument doc6 = new XmlDocument();
                    doc6.Load(path);

                    XmlNode node = doc6.DocumentElement.SelectSingleNode("OOutputModuleColl");
                    node = node.SelectSingleNode("B228");

                    Data.NumberOfModules = Convert.ToInt32(node.Attributes.Item(3).Value);

                    return true;
                }
                catch (Exception e)
                {
                    _logger.Error("Photoplan Auswertung error: " + path, e);
                    return false;
                }
            }
        }

        private bool ConvertUtf16ToUtf8(string readFilePath)
        {
            var conversionPerformed = false;
            try
            {
                var sourceFileEncoding = GetFileEncoding(readFilePath);
                // Files without a byte order mark report Encoding.Default and are left untouched.
                if (sourceFileEncoding != null && sourceFileEncoding.Equals(Encoding.UTF8) == false
                    && sourceFileEncoding.Equals(Encoding.Default) == false)
                {
                    string temp;
                    using (StreamReader sr = new StreamReader(readFilePath, sourceFileEncoding, true))
                    {
                        temp = sr.ReadToEnd();
                        sr.Close();
                    }

                    File.WriteAllText(readFilePath, temp, Encoding.UTF8);

                    conversionPerformed = true;
                }
            }
            catch (Exception)
            {
            }

            // Read or write errors are swallowed and reported as false. ReadReturnFile ignores
            // this result.
            return conversionPerformed;
        }

        private Encoding GetFileEncoding(string srcFile2)
        {

            try
            {
                using (var srcFileStream = new FileStream(srcFile2, FileMode.Open, FileAccess.Read))
                using (var sr = new StreamReader(srcFileStream, Encoding.Default, true))
                {
                    // Peek forces a first read so that byte order mark detection runs and
                    // CurrentEncoding reflects it.
                    sr.Peek();
                    return sr.CurrentEncoding;
                }
            }
            catch
            {
                // Null, for example for a missing file, makes the caller skip conversion.
                return (null);
            }
        }
        #endregion Methods
    }
}
