// Stand-in for LightningChart's XY view (Arction): options and item lists that GraphLib fills.
// Not a renderer; it only keeps what is set and knows the graph rectangle for conversions.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.EventMarkers;

namespace Arction.WinForms.Charting.Views
{
    public enum MouseWheelZooming { Disabled }
    public enum MouseButtonAction { None }
    public enum AxisMouseWheelAction { None }
    public enum XAxisAutoPlacement { TopAndBottom }
    public enum YAxisAutoPlacement { LeftAndRight }
    public enum ViewAspectRatio { Free }
    public enum PanDirection { Both }
    public enum RightToLeftZoomActionXY { None }

    public class AspectRatioOptions { public ViewAspectRatio AspectRatio { get; set; } }
    public class AutoYFit { public bool Enabled { get; set; } }

    public class ZoomPanOptions
    {
        public MouseWheelZooming MouseWheelZooming { get; set; }
        public MouseButtonAction LeftMouseButtonAction { get; set; }
        public MouseButtonAction RightMouseButtonAction { get; set; }
        public bool AltEnabled { get; set; }
        public bool CtrlEnabled { get; set; }
        public bool ShiftEnabled { get; set; }
        public AxisMouseWheelAction AxisMouseWheelAction { get; set; }
        public AspectRatioOptions AspectRatioOptions { get; } = new AspectRatioOptions();
        public AutoYFit AutoYFit { get; } = new AutoYFit();
        public bool IgnoreZerosInLogFit { get; set; }
        public bool MultiTouchPanEnabled { get; set; }
        public bool MultiTouchZoomEnabled { get; set; }
        public PanDirection PanDirection { get; set; }
        public RightToLeftZoomActionXY RightToLeftZoomAction { get; set; }
    }

    public class AxisLayout
    {
        public bool AutoAdjustMargins { get; set; }
        public XAxisAutoPlacement XAxisAutoPlacement { get; set; }
        public YAxisAutoPlacement YAxisAutoPlacement { get; set; }
        public bool XAxisTitleAutoPlacement { get; set; }
        public bool YAxisTitleAutoPlacement { get; set; }
    }

    public class LegendBox { public bool Visible { get; set; } }
}

namespace Arction.WinForms.Charting.Views.ViewXY
{
    public class BarViewOptions
    {
        public BarsGrouping Grouping { get; set; }
        public int BarSpacing { get; set; }
    }

    /// <summary>
    /// The XY view of one chart. The graph area is the control's client area less the margins.
    /// </summary>
    public class ViewXY
    {
        readonly Control _owner;

        internal ViewXY(Control owner) { _owner = owner; }

        public ZoomPanOptions ZoomPanOptions { get; } = new ZoomPanOptions();
        public AxisLayout AxisLayout { get; } = new AxisLayout();
        public LegendBox LegendBox { get; } = new LegendBox();
        public BarViewOptions BarViewOptions { get; } = new BarViewOptions();
        public Fill GraphBackground { get; set; } = new Fill();
        public Color GraphBorderColor { get; set; }
        public Padding Margins { get; set; }
        public bool DropOldSeriesData { get; set; }
        public bool GraphBordersOverSeries { get; set; }

        public List<AxisX> XAxes { get; } = new List<AxisX>();
        public List<AxisY> YAxes { get; } = new List<AxisY>();
        public List<SampleDataSeries> SampleDataSeries { get; } = new List<SampleDataSeries>();
        public List<PointLineSeries> PointLineSeries { get; } = new List<PointLineSeries>();
        public List<FreeformPointLineSeries> FreeformPointLineSeries { get; } = new List<FreeformPointLineSeries>();
        public List<HighLowSeries> HighLowSeries { get; } = new List<HighLowSeries>();
        public List<SeriesXY.BarSeries> BarSeries { get; } = new List<SeriesXY.BarSeries>();
        public List<PolygonSeries> PolygonSeries { get; } = new List<PolygonSeries>();
        public List<Band> Bands { get; } = new List<Band>();
        public List<LineSeriesCursor> LineSeriesCursors { get; } = new List<LineSeriesCursor>();
        public List<AnnotationXY> Annotations { get; } = new List<AnnotationXY>();
        public List<ChartEventMarker> ChartEventMarkers { get; } = new List<ChartEventMarker>();

        /// <summary>The graph area in pixels.</summary>
        internal Rectangle GraphRectangle()
        {
            // Margins are used exactly as set, even with AxisLayout.AutoAdjustMargins on, whereas
            // LightningChart then picks the margins itself. A 400×300 client with margins of 10 on
            // every side gives (10, 10, 380, 280).
            Rectangle client = _owner.ClientRectangle;
            return new Rectangle(client.Left + Margins.Left, client.Top + Margins.Top,
                client.Width - Margins.Horizontal, client.Height - Margins.Vertical);
        }
    }
}
