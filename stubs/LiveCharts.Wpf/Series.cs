// Stand-in for LiveCharts.Wpf (0.9): the line and scatter series with the properties the view
// models set, and the default point geometries; compile-only, nothing is drawn.
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public static class DefaultGeometries
    {
        public static Geometry None => null;
        public static Geometry Circle { get; } = new EllipseGeometry(new System.Windows.Point(0, 0), 1, 1);
        public static Geometry Triangle { get; } = Geometry.Parse("M 0,1 L 1,1 0.5,0 Z");
    }

    public abstract class Series : ISeriesView
    {
        public string Title { get; set; }
        public IChartValues Values { get; set; }
        public Geometry PointGeometry { get; set; }
        public double StrokeThickness { get; set; }
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    public class LineSeries : Series
    {
        public double LineSmoothness { get; set; }
    }

    public class ScatterSeries : Series
    {
    }
}
