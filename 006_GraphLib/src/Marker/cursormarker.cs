/*
 * Draws a vertical cursor line on a chart series, a track point on the series value under it and
 * an optional mark at the top or bottom of the Y axis, using LightningChart's LineSeriesCursor and
 * AnnotationXY objects. Each public setting is a WPF dependency property. Its change callback
 * pushes the value into those chart objects once they exist and then raises a matching Changed
 * event; before AddToSeries the settings only hold values that the Make methods read later.
 * AddToSeries builds and registers the objects, then MaintenanceCoord clamps XValue and, per
 * series type, solves the Y under the cursor. Cursor drags feed back into XValue through
 * _marker1_MovedByMouse.
 */
using System;
using System.ComponentModel;
using System.Windows;
using GraphLib.Common;
using GraphLib.Series;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;
using LineStyle = GraphLib.Common.LineStyle;
using PointStyle = GraphLib.Common.PointStyle;
using Shape = GraphLib.Common.Shape;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;
using LineSeries = GraphLib.Series.LineSeries;
using HighLowSeries = GraphLib.Series.HighLowSeries;
using BarSeries = GraphLib.Series.BarSeries;

namespace GraphLib.Marker
{
    /// <summary>
    /// カーソルマーカーを強調させたい情報を表示して、視覚的に目立たせるマーカー
    /// </summary>
    public class CursorMarker : MarkerBase
    {
        /// <summary>
        /// Vertical cursor line on the series' X axis. Its ValueAtXAxis is the position that every
        /// Maintenance method reads, snaps and tests against the series range. It is null until
        /// AddToSeries and again after Dispose, which is why every setter checks it before touching
        /// the chart.
        /// </summary>
        private LineSeriesCursor _marker1;
        /// <summary>
        /// First track point. It targets the cursor X and the solved Y: YMax for simple line, line
        /// and high-low series, and the snapped value for step, column and bar series. It is set
        /// and cleared together with _marker1.
        /// </summary>
        private AnnotationXY _marker2;
        /// <summary>
        /// Low track point, targeted at YMin. It is created only by MakeMarker3 for high-low
        /// series, so for every other series type it stays null. Each use outside
        /// MaintenanceHighLowSeries is therefore guarded by a null check.
        /// </summary>
        private AnnotationXY _marker3;
        /// <summary>
        /// Mark pinned to the cursor X at the Y axis maximum or minimum, depending on TopAxisMark.
        /// It is shown only when both Visible and AxisMarkVisible are true.
        /// </summary>
        private AnnotationXY _axismark;

        public CursorMarker()
        {
            // No chart objects exist yet, so any assignment here that differs from the registered
            // default only stores the value. The Set methods skip their chart work because the
            // marker fields are still null.
            LineStyle = new LineStyle();
            TrackPoint = new PointStyle();
            TrackPointOffsetX = 0;
            TrackPointOffsetY = 0;
            XValue = 0;
            AxisMark = new PointStyle();
            AxisMarkVisible = false;
            // The registered default for TopAxisMark is false, but this assignment makes a new
            // marker place its axis mark at the Y axis maximum.
            TopAxisMark = true;
            AxisMarkOffsetX = 0;
            AxisMarkOffsetY = 0;
        }

        #region Marker

        public override MarkerType Type { get { return MarkerType.CursorMarker; } }
        /// <summary>
        /// Each chart object is switched only if it exists. The cursor and the first track point
        /// are switched together, and the low point exists only for high-low series. Track points
        /// are set straight to newValue here; series range and shape rules are applied again only
        /// on the next MaintenanceCoord pass.
        /// </summary>
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            BeginBigUpdate();
            // marker
            if (_marker1 != null && _marker2 != null)
            {
                BeginUpdate();
                _marker1.Visible = newValue;
                _marker2.Visible = newValue;
                EndUpdate();
            }

            // low marker
            if (_marker3 != null)
            {
                BeginUpdate();
                _marker3.Visible = newValue;
                EndUpdate();
            }

            // axis mark
            if (_axismark != null)
            {
                BeginUpdate();
                // The axis mark needs both flags. With Visible true and AxisMarkVisible false it
                // stays hidden, and with Visible false it is hidden whatever AxisMarkVisible
                // holds.
                _axismark.Visible = (newValue) ? AxisMarkVisible : false;
                EndUpdate();
            }

