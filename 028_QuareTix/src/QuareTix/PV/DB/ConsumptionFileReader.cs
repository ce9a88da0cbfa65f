/*
 * Reads a file of consumption values, either one value per line or several separated values per
 * line. It scales each value by a unit factor and returns them as one flat list of doubles.
 * ReadContent first test-opens the file, then ReadCSVtoLines parses it, skipping 29 February when
 * a 366-day period is given, and collects messages in ErrorList. The value count is then checked
 * against the 365-day row count, and matching full-year data is rotated by MoveDataBetween2Months.
 * Tabellenformat, and for format 1 also Trennzeichen, must be set before ReadContent is called.
 */
namespace QuareTix.PV.DB
{
  using BravoMex.Infrastructure.Resources.Properties;
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;

  public class ConsumptionFileReader
    {
        #region Fields
        /// <summary>
        /// Minutes per row: every row count divides the minutes of a day by it, e.g. 15 gives 96
        /// rows a day, and zero throws DivideByZeroException.
        /// </summary>
        private int m_TimeInterval;
        private string m_FileName;
        private double m_UnitFactor;
        private int m_NoOfDays;

        public List<string> ErrorList;

        public List<double> MonthlyAverageValues;
        #endregion

        #region Properties
        public double MaxValue { get; set; }

        public string NumberFormat { get; set; }

        public DateTime StartDatum { get; set; }

        /// <summary>
        /// 1.) CSV
        /// 2.) Zeilenweise
        /// </summary>
        public int Tabellenformat { get; set; }

        /// <summary>
        /// Used only when Tabellenformat is 1; each character of the string counts as a separator
        /// on its own.
        /// </summary>
        public string Trennzeichen { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Offset in days from StartDatum to the first 29 February within the next 366 days, e.g.
        /// 59 for a start on 1 January 2024; with no such date in range it falls back to 59.
        /// </summary>
        private int SwitchDateLeapYear
        {
            get
            {
                for (int i = 0; i <= 365; i++)
                {
                    DateTime dateTime = StartDatum.AddDays(i);
                    if ((dateTime.Month == 2) && (dateTime.Day == 29))
                        return i;
                }
                return 59;
            }
        }
        #endregion

        #region Construction
        public ConsumptionFileReader(string fileName,
           int timeInterval,
           double unitFactor,
           int noOfDays,
           DateTime startDatum)
        {
            ErrorList = new List<string>();
            MonthlyAverageValues = new List<double>();
            m_UnitFactor = unitFactor;
            m_FileName = fileName;
            m_UnitFactor = unitFactor;
            m_NoOfDays = noOfDays;
            m_TimeInterval = timeInterval;
            // Left empty, so ReadCSVtoLines parses with the current culture until a caller sets
            // "Invariant".
            NumberFormat = "".ToString();
            StartDatum = startDatum;
        }
        #endregion

        /// <summary>
        /// Opens and at once closes the file only to test access; any exception, such as a missing
        /// file or denied access, yields false instead of propagating.
        /// </summary>
        private bool IsFileReadable()
        {
            try
            {
                using (FileStream stream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read))
                {
                    return stream.CanRead;
                }
            }

            // Musste eine Datei gelesen zu werden muss es auch Berechtigungen geben
            // das ist als Ausnahme zu prüfen
            catch (Exception)
            {
                return false;
            }
        }

        private bool CheckReadRights()
        {
            bool fileOpenedForRead = IsFileReadable();
            if (!fileOpenedForRead)
            {
                this.ErrorList.Add(string.Format(Resources.RS_KeinLeseberechtigungDerDate, m_FileName));
            }

            return fileOpenedForRead;
        }

        /// <summary>
        /// Unlike ExpectedRowCount this keeps 366 days, so for 366 days at 60 minutes it reports
        /// 8784 while 8760 rows are expected; it feeds only the error message.
        /// </summary>
        private int DataRowCount()
        {
            return (m_NoOfDays * 24 * 60 / m_TimeInterval);
        }

        /// <summary>
        /// A 366-day period counts as 365 because ReadCSVtoLines drops the 29 February rows.
        /// </summary>
        private int ExpectedRowCount()
        {
            int NoOfDays = m_NoOfDays;
            if (NoOfDays == 366)
            {
                NoOfDays = 365;
            }

            return (NoOfDays * 24 * 60 / m_TimeInterval);
        }

