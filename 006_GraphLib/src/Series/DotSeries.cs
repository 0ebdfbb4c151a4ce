/*
 * Shows a series of dots on a LightningChart XY view, backed by a FreeformPointLineSeries that is
 * created when the series is attached to a chart. Plain points, colored points, per-point coloring
 * and the inherited style and visibility settings live in dependency properties. Each change
 * handler writes the value onto the chart series when it exists; otherwise the value waits until
 * NewDotSeries copies it at attachment. AddToChart must run, with both axes set, before anything
 * is drawn, and Dispose detaches and releases the chart series. Points also backs the X-range and
 * snapping queries, which scan it linearly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;

using Arction.WinForms.Charting.MarkerTools;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

using GraphLib.Common;
using Util = GraphLib.Common.Util;
using LineStyle = GraphLib.Common.LineStyle;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;

namespace GraphLib.Series
{
    public class DotSeries : LineSeriesBase
    {
        /// <summary>
        /// Underlying chart series; null before AddToChart and after Dispose, and every handler
        /// checks it before writing.
        /// </summary>
        private FreeformPointLineSeries _series;

        /// <summary>
        /// Dots only: markers on, connecting lines off. Because Points is already null, the Points
        /// setter still calls its handler, which runs MaintenanceMarkers once before any chart
        /// series exists.
        /// </summary>
        public DotSeries()
        {
            LineVisible = false;
            PointsVisible = true;

            //Setting default value to null
            Points = null;

            // The registered default is already false, so this assignment triggers no change
            // callback.
            IndividualPointColoring = false;
        }

        public override SeriesType Type { get { return SeriesType.DotSeries; } }

        #region Property overriding
        /// <summary>
        /// Each override below follows one pattern: write the new value to the chart series inside
        /// an update bracket only if that series exists, then let the base class store and report
        /// it. A null style is not written, so the chart series keeps its previous style.
        /// </summary>
        protected override void OnLineStylePropertyChanged(LineStyle oldValue, LineStyle newValue)
        {
            if (_series != null && newValue != null)
            {
                this.BeginUpdate();
                _series.LineStyle = Util.ConvertLineStyle(newValue);
                this.EndUpdate();
            }

            base.OnLineStylePropertyChanged(oldValue, newValue);
        }

        protected override void OnLineVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                this.BeginUpdate();
                _series.LineVisible = newValue;
                this.EndUpdate();
            }

            base.OnLineVisiblePropertyChanged(oldValue, newValue);
        }

        protected override void OnPointStylePropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            if (_series != null && newValue != null)
            {
                this.BeginUpdate();
                _series.PointStyle = Util.ConvertPointStyle(newValue);
                this.EndUpdate();
            }

            base.OnPointStylePropertyChanged(oldValue, newValue);
        }

        protected override void OnPointsVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                this.BeginUpdate();
                _series.PointsVisible = newValue;
                this.EndUpdate();
            }

            base.OnPointsVisiblePropertyChanged(oldValue, newValue);
        }

        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                this.BeginUpdate();
                _series.Visible = newValue;
                this.EndUpdate();
            }

            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                this.BeginUpdate();
                ((SeriesBaseXY)_series).MouseInteraction = newValue;
                this.EndUpdate();
            }

            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            if (_series != null)
            {
                this.BeginUpdate();
                // The enum cast maps by underlying numeric value, so both enums must list matching
                // values.
                _series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                this.EndUpdate();
            }

            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        #endregion

        #region Points
        /// <summary>
        /// A dependency property raises its callback only when the value changes, so reassigning
        /// the same array reference, for example after editing its elements in place, would
        /// otherwise not redraw. In that case the setter calls the handler itself, passing null as
        /// the old value.
        /// </summary>
        public DoublePoint[] Points
        {
            get { return (DoublePoint[])GetValue(PointsProperty); }
            set
            {
                DoublePoint[] oldValue = (DoublePoint[])GetValue(PointsProperty);
                this.SetValue(PointsProperty, value);

                if (oldValue == value)
                {
                    this.OnPointsPropertyChanged(null, value);
                }
            }
        }

        public static readonly DependencyProperty PointsProperty =
            DependencyProperty.Register("Points", typeof(DoublePoint[]), typeof(DotSeries),
            new PropertyMetadata(null, new PropertyChangedCallback(OnPointsPropertyChanged)));

        private static void OnPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DotSeries src = (DotSeries)d;
            DoublePoint[] oldValue = (DoublePoint[])e.OldValue;
            DoublePoint[] newValue = (DoublePoint[])e.NewValue;
            src.OnPointsPropertyChanged(oldValue, newValue);
        }

        private void OnPointsPropertyChanged(DoublePoint[] oldValue, DoublePoint[] newValue)
        {
            this.SetPointsProperty(newValue);

            try
            {
                if (PointsChanged != null)
                {
                    this.PointsChanged(this, new PropertyChangedEventArgs("Points"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Wraps the data write in the chart-wide big-update bracket and runs MaintenanceMarkers
        /// even when no chart series exists yet.
        /// </summary>
        private void SetPointsProperty(DoublePoint[] newValue)
        {
            this.BeginBigUpdate();

            if (_series != null)
            {
                this.BeginUpdate();
                this.SetPointsData(newValue);
                this.EndUpdate();
            }

            MaintenanceMarkers();

            this.EndBigUpdate();
        }

        public event PropertyChangedEventHandler PointsChanged;
        #endregion

        #region ItemsSource
        /// <summary>
        /// ItemsSource is turned into Points, so a later direct assignment to Points replaces
        /// whatever ItemsSource supplied.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // Re-binds
            this.UpdateShapeFromPoints(newValue);

            try
            {
                if (ItemsSourceChanged != null)
                {
                    this.ItemsSourceChanged(this, new PropertyChangedEventArgs("ItemsSource"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler ItemsSourceChanged;

        /// <summary>
        /// Every item must be a System.Windows.Point, or the unboxing cast throws. Items are
        /// collected into a list first because an IEnumerable has no count; three Points, for
        /// example, yield a three-element DoublePoint array. A null source sets Points to null, and
        /// because SetPointsData skips null, the chart series keeps its last points.
        /// </summary>
        protected void UpdateShapeFromPoints(IEnumerable points)
        {
            if (points != null)
            {
                List<Point> rawData = new List<Point>();
                foreach (var item in points)
                {
                    rawData.Add((Point)item);
                }

                DoublePoint[] dataPoints = new DoublePoint[rawData.Count];
                for (int i = 0; i < rawData.Count; i++)
                {
                    dataPoints[i].X = rawData[i].X;
                    dataPoints[i].Y = rawData[i].Y;
                }

                Points = dataPoints;
            }
            else
            {
                Points = null;
            }
        }
        #endregion

        #region ColorPoints
        /// <summary>
        /// Same forced-notification setter as Points, so reassigning the same array still updates
        /// the chart.
        /// </summary>
        public DoubleColorPoint[] ColorPoints
        {
            get { return (DoubleColorPoint[])GetValue(ColorPointsProperty); }
            set
            {
                DoubleColorPoint[] oldValue = (DoubleColorPoint[])GetValue(ColorPointsProperty);
                this.SetValue(ColorPointsProperty, value);

                if (oldValue == value)
                {
                    this.OnColorPointsPropertyChanged(null, value);
                }
            }
        }

        public static readonly DependencyProperty ColorPointsProperty =
            DependencyProperty.Register("ColorPoints", typeof(DoubleColorPoint[]), typeof(DotSeries),
            new PropertyMetadata(null, new PropertyChangedCallback(OnColorPointsPropertyChanged)));

        private static void OnColorPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DotSeries src = (DotSeries)d;
            DoubleColorPoint[] oldValue = (DoubleColorPoint[])e.OldValue;
            DoubleColorPoint[] newValue = (DoubleColorPoint[])e.NewValue;
            src.OnColorPointsPropertyChanged(oldValue, newValue);
        }

        private void OnColorPointsPropertyChanged(DoubleColorPoint[] oldValue, DoubleColorPoint[] newValue)
        {
            this.SetColorPointsProperty(newValue);

            try
            {
                if (ColorPointsChanged != null)
                {
                    this.ColorPointsChanged(this, new PropertyChangedEventArgs("ColorPoints"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetColorPointsProperty(DoubleColorPoint[] newValue)
        {
            this.BeginBigUpdate();

            if (_series != null)
            {
                this.BeginUpdate();
                this.SetColorPointsData(newValue);
                this.EndUpdate();
            }
            MaintenanceMarkers();

            this.EndBigUpdate();
        }

        public event PropertyChangedEventHandler ColorPointsChanged;
        #endregion

        #region IndividualPointColoring

        public bool IndividualPointColoring
        {
            get { return (bool)GetValue(IndividualPointColoringProperty); }
            set { SetValue(IndividualPointColoringProperty, value); }
        }

        public static readonly DependencyProperty IndividualPointColoringProperty =
            DependencyProperty.Register("IndividualPointColoring", typeof(bool), typeof(DotSeries),
            new PropertyMetadata(false, new PropertyChangedCallback(OnIndividualPointColoringPropertyChanged)));

        private static void OnIndividualPointColoringPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DotSeries src = (DotSeries)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            src.OnIndividualPointColoringPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// This change is reported through PointsChanged with PropertyName IndividualPointColoring;
        /// there is no separate event for it.
        /// </summary>
        private void OnIndividualPointColoringPropertyChanged(bool oldValue, bool newValue)
        {
            this.SetIndividualPointColoringProperty(newValue);

            try
            {
                if (PointsChanged != null)
                {
                    this.PointsChanged(this, new PropertyChangedEventArgs("IndividualPointColoring"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps true to PointColoringTarget.Points, which lets the PointColor values written by
        /// SetColorPointsData apply; false maps to None.
        /// </summary>
        private void SetIndividualPointColoringProperty(bool newValue)
        {
            this.BeginBigUpdate();

            if (_series != null)
            {
                this.BeginUpdate();

                if (newValue)
                {
                    _series.IndividualPointColoring = PointColoringTarget.Points;
                }
                else
                {
                    _series.IndividualPointColoring = PointColoringTarget.None;
                }

                this.EndUpdate();
            }

            this.EndBigUpdate();
        }
        #endregion

        #region ISeriesXAnalytics
        /// <summary>
        /// Returns double.MinValue when there are no points; otherwise it returns the smallest X,
        /// so X values 3, 1, 2 give 1. Points need not be sorted.
        /// </summary>
        internal override double MinX
        {
            get
            {
                double value = double.MinValue;

                if (Points != null && Points.Length > 0)
                {
                    value = double.MaxValue;
                    foreach (var p in Points)
                    {
                        if (p.X < value)
                        {
                            value = p.X;
                        }
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Also returns double.MinValue when there are no points, so an empty series reports MinX
        /// equal to MaxX; X values 3, 1, 2 give 3.
        /// </summary>
        internal override double MaxX
        {
            get
            {
                double value = double.MinValue;

                if (Points != null && Points.Length > 0)
                {
                    value = double.MinValue;
                    foreach (var p in Points)
                    {
                        if (p.X > value)
                        {
                            value = p.X;
                        }
                    }
                }

                return value;
            }
        }
        #endregion

        #region LightningChart integration
        /// <summary>
        /// Returns the chart series, which is null before AddToChart and after Dispose.
        /// </summary>
        internal override object LCObject()
        {
            return _series;
        }
        /// <summary>
        /// Attaches at most once: it returns without effect when either axis is missing or Parent
        /// is already set, and setting Parent marks the series as attached. Both data arrays are
        /// written; when both are non-empty, ColorPoints is written last and its positions replace
        /// those from Points.
        /// </summary>
        internal override void AddToChart(Chart chart)
        {
            if (XAxis == null || YAxis == null || Parent != null)
                return;

            Parent = chart;
            LightningChartUltimate lcupdate = (LightningChartUltimate)chart.LCObject();
            lcupdate.BeginUpdate();

            NewDotSeries(chart);
            SetPointsData(Points);
            SetColorPointsData(ColorPoints);
            {
                lcupdate.ViewXY.FreeformPointLineSeries.Add(_series);
            }

            lcupdate.EndUpdate();
            // The handler is attached after the chart update closes; Dispose removes the same
            // handler.
            _series.CustomLinePointColoringAndShaping += this.LineSeriesBaseCustomLinePointColoringAndShaping;


            base.AddToChart(chart);
        }

        /// <summary>
        /// Builds the chart series on the chart's XY view and on the two axes' chart objects, then
        /// copies every current setting, because changes made before this point were stored only in
        /// the dependency properties.
        /// </summary>
        protected void NewDotSeries(Chart chart)
        {
            LightningChartUltimate lcupdate = (LightningChartUltimate)chart.LCObject();
            DotSeries ls = this;
            ls._series = new FreeformPointLineSeries(lcupdate.ViewXY, (AxisX)XAxis.LCObject(), (AxisY)YAxis.LCObject());
            {
                {
                    _series.LineStyle = Util.ConvertLineStyle(this.LineStyle);
                    _series.PointStyle = Util.ConvertPointStyle(this.PointStyle);
                    _series.LineVisible = this.LineVisible;
                    _series.PointsVisible = this.PointsVisible;
                    _series.Visible = this.Visible;
                    _series.MouseInteraction = this.MouseInteraction;
                    _series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)this.MouseHighlight;
                    _series.IndividualPointColoring = IndividualPointColoring ? PointColoringTarget.Points : PointColoringTarget.None;
                }
            }


        }
        /// <summary>
        /// Removes the chart series from the view but leaves Parent set and the series undisposed;
        /// Dispose handles both afterwards.
        /// </summary>
        internal override void RemoveFromChart(Chart chart)
        {
            LightningChartUltimate lcupdate = (LightningChartUltimate)chart.LCObject();
            lcupdate.BeginUpdate();
            {
                lcupdate.ViewXY.FreeformPointLineSeries.Remove(_series);
            }
            lcupdate.EndUpdate();
        }

        /// <summary>
        /// The current index and the direction are ignored; the result is the point nearest by X.
        /// </summary>
        internal override int SolveIndexAtXValueSnap(double xvalue, int current, bool isIncrement = true)
        {
            return SolveIndexAtXValueSnap(xvalue);
        }

        /// <summary>
        /// Linear scan for the point whose X is closest to xvalue, keeping the first on ties
        /// because the comparison is strict. For X values 0, 2, 4 and xvalue 3, the distances are
        /// 3, 1, 1, so index 1 is returned. Null Points, an empty array or a NaN xvalue return -1.
        /// </summary>
        internal override int SolveIndexAtXValueSnap(double xvalue)
        {
            if (Points == null)
            {
                return -1;
            }

            int foundIndex = -1;
            double minDiff = double.MaxValue;

            for (int i = 0; i < Points.Length; i++)
            {
                double diff = Math.Abs(Points[i].X - xvalue);
                if (diff < minDiff)
                {
                    foundIndex = i;
                    minDiff = diff;
                }
            }

            return foundIndex;
        }

        /// <summary>
        /// Calls the base first. If the chart series exists, it then detaches the handler added in
        /// AddToChart, removes the series from Parent's chart, disposes it and clears the field, so
        /// that block is skipped on a second call.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();

            if (_series != null)
            {
                _series.CustomLinePointColoringAndShaping -= this.LineSeriesBaseCustomLinePointColoringAndShaping;

                this.RemoveFromChart(Parent);
                _series.Dispose();
                _series = null;
            }
        }
        #endregion

        #region Snap

        /// <summary>
        /// Finds nearest value greater than or equal to parameter value
        /// </summary>
        internal override double SnapUpperX(double value)
        {
            // With X values 1, 4, 6, value 5 returns 6 and value 4 returns 4; value 7 has no X at
            // or above it and comes back unchanged.
            double Xvalue = value;

            if (Points != null && Points.Length > 0)
            {
                bool found = false;
                double minFound = double.MaxValue;
                foreach (var p in Points)
                {
                    if (p.X >= value && p.X < minFound)
                    {
                        minFound = p.X;
                        found = true;
                    }
                }
                if (found)
                {
                    Xvalue = minFound;
                }
            }

            return Xvalue;
        }

        /// <summary>
        /// Finds nearest value lower than or equal to parameter value
        /// </summary>
        internal override double SnapLowerX(double value)
        {
            // With X values 1, 4, 6, value 5 returns 4; value 0 has no X at or below it and comes
            // back unchanged.
            double Xvalue = value;

            if (Points != null && Points.Length > 0)
            {
                bool found = false;
                double maxFound = double.MinValue;
                foreach (var p in Points)
                {
                    if (p.X <= value && p.X > maxFound)
                    {
                        maxFound = p.X;
                        found = true;
                    }
                }
                if (found)
                {
                    Xvalue = maxFound;
                }

            }

            return Xvalue;
        }
        #endregion

        /// <summary>
        /// The array read from the chart series is reused when its length matches, and a new one is
        /// allocated otherwise. Only X and Y are written, so in a freshly allocated array
        /// PointColor stays at its default.
        /// </summary>
        private void SetPointsData(DoublePoint[] points)
        {
            if (points == null || points.Length == 0) return; // currently do not support null/empty arrays

            SeriesPoint[] lcPoints = ((_series.Points == null) || (_series.Points.Length != points.Length)) ? new SeriesPoint[points.Length] : (_series.Points);

            for (int i = 0; i < points.Length; i++)
            {
                lcPoints[i].X = points[i].X;
                lcPoints[i].Y = points[i].Y;
            }

            //Passing null resets the Points
            _series.Points = null;
            _series.Points = lcPoints;


        }

        /// <summary>
        /// Same as SetPointsData, but it also writes each PointColor, which shows when
        /// IndividualPointColoring is true. For example, three colored points replace a five-point
        /// array with a newly allocated three-element one.
        /// </summary>
        private void SetColorPointsData(DoubleColorPoint[] colorpoints)
        {
            if (colorpoints == null || colorpoints.Length == 0) return; // currently do not support null/empty arrays

            SeriesPoint[] lcPoints = ((_series.Points == null) || (_series.Points.Length != colorpoints.Length)) ? new SeriesPoint[colorpoints.Length] : (_series.Points);

            for (int i = 0; i < colorpoints.Length; i++)
            {
                lcPoints[i].X = colorpoints[i].X;
                lcPoints[i].Y = colorpoints[i].Y;
                lcPoints[i].PointColor = colorpoints[i].color;
            }
            //Passing null resets the points so that pointcolors are correctly updated
            _series.Points = null;
            _series.Points = lcPoints;
        }
    }
}
