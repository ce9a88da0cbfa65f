/*
 * Reads a text file of key=value lines into a PanFile object, matching each key to the public
 * property of the same name through reflection. ParseFromFile is the only entry point. It reads
 * the file line by line and sets double, int and string properties from keys whose names match. It
 * also collects every key containing "Point" as an (x, y) pair in Points. After reading, it takes
 * IAM from the point whose x is 50 and computes WidthOfFrame from the dimensions, cell area and
 * cell counts.
 */
namespace BravoMex.Infrastructure.Common.ImportPanFiles
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Reflection;
    using System.Globalization;

    public class PanFile
    {
        /// <summary>
        /// Fallback IAM of 0.95, used when no points were read or none has x equal to 50.
        /// </summary>
        private double defaultIam;

        /// <summary>
        /// Each dimension field keeps the value exactly as set; only the public getter scales it by
        /// 1000.
        /// </summary>
        private double width;

        private double height;

        private double depth;

        public PanFile()
        {
            defaultIam = 0.95;
        }

        #region PROPS +
        public Guid IdPossibleManufacturers { get; set; }

        public bool IsImportPossible { get; set; }

        public bool IsPanFile { get; set; }

        public bool IsInDbAlready { get; set; }

        public string FileName { get; set; }

        public string PVObject_ { get; set; }

        public string Manufacturer { get; set; }

        public string Technol { get; set; }

        public double GRef { get; set; }

        public double TRef { get; set; }

        public double PNomTolLow { get; set; }

        public double PNomTolUp { get; set; }

        public double RShunt { get; set; }

        public double RpAtZero { get; set; }

        public double Rp_Exp { get; set; }

        public double RSerie { get; set; }

        public double Gamma { get; set; }

        public double MuGamma { get; set; }

        public double Absorb { get; set; }

        public double ARev { get; set; }

        public double BRev { get; set; }

        public double RDiode { get; set; }

        public double VRevDiode { get; set; }

        public double AirMassRef { get; set; }

        public double SandiaAMCorr { get; set; }

        public string IAMMode { get; set; }

        public string IAMProfile { get; set; }

        public double IAM { get; set; }

        public int NPtsMax { get; set; }

        public int NPtsEff { get; set; }

        public int Mode { get; set; }

        public string Model { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Product of series and parallel cell counts, which is zero while either count is unset;
        /// it feeds the WidthOfFrame calculation.
        /// </summary>
        public int CellCount
        {
            get { return NCelS * NCelP; }
        }

        public int NCelS { get; set; }

        public int NCelP { get; set; }

        public int NDiode { get; set; }

        public double PNom { get; set; }

        public double Vmp { get; set; }

        public double Imp { get; set; }

        public double Voc { get; set; }

        public double Isc { get; set; }

        public double MuVocSpec { get; set; }

        public double MuIsc { get; set; }

        public double MuPmpReq { get; set; }

        public double VMaxIEC { get; set; }

        public double VMaxUL { get; set; }

        public double BifacialityFactor { get; set; }

        /// <summary>
        /// The parser writes through this setter, so a file value of 1.0 reads back as 1000.
        /// </summary>
        public double Width
        {
            get { return width * 1000; }
            set { width = value; }
        }

        public double Height
        {
            get { return height * 1000; }
            set { height = value; }
        }

        public double Depth
        {
            get { return depth * 1000; }
            set { depth = value; }
        }

        public double WidthOfFrame { get; set; }

        public double CellArea { get; set; }

        public double Weight { get; set; }

        /// <summary>
        /// Stays null unless at least one line has a key containing "Point".
        /// </summary>
        public List<Tuple<double, double>> Points { get; set; }

        #endregion PROPS -

        #region METH +

        public static PanFile ParseFromFile(string panFilePath)
        {
            Regex testRegex = new Regex(@"^\[\w", RegexOptions.Compiled);
            // The greedy first group takes everything up to the last '='. Spaces around the key
            // are trimmed before it is compared with a property name.
            Regex dataRegex = new Regex(@"^(?<DataName>.*)=(?<DataValue>.*)", RegexOptions.Compiled);

            // Fetched once and scanned for every key=value line; a key that matches no property
            // name is ignored.
            PropertyInfo[] propertys = typeof(PanFile).GetProperties();
            String dataLine = String.Empty;
            // Keeps only the text after the last backslash, so a path written with forward slashes
            // is kept whole.
            PanFile ret = new PanFile { FileName = panFilePath.Split('\\').Last() };
            using (StreamReader sr = File.OpenText(panFilePath))
            {
                int i = 0;
                ret.IsPanFile = true;
                // Reading stops at end of file or as soon as IsPanFile becomes false.
                while ((dataLine = sr.ReadLine()) != null && ret.IsPanFile == true)
                {
                    if (i == 0)
                    {
                        foreach (Match match in testRegex.Matches(dataLine))
                        {
                            if (match.Success == false)
                            {
                                ret.IsPanFile = false;
                            }
                        }
                    }

                    foreach (Match match in dataRegex.Matches(dataLine))
                    {
                        foreach (var prop in propertys)
                        {
                            // The key's surrounding spaces and letter case are ignored, so " pnom
                            // " sets PNom.
                            if (match.Groups["DataName"].ToString().Trim().ToLower() == prop.Name.ToLower())
                            {
                                if (prop.PropertyType == typeof(double))
                                {
                                    double d;
                                    // Parsed with the invariant culture, so the decimal separator
                                    // is a dot; an unparsable value leaves the property at its
                                    // previous value.
                                    if(double.TryParse(match.Groups["DataValue"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out d)){
                                        prop.SetValue(ret, d);
                                    }
                                }
                                else if (prop.PropertyType == typeof(int))
                                {
                                    int i2;
                                    // Parsed with the current culture; on failure the property
                                    // keeps its previous value.
                                    if (int.TryParse(match.Groups["DataValue"].Value, out i2))
                                    {
                                        prop.SetValue(ret, i2);
                                    }
                                }
                                else
                                {
                                    // Every other property type receives the raw value text,
                                    // including any spaces around it.
                                    prop.SetValue(ret, match.Groups["DataValue"].Value);
                                }
                            }
                        }

                        // Points
                        if (match.Groups["DataName"].ToString().Contains("Point"))
                        {
                            // The key test for "Point" is case-sensitive; the list is created on
                            // the first such key.
                            if (ret.Points == null)
                            {
                                ret.Points = new List<Tuple<double, double>>();
                            }

                            var point = match.Groups["DataValue"].Value.Split(',');
                            // The value must split into exactly two comma-separated parts; a part
                            // that fails to parse becomes 0, so "50,abc" adds (50, 0).
                            if (point.Length == 2)
                            {
                                double x, y;
                                double.TryParse(point[0], NumberStyles.Any, CultureInfo.InvariantCulture, out x);
                                double.TryParse(point[1], NumberStyles.Any, CultureInfo.InvariantCulture, out y);

                                ret.Points.Add(new Tuple<double, double>(x, y));
                            }
                        }
                    }
                    i += 1;
                }
            }
            
            try
            {
                // Takes y of the first point whose x is exactly 50, so "Point_5=50.0,0.97" gives
                // IAM 0.97 and replaces any IAM value read from the file. When Points is null or
                // holds no such point, the call throws and the catch falls back to the default.
                ret.IAM = ret.Points.Where(val => val.Item1 == 50).First().Item2;
            }
            catch
            {
                ret.IAM = ret.defaultIam;
            }

            // Width and Height already include the factor of 1000. For a raw width of 1.0 and
            // height of 1.6, CellArea 156 and 60 cells: sqrt(1000·1600) ≈ 1264.9 and
            // sqrt(156·100·60) ≈ 967.5, so the result is (1264.9 − 967.5) / 2 ≈ 148.7, which
            // rounds to 149. Math.Round rounds exact midpoints to the even value.
            ret.WidthOfFrame = Math.Round((Math.Sqrt(ret.Width * ret.Height) - Math.Sqrt(ret.CellArea * 100 * ret.CellCount)) / 2, 0);

            return ret;

        }

        #endregion METH -
    }
}
