/*
 * A WinForms chart control that builds its titles, legend, series and axes from a ChartDTO and
 * exports them as a bitmap, a hash or clipboard content. ConfigureChart is the entry point: it
 * stores the DTO in aDiagramm, clears earlier content, then sets rendering, title, legend, data
 * and axes in that order, and installs a context menu whose items copy the image or a
 * tab-separated table. The scalingFactor field multiplies font, marker and column sizes;
 * CreateBitmapForExport raises it for one render and then sets it back to 1. GetValueY and its
 * wrappers turn mouse pixel positions into value texts with units read from the DTO. Most members
 * read aDiagramm, so they need a prior ConfigureChart call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using QuareTix.PV.Main.GUI;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Resources.Properties;
using System.Security.Cryptography;
using Encoder = System.Drawing.Imaging.Encoder;
using BravoMex.PV.Calculation.Services;

namespace BravoMex.PV.Desktop.WinForms.Chart
{
    /// <summary>
    /// 
    /// </summary>
    public class ChartPV : System.Windows.Forms.DataVisualization.Charting.Chart
    {
        #region Properties

        /// <summary>
        /// Settings of the last ConfigureChart call. SetData may write DataXY and UsedUnits back
        /// into it, and GetExportString, the GetAxisText overloads and GenerateHashFromBitmap read
        /// them afterwards; Dispose sets it to null.
        /// </summary>
        private ChartDTO aDiagramm;
        /// <summary>
        /// Multiplier for font sizes, marker sizes and column widths, read while the chart is being
        /// configured, so it must be set before ConfigureChart runs; the constructor starts it at
        /// 1.
        /// </summary>
        private int scalingFactor;

        /// <summary>
        /// 
        /// </summary>
        public Color[] Colors
        {
            // Passes straight through to the DTO, so reading or writing before ConfigureChart, or
            // after Dispose, throws a NullReferenceException.
            get { return aDiagramm.Colors; }
            set { aDiagramm.Colors = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        public void ClearAll()
        {
            // Every exception is swallowed, so a failure part-way leaves the later collections
            // uncleared without any sign to the caller.
            try
            {
                if (Titles != null)
                {
                    Titles.Clear();
                }

                if (Series != null)
                {
                    foreach (Series serie in Series)
                    {
                        // Each series is disposed before the collection is cleared, so its
                        // resources are released and not only unlinked from the chart.
                        serie.Dispose();
                    }

                    Series.Clear();
                }

                if (ChartAreas != null)
                {
                    ChartAreas.Clear();
                }

                if (Legends != null)
                {
                    Legends.Clear();
                }
            }
            catch
            {
                //Not handled
            }
        }

        /// <summary>
        /// Configures this <see cref="Chart" /> based on the settings specified in the <see cref="ChartDTO" />
        /// </summary>
        /// <param name="mydiagramm">Settings used to create the chart</param>
        public void ConfigureChart(ChartDTO mydiagramm)
        {
            // The order matters: ClearAll removes the earlier chart, SetData loads the points and
            // creates the first ChartArea if needed, and SetElements then reads Series[0] and the
            // axis ranges that those points produce.
            aDiagramm = mydiagramm;
            ClearAll();
            ConfigureRendering();
            SetTitle(aDiagramm.Titel);
            SetLegend(aDiagramm.Legende, aDiagramm.ChartType);
            SetData(aDiagramm);
            SetElements(aDiagramm);
            ConfigureContextMenu();
        }

        /// <summary>
        /// Erstellt ein Bitmap, das den Inhalt des Charts zeigt.
        /// </summary>
        /// <param name="scalingFactor">Gibt an, um welchen Faktor die Dimensionen des Bildes hochskaliert werden sollen. Default = 3</param>
        /// <param name="width">Gibt die Breite des Bildes vor der Hochskalierung an. Default = 964</param>
        /// <param name="height">Gibt die Höhe des Bildes vor der Hochskalierung an. Default = 600</param>
        /// <param name="XAxisStartsWithZero">
        /// Gibt an, ob das Bild bei 0 auf der X-Achse starten soll.
        /// Ist dieser Wert als "true" gesetzt, soll das X-Wert-Minimum als 0 gesetzt werden.
        /// Ist der Wert als "false" gesetzt, soll das X-Wert-Minimum die Zahl sein, die der Auto-Kalibrierung auf der X-Achse entsprechen würde.</param>
        /// <returns>Ein Bitmap das den Inhalt des Charts zeigt.</returns>
        public Bitmap CreateBitmapForExport(ChartDTO aDiagramm, int scalingFactor = 3, int width = 964, int height = 600, bool XAxisStartsWithZero = false)
        {
            // Set before ConfigureChart so every size is computed at export scale; with factor 3
            // the axis labels get 8*3 = 24 point fonts, line markers 27 and columns a PointWidth
            // of "60".
            this.scalingFactor = scalingFactor;

            ConfigureChart(aDiagramm);
            // Applied after ConfigureChart because configuration rebuilds the chart area and its
            // axes, which would discard an earlier setting.
            if (XAxisStartsWithZero)
            {
                this.ChartAreas[0].AxisX.Minimum = 0;
            }



            // The control itself is resized, with the defaults to 964*3 = 2892 by 600*3 = 1800
            // pixels, and it keeps that size after the method returns.
            this.Width = width * this.scalingFactor;
            this.Height = height * this.scalingFactor;

            Bitmap image = new Bitmap(this.Width, this.Height);
            // A drawing failure is only written to the console, so the caller then gets an empty
            // bitmap of the full size.
            try
            {
                this.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Reset to 1 and not to the earlier value, so the next ConfigureChart draws at normal
            // size while the current scaled layout stays on screen until then.
            this.scalingFactor = 1;
            return image;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="area"></param>
        /// <param name="series"></param>
        /// <param name="axisOffset"></param>
        /// <param name="labelsSize"></param>
        public void CreateYAxis(System.Windows.Forms.DataVisualization.Charting.Chart chart, ChartArea area, Series series, float axisOffset, float labelsSize)
        {
            // Adding new ChartArea
            ChartArea yAxisArea = chart.ChartAreas.Add("Haupt" + series.Name);
            // A separate Y axis for one series is made from two transparent areas stacked over
            // area: the first, "Haupt"+series name, takes over plotting the series with its axes
            // hidden; the second carries an invisible copy of the points only to show a scaled Y
            // axis titled and coloured for that series. For a series "Load" this gives areas
            // "HauptLoad" and "AxisHauptLoad" and a series "LoadAxis".
            yAxisArea.BackColor = Color.Transparent;
            yAxisArea.BorderColor = Color.Transparent;
            // Copying both rectangles gives the overlay fixed positions that match the base area
            // exactly, so the series lines up with the other plots.
            yAxisArea.Position.FromRectangleF(area.Position.ToRectangleF());
            yAxisArea.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());

            // Disabling regular axes
            yAxisArea.AxisX.MajorGrid.Enabled = false;
            yAxisArea.AxisX.MajorTickMark.Enabled = false;
            yAxisArea.AxisX.LabelStyle.Enabled = false;
            yAxisArea.AxisY.MajorGrid.Enabled = false;
            yAxisArea.AxisY.MajorTickMark.Enabled = false;
            yAxisArea.AxisY.LabelStyle.Enabled = false;
            // Copied so the overlay computes its Y range by the same rule as the base area.
            yAxisArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            // From here series.ChartArea names the first overlay, which is why the next area's
            // name and position are taken from it.
            series.ChartArea = yAxisArea.Name;

            // Adding new ChartArea
            ChartArea newArea = chart.ChartAreas.Add("Axis" + series.ChartArea);
            newArea.BackColor = Color.Transparent;
            newArea.BorderColor = Color.Transparent;
            newArea.Position.FromRectangleF(chart.ChartAreas[series.ChartArea].Position.ToRectangleF());
            newArea.InnerPlotPosition.FromRectangleF(chart.ChartAreas[series.ChartArea].InnerPlotPosition.ToRectangleF());

            // Declaring and adding new DataSeries to display the datapoints
            Series series2 = chart.Series.Add(series.Name + "Axis");
            series2.ChartType = series.ChartType;
            // Only the first Y value of each point is copied, which is enough to give the second
            // overlay's Y axis the same range as the plotted series.
            foreach (DataPoint point in series.Points)
            {
                series2.Points.AddXY(point.XValue, point.YValues[0]);
            }
            series2.IsVisibleInLegend = false;
            // Transparent and kept out of the legend so the copy draws nothing; it exists only to
            // scale newArea's Y axis.
            series2.Color = Color.Transparent;
            series2.BorderColor = Color.Transparent;
            series2.ChartArea = newArea.Name;

            // Configuring new ChartArea
            newArea.AxisX.LineWidth = 0;
            newArea.AxisX.MajorGrid.Enabled = false;
            newArea.AxisX.MajorTickMark.Enabled = false;
            newArea.AxisX.LabelStyle.Enabled = false;
            newArea.AxisY.MajorGrid.Enabled = false;
            newArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            newArea.AxisY.LabelStyle.Font = area.AxisY.LabelStyle.Font;
            newArea.AxisY.Title = series.Name;
            newArea.AxisY.TitleForeColor = series.Color;
            // ElementPosition values are percentages of the chart, so this moves the visible axis
            // axisOffset percent to the left of the plot and keeps labelsSize percent for its
            // labels.
            newArea.Position.X -= axisOffset;
            newArea.InnerPlotPosition.X += labelsSize;
        }

        /// <summary>
        /// Short form that always writes the "NEW" file and leaves the stored reference image
        /// untouched.
        /// </summary>
        public string GenerateHashFromBitmap(string fileName)
        {
            return GenerateHashFromBitmap(fileName, false);
        }

        /// <summary>
        /// Speichert die Bitmap und gibt einen MD5-Hash für die Bitmap zurück.
        /// </summary>
        public string GenerateHashFromBitmap(string fileName, bool saveNewChartsAsTestPositive)
        {
            Invalidate();

            // With fileName "Yield", true writes "TestData\Yield.bmp" and false writes
            // "TestData\YieldNEW.bmp"; the folder is relative, so it is resolved against the
            // current working directory.
            string imageName = (saveNewChartsAsTestPositive)
                                                               ? fileName + ".bmp"
                                                               : fileName + "NEW.bmp";
            string imageFile = "TestData\\" +
                               imageName;

            // An existing reference image is renamed with a timestamp, such as
            // "Yield_old_<time>.bmp", so a new reference never overwrites it; Replace changes
            // every ".bmp" in the path.
            if (saveNewChartsAsTestPositive && File.Exists(imageFile))
            {
                File.Move(imageFile,
                          imageFile.Replace(".bmp",
                                            "_old_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") +
                                            ".bmp"));
            }

            using (MemoryStream m = new MemoryStream())
            {
                // Re-runs ConfigureChart from the stored DTO at factor 2, giving 1928 by 1200
                // pixels; since DataXY is already filled, SetData skips the DataTable conversion,
                // and the control keeps the new size afterwards.
                Bitmap b = CreateBitmapForExport(aDiagramm, 2, 964, 600, false);

                b.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
                b.Save(imageFile, System.Drawing.Imaging.ImageFormat.Bmp);


                // The stream is rewound so the hash covers the in-memory BMP bytes; the 16-byte
                // MD5 digest becomes a 24-character Base64 string.
                m.Position = 0;
                return Convert.ToBase64String(MD5.Create().ComputeHash(m));
            }
        }

        /// <summary>
        /// !!! Denken Sie daran, die Einheit zu entfernen, wenn Sie diesen Wert verwenden, wenn er später verarbeitet werden soll (verwenden Sie QuareTix.Common.UnitConversion.Units.RegExValue) !!!
        /// </summary>
        /// <param name="x">Horizontal-Position</param>
        /// <param name="y">Vertikal-Position</param>
        /// <param name="YAchse">Die zu verwendende YAchsen-Area (AxisY, AxisY2)</param>
        /// <returns>
        /// 
        /// </returns>
        public KeyValuePair<string, string> GetValueY(double x, double y, Axis YAchse)
        {
            // Returns X text and Y text with units, or a pair of empty strings when either
            // conversion throws or a value lies outside its axis range. X always comes from the
            // first area's X axis, whichever Y axis is passed in.
            double xPos;

            try
            {
                xPos = ChartAreas[0].AxisX.PixelPositionToValue(x);
            }
            catch (Exception)
            {
                return new KeyValuePair<string, string>("", "");
            }

            // An infinite X or an X outside Minimum..Maximum means the pointer is outside the
            // plot, so no value is reported.
            if (Double.IsInfinity(xPos) || (xPos < ChartAreas[0].AxisX.Minimum || xPos > ChartAreas[0].AxisX.Maximum))
            {
                return new KeyValuePair<string, string>("", "");
            }

            double yPos;

            try
            {
                // Rounding to 3 decimals happens before the range test, so with Maximum 10 a raw
                // 10.0004 rounds to 10 and is still accepted.
                yPos = Math.Round(YAchse.PixelPositionToValue(y), 3);
            }
            catch (Exception)
            {
                return new KeyValuePair<string, string>("", "");
            }

            if ((yPos < YAchse.Minimum || yPos > YAchse.Maximum))
            {
                return new KeyValuePair<string, string>("", "");
            }

            // DateTime X values are stored as OLE Automation dates, so FromOADate restores them
            // and "G" prints the general date and time in the current culture; numeric X is
            // rounded to 3 decimals and gets the unit from the X title.
            if (Series[0].XValueType == ChartValueType.DateTime)
            {
                return new KeyValuePair<string, string>(DateTime.FromOADate(xPos).ToString("G"), yPos.ToString(CultureInfo.CurrentCulture) + " " + GetAxisText(YAchse));
            }
            else
            {
                return new KeyValuePair<string, string>(Math.Round(xPos, 3) + " " + GetAxisText(), yPos.ToString(CultureInfo.CurrentCulture) + " " + GetAxisText(YAchse));
            }
        }

        /// <summary>
        /// Reads the Y value against the primary axis of the first area.
        /// </summary>
        public KeyValuePair<string, string> GetValueY1(double x, double y)
        {
            return GetValueY(x, y, ChartAreas[0].AxisY);
        }

        /// <summary>
        /// Reads the Y value against the secondary axis of the first area, whose unit GetAxisText
        /// takes from UsedUnits[1] when there is one.
        /// </summary>
        public KeyValuePair<string, string> GetValueY2(double x, double y)
        {
            return GetValueY(x, y, ChartAreas[0].AxisY2);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// 
        /// </summary>
        private void ConfigureContextMenu()
        {
            // A new menu is built on each ConfigureChart call and replaces the earlier one; the
            // first item copies the image, the second the data table.
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem item = new ToolStripMenuItem(Resources.RS_Kopieren, BravoMex.Infrastructure.Resources.Properties.Images.kopieren, ToolStrip_Click);
            menu.Items.Add(item);
            ToolStripMenuItem itemExport = new ToolStripMenuItem(Resources.RS_TabelleInZwischenablageKopieren, BravoMex.Infrastructure.Resources.Properties.Images.kopieren, ToolStripExport_Click);
            menu.Items.Add(itemExport);
            ContextMenuStrip = menu;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="axis"></param>
        private void ConfigureAxisLabels(Axis axis)
        {
            // Declaring and adjusting font
            FontStyle style = FontStyle.Regular;

            //Vespa Schrift
            Font vespaFont = new Font(GuiConfig.Instance.AlsavexFont.Name, 8 * scalingFactor, style);

            // Labels and title share one font of 8*scalingFactor points and the same dark grey the
            // legend uses.
            Color AxisColor = Color.FromArgb(55, 55, 55);

            // Applying font and color to both axis
            axis.LabelStyle.Font = vespaFont;
            axis.TitleFont = vespaFont;
            axis.MajorTickMark.LineColor = AxisColor;
            axis.LineColor = AxisColor;
            axis.LabelStyle.ForeColor = AxisColor;
            axis.TitleForeColor = AxisColor;
            axis.MajorGrid.LineColor = System.Drawing.Color.LightGray;
        }

        private List<DataValueSeries> CreateListOfDataValueSeriesFromDataTable(DataTable dt)
        {
            List<DataValueSeries> HandedInSeries = new List<DataValueSeries>();

            foreach (DataRow dr in dt.Rows)
            {
                DataValueSeries thisSeries =
                new DataValueSeries();

                Dictionary<object, double> values = new Dictionary<object, double>();
                thisSeries.Values = values;
                int i = 0;
                foreach (object o in dr.ItemArray)
                {
                    string key = dt.Columns[i].ColumnName;
                    double value = Convert.ToDouble(o);
                    values.Add(key, value);
                    ++i;
                }
                thisSeries.YAxisType = AxisType.Primary;
                thisSeries.XValueType = ChartValueType.Double;
                thisSeries.Display = true;

                HandedInSeries.Add(thisSeries);
            }
            return HandedInSeries;
        }

        /// <summary>
        /// With the copy argument true the text stays on the clipboard after the program ends;
        /// failures are logged and not shown to the user.
        /// </summary>
        private void ToolStripExport_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            try
            {
                Clipboard.SetDataObject(GetExportString(), true);
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<ChartPV>().Error("Clipboard access failed", ex);
            }
        }

        /// <summary>
        /// Berechnet eine dunklere Farbe als die als Parameter angegebene.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private Color CalculateDarkerColor(Color color)
        {
            // Lowers each channel by 10 with a floor of 0 and drops any alpha, so (5, 100, 200)
            // becomes (0, 90, 190), fully opaque.
            int red = Math.Max(color.R - 10, 0);
            int blue = Math.Max(color.G - 10, 0);
            int green = Math.Max(color.B - 10, 0);
            return Color.FromArgb(red, blue, green);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="series"></param>
        /// <param name="mydiagramm"></param>
        /// <param name="seriesColor"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private Series ConfigureSeries(Series series, ChartDTO mydiagramm, Color seriesColor, int i)
        {
            // Starts with the DTO's chart type, PointWidth 20*scalingFactor and border 1; the
            // checks below then override these, and a later check wins over an earlier one.
            series.ChartType = mydiagramm.ChartType;
            series["PointWidth"] = (20 * scalingFactor).ToString();
            series.BorderWidth = 1;

            if (mydiagramm.ChartType == SeriesChartType.Line)
            {
                series.MarkerStyle = MarkerStyle.Circle;
                series.MarkerSize = 9 * scalingFactor;
                series.BorderWidth = 2;
            }


            if (mydiagramm.ChartType == SeriesChartType.Area)
            {
                series.MarkerStyle = MarkerStyle.None;
            }

            // Only stacked columns use YAxisIndex: entry 0 means primary, any other value
            // secondary, and the list needs an entry for index i.
            if (mydiagramm.YAxisIndex != null && mydiagramm.ChartType == SeriesChartType.StackedColumn)
                series.YAxisType =
                    (mydiagramm.YAxisIndex[i] == 0
                         ? AxisType.Primary
                         : AxisType.Secondary);

            // A series with Display false stays in the chart but is drawn transparent.
            if (mydiagramm.DataXY == null || mydiagramm.DataXY[i].Display)
            {
                Color color;

                // A non-empty colour from the caller wins; Colors[i] is used only when the passed
                // colour is empty.
                if (!seriesColor.IsEmpty)
                {
                    color = seriesColor;
                }
                else
                {
                    color = mydiagramm.Colors[i];
                }
                series.Color = color;

                series.BackGradientStyle = GradientStyle.LeftRight;
                // The gradient runs from the series colour to a copy 35 lighter per channel.
                series.BackSecondaryColor = CalculateLighterColor(color);

                if (mydiagramm.ChartType == SeriesChartType.Area)
                {
                    // Alpha 100 of 255 lets overlapping area series show through each other.
                    series.Color = Color.FromArgb(100, color);
                    series.BackGradientStyle = GradientStyle.TopBottom;
                    series.BackSecondaryColor = CalculateLighterColor(color);
                }

                // The count comes from the DataTable rows when there is a table, else from DataXY.
                int numberOfSeries = mydiagramm.Data != null ? mydiagramm.Data.Rows.Count : mydiagramm.DataXY != null ? mydiagramm.DataXY.Count : mydiagramm.DataXY.Count;

                const int MAX_NUMBER_OF_SERIES = 3;

                // In a Column chart with exactly 3 series the third, or with 4 the fourth, is
                // redrawn as a line with markers; with 3 series the two others get columns of
                // 40*scalingFactor through the branch below, while with 4 series the first three
                // keep 20.
                if ((numberOfSeries == MAX_NUMBER_OF_SERIES && i == 2) || (numberOfSeries == (MAX_NUMBER_OF_SERIES + 1) && i == 3))
                {
                    if (mydiagramm.ChartType == SeriesChartType.Column)
                    {
                        series.ChartType = SeriesChartType.Line;
                        series.MarkerStyle = MarkerStyle.Circle;
                        series.MarkerSize = 9 * scalingFactor;
                        series.BorderWidth = 2;
                    }
                }
                else if (mydiagramm.ChartType == SeriesChartType.Column && numberOfSeries == MAX_NUMBER_OF_SERIES)
                {
                    series["PointWidth"] = (40 * scalingFactor).ToString();
                    series.MarkerStyle = MarkerStyle.None;
                }

                if (mydiagramm.ChartType == SeriesChartType.StackedColumn || mydiagramm.ChartType == SeriesChartType.Column)
                {
                    // A single column series is set back to PointWidth 20*scalingFactor without
                    // markers.
                    if (numberOfSeries == 1)
                    {
                        series.MarkerStyle = MarkerStyle.None;
                        series["PointWidth"] = (20 * scalingFactor).ToString();
                    }
                }

                // Stacked columns split over two axes always get PointWidth 40*scalingFactor,
                // overriding the widths set above.
                if (mydiagramm.ChartType == SeriesChartType.StackedColumn && mydiagramm.YAxisIndex != null)
                {
                    series["PointWidth"] = (40 * scalingFactor).ToString();
                    series.MarkerStyle = MarkerStyle.None;
                }


            }
            else
            {
                series.Color = Color.Transparent;
            }
            return series;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="series"></param>
        /// <param name="legend"></param>
        /// <returns></returns>
        private string GetElementNameForLegends(int series, List<string> legend)
        {
            // Without legend entries the series index is the name, "0", "1" and so on; with
            // entries the list needs one for every index.
            string elementName = series.ToString(CultureInfo.InvariantCulture);
            if (legend.Count > 0)
            {
                elementName = legend[series];
            }

            return elementName;
        }

        /// <summary>
        /// Unit for the X-axis after Splitting out the name.
        /// e.g. for X-axis projected area BIPV{/Nutzfläche m²} m² will be returned.
        /// If there is no unit e.g EnergyFromGridKWh the "EnergyFromGridKWh" will be returned.
        /// </summary>
        /// <returns></returns>
        private string GetAxisText()
        {
            // With more than one slash only the part between the first and the second is returned,
            // so "a/b/c" gives "b".
            string unitText = ChartAreas[0].AxisX.Title;
            if (unitText.Contains("/"))
            {
                return unitText.Split(new string[] { "/" }, StringSplitOptions.None)[1];
            }
            return unitText;
        }
        private string GetAxisText(Axis yAxis)
        {
            // The primary axis uses UsedUnits[0] and Y2 uses UsedUnits[1] when there are at least
            // two; the list must not be empty, and the text after the first slash is cut out just
            // as for the X axis.
            string unitText = aDiagramm.UsedUnits[0];
            if (aDiagramm.UsedUnits.Count > 1 && yAxis.AxisName == AxisName.Y2)
            {
                unitText = aDiagramm.UsedUnits[1];
            }
            if (unitText.Contains("/"))
            {
                unitText = unitText.Split(new string[] { "/" }, StringSplitOptions.None)[1];
            }
            return unitText;
        }


        /// <summary>
        /// Konfiguriert die Achsen des Charts.
        /// </summary>
        /// <param name="mydiagramm"></param>
        private void SetElements(ChartDTO mydiagramm)
        {
            // Makes sure ChartAreas[0] exists before its axes are read below.
            if (ChartAreas.Count == 0)
            {
                ChartAreas.Add(new ChartArea());
            }

            Axis xAxis = ChartAreas[0].AxisX;
            Axis yAxis = ChartAreas[0].AxisY;

            xAxis.Title = mydiagramm.BeschriftungXAchse;
            // With margins off the first and last points sit on the plot edges.
            xAxis.IsStartedFromZero = true;
            xAxis.IsMarginVisible = false;
            xAxis.MajorGrid.Enabled = false;

            // -1 leaves the interval automatic; any other value fixes both label and tick spacing.
            if (mydiagramm.IntervalXAchse != -1)
            {
                xAxis.LabelStyle.Interval = mydiagramm.IntervalXAchse;
                xAxis.MajorTickMark.Interval = mydiagramm.IntervalXAchse;
            }
            ConfigureAxisLabels(xAxis);
            ConfigureAxisLabels(yAxis);
            // Y2 is styled even when no series uses it, so it looks like Y whenever it appears.
            ConfigureAxisLabels(ChartAreas[0].AxisY2);

            ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
            ChartAreas[0].AxisY2.MinorGrid.Enabled = false;
            ChartAreas[0].AxisY2.TextOrientation = TextOrientation.Rotated270;
            // Computes the axis ranges from the loaded points so that the Minimum and Maximum
            // checks below read the actual ranges.
            ChartAreas[0].RecalculateAxesScale();

            if (Series.Count > 0)
            {
                if (Series[0].XValueType == ChartValueType.DateTime)
                {
                    //Datum
                    ChartAreas[0].AxisX.LabelStyle.Format = "M";
                    // DateTime axes count in days, so a span under 3 switches the labels from
                    // month-day format "M" to short time "t".
                    if (ChartAreas[0].AxisX.Maximum - ChartAreas[0].AxisX.Minimum < 3) //3 Tage
                        ChartAreas[0].AxisX.LabelStyle.Format = "t";
                }

                if (mydiagramm.ChartType == SeriesChartType.StackedColumn)
                {
                    // Both Y axes get the combined range so primary and secondary stacks share one
                    // scale; Y at 0..50 and Y2 at 0..120 both become 0..120. A negative minimum or
                    // a zero maximum leaves them unchanged.
                    double minY = Math.Min(ChartAreas[0].AxisY.Minimum, ChartAreas[0].AxisY2.Minimum);
                    double maxY = Math.Max(ChartAreas[0].AxisY.Maximum, ChartAreas[0].AxisY2.Maximum);

                    if (minY >= 0 && maxY != 0)
                    {
                        ChartAreas[0].AxisY.Minimum = minY;
                        ChartAreas[0].AxisY2.Minimum = minY;
                        ChartAreas[0].AxisY.Maximum = maxY;
                        ChartAreas[0].AxisY2.Maximum = maxY;
                    }
                }

                if (mydiagramm.ChartType == SeriesChartType.FastLine)
                {
                    // A FastLine axis from 0 to below 1, such as for all-zero data, is widened to
                    // 0..1 so the axis still has a usable range.
                    if (ChartAreas[0].AxisY.Maximum < 1 && ChartAreas[0].AxisY.Minimum == 0)
                    {
                        ChartAreas[0].AxisY.Maximum = 1;
                    }
                    if (ChartAreas[0].AxisY2.Maximum < 1 && ChartAreas[0].AxisY2.Minimum == 0)
                    {
                        ChartAreas[0].AxisY2.Maximum = 1;
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="legend"></param>
        /// <param name="type"></param>
        private void SetLegend(List<string> legend, SeriesChartType type)
        {
            // Stacked charts list legend items in series order; other types leave the order to the
            // control.
            LegendItemOrder order;
            switch (type)
            {
                case SeriesChartType.StackedBar:
                case SeriesChartType.StackedColumn:
                    order = LegendItemOrder.SameAsSeriesOrder;
                    break;
                default:
                    order = LegendItemOrder.Auto;
                    break;
            }

            // A legend is added only when there are legend texts; ConfigureChart clears Legends
            // just before, so the count is 0 there. Its font is 7.2*scalingFactor points.
            if (Legends.Count != 1 && legend.Count > 0)
            {
                Legends.Add(new Legend
                {
                    Font = new Font(GuiConfig.Instance.AlsavexFont.Name, 7.2f * scalingFactor),
                    TitleForeColor = Color.FromArgb(55, 55, 55),
                    ForeColor = Color.FromArgb(55, 55, 55),
                    Docking = Docking.Bottom,
                    LegendItemOrder = order
                });
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mydiagramm"></param>
        private void SetData(ChartDTO mydiagramm)
        {
            // Ensures the first area exists, because axis titles are written below.
            if (ChartAreas.Count == 0)
            {
                ChartAreas.Add(new ChartArea());
            }

            ChartValueType axisType;

            // When the DTO only has a DataTable, the series are built from it and the results are
            // written back into the DTO, so a later ConfigureChart with the same DTO skips this.
            // UsedUnits then holds the distinct UnitDisplay values in first-seen order; a DTO that
            // arrives with DataXY must already carry UsedUnits.
            if (mydiagramm.DataXY == null)
            {
                mydiagramm.DataXY = CreateListOfDataValueSeriesFromDataTable(mydiagramm.Data);

                mydiagramm.UsedUnits = new List<string>();

                foreach (DataValueSeries source in mydiagramm.DataXY)
                {
                    int i = mydiagramm.DataXY.IndexOf(source);
                    string elementAt = GetElementNameForLegends(i, mydiagramm.Legende);
                    string temp = mydiagramm.Legende.Count > 0 ? elementAt : mydiagramm.BeschriftungOhneEinheitYAchse;
                    // Legend "PV" and unit "kWh" give the text "PV [kWh]" for SeriesUnitInfo;
                    // without legend texts the Y label takes the legend's place.
                    temp = temp + " [" + mydiagramm.EinheitYAchse + "]";

                    source.SeriesInfo = new SeriesUnitInfo(temp);
                    if (!mydiagramm.UsedUnits.Contains(source.SeriesInfo.UnitDisplay))
                    {
                        mydiagramm.UsedUnits.Add(source.SeriesInfo.UnitDisplay);
                    }
                }
            }

            // The X value type of the first series is applied to every series.
            axisType = mydiagramm.DataXY[0].XValueType;

            foreach (DataValueSeries source in mydiagramm.DataXY)
            {
                int i = mydiagramm.DataXY.IndexOf(source);
                Series series = new Series(GetElementNameForLegends(i, mydiagramm.Legende));
                series.XValueType = axisType;

                // A series without unit info or with the first unit goes on the primary axis,
                // whose title is rewritten for each such series, so the last one decides it; any
                // other unit goes on Y2, titled with UsedUnits[1].
                if (source.SeriesInfo == null || source.SeriesInfo.UnitDisplay == mydiagramm.UsedUnits[0])
                {
                    series.YAxisType = AxisType.Primary;
                    ChartAreas[0].AxisY.Title = GetNewYAxisLabel(mydiagramm.EinheitYAchse, mydiagramm.BeschriftungOhneEinheitYAchse, source.SeriesInfo?.UnitDisplay);
                }
                else
                {
                    series.YAxisType = AxisType.Secondary;
                    series.BorderDashStyle = ChartDashStyle.Solid;
                    series.BorderWidth = 1;
                    ChartAreas[0].AxisY2.Title = mydiagramm.UsedUnits[1];
                }

                // Doughnut slices get no labels and start at 270 degrees.
                if (mydiagramm.ChartType == SeriesChartType.Doughnut)
                {
                    series["PieLabelStyle"] = "Disabled";
                    series["PieStartAngle"] = "270";
                }

                // A series with more than 35040 values keeps only every tenth one, indices 0, 10,
                // 20 and so on, so 35041 values give 3505 points.
                bool doReduce = source.Values.Count > 35040;
                int zaehler = -1;
                foreach (var keyValuePair in source.Values)
                {
                    ++zaehler;
                    if (!doReduce || zaehler % 10 == 0)
                    {
                        DataPoint point = new DataPoint();
                        double yValue = keyValuePair.Value;
                        object xValue = keyValuePair.Key;
                        // The tooltip shows the series name, or the Y label when there is no
                        // legend, with the value rounded to 1 decimal and the Y unit.
                        point.SetValueXY(xValue, yValue);
                        string name = mydiagramm.Legende.Count > 0 ? series.Name : mydiagramm.BeschriftungOhneEinheitYAchse;
                        point.ToolTip = String.Format(Resources.TT_Chart, name, yValue.Round(1), mydiagramm.EinheitYAchse);

                        if (mydiagramm.ChartType == SeriesChartType.Doughnut)
                        {
                            point.BackGradientStyle = GradientStyle.None;
                            // Slice colours cycle through Colors by the raw value index, which
                            // also counts values skipped by the reduction.
                            point.Color = mydiagramm.Colors[zaehler % mydiagramm.Colors.Length];
                            point.ToolTip = String.Format(Resources.TT_DiagrammTooltip, keyValuePair.Key.ToString(), yValue.Round(1), mydiagramm.EinheitYAchse);
                        }

                        series.Points.Add(point);
                    }
                }

                // Erzwingen GC um Speichernutzung zu minimieren
                GC.Collect();

                // Finalizer blockieren bevor fortgesetzt wird
                GC.WaitForPendingFinalizers();

                // Series colours cycle through Colors, so with 5 colours the sixth series gets
                // Colors[0]; a colour in the series info overrides this.
                Color seriesColor = mydiagramm.Colors[i % mydiagramm.Colors.Length];
                if (source.SeriesInfo != null && !source.SeriesInfo.SeriesColor.IsEmpty)
                    seriesColor = source.SeriesInfo.SeriesColor;
                // Series names must be distinct, so duplicates get trailing spaces: two legend
                // entries "A" become "A" and "A ".
                while (!Series.IsUniqueName(series.Name))
                {
                    series.Name = series.Name + " ";
                }
                Series.Add(ConfigureSeries(series, mydiagramm, seriesColor, i));

            }
        }


        /// <summary>
        /// Adds one title with a font of 10*scalingFactor points; ConfigureChart clears the earlier
        /// titles first.
        /// </summary>
        private void SetTitle(string title)
        {
            Titles.Add(new Title(title)
            {
                Font = new Font("Segoe UI", (10 * scalingFactor)),
                ForeColor = GuiConfig.Instance.HeadersAndDiagram
            });
        }

        /// <summary>
        /// Berechnet eine hellere Farbe als die als Parameter angegebene.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private Color CalculateLighterColor(Color color)
        {
            // Raises each channel by 35 with a cap of 255 and drops any alpha, so (240, 100, 0)
            // becomes (255, 135, 35).
            int red = Math.Min(color.R + 35, 255);
            int blue = Math.Min(color.G + 35, 255);
            int green = Math.Min(color.B + 35, 255);
            return Color.FromArgb(red, blue, green);
        }

        private string GetExportString()
        {
            // Builds a tab-separated table: header rows first, then one row per value of the first
            // series, with each later series adding its columns to the same rows. Numeric X series
            // A (x 1, 2) and B (x 1, 2, 3) without legend give rows "X\tuA\tX\tuB",
            // "1\ta1\t1\tb1", "2\ta2\t2\tb2" and "\t\t3\tb3".
            const string separator = "\t";
            const string newLine = "\r\n";
            double parsedDouble;
            List<string> rows = new List<string>();

            // Check if XValue is a double (category-diagrams (i.e. PowerRadiationStatistics/EnergySumProductions/..) are NOT export with X-Value
            // The values cell heads the legend row, so a chart without legend starts with the unit row.
            if (aDiagramm.Legende.Count > 0 && double.TryParse(aDiagramm.DataXY.First().Values.First().Key.ToString(), out parsedDouble) == false)
            {
                rows.Add(Resources.RS_Werte);
            }
            else
                rows.Add("");

            // With legend texts a second header row is reserved, which holds the unit headers in
            // category charts.
            if (aDiagramm.Legende.Count > 0)
            {
                rows.Add("");
            }

            // Empty for the first series and a tab after it, so each series after the first starts
            // its header and values with a separator.
            var separatorForSecondRow = "";

            foreach (DataValueSeries value in aDiagramm.DataXY)
            {
                var currentRowPointer = 0;
                var parameterStringAtIndex = aDiagramm.DataXY.IndexOf(value);
                string element = GetElementNameForLegends(parameterStringAtIndex, aDiagramm.Legende);
                // In category charts the legend name goes to the first row and the unit header
                // moves down one row.
                if (aDiagramm.Legende.Count > 0 && double.TryParse(value.Values.First().Key.ToString(), out parsedDouble) == false)
                {
                    rows[currentRowPointer] += separator + element;
                    currentRowPointer++;
                }
                // An empty X label on a DateTime series is replaced by Resources.RS_Zeit.
                string xText = aDiagramm.BeschriftungXAchse.IsEmpty() && value.XValueType == ChartValueType.DateTime ? Resources.RS_Zeit : aDiagramm.BeschriftungXAchse;

                // An empty unit text is rebuilt from the DTO's Y label and unit; a null series
                // info leaves yText null, which the fallback below replaces with a used unit.
                var yText = value.SeriesInfo?.UnitDisplay == string.Empty ? GetNewYAxisLabel(aDiagramm.EinheitYAchse, aDiagramm.BeschriftungOhneEinheitYAchse, value.SeriesInfo?.UnitDisplay) : value.SeriesInfo?.UnitDisplay;

                if (yText.IsEmpty())
                {
                    yText = aDiagramm.UsedUnits[0];
                    if (aDiagramm.UsedUnits.Count > 1 && value.SeriesInfo?.UnitDisplay == aDiagramm.UsedUnits[1])
                    {
                        yText = aDiagramm.UsedUnits[1];
                    }
                }

                // The first series and numeric X series write an X and a Y header; later category
                // series share the first series' X column and write only Y.
                if (parameterStringAtIndex == 0 || double.TryParse(value.Values.First().Key.ToString(), out parsedDouble) == true)
                {
                    rows[currentRowPointer] += separatorForSecondRow + xText + separator + yText;
                }
                else
                {
                    rows[currentRowPointer] += separatorForSecondRow + yText;
                }


                // The first series adds one empty row per value, which sets the row count used by
                // the padding below.
                if (aDiagramm.DataXY.IndexOf(value) == 0)
                {
                    foreach (var keyValuePair in value.Values)
                    {
                        rows.Add("");
                    }
                }

                currentRowPointer++;

                foreach (var keyValuePair in value.Values)
                {
                    var yValue = keyValuePair.Value;
                    // X text followed by a tab is written for the first series and for numeric
                    // keys; category series after the first write only the value.
                    object xValue = parameterStringAtIndex == 0 || double.TryParse(keyValuePair.Key.ToString(), out parsedDouble) == true ? keyValuePair.Key?.ToString() + separator : "";

                    // A series longer than the rows so far starts a new row padded with two tabs
                    // per earlier series, so its values line up under its own header.
                    if (currentRowPointer > rows.Count - 1)
                    {
                        rows.Add("");
                        for (var i = 0; i < parameterStringAtIndex; i++)
                        {
                            rows[currentRowPointer] += separator + separator;
                        }
                        rows[currentRowPointer] += xValue + yValue.ToString();
                    }
                    else
                    {
                        rows[currentRowPointer] += separatorForSecondRow + xValue + yValue;
                    }
                    currentRowPointer++;
                }

                // Rows past the end of a shorter series get two tabs, keeping later series'
                // columns aligned.
                if (currentRowPointer < rows.Count)
                {
                    for (var i = currentRowPointer; i < rows.Count; i++)
                    {
                        rows[i] += separator + separator;
                    }
                }

                // From the second series on every header and value is preceded by a tab.
                separatorForSecondRow = separator;
            }

            return string.Join(newLine, rows.ToArray());
        }

        /// <summary>
        /// Antialiasing on everything and 300 DPI rendering apply to both screen drawing and
        /// export.
        /// </summary>
        private void ConfigureRendering()
        {
            AntiAliasing = AntiAliasingStyles.All;
            RenderingDpiX = 300;
            RenderingDpiY = 300;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="reqSecYAxis"></param>
        /// <param name="mydiagramm"></param>
        private void SetYAxisAndTitle(bool reqSecYAxis, ChartDTO mydiagramm)
        {
            // With a secondary axis needed, the main area is shifted right and each series after
            // the first gets its own axis via CreateYAxis. For 3 series the offset is 8 + 8*2 =
            // 24, giving the area X 24 and width 76, and the extra axes use offsets 16 and 24.
            if (reqSecYAxis)
            {
                const int yLabelSize = 8;
                const int spaceBetweenAxis = 8;

                int numberOfSeries = Series.Count;
                int yAxisOffset = 0;

                if (numberOfSeries > 1)
                {
                    yAxisOffset = spaceBetweenAxis + (spaceBetweenAxis * (numberOfSeries - 1));
                }

                ChartAreas[0].Position = new ElementPosition(yAxisOffset, 10, 100 - yAxisOffset, 80);
                float plotYOffset = 7; //Abstand von der linken Seite des Charts bis zum nullten Strich der Y-Achse
                ChartAreas[0].InnerPlotPosition = new ElementPosition(plotYOffset, 0, 90, 90);

                int newYAxisOffset = spaceBetweenAxis * 2;

                for (int i = 1; i < numberOfSeries; i++)
                {
                    CreateYAxis(this, ChartAreas[0], Series[i], newYAxisOffset, yLabelSize);
                    newYAxisOffset += spaceBetweenAxis;
                }
            }
            else
            {
                // Walking backwards keeps RemoveAt from shifting entries not yet visited; series
                // whose names contain "Axis" are removed and the rest are moved to the area named
                // "Axis".
                for (int i = Series.Count - 1; i >= 0; i--)
                {
                    Series[i].ChartArea = "Axis";
                    if (Series[i].Name.Contains("Axis"))
                    {
                        Series.RemoveAt(i);
                    }
                }
                // All areas beyond the first are dropped before the area named "Main" is set back
                // to automatic layout.
                while (ChartAreas.Count > 1)
                {
                    ChartAreas.RemoveAt(1);
                }

                ChartAreas["Main"].Position.Auto = true;
                ChartAreas["Main"].InnerPlotPosition.Auto = true;
            }
        }

        private void ToolStrip_Click(object sender, EventArgs e)
        {
            // SetImage is called inside the using block because a Bitmap read from a stream needs
            // that stream open while it is used.
            using (MemoryStream m = new MemoryStream())
            {
                SaveImage(m, ChartImageFormat.Bmp);
                m.Position = 0;
                Bitmap b = new Bitmap(m);
                try
                {
                    Clipboard.SetImage(b);
                }
                catch (Exception ex)
                {
                    AlsavexLoggingConfiguration.GetLogger<ChartPV>().Error("Clipboard access failed", ex);
                }
            }
        }

        /// <summary>
        /// Setzt die Beschriftung der Y-Achse aus Beschriftung und Einheit zusammen.
        /// </summary>
        /// <param name="einheitYAchse"></param>
        /// <param name="beschriftungOhneEinheitYAchse"></param>
        /// <param name="seriesUnitDisplay"></param>
        /// <returns></returns>
        private string GetNewYAxisLabel(string einheitYAchse, string beschriftungOhneEinheitYAchse, string seriesUnitDisplay)
        {
            // Label and unit together give label, resource text and unit; with both empty the
            // series unit is returned, and a null series unit comes back as null; otherwise the
            // two are joined directly.
            if (beschriftungOhneEinheitYAchse != string.Empty && einheitYAchse != string.Empty)
            {
                return beschriftungOhneEinheitYAchse + " " + Resources.RS_TextInEinheit_AbstandInMeter + " " + einheitYAchse;
            }

            if (beschriftungOhneEinheitYAchse == string.Empty && einheitYAchse == string.Empty && seriesUnitDisplay != string.Empty)
                return seriesUnitDisplay;

            return beschriftungOhneEinheitYAchse + einheitYAchse;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// 
        /// </summary>
        public void Dispose()
        {
            // DataXY is replaced on the caller's DTO object, so any other holder of that DTO also
            // sees an empty list.
            if (aDiagramm != null)
            {
                aDiagramm.DataXY = new List<DataValueSeries>();
            }

            try
            {
                if (Series != null)
                {
                    Series.Clear();
                    Series.Dispose();
                }
            }
            catch (Exception)
            {
                //Not Handled
            }
            // The DTO is dropped before ClearAll and the base disposal, and a forced collection
            // then follows.
            aDiagramm = null;
            ClearAll();
            base.Dispose();

            // Erzwingen GC um Speichernutzung zu minimieren
            GC.Collect();

            // Finalizer blockieren bevor fortgesetzt wird
            GC.WaitForPendingFinalizers();
        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        public ChartPV()
        {
            // Starts at 1 so interactive charts are drawn at normal size until an export scales
            // them.
            scalingFactor = 1;
        }
    }
}
