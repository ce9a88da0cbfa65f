/*
 * Turns a key=value text file, whose first line must match a bracketed header, into an OndFile.
 * Each key is matched case-insensitively against the class's public property names through
 * reflection, and its value is converted according to that property's type. In the same pass, keys
 * are checked by substring to build cubic profiles. A P_Ond_SS_V key creates the profile list,
 * NB_VAL sets how many points to keep, PT keys add (x, y) pairs, and an MPPT key closes the
 * current block. The pending points and the NB_VAL count carry over from line to line, so the
 * order of keys in the file matters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BravoMex.Infrastructure.Shared
{
    public class OndFile
    {
        public Guid IdPossibleManufacturers { get; set; }
        /// <summary>
        /// Private, so GetProperties() leaves it out and a file key cannot set it; it only ends the
        /// read loop after a bad header.
        /// </summary>
        private bool isValid { get; set; }
        public bool IsInDbAlready { get; set; }

        public string FileName { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Comment { get; set; }

        public string Transfo { get; set; }
        public double Night_Loss { get; set; }

        public double PNomConv { get; set; }
        public double PMaxOUT { get; set; }
        public double VOutConv { get; set; }

        public double VMppMin { get; set; }
        public double VMPPMax { get; set; }
        public double VmppNom { get; set; }
        public double Vmpp_PMax { get; set; }

        public double VAbsMax { get; set; }
        public double PSeuil { get; set; }
        public double EfficMax { get; set; }
        public double EfficEuro { get; set; }

        public string ModeOper { get; set; }
        public double PNomDC { get; set; }
        public double PMaxDC { get; set; }
        public double IDCMax { get; set; }
        public double IMaxDC { get; set; }
        public double INomDC { get; set; }
        public double INomAC { get; set; }
        public double IMaxAC { get; set; }
        public double PInEffMax { get; set; }
        /// <summary>
        /// Filled only when the file's value holds a comma; a value with no comma yields an empty
        /// list.
        /// </summary>
        public List<double> VNomEff { get; set; }

        /// <summary>
        /// One inner list per block closed by a key containing MPPT, holding at most NB_VAL (x, y)
        /// points.
        /// </summary>
        public List<List<Tuple<double, double>>> TCubicProfiles { get; set; }

        public int NbInputs { get; set; }
        public int NbMPPT { get; set; }

        /// <summary>
        /// Creates an OndFile object from a file.
        /// </summary>
        /// <param name="ondFilePath">The path of the OndFile to parse.</param>
        /// <returns>An OndFile object filled with the properties read from the file.</returns>
        public static OndFile ParseFromFile(string ondFilePath)
        {
            /// Use a regular expression to validate the header
            Regex ondHeaderRegex = new Regex(@"^\[PVCEC ONDULEUR\d?]$", RegexOptions.Compiled);
            // Anchored at both ends, so each line gives at most one match. The alternatives are
            // tried in order: "(a,b)" goes to Tuple, text with any comma goes to List, and
            // anything else goes to Value. An empty "Key=" lands in Value as "".
            Regex propertyRegex = new Regex(@"^((?<Name>[a-zA-Z0-9_]+)=(\((?<Tuple>.*)\)|(?<List>(.*,)+(.*)?)|(?!\()(?<Value>.*)(?<!\))))$", RegexOptions.Compiled);
            // Default binding returns public properties only, which is why isValid is never
            // matched.
            PropertyInfo[] ondFileProperties = typeof(OndFile).GetProperties();

            string l;
            OndFile ondFile = new OndFile();
            // Store the name of the file
            ondFile.FileName = ondFilePath.Split('\\').Last();
            using (StreamReader streamReader = File.OpenText(ondFilePath))
            {

                int i = 0;
                // Assume the file is valid
                ondFile.isValid = true;
                // Points collected for the block in progress; they are emptied each time a key
                // containing MPPT is seen.
                List<Tuple<double, double>> tuples = new List<Tuple<double, double>>();
                // Stays 0 until an NB_VAL key is read and is never reset, so a later block without
                // its own NB_VAL reuses the previous count.
                int nbValHeader = 0;

                // A failed header still lets the first line's properties be processed; the loop
                // stops when the second line is read.
                while ((l = streamReader.ReadLine()) != null && ondFile.isValid)
                {
                    // Check the first row (only if the file is not already invalid obviously !)
                    if (i == 0)
                    {
                        if (!ondHeaderRegex.IsMatch(l))
                        {
                            // This file is not an OndFile
                            ondFile.isValid = false;
                        }
                    }

                    /// Check each line with a regular expression, check if we have a valid property and store it.
                    foreach (Match propertyMatch in propertyRegex.Matches(l))
                    {
                        // Check all properties of the class and fill it accordingly
                        foreach (PropertyInfo ondFileProperty in ondFileProperties)
                        {
                            // Check if we have a corresponding field in our regex groups
                            if (propertyMatch.Groups["Name"].ToString().ToLower() == ondFileProperty.Name.ToLower())
                            {
                                if (ondFileProperty.PropertyType == typeof(double)) // Double
                                {
                                    // NumberStyles.Number allows a sign, a decimal point and
                                    // thousands separators but no exponent; on failure the
                                    // property keeps its previous value.
                                    if (double.TryParse(propertyMatch.Groups["Value"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out double tempVal))
                                    {
                                        ondFileProperty.SetValue(ondFile, tempVal);
                                    }
                                }
                                else if (ondFileProperty.PropertyType == typeof(int)) // Int
                                {
                                    // Parsed with the current culture, unlike the double branches.
                                    if (int.TryParse(propertyMatch.Groups["Value"].Value, out int tempVal))
                                    {
                                        ondFileProperty.SetValue(ondFile, tempVal);
                                    }
                                }
                                else if (ondFileProperty.PropertyType == typeof(List<double>)) // List (this is probably Veffnom)
                                {
                                    List<double> tempDoubleList = new List<double>();

                                    // Split the list
                                    foreach (string doubleVal in propertyMatch.Groups["List"].Value.Split(','))
                                    {
                                        // Skips the empty piece left by a trailing comma, so
                                        // "300,400,500," gives [300, 400, 500].
                                        if (doubleVal.Length > 0)
                                        {
                                            // A piece that fails to parse is still added, as 0.
                                            double.TryParse(doubleVal, NumberStyles.Any, CultureInfo.InvariantCulture, out double doubleValD);
                                            tempDoubleList.Add(doubleValD);
                                        }
                                    }

                                    // Add the list
                                    ondFileProperty.SetValue(ondFile, tempDoubleList);
                                }
                                else // Store it as a string by default
                                {
                                    // The whole text after "=" (group 2): a text holding a comma
                                    // falls into List, not Value.
                                    ondFileProperty.SetValue(ondFile, propertyMatch.Groups[2].Value);
                                }
                            }
                        }

                        // A substring test, so any key containing this text qualifies, and the
                        // list is created only once.
                        if (propertyMatch.Groups["Name"].ToString().Contains("P_Ond_SS_V"))
                        {
                            // Fill the cubic profiles tuples (Voltage,Power)
                            if (ondFile.TCubicProfiles == null)
                            {
                                ondFile.TCubicProfiles = new List<List<Tuple<double, double>>>();
                            }
                        }
                        if (propertyMatch.Groups["Name"].ToString().Contains("NB_VAL"))
                        {
                            // A failed parse sets the count to 0, which then drops every point of
                            // the next block.
                            int.TryParse(propertyMatch.Groups["Value"].Value, NumberStyles.Any, CultureInfo.InvariantCulture, out int tempVal);
                            nbValHeader = tempVal;
                        }
                        // Also true for keys containing MPPT; their Tuple group is empty, so the
                        // split gives one piece and nothing is added.
                        if (propertyMatch.Groups["Name"].ToString().Contains("PT"))
                        {
                            string[] ptStrings = propertyMatch.Groups["Tuple"].Value.Split(',');
                            // Only exact pairs are kept; "(1,2,3)" is ignored, and an unparsable
                            // half becomes 0.
                            if (ptStrings.Length == 2)
                            {
                                double.TryParse(ptStrings[0], NumberStyles.Any, CultureInfo.InvariantCulture, out double x);
                                double.TryParse(ptStrings[1], NumberStyles.Any, CultureInfo.InvariantCulture, out double y);
                                tuples.Add(new Tuple<double, double>(x, y));
                            }
                        }
                        if (propertyMatch.Groups["Name"].ToString().Contains("MPPT"))
                        {
                            // Keeps the first NB_VAL points, e.g. NB_VAL=3 with five points
                            // collected removes the last two.
                            while (tuples.Count > nbValHeader)
                            {
                                tuples.RemoveAt(tuples.Count - 1);
                            }
                            // ToList() stores a copy, so the Clear() below does not empty the
                            // saved profile. TCubicProfiles must already exist here, so a
                            // P_Ond_SS_V key has to come before the first key containing MPPT.
                            ondFile.TCubicProfiles.Add(tuples.ToList());
                            tuples.Clear();
                        }
                    }
                    // Counts lines only so that the header check runs on the first one.
                    ++i;
                }
            }

            // Returned whether or not the header matched.
            return ondFile;
        }
    }
}
