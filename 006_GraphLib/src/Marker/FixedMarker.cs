/*
 * Wraps a chart-library series event marker so it can be configured through WPF dependency
 * properties and kept pinned to a data point on its parent series. Properties can be set before
 * the marker is attached. AddToSeries then builds the chart marker from them. After that, each
 * property change callback pushes the new value to the chart marker and raises a matching changed
 * event. Whenever X changes, whether by property, by mouse drag or by the chart moving the marker,
 * MaintenanceCoord clamps X into the allowed range and asks the parent series for the snapped X
 * and its Y. Dispose detaches the handlers, removes the chart marker from its series and drops it.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.EventMarkers;
using Arction.WinForms.Charting.SeriesXY;
using GraphLib.Common;
using GraphLib.Marker;
using GraphLib.Series;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace GraphLib.Marker
{
    /// <summary>
    /// FixedMarker
    /// </summary>
    public class FixedMarker : MarkerBase
    {


        #region Variable

        /// <summary>
        /// SeriesEventMarker
        /// </summary>
        private SeriesEventMarker _marker;

        #endregion

        #region Constrictor

        /// <summary>
        /// FixedMarker
        /// </summary>
        public FixedMarker()
        {
            // XValue=0
            XValue = 0;
            // High=true
            High = true;
            // Label
            Label = new TextStyle();
            // Symbol
            Symbol = new PointStyle();
            // OffsetX=0
            OffsetX = 0;
            // OffsetY=0
            OffsetY = 0;
        }

        #endregion

        #region Public Property override

        public override MarkerType Type
        {
            get { return MarkerType.FixedMarker; }
        }

        #endregion

        #region Public Override method

        /// <summary>
        /// Pushes the new visibility to the chart marker only while one exists. Before AddToSeries,
        /// the value just stays in the property and NewFixedMaker copies it when the marker is
        /// built.
        /// </summary>
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.Visible = newValue;
                EndUpdate();
            }

            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Same pattern as visibility: forwarded to the chart marker only when attached, otherwise
        /// read later by NewFixedMaker.
        /// </summary>
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.MouseInteraction = newValue;
                EndUpdate();
            }

            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The cast between the two MouseOverHighlight enums maps by numeric value, so their
        /// members must keep the same underlying values for the highlight mode to carry over.
        /// </summary>
        protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }

            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Forwarded like the other flags; whether dragging is allowed is read by the chart marker,
        /// and drags arrive back through _marker_MovedByMouse.
        /// </summary>
        protected override void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.MoveByMouse = newValue;
                EndUpdate();
            }

            base.OnMoveByMousePropertyChanged(oldValue, newValue);
        }
        #endregion

        #region Public Property

        /// <summary>
        /// Defaults to 0.0. The callback fires only when the stored value actually changes, so
        /// assigning the same X again does not re-run snapping.
        /// </summary>
        public static readonly DependencyProperty XValueProperty =
            DependencyProperty.Register("XValue",
                typeof(double),
                typeof(FixedMarker),
                new PropertyMetadata(0.0, OnXValuePropertyChanged)
                );

        public override double XValue
        {
            get { return (double)GetValue(XValueProperty); }
            set { SetValue(XValueProperty, value); }
        }

        private static void OnXValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FixedMarker fixedMarker = (FixedMarker)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            fixedMarker.OnXValuePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Moves the chart marker first and then notifies listeners. By the time XValueChanged
        /// fires, the chart marker already holds the clamped and snapped position.
        /// </summary>
        private void OnXValuePropertyChanged(double oldValue, double newValue)
        {
            SetXValueProperty(newValue);
            try
            {
                if (this.XValueChanged != null) XValueChanged(this, new PropertyChangedEventArgs("XValue"));
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// BeginBigUpdate and EndBigUpdate enclose both the raw X write and MaintenanceCoord, so
        /// clamping and Y snapping happen inside the same outer update. With no chart marker yet,
        /// nothing is written and the value waits for NewFixedMaker.
        /// </summary>
        private void SetXValueProperty(double newValue)
        {
            if (_marker != null)
            {
                BeginBigUpdate();
                BeginUpdate();
                _marker.XValue = newValue;
                EndUpdate();
                MaintenanceCoord();
                EndBigUpdate();
            }
        }

        public event PropertyChangedEventHandler XValueChanged;

        /// <summary>
        /// Reads the chart marker's position, which after MaintenanceCoord is the snapped point
        /// rather than the requested X. Returns NaN when the marker has not been attached or has
        /// been disposed.
        /// </summary>
        public double TrackPointXValue
        {
            get
            {
                if (_marker != null)
                {
                    return _marker.XValue;
                }

                return double.NaN;
            }
        }

        /// <summary>
        /// Y is never set by the user; MaintenanceCoord computes it from the parent series. Returns
        /// NaN when no chart marker exists.
        /// </summary>
        public double TrackPointYValue
        {
            get
            {
                if (_marker != null)
                {
                    return _marker.YValue;
                }

                return double.NaN;
            }
        }

        /// <summary>
        /// Registered default is false, but the constructor assigns true, so new markers start with
        /// High set.
        /// </summary>
        public static readonly DependencyProperty HighProperty =
            DependencyProperty.Register("High",
                typeof(bool),
                typeof(FixedMarker),
                new PropertyMetadata(false, OnHighPropertyChanged)
                );

        public bool High
        {
            get { return (bool)GetValue(HighProperty); }
            set { SetValue(HighProperty, value); }
        }

        private static void OnHighPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FixedMarker fixedMarker = (FixedMarker)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            fixedMarker.OnHighPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Only raises HighChanged; the chart marker is not touched here. The flag is read by
        /// MaintenanceHighLowSeries, so a new value changes the Y position on the next
        /// MaintenanceCoord call.
        /// </summary>
        private void OnHighPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (this.HighChanged != null) HighChanged(this, new PropertyChangedEventArgs("High"));
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler HighChanged;

        /// <summary>
        /// Default metadata is null; the constructor assigns a fresh TextStyle so NewFixedMaker
        /// always has a style to convert.
        /// </summary>
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label",
                typeof(TextStyle),
                typeof(FixedMarker),
                new PropertyMetadata(null, OnLabelPropertyChanged)
                );

        public TextStyle Label
        {
            get { return (TextStyle)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        private static void OnLabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FixedMarker fixedMarker = (FixedMarker)d;
            TextStyle oldValue = (TextStyle)e.OldValue;
            TextStyle newValue = (TextStyle)e.NewValue;
            fixedMarker.OnLabelPropertyChanged(oldValue, newValue);
        }

        private void OnLabelPropertyChanged(TextStyle oldValue, TextStyle newValue)
        {
            SetLabelProperty(newValue);
            try
            {
                if (this.LabelChanged != null) LabelChanged(this, new PropertyChangedEventArgs("Label"));
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts the whole style to the chart-library form on every assignment. This path runs
        /// only when a different object is assigned to Label.
        /// </summary>
        private void SetLabelProperty(TextStyle newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.Label = Util.ConvertTextStyleEvent(newValue);
                EndUpdate();
            }
        }

        public event PropertyChangedEventHandler LabelChanged;

        /// <summary>
        /// Default metadata is null; the constructor supplies a fresh PointStyle instance.
        /// </summary>
        public static readonly DependencyProperty SymbolProperty =
            DependencyProperty.Register("Symbol",
                typeof(PointStyle),
                typeof(FixedMarker),
                new PropertyMetadata(null, OnSymbolPropertyChanged)
                );

        public PointStyle Symbol
        {
            get { return (PointStyle)GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }
        }

        private static void OnSymbolPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FixedMarker fixedMarker = (FixedMarker)d;
            PointStyle oldValue = (PointStyle)e.OldValue;
            PointStyle newValue = (PointStyle)e.NewValue;
            fixedMarker.OnSymbolPropertyChanged(oldValue, newValue);
        }

        private void OnSymbolPropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            SetSymbolProperty(newValue);
            try
            {
                if (this.SymbolChanged != null) SymbolChanged(this, new PropertyChangedEventArgs("Symbol"));
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the chart marker's symbol with a converted copy of the new PointStyle while
        /// attached.
        /// </summary>
        private void SetSymbolProperty(PointStyle newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.Symbol = Util.ConvertPointStyle(newValue);
                EndUpdate();
            }
        }

        public event PropertyChangedEventHandler SymbolChanged;

        public static readonly DependencyProperty OffsetXProperty =
            DependencyProperty.Register("OffsetX",
                typeof(int),
                typeof(FixedMarker),
                new PropertyMetadata(0, OnOffsetXPropertyChanged)
                );

        public int OffsetX
        {
            get { return (int)GetValue(OffsetXProperty); }
            set { SetValue(OffsetXProperty, value); }
        }

        private static void OnOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FixedMarker fixedMarker = (FixedMarker)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            fixedMarker.OnOffsetXPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetXPropertyChanged(int oldValue, int newValue)
        {
            SetOffsetXProperty(newValue);
            try
            {
                if (this.OffsetXChanged != null) OffsetXChanged(this, new PropertyChangedEventArgs("OffsetX"));
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The chart offset is a single X/Y pair, so the current OffsetY is combined with the new
        /// X. For example, OffsetX=5 with OffsetY=-3 gives PointIntXY(5,-3).
        /// </summary>
        private void SetOffsetXProperty(int newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.Offset = new PointIntXY(newValue, OffsetY);
                EndUpdate();
            }
        }

        public event PropertyChangedEventHandler OffsetXChanged;

        public static readonly DependencyProperty OffsetYProperty =
            DependencyProperty.Register("OffsetY",
                typeof(int),
                typeof(FixedMarker),
                new PropertyMetadata(0, OnOffsetYPropertyChanged)
                );

        public int OffsetY
        {
            get { return (int)GetValue(OffsetYProperty); }
            set { SetValue(OffsetYProperty, value); }
        }

        private static void OnOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FixedMarker fixedMarker = (FixedMarker)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            fixedMarker.OnOffsetYPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetYPropertyChanged(int oldValue, int newValue)
        {
            SetOffsetYProperty(newValue);
            try
            {
                if (this.OffsetYChanged != null) OffsetYChanged(this, new PropertyChangedEventArgs("OffsetY"));
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors SetOffsetXProperty and keeps the current OffsetX. Setting both offsets rebuilds
        /// the pair twice, and the second write holds both final values.
        /// </summary>
        private void SetOffsetYProperty(int newValue)
        {
            if (_marker != null)
            {
                BeginUpdate();
                _marker.Offset = new PointIntXY(OffsetX, newValue);
                EndUpdate();
            }
        }

        public event PropertyChangedEventHandler OffsetYChanged;

        #endregion

        #region Public Override method

        /// <summary>
        /// Returns the underlying chart marker, or null before AddToSeries has built one and after
        /// Dispose.
        /// </summary>
        internal override object LCObject()
        {
            return _marker;
        }

        /// <summary>
        /// Ignores a null series, a series without a chart object, and any call while already
        /// attached (Parent set). Parent is assigned before the type check. If the chart series is
        /// not a PointLineSeriesBase, no chart marker is built and MaintenanceCoord returns at once
        /// because _marker is null.
        /// </summary>
        internal override void AddToSeries(ISeries series)
        {
            if (series == null || ((SeriesBase)series).LCObject() == null || Parent != null)
            {
                return;
            }

            Parent = series;

            PointLineSeriesBase pointSeries = ((SeriesBase)series).LCObject() as PointLineSeriesBase;
            if (pointSeries != null)
            {
                // Order matters: the marker is created from the current properties, positioned,
                // subscribed, and only then added to the series collection. MaintenanceCoord
                // afterwards clamps and snaps the starting X.
                BeginUpdate();
                NewFixedMaker(series);
                PositionSpec(series);
                _marker.MovedByMouse += _marker_MovedByMouse;
                _marker.PositionChanged += _marker_PositionChanged;
                pointSeries.SeriesEventMarkers.Add(_marker);
                EndUpdate();
            }

            MaintenanceCoord();
        }

        /// <summary>
        /// Copies every stored property onto a new chart marker, so values set before attachment
        /// take effect here. XValue is the raw value; snapping comes later in MaintenanceCoord.
        /// </summary>
        protected void NewFixedMaker(ISeries series)
        {
            PointLineSeriesBase pointSeries = (PointLineSeriesBase)((SeriesBase)series).LCObject();
            FixedMarker fixedMarker = this;
            SeriesEventMarker marker = new SeriesEventMarker(pointSeries);
            marker.Label = Util.ConvertTextStyleEvent(Label);
            marker.Symbol = Util.ConvertPointStyle(Symbol);
            marker.Visible = Visible;
            marker.MouseInteraction = MouseInteraction;
            marker.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
            marker.MoveByMouse = MoveByMouse;
            marker.Offset = new PointIntXY(OffsetX, OffsetY);
            marker.XValue = XValue;
            fixedMarker._marker = marker;
        }

        /// <summary>
        /// Uses only the mouse X pixel: CoordToValue turns it into an axis value, then
        /// MaintenanceCoord clamps it and snaps X and Y to the series. Assigning XValue also runs
        /// the property callback when the value differs. The public MovedByMouse event is raised
        /// after the marker is settled.
        /// </summary>
        protected void _marker_MovedByMouse(object sender, MouseEventArgs e)
        {
            LightningChartUltimate chartCP = (LightningChartUltimate)((SeriesBase)Parent).Parent.LCObject();
            Point screenPos = new Point(e.Location.X, e.Location.Y);
            System.Windows.Point p = new System.Windows.Point(screenPos.X, screenPos.Y);

            AxisX xAxis = (AxisX)XAxis.LCObject();
            double xValue;
            xAxis.CoordToValue((int)p.X, out xValue, false, true);
            BeginBigUpdate();
            XValue = _marker.XValue = xValue;
            MaintenanceCoord();
            EndBigUpdate();
            try
            {
                if (MovedByMouse != null) MovedByMouse(this, e);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks the chart event arguments and passes CancelRendering by reference. The overload
        /// below leaves that flag unchanged.
        /// </summary>
        private void _marker_PositionChanged(object sender, PositionChangedSeriesEventMarkerEventArgs e)
        {
            _marker_PositionChanged((SeriesEventMarker)e.Marker, e.X, e.Y, ref e.CancelRendering);
        }

        /// <summary>
        /// Accepts whatever X the chart reports, mirrors it into XValue and re-runs
        /// MaintenanceCoord. MaintenanceCoord unsubscribes this handler while it writes, so its own
        /// writes do not come back here.
        /// </summary>
        protected void _marker_PositionChanged(SeriesEventMarker sender, double x, double y, ref bool cancelRendering)
        {
            BeginBigUpdate();
            _marker.XValue = x;
            XValue = _marker.XValue;
            MaintenanceCoord();
            EndBigUpdate();
        }

        /// <summary>
        /// Snaps the marker horizontally to data points and makes it follow the series vertically.
        /// Dot, column and bar series hide the marker. High-low and every other type leave the
        /// visibility copied from the Visible property.
        /// </summary>
        protected void PositionSpec(ISeries series)
        {
            _marker.HorizontalPosition = SeriesEventMarkerHorizontalPosition.SnapToPoints;
            _marker.VerticalPosition = SeriesEventMarkerVerticalPosition.TrackSeries;
            switch (series.Type)
            {
                default:
                    return;
                case SeriesType.DotSeries:
                    _marker.Visible = false;
                    break;
                case SeriesType.ColumnSeries:
                    _marker.Visible = false;
                    break;
                case SeriesType.BarSeries:
                    _marker.Visible = false;
                    break;
                case SeriesType.HighLowSeries:
                    break;
            }
        }

        /// <summary>
        /// Takes the chart marker out of the series collection but leaves Parent and _marker set,
        /// so a later AddToSeries call returns at once because Parent is not null.
        /// </summary>
        internal override void RemoveFromSeries(ISeries series)
        {
            if (series == null || ((SeriesBase)series).LCObject() == null)
            {
                return;
            }

            PointLineSeriesBase pointSeries = ((SeriesBase)series).LCObject() as PointLineSeriesBase;
            if (pointSeries != null)
            {
                BeginUpdate();
                pointSeries.SeriesEventMarkers.Remove(_marker);
                EndUpdate();
            }
        }

        /// <summary>
        /// Does nothing until a chart marker exists. Because _marker is only built after Parent is
        /// assigned, Parent can be dereferenced below.
        /// </summary>
        internal override void MaintenanceCoord()
        {
            if (_marker == null)
            {
                return;
            }

            // Detached so that the X and Y writes below do not call _marker_PositionChanged, which
            // itself calls MaintenanceCoord. The handler is attached again at the end.
            _marker.PositionChanged -= _marker_PositionChanged;

            double minMoveX = MinMoveX();
            double maxMoveX = MaxMoveX();
            // An empty allowed range puts the marker back at the last settled X before clamping.
            // For min 5 and max 3, clamping then ends at 3, because the upper clamp is applied
            // last.
            if (minMoveX > maxMoveX)
            {
                _marker.XValue = _XValueSave;
            }

            // Example: limits 2 to 8 with X=12 give max(12,2)=12, then min(12,8)=8. X=1 becomes 2.
            _marker.XValue = Math.Max(_marker.XValue, minMoveX);
            _marker.XValue = Math.Min(_marker.XValue, maxMoveX);

            // Each supported series type supplies its own snapped X and Y. Column and other types
            // keep the clamped X without a Y update.
            switch (Parent.Type)
            {
                case SeriesType.SimpleLineSeries:
                    MaintenanceSimpleLineSeries();
                    break;
                case SeriesType.LineSeries:
                    MaintenanceLineSeries();
                    break;
                case SeriesType.StepSeries:
                    MaintenanceStepSeries();
                    break;
                case SeriesType.HighLowSeries:
                    MaintenanceHighLowSeries();
                    break;
                case SeriesType.ColumnSeries:
                    break;
                default:
                    break;
            }
            _marker.PositionChanged += _marker_PositionChanged;
            // Records the settled X, which the empty-range case above falls back to on a later
            // call.
            _XValueSave = _marker.XValue;
        }

        /// <summary>
        /// Skips snapping when the series has no values. Otherwise the series may move xValue
        /// through the ref argument to a data X, and the returned Y is stored along with it.
        /// </summary>
        protected void MaintenanceSimpleLineSeries()
        {
            GraphLib.Series.SimpleLineSeries simpleLineSeries = (GraphLib.Series.SimpleLineSeries)Parent;
            if (simpleLineSeries != null && simpleLineSeries.Values != null && simpleLineSeries.Values.Length > 0)
            {
                double xValue = _marker.XValue;
                double yValue = simpleLineSeries.SolveYValueAtXValueSnap(ref xValue);
                BeginUpdate();
                _marker.XValue = xValue;
                _marker.YValue = yValue;
                EndUpdate();
            }
        }

        protected void MaintenanceLineSeries()
        {
            GraphLib.Series.LineSeries lineSeries = (GraphLib.Series.LineSeries)Parent;
            if (lineSeries != null && lineSeries.Points != null && lineSeries.Points.Length > 0)
            {
                double xValue = _marker.XValue;
                double yValue = lineSeries.SolveYValueAtXValueSnap(ref xValue);
                BeginUpdate();
                _marker.XValue = xValue;
                _marker.YValue = yValue;
                EndUpdate();
            }
        }

        /// <summary>
        /// Same snapping as the line variants, with false passed as the step series' second
        /// argument.
        /// </summary>
        protected void MaintenanceStepSeries()
        {
            GraphLib.Series.StepSeries stepSeries = (GraphLib.Series.StepSeries)Parent;
            if (stepSeries != null && stepSeries.Values != null && stepSeries.Values.Length > 0)
            {
                double xValue = _marker.XValue;
                double yValue = stepSeries.SolveYValueAtXValueSnap(ref xValue,false);
                BeginUpdate();
                _marker.XValue = xValue;
                _marker.YValue = yValue;
                EndUpdate();
            }
        }

        /// <summary>
        /// Passes High to the series solver, so this flag picks which Y of the high-low point the
        /// marker tracks.
        /// </summary>
        protected void MaintenanceHighLowSeries()
        {
            GraphLib.Series.HighLowSeries highLowSeries = (GraphLib.Series.HighLowSeries)Parent;
            if (highLowSeries != null && highLowSeries.Points != null && highLowSeries.Points.Length > 0)
            {
                double xValue = _marker.XValue;
                double yValue =highLowSeries.SolveYValueAtXValueSnap(ref xValue, High);
                BeginUpdate();
                _marker.XValue = xValue;
                _marker.YValue = yValue;
                EndUpdate();
            }
        }

        /// <summary>
        /// Lower bound is the largest of RangeMinX, the series' smallest X and the X axis minimum,
        /// rounded up to a series point. Example: 2, 0 and 1 give 2, then SnapUpperX. Without a
        /// parent, RangeMinX is returned unchanged.
        /// </summary>
        protected double MinMoveX()
        {
            double limit = double.MinValue;

            //人為限制
            limit = RangeMinX;
            SeriesBase series = (SeriesBase)Parent;
            if (series != null)
            {
                limit = Math.Max(series.MinX, limit);
                limit = Math.Max(series.XAxis.Minimum, limit);
                limit = series.SnapUpperX(limit);
            }

            return limit;
        }

        /// <summary>
        /// Upper bound is the smallest of RangeMaxX, the series' largest X and the X axis maximum,
        /// rounded down to a series point. Example: 10, 8 and 9 give 8, then SnapLowerX.
        /// </summary>
        protected double MaxMoveX()
        {
            double limit = double.MaxValue;
            //人為限制
            limit = RangeMaxX;
            SeriesBase series = (SeriesBase)Parent;
            if (series != null)
            {
                limit = Math.Min(series.MaxX, limit);
                limit = Math.Min(series.XAxis.Maximum, limit);
                limit = series.SnapLowerX(limit);
            }

            return limit;
        }

        /// <summary>
        /// Handlers are removed before the marker leaves the series and is disposed. Nulling
        /// _marker makes every later property change skip the chart writes and makes the
        /// track-point getters return NaN.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
            if (_marker != null)
            {
                _marker.MovedByMouse -= _marker_MovedByMouse;
                _marker.PositionChanged -= _marker_PositionChanged;
                RemoveFromSeries(Parent);
                _marker.Dispose();
                _marker = null;
            }
        }

        public event MouseEventHandler MovedByMouse;

        #endregion

        #region Public Override method

        /// <summary>
        /// 計算Fixed Marker 和指定位置 (x,y) 之間的距離
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override double Distance(Point point)
        {
            // Plain Euclidean distance in axis value units, so the point must be in the same units
            // as the marker. Example: a marker at (3,4) and point (0,0) give 5. Use only while
            // attached, since _marker is read without a check.
            double dx = _marker.XValue - point.X;
            double dy = _marker.YValue - point.Y;
            double distance = Math.Sqrt(dx * dx + dy * dy);

            return distance;
        }
        /// <summary>
        /// 計算Fixed Marker X 和指定位置 X 之間的距離
        /// </summary>
        /// <param name="xvalue"></param>
        /// <returns></returns>
        public override double DistanceX(double xvalue)
        {
            // Absolute horizontal gap in axis units, using the snapped X. For example, a marker at
            // 7 and xvalue 4 give 3.
            double distance = Math.Abs(_marker.XValue - xvalue);

            return distance;
        }
        /// <summary>
        /// 計算Fixed Marker Y 和指定位置 Y 之間的距離
        /// </summary>
        /// <param name="yvalue"></param>
        /// <returns></returns>
        public override double DistanceY(double yvalue)
        {
            // Absolute vertical gap, using the Y computed by MaintenanceCoord rather than one set
            // by the caller.
            double distance = Math.Abs(_marker.YValue - yvalue);

            return distance;
        }

        #endregion Public Override method
    }
}
