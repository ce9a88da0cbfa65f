using System;
using System.IO;
using System.Xml.Serialization;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;

namespace QuareTix.PV.Main.Plan
{
    /// <summary>
    /// A class to load a *.pln file into PlanData.
    /// </summary>
    public class PlanLoader
    {
        /// <summary>
        /// Loads the pln file from the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>PlanData</returns>
        public PlanData Load(string path)
        {
            // Remains null if the file cannot be read or is not valid PlanData.
            PlanData result = null;

            // Every exception, whether a missing file, access error or malformed XML, is
            // swallowed, so callers must check for null instead of catching.
            try
            {
                using (TextReader textReader = new StreamReader(path))
                {
                    var xmlSerializer = new XmlSerializer(typeof(PlanData));
                    // Using as instead of a cast turns a root of the wrong type into null rather
                    // than an exception.
                    result = xmlSerializer.Deserialize(textReader) as PlanData;
                }
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
