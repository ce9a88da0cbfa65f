/*
 * Loads the 3D scene of a project when its system type has one. Afterwards it strips shading data
 * if every program entry that edited the project parses as older than version 2020.06. The read
 * result is what gets returned. A failure while removing shading is only logged and does not
 * change that result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.Visual3D;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml
{
    internal class LoadVisual3DModel
    {
        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<LoadVisual3DModel>();

        public static bool Load(Visual3DModel visual3DModel, SystemTypeInfo systemTypeInfo, List<string> programsUsedToEdit)
        {
            if (!systemTypeInfo.Has3D)
                return true;

            return LoadModel(visual3DModel, programsUsedToEdit);
        }

        private static bool LoadModel(Visual3DModel visual3DModel, List<string> programsUsedToEdit)
        {
            Visual3DXmlReader reader = new Visual3DXmlReader();
            // The read succeeds or fails independently of the shading step that follows.
            var success = reader.Read3DAndImportToPVSOL();
            // All returns true for an empty list, so shading is also removed when no editing
            // programs are recorded.
            if (programsUsedToEdit.All(x => IsBelow2020_5(x)))
            {
                try
                {
                    reader.RemoveShadingData(visual3DModel);
                }
                catch (Exception e)
                {
                    Logger.Error("RemoveShadingData", e);
                }
            }

            return success;
        }

        /// <summary>
        /// The first four-digit run is taken as the year, and the first "." followed by two digits
        /// as the minor number. "2020.05" gives 5, which is below 6, so it returns true. "2020.06"
        /// returns false, and "2019.10" returns true.
        /// </summary>
        private static bool IsBelow2020_5(string programsUsedToEdit)
        {
            try
            {
                // Muster für den Suchbegriff (4-stellige Jahreszahl)
                string patternYear = @"\d{4}";
            
                // Muster für den Suchbegriff (zwei Dezimalstellen nach einem "."-Zeichen)
                string patternDecimal = @"\.\d{2}";

                // Erstellen Sie ein Regex-Objekt für die Suchmuster
                Regex regexYear = new Regex(patternYear);
                Match matchYear = regexYear.Match(programsUsedToEdit);

                Regex regexDecimal = new Regex(patternDecimal);
                Match matchDecimal = regexDecimal.Match(programsUsedToEdit);
            
                if (matchYear.Success)
                {
                    int year = int.Parse(matchYear.Value);

                    if (year < 2020)
                        return true;
                    else if (year == 2020)
                    {
                        if (matchDecimal.Success)
                        {
                            int afterDot = int.Parse(matchDecimal.Value.Replace(".", ""));

                            return afterDot < 6;
                        }
                        return false;
                    }
                    return false;
                }
                // A string with no four-digit run counts as old.
                return true;
            }
            catch (Exception e)
            {
                Logger.Error("IsBelow2020_5: " + programsUsedToEdit, e);
                // Parse errors also count as old, which leads to the shading removal.
                return true;
            }
        }
    }
}
