using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using GraphLib;
using GraphLib.Axis;
using GraphLib.Common;
using GraphLib.Marker;
using GraphLib.Series;
using Xunit;

public class GeoUtilTests
{
    [Fact]
    public void DistanceIsMeasuredToTheSegmentNotTheLine()
    {
        // The foot of the perpendicular lies inside the segment, so the distance is the
        // perpendicular one, 3.
        Assert.Equal(3.0, GeoUtil.DistanceLineToPoint(new Point(0, 0), new Point(10, 0), new Point(5, 3)), 9);
        // The foot lies past the end (10, 0), so the distance is to that end: sqrt(5² + 4²) =
        // sqrt(41).
        Assert.Equal(System.Math.Sqrt(41), GeoUtil.DistanceLineToPoint(new Point(0, 0), new Point(10, 0), new Point(15, 4)), 9);
        // A segment of zero length gives the distance to its point: sqrt(3² + 4²) = 5.
        Assert.Equal(5.0, GeoUtil.DistanceLineToPoint(new Point(1, 1), new Point(1, 1), new Point(4, 5)), 9);
    }

    // Series and markers cannot be built under Mono's WindowsBase (it refuses a null SetValue), so
    // the markers here are plain IMarker objects on real chart axes. Needs an X display.
    [Fact]
    public void NearestMarkerSkipsUnsearchableOnesAndKeepsTheFirstOfATie()
    {
        using (var host = new Control { Width = 400, Height = 300 })
        {
            var chart = new Chart(host);
            var x = new AxisX();
            var y = new AxisY();
            chart.XAxes.Add(x);
            chart.YAxes.Add(y);
            // At distance 0 this would win if markers with SearchEnabled false were counted.
            var hidden = new Mark(x, y, 0, false);
            var first = new Mark(x, y, 1, true);
            // Same distance as first. first must still win, so a later marker replaces the best
            // one only when it is strictly nearer.
            var second = new Mark(x, y, 1, true);
            var series = new MarkerList { hidden, first, second };

            Assert.Same(first, GeoUtil.NearestMarker(series, new Point(200, 150)));
            // The marker gets the point in axis values, not pixels. The host's middle pixel maps
            // to 5 on both default axes.
            Assert.Equal(5.0, first.Seen.X, 6);
            Assert.Equal(5.0, first.Seen.Y, 6);

            first.SearchEnabled = second.SearchEnabled = false;
            // With no searchable marker left the result is null, not the nearest hidden one.
            Assert.Null(GeoUtil.NearestMarker(series, new Point(200, 150)));
            chart.Dispose();
        }
    }

    /// <summary>
    /// Reports a fixed distance and keeps the last point it was asked about.
    /// </summary>
    class Mark : IMarker
    {
        readonly double _distance;
        public Mark(AxisX x, AxisY y, double distance, bool search) { XAxis = x; YAxis = y; _distance = distance; SearchEnabled = search; }
        public Point Seen;
        public double Distance(Point point) { Seen = point; return _distance; }
        public double DistanceX(double xvalue) { return _distance; }
        public double DistanceY(double yvalue) { return _distance; }
        public AxisX XAxis { get; }
        public AxisY YAxis { get; }
        public bool SearchEnabled { get; set; }
        public MarkerType Type { get { return MarkerType.None; } }
        public bool Visible { get; set; }
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public double XValue { get; set; }
        /// <summary>
        /// These events are never raised, and subscriptions are dropped.
        /// </summary>
        public event PropertyChangedEventHandler VisibleChanged { add { } remove { } }
        public event PropertyChangedEventHandler MouseInteractionChanged { add { } remove { } }
        public event PropertyChangedEventHandler MouseHighlightChanged { add { } remove { } }
        public event PropertyChangedEventHandler SearchEnabledChanged { add { } remove { } }
    }

    /// <summary>
    /// IEnumerable and Add are what let the collection initializer in the test build this list.
    /// </summary>
    class MarkerList : IEnumerable, ISeries
    {
        public Collection<IMarker> Markers { get; } = new Collection<IMarker>();
        public void Add(IMarker marker) { Markers.Add(marker); }
        public IEnumerator GetEnumerator() { return Markers.GetEnumerator(); }
        public SeriesType Type { get { return SeriesType.None; } }
        public string XAxisID { get; set; }
        public string YAxisID { get; set; }
        public bool Visible { get; set; }
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public AxisX XAxis { get; set; }
        public AxisY YAxis { get; set; }
        public IEnumerable ItemsSource { get; set; }
        public event PropertyChangedEventHandler XAxisIDChanged { add { } remove { } }
        public event PropertyChangedEventHandler YAxisIDChanged { add { } remove { } }
        public event PropertyChangedEventHandler VisibleChanged { add { } remove { } }
        public event PropertyChangedEventHandler MouseInteractionChanged { add { } remove { } }
        public event PropertyChangedEventHandler MouseHighlightChanged { add { } remove { } }
        public event PropertyChangedEventHandler XAxisChanged { add { } remove { } }
        public event PropertyChangedEventHandler YAxisChanged { add { } remove { } }
    }
}
