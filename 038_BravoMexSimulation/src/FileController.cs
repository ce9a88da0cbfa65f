/*
 * Turns column-major result tables into text files and chart scripts. The first three methods
 * follow one path: each inner list is a column, and its entry at index header names the column.
 * Every index from zero up to the first column's length becomes a row, the header row included,
 * and rows are joined with a separator and a line break. WriteCSV and WriteCSVForHC use the
 * current culture and its list separator, while WriteDAT uses the invariant culture and a
 * semicolon and marks empty cells. WriteHighcharts and WriteGP instead fill placeholders in a
 * template read from the ResultsFrame folder, relative to the working directory, and write a new
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace BravoMex.Simulation
{
    public class FileController
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WriteCSV(List<List<string>> results, int header)
        {
            // Column names come from column[header], and DataTable rejects duplicate names, so two
            // results with the same header text make Add throw.
            DataTable table = new DataTable();
            foreach (List<string> column in results)
                table.Columns.Add(column[header], typeof(string));

            // The row count comes from the first column only, so every other column must be at
            // least that long. With header 0, the columns [Time,0,1] and [Temp,5,6] give the lines
            // Time,Temp then 0,5 then 1,6 when the list separator is a comma.
            for (int row = 0; row < results[0].Count; row++)
            {
                object[] resultRow = new object[table.Columns.Count];
                int resultColumn = 0;
                foreach (List<string> column in results)
                {
                    resultRow[resultColumn] = Convert.ToString(column[row], CultureInfo.CurrentCulture);
                    resultColumn++;
                }
                table.Rows.Add(resultRow);
            }

            string listSep = CultureInfo.CurrentCulture.TextInfo.ListSeparator; //NOT EXCELS - can have different list separators (e.g. France... can use ';' etc)

            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in table.Rows)
            {
                int column = 0;
                while (column < table.Columns.Count)
                {
                    sb.Append(row[column] + listSep);
                    column++;
                }
                // Drops the last character so the separator appended after the final cell does not
                // end the line.
                sb.Remove(sb.Length - 1, 1);
                sb.AppendLine();
            }

            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WriteCSVForHC(List<List<string>> results, int header)
        {
            //remove NOTICE headers for HC files...
            foreach (List<string> res in results)
                res.RemoveAt(1);

            // Runs after the removal above, so header and the row loop index the shortened lists,
            // and the caller's lists stay one entry shorter after return.
            DataTable table = new DataTable();
            foreach (List<string> column in results)
                table.Columns.Add(column[header], typeof(string));

            for (int row = 0; row < results[0].Count; row++)
            {
                object[] resultRow = new object[table.Columns.Count];
                int resultColumn = 0;
                foreach (List<string> column in results)
                {
                    resultRow[resultColumn] = Convert.ToString(column[row], CultureInfo.CurrentCulture);
                    resultColumn++;
                }
                table.Rows.Add(resultRow);
            }

            string listSep = CultureInfo.CurrentCulture.TextInfo.ListSeparator; //NOT EXCELS - can have different list separators (e.g. France... can use ';' etc)

            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in table.Rows)
            {
                int column = 0;
                while (column < table.Columns.Count)
                {
                    sb.Append(row[column] + listSep);
                    column++;
                }
                sb.Remove(sb.Length - 1, 1);
                sb.AppendLine();
            }

            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WriteDAT(List<List<string>> results, int header)
        {
            DataTable table = new DataTable();
            foreach (List<string> column in results)
                table.Columns.Add(column[header], typeof(string));

            for (int row = 0; row < results[0].Count; row++)
            {
                object[] resultRow = new object[table.Columns.Count];
                int resultColumn = 0;
                foreach (List<string> column in results)
                {
                    resultRow[resultColumn] = Convert.ToString(column[row], CultureInfo.InvariantCulture);
                    resultColumn++;
                }
                table.Rows.Add(resultRow);
            }

            string listSep = CultureInfo.InvariantCulture.TextInfo.ListSeparator;
            // Whatever the invariant list separator is, cells here are joined with a semicolon.
            listSep = ";";

            //Second line of file... List of Column names
            string header2 = "!Headers";

            StringBuilder sb = new StringBuilder();
            // Counts rows written, so only rows 0 and 1 get the prefix. The prefix goes straight
            // before the first cell with no separator, as in "!HeadersTime;Temp".
            int r = 0;
            foreach (DataRow row in table.Rows)
            {
                if (r < 2)
                    sb.Append(header2);
                int column = 0;
                while (column < table.Columns.Count)
                {
                    // Empty cells and cells holding NOTICE are written as #, so a row of Time, an
                    // empty cell and 5 becomes Time;#;5.
                    object c = row[column].Equals(string.Empty) || row[column].Equals("NOTICE") ? "#" : row[column];
                    sb.Append(c + listSep);
                    column++;
                }
                sb.Remove(sb.Length - 1, 1);
                sb.AppendLine();

                r++;
            }

            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteHighcharts(List<List<string>> results, string file)
        {
            // Both paths are relative to the working directory. The whole text of file replaces
            // the placeholder marker in the template, and the result goes to a fixed file name,
            // overwriting any earlier copy.
            string textChart = System.IO.File.ReadAllText(@"ResultsFrame/ResultsFrame.html");
            string readText = System.IO.File.ReadAllText(file);

            textChart = textChart.Replace("/*incl_series*/", readText);
            System.IO.File.WriteAllText(@"resultsexample_service_8bar.html", textChart);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGP(List<List<string>> results, string file)
        {
            // Counts the columns between the first and the last, for example 2 when there are four
            // columns; this number fills the plot-count placeholder.
            int timeColumns = results.Count - 2;
            string units = "";
            string name = "";
            string series = "";

            string textChart = System.IO.File.ReadAllText(@"ResultsFrame/ResultsFrame.gp");
            textChart = textChart.Replace("file.txt", "file.out"); //DataSets output file is .out
            textChart = textChart.Replace("$nmbrOfplots:int", timeColumns.ToString());
            // Each inner column gives its units from entry 0 and its name from entry 1. Every
            // column but the last adds one continued line, and the last adds two lines with no
            // trailing continuation. With four columns, i=1 writes file_2 and i=2 writes file_3
            // and file_4.
            for (int i = 1; i < results.Count - 1; i++)
            {
                units = results[i][0];
                name = results[i][1];

                if (i < results.Count - 2)
                    series += "`head -" + name + " " + file + " > file_" + (i + 1) + " -F'" + units + "'`, \"$0\" u 1:($0==0 ? NaN : $2) w l title '' , \\\n";
                else
                    series += "`head -" + name + " " + file + " > file_" + (i + 1) + " -F'" + units + "'`, \"$0\" u 1:($0==0 ? NaN : $2) w l title '' , \\\n`head - " +
                        file + " > file_" + (i + 2) + " -F'" + units + "'`, \"$0\" u 1:($0==0 ? NaN : $2) w l title ''";
            }
            // The generated lines replace the template's placeholder plot loop, and the result is
            // written to a separate file beside the template, which is left unchanged.
            textChart = textChart.Replace("plot for [value=3:$nmbrOfplots:1] word(files, value)", series);
            System.IO.File.WriteAllText(@"ResultsFrame/ResultsFrame2.gp", textChart);
        }
    }
}
