/*
 * Reads a text file of key=value lines into a PanFile object. Each key is matched
 * case-insensitively against the public property names by reflection, and the value is converted
 * to double or int when the property needs it. Keys containing "Point" also add angle/factor pairs
 * to a private list. Once reading ends, IAM is picked from that list and WidthOfFrame is computed
 * from the dimensions and cell data. The rest of the file holds a cell-type enum, fixed
 * notification code strings and a scaling constant.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;

namespace BravoMex.Infrastructure.Shared
{
    public class PanFile
    {
        private Guid _idPossibleManufacturers;
        private bool _isImportPossible;
        private bool _continueImport;
        private bool _isInDbAlready;
        private string _fileName;
        private string _pVObject;
        private string _manufacturer;
        private string _technol;
        private double _gref;
        private double _tRef;
        private double _pNomTolLow;
        private double _pNomTolUp;
        private double _rShunt;
        private double _rpO;
        private double _rpExp;
        private double _rSerie;
        private double _gamma;
        private double _muGamma;
        private double _absorb;
        private double _aRev;
        private double _bRev;
        private double _rDiode;
        private double _vRevDiode;
        private double _airMassRef;
        private double _sandiaAMCorr;
        private string _iAMMode;
        private string _iAMProfile;
        private double _iam;
        private double _defaultIam;
        private int _nPtsMax;
        private int _nPtsEff;
        private int _mode;
        private string _model;
        private string _comment;
        /// <summary>
        /// _pxm and _pym back NCelS and NCelP, and through them CellCount.
        /// </summary>
        private int _pxm;
        private int _pym;
        private int _nDiode;
        private double _pNom;
        private double _vmp;
        private double _imp;
        private double _voc;
        private double _isc;
        private double _muVocSpec;
        private double _muIsc;
        private double _muPmpReq;
        private double _vMaxIEC;
        private double _vMaxUL;
        private double _bifacialityFactor;
        private double _depth;
        private double _width;
        private double _height;
        private double _widthOfFrame;
        private double _cellArea;
        private double _weight;
        /// <summary>
        /// Angle-loss points in file order. The list stays null until the first "Point" key is
        /// read, so null means the file had none.
        /// </summary>
        private List<Tuple<double, double>> _irad;

        public PanFile()
        {
            // Fallback IAM, used when no point at angle 50.0 is found after parsing.
            _defaultIam = 0.95;
        }

        public Guid IdPossibleManufacturers { get => _idPossibleManufacturers; set => _idPossibleManufacturers = value; }
        public bool IsImportPossible { get => _isImportPossible; set => _isImportPossible = value; }
        private bool ContinueImport { get => _continueImport; set => _continueImport = value; }
        public bool IsInDbAlready { get => _isInDbAlready; set => _isInDbAlready = value; }
        public string FileName { get => _fileName; set => _fileName = value; }
        public string PVObject_ { get => _pVObject; set => _pVObject = value; }
        public string Manufacturer { get => _manufacturer; set => _manufacturer = value; }
        public string Technol { get => _technol; set => _technol = value; }
        public double GRef { get => _gref; set => _gref = value; }
        public double TRef { get => _tRef; set => _tRef = value; }
        public double PNomTolLow { get => _pNomTolLow; set => _pNomTolLow = value; }
        public double PNomTolUp { get => _pNomTolUp; set => _pNomTolUp = value; }
        public double RShunt { get => _rShunt; set => _rShunt = value; }
        public double Rp_0 { get => _rpO; set => _rpO = value; }
        public double Rp_Exp { get => _rpExp; set => _rpExp = value; }
        public double RSerie { get => _rSerie; set => _rSerie = value; }
        public double Gamma { get => _gamma; set => _gamma = value; }
        public double MuGamma { get => _muGamma; set => _muGamma = value; }
        public double Absorb { get => _absorb; set => _absorb = value; }
        public double ARev { get => _aRev; set => _aRev = value; }
        public double BRev { get => _bRev; set => _bRev = value; }
        public double RDiode { get => _rDiode; set => _rDiode = value; }
        public double VRevDiode { get => _vRevDiode; set => _vRevDiode = value; }
        public double AirMassRef { get => _airMassRef; set => _airMassRef = value; }
        public double SandiaAMCorr { get => _sandiaAMCorr; set => _sandiaAMCorr = value; }
        public string IAMMode { get => _iAMMode; set => _iAMMode = value; }
        public string IAMProfile { get => _iAMProfile; set => _iAMProfile = value; }
        public double IAM { get => _iam; set => _iam = value; }
        public int NPtsMax { get => _nPtsMax; set => _nPtsMax = value; }
        public int NPtsEff { get => _nPtsEff; set => _nPtsEff = value; }
        public int Mode { get => _mode; set => _mode = value; }
        public string Model { get => _model; set => _model = value; }
        public string Comment { get => _comment; set => _comment = value; }
        /// <summary>
        /// Read-only product of the series and parallel counts, so it is 0 until both are set.
        /// WidthOfFrame uses it as the number of cells.
        /// </summary>
        public int CellCount { get => NCelS * NCelP; }
        public int NCelS { get => _pxm; set => _pxm = value; }
        public int NCelP { get => _pym; set => _pym = value; }
        public int NDiode { get => _nDiode; set => _nDiode = value; }
        public double PNom { get => _pNom; set => _pNom = value; }
        public double Vmp { get => _vmp; set => _vmp = value; }
        public double Imp { get => _imp; set => _imp = value; }
        public double Voc { get => _voc; set => _voc = value; }
        public double Isc { get => _isc; set => _isc = value; }
        public double MuVocSpec { get => _muVocSpec; set => _muVocSpec = value; }
        public double MuIsc { get => _muIsc; set => _muIsc = value; }
        public double MuPmpReq { get => _muPmpReq; set => _muPmpReq = value; }
        public double VMaxIEC { get => _vMaxIEC; set => _vMaxIEC = value; }
        public double VMaxUL { get => _vMaxUL; set => _vMaxUL = value; }
        public double BifacialityFactor { get => _bifacialityFactor; set => _bifacialityFactor = value; }
        /// <summary>
        /// These getters return the stored value times 1000, while the setters store the value
        /// unchanged. A file value of 1.0 reads back as 1000, and copying a getter result into the
        /// setter multiplies it again.
        /// </summary>
        public double Width { get => _width * 1000.0; set => _width = value; }
        public double Height { get => _height * 1000.0; set => _height = value; }
        public double Depth { get => _depth * 1000.0; set => _depth = value; }
        public double WidthOfFrame { get => _widthOfFrame; set => _widthOfFrame = value; }
        public double CellArea { get => _cellArea; set => _cellArea = value; }
        public double Weight { get => _weight; set => _weight = value; }
        List<Tuple<double, double>> IRad { get => _irad; set => _irad = value; }

        /// <summary>
        /// Returns a new object rather than throwing when the file has no recognisable keys. In
        /// that case numeric properties keep their defaults and IAM ends up as 0.95.
        /// </summary>
        public static PanFile ParseFromFile(string panFilePath)
        {
            Regex parameters = new Regex("Pan File Version.*(\\d+\\.\\d+\\.\\d+)", RegexOptions.Compiled);
            // Group 1 is the key and group 2 the value up to the line end, minus an optional
            // surrounding quote.
            Regex parameter = new Regex("\\s*(\\S+)\\s*=\\s*\"?(.*[^\"\r\n])", RegexOptions.Compiled);
            // Without binding flags only public properties come back, so the private
            // ContinueImport and IRad can never be filled from a key.
            PropertyInfo[] panFileProperties = typeof(PanFile).GetProperties();
            string line = string.Empty;
            PanFile panFile = new PanFile();
            // Only backslashes are treated as separators. "C:\data\mod.pan" gives "mod.pan", but
            // "data/mod.pan" is kept whole.
            panFile.FileName = panFilePath.Split('\\').Last();

            using (StreamReader sr = File.OpenText(panFilePath))
            {
                int lineCounter = 0;
                panFile.ContinueImport = true;
                // Reading stops at end of file or once ContinueImport has been cleared.
                while ((line = sr.ReadLine()) != null && panFile.ContinueImport)
                {
                    // Only the very first line is tested against the version pattern.
                    if (lineCounter == 0)
                    {
                        foreach (Match headerParam in parameters.Matches(line))
                        {
                            if (!headerParam.Success)
                            {
                                panFile.ContinueImport = false;
                            }
                        }
                    }

                    // At most one key=value pair is taken per line, because the value group runs
                    // to the line end.
                    foreach (Match multiParam in parameter.Matches(line))
                    {
                        foreach (PropertyInfo itemOfPanFileProperties in panFileProperties)
                        {
                            // Each key is compared with every property name in lower case, so
                            // "ncels", "NCELS" and "NCelS" all set NCelS. A key that appears again
                            // later overwrites the earlier value.
                            if (multiParam.Groups[1].ToString().ToLower() == itemOfPanFileProperties.Name.ToLower())
                            {
                                if (itemOfPanFileProperties.PropertyType == typeof(double))
                                {
                                    // NumberStyles.Number allows a sign, decimal point and
                                    // thousands separators but no exponent. "1.5" parses, but
                                    // "1e-3" fails, and then the property keeps its previous
                                    // value.
                                    if (Double.TryParse(multiParam.Groups[2].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out double doubleParam))
                                    {
                                        itemOfPanFileProperties.SetValue(panFile, doubleParam);
                                    }
                                }
                                else if (itemOfPanFileProperties.PropertyType == typeof(int))
                                {
                                    // Parsing here uses the current culture and the default
                                    // integer style, so "60" parses while "60.0" fails and leaves
                                    // the field at 0.
                                    if (Int32.TryParse(multiParam.Groups[2].Value, out int intParam))
                                    {
                                        itemOfPanFileProperties.SetValue(panFile, intParam);
                                    }
                                }
                                else
                                {
                                    // Any property that is neither double nor int receives the raw
                                    // matched text.
                                    itemOfPanFileProperties.SetValue(panFile, multiParam.Groups[2].Value);
                                }
                            }
                        }

                        // The angle-loss profile's points are written "Point_n=angle,factor".
                        // Matching on "Point" is case-sensitive and by substring, unlike the
                        // property lookup above. Only values with exactly two comma-separated
                        // parts are kept; a part that fails to parse is stored as 0.
                        if (multiParam.Groups[1].ToString().Contains("Point"))
                        {
                            if (panFile.IRad == null)
                            {
                                panFile.IRad = new List<Tuple<double, double>>();
                            }

                            string[] tuples = multiParam.Groups[2].Value.Split(',');
                            if (tuples.Length == 2)
                            {
                                // NumberStyles.Any, unlike the Number style used above, also
                                // accepts exponents, so "1E2" parses here as 100.
                                Double.TryParse(tuples[0], NumberStyles.Any, CultureInfo.InvariantCulture, out double irrad);
                                Double.TryParse(tuples[1], NumberStyles.Any, CultureInfo.InvariantCulture, out double eta);
                                panFile.IRad.Add(new Tuple<double, double>(irrad, eta));
                            }
                        }
                    }

                    lineCounter++;
                }
            }

            try
            {
                // Uses the angle-loss entry whose first value is exactly 50.0. When no point lines
                // were read IRad is null, and when no entry matches First throws; both fall
                // through to the default of 0.95 set in the constructor.
                panFile.IAM = panFile.IRad.Where(val => val.Item1 == 50.0).First().Item2;
            }
            catch
            {
                panFile.IAM = panFile._defaultIam;
            }   
            
            // Half the difference between the square root of Width×Height (both already scaled by
            // 1000) and the square root of CellArea×100×CellCount, rounded to the nearest whole
            // number with Math.Round's default midpoint rule. Example: stored Width 1.0 and Height
            // 2.0 give √2,000,000 ≈ 1414.2; CellArea 243 with 60 cells gives √1,458,000 ≈ 1207.5;
            // (1414.2 − 1207.5)/2 ≈ 103.4, which rounds to 103. It runs after the loop so that all
            // inputs are already set.
            panFile.WidthOfFrame = Math.Round(((Math.Sqrt(panFile.Width * panFile.Height) - Math.Sqrt(panFile.CellArea * 100.0 * panFile.CellCount)) / 2.0), 0);

            return panFile;
        }
    }

    /// <summary>
    /// Every member has an explicit number, so reordering the declarations does not change the
    /// integer values.
    /// </summary>
    public class PVModulEnums
    {
        public enum CellTypes
        {
            MonoSi = 0,
            PolySi = 1,
            AmorphSi = 2,
            Other = 3,
            EFG = 4,
            Apex = 5,
            Ribbon = 6,
            HIT = 7,
            CIS = 8,
            CdTe = 9,
            TripleASi = 10,
            MicroSi = 11,
            Monokristalline_EPFL = 12,
            CSG_Silicone = 13,
            CSG_Amorphous_Silicone = 14,
            CdTe_Thin_Film_Module = 15
        }
    }

    public class SimulationNotificationCodes
    {
        /// <summary>
        /// Each code is a const GUID-formatted string. Const values are compiled into the code that
        /// references them, so changing one requires rebuilding the callers.
        /// </summary>
        public const string MaxAcCurrentExceeded = "E112B754-A6D3-40D7-ACD5-9BD03DF14212";
        public const string BatteryIsEmpty = "B4B698EE-C274-42D8-A39F-40CA8C809C4F";
        public const string ClustersCannotCoverLoad = "49283131-032F-4A60-B04A-8AD3764B13F4";
        public const string BatteryOverload = "B27ACF26-3D87-479A-8E39-0E4A656A1B5B";
        public const string SimulationCancelled = "93CA49A8-6C57-45BA-8CE6-E84F26A2773F";
        public const string BatteryPreservationMode3 = "4B3F31A6-6E20-4DF8-880F-E3D95492E378";
        public const string BatteryExchange = "7019D14E-8942-4A96-AD57-5AD8D5E5ED5A";
    }

    public static class AlsavexMathConstants
    {
        /// <summary>
        /// Declared static rather than const, so it is read at run time and any code can reassign
        /// it. Its value here is 100000.
        /// </summary>
        public static int LinearInterpolationScalingFactor = 100000;
    }
}
