/*
 * Turns a DataSeries into a heat-map bitmap and then answers mouse lookups on that same bitmap.
 * Draw derives the steps per day and the number of days from the series. It lays out the plot area
 * inside margins for the hour labels, month labels and colour scale, fills one cell per value, and
 * keeps the series, plot area and both counts in fields. GetDateAndValueFromXY reads only those
 * fields, so it answers for the last Draw and returns empty strings before the first one or after
 * Dispose.
 */
namespace QuareTix.PV.Main.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Draws a series as a carpet plot: one column per day, the time of day from top (0 h) to
    /// bottom (24 h), each value as a colour between the series' minimum (blue) and maximum (red).
    /// </summary>
    public class CarpetPlot : IDisposable
    {
        private DataSeries _series;
        private Rectangle _plotArea;
        private int _days;
        private int _stepsPerDay;

        /// <summary>
        /// The bitmap of the last Draw.
        /// </summary>
        public Bitmap LastCarpetPlotBitmap { get; private set; }

        public Bitmap Draw(DataSeries series, int width, int height, bool smallFont)
        {
            _series = series;
            // Values per day: a step of 3600 s gives 24 and 900 s gives 96; a step longer than a
            // day gives 0, which is raised to 1, so each value then gets its own column.
            _stepsPerDay = Math.Max(1, 86400 / series.StepInSeconds);
            // Days are rounded up so a partial last day still gets a column: 8784 hourly values
            // give (8784 + 23) / 24 = 366, and an empty series gives 1.
            _days = Math.Max(1, (series.Values.Count + _stepsPerDay - 1) / _stepsPerDay);

            // Font height follows the bitmap height: 600 px gives 10.8 px, or 7.2 px with
            // smallFont, and never less than 6 px.
            var fontSize = (smallFont ? 0.012f : 0.018f) * height;
            var bitmap = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(fontSize, 6f), GraphicsUnit.Pixel))
            {
                graphics.Clear(Color.White);
                var margin = font.Height * 4;
                var legendWidth = font.Height * 6;
                // Both plot sides are kept at least 1 px so the cell sizes below and the back
                // mapping in GetDateAndValueFromXY never divide by zero.
                _plotArea = new Rectangle(margin, font.Height, Math.Max(1, width - margin - legendWidth), Math.Max(1, height - font.Height - margin));

                // An empty series gets 0 for both, and the loop below then draws no cell.
                var min = series.Values.Count > 0 ? series.Values.Min() : 0;
                var max = series.Values.Count > 0 ? series.Values.Max() : 0;

                var cellWidth = (float)_plotArea.Width / _days;
                var cellHeight = (float)_plotArea.Height / _stepsPerDay;
                for (var i = 0; i < series.Values.Count; i++)
                {
                    var day = i / _stepsPerDay;
                    var step = i % _stepsPerDay;
                    using (var brush = new SolidBrush(ValueColor(series.Values[i], min, max)))
                    {
                        // One extra pixel each way makes neighbouring cells overlap, so fractional
                        // cell sizes leave no white seams.
                        graphics.FillRectangle(brush, _plotArea.X + day * cellWidth, _plotArea.Y + step * cellHeight, cellWidth + 1, cellHeight + 1);
                    }
                }
                graphics.DrawRectangle(Pens.Black, _plotArea);

                // time of day on the left, months below
                for (var hour = 0; hour <= 24; hour += 6)
                {
                    var y = _plotArea.Y + hour * _plotArea.Height / 24f;
                    graphics.DrawString(hour.ToString(CultureInfo.CurrentCulture) + " h", font, Brushes.Black, 0, y - font.Height / 2f);
                }
                for (var day = 0; day < _days; day++)
                {
                    var date = series.Start.AddDays(day);
                    // A month name goes on the first column and on every first of a month.
                    if (date.Day == 1 || day == 0)
                    {
                        var x = _plotArea.X + day * cellWidth;
                        graphics.DrawString(date.ToString("MMM", CultureInfo.CurrentCulture), font, Brushes.Black, x, _plotArea.Bottom + 2);
                    }
                }

                // colour scale on the right
                var legend = new Rectangle(_plotArea.Right + font.Height, _plotArea.Y, font.Height, _plotArea.Height);
                for (var y = 0; y < legend.Height; y++)
                {
                    // The top row shows max and the bottom row min; with a 101 px legend, row 50
                    // maps to the midpoint. Math.Max keeps a 1 px legend from dividing by zero.
                    using (var pen = new Pen(ValueColor(max - (max - min) * y / Math.Max(1, legend.Height - 1), min, max)))
                    {
                        graphics.DrawLine(pen, legend.X, legend.Y + y, legend.Right, legend.Y + y);
                    }
                }
                graphics.DrawString(FormatValue(max), font, Brushes.Black, legend.Right + 2, legend.Y);
                graphics.DrawString(FormatValue(min), font, Brushes.Black, legend.Right + 2, legend.Bottom - font.Height);
            }

            LastCarpetPlotBitmap = bitmap;
            return bitmap;
        }

        /// <summary>
        /// Time and value at a point of the last drawn bitmap; empty outside the plot.
        /// </summary>
        public KeyValuePair<string, string> GetDateAndValueFromXY(int x, int y)
        {
            if (_series == null || !_plotArea.Contains(x, y))
            {
                return new KeyValuePair<string, string>(string.Empty, string.Empty);
            }

            // Integer division maps the pixel back to its cell: with a plot 732 px wide and 366
            // days, an offset of 10 px gives day 5. Contains excludes the right and bottom edges,
            // so day stays below _days and step below _stepsPerDay.
            var day = (x - _plotArea.X) * _days / _plotArea.Width;
            var step = (y - _plotArea.Y) * _stepsPerDay / _plotArea.Height;
            var index = day * _stepsPerDay + step;
            // Cells of a partial last day that lie past the end of the data have no value.
            if (index < 0 || index >= _series.Values.Count)
            {
                return new KeyValuePair<string, string>(string.Empty, string.Empty);
            }

            var date = _series.Start.AddSeconds((double)index * _series.StepInSeconds);
            return new KeyValuePair<string, string>(date.ToString("g", CultureInfo.CurrentCulture), FormatValue(_series.Values[index]) + " " + _series.UnitDisplay);
        }

        /// <summary>
        /// Lets go of the series and the last bitmap; the bitmap itself stays with whoever shows
        /// it.
        /// </summary>
        public void Dispose()
        {
            _series = null;
            LastCarpetPlotBitmap = null;
        }

        private static string FormatValue(double value) => value.ToString("0.##", CultureInfo.CurrentCulture);

        /// <summary>
        /// Blue at the minimum, through cyan, green and yellow, to red at the maximum.
        /// </summary>
        private static Color ValueColor(double value, double min, double max)
        {
            // Equal min and max put every value at t = 0, so the whole plot is blue.
            var t = max > min ? (value - min) / (max - min) : 0;
            t = Math.Max(0, Math.Min(1, t));
            var scaled = t * 4;
            // t is split into four bands of the gradient; the clamp to 3 makes t = 1 end in band 3
            // with f = 1, which is pure red. For t = 0.6: scaled is 2.4, band 2, c = 102, colour
            // (102, 255, 0).
            var segment = Math.Min(3, (int)scaled);
            var f = scaled - segment;
            int c = (int)(255 * f);
            switch (segment)
            {
                case 0: return Color.FromArgb(0, c, 255);
                case 1: return Color.FromArgb(0, 255, 255 - c);
                case 2: return Color.FromArgb(c, 255, 0);
                default: return Color.FromArgb(255, 255 - c, 0);
            }
        }
    }
}
