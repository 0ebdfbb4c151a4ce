/*
 * Draws an array of Y values as a staircase on a LightningChart XY view, where each value becomes
 * a flat segment one Xinterval wide, starting at Xstart. The values live in dependency properties.
 * Their change callbacks push edits into a PointLineSeries once AddToChart has created it. Before
 * that, only the property values are kept, and NewStepSeries copies them in. SetStepPoints turns N
 * values into 2N points, and the Xstart and Xinterval callbacks rewrite only the X coordinates in
 * that same layout. The Solve and Snap helpers map an X position to a value index or to a step
 * center.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using GraphLib.Common;
using System.Windows;

namespace GraphLib.Series
{
    public class StepSeries : LineSeriesBase
    {
        /// <summary>
        /// The chart-side series. It is null until AddToChart and again after Dispose, and every
        /// handler below checks it, so property changes made while it is null are only stored.
        /// </summary>
        private PointLineSeries _series;

        /// <summary>
        /// Private backing fields for the public add/remove events below; each property callback
        /// raises its own event after the chart has been updated.
        /// </summary>
        private event PropertyChangedEventHandler XstartPropertyChanged;
        private event PropertyChangedEventHandler XintervalPropertyChanged;
        private event PropertyChangedEventHandler ValuesPropertyChanged;
        private event PropertyChangedEventHandler ItemsSourcePropertyChanged;

        public StepSeries()
        {
            // Xstart and Xinterval are set to their registered defaults, so no change callbacks
            // run. Assigning null to Values still runs the refresh path through the setter, which
            // leaves the chart alone because _series is null.
            Xstart = 0;
            Xinterval = 1;
            Values = null;
            LineVisible = true;
            PointsVisible = false;
        }

        public override SeriesType Type => SeriesType.StepSeries;

        #region Overrides
        /// <summary>
        ///     Handler for property changes
        /// </summary>
        protected override void OnLineStylePropertyChanged(GraphLib.Common.LineStyle oldValue, GraphLib.Common.LineStyle newValue)
        {
            // Every override in this region follows the same pattern: when the chart series
            // exists, copy the new value into it inside BeginUpdate/EndUpdate. A null style is
            // ignored, and the base handler is called in every case.
            if (_series != null && newValue != null)
            {
                BeginUpdate();
                _series.LineStyle = Util.ConvertLineStyle(newValue);
                EndUpdate();
            }
            base.OnLineStylePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        ///     Handler for property changes
        /// </summary>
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

        /// <summary>
        ///     Handler for property changes
        /// </summary>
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

        /// <summary>
        ///     Handler for property changes
        /// </summary>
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

        /// <summary>
        ///     Handler for property changes
        /// </summary>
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

        /// <summary>
        ///     Handler for property changes
        /// </summary>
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

        /// <summary>
        ///     Handler for property changes
        /// </summary>
        protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                // The cast converts by numeric value, so the two MouseOverHighlight enums must
                // keep matching values.
                _series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }
        #endregion

        #region Properties
        /// <summary>
        ///     The value X property
        /// </summary>
        public static readonly DependencyProperty XstartProperty =
            DependencyProperty.Register(nameof(Xstart), typeof(double), typeof(StepSeries),
                new PropertyMetadata(0.0, OnXstartPropertyChanged));

        /// <summary>
        /// Receives events from the centralized property manager.
        /// </summary>
        private static void OnXstartPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StepSeries sender = (StepSeries)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            sender.OnXstartPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        ///     Called when the Xstart property changes
        /// </summary>
        private void OnXstartPropertyChanged(double oldValue, double newValue)
        {
            // The chart points are moved before subscribers are notified, so a handler reading the
            // series sees the new X positions.
            SetXstartPropert(newValue);
            try
            {
                XstartPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Xstart"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Recomputes only X, using the same layout as SetStepPoints, so Y stays as it was. Points
        /// that are null or empty are left as they are.
        /// </summary>
        private void SetXstartPropert(double newValue)
        {
            if (_series != null && _series.Points != null && _series.Points.Length > 0)
            {
                BeginUpdate();
                SeriesPoint[] points = _series.Points;
                points[0].X = newValue;
                int voffset = 1;
                // Mirrors SetStepPoints: point 0 sits at the start, the pairs (1,2), (3,4) and so
                // on share the next boundary, and the last point takes the final boundary. Example
                // with 3 values, start 10 and interval 2: X becomes 10, 12, 12, 14, 14, 16.
                for (int i = 1; i < points.Length - 1; i += 2)
                {
                    points[i].X = points[i + 1].X = newValue + Xinterval * voffset;
                    ++voffset;
                }
                points[points.Length - 1].X = newValue + Xinterval * voffset;
                // Assigning the array back passes the edited points through the Points setter
                // instead of leaving only in-place edits.
                _series.Points = points;
                EndUpdate();
            }
        }
        /// <summary>
        /// Event handler for property changes
        /// </summary>
        public event PropertyChangedEventHandler XstartChanged
        {
            // Subscribers are combined into the private field, which only this class raises.
            add => XstartPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(XstartPropertyChanged, value);
            remove => XstartPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(XstartPropertyChanged, value);
        }

        /// <summary>
        ///     The value X property
        /// </summary>
        public double Xstart
        {
            get => (double)GetValue(XstartProperty);
            set => SetValue(XstartProperty, value);
        }

        /// <summary>
        ///     The X interval property
        /// </summary>
        public static readonly DependencyProperty XintervalProperty =
            DependencyProperty.Register(nameof(Xinterval), typeof(double), typeof(StepSeries), new PropertyMetadata(1.0, OnXintervalPropertyChanged));

        /// <summary>
        /// Receives events from the centralized property manager.
        /// </summary>
        private static void OnXintervalPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StepSeries sender = (StepSeries)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            sender.OnXintervalPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        ///     Called when the Xinterval property changes
        /// </summary>
        private void OnXintervalPropertyChanged(double oldValue, double newValue)
        {
            SetXintervalProperty(newValue);
            try
            {
                XintervalPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Xinterval"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same X layout as SetXstartPropert, but with the new interval. When this runs,
        /// the Xinterval property already holds newValue, and Y values are left unchanged.
        /// </summary>
        private void SetXintervalProperty(double newValue)
        {
            if (_series != null && _series.Points != null && _series.Points.Length > 0)
            {
                BeginUpdate();
                SeriesPoint[] points = _series.Points;
                points[0].X = Xstart;
                int voffset = 1;
                for (int i = 1; i < points.Length - 1; i += 2)
                {
                    points[i].X = points[i + 1].X = Xstart + newValue * voffset;
                    ++voffset;
                }
                points[points.Length - 1].X = Xstart + newValue * voffset;
                _series.Points = points;
                EndUpdate();
            }
        }
        /// <summary>
        /// Event handler for property changes
        /// </summary>
        public event PropertyChangedEventHandler XintervalChanged
        {
            add => XintervalPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(XintervalPropertyChanged, value);
            remove => XintervalPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(XintervalPropertyChanged, value);
        }

        /// <summary>
        ///     The X interval property
        /// </summary>
        public double Xinterval
        {
            get => (double)GetValue(XintervalProperty);
            set => SetValue(XintervalProperty, value);
        }

        /// <summary>
        ///     The values property
        /// </summary>
        public static readonly DependencyProperty ValuesProperty =
            DependencyProperty.Register(nameof(Values), typeof(double[]), typeof(StepSeries), new PropertyMetadata(null, OnValuesPropertyChanged));

        /// <summary>
        /// Receives events from the centralized property manager.
        /// </summary>
        private static void OnValuesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StepSeries sender = (StepSeries)d;
            double[] oldValue = (double[])e.OldValue;
            double[] newValue = (double[])e.NewValue;
            sender.OnValuesPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        ///     Called when the Values property changes
        /// </summary>
        private void OnValuesPropertyChanged(double[] oldValue, double[] newValue)
        {
            SetValuesProperty(newValue);
            try
            {
                ValuesPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Values"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetValuesProperty(double[] newValue)
        {
            // BeginBigUpdate/EndBigUpdate enclose both the point rebuild and MaintenanceMarkers,
            // which runs even when no chart series exists yet.
            BeginBigUpdate();
            if (_series != null)
            {
                BeginUpdate();
                SetStepPoints(newValue);
                EndUpdate();
            }

            MaintenanceMarkers();
            EndBigUpdate();
        }
        /// <summary>
        /// Event handler for property changes
        /// </summary>
        public new event PropertyChangedEventHandler ValuesChanged
        {
            // Because the event is declared with new, only subscriptions made through a StepSeries
            // reference land here; the same event reached through a base-typed reference is the
            // base member.
            add => ValuesPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(ValuesPropertyChanged, value);
            remove => ValuesPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(ValuesPropertyChanged, value);
        }

        /// <summary>
        ///     The values property
        /// </summary>
        public double[] Values
        {
            get => (double[])GetValue(ValuesProperty);
            set
            {
                double[] oldValue = (double[])GetValue(ValuesProperty);
                SetValue(ValuesProperty, value);
                // The dependency property system raises no callback when the same array reference
                // is set again, so in-place edits to the array are pushed to the chart here.
                // Example: UpdateShapeFromPoints refills the current array and assigns it back,
                // which takes this branch.
                if (oldValue == value)
                    OnValuesPropertyChanged(null, value);
            }
        }

        /// <summary>
        /// Event handler for property changes
        /// </summary>
        public new event PropertyChangedEventHandler ItemsSourceChanged
        {
            add => ItemsSourcePropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(ItemsSourcePropertyChanged, value);
            remove => ItemsSourcePropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(ItemsSourcePropertyChanged, value);
        }

        /// <summary>
        ///     Called when the ItemsSource property changes
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // Items are converted into Values, and the change flows through the Values setter to
            // the chart before ItemsSourceChanged is raised.
            UpdateShapeFromPoints(newValue);
            try
            {
                ItemsSourcePropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemsSource"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Implementation
        /// <summary>
        ///     Updates the shape to invoke the LC stuff
        /// </summary>
        protected void UpdateShapeFromPoints(IEnumerable values)
        {
            if (values != null)
            {
                List<double> valuesList = new List<double>();
                // The foreach casts each item to double, so every item must be a boxed double; a
                // boxed int or a null item throws.
                foreach (double d in values)
                    valuesList.Add(d);

                // The current array is reused when its length matches the item count, so the
                // Values setter sees the same reference and refreshes through its manual branch. A
                // null Values or a different count gets a fresh array, which produces a normal
                // property change.
                double[] valuesArray = Values == null || valuesList.Count != Values.Length ? new double[valuesList.Count] : Values;
                valuesList.CopyTo(valuesArray, 0);
                Values = valuesArray;
            }
            else
            {
                Values = null;
            }
        }

        internal override double MinX
        {
            // The first step starts at Xstart whether or not values exist.
            get { return Xstart; }
        }

        internal override double MaxX
        {
            get
            {
                // With no values the upper bound is double.MaxValue; otherwise it is the right
                // edge of the last step. For example, Xstart 5, interval 2 and 4 values give 13.
                double mx = double.MaxValue;
                if (Values != null && Values.Length > 0)
                    mx = Xstart + Xinterval * Values.Length;
                return mx;
            }
        }

        internal override object LCObject()
        {
            // Null before AddToChart has run and after Dispose.
            return _series;
        }

        internal override void AddToChart(Chart chart)
        {
            // Adding requires both axes and happens only once: a series that already has a Parent,
            // or lacks an axis, is left untouched.
            if (XAxis == null || YAxis == null || Parent != null)
                return;

            Parent = chart;

            LightningChartUltimate view = (LightningChartUltimate)chart.LCObject();
            view.BeginUpdate();

            // The series is built and filled with points before it is added to the view, all
            // inside one view update.
            NewStepSeries(chart);
            SetStepPoints(Values);

            view.ViewXY.PointLineSeries.Add(_series);
            view.EndUpdate();

            // The coloring handler is attached after the series is in the view; Dispose detaches
            // it again.
            _series.CustomLinePointColoringAndShaping += LineSeriesBaseCustomLinePointColoringAndShaping;

            base.AddToChart(chart);
        }

        protected void NewStepSeries(Chart chart)
        {
            LightningChartUltimate view = (LightningChartUltimate)chart.LCObject();

            // Copies the current style and visibility properties, since changes made before this
            // point were only stored and never reached a chart series.
            _series = new PointLineSeries(view.ViewXY, (AxisX)XAxis.LCObject(), (AxisY)YAxis.LCObject())
            {
                LineStyle = Util.ConvertLineStyle(LineStyle),
                PointStyle = Util.ConvertPointStyle(PointStyle),
                LineVisible = LineVisible,
                PointsVisible = PointsVisible,
                Visible = Visible,
                MouseInteraction = MouseInteraction,
                MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight,
            };
        }

        internal override void RemoveFromChart(Chart chart)
        {
            LightningChartUltimate view = (LightningChartUltimate)chart.LCObject();
            view.BeginUpdate();
            // Only detaches the series from the view; _series and Parent are left set.
            view.ViewXY.PointLineSeries.Remove(_series);
            view.EndUpdate();
        }

        internal double? SolveYValueAtXValue(double xvalue)
        {
            double? res = null;
            // Returns null left of Xstart and at or beyond the right edge of the last step, so an
            // index is only computed for an X inside the data. Values must be non-null here.
            if (xvalue < Xstart)
                return res;

            if (xvalue >= Xstart + Xinterval * Values.Length)
                return res;

            // Truncation picks the step containing X, and a point exactly on a boundary belongs to
            // the step on its right. Example: Xstart 0, interval 2 and X 5 give index 2.
            int idx = (int)((xvalue - Xstart) / Xinterval);

            res = Values[idx];
            return res;
        }

        internal double SolveYValueAtXValueSnap(ref double xvalue, bool outside)
        {
            double res = 0;
            // Floor, unlike truncation, gives -1 just left of Xstart, so when outside is true a
            // position outside the data keeps a negative or too-large index.
            int idx = (int)Math.Floor((xvalue - Xstart) / Xinterval);
            if (!outside)
            {
                if (idx < 0) idx = 0;
                if (idx >= Values.Length) idx = Values.Length - 1;
            }
            // xvalue is moved to the center of the chosen step. For example, Xstart 0, interval 1
            // and X 2.7 give index 2 and xvalue 2.5. An index outside the data still moves X but
            // returns 0.
            xvalue = Xstart + idx * Xinterval + Xinterval * 0.5;
            if (idx >= 0 && idx < Values.Length)
                res = Values[idx];

            return res;
        }

        internal override int SolveIndexAtXValueSnap(double xvalue)
        {
            // Returns -1 when there are no values. An empty array also ends at -1, because the
            // upper clamp runs after the lower one.
            if (Values == null) return -1;
            // Negative offsets truncate toward zero but are clamped to 0 anyway, so an X left of
            // the data snaps to the first step and an X right of it to the last.
            int idx = (int)((xvalue - Xstart) / Xinterval);
            if (idx < 0) idx = 0;
            if (idx >= Values.Length) idx = Values.Length - 1;
            return idx;
        }

        #region IDisposable Support
        internal override void Dispose()
        {
            // The base is disposed first. The chart series is then detached, removed from the
            // Parent chart, disposed and cleared, so later property handlers skip it.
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

        #region helper
        /// <summary>
        /// Snaps to the smallest step center at or above value. Centers lie at Xstart + (k + 0.5) *
        /// Xinterval for any integer k, not only inside the data. Example: Xstart 0, interval 1 and
        /// value 2.2 walk 0.5, 1.5, 2.5 and return 2.5; value -1 first steps down to -1.5, then up
        /// to -0.5. Both loops rely on a positive Xinterval.
        /// </summary>
        internal override double SnapUpperX(double value)
        {
            double retVal = value;
            if (Values != null && Values.Length > 0)
            {
                // start by finding the closest upper value
                double curValue = Xstart + Xinterval * 0.5;
                // Walks down until the start center is not above value, so the upward walk can
                // begin from below.
                while (value < curValue)
                    curValue -= Xinterval;

                retVal = curValue;
                while (retVal < value)
                    retVal += Xinterval;
            }

            return retVal;
        }

        internal override double SnapLowerX(double value)
        {
            double retVal = value;
            if (Values != null && Values.Length > 0)
            {
                // find closest upper value
                double curValue = Xstart + Xinterval * 0.5;
                while (value < curValue)
                    curValue -= Xinterval;

                retVal = curValue;
                while (retVal < value)
                    retVal += Xinterval;

                // One interval below the upper snap, so the result is the largest center strictly
                // below value: 2.2 gives 1.5, and an exact center 2.5 also gives 1.5.
                retVal -= Xinterval;
            }

            return retVal;
        }

        private void SetStepPoints(double[] values)
        {
            // Null or empty values leave the existing points untouched. The caller must already
            // have created _series.
            if (values == null || values.Length == 0)
                return;

            // When the point count already matches (two per value), the existing array is kept
            // with its X positions and only Y is rewritten; otherwise X is laid out afresh.
            bool alreadyExists = _series.Points != null && values.Length * 2 == _series.Points.Length;
            SeriesPoint[] buffa = alreadyExists ? _series.Points : new SeriesPoint[values.Length * 2];

            if (!alreadyExists)
            {
                // Each value becomes a flat segment from one boundary to the next, and inner
                // boundaries appear twice so the line rises or falls vertically there. Example:
                // values [3, 5] with Xstart 0 and interval 1 give points (0,3), (1,3), (1,5),
                // (2,5).
                buffa[0].X = Xstart;
                int vchange = 1;
                for (int i = 1; i < buffa.Length - 1; i += 2)
                {
                    buffa[i].X = buffa[i + 1].X = Xstart + Xinterval * vchange;
                    ++vchange;
                }

                buffa[buffa.Length - 1].X = Xstart + Xinterval * vchange;
            }

            int voffset = 0;
            for (int i = 0; i < buffa.Length - 1; i += 2)
            {
                // Both points of pair k get values[k], which makes that segment horizontal.
                buffa[i].Y = buffa[i + 1].Y = values[voffset];
                voffset++;
            }

            _series.Points = buffa;
        }
        #endregion
        #endregion
    }
}
