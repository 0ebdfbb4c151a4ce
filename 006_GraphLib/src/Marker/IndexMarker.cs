/*
 * Keeps a chart event marker pinned to one data point of a parent series, chosen by Index, and
 * mirrors this object's dependency properties onto that marker. AddToSeries builds the marker from
 * the current property values, adds it to the series' event markers and hooks the chart's
 * mouse-move and position-change events. Index changes place the marker through MaintenanceCoord,
 * which reads X and Y from the series data according to the series type. X changes, whether set in
 * code, dragged or reported by the chart, go through MaintenanceIndex: it clamps X to the movable
 * range, converts it back to an Index and then re-places the marker on that point. The
 * _IsIndexUpdate flag stops MaintenanceIndex from running while an Index change is placing the
 * marker.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.EventMarkers;
using GraphLib.Common;
using GraphLib.Series;
using HighLowSeries = GraphLib.Series.HighLowSeries;

namespace GraphLib.Marker
{
    /// <summary>
    /// 索引标记 - 值 - 符号 - 文本
    /// </summary>
    public class IndexMarker : MarkerBase
    {
        /// <summary>
        /// High is set to true here, which differs from its registered default of false, so
        /// HighChanged fires during construction. Label and Symbol also get fresh styles; because
        /// _marker is still null, those setters only raise their events.
        /// </summary>
        public IndexMarker()
        {
            this.Index = 0;
            this.High = true;
            this.Label = new TextStyle();
            this.Symbol = new PointStyle();
            this.OffsetX = 0;
            this.OffsetY = 0;
        }

        public override MarkerType Type
        {
            get { return MarkerType.IndexMarker; }
        }

        #region "事件处理"

        /// <summary>
        /// Each of these overrides copies the new base-class value onto the chart marker when one
        /// exists. If the marker has not been created yet, the value is picked up later by
        /// NewIndexMaker.
        /// </summary>
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.Visible = newValue;
                this.EndUpdate();
            }

            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.MouseInteraction = newValue;
                this.EndUpdate();
            }

            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The GraphLib enum is cast to the chart enum by its underlying number, so the members of
        /// the two enums must keep matching values.
        /// </summary>
        protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                this.EndUpdate();
            }

            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        protected override void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.MoveByMouse = newValue;
                this.EndUpdate();
            }

            base.OnMoveByMousePropertyChanged(oldValue, newValue);
        }

        #endregion

        #region "Index"

        /// <summary>
        /// Position of the marker as an index into the parent series' data. An index outside the
        /// data hides the marker rather than failing.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(IndexMarker), new PropertyMetadata(0, OnIndexPropertyChanged));
        public int Index
        {
            get { return (int)this.GetValue(IndexProperty); }
            set { this.SetValue(IndexProperty, value); }
        }

        private static void OnIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnIndexPropertyChanged(oldValue, newValue);
        }

        private int _oldIndex = 0;
        private bool _IsIndexIncrement = true;
        /// <summary>
        /// Records the old value and the direction of the change, re-places the marker on the new
        /// point, then raises IndexChanged.
        /// </summary>
        private void OnIndexPropertyChanged(int oldValue, int newValue)
        {
            this._oldIndex = oldValue;
            this._IsIndexIncrement = oldValue < newValue;

            this.SetIndexProperty(newValue);

            try
            {
                var h = this.IndexChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("Index"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private bool _IsIndexUpdate = false;
        /// <summary>
        /// Raising _IsIndexUpdate around MaintenanceCoord makes any MaintenanceIndex call during
        /// the placement return early. That is the case when the marker's XValue is written and the
        /// chart reports it back through PositionChanged. Without the flag, the placement would be
        /// snapped again from inside itself.
        /// </summary>
        private void SetIndexProperty(int newValue)
        {
            if (this._marker != null)
            {
                this._IsIndexUpdate = true;
                this.MaintenanceCoord();
                this._IsIndexUpdate = false;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler IndexChanged;

        #endregion

        #region "XValue"

        /// <summary>
        /// Setting this moves the chart marker to the given X. MaintenanceIndex then clamps and
        /// snaps it to a data point, so the marker's final X can differ from the value stored here.
        /// </summary>
        public static readonly DependencyProperty XValueProperty = DependencyProperty.Register("XValue", typeof(double), typeof(IndexMarker), new PropertyMetadata(0d, OnXValuePropertyChanged));
        public override double XValue
        {
            get { return (double)this.GetValue(XValueProperty); }
            set { this.SetValue(XValueProperty, value); }
        }

        private static void OnXValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            o.OnXValuePropertyChanged(oldValue, newValue);
        }


        private void OnXValuePropertyChanged(double oldValue, double newValue)
        {
            this.SetXValueProperty(newValue);

            try
            {
                var h = this.XValueChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("XValue"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The raw X is written first so that MaintenanceIndex clamps and snaps from the requested
        /// position. The outer BeginBigUpdate/EndBigUpdate pair brackets both the write and the
        /// snapping.
        /// </summary>
        private void SetXValueProperty(double newValue)
        {
            if (this._marker != null)
            {
                this.BeginBigUpdate();
                this.BeginUpdate();
                this._marker.XValue = newValue;
                this.EndUpdate();
                this.MaintenanceIndex();
                this.EndBigUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler XValueChanged;

        #endregion

        #region "High"

        /// <summary>
        /// For a HighLowSeries, this chooses whether the marker sits on YHigh (true) or YLow
        /// (false). Changing it only raises HighChanged; the Y value is re-read the next time
        /// MaintenanceCoord runs.
        /// </summary>
        public static readonly DependencyProperty HighProperty = DependencyProperty.Register("High", typeof(bool), typeof(IndexMarker), new PropertyMetadata(false, OnHighPropertyChanged));
        public bool High
        {
            get { return (bool)this.GetValue(HighProperty); }
            set { this.SetValue(HighProperty, value); }
        }

        private static void OnHighPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            o.OnHighPropertyChanged(oldValue, newValue);
        }

        private void OnHighPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                var h = this.HighChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("High"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler HighChanged;

        #endregion

        #region "Label"

        /// <summary>
        /// Text style of the marker label, converted to the chart's label type each time it
        /// changes.
        /// </summary>
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(TextStyle), typeof(IndexMarker), new PropertyMetadata(null, OnLabelPropertyChanged));
        public TextStyle Label
        {
            get { return (TextStyle)this.GetValue(LabelProperty); }
            set { this.SetValue(LabelProperty, value); }
        }

        private static void OnLabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (TextStyle)e.OldValue;
            var newValue = (TextStyle)e.NewValue;
            o.OnLabelPropertyChanged(oldValue, newValue);
        }

        private void OnLabelPropertyChanged(TextStyle oldValue, TextStyle newValue)
        {
            this.SetLabelProperty(newValue);

            try
            {
                var h = this.LabelChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("Label"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A null or new style reaches the chart only through Util.ConvertTextStyleEvent; the
        /// TextStyle object itself is not handed to the marker.
        /// </summary>
        private void SetLabelProperty(TextStyle newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.Label = Util.ConvertTextStyleEvent(newValue);
                this.EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler LabelChanged;

        #endregion

        #region "Symbol"

        public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register("Symbol", typeof(PointStyle), typeof(IndexMarker), new PropertyMetadata(null, OnSymbolPropertyChanged));
        public PointStyle Symbol
        {
            get { return (PointStyle)this.GetValue(SymbolProperty); }
            set { this.SetValue(SymbolProperty, value); }
        }

        private static void OnSymbolPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (PointStyle)e.OldValue;
            var newValue = (PointStyle)e.NewValue;
            o.OnSymbolPropertyChanged(oldValue, newValue);
        }

        private void OnSymbolPropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            this.SetSymbolProperty(newValue);

            try
            {
                var h = this.SymbolChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("Symbol"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetSymbolProperty(PointStyle newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.Symbol = Util.ConvertPointStyle(newValue);
                this.EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler SymbolChanged;

        #endregion

        #region "OffsetX"

        public static readonly DependencyProperty OffsetXProperty = DependencyProperty.Register("OffsetX", typeof(int), typeof(IndexMarker), new PropertyMetadata(0, OnOffsetXPropertyChanged));
        public int OffsetX
        {
            get { return (int)this.GetValue(OffsetXProperty); }
            set { this.SetValue(OffsetXProperty, value); }
        }

        private static void OnOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnOffsetXPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetXPropertyChanged(int oldValue, int newValue)
        {
            this.SetOffsetXProperty(newValue);

            try
            {
                var h = this.OffsetXChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("OffsetX"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The chart offset is one PointIntXY value, so changing only X rebuilds it with the
        /// current OffsetY. For example, with OffsetX 4 and OffsetY -2, setting OffsetX to 6 gives
        /// (6, -2).
        /// </summary>
        private void SetOffsetXProperty(int newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                this._marker.Offset = new PointIntXY(newValue, this.OffsetY);
                this.EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler OffsetXChanged;

        #endregion

        #region "OffsetY"

        public static readonly DependencyProperty OffsetYProperty = DependencyProperty.Register("OffsetY", typeof(int), typeof(IndexMarker), new PropertyMetadata(0, OnOffsetYPropertyChanged));
        public int OffsetY
        {
            get { return (int)this.GetValue(OffsetYProperty); }
            set { this.SetValue(OffsetYProperty, value); }
        }

        private static void OnOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = d as IndexMarker;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnOffsetYPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetYPropertyChanged(int oldValue, int newValue)
        {
            this.SetOffsetYProperty(newValue);

            try
            {
                var h = this.OffsetYChanged;
                if (h != null)
                {
                    h(this, new System.ComponentModel.PropertyChangedEventArgs("OffsetY"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetOffsetYProperty(int newValue)
        {
            if (this._marker != null)
            {
                this.BeginUpdate();
                // Same rebuild as for OffsetX, keeping the current OffsetX.
                this._marker.Offset = new PointIntXY(this.OffsetX, newValue);
                this.EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler OffsetYChanged;

        #endregion

        #region LightningChart integration

        /// <summary>
        /// Exposes the underlying chart marker; this is null until AddToSeries has created it and
        /// again after Dispose.
        /// </summary>
        internal override object LCObject()
        {
            return this._marker;
        }

        /// <summary>
        /// Attaches the marker to one series only. It does nothing when the series or its chart
        /// object is missing, or when a parent is already set, so a second call with another series
        /// is ignored.
        /// </summary>
        internal override void AddToSeries(ISeries series)
        {
            if (series == null || ((SeriesBase)series).LCObject() == null || this.Parent != null)
            {
                return;
            }

            // Parent is set even when the chart series is not a point-line series. In that case no
            // marker is created, and the MaintenanceCoord call at the end returns at once.
            this.Parent = series;

            PointLineSeriesBase lcSeries = ((SeriesBase)series).LCObject() as PointLineSeriesBase;
            if (lcSeries != null)
            {
                this.BeginUpdate();
                // The marker must exist before the handlers are hooked and before it is added to
                // the series' event markers.
                this.NewIndexMaker(series);
                this._marker.MovedByMouse += this._marker_MovedByMouse;
                this._marker.PositionChanged += this._marker_PositionChanged;
                lcSeries.SeriesEventMarkers.Add(this._marker);
                this.EndUpdate();
            }

            // Runs outside the update bracket so the new marker is placed on the point at the
            // current Index straight away.
            this.MaintenanceCoord();
        }

        /// <summary>
        /// Builds the chart marker with every current property copied over. Its horizontal mode is
        /// set to snap to series points and its vertical mode to track the series. The marker is
        /// stored only at the end, in _marker.
        /// </summary>
        protected void NewIndexMaker(ISeries series)
        {
            PointLineSeriesBase lcSeries = (PointLineSeriesBase)((SeriesBase)series).LCObject();
            IndexMarker self = this;
            SeriesEventMarker marker = new SeriesEventMarker(lcSeries);
            marker.Label = Util.ConvertTextStyleEvent(this.Label);
            marker.Symbol = Util.ConvertPointStyle(this.Symbol);
            marker.HorizontalPosition = SeriesEventMarkerHorizontalPosition.SnapToPoints;
            marker.VerticalPosition = SeriesEventMarkerVerticalPosition.TrackSeries;
            marker.Visible = this.Visible;
            marker.MouseInteraction = this.MouseInteraction;
            marker.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)this.MouseHighlight;
            marker.MoveByMouse = this.MoveByMouse;
            marker.Offset = new PointIntXY(this.OffsetX, this.OffsetY);
            self._marker = marker;
        }

        /// <summary>
        /// Handles a mouse drag. The mouse pixel X is converted to an X-axis value, written to the
        /// marker and snapped to a data point by MaintenanceIndex; only after that is MovedByMouse
        /// raised with the original mouse arguments. The mouse Y coordinate is not used.
        /// </summary>
        protected void _marker_MovedByMouse(object sender, MouseEventArgs e)
        {
            LightningChartUltimate lc = (LightningChartUltimate)((SeriesBase)this.Parent).Parent.LCObject();
            System.Windows.Point pWorld = new System.Windows.Point(e.Location.X, e.Location.Y);
            AxisX XAxis = (AxisX)this.XAxis.LCObject();
            double xValue;
            // Converts the pixel X into a value on the marker's X axis.
            XAxis.CoordToValue((int)pWorld.X, out xValue, false, true);
            this.BeginBigUpdate();
            if (this._marker != null)
            {
                this._marker.XValue = xValue;
                this.MaintenanceIndex();
            }
            this.EndBigUpdate();

            try
            {
                var hndl = this.MovedByMouse;
                if (hndl != null)
                {
                    hndl(this, e);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks the chart's event arguments. CancelRendering is passed by reference, so the
        /// inner handler could change it.
        /// </summary>
        private void _marker_PositionChanged(object sender, PositionChangedSeriesEventMarkerEventArgs e)
        {
            _marker_PositionChanged(e.Marker, e.X, e.Y, ref e.CancelRendering);
        }

        /// <summary>
        /// Handles a position reported by the chart. Only x is used: it is written back to the
        /// marker and snapped. Y always comes from the series data.
        /// </summary>
        protected void _marker_PositionChanged(SeriesEventMarker sender, double x, double y, ref bool cancelRendering)
        {
            this.BeginBigUpdate();
            if (this._marker != null)
            {
                this._marker.XValue = x;
                this.MaintenanceIndex();
            }
            this.EndBigUpdate();
        }

        /// <summary>
        /// Removes the marker from the series' event markers. Parent is left as it is, so a later
        /// AddToSeries call still returns early.
        /// </summary>
        internal override void RemoveFromSeries(ISeries series)
        {
            if (series == null || ((SeriesBase)series).LCObject() == null)
            {
                return;
            }

            PointLineSeriesBase lcSeries = ((SeriesBase)series).LCObject() as PointLineSeriesBase;
            if (lcSeries != null)
            {
                this.BeginUpdate();
                lcSeries.SeriesEventMarkers.Remove(this._marker);
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Turns the marker's current X into an Index. X is first clamped to the range [MinMoveX,
        /// MaxMoveX]; the series then picks the index for that X, and the marker is re-placed
        /// exactly on that point.
        /// </summary>
        internal virtual void MaintenanceIndex()
        {
            if (this._marker == null)
            {
                return;
            }
            // During an Index-driven placement the marker already sits on a data point, so
            // snapping it again is skipped.
            if (this._IsIndexUpdate)
            {
                return;
            }
            // Detached while X is being rewritten below, so those writes are not handled by
            // _marker_PositionChanged until the handler is reattached at the end.
            this._marker.PositionChanged -= this._marker_PositionChanged;

            double XValue_Min = this.MinMoveX();
            double XValue_Max = this.MaxMoveX();
            // When the range is inverted, X is first restored to the last X recorded by
            // MaintenanceCoord. The clamps below then always give the maximum. For example, with
            // min 8 and max 6, max(x, 8) is at least 8 and min(that, 6) is 6.
            if (XValue_Min > XValue_Max)
            {
                this._marker.XValue = this._XValueSave;
            }
            // Clamp to the range. For example, with min 5 and max 20, an X of 23 becomes 20 and an
            // X of 2 becomes 5.
            this._marker.XValue = Math.Max(this._marker.XValue, XValue_Min);
            this._marker.XValue = Math.Min(this._marker.XValue, XValue_Max);

            SeriesBase series = (SeriesBase)this.Parent;
            if (series != null)
            {
                // Setting Index re-places the marker only when the value actually changes, because
                // a dependency property callback does not fire when the value is equal.
                this.Index = series.SolveIndexAtXValueSnap(this._marker.XValue);
                // This explicit call covers an unchanged Index. For example, dragging slightly
                // away from point 3 still snaps back to 3 and needs re-placing.
                this.MaintenanceCoord();
            }

            this._marker.PositionChanged += this._marker_PositionChanged;
        }

        /// <summary>
        /// Chooses the placement rule by series type. Column and bar series leave the marker where
        /// it is. In every case the resulting X is saved in _XValueSave, which MaintenanceIndex
        /// falls back to when the movable range is inverted.
        /// </summary>
        internal override void MaintenanceCoord()
        {
            if (this._marker == null)
            {
                return;
            }
            switch (this.Parent.Type)
            {
                case SeriesType.SimpleLineSeries:
                    this.MaintenanceSimpleLineSeries();
                    break;
                case SeriesType.LineSeries:
                    this.MaintenanceLineSeries();
                    break;
                case SeriesType.StepSeries:
                    this.MaintenanceStepSeries();
                    break;
                case SeriesType.DotSeries:
                    this.MaintenanceDotSeries();
                    break;
                case SeriesType.HighLowSeries:
                    this.MaintenanceHighLowSeries();
                    break;
                case SeriesType.ColumnSeries:
                    break;
                case SeriesType.BarSeries:
                    break;
            }
            this._XValueSave = this._marker.XValue;
        }

        /// <summary>
        /// The series stores only Y values at even X spacing, so X comes from Xstart + Xinterval *
        /// Index. For example, with Xstart 10, Xinterval 2 and Index 3, X is 16. An empty series
        /// leaves the marker untouched.
        /// </summary>
        protected void MaintenanceSimpleLineSeries()
        {
            SimpleLineSeries series = (SimpleLineSeries)this.Parent;
            if (series != null && series.Values != null && series.Values.Length > 0)
            {
                this.BeginUpdate();
                if (this.Index >= 0 && this.Index < series.Values.Length)
                {
                    this._marker.XValue = series.Xstart + series.Xinterval * this.Index;
                    this._marker.YValue = series.Values[this.Index];
                    this._marker.Visible = this.Visible;
                }
                else
                {
                    this._marker.Visible = false;
                }
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Uses the stored point at Index directly for both X and Y.
        /// </summary>
        protected void MaintenanceLineSeries()
        {
            LineSeries series = (LineSeries)this.Parent;
            if (series != null && series.Points != null && series.Points.Length > 0)
            {
                this.BeginUpdate();
                if (this.Index >= 0 && this.Index < series.Points.Length)
                {
                    this._marker.XValue = series.Points[this.Index].X;
                    this._marker.YValue = series.Points[this.Index].Y;
                    this._marker.Visible = this.Visible;
                }
                else
                {
                    this._marker.Visible = false;
                }
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Same as the simple line case but shifted by half an interval to the centre of the step.
        /// For example, with Xstart 10, Xinterval 2 and Index 3, X is 10 + 6 + 1 = 17.
        /// </summary>
        protected void MaintenanceStepSeries()
        {
            StepSeries series = (StepSeries)this.Parent;
            if (series != null && series.Values != null && series.Values.Length > 0)
            {
                this.BeginUpdate();
                if (this.Index >= 0 && this.Index < series.Values.Length)
                {
                    this._marker.XValue = series.Xstart + series.Xinterval * this.Index + series.Xinterval * 0.5;
                    this._marker.YValue = series.Values[this.Index];
                    this._marker.Visible = this.Visible;
                }
                else
                {
                    this._marker.Visible = false;
                }
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Uses the stored point at Index directly for both X and Y, as for line series.
        /// </summary>
        protected void MaintenanceDotSeries()
        {
            DotSeries series = (DotSeries)this.Parent;
            if (series != null && series.Points != null && series.Points.Length > 0)
            {
                this.BeginUpdate();
                if (this.Index >= 0 && this.Index < series.Points.Length)
                {
                    this._marker.XValue = series.Points[this.Index].X;
                    this._marker.YValue = series.Points[this.Index].Y;
                    this._marker.Visible = this.Visible;
                }
                else
                {
                    this._marker.Visible = false;
                }
                this.EndUpdate();
            }
        }

        /// <summary>
        /// X comes from the point. Y comes from YHigh or YLow, depending on High at the time this
        /// runs.
        /// </summary>
        protected void MaintenanceHighLowSeries()
        {
            HighLowSeries series = (HighLowSeries)this.Parent;
            if (series != null && series.Points != null && series.Points.Length > 0)
            {
                this.BeginUpdate();
                if (this.Index >= 0 && this.Index < series.Points.Length)
                {
                    this._marker.XValue = series.Points[this.Index].X;
                    this._marker.YValue = this.High ? series.Points[this.Index].YHigh : series.Points[this.Index].YLow;
                    this._marker.Visible = this.Visible;
                }
                else
                {
                    this._marker.Visible = false;
                }
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Lowest X the marker may move to: the largest of RangeMinX, the series MinX and the
        /// X-axis minimum, passed through series.SnapUpperX. For example, with RangeMinX 0, MinX 5
        /// and axis minimum 3, the value before snapping is 5. Without a parent, RangeMinX is
        /// returned unchanged.
        /// </summary>
        protected double MinMoveX()
        {
            double minMoveX = double.MinValue;
            minMoveX = this.RangeMinX;
            SeriesBase series = (SeriesBase)this.Parent;
            if (series != null)
            {
                minMoveX = Math.Max(series.MinX, minMoveX);
                minMoveX = Math.Max(series.XAxis.Minimum, minMoveX);
                minMoveX = series.SnapUpperX(minMoveX);
            }
            return minMoveX;
        }

        /// <summary>
        /// Highest X the marker may move to: the smallest of RangeMaxX, the series MaxX and the
        /// X-axis maximum, passed through series.SnapLowerX. For example, with RangeMaxX 100, MaxX
        /// 40 and axis maximum 50, the value before snapping is 40.
        /// </summary>
        protected double MaxMoveX()
        {
            double maxMoveX = double.MaxValue;
            maxMoveX = this.RangeMaxX;
            SeriesBase series = (SeriesBase)this.Parent;
            if (series != null)
            {
                maxMoveX = Math.Min(series.MaxX, maxMoveX);
                maxMoveX = Math.Min(series.XAxis.Maximum, maxMoveX);
                maxMoveX = series.SnapLowerX(maxMoveX);
            }
            return maxMoveX;
        }

        /// <summary>
        /// The order matters here. The handlers are detached first, then the marker is removed from
        /// the series while _marker still refers to it, and only then is it disposed and cleared. A
        /// second call finds _marker null and skips all of this.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();

            if (this._marker != null)
            {
                this._marker.MovedByMouse -= this._marker_MovedByMouse;
                this._marker.PositionChanged -= this._marker_PositionChanged;
                this.RemoveFromSeries(this.Parent);
                this._marker.Dispose();
                this._marker = null;
            }
        }

        #endregion

        #region "自定义事件"

        public event MouseEventHandler MovedByMouse;

        #endregion

        #region "Distance"


        /// <summary>
        /// Straight-line distance in axis value units between the marker's X/Y and the point. For
        /// example, a marker at (3, 4) and the point (0, 0) give 5. X and Y are mixed as they are,
        /// without scaling between the axes.
        /// </summary>
        public override double Distance(System.Windows.Point point)
        {
            double xDistance = this._marker.XValue - point.X;
            double yDistance = this._marker.YValue - point.Y;
            double distancce = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);
            return distancce;
        }

        /// <summary>
        /// Absolute horizontal gap in X-axis units. For example, a marker at X 7 and an xvalue of
        /// 10 give 3.
        /// </summary>
        public override double DistanceX(double xvalue)
        {
            double xDistance = Math.Abs(this._marker.XValue - xvalue);
            return xDistance;
        }

        /// <summary>
        /// Absolute vertical gap in Y-axis units, measured from the marker's current YValue.
        /// </summary>
        public override double DistanceY(double yvalue)
        {
            double yDistance = Math.Abs(this._marker.YValue - yvalue);
            return yDistance;
        }

        #endregion

        #region "内部变量"

        /// <summary>
        /// The chart marker this object drives. It is created in AddToSeries, and every property
        /// setter checks it for null before writing to it.
        /// </summary>
        private SeriesEventMarker _marker = null;

        #endregion
    }
}
