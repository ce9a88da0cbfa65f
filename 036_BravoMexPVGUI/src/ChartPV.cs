/*
 * Builds the whole content of a WinForms chart control from a ChartDTO passed to ConfigureChart.
 * That call clears old titles, series, areas and legends, then sets rendering, title, legend,
 * series, axes and a context menu, in that order. The DTO is kept in the diagram field and read
 * again by the color property, the pixel-to-value readout, the clipboard table export and the
 * image hashing. The scalingFactor field multiplies fonts, marker sizes and bar widths;
 * CreateBitmapForExport raises it for one render to draw a larger image and then sets it back to
 * 1. Data arrives either as a DataTable, converted row by row into value series with unit
 * captions, or as ready DataXY series; a series whose unit differs from the first used unit goes
 * onto the secondary y-axis.
 */
namespace BravoMex.PV.GUI
{
    using QuareTix.Common;
    using QuareTix.Common.Forms;
    using QuareTix.Common.Logger;
    using QuareTix.PV.Main.GUI;
    using System.Collections.Generic;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Windows.Forms;
    using System.Data;
    using System.Globalization;
    using BravoMex.Infrastructure.Resources.Properties;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;

    /// <summary>Represents a chart control.</summary>
    /// <remarks></remarks>
    public class ChartPV : Chart
    {
        /// <summary>The diagram.</summary>
        /// <remarks></remarks>
        private ChartDTO diagram;

        /// <summary>The scaling factor.</summary>
        private int scalingFactor;

        /// <summary>Initializes a new instance of the <see cref="ChartPV"/> class.</summary>
        public ChartPV()
        {
            // A factor of 1 is normal screen size; only CreateBitmapForExport changes it, and it
            // restores 1 when done.
            this.scalingFactor = 1;
        }

        /// <summary>Gets or sets the custom colors.</summary>
        /// <value>The colors</value>
        /// <remarks></remarks>
        public Color[] Colors
        {
            get
            {
                // The diagram field is only set in ConfigureChart, so reading this before that
                // call dereferences null and throws NullReferenceException.
                return this.diagram.Colors;
            }

            set
            {
                // Writes into the stored DTO only; already created series keep their colors until
                // the next ConfigureChart reads the palette again.
                this.diagram.Colors = value;
            }
        }