        public IEnumerable<double> ReadContent()
        {
            // Without read access an empty list is returned and the reason is left in ErrorList.
            if (!CheckReadRights())
            {
                return new List<double>();
            }

            var data = ReadCSVtoLines();
            if (ErrorList.Count < 1)
            {
                // The check runs only when parsing raised no message, and a mismatch is recorded
                // without stopping; the data is still returned.
                if (data.Count() != ExpectedRowCount())
                {
                    ErrorList.Add(string.Format(Resources.RSt_AnzahlDatensaetzeFalsch, DataRowCount(), data.Count()));
                }
            }


            // Periods shorter than a year are returned in file order without rotation.
            if (m_NoOfDays < 365)
            {
                return data;
            }


            // Rotation needs exactly ExpectedRowCount values, because MoveDataBetween2Months
            // indexes up to that count.
            if (data.Count() == ExpectedRowCount())
            {
                return MoveDataBetween2Months(data.ToList());
            }

            return data;
        }
       
        /// <summary>
        /// Reorders rows so the part after 31 December comes first. Start 1 March, 60-minute rows:
        /// DayOfYear 60 gives 306 days and 7344 rows, so rows 7344 to 8759 (1 January to 28
        /// February) lead, followed by rows 0 to 7343.
        /// </summary>
        private List<double> MoveDataBetween2Months(List<double> list)
        {
            // ggf. alles ok
            if (StartDatum.Day == 1)
            {
                if(StartDatum.Month == 1)
                {
                    return list;
                }
            }

            var resultList = new List<double>();

            var workingDay = StartDatum.DayOfYear;
            // In a year divisible by 4, starts after February have DayOfYear reduced by one so the
            // day count matches a 365-day year.
            if ((StartDatum.Year % 4) == 0) // Schaltjahr
            {
                if (StartDatum.Month > 2)
                {
                    workingDay--;
                }
            }

            var days = 365 - workingDay + 1;
            var rows = (days * 24 * 60) / m_TimeInterval;

            for (int i = rows; i < ExpectedRowCount(); i++)
            {
                resultList.Add(list[i]);
            }

            for (int i = 0; i < rows; i++)
            {
                resultList.Add(list[i]);
            }

            return resultList;
        }

        /// <summary>
        /// True for the positions of the skipped 29 February; in table format each line is one day,
        /// otherwise the day's whole block of rows, e.g. rows 1416 to 1439 for day 59 at 60
        /// minutes.
        /// </summary>
        private bool IsDayFor365Mode(int pos)
        {
            if (!m_NoOfDays.Equals(366))
            {
                return false;
            }

            int dayFor365Mode = SwitchDateLeapYear;

            if (Tabellenformat == 1) // CSV - Tabelle
                return (pos >= dayFor365Mode && pos < dayFor365Mode + 1);
            else
                return (pos >= dayFor365Mode * 24 * 60 / m_TimeInterval &&
                        pos < (dayFor365Mode + 1) * 24 * 60 / m_TimeInterval);
        }

        private IEnumerable<double> ReadCSVtoLines()
        {
            var result = new List<double>();
            var lines = File.ReadAllLines(m_FileName);
            double dVal = 0;
            var provider = CultureInfo.CurrentCulture.NumberFormat; // decimal -- Trennzeichen
            if (NumberFormat.Equals("Invariant"))
            {
                provider = CultureInfo.InvariantCulture.NumberFormat; // decimal -- Trennzeichen
            }
            for (int i = 0; i < lines.Count(); i++)
            {
                if (IsDayFor365Mode(i))
                {
                    continue;
                }

                // Any Tabellenformat value other than 1 is parsed line by line.
                if (Tabellenformat == 1) // Tabellenformat - mehrere Spalten in einer Zeile
                {
                    // -- "Today",-0.5,-1.8,-5,-7,-9,-10,-10.2,-9.3,-5.3,-4.2,0,0,0,0,1.8,3,3.6,
                    string[] valList = lines[i].Split(this.Trennzeichen.ToCharArray());
                    for (int j = 0; j < valList.Length; j++)
                    {
                        if (double.TryParse(valList[j], NumberStyles.Any, provider, out dVal))
                        {
                            result.Add(dVal * m_UnitFactor);
                        }
                        else
                        {
                            this.ErrorList.Add(string.Format(Resources.RS_KonvertierungsfehlerInDatensat, i + 1) + " ");
                            this.ErrorList.Add(string.Format(Resources.RS_FehlerhafterWertInSpalte, valList[j], j + 1) + " ");
                            // This leaves only the column loop, so parsing resumes with the next
                            // line.
                            break; // raus aus der for-Schleife
                        }
                    }
                }
                else // Zeilenweise
                {
                    if (double.TryParse(lines[i], NumberStyles.Any, provider, out dVal))
                    {
                        result.Add(dVal * m_UnitFactor);
                    }
                    else
                    {
                        this.ErrorList.Add(string.Format(Resources.RS_KonvertierungsfehlerInDatensat, i + 1));
                        // Here the break ends the line loop, so no later line is read.
                        break; // raus aus der for-Schleife
                    }
                }
            }

            return result;
        }
    }
}