            EndBigUpdate();
            base.OnVisiblePropertyChanged(oldValue, newValue);
        }
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            // Only the cursor line takes mouse interaction. All annotations are created with
            // MouseInteraction false and keep that setting.
            if (_marker1 != null)
            {
                BeginUpdate();
                _marker1.MouseInteraction = newValue;
                EndUpdate();
            }
            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            if (_marker1 != null)
            {
                BeginUpdate();
                // An enum cast converts by numeric value, so the members of
                // GraphLib.Common.MouseOverHighlight must line up with the chart library's enum of
                // the same name.
                _marker1.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }
        protected override void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            if (_marker1 != null)
            {
                BeginUpdate();
                // When this is enabled, drags of the cursor line come back through
                // _marker1_MovedByMouse, which copies the new position into XValue.
                _marker1.MoveByMouse = newValue;
                EndUpdate();
            }
            base.OnMoveByMousePropertyChanged(oldValue, newValue);
        }

        #endregion

        #region LineStyleProperty

        /// <summary>
        /// 縦カーソル線の色、太さなどを指定する。
        /// </summary>
        public LineStyle LineStyle
        {
            get { return (LineStyle)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }
        }

        /// <summary>
        /// The registered default is null, but the constructor assigns a new LineStyle.
        /// SetLineStyleProperty ignores a null value, so setting null leaves the cursor's current
        /// line style in place.
        /// </summary>
        public static readonly DependencyProperty LineStyleProperty =
            DependencyProperty.Register("LineStyle", typeof(LineStyle), typeof(CursorMarker), new PropertyMetadata(null, OnLineStylePropertyChanged));

        /// <summary>
        /// WPF calls this callback only when the effective value changes. Assigning an equal value
        /// therefore neither updates the chart nor raises LineStyleChanged; the same holds for
        /// every property callback in this class.
        /// </summary>
        private static void OnLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (LineStyle)e.OldValue;
            var newValue = (LineStyle)e.NewValue;
            o.OnLineStylePropertyChanged(oldValue, newValue);
        }
        private void OnLineStylePropertyChanged(LineStyle oldValue, LineStyle newValue)
        {
            // The chart object is updated before the event fires, so a handler that reads the
            // cursor already sees the new style.
            SetLineStyleProperty(newValue);

            try
            {
                PropertyChangedEventHandler local = this.LineStyleChanged;
                if (local != null)
                    local(this, new PropertyChangedEventArgs("LineStyle"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetLineStyleProperty(LineStyle newValue)
        {
            if (_marker1 != null && newValue != null)
            {
                BeginUpdate();
                // For step, column and bar series the Maintenance methods later overwrite
                // _marker1.LineStyle.Width with a width computed from the axis. There, the width
                // given here lasts only until the next maintenance pass.
                _marker1.LineStyle = Util.ConvertLineStyle(newValue);
                EndUpdate();
            }
        }
        public event PropertyChangedEventHandler LineStyleChanged;

        #endregion

        #region TrackPointProperty

        /// <summary>
        /// 軌跡上のポイント(Point)の色、太さ、大きさなどを指定する。
        /// </summary>
        public PointStyle TrackPoint
        {
            get { return (PointStyle)GetValue(TrackPointProperty); }
            set { SetValue(TrackPointProperty, value); }
        }

        public static readonly DependencyProperty TrackPointProperty =
            DependencyProperty.Register("TrackPoint", typeof(PointStyle), typeof(CursorMarker), new PropertyMetadata(null, OnTrackPointPropertyChanged));

        private static void OnTrackPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (PointStyle)e.OldValue;
            var newValue = (PointStyle)e.NewValue;
            o.OnTrackPointPropertyChanged(oldValue, newValue);
        }
        private void OnTrackPointPropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            SetTrackPointProperty(newValue);

            try
            {
                PropertyChangedEventHandler local = this.TrackPointChanged;
                if (local != null)
                    local(this, new PropertyChangedEventArgs("TrackPoint"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Restyles each existing track point in place and then runs MaintenanceCoord. That step is
        /// needed because ChangePointStyle sets visibility from Visible and the shape alone;
        /// MaintenanceCoord applies the series X range again and re-solves the Y target. For
        /// high-low series MaintenanceCoord runs twice, once per annotation.
        /// </summary>
        private void SetTrackPointProperty(PointStyle newValue)
        {
            BeginBigUpdate();
            if (_marker2 != null && newValue != null)
            {
                BeginUpdate();
                ChangePointStyle(ref _marker2, newValue, false);
                EndUpdate();
                MaintenanceCoord();
            }

            // The low point takes the same PointStyle as the upper one, so both track points of a
            // high-low series always share shape, size and colours.
            if (_marker3 != null && newValue != null)
            {
                BeginUpdate();
                ChangePointStyle(ref _marker3, newValue, false);
                EndUpdate();
                MaintenanceCoord();
            }
            EndBigUpdate();
        }
        public event PropertyChangedEventHandler TrackPointChanged;

        #endregion

        #region TrackPointOffsetX

        /// <summary>
        /// 軌跡上のポイント(Point)の表示をオフセットする。
        /// </summary>
        public int TrackPointOffsetX
        {
            get { return (int)GetValue(TrackPointOffsetXProperty); }
            set { SetValue(TrackPointOffsetXProperty, value); }
        }

        public static readonly DependencyProperty TrackPointOffsetXProperty =
            DependencyProperty.Register("TrackPointOffsetX", typeof(int), typeof(CursorMarker), new PropertyMetadata(0, OnTrackPointOffsetXPropertyChanged));

        private static void OnTrackPointOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnTrackPointOffsetXPropertyChanged(oldValue, newValue);
        }
        private void OnTrackPointOffsetXPropertyChanged(int oldValue, int newValue)
        {
            SetTrackPointOffsetXProperty(newValue);

            try
            {
                PropertyChangedEventHandler handler = TrackPointOffsetXChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("TrackPointOffsetX"));
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Moves both track points by a screen offset from their targets, which does not change the
        /// targeted values. The Y part comes from the current TrackPointOffsetY. For example,
        /// setting 5 while TrackPointOffsetY is -3 gives (5, -3) for both annotations.
        /// </summary>
        private void SetTrackPointOffsetXProperty(int newValue)
        {
            BeginBigUpdate();
            if (_marker2 != null)
            {
                BeginUpdate();
                _marker2.LocationRelativeOffset = new PointFloatXY((float)newValue, (float)TrackPointOffsetY);
                EndUpdate();
            }

            if (_marker3 != null)
            {
                BeginUpdate();
                _marker3.LocationRelativeOffset = new PointFloatXY((float)newValue, (float)TrackPointOffsetY);
                EndUpdate();
            }
            EndBigUpdate();
        }

        public event PropertyChangedEventHandler TrackPointOffsetXChanged;

        #endregion

        #region TrackPointOffsetY

        /// <summary>
        /// 軌跡上のポイント(Point)の表示をオフセットする。
        /// </summary>
        public int TrackPointOffsetY
        {
            get { return (int)GetValue(TrackPointOffsetYProperty); }
            set { SetValue(TrackPointOffsetYProperty, value); }
        }

        public static readonly DependencyProperty TrackPointOffsetYProperty =
            DependencyProperty.Register("TrackPointOffsetY", typeof(int), typeof(CursorMarker), new PropertyMetadata(0, OnTrackPointOffsetYPropertyChanged));

        private static void OnTrackPointOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnTrackPointOffsetYPropertyChanged(oldValue, newValue);
        }
        private void OnTrackPointOffsetYPropertyChanged(int oldValue, int newValue)
        {
            SetTrackPointOffsetYProperty(newValue);

            try
            {
                PropertyChangedEventHandler handler = TrackPointOffsetYChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("TrackPointOffsetY"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetTrackPointOffsetYProperty(int newValue)
        {
            BeginBigUpdate();
            if (_marker2 != null)
            {
                BeginUpdate();
                // Mirror of the X offset setter. The X part is read from the current
                // TrackPointOffsetX, so the two offset properties can be set in either order.
                _marker2.LocationRelativeOffset = new PointFloatXY((float)TrackPointOffsetX, (float)newValue);
                EndUpdate();
            }

            if (_marker3 != null)
            {
                BeginUpdate();
                _marker3.LocationRelativeOffset = new PointFloatXY((float)TrackPointOffsetX, (float)newValue);
                EndUpdate();
            }
            EndBigUpdate();
        }

        public event PropertyChangedEventHandler TrackPointOffsetYChanged;

        #endregion

        #region XValue

        /// <summary>
        /// マーカーのX座標を指定する。
        /// </summary>
        public override double XValue
        {
            get { return (double)GetValue(XValueProperty); }
            set { SetValue(XValueProperty, value); }
        }

        public static readonly DependencyProperty XValueProperty =
            DependencyProperty.Register("XValue", typeof(double), typeof(CursorMarker), new PropertyMetadata(0.0, OnXValuePropertyChanged));
        private static void OnXValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            o.OnXValuePropertyChanged(oldValue, newValue);
        }
        private void OnXValuePropertyChanged(double oldValue, double newValue)
        {
            SetXValueProperty(newValue);

            try
            {
                PropertyChangedEventHandler local = this.XValueChanged;
                if (local != null)
                    local(this, new PropertyChangedEventArgs("XValue"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Does nothing until AddToSeries has created the cursor and the first track point;
        /// MakeMarker1 and NewMakeAnnotationXY read the stored XValue instead. Moves the cursor and
        /// track point targets, then MaintenanceCoord clamps, snaps and re-solves Y, and
        /// MaintenanceAxisMark moves the axis mark to the new X.
        /// </summary>
        private void SetXValueProperty(double newValue)
        {
            if (_marker1 != null && _marker2 != null)
            {
                BeginBigUpdate();
                BeginUpdate();
                _marker1.ValueAtXAxis = newValue;
                _marker2.TargetAxisValues.X = newValue;
                if (_marker3 != null)
                    _marker3.TargetAxisValues.X = newValue;
                EndUpdate();
                // MaintenanceCoord can assign XValue again while clamping, which re-enters this
                // method only if the value changes. Example with an allowed range of 0..50:
                // setting 70 moves the objects to 70, MaintenanceCoord sets XValue to 50, and the
                // nested call moves them to 50 and finds 50 already in range.
                MaintenanceCoord();
                MaintenanceAxisMark();
                EndBigUpdate();
            }
        }
        public event PropertyChangedEventHandler XValueChanged;

        /// <summary>
        /// Y currently targeted by the first track point, or NaN before AddToSeries. With empty
        /// series data it keeps the 0 assigned at creation, because the Maintenance methods return
        /// before solving.
        /// </summary>
        public double TrackPointYValue
        {
            get
            {
                if (_marker2 != null)
                    return _marker2.TargetAxisValues.Y;
                return double.NaN;
            }
        }
        /// <summary>
        /// Y of the low track point. This is NaN for every series type except high-low, since only
        /// that type creates _marker3.
        /// </summary>
        public double TrackPointYValueLow
        {
            get
            {
                if (_marker3 != null)
                    return _marker3.TargetAxisValues.Y;
                return double.NaN;
            }
        }
        #endregion

        #region AxisMarkProperty

        /// <summary>
        /// Y軸マークを指定する。
        /// </summary>
        public PointStyle AxisMark
        {
            get { return (PointStyle)GetValue(AxisMarkProperty); }
            set { SetValue(AxisMarkProperty, value); }
        }

        public static readonly DependencyProperty AxisMarkProperty =
            DependencyProperty.Register("AxisMark", typeof(PointStyle), typeof(CursorMarker), new PropertyMetadata(null, OnAxisMarkPropertyChanged));

        private static void OnAxisMarkPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (PointStyle)e.OldValue;
            var newValue = (PointStyle)e.NewValue;
            o.OnAxisMarkPropertyChanged(oldValue, newValue);
        }
        private void OnAxisMarkPropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            SetAxisMarkProperty(newValue);

            try
            {
                PropertyChangedEventHandler local = this.AxisMarkChanged;
                if (local != null)
                    local(this, new PropertyChangedEventArgs("AxisMark"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calls ChangePointStyle with force true. Visibility then comes from Visible and
        /// AxisMarkVisible, and the axis mark is not hidden for dot series. MaintenanceAxisMark
        /// then sets its target again from the cursor X and the chosen axis end.
        /// </summary>
        private void SetAxisMarkProperty(PointStyle newValue)
        {
            BeginBigUpdate();
            if (_axismark != null && newValue != null)
            {
                BeginUpdate();
                ChangePointStyle(ref _axismark, newValue, true);
                EndUpdate();
                MaintenanceAxisMark();
            }
            EndBigUpdate();
        }
        public event PropertyChangedEventHandler AxisMarkChanged;

        #endregion

        #region AxisMarkVisible

        /// <summary>
        /// Y軸マークの表示・非表示を指定する。
        /// </summary>
        public bool AxisMarkVisible
        {
            get { return (bool)GetValue(AxisMarkVisibleProperty); }
            set { SetValue(AxisMarkVisibleProperty, value); }
        }

        public static readonly DependencyProperty AxisMarkVisibleProperty =
            DependencyProperty.Register("AxisMarkVisible", typeof(bool), typeof(CursorMarker), new PropertyMetadata(false, OnAxisMarkVisiblePropertyChanged));

        private static void OnAxisMarkVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            o.OnAxisMarkVisiblePropertyChanged(oldValue, newValue);
        }
        protected virtual void OnAxisMarkVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            SetAxisMarkVisibleProperty(newValue);

            try
            {
                PropertyChangedEventHandler local = this.AxisMarkVisibleChanged;
                if (local != null)
                    local(this, new PropertyChangedEventArgs("AxisMarkVisible"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetAxisMarkVisibleProperty(bool newValue)
        {
            if (_axismark != null)
            {
                BeginUpdate();
                // Reads the marker's own Visible so that switching AxisMarkVisible on cannot show
                // the mark while the whole marker is hidden.
                _axismark.Visible = (Visible) ? newValue : false;
                EndUpdate();
            }
        }
        public event PropertyChangedEventHandler AxisMarkVisibleChanged;

        #endregion

        #region TopAxisMark

        /// <summary>
        /// Y軸の上部(TRUE)または、下部(FALSE)にマークを表示する。
        /// </summary>
        public bool TopAxisMark
        {
            get { return (bool)GetValue(TopAxisMarkProperty); }
            set { SetValue(TopAxisMarkProperty, value); }
        }

        /// <summary>
        /// The registered default is false, but the constructor sets this property to true.
        /// </summary>
        public static readonly DependencyProperty TopAxisMarkProperty =
            DependencyProperty.Register("TopAxisMark", typeof(bool), typeof(CursorMarker), new PropertyMetadata(false, OnTopAxisMarkPropertyChanged));

        private static void OnTopAxisMarkPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            o.OnTopAxisMarkPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnTopAxisMarkPropertyChanged(bool oldValue, bool newValue)
        {
            SetTopAxisMarkProperty(newValue);

            try
            {
                PropertyChangedEventHandler local = this.TopAxisMarkChanged;
                if (local != null)
                    local(this, new PropertyChangedEventArgs("TopAxisMark"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetTopAxisMarkProperty(bool newValue)
        {
            // Only the axis mark target moves. MaintenanceAxisMark reads TopAxisMark to choose
            // between the Y axis maximum and minimum.
            if (_axismark != null)
            {
                MaintenanceAxisMark();
            }
        }
        public event PropertyChangedEventHandler TopAxisMarkChanged;

        #endregion

        #region AxisMarkOffsetX

        /// <summary>
        /// Y軸の上部(下部)マークのX座標をオフセットする。
        /// </summary>
        public int AxisMarkOffsetX
        {
            get { return (int)GetValue(AxisMarkOffsetXProperty); }
            set { SetValue(AxisMarkOffsetXProperty, value); }
        }

        public static readonly DependencyProperty AxisMarkOffsetXProperty =
            DependencyProperty.Register("AxisMarkOffsetX", typeof(int), typeof(CursorMarker), new PropertyMetadata(0, OnAxisMarkOffsetXPropertyChanged));

        private static void OnAxisMarkOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnAxisMarkOffsetXPropertyChanged(oldValue, newValue);
        }
        private void OnAxisMarkOffsetXPropertyChanged(int oldValue, int newValue)
        {
            SetAxisMarkOffsetXProperty(newValue);

            try
            {
                PropertyChangedEventHandler handler = AxisMarkOffsetXChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("AxisMarkOffsetX"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetAxisMarkOffsetXProperty(int newValue)
        {
            if (_axismark != null)
            {
                // MaintenanceAxisMark sets only the target X and Y; the offset is applied to the
                // annotation here, with Y taken from the current AxisMarkOffsetY.
                BeginUpdate();
                _axismark.LocationRelativeOffset = new PointFloatXY((float)newValue, (float)AxisMarkOffsetY);
                EndUpdate();
                MaintenanceAxisMark();
            }
        }

        public event PropertyChangedEventHandler AxisMarkOffsetXChanged;

        #endregion

        #region AxisMarkOffsetY

        /// <summary>
        /// Y軸の上部(下部)マークのY座標をオフセットする。
        /// </summary>
        public int AxisMarkOffsetY
        {
            get { return (int)GetValue(AxisMarkOffsetYProperty); }
            set { SetValue(AxisMarkOffsetYProperty, value); }
        }

        public static readonly DependencyProperty AxisMarkOffsetYProperty =
            DependencyProperty.Register("AxisMarkOffsetY", typeof(int), typeof(CursorMarker), new PropertyMetadata(0, OnAxisMarkOffsetYPropertyChanged));

        private static void OnAxisMarkOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (CursorMarker)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            o.OnAxisMarkOffsetYPropertyChanged(oldValue, newValue);
        }
        private void OnAxisMarkOffsetYPropertyChanged(int oldValue, int newValue)
        {
            SetAxisMarkOffsetYProperty(newValue);

            try
            {
                PropertyChangedEventHandler handler = AxisMarkOffsetYChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("AxisMarkOffsetY"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetAxisMarkOffsetYProperty(int newValue)
        {
            if (_axismark != null)
            {
                BeginUpdate();
                // Mirror of the X offset setter. The X part comes from the current
                // AxisMarkOffsetX, and the axis mark keeps its own offset, separate from the track
                // point offsets.
                _axismark.LocationRelativeOffset = new PointFloatXY((float)AxisMarkOffsetX, (float)newValue);
                EndUpdate();
                MaintenanceAxisMark();
            }
        }

        public event PropertyChangedEventHandler AxisMarkOffsetYChanged;

        #endregion

        #region Implementation

        /// <summary>
        /// Hand the underlying chart objects to other GraphLib code. _marker1 is null before
        /// AddToSeries and after Dispose, as are the objects returned by the two following
        /// accessors.
        /// </summary>
        internal override object LCObject()
        {
            return _marker1;
        }
        internal object LCObject2()
        {
            return _marker2;
        }
        internal object LCObject3()
        {
            return _marker3;
        }
        internal object LCObject4()
        {
            return _axismark;
        }
        internal override void AddToSeries(ISeries series)
        {
            // Ignores a missing series or one without a chart object. A marker whose Parent is
            // already set is also ignored, so each marker attaches to at most one series.
            if (series == null ||
                ((SeriesBase)series).LCObject() == null ||
                Parent != null)
                return;

            // Parent must be set before MaintenanceCoord, which reads Parent.Type, and before any
            // later ChangePointStyle call, which reads the series type from Parent.
            Parent = series;

            BeginUpdate();
            // The cursor is created first. The annotations take their X from XValue rather than
            // from the cursor, and MaintenanceCoord below reads _marker1.ValueAtXAxis.
            MakeMarker1(series);
            MakeMarker2(series);
            MakeMarker3(series);
            MakeAxisMark(series);
            EndUpdate();

            // Runs after all objects exist, to clamp XValue and place and show the track points
            // for the series' current data.
            MaintenanceCoord();
        }
        internal override void RemoveFromSeries(ISeries series)
        {
            // Only removes the objects from the chart's collections. The marker fields and Parent
            // keep their values.
            if (series == null ||  ((SeriesBase)series).LCObject() == null)
                return;

            BeginUpdate();
            // The chart is reached through the series' Parent chart object, the same path the Make
            // methods use to add these objects.
            var lc = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());
            lc.ViewXY.LineSeriesCursors.Remove(_marker1);
            lc.ViewXY.Annotations.Remove(_marker2);
            if (_marker3 != null)
            {
                lc.ViewXY.Annotations.Remove(_marker3);
            }
            lc.ViewXY.Annotations.Remove(_axismark);
            EndUpdate();
        }

        /// <summary>
        /// Needs AddToSeries first, because Parent.Type and _marker1 are read without null checks.
        /// Clamps XValue into [MinMoveX, MaxMoveX] and then dispatches to the method for the series
        /// type, which solves Y at the cursor and sets track point targets and visibility. Types
        /// not listed, such as DotSeries, only get the clamp.
        /// </summary>
        internal override void MaintenanceCoord()
        {
            var min = MinMoveX();
            var max = MaxMoveX();
            // An empty range cannot hold any value. Example: RangeMinX 60 with an axis maximum of
            // 50. XValue is first restored to the cursor X saved by the previous call; the Max
            // then gives at least 60, and the Min gives 50, so the result is the maximum.
            if (min > max)
            {
                XValue = _XValueSave;
            }

            // Each assignment can re-enter SetXValueProperty. With range 0..50, a value of 70
            // becomes 50 and a value of -5 becomes 0.
            XValue = Math.Max(XValue, min);
            XValue = Math.Min(XValue, max);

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
                    MaintenanceColumnSeries();
                    break;
                case SeriesType.BarSeries:
                    MaintenanceBarSeries();
                    break;
            }

            // Saved after the type-specific snapping. It can therefore differ from XValue for
            // step, column and bar series, which move only the cursor, not XValue.
            _XValueSave = _marker1.ValueAtXAxis;
        }

        /// <summary>
        /// These three series types compute the cursor width from the axis value-to-pixel mapping,
        /// so they are run again here whenever the location or size changes. The axis mark is also
        /// moved again because its Y comes from the current Y axis limits.
        /// </summary>
        internal override void MaintenanceLocationSize()
        {
            switch (Parent.Type)
            {
                case SeriesType.StepSeries:
                    MaintenanceStepSeries();
                    break;
                case SeriesType.ColumnSeries:
                    MaintenanceColumnSeries();
                    break;
                case SeriesType.BarSeries:
                    MaintenanceBarSeries();
                    break;
            }
            MaintenanceAxisMark();
        }

        internal override void Dispose()
        {
            // The base cleanup runs first. Everything after it is skipped for the cursor when
            // AddToSeries never ran.
            base.Dispose();

            if (_marker1 != null)
            {
                // Unsubscribed before the cursor is disposed, so no drag callback can reach a
                // marker whose fields are being nulled.
                _marker1.MovedByMouse -= _marker1_MovedByMouse;
                // The objects are taken out of the chart's collections before they are disposed.
                RemoveFromSeries(this.Parent);
                _marker1.Dispose();
                _marker1 = null;
            }
            if (_marker2 != null)
            {
                _marker2.Dispose();
                _marker2 = null;
            }
            if (_marker3 != null)
            {
                _marker3.Dispose();
                _marker3 = null;
            }
        }

        #endregion

        #region MovedByMouse

        /// <summary>
        /// Raised after the marker has taken in a drag. The sender is this marker and the arguments
        /// are the chart's own mouse event arguments.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler MovedByMouse;

        #endregion

        #region Distance

        /// <summary>
        /// point.X is compared as an X axis value, not as a pixel position, and Y is ignored. For
        /// example, a cursor at 12.5 and a point with X 10 give 2.5.
        /// </summary>
        public override double Distance(Point point)
        {
            double distance = Math.Abs(_marker1.ValueAtXAxis - (double)point.X);
            return distance;
        }
        public override double DistanceX(double xvalue)
        {
            double distance = Math.Abs(_marker1.ValueAtXAxis - xvalue);
            return distance;
        }
        public override double DistanceY(double yvalue)
        {
            // A vertical cursor has the same horizontal distance at every Y, so the vertical
            // distance is reported as 0 for any input.
            return 0;
        }

        #endregion

        #region Implementation

        protected void MakeMarker1(ISeries series)
        {
            var lc = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());
            var axis = (AxisX)(series.XAxis.LCObject());

            // Initial values are copied from the current properties, so settings made before
            // attaching take effect. Later changes arrive through the property callbacks.
            _marker1 = new LineSeriesCursor(lc.ViewXY, axis)
            {
                Style = CursorStyle.LineX_NotSnappingToPoints,
                LineStyle = Util.ConvertLineStyle(LineStyle),
                Behind = false,
                ValueAtXAxis = XValue,
                Visible = Visible,
                MouseInteraction = MouseInteraction,
                MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight,
                MoveByMouse = MoveByMouse,
                SnapToPoints = SnapToPoints,
            };
            this._marker1.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_marker1_MovedByMouse);

            lc.ViewXY.LineSeriesCursors.Add(_marker1);
        }

        /// <summary>
        /// Keeps XValue in step with a cursor moved by the mouse and then forwards the event to
        /// MovedByMouse subscribers.
        /// </summary>
        protected void _marker1_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BeginBigUpdate();
            // Copying the cursor position into XValue lets MaintenanceCoord clamp a drag past the
            // allowed range and pull the cursor back. When XValue already equals that position, no
            // callback runs, so the explicit MaintenanceCoord and MaintenanceAxisMark calls below
            // still move the track point and the axis mark.
            this.XValue = _marker1.ValueAtXAxis;
            MaintenanceCoord();
            MaintenanceAxisMark();
            EndBigUpdate();
            try
            {
                System.Windows.Forms.MouseEventHandler local = this.MovedByMouse;
                if (local != null)
                    local(this, e);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void MakeMarker2(ISeries series)
        {
            var lc = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());

            // Force is false, so the track point is clipped to the graph area and hidden for dot
            // series.
            _marker2 = MakeAnnotationXY(series, TrackPoint, TrackPointOffsetX, TrackPointOffsetY, false);

            lc.ViewXY.Annotations.Add(_marker2);
        }

        /// <summary>
        /// Adds the shape mapping to a new annotation. A triangle is turned by 180 degrees on top
        /// of pstyle.Angle, so 30 becomes 210. Any other shape hides the annotation. With force
        /// false, dot series also hide it. ChangePointStyle repeats these rules for existing
        /// annotations, so the two must be changed together.
        /// </summary>
        private AnnotationXY MakeAnnotationXY(ISeries series, PointStyle pstyle, int offsetX, int offsetY, bool force)
        {
            var anno = NewMakeAnnotationXY(series, pstyle, offsetX, offsetY, force);

            switch (pstyle.Shape)
            {
                case Shape.Rectangle:
                    anno.Style = AnnotationStyle.Rectangle;
                    break;
                case Shape.Triangle:
                    anno.Style = AnnotationStyle.Triangle;
                    anno.RotateAngle += 180;
                    break;
                case Shape.Circle:
                    anno.Style = AnnotationStyle.Ellipse;
                    break;
                default:
                    anno.Visible = false;
                    break;
            }

            if (!force)
            {
                var t = series.Type;
                switch (t)
                {
                    case SeriesType.DotSeries:
                        anno.Visible = false;
                        break;
                    default:

                        break;
                }
            }
            return anno;
        }
        /// <summary>
        /// Builds an annotation with a fixed pixel size of pstyle.Width by pstyle.Height and target
        /// (XValue, 0); the Y is filled in later by the Maintenance methods. A border width below
        /// 1e-6 hides the border. A width of 1 shows it without antialiasing, and 1.5 uses Auto.
        /// Mouse editing is switched off, so only the cursor line can be dragged.
        /// </summary>
        private AnnotationXY NewMakeAnnotationXY(ISeries series, PointStyle pstyle, int offsetX, int offsetY, bool force)
        {
            var lc = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());
            var axisX = (AxisX)(series.XAxis.LCObject());
            var axisY = (AxisY)(series.YAxis.LCObject());

            // ClipInsideGraph is the inverse of force. The axis mark, created with force true, is
            // therefore not clipped to the graph area, while the track points are.
            var anno = new AnnotationXY(lc.ViewXY, axisX, axisY)
            {
                Style = AnnotationStyle.Rectangle,
                LocationCoordinateSystem = CoordinateSystem.RelativeScreen,
                Sizing = AnnotationXYSizing.FixedPixels,
                Shadow = new Shadow()
                {
                    Visible = false,
                },
                AnchorAdjustByMouse = false,
                TargetMoveByMouse = false,
                MoveByMouse = false,
                ResizeByMouse = false,
                RotateByMouse = false,
                ClipInsideGraph = !force,
                LayerGrouping = true,

                BorderLineStyle = new Arction.WinForms.Charting.LineStyle()
                {
                    AntiAliasing = (pstyle.BorderWidth > 1) ? Arction.WinForms.Charting.LineAntialias.Auto : Arction.WinForms.Charting.LineAntialias.Disabled,
                    Color = pstyle.BorderColor,
                    Width = (float)pstyle.BorderWidth,
                    Pattern = Arction.WinForms.Charting.LinePattern.Solid,
                    PatternScale = 1,
                },
                BorderVisible = (pstyle.BorderWidth < 1e-6) ? false : true,
                TextStyle = new AnnotationTextStyle()
                {
                    Visible = false,
                },
                Fill = new Fill() {
                    GradientFill = Arction.WinForms.Charting.GradientFill.Solid,
                    Color = pstyle.Color,
                },
                RotateAngle = pstyle.Angle,
                TargetAxisValues = new PointDoubleXY(XValue, 0),
                SizeScreenCoords = new SizeFloatXY((float)pstyle.Width, (float)pstyle.Height),
                LocationRelativeOffset = new PointFloatXY(offsetX, offsetY),
                Visible = Visible,
                Behind = false,
                MouseInteraction = false,
                MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None,
            };
            return anno;
        }
        /// <summary>
        /// Restyles an existing annotation in place and leaves its target and offset unchanged. It
        /// reads the series type from Parent instead of taking a series argument, so it needs
        /// AddToSeries to have run.
        /// </summary>
        private void ChangePointStyle(ref AnnotationXY axy, PointStyle pstyle, bool force)
        {
            var anno = axy;
            var series = Parent;

            anno.BorderLineStyle = new Arction.WinForms.Charting.LineStyle()
            {
                AntiAliasing = (pstyle.BorderWidth > 1) ? Arction.WinForms.Charting.LineAntialias.Auto : Arction.WinForms.Charting.LineAntialias.Disabled,
                Color = pstyle.BorderColor,
                Width = (float)pstyle.BorderWidth,
                Pattern = Arction.WinForms.Charting.LinePattern.Solid,
                PatternScale = 1,
            };
            axy.BorderVisible = (pstyle.BorderWidth < 1e-6) ? false : true;
            axy.Fill = new Fill()
            {
                GradientFill = Arction.WinForms.Charting.GradientFill.Solid,
                Color = pstyle.Color,
            };
            axy.RotateAngle = pstyle.Angle;
            axy.SizeScreenCoords = new SizeFloatXY((float)pstyle.Width, (float)pstyle.Height);
            // Force selects the axis mark rule, where both Visible and AxisMarkVisible must be
            // true. The shape and dot-series checks below can still turn it off.
            axy.Visible = force ? ((Visible) ? AxisMarkVisible : false) : Visible;

            switch (pstyle.Shape)
            {
                case Shape.Rectangle:
                    axy.Style = AnnotationStyle.Rectangle;
                    break;
                case Shape.Triangle:
                    axy.Style = AnnotationStyle.Triangle;
                    axy.RotateAngle += 180;
                    break;
                case Shape.Circle:
                    axy.Style = AnnotationStyle.Ellipse;
                    break;
                default:
                    axy.Visible = false;
                    break;
            }

            if (!force)
            {
                var t = series.Type;
                switch (t)
                {
                    case SeriesType.DotSeries:
                        axy.Visible = false;
                        break;
                    default:

                        break;
                }
            }
        }

        protected void MakeMarker3(ISeries series)
        {
            // Only high-low series get a low track point. For every other type _marker3 stays
            // null.
            if (series.Type != SeriesType.HighLowSeries)
                return;

            var lc = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());

            _marker3 = MakeAnnotationXY(series, TrackPoint, TrackPointOffsetX, TrackPointOffsetY, false);

            lc.ViewXY.Annotations.Add(_marker3);
        }

        protected void MakeAxisMark(ISeries series)
        {
            var lc = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());

            // Force true keeps the mark outside the graph clipping and exempt from the dot-series
            // hiding. The next line then overrides the visibility that creation copied from
            // Visible.
            _axismark = MakeAnnotationXY(series, AxisMark, AxisMarkOffsetX, AxisMarkOffsetY, true);
            _axismark.Visible = (Visible) ? AxisMarkVisible : false;

            lc.ViewXY.Annotations.Add(_axismark);
        }

        /// <summary>
        /// Returns without change when there are no samples, so the targets keep their earlier
        /// values. Otherwise the track point takes the solver's YMax at the cursor X. When Visible
        /// is false, visibility is left as it is.
        /// </summary>
        protected void MaintenanceSimpleLineSeries()
        {
            var series1 = (SimpleLineSeries)Parent;
            var series2 = (SampleDataSeries)(series1.LCObject());
            if (series2.SamplesDouble == null || series2.SamplesDouble.Length == 0)
                return;

            LineSeriesValueSolveResult ret = series2.SolveYValueAtXValue(_marker1.ValueAtXAxis);

            BeginUpdate();
            _marker2.TargetAxisValues.Y = ret.YMax;
            if (Visible)
            {
                // The range test includes both ends. With MinX 0 and MaxX 10, a cursor at 10 shows
                // the point and a cursor at 10.1 hides it.
                _marker2.Visible = (series1.MinX <= _marker1.ValueAtXAxis && series1.MaxX >= _marker1.ValueAtXAxis) ? true : false;
                switch (TrackPoint.Shape)
                {
                    case Shape.Rectangle:
                    case Shape.Triangle:
                    case Shape.Circle:
                        break;
                    default:
                        _marker2.Visible = false;
                        break;
                }
            }
            EndUpdate();
        }
        /// <summary>
        /// Same rules as the simple line case, applied to a PointLineSeries; it returns early when
        /// the series has no points.
        /// </summary>
        protected void MaintenanceLineSeries()
        {
            var series1 = (LineSeries)Parent;
            var series2 = (PointLineSeries)(series1.LCObject());
            if (series2.Points == null || series2.Points.Length == 0)
                return;

            LineSeriesValueSolveResult ret = series2.SolveYValueAtXValue(_marker1.ValueAtXAxis);
            
            BeginUpdate();
            _marker2.TargetAxisValues.Y = ret.YMax;
            if (Visible)
            {
                _marker2.Visible = (series1.MinX <= _marker1.ValueAtXAxis && series1.MaxX >= _marker1.ValueAtXAxis) ? true : false;
                switch (TrackPoint.Shape)
                {
                    case Shape.Rectangle:
                    case Shape.Triangle:
                    case Shape.Circle:
                        break;
                    default:
                        _marker2.Visible = false;
                        break;
                }
            }
            EndUpdate();
        }
        /// <summary>
        /// Widens the cursor line to one step in pixels and snaps both the cursor and the track
        /// point to the step under it. The series null check follows the cast, so a null Parent
        /// returns here instead of throwing.
        /// </summary>
        protected void MaintenanceStepSeries()
        {
            StepSeries series1 = (StepSeries)Parent;
            if (series1 == null || series1.Values.Length == 0)
                return;

            var axisX = (AxisX)(series1.XAxis.LCObject());
            // Pixel width of one Xinterval. For example, if 0 maps to 100 px and an interval of 2
            // maps to 140 px, the line becomes 40 px wide.
            var w = (float)(axisX.ValueToCoord(series1.Xinterval, true) - axisX.ValueToCoord(0, true));

            double xval = _marker1.ValueAtXAxis;
            // The solver can adjust xval through ref, and the cursor is then moved to that snapped
            // X.
            double yval = series1.SolveYValueAtXValueSnap(ref xval, true);

            BeginUpdate();
            _marker1.LineStyle.Width = w;
            _marker1.ValueAtXAxis = xval;
            // The visible span runs from Xstart to Xstart plus count times interval. Xstart 10
            // with 5 values at interval 2 gives [10, 20]. Outside that span the point is hidden
            // and its target is left where it was.
            if (xval < series1.Xstart || xval > series1.Xstart + (series1.Values.Length * series1.Xinterval))
            {
                _marker2.Visible = false;
            }
            else
            {
                _marker2.Visible = Visible;
                switch (TrackPoint.Shape)
                {
                    case Shape.Rectangle:
                    case Shape.Triangle:
                    case Shape.Circle:
                        break;
                    default:
                        _marker2.Visible = false;
                        break;
                }
                _marker2.TargetAxisValues.X = xval;
                _marker2.TargetAxisValues.Y = yval;
            }
            EndUpdate();
        }
        /// <summary>
        /// Upper point gets YMax and low point gets YMin at the cursor X. Both share the same
        /// inclusive range test and shape rule. _marker3 is used without a check because
        /// MakeMarker3 creates it for this series type.
        /// </summary>
        protected void MaintenanceHighLowSeries()
        {
            var series1 = (HighLowSeries)Parent;
            var series2 = (Arction.WinForms.Charting.SeriesXY.HighLowSeries)(series1.LCObject());
            if (series2.Points == null || series2.Points.Length == 0)
                return;

            LineSeriesValueSolveResult ret = series2.SolveYValueAtXValue(_marker1.ValueAtXAxis);

            BeginUpdate();
            _marker2.TargetAxisValues.Y = ret.YMax;
            _marker3.TargetAxisValues.Y = ret.YMin;
            if (Visible)
            {
                _marker2.Visible = (series1.MinX <= _marker1.ValueAtXAxis && series1.MaxX >= _marker1.ValueAtXAxis) ? true : false;
                _marker3.Visible = (series1.MinX <= _marker1.ValueAtXAxis && series1.MaxX >= _marker1.ValueAtXAxis) ? true : false;
                switch (TrackPoint.Shape)
                {
                    case Shape.Rectangle:
                    case Shape.Triangle:
                    case Shape.Circle:
                        break;
                    default:
                        _marker2.Visible = false;
                        _marker3.Visible = false;
                        break;
                }
            }
            EndUpdate();
        }
        /// <summary>
        /// Same width, snapping and range rules as the step series case, applied to a ColumnSeries.
        /// </summary>
        protected void MaintenanceColumnSeries()
        {
            ColumnSeries series1 = (ColumnSeries)Parent;
            if (series1 == null || series1.Values.Length == 0)
                return;

            var axisX = (AxisX)(series1.XAxis.LCObject());
            var w = (float)(axisX.ValueToCoord(series1.Xinterval, true) - axisX.ValueToCoord(0, true));

            double xval = _marker1.ValueAtXAxis;
            double yval = series1.SolveYValueAtXValueSnap(ref xval, true);

            BeginUpdate();
            _marker1.LineStyle.Width = w;
            _marker1.ValueAtXAxis = xval;
            if (xval < series1.Xstart || xval > series1.Xstart + (series1.Values.Length * series1.Xinterval))
            {
                _marker2.Visible = false;
            }
            else
            {
                _marker2.Visible = Visible;
                switch (TrackPoint.Shape)
                {
                    case Shape.Rectangle:
                    case Shape.Triangle:
                    case Shape.Circle:
                        break;
                    default:
                        _marker2.Visible = false;
                        break;
                }
                _marker2.TargetAxisValues.X = xval;
                _marker2.TargetAxisValues.Y = yval;
            }
            EndUpdate();
        }
        /// <summary>
        /// The width comes from the bar width instead of an interval, and the snap call takes no
        /// bool argument. Unlike the other cases, Visible is part of the visibility expression
        /// itself, and the targets are updated even when the point ends up hidden.
        /// </summary>
        protected void MaintenanceBarSeries()
        {
            BarSeries series1 = (BarSeries)Parent;
            if (series1 == null || series1.Points == null || series1.Points.Length == 0)
                return;

            var axisX = (AxisX)(series1.XAxis.LCObject());
            var w = (float)(axisX.ValueToCoord(series1.BarWidthStyle.Width, true) - axisX.ValueToCoord(0, true));

            double xval = _marker1.ValueAtXAxis;
            double yval = series1.SolveYValueAtXValueSnap(ref xval);

            BeginUpdate();
            _marker1.LineStyle.Width = w;
            _marker1.ValueAtXAxis = xval;
            _marker2.Visible = (Visible && series1.MinX <= _marker1.ValueAtXAxis && series1.MaxX >= _marker1.ValueAtXAxis) ? true : false;
            switch (TrackPoint.Shape)
            {
                case Shape.Rectangle:
                case Shape.Triangle:
                case Shape.Circle:
                    break;
                default:
                    _marker2.Visible = false;
                    break;
            }
            _marker2.TargetAxisValues.X = xval;
            _marker2.TargetAxisValues.Y = yval;
            EndUpdate();
        }

        /// <summary>
        /// Returns when the series has no axes or chart. _axismark is used without a check, so
        /// AddToSeries must have run. The Y comes from the current axis limits: a Y axis of -20..80
        /// with TopAxisMark true targets 80, and with false it targets -20.
        /// </summary>
        protected void MaintenanceAxisMark()
        {
            SeriesBase series = (SeriesBase)Parent;
            if (series == null || series.XAxis == null || series.YAxis == null || series.Parent == null)
                return;

            var lc = (LightningChartUltimate)(series.Parent.LCObject());
            var axisY = (AxisY)(series.YAxis.LCObject());

            double x = _marker1.ValueAtXAxis;
            double y = (TopAxisMark) ? axisY.Maximum : axisY.Minimum;

            // This pass is bracketed by the chart's own BeginUpdate/EndUpdate rather than the
            // marker's methods.
            lc.BeginUpdate();
            _axismark.TargetAxisValues.X = x;
            _axismark.TargetAxisValues.Y = y;
            lc.EndUpdate();
        }

        protected double MinMoveX()
        {
            // Starting from double.MinValue means only RangeMinX and the axis minimum limit the
            // result. For example, RangeMinX 5 with axis minimum 0 gives 5, and RangeMinX -100
            // gives 0.
            double min = double.MinValue;

            min = Math.Max(this.RangeMinX, min);

            SeriesBase series = (SeriesBase)Parent;

            if (series != null)
            {
                min = Math.Max(series.XAxis.Minimum, min);

                // For step series the limit is passed through SnapUpperX, so the clamp in
                // MaintenanceCoord uses the series' adjusted value.
                if (series.Type == SeriesType.StepSeries)
                    min = ((StepSeries)series).SnapUpperX(min);
            }

            return min;
        }
        protected double MaxMoveX()
        {
            // Mirror of MinMoveX. RangeMaxX 100 with an axis maximum of 50 gives 50. For step
            // series the result goes through SnapLowerX.
            double max = double.MaxValue;

            max = Math.Min(this.RangeMaxX, max);

            SeriesBase series = (SeriesBase)Parent;

            if (series != null)
            {
                max = Math.Min(series.XAxis.Maximum, max);

                if (series.Type == SeriesType.StepSeries)
                    max = ((StepSeries)series).SnapLowerX(max);
            }
            return max;
        }
        
        #endregion
    }
}