        /// <summary>Clears the chart.</summary>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearAll()
        {
            // Any exception while clearing is swallowed, so ClearAll never throws but may leave
            // the chart partly cleared.
            try
            {
                // Titles
                if (this.Titles != null)
                {
                    this.Titles.Clear();
                }

                // Series
                if (this.Series != null)
                {
                    // dispose series
                    foreach (var series in this.Series)
                    {
                        // Each series is disposed before the collection is emptied, so series
                        // objects taken from an earlier configuration must not be used afterwards.
                        series.Dispose();
                    }

                    this.Series.Clear();
                }

                // Chart areas
                if (this.ChartAreas != null)
                {
                    // With every area removed, CreateSeries and ConfigureAxes each add a fresh
                    // default area when the count is zero, so they can rely on ChartAreas[0].
                    this.ChartAreas.Clear();
                }

                // legends
                if (this.Legends != null)
                {
                    this.Legends.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>Konfiguriert das Chart-Control.</summary>
        /// <param name="mydiagramm">Das Chart.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConfigureChart(ChartDTO mydiagramm)
        {
            // Stored first because the later steps and the readout, export and hash methods all
            // read this field; CreateSeries also writes DataXY and UsedUnits back into this same
            // DTO.
            this.diagram = mydiagramm;
            // Clearing before building keeps repeated calls from stacking titles, series and
            // legends on top of the previous configuration.
            this.ClearAll();

            this.SetRenderingOptions();
            // Title, legend, series and axis fonts all read scalingFactor at this point, which is
            // why CreateBitmapForExport sets the factor before calling here.
            this.CreateTitle(this.diagram.Titel);

            // Legende
            this.ConfigureLegend(this.diagram.Legende, this.diagram.ChartType);

            // Series must exist before ConfigureAxes, which checks Series[0].XValueType and
            // recalculates axis scales from the added points.
            this.CreateSeries(this.diagram);
            this.ConfigureAxes(this.diagram);
            this.CreateContextMenu();
        }

        /// <summary>Creates a bitmap image from the chart.</summary>
        /// <param name="aDiagramm">The current chart object.</param>
        /// <param name="scalingFactor">Factor to be used when scaling the bitmap.</param>
        /// <returns>The resulting bitmap image.</returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap CreateBitmapForExport(ChartDTO aDiagramm, int scalingFactor)
        {
            // Set before ConfigureChart so every size built during configuration is multiplied;
            // with factor 2 the bitmap is 1928 by 1200 pixels and the title font is 20 points.
            this.scalingFactor = scalingFactor;
            this.ConfigureChart(aDiagramm);

            // Base export size is 964 by 600 pixels, scaled by the factor.
            this.Width = 964 * this.scalingFactor;
            this.Height = 600 * this.scalingFactor;
            // The bitmap is allocated before drawing; if DrawToBitmap throws, only the message
            // goes to the console and the undrawn bitmap is still returned.
            Bitmap bitmap = new Bitmap(this.Width, this.Height);

            try
            {
                // DrawToBitmap
                this.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            // Restoring 1 makes later ConfigureChart calls draw at normal size; the control keeps
            // the enlarged Width and Height and the series built at the export factor until it is
            // configured again.
            this.scalingFactor = 1;
            return bitmap;
        }

        /// <summary>Creates one and only one YAxis for a series.</summary>
        /// <param name="chart">Chart.</param>
        /// <param name="area">ChartArea.</param>
        /// <param name="series">Series.</param>
        /// <param name="axisOffset">Offset for YAxis.</param>
        /// <param name="labelsSize">Labels offset for Chart InnerPlot.</param>
        public void CreateYAxis(Chart chart, ChartArea area, Series series, float axisOffset, float labelsSize)
        {
            // Adds one extra y-axis for a series by stacking two transparent areas over the main
            // area: the first takes over the series and hides its own axes, the second holds an
            // invisible copy of the points and shows the y-axis, shifted left of the plot.
            var ya = chart.ChartAreas.Add("YAchse" + series.Name);
            ya.BackColor = Color.Transparent;
            ya.BorderColor = Color.Transparent;
            // Copying both rectangles from the main area makes the overlay cover exactly the same
            // plot region, so the moved series lines up with the others.
            ya.Position.FromRectangleF(area.Position.ToRectangleF());
            ya.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());
            ya.AxisX.MajorGrid.Enabled = false;
            ya.AxisX.MajorTickMark.Enabled = false;
            ya.AxisX.LabelStyle.Enabled = false;
            ya.AxisY.MajorGrid.Enabled = false;
            ya.AxisY.MajorTickMark.Enabled = false;
            ya.AxisY.LabelStyle.Enabled = false;
            // Keeps the overlay's scale starting at zero exactly when the main y-axis does, so
            // curves stay comparable.
            ya.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;

            // Moving the series into the overlay gives it its own y scale instead of the main
            // area's.
            series.ChartArea = ya.Name;

            // The name is built from the overlay's name; for a series named Temp the areas become
            // YAchseTemp and DataYAchseTemp.
            var areaData = chart.ChartAreas.Add("Data" + series.ChartArea);
            areaData.BackColor = Color.Transparent;
            areaData.BorderColor = Color.Transparent;
            // Position is taken from the overlay just created, which already matches the main
            // area.
            areaData.Position.FromRectangleF(chart.ChartAreas[series.ChartArea].Position.ToRectangleF());
            areaData.InnerPlotPosition.FromRectangleF(chart.ChartAreas[series.ChartArea].InnerPlotPosition.ToRectangleF());

            // The copy's name ends in _Daten; ConfigureMultipleYAxes removes series with that
            // marker when it switches back to a single y-axis.
            var newSeries = chart.Series.Add(series.Name + "_Daten");
            newSeries.ChartType = series.ChartType;

            foreach (DataPoint point in series.Points)
            {
                // Only the first y value of each point is copied, which is enough for the copy's
                // axis to scale like the original.
                newSeries.Points.AddXY(point.XValue, point.YValues[0]);
            }

            newSeries.IsVisibleInLegend = false;
            // The copy is fully transparent and kept out of the legend, so it only drives the
            // visible axis scale while the original series remains what the user sees.
            newSeries.Color = Color.Transparent;
            newSeries.BorderColor = Color.Transparent;
            newSeries.ChartArea = areaData.Name;
            
            // The data area's x-axis is hidden so only its y-axis appears beside the main plot.
            areaData.AxisX.LineWidth = 0;
            areaData.AxisX.MajorGrid.Enabled = false;
            areaData.AxisX.MajorTickMark.Enabled = false;
            areaData.AxisX.LabelStyle.Enabled = false;

            // FÜR YACHSE
            areaData.AxisY.MajorGrid.Enabled = false;
            areaData.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            areaData.AxisY.LabelStyle.Font = area.AxisY.LabelStyle.Font;
            // The axis is titled with the series name in the series color, so the reader can match
            // each extra axis to its curve.
            areaData.AxisY.Title = series.Name;
            areaData.AxisY.TitleForeColor = series.Color;

            // Moving the area left by axisOffset percent puts its axis outside the main plot, and
            // moving the inner plot right by labelsSize leaves room for its labels;
            // ConfigureMultipleYAxes passes offsets 16, 24, 32 and so on with a label size of 8.
            areaData.Position.X -= axisOffset;
            areaData.InnerPlotPosition.X += labelsSize;
        }

        /// <summary>Generates a hash for the chart image</summary>
        /// <param name="fileName">Base filename for images.</param>
        /// <returns>Hash (string) representing the past chart image.</returns>
        public string GenerateHashFromBitmap(string fileName)
        {
            // Uses the non-saving mode, so the image is written to a _Test.bmp file and no
            // existing reference is backed up.
            return this.GenerateHashFromBitmap(fileName, false);
        }

        /// <summary>Generates a hash for the chart image</summary>
        /// <param name="fileName">Base filename for images.</param>
        /// <param name="saveNewChartsAsTestPositive">Save new hashes (charts) to files for use within positive tests</param>
        /// <returns>Hash (string) representing the past chart image.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GenerateHashFromBitmap(string fileName, bool saveNewChartsAsTestPositive)
        {
            // Invalidate only requests a repaint; the hashed image comes from the fresh render in
            // CreateBitmapForExport below.
            this.Invalidate();

            // For a fileName of Chart1 this yields Chart1_Test.bmp, or Chart1_TestPositive.bmp
            // when saving a new reference.
            string filenameBase = saveNewChartsAsTestPositive ? fileName + "_TestPositive.bmp" : fileName + "_Test.bmp";
            // The Resources folder is located under the directory returned by Directory.GetParent
            // for the application base path.
            string resourcesPathName = System.IO.Directory.GetParent(AppDomain.CurrentDomain.SetupInformation.ApplicationBase).FullName + "\\Resources\\";
            string filename = resourcesPathName + filenameBase;

            // Handle new charts as test positives            
            if (saveNewChartsAsTestPositive && File.Exists(filename))
            {
                // Backup the old one
                System.IO.File.Move(filename, filename.Replace("_TestPositive", "_TestPositiveBackup" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_TestPositive"));
            }

            using (var ms = new MemoryStream())
            {
                // Create hash for chart to look if current test result is equal to old test results
                Bitmap bitmap = this.CreateBitmapForExport(this.diagram, 2);
                bitmap.Save(ms, ImageFormat.Bmp);
                bitmap.Save(filename, ImageFormat.Bmp);
                // Rewinding is required because Save leaves the stream at its end, and hashing
                // from there would digest no bytes.
                ms.Position = 0;
                // The MD5 digest is returned as Base64, so identical BMP output gives identical
                // strings that can be compared directly.
                return Convert.ToBase64String(MD5.Create().ComputeHash(ms));
            }
        }

        /// <summary>Gets the values for a y-axis.</summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="YAchse">The y-axis.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValuePair<string, string> GetValueY(double x, double y, Axis YAchse)
        {
            // Converts a mouse pixel position into two display strings, x and y with units; any
            // conversion failure or value outside an axis range yields a pair of empty strings
            // instead of an exception.
            double xWert;
            try
            {
                // The x value always comes from the first area's x-axis, whichever y-axis is asked
                // for; PixelPositionToValue can throw, for example before the chart has been laid
                // out.
                xWert = this.ChartAreas[0].AxisX.PixelPositionToValue(x);

            }
            catch (Exception)
            {
                return new KeyValuePair<string, string>("", "");
            }

            // Infinity or a value outside the axis minimum and maximum means the pointer is off
            // the plot, so nothing is shown.
            if (double.IsInfinity(xWert) == true || xWert < this.ChartAreas[0].AxisX.Minimum || xWert > this.ChartAreas[0].AxisX.Maximum)
            {
                return new KeyValuePair<string, string>("", "");
            }

            double yWert;
            try
            {
                // Rounded to three decimals before the range check, so 12.34567 becomes 12.346 and
                // that rounded value is what gets compared and shown.
                yWert = Math.Round(YAchse.PixelPositionToValue(y), 3);
            }
            catch (Exception)
            {

                return new KeyValuePair<string, string>("", "");
            }

            if (yWert < YAchse.Minimum || yWert > YAchse.Maximum)
            {
                return new KeyValuePair<string, string>("", "");
            }

            // The format is chosen from the first series, so the chart must hold at least one
            // series here or the indexer throws.
            if (this.Series[0].XValueType == ChartValueType.DateTime)
            {
                // DateTime x values are stored as OLE automation dates, so FromOADate turns them
                // back into a DateTime formatted with the resource date pattern.
                return new KeyValuePair<string, string>(
                    DateTime.FromOADate(xWert).ToString(Resources.RS_Datum), 
                    yWert.ToString(CultureInfo.CurrentCulture) + " " + GetEinheitAchse(YAchse));
            }
            else
            {
                // Numeric x values are rounded to three decimals and followed by the unit taken
                // from the x-axis title.
                return new KeyValuePair<string, string>(
                    Math.Round(xWert, 3).ToString(CultureInfo.CurrentCulture) + " " + GetEinheitXAchse(), 
                    yWert.ToString(CultureInfo.CurrentCulture) + " " + GetEinheitAchse(YAchse));
            }
        }

        /// <summary>Gets the values for y-axis 1.</summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValuePair<string, string> GetValueY1(double x, double y)
        {
            // Readout against the primary y-axis of the first area.
            return this.GetValueY(x, y, this.ChartAreas[0].AxisY);
        }

        /// <summary>Gets the values for y-axis 2.</summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValuePair<string, string> GetValueY2(double x, double y)
        {
            // Readout against the secondary y-axis; GetEinheitAchse then reads the second entry of
            // UsedUnits, which must exist.
            return this.GetValueY(x, y, this.ChartAreas[0].AxisY2);
        }

        /// <summary>Erstellt das Kontextmenu.</summary>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateContextMenu()
        {
            // A new menu is built on each configuration and assigned to the control, replacing the
            // previous one.
            ContextMenuStrip ctxMnu = new ContextMenuStrip();

            // Kopieren
            ToolStripMenuItem kopierenToolStripMenuItem = new ToolStripMenuItem(Resources.RS_Kopieren, BravoMex.Infrastructure.Resources.Properties.Images.kopieren, this.CopyChartMenuItem_Click);
            ctxMnu.Items.Add(kopierenToolStripMenuItem);

            // Both entries use the same icon; the second copies the data as delimited text instead
            // of as an image.
            ToolStripMenuItem kopierenTabelleInZwischenablage = new ToolStripMenuItem(Resources.RS_TabelleInZwischenablageKopieren, BravoMex.Infrastructure.Resources.Properties.Images.kopieren, this.CopyTableMenuItem_Click);
            ctxMnu.Items.Add(kopierenTabelleInZwischenablage);

            // ContextMenuStrip zuweisen
            this.ContextMenuStrip = ctxMnu;
        }

        /// <summary>Sets the layout of an axis.</summary>
        /// <param name="axis">The axis.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAxisLayout(Axis axis)
        {
            // Schriftart auslesen
            FontStyle fontStyle = FontStyle.Regular;
            // Label and title share one font of 8 points times the factor, 16 at factor 2; a new
            // Font is created for each axis.
            Font axisTitleFont = new Font(GuiConfig.Instance.AlsavexFont.Name, (float)(8 * this.scalingFactor), fontStyle);

            // Farbe auslesen
            Color fontColor = Color.FromArgb(55, 55, 55);

            // Achse einstellen
            axis.LabelStyle.Font = axisTitleFont;
            axis.TitleFont = axisTitleFont;
            axis.MajorTickMark.LineColor = fontColor;
            axis.LineColor = fontColor;
            axis.LabelStyle.ForeColor = fontColor;
            axis.TitleForeColor = fontColor;
            // Grid lines are light gray while axis lines, ticks and text use the dark gray 55, 55,
            // 55.
            axis.MajorGrid.LineColor = Color.LightGray;
        }

        /// <summary>Gets a list of DataValueSeries instances from a DataTable.</summary>
        /// <param name="dataTable">The data table.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<QuareTix.PV.Main.GUI.DataValueSeries> ConvertToSeries(DataTable dataTable)
        {
            // Each DataTable row becomes one series whose x keys are the column names and whose y
            // values are the cells; columns 0, 5 and 10 holding 1, 2 and 3 give the pairs 0→1, 5→2
            // and 10→3.
            List<QuareTix.PV.Main.GUI.DataValueSeries> lstSeries = new List<QuareTix.PV.Main.GUI.DataValueSeries>();

            foreach (DataRow row in dataTable.Rows)
            {
                var series = new QuareTix.PV.Main.GUI.DataValueSeries();
                var dicValue = new Dictionary<object, double>();
                series.Values = dicValue;

                int iPosition = 0;
                foreach (object dataValue in row.ItemArray)
                {
                    string key = dataTable.Columns[iPosition].ColumnName;
                    double value = Convert.ToDouble(dataValue);

                    // DataTable column names are unique, so Add cannot meet a duplicate key within
                    // one row.
                    dicValue.Add(key, value);
                    iPosition++;
                }

                // Every converted series starts on the primary axis with double x values and
                // visible; CreateSeries may still move it to the secondary axis by its unit.
                series.YAxisType = AxisType.Primary;
                series.XValueType = ChartValueType.Double;
                series.Display = true;

                lstSeries.Add(series);
            }

            return lstSeries;
        }

        /// <summary>Handles the Click event of the cmsCopyTable control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyTableMenuItem_Click(object sender, EventArgs e)
        {
            // The clipboard is cleared outside the try, so if setting the text fails the clipboard
            // is left empty.
            Clipboard.Clear();

            try
            {
                Clipboard.SetDataObject(this.GetTableText(), true);
            }
            catch (Exception ex)
            {
                // Clipboard failures are logged only; the user gets no message.
                AlsavexLoggingConfiguration.GetLogger<ChartPV>().Error("Fehler beim Kopieren in die Zwischenablage", ex);
            }
        }

        /// <summary>Gets a darker tone of a color.</summary>
        /// <param name="color">The color.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color GetDarkerColor(Color color)
        {
            // Each channel drops by 10 and is clamped at 0, so 5, 100, 200 becomes 0, 90, 190; the
            // result is opaque because alpha is not carried over.
            int r = Math.Max(color.R - 10, 0);
            int g = Math.Max(color.G - 10, 0);
            int b = Math.Max(color.B - 10, 0);
            return Color.FromArgb(r, g, b);
        }

        /// <summary>Configures the series.</summary>
        /// <param name="series">The series.</param>
        /// <param name="diagrammDarstellung">The diagram.</param>
        /// <param name="color">The series color.</param>
        /// <param name="index">The series index.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Series ConfigureSeries(Series series, ChartDTO diagrammDarstellung, Color color, int index)
        {
            // Styling is applied in sequence and later blocks override earlier ones, so PointWidth
            // can be set to 20 and then replaced by 40 for the same series.
            series.ChartType = diagrammDarstellung.ChartType;
            series["PointWidth"] = (20 * this.scalingFactor).ToString();
            series.BorderWidth = 1;

            // Linientyp
            if (diagrammDarstellung.ChartType == SeriesChartType.Line)
            {
                series.MarkerStyle = MarkerStyle.Circle;
                // Line charts get circle markers of 9 points times the factor and a two-pixel
                // line.
                series.MarkerSize = 9 * this.scalingFactor;
                series.BorderWidth = 2;
            }

            // Gestapeltes Flächendiagramm
            if (diagrammDarstellung.ChartType == SeriesChartType.Area)
            {
                series.MarkerStyle = MarkerStyle.None;
            }

            // YAxisIndex is only honoured for stacked columns: an entry of 0 picks the primary
            // axis and any other value the secondary one, so it needs an entry for every index.
            if (diagrammDarstellung.YAxisIndex != null)
            {
                if (diagrammDarstellung.ChartType == SeriesChartType.StackedColumn)
                {
                    AxisType yAxisType = diagrammDarstellung.YAxisIndex[index] == 0 ? AxisType.Primary : AxisType.Secondary;

                    series.YAxisType = yAxisType;
                }
            }

            // A series is drawn when no DataXY exists or its entry is marked for display;
            // otherwise it stays in the chart but is painted transparent.
            if (diagrammDarstellung.DataXY == null || diagrammDarstellung.DataXY[index].Display)
            {
                // Farben
                Color color1 = color.IsEmpty ? diagrammDarstellung.Colors[index] : color;
                series.Color = color1;
                series.BackGradientStyle = GradientStyle.LeftRight;
                // The fill runs left to right from the series color to a lighter tone of it.
                series.BackSecondaryColor = this.GetLighterColor(color1);

                // Gestapeltes Flächendiagramm - Füllfarbe
                if (diagrammDarstellung.ChartType == SeriesChartType.Area)
                {
                    // Area fills use alpha 100 of 255 so overlapping areas remain visible through
                    // each other.
                    series.Color = Color.FromArgb(100, color1);
                    series.BackGradientStyle = GradientStyle.TopBottom;
                    series.BackSecondaryColor = this.GetLighterColor(color1);
                }

                // Breite der Blöcke einstellen
                int countData = diagrammDarstellung.Data == null 
                    ? (diagrammDarstellung.DataXY == null ? diagrammDarstellung.DataXY.Count : 
                    diagrammDarstellung.DataXY.Count) : diagrammDarstellung.Data.Rows.Count;

                // In a column chart with exactly three series, the third one (index 2) is drawn as
                // a line with markers while the other two get double-width bars of 40 times the
                // factor.
                if (countData == 3 && index == 2 && diagrammDarstellung.ChartType == SeriesChartType.Column)
                {
                    series.ChartType = SeriesChartType.Line;
                    series.MarkerStyle = MarkerStyle.Circle;
                    series.MarkerSize = 9 * this.scalingFactor;
                    series.BorderWidth = 2;
                }
                else if (diagrammDarstellung.ChartType == SeriesChartType.Column && countData == 3)
                {
                    series["PointWidth"] = (40 * this.scalingFactor).ToString();
                    series.MarkerStyle = MarkerStyle.None;
                }

                // Strombalken
                if (diagrammDarstellung.ChartType == SeriesChartType.StackedColumn ||
                    diagrammDarstellung.ChartType == SeriesChartType.Column)
                {
                    // A column chart with a single series keeps the narrow width of 20 times the
                    // factor and no markers.
                    if (countData == 1)
                    {
                        // Text nciht anzeigen, es ist nur Kurzschlussstrombalken
                        series.MarkerStyle = MarkerStyle.None;
                        series["PointWidth"] = (20 * this.scalingFactor).ToString();
                    }
                }

                // Stacked columns with per-series axis indexes always get the wide 40 width,
                // overriding any width set above.
                if (diagrammDarstellung.ChartType == SeriesChartType.StackedColumn && 
                    diagrammDarstellung.YAxisIndex != null)
                {
                    // Strombalken
                    series["PointWidth"] = (40 * this.scalingFactor).ToString();
                    series.MarkerStyle = MarkerStyle.None;
                }
            }
            else
            {
                series.Color = Color.Transparent;
            }

            return series;
        }

        /// <summary>Gets the name of the yth legend.</summary>
        /// <param name="yToken">The y token.</param>
        /// <param name="yAxisCaptions">The y-axis captions.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLegendName(int yToken, List<string> yAxisCaptions)
        {
            // Without captions the name is the index as invariant text, so index 2 gives 2; with
            // captions the list must have an entry for the index or the indexer throws
            // ArgumentOutOfRangeException.
            string yLegend = yToken.ToString(CultureInfo.InvariantCulture);

            if (yAxisCaptions.Count > 0)
            {
                yLegend = yAxisCaptions[yToken];
            }

            return yLegend;
        }

        /// <summary>Gets the x axis title.</summary>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetEinheitXAchse()
        {
            // Returns the part after the first underscore of the x-axis title, so Length_m gives
            // m; for a_b_c only b is returned.
            string caption = this.ChartAreas[0].AxisX.Title;
            if (caption.Contains("_"))
            {
                return caption.Split(new string[] { "_" }, StringSplitOptions.None)[1];
            }
        
            return caption;
        }
        
        /// <summary>Gets the unit of an axis.</summary>
        /// <param name="axis">The axis.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetEinheitAchse(Axis axis)
        {
            // The primary axis uses the first used unit and Y2 the second, with the same
            // underscore split as for the x-axis.
            string unit = this.diagram.UsedUnits[0];
            if (axis.AxisName == AxisName.Y2)
            {
                unit = this.diagram.UsedUnits[1];
            }

            if (unit.Contains("_"))
            {
                unit = unit.Split(new string[] { "_" }, StringSplitOptions.None)[1];
            }
        
            return unit;
        }

        /// <summary>Configures the axes for a base chart object.</summary>
        /// <param name="mydiagramm">Base chart object.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureAxes(ChartDTO mydiagramm)
        {
            // Ensures an area exists even if CreateSeries was not run first.
            if (this.ChartAreas.Count == 0)
            {
                this.ChartAreas.Add(new ChartArea());
            }

            Axis xAchse = this.ChartAreas[0].AxisX;
            Axis axis = this.ChartAreas[0].AxisY;
            
            xAchse.Title = mydiagramm.BeschriftungXAchse;
            // Starting from zero without margin puts the first point on the left edge of the plot.
            xAchse.IsStartedFromZero = true;
            xAchse.IsMarginVisible = false;
            xAchse.MajorGrid.Enabled = false;

            // An interval of -1 leaves label and tick spacing on automatic.
            if (mydiagramm.IntervalXAchse != -1)
            {
                xAchse.LabelStyle.Interval = mydiagramm.IntervalXAchse;
                xAchse.MajorTickMark.Interval = mydiagramm.IntervalXAchse;
            }

            // Beschriftungsgrößen anpassen
            this.SetAxisLayout(xAchse);
            this.SetAxisLayout(axis);
            // Y2 is styled even when no series uses it, so it matches the other axes as soon as a
            // secondary series appears.
            this.SetAxisLayout(this.ChartAreas[0].AxisY2);

            // Y2 einstellen
            this.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
            this.ChartAreas[0].AxisY2.MinorGrid.Enabled = false;
            this.ChartAreas[0].AxisY2.TextOrientation = TextOrientation.Rotated270;

            // Achsen neu ausrichten
            this.ChartAreas[0].RecalculateAxesScale();

            // y-Werte
            if (this.Series.Count > 0)
            {
                if (this.Series[0].XValueType == ChartValueType.DateTime)
                {
                    // Kein Jahr angeben, ab einem 3 Jahreszeitraum + Tag, Stunde, Minute, Sekunde
                    this.ChartAreas[0].AxisX.LabelStyle.Format = "g";
                    if (this.ChartAreas[0].AxisX.Maximum - this.ChartAreas[0].AxisX.Minimum < 3)
                    {
                        // wenige Tage, dann nur Stunde:Minute
                        this.ChartAreas[0].AxisX.LabelStyle.Format = "t";
                    }
                }

                // Y-Achsen müssen passen --> im Excel wurden die Y2-Achsendaten auch ab 0 bezogen
                if (mydiagramm.ChartType == SeriesChartType.StackedColumn)
                {
                    // For stacked columns both y-axes get one common range so bars on either axis
                    // are comparable; Y from 0 to 50 and Y2 from 0 to 80 both become 0 to 80.
                    double minAxisY1 = Math.Min(this.ChartAreas[0].AxisY.Minimum, this.ChartAreas[0].AxisY2.Minimum);
                    double maxAxisY2 = Math.Max(this.ChartAreas[0].AxisY.Maximum, this.ChartAreas[0].AxisY2.Maximum);

                    // A negative minimum or a zero maximum leaves the two scales independent.
                    if (minAxisY1 >= 0 && maxAxisY2 != 0)
                    {
                        this.ChartAreas[0].AxisY.Minimum = minAxisY1;
                        this.ChartAreas[0].AxisY2.Minimum = minAxisY1;

                        this.ChartAreas[0].AxisY.Maximum = maxAxisY2;
                        this.ChartAreas[0].AxisY2.Maximum = maxAxisY2;
                    }
                }

                if (mydiagramm.ChartType == SeriesChartType.FastLine)
                {
                    // For fast lines an axis starting at 0 with a maximum under 1 is widened to 1,
                    // so 0 to 0.4 becomes 0 to 1.
                    if (this.ChartAreas[0].AxisY.Maximum < 1 && this.ChartAreas[0].AxisY.Minimum == 0)
                    {
                        // Maximum muss 1 betragen, wenn sowieso die Werte bei -1 bis 1 liegen, macht das Diagramm unübersichtlich
                        this.ChartAreas[0].AxisY.Maximum = 1;
                    }

                    if (this.ChartAreas[0].AxisY2.Maximum < 1 && this.ChartAreas[0].AxisY2.Minimum == 0)
                    {
                        // Maximum muss 1 betragen, wenn sowieso die Werte bei -1 bis 1 liegen, macht das Diagramm unübersichtlich
                        this.ChartAreas[0].AxisY2.Maximum = 1;
                    }
                }
            }
        }

        /// <summary>Configures the general description of a chart.</summary>
        /// <param name="yAxisCaptions">Captions of the y-axes.</param>
        /// <param name="chartType">Type of the chart.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureLegend(List<string> yAxisCaptions, SeriesChartType chartType)
        {
            // Stacked types list legend entries in series order; all other types keep automatic
            // ordering.
            LegendItemOrder legendItemOrder = LegendItemOrder.Auto;

            switch (chartType)
            {
                case SeriesChartType.StackedBar:
                case SeriesChartType.StackedColumn:
                    legendItemOrder = LegendItemOrder.SameAsSeriesOrder;
                    break;
            }

            // A legend is added only when captions exist and the count is not already one; after
            // ClearAll the count is 0, so one bottom-docked legend at 7.2 points times the factor
            // is added.
            if (this.Legends.Count != 1 && yAxisCaptions.Count > 0)
            {
                this.Legends.Add(
                    new Legend
                    {
                        Font = new Font(GuiConfig.Instance.AlsavexFont.Name, 7.2f * this.scalingFactor),
                        TitleForeColor = Color.FromArgb(55, 55, 55),
                        ForeColor = Color.FromArgb(55, 55, 55),
                        Docking = Docking.Bottom,
                        LegendItemOrder = legendItemOrder
                    });
            }
        }

        /// <summary>Creates all series.</summary>
        /// <param name="mydiagramm">Base chart object.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateSeries(ChartDTO mydiagramm)
        {
            // Needed because ClearAll removed every area and the series are bound to the default
            // first area.
            if (this.ChartAreas.Count == 0)
            {
                this.ChartAreas.Add(new ChartArea());
            }

            // The conversion writes DataXY and UsedUnits into the DTO, so configuring again with
            // the same DTO skips this block and reuses them.
            if (mydiagramm.DataXY == null)
            {
                // Konvertierung DataTable in DataValueSeries
                mydiagramm.DataXY = this.ConvertToSeries(mydiagramm.Data);

                mydiagramm.UsedUnits = new List<string>();
                foreach (var ser in mydiagramm.DataXY)
                {
                    // IndexOf gives the loop position as long as the list holds each series object
                    // only once.
                    int index = mydiagramm.DataXY.IndexOf(ser);
                    string legend = this.GetLegendName(index, mydiagramm.Legende);

                    // set Y-Axis captions
                    string yAxisCaption = mydiagramm.Legende.Count > 0 ? 
                        legend : mydiagramm.BeschriftungOhneEinheitYAchse;
                    
                    yAxisCaption = yAxisCaption + " [" + mydiagramm.EinheitYAchse + "]";
                    ser.SeriesInfo = new SeriesUnitInfo(yAxisCaption);

                    // UsedUnits collects distinct unit texts in first-seen order; index 0 decides
                    // the primary axis and index 1 titles Y2.
                    if (!mydiagramm.UsedUnits.Contains(ser.SeriesInfo.UnitDisplay))
                    {
                        mydiagramm.UsedUnits.Add(ser.SeriesInfo.UnitDisplay);
                    }
                }
            }

            // The x value type of the first series is applied to all, and DataXY must hold at
            // least one entry or the index throws.
            var serieXValueTyp = mydiagramm.DataXY[0].XValueType;
            foreach (var ser in mydiagramm.DataXY)
            {
                int index = mydiagramm.DataXY.IndexOf(ser);
                Series series = new Series(this.GetLegendName(index, mydiagramm.Legende));
                series.XValueType = serieXValueTyp;

                // set chart area
                if (ser.SeriesInfo == null || ser.SeriesInfo.UnitDisplay == mydiagramm.UsedUnits[0])
                {
                    series.YAxisType = AxisType.Primary;
                    this.ChartAreas[0].AxisY.Title = this.GetUnitCaption(
                        mydiagramm.EinheitYAchse, 
                        mydiagramm.BeschriftungOhneEinheitYAchse, 
                        ser.SeriesInfo?.UnitDisplay);
                }
                else
                {
                    series.YAxisType = AxisType.Secondary;
                    series.BorderDashStyle = ChartDashStyle.Solid;
                    series.BorderWidth = 1;
                    this.ChartAreas[0].AxisY2.Title = mydiagramm.UsedUnits[1];
                }

                // Werte hinzufügen
                foreach (KeyValuePair<object, double> pair in ser.Values)
                {
                    DataPoint dP = new DataPoint();

                    double value = pair.Value;
                    object keyValue = pair.Key;

                    // The dictionary key becomes the x value of the point and the double its y
                    // value.
                    dP.SetValueXY(keyValue, value);

                    // ToolTip bestitmmen
                    string legend = mydiagramm.Legende.Count > 0 ? series.Name : mydiagramm.BeschriftungOhneEinheitYAchse;
                    // The tooltip shows the series or y caption, the value passed to the rounding
                    // helper with 1 as its digit count, and the y unit.
                    dP.ToolTip = string.Format("{0}: {1} {2}", legend, AlsavexExtensionMethods.Round(value, 1), mydiagramm.EinheitYAchse);
                    
                    // add point
                    series.Points.Add(dP);
                 }

                // Set Color, yAxisCaption
                Color seriesColor = mydiagramm.Colors[index % mydiagramm.Colors.Length];
                if (ser.SeriesInfo != null && !ser.SeriesInfo.SeriesColor.IsEmpty)
                {
                    seriesColor = ser.SeriesInfo.SeriesColor;
                }

                // check if series with same name exists
                while (!this.Series.IsUniqueName(series.Name))
                {
                    series.Name = series.Name + " ";
                }

                // configure series and add it to the chart
                this.Series.Add(this.ConfigureSeries(series, mydiagramm, seriesColor, index));
            }
        }

        /// <summary>Creates a chart title.</summary>
        /// <param name="title">The title for the chart.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateTitle(string title)
        {
            // Titel bestimmen
            this.Titles.Add(new Title(title)
            {
                Font = new Font("Verdana", 10 * this.scalingFactor), ForeColor = GuiConfig.Instance.HeadersAndDiagram
            });
        }

        /// <summary>Gets a lighter tone of a color.</summary>
        /// <param name="color">the color.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color GetLighterColor(Color color)
        {
            // Each channel rises by 35 and is clamped at 255, so 230, 100, 0 becomes 255, 135, 35;
            // the result is opaque.
            int r = Math.Min(color.R + 35, 255);
            int g = Math.Min(color.G + 35, 255);
            int b = Math.Min(color.B + 35, 255);
            return Color.FromArgb(r, g, b);
        }

        /// <summary>Copies the data currently shown in the chart to a string.</summary>
        /// <returns></returns>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetTableText()
        {
            // Builds semicolon-separated text with each series in its own column pair; one series
            // with keys 1 and 2 and values 2.5 and 3 gives a header row of x caption and y
            // caption, then 1;2.5 and 2;3.
            string delimiterValues = ";";
            string newLine = Environment.NewLine;
            double number = 0.0;
            List<string> rows = new List<string>();

            // Format first value to determine first column value
            if (!double.TryParse(this.diagram.DataXY.First().Values.First().Key.ToString(), out number))
            {
                // A non-numeric first key starts row 0 with a delimiter, shifting the legend names
                // written there one column right, past the key column.
                rows.Add(delimiterValues);
            }
            else
            {
                rows.Add(string.Empty);
            }

            // add header
            if (this.diagram.Legende.Count > 0)
            {
                // With captions a second row is reserved; it receives either the unit headers,
                // when legend names took row 0, or the first data values.
                rows.Add(string.Empty);
            }

            string dataUnit = string.Empty;
            foreach (var ser in this.diagram.DataXY)
            {
                int j = 0;
                int index = this.diagram.DataXY.IndexOf(ser);
                string legend = this.GetLegendName(index, this.diagram.Legende);

                if (this.diagram.Legende.Count > 0 && !double.TryParse(ser.Values.First().Key.ToString(), out number))
                {
                    rows[j] = rows[j] + dataUnit + legend;
                    j++;
                }

                // A DateTime series without an x caption gets the resource time label as header.
                string xAchse = this.diagram.BeschriftungXAchse.IsEmpty() && ser.XValueType == ChartValueType.DateTime ? Resources.RS_Zeit : this.diagram.BeschriftungXAchse;

                // An empty unit text is replaced by a caption built from the DTO; otherwise the
                // unit text is used as is, which is null when the series has no unit info.
                string yAchse = ser.SeriesInfo?.UnitDisplay == string.Empty
                        ? this.GetUnitCaption(this.diagram.EinheitYAchse, this.diagram.BeschriftungOhneEinheitYAchse, ser.SeriesInfo?.UnitDisplay) : ser.SeriesInfo?.UnitDisplay;

                if (yAchse.IsEmpty())
                {
                    // Falls back to the used units, taking the second one when the series' unit
                    // matches it.
                    yAchse = this.diagram.UsedUnits[0];
                    if (this.diagram.UsedUnits.Count > 1 && ser.SeriesInfo?.UnitDisplay == this.diagram.UsedUnits[1])
                    {
                        yAchse = this.diagram.UsedUnits[1];
                    }
                }

                // The first series, and any series with numeric keys, get both an x and a y
                // header; others get only a y header.
                if (index == 0 || double.TryParse(ser.Values.First().Key.ToString(), out number))
                {
                    rows[j] = rows[j] + dataUnit + xAchse + delimiterValues + yAchse;
                }
                else
                {
                    rows[j] = rows[j] + dataUnit + yAchse;
                }

                if (this.diagram.DataXY.IndexOf(ser) == 0)
                {
                    // The first series reserves one row per value, so later series append to
                    // existing rows instead of creating new ones.
                    foreach (KeyValuePair<object, double> pair in ser.Values)
                    {
                        rows.Add(string.Empty);
                    }
                }

                j++;

                foreach (KeyValuePair<object, double> pair in ser.Values)
                {
                    double value = pair.Value;
                    // Keys are written only for the first series or for numeric keys, each
                    // followed by a delimiter.
                    object keyValue = index == 0 || double.TryParse(pair.Key.ToString(), out number) 
                        ? pair.Key?.ToString() + delimiterValues : string.Empty;

                    // set value for current column and row
                    if (j > rows.Count - 1)
                    {
                        // A series longer than the first adds rows, prefixed by two delimiters per
                        // earlier series so its values land in its own columns; index 2 gets four
                        // delimiters.
                        rows.Add(string.Empty);

                        // append missing delimiters to fill lines
                        for (int n = 0; n < index; n++)
                        {
                            rows[j] = rows[j] + delimiterValues + delimiterValues;
                        }

                        rows[j] = rows[j] + keyValue?.ToString() + value.ToString();
                    }
                    else
                    {
                        rows[j] = rows[j] + dataUnit + keyValue?.ToString() + value.ToString();
                    }

                    j++;
                }

                // if last added row is not in line with the current structure then append missing delimiters
                if (j < rows.Count)
                {
                    // A shorter series pads the remaining rows with two delimiters each, keeping
                    // later series aligned.
                    for (int n = j; n < rows.Count; n++)
                    {
                        rows[n] = rows[n] + delimiterValues + delimiterValues;
                    }
                }

                // From the second series on, each header and value is preceded by a delimiter.
                dataUnit = delimiterValues;
            }

            // Values use the current culture's formatting, so the decimal separator follows the
            // user's locale.
            return string.Join(newLine, rows.ToArray());
        }

        /// <summary>Sets the rendering options of the chart.</summary>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRenderingOptions()
        {
            // Anti-aliasing for all elements and 300 DPI rendering settings apply to both screen
            // and export output.
            this.AntiAliasing = AntiAliasingStyles.All;
            this.RenderingDpiX = 300;
            this.RenderingDpiY = 300;
        }


        /// <summary>Creates for every series after tha first series one Y-axis</summary>
        /// <param name="usesMultipleYAxces">Specifies whether to use multiple y-axes or not.</param>
        /// <param name="mydiagramm">Base chart object.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureMultipleYAxes(bool usesMultipleYAxces, ChartDTO mydiagramm)
        {
            // True shrinks the main area and adds one extra y-axis per series after the first;
            // false undoes that and returns to a single automatically placed area.
            if (usesMultipleYAxces)
            {
                int serCount = this.Series.Count;

                int ya_Size = 8;
                int ya_Position_X = 0;

                // create multiple y-axes (from the second series --> y3-, y4- y5-Achse usw.)
                if (serCount > 1)
                {
                    // The left strip is 8 percent per series, so three series reserve 24 percent
                    // and the main area spans the remaining 76.
                    ya_Position_X = ya_Size + (ya_Size * (serCount - 1));
                }

                // Charteinstellungen
                // Position
                this.ChartAreas[0].Position = new ElementPosition(ya_Position_X, 10, 100 - ya_Position_X, 80);

                // for labels
                float sizeLabels = 7f;
                // The inner plot starts 7 percent in, leaving room for the main y-axis labels.
                this.ChartAreas[0].InnerPlotPosition = new ElementPosition(sizeLabels, 0, 90, 90);

                // neue Y-Achsen erstellen
                int toPosY = ya_Size * 2;
                for (int i = 1; i < serCount; i++)
                {
                    // The first extra axis sits 16 percent left of the main area and each later
                    // one 8 percent further out.
                    this.CreateYAxis(this, this.ChartAreas[0], this.Series[i], toPosY, ya_Size);
                    toPosY = toPosY + ya_Size;
                }
            }
            else
            {
                // Walking backwards lets RemoveAt delete _Daten copies without skipping the series
                // that moves into the freed index.
                for (int i = this.Series.Count - 1; i >= 0; i--)
                {
                    this.Series[i].ChartArea = "ChartArea1";

                    // nur die Basis-Serie behalten, für die Datenanzeige zusätzliche Serien löschen
                    if (this.Series[i].Name.Contains("_Daten"))
                    {
                        this.Series.RemoveAt(i);
                    }
                }

                // Only the first area survives; all overlay areas built by CreateYAxis are
                // removed.
                while (this.ChartAreas.Count > 1)
                {
                    this.ChartAreas.RemoveAt(1);
                }

                // Charteinstellungen
                this.ChartAreas["ChartArea1"].Position.Auto = true;
                // Position and inner plot go back to automatic after the fixed values set by the
                // multi-axis branch; the area is looked up by the name ChartArea1.
                this.ChartAreas["ChartArea1"].InnerPlotPosition.Auto = true;
            }
        }

        /// <summary>Handles the Click event of the cmsCopyChart control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyChartMenuItem_Click(object sender, EventArgs e)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The chart renders itself to BMP in memory and the stream is rewound so the
                // Bitmap reads it from the start.
                this.SaveImage(memoryStream, ChartImageFormat.Bmp);
                memoryStream.Position = 0;

                Bitmap bmp = new Bitmap(memoryStream);
                try
                {
                    Clipboard.SetImage(bmp);
                }
                catch (Exception ex)
                {
                    AlsavexLoggingConfiguration.GetLogger<ChartPV>().Error("Fehler beim Kopieren in die Zwischenablage", ex);
                }
            }
        }

        /// <summary>Creates the y-axis title.</summary>
        /// <param name="einheitYAchse">The unit y-axis.</param>
        /// <param name="beschriftungOhneEinheitYAchse">y-ayis caption without unit.</param>
        /// <param name="unitProposal">Alternativ unit proposal.</param>
        /// <remarks></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetUnitCaption(string einheitYAchse, string beschriftungOhneEinheitYAchse, string unitProposal)
        {
            // Caption and unit both present give caption, the resource joining text and the unit.
            if (beschriftungOhneEinheitYAchse != string.Empty && einheitYAchse != string.Empty)
            {
                return beschriftungOhneEinheitYAchse + " " + Resources.RS_TextInEinheit_AbstandInMeter + " " + einheitYAchse;
            }
            
            // Only when caption and unit are both empty is the proposal used; a null proposal
            // passes the inequality test and is returned as null.
            if (beschriftungOhneEinheitYAchse == string.Empty && einheitYAchse == string.Empty && unitProposal != string.Empty)
            {
                return unitProposal;
            }

            // Otherwise the non-empty part is returned alone, so caption Power with no unit gives
            // Power, and both empty with an empty proposal give an empty string.
            return beschriftungOhneEinheitYAchse + einheitYAchse;
        }
    }
}
