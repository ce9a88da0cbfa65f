/*
 * Stores a chart's start time, interval fields and the curves last selected, each with its colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.Models
{
    public class ChartValues
    {
        public DateTime ChartStart;
        public int IntervalCount;
        public int Interval;

        public Dictionary<string, Color> LastSelectedChartCurves;

        public ChartValues()
        {
            ChartStart = new DateTime(2014, 1, 1);
            IntervalCount = 1;

            // Keyed by string, so a curve key can appear only once.
            LastSelectedChartCurves = new Dictionary<string, Color>();
        }
    }
}
