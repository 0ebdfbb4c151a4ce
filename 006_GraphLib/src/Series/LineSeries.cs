/*
 * Wraps a LightningChart PointLineSeries as a WPF-style dependency object so that line data and
 * styling can be set before or after the series is placed on a chart. Setting Points, ColorPoints
 * or ItemsSource runs a change callback that copies the values into the wrapped series inside
 * update brackets and then raises a change event. AddToChart builds the wrapped series with
 * NewLineSeries, loads the current data and adds it to the chart's XY view. Until then _series is
 * null, and the property handlers only store values, which NewLineSeries applies later. Dispose
 * unhooks, removes and disposes the wrapped series.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using GraphLib.Common;
using Arction.WinForms.Charting;

namespace GraphLib.Series
{
    public class LineSeries : LineSeriesBase
    {
        #region variables
        /// <summary>
        /// Wrapped chart series; null until AddToChart runs and again after Dispose, and every
        /// handler below checks it before touching the chart.
        /// </summary>
        Arction.WinForms.Charting.SeriesXY.PointLineSeries _series = null;

        #endregion
        //------------------------------------------------------
        #region class instance
        /// <summary>
        /// Construtor for LineSeries. Sets show points to false. 
        /// Does not add series to any charts.
        /// </summary>
        public LineSeries()
        {
            // Points is assigned null with the other defaults; because the old value is also null,
            // the Points setter calls the change handler directly, so marker upkeep runs once even
            // at construction.
            this.LineVisible = true;
            this.PointsVisible = false;
            this.Points = null;
            this.IndividualPointColoring = false;
        }

        #endregion

        //------------------------------------------------------
        #region public properties (dependancy)
        #region Type
        public override SeriesType Type
        {
            get { return SeriesType.LineSeries; }
        }

        #endregion
        #region LineStyle

        /// <summary>
        /// Each property override below follows one pattern: if the wrapped series exists, push the
        /// new value inside BeginUpdate/EndUpdate, then let the base class record the change; a
        /// null style is not pushed, so the series keeps its previous style.
        /// </summary>
        protected override void OnLineStylePropertyChanged(GraphLib.Common.LineStyle oldValue, GraphLib.Common.LineStyle newValue)
        {
            if (_series != null && newValue != null)
            {
                BeginUpdate();
                _series.LineStyle = Util.ConvertLineStyle(newValue);
                EndUpdate();
            }
            base.OnLineStylePropertyChanged(oldValue, newValue);
        }

        #endregion
        #region LineVisible
        protected override void OnLineVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.LineVisible = newValue;
                EndUpdate();
            }
            base.OnLineVisiblePropertyChanged(oldValue, newValue);
        }
        #endregion

        #region PointStyle

        protected override void OnPointStylePropertyChanged(GraphLib.Common.PointStyle oldValue, GraphLib.Common.PointStyle newValue)
        {
            if (_series != null && newValue != null)
            {
                BeginUpdate();
                _series.PointStyle = Util.ConvertPointStyle(newValue);
                EndUpdate();
            }
            base.OnPointStylePropertyChanged(oldValue, newValue);
        }
        #endregion

        #region PointsVisible

        protected override void OnPointsVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.PointsVisible = newValue;
                EndUpdate();
            }
            base.OnPointsVisiblePropertyChanged(oldValue, newValue);
        }
        #endregion

        #region Visible
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.Visible = newValue;
                EndUpdate();
            }
            base.OnVisiblePropertyChanged(oldValue, newValue);
        }
        #endregion

        #region MouseInteraction
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.MouseInteraction = newValue;
                EndUpdate();
            }
            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        #endregion

        #region MouseHighlight
        /// <summary>
        /// The cast between the two MouseOverHighlight enums maps by underlying numeric value, not
        /// by member name.
        /// </summary>
        protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        #endregion
        #endregion

        //------------------------------------------------------
        #region Public Methods
        #region Points
        public static readonly DependencyProperty PointsProperty =
            DependencyProperty.Register("Points", typeof(DoublePoint[]), typeof(LineSeries),
                new PropertyMetadata(null, OnPointsPropertyChanged));

        /// <summary>
        /// The dependency property system does not run the change callback when the same array
        /// reference is assigned again, so the setter calls the handler itself in that case;
        /// reassigning an array edited in place therefore still refreshes the chart.
        /// </summary>
        public DoublePoint[] Points
        {
            get { return (DoublePoint[])GetValue(PointsProperty); }
            set
            {
                DoublePoint[] old = (DoublePoint[])GetValue(PointsProperty);
                SetValue(PointsProperty, value);
                if(old == value)
                    OnPointsPropertyChanged(null, value);
            }
        }

        /// <summary>
        /// Static callback registered in the metadata; it unwraps the event args and forwards to
        /// the instance handler with typed arrays.
        /// </summary>
        private static void OnPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeries d1 = (LineSeries)d;
            DoublePoint[] old = (DoublePoint[])e.OldValue;
            DoublePoint[] newone = (DoublePoint[])e.NewValue;
            d1.OnPointsPropertyChanged(old, newone);
        }

        /// <summary>
        /// Copies the data first and then raises PointsChanged, so listeners see the chart already
        /// updated; any exception thrown by a handler reaches the caller unchanged.
        /// </summary>
        private void OnPointsPropertyChanged(DoublePoint[] oldValue, DoublePoint[] newValue)
        {
            SetPointsProperty(newValue);
            try //raise event
            {
                PropertyChangedEventHandler handle = PointsChanged;

                if (handle != null)
                    handle(this, new PropertyChangedEventArgs("Points"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The wrapped series is updated only if it exists, but MaintenanceMarkers runs either way,
        /// inside the BeginBigUpdate/EndBigUpdate pair.
        /// </summary>
        private void SetPointsProperty(DoublePoint[] newValue)
        {
            BeginBigUpdate();
            if (_series != null)
            {
                //set data series point and color  
                BeginUpdate();
                SetPointsData(newValue);
                EndUpdate();
            }
            MaintenanceMarkers();
            EndBigUpdate();
        }
        /// <summary>
        /// Event fired when Point set has changed.
        /// </summary>
        public event PropertyChangedEventHandler PointsChanged;

        #endregion
        #region ItemsSource
        /// <summary>
        /// On ItemsSourceChanged link datasource to Points. Updates Points collection.
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {

            // The sequence is converted into a new Points array, which goes through the normal
            // Points change path before ItemsSourceChanged is raised.
            UpdateShapeFromPoints(newValue);

            try //raise event
            {
                PropertyChangedEventHandler handle = ItemsSourceChanged;

                if (handle != null)
                    handle(this, new PropertyChangedEventArgs("ItemsSource"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Event fired when ItemsSource has changed.
        /// </summary>
        public event PropertyChangedEventHandler ItemsSourceChanged;

        /// <summary>
        /// Every item is cast to System.Windows.Point by the foreach, so a sequence holding any
        /// other type throws InvalidCastException; a null sequence clears Points.
        /// </summary>
        protected void UpdateShapeFromPoints(IEnumerable points)
        {
            if (points != null)
            {
                System.Collections.Generic.List<System.Windows.Point> pl = new System.Collections.Generic.List<System.Windows.Point>();
                foreach (System.Windows.Point p in points)
                {
                    pl.Add(p);
                }
                // For example, two items (1,2) and (3,4) become a two-element DoublePoint array
                // with the same X and Y values.
                DoublePoint[] result = new DoublePoint[pl.Count];
                for (int i = 0; i < pl.Count; i++)
                {
                    result[i].X = pl[i].X;
                    result[i].Y = pl[i].Y;
                }
                Points = result;
            }
            else
                Points = null;
        }
        #endregion
        #region ColorPoints
        public static readonly DependencyProperty ColorPointsProperty =
            DependencyProperty.Register("ColorPoints", typeof(DoubleColorPoint[]), typeof(LineSeries),
                new PropertyMetadata(null, OnColorPointsPropertyChanged));

        /// <summary>
        /// Same forced-refresh setter as Points: reassigning the same array reference still runs
        /// the handler and raises ColorPointsChanged.
        /// </summary>
        public DoubleColorPoint[] ColorPoints
        {
            get { return (DoubleColorPoint[])GetValue(ColorPointsProperty); }
            set 
            {
                DoubleColorPoint[] old = (DoubleColorPoint[])GetValue(ColorPointsProperty); 
                SetValue(ColorPointsProperty, value);
                if (old == value)
                    OnColorPointsPropertyChanged(null, value);

            }
        }

        private static void OnColorPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeries d1 = (LineSeries)d;
            DoubleColorPoint[] old = (DoubleColorPoint[])e.OldValue;
            DoubleColorPoint[] newone = (DoubleColorPoint[])e.NewValue;
            d1.OnColorPointsPropertyChanged(old, newone);
        }

        /// <summary>
        /// Mirrors the Points handler, but the coordinates and per-point colors come from
        /// DoubleColorPoint values.
        /// </summary>
        private void OnColorPointsPropertyChanged(DoubleColorPoint[] oldValue, DoubleColorPoint[] newValue)
        {
            SetColorPointsProperty(newValue);
            try //raise event
            {
                PropertyChangedEventHandler handle = ColorPointsChanged;

                if (handle != null)
                    handle(this, new PropertyChangedEventArgs("ColorPoints"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same bracketing as SetPointsProperty; marker upkeep runs even when no series exists yet.
        /// </summary>
        private void SetColorPointsProperty(DoubleColorPoint[] newValue)
        {
            BeginBigUpdate();
            if (_series != null)
            {
                //set data series point and color  
                BeginUpdate();
                SetColorPointsData(newValue);
                EndUpdate();
            }
            MaintenanceMarkers();
            EndBigUpdate();
        }
        /// <summary>
        /// Event fired when Point set has changed.
        /// </summary>
        public event PropertyChangedEventHandler ColorPointsChanged;

        #endregion
        #region IndividualPointColoring
        public static readonly DependencyProperty IndividualPointColoringProperty =
            DependencyProperty.Register("IndividualPointColoring", typeof(bool), typeof(LineSeries),
                new PropertyMetadata(false, OnIndividualPointColoringPropertyChanged));

        public bool IndividualPointColoring
        {
            get { return (bool)GetValue(IndividualPointColoringProperty); }
            set { SetValue(IndividualPointColoringProperty, value); }
        }

        private static void OnIndividualPointColoringPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeries d1 = (LineSeries)d;
            bool old = (bool)e.OldValue;
            bool newone = (bool)e.NewValue;
            d1.OnIndividualPointColoringPropertyChanged(old, newone);
        }
        /// <summary>
        /// This change is reported through the PointsChanged event with the property name
        /// "IndividualPointColoring", not through an event of its own.
        /// </summary>
        private void OnIndividualPointColoringPropertyChanged(bool oldValue, bool newValue)
        {
            SetIndividualPointColoringProperty(newValue);
            try //raise event
            {
                PropertyChangedEventHandler handle = PointsChanged;

                if (handle != null)
                    handle(this, new PropertyChangedEventArgs("IndividualPointColoring"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// true maps to PointColoringTarget.PointColor, so colors stored per point are used; false
        /// maps to SeriesColor, so the series-wide color is used.
        /// </summary>
        private void SetIndividualPointColoringProperty(bool newValue)
        {
            BeginBigUpdate();
            if (_series != null)
            {
                //set data series point and color  
                BeginUpdate();
                if (newValue == true)
                    _series.IndividualPointColoring = PointColoringTarget.PointColor;
                else
                    _series.IndividualPointColoring = PointColoringTarget.SeriesColor;
                EndUpdate();
            }
            EndBigUpdate();
        }

        #endregion
        #endregion

        //------------------------------------------------------
        #region Internal/Protected Methods
        #region Min/MaxX
        internal override double MinX
        {
            get
            {

                // With no points the minimum falls back to double.MinValue; otherwise the first
                // point's X is taken, which equals the true minimum only when points are in
                // ascending X order.
                double ret = double.MinValue;

                if (Points != null && Points.Length > 0)
                    ret = Points[0].X;

                return ret;
            }
        }

        internal override double MaxX
        {
            get
            {
                // Mirrors MinX: double.MaxValue when there are no points, otherwise the last
                // point's X.
                double ret = double.MaxValue;

                if (Points != null && Points.Length > 0)
                    ret = Points[Points.Length - 1].X;

                return ret;
            }
        }

        #endregion
        #region LCObject
        /// <summary>
        /// Returns actual PointLineSeries object for LC use.
        /// </summary>
        /// <returns>PointLineSeries object</returns>
        internal override object LCObject()
        {
            // Returns null before AddToChart and after Dispose.
            return _series;
        }

        #endregion
        #region AddToChart
        internal override void AddToChart(Chart chart)
        {
            // Nothing is done unless both axes are set, and a series that already has a Parent is
            // not added a second time.
            if (XAxis == null || YAxis == null || Parent != null)
                return;

            Parent = chart;
            Arction.WinForms.Charting.LightningChartUltimate lcChart =
                (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

            // Creation, data loading and insertion happen inside one chart BeginUpdate/EndUpdate
            // pair, so the chart redraws once.
            lcChart.BeginUpdate();

            NewLineSeries(chart);
            // Both data sets are written to the same underlying point array and color points are
            // written second, so when both are set the ColorPoints values replace the Points
            // values.
            this.SetPointsData(Points);
            this.SetColorPointsData(ColorPoints);
            lcChart.ViewXY.PointLineSeries.Add(_series);
            lcChart.EndUpdate();
            // The coloring-and-shaping handler is attached only after the series is in the chart;
            // Dispose detaches the same handler.
            _series.CustomLinePointColoringAndShaping += new Arction.WinForms.Charting.SeriesXY.PointLineSeriesBase.CustomLinePointColoringAndShapingEventHandler(LineSeriesBaseCustomLinePointColoringAndShaping);
            base.AddToChart(chart);
        }
        #endregion
        #region NewLineSeries
        /// <summary>
        /// Builds the wrapped series on the given chart's XY view with this series' X and Y axes
        /// and copies every stored style and visibility value onto it; it does not add the series
        /// to the chart, which AddToChart does.
        /// </summary>
        protected void NewLineSeries(Chart chart)
        {
            Arction.WinForms.Charting.LightningChartUltimate lcChart =
                (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

            LineSeries o = this;

            Arction.WinForms.Charting.SeriesXY.PointLineSeries res = new Arction.WinForms.Charting.SeriesXY.PointLineSeries(lcChart.ViewXY,
                (Arction.WinForms.Charting.Axes.AxisX)XAxis.LCObject(), (Arction.WinForms.Charting.Axes.AxisY)YAxis.LCObject());

            res.LineStyle = Util.ConvertLineStyle(LineStyle);
            res.PointStyle = Util.ConvertPointStyle(PointStyle);

            res.LineVisible = LineVisible;
            res.PointsVisible = PointsVisible;

            res.Visible = Visible;
            res.MouseInteraction = MouseInteraction;
            res.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
            // Same bool-to-target mapping as SetIndividualPointColoringProperty.
            res.IndividualPointColoring = IndividualPointColoring ? PointColoringTarget.PointColor : PointColoringTarget.SeriesColor;

            o._series = res;
        }

        #endregion
        #region RemoveFromChart
        /// <summary>
        /// Removes the wrapped series from the chart's collection but neither disposes it nor
        /// clears _series or Parent.
        /// </summary>
        internal override void RemoveFromChart(Chart chart)
        {
            Arction.WinForms.Charting.LightningChartUltimate lcChart =
                (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

            lcChart.BeginUpdate();

            lcChart.ViewXY.PointLineSeries.Remove(_series);

            lcChart.EndUpdate();

        }

        #endregion
        #region SolveYValueAtXValue
        /// <summary>
        /// Linear scan that stops as soon as the distance starts growing, so it finds the nearest
        /// point only when X values ascend. Example: X values 0,1,2,3 and xvalue 1.4 give distances
        /// 1.4, 0.4, 0.6; the scan stops at index 2 and picks index 1. On a tie the later point
        /// wins because equal distances do not stop the scan: xvalue 1.5 picks X=2.
        /// </summary>
        internal double SolveYValueAtXValueSnap(ref double xvalue)
        {
            // With no points, -1 is returned and xvalue is left unchanged.
            if (Points == null || Points.Length == 0)
                return -1;

            int ret = -1;
            double distMin = double.MaxValue;

            for (int i = 0; i < Points.Length; i++)
            {
                double dist = Math.Abs(Points[i].X - xvalue);
                if (dist > distMin)
                    break;

                ret = i;
                distMin = dist;
            }

            // Through the ref parameter the caller's x is moved onto the chosen point's X, and
            // that point's Y is returned.
            xvalue = Points[ret].X;

            return Points[ret].Y;
        }

        /// <summary>
        /// Same early-stopping nearest search as above, but it returns the index; an empty array
        /// returns -1 because the loop never runs.
        /// </summary>
        internal override int SolveIndexAtXValueSnap(double xvalue)
        {
            if (Points == null)
                return -1;

            int ret = -1;
            double distMin = double.MaxValue;

            for (int i = 0; i < Points.Length; i++)
            {
                double dist = Math.Abs(Points[i].X - xvalue);
                if (dist > distMin)
                    break;

                ret = i;
                distMin = dist;
            }
            return ret;
        }


        #endregion
        #region Dispose
        internal override void Dispose()
        {
            // The base class is disposed first; then the wrapped series is detached from its
            // event, removed from the Parent chart, disposed and cleared, so later property
            // changes only store values.
            base.Dispose();

            if (_series != null)
            {
                _series.CustomLinePointColoringAndShaping -= LineSeriesBaseCustomLinePointColoringAndShaping;
                RemoveFromChart(Parent);
                _series.Dispose();
                _series = null;
            }
        }
        #endregion
        #endregion

        //------------------------------------------------------
        #region Private Methods

        private void SetPointsData(DoublePoint[] points)
        {
            // Null or empty input returns at once and leaves the series' existing points in place.
            if (points == null || points.Length == 0)
                return;

            // The series' existing array is reused when its length matches, so fields not written
            // here, such as PointColor, keep their earlier values; a length change allocates a
            // fresh array.
            SeriesPoint[] data = (_series.Points == null || _series.Points.Length != points.Length) ?
                new SeriesPoint[points.Length] : _series.Points;

            for (int i = 0; i < points.Length; i++)
            {
                data[i].X = points[i].X;
                data[i].Y = points[i].Y;
            }

            // The array is assigned back even when it was reused, so the series receives its
            // points through its Points setter.
            _series.Points = data;
        }

        /// <summary>
        /// Same reuse and early-return rules as SetPointsData, and it also copies each point's
        /// color into PointColor.
        /// </summary>
        private void SetColorPointsData(DoubleColorPoint[] colorpoints)
        {
            if (colorpoints == null || colorpoints.Length == 0)
                return;

            SeriesPoint[] data = (_series.Points == null || _series.Points.Length != colorpoints.Length) ?
                new SeriesPoint[colorpoints.Length] : _series.Points;

            for (int i = 0; i < colorpoints.Length; i++)
            {
                data[i].X = colorpoints[i].X;
                data[i].Y = colorpoints[i].Y;
                data[i].PointColor = colorpoints[i].color;
            }

            _series.Points = data;
        }

        /// <summary>
        /// Returns the X of the first point, in array order, whose X is at or above value; if there
        /// is none, value comes back unchanged. With X values 0,1,2 and value 1.2 the result is 2.
        /// </summary>
        internal override double SnapUpperX(double value)
        {
            double ret = value;

            if (this.Points != null && this.Points.Length > 0)
                foreach (DoublePoint p in this.Points)
                {
                    if (p.X >= value)
                    {
                        ret = p.X;
                        break;
                    }
                }

            return ret;
        }


        /// <summary>
        /// Scans the whole array and keeps the last point whose X is at or below value; with X
        /// values 0,1,2 and value 1.2 the result is 1, and a value below every X comes back
        /// unchanged.
        /// </summary>
        internal override double SnapLowerX(double value)
        {
            double ret = value;

            if (this.Points != null && this.Points.Length > 0)
                foreach (DoublePoint p in this.Points)
                {
                    if (p.X <= value)
                        ret = p.X;
                }

            return ret;
        }
        #endregion
    }
}
