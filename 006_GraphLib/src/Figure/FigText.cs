/*
 * Shows a text label on a LightningChart XY view by wrapping a ChartEventMarker, and lets it be
 * placed by code or dragged with the mouse. Dependency properties hold the label's state. Each
 * change callback pushes the new value into the marker when one exists, then raises a matching
 * PropertyChanged-style event. AddToChart must run after both axes are set: it creates the marker
 * from the current property values, adds it to the chart, and positions it. XCenter and YCenter
 * feed CenterPoint, and every CenterPoint change repositions the marker through
 * MaintenanceLocationSize.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using GraphLib.Common;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.EventMarkers;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;
using Shape = Arction.WinForms.Charting.Shape;

namespace GraphLib.Figure
{
    public class FigText : FigureBase, IMovedFigure
    {
        /// <summary>
        /// The chart marker that draws the label. It stays null until AddToChart or NewFigText runs
        /// and is null again after Dispose, so every setter checks it before touching it.
        /// </summary>
        private ChartEventMarker _figure;

        /// <summary>
        /// The values set here only sit in the dependency properties, because no marker exists yet.
        /// Text and BindToXAxis differ from their registered defaults, so their change callbacks
        /// run and raise their events. Assignments equal to a default, such as XCenter = 0, raise
        /// nothing.
        /// </summary>
        public FigText()
        {
            Text = new TextStyle();
            XCenter = 0;
            YCenter = 0;
            CenterPoint = new DoublePoint(0.0, 0.0);
            MoveByMouse = false;
            BindToXAxis = true;
            BindToYAxis = true;
        }
 
        public override FigureType Type
        {
            get { return FigureType.FigText; }
        }
        /// <summary>
        /// The four overrides below follow one pattern: copy the new value onto an existing marker
        /// between BeginUpdate and EndUpdate, then let the base class finish its own handling.
        /// </summary>
        protected override void OnVisiblePropertyChanged(Boolean oldValue, Boolean newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.Visible = newValue;
                EndUpdate();
            }
            base.OnVisiblePropertyChanged(oldValue, newValue);
        }
        protected override void OnClipInsideGraphPropertyChanged(Boolean oldValue, Boolean newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.ClipInsideGraph = newValue;
                EndUpdate();
            }
            base.OnClipInsideGraphPropertyChanged(oldValue, newValue);
        }
        protected override void OnMouseInteractionPropertyChanged(Boolean oldValue, Boolean newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.MouseInteraction = newValue;
                EndUpdate();
            }
            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                // The library enum is converted by numeric value, so the two MouseOverHighlight
                // enums must keep matching member values.
                _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        #region "MoveByMouse"
        public static readonly DependencyProperty MoveByMouseProperty =
            DependencyProperty.Register("MoveByMouse", typeof(Boolean), typeof(FigText), new PropertyMetadata(false, OnMoveByMousePropertyChanged));
        /// <summary>
        /// Static dependency-property callback: it unboxes the old and new values and forwards them
        /// to the instance handler. The same pattern is repeated for every property below.
        /// </summary>
        private static void OnMoveByMousePropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            Boolean oldValue = (Boolean)e.OldValue;
            Boolean newValue = (Boolean)e.NewValue;
            target.OnMoveByMousePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Applies the value to the marker first, then notifies subscribers. Exceptions thrown by a
        /// subscriber are rethrown, so they reach whoever assigned MoveByMouse.
        /// </summary>
        protected virtual void OnMoveByMousePropertyChanged(Boolean oldValue, Boolean newValue)
        {
            SetMoveByMouseProperty(newValue);

            try
            {
                if (MoveByMouseChanged != null)
                {
                    MoveByMouseChanged(this, new PropertyChangedEventArgs("MoveByMouse"));
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Virtual, so a subclass can change how the flag reaches the marker. With no marker yet,
        /// the value is only used later, when NewFigText copies it on creation.
        /// </summary>
        protected virtual void SetMoveByMouseProperty(Boolean newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.MoveByMouse = newValue;
                EndUpdate();
            }
        }
        public event PropertyChangedEventHandler MoveByMouseChanged;
        public Boolean MoveByMouse
        {
            get { return (Boolean)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }
        #endregion
        #region "Text"
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(TextStyle), typeof(FigText), new PropertyMetadata(null, OnTextPropertyChanged));
        private static void OnTextPropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            TextStyle oldValue = (TextStyle)e.OldValue;
            TextStyle newValue = (TextStyle)e.NewValue;
            target.OnTextPropertyChanged(oldValue, newValue);
        }
        private void OnTextPropertyChanged(TextStyle oldValue, TextStyle newValue)
        {
            SetTextProperty(newValue);

            try
            {
                if (TextChanged != null)
                {
                    TextChanged(this, new PropertyChangedEventArgs("Text"));
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Replaces the marker's whole label with a conversion of the new TextStyle. Changing
        /// members inside the same TextStyle instance fires no callback, so the label only updates
        /// when a TextStyle object is assigned.
        /// </summary>
        private void SetTextProperty(TextStyle newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.Label = Util.ConvertTextStyleEvent(newValue); ;
                EndUpdate();
            }
        }
        public event PropertyChangedEventHandler TextChanged;
        public TextStyle Text
        {
            get { return (TextStyle)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        #endregion

        #region "XCenter"
        public static readonly DependencyProperty XCenterProperty =
            DependencyProperty.Register("XCenter", typeof(double), typeof(FigText), new PropertyMetadata(0.0, OnXCenterPropertyChanged));
        private static void OnXCenterPropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            target.OnXCenterPropertyChanged(oldValue, newValue);
        }
        private void OnXCenterPropertyChanged(double oldValue, double newValue)
        {
            SetXCenterProperty(newValue);

            try
            {
                if (XCenterChanged != null)
                {
                    XCenterChanged(this, new PropertyChangedEventArgs("XCenter"));
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Rebuilds CenterPoint from the new X and the current YCenter. The assignment fires the
        /// CenterPoint callback, which moves the marker.
        /// </summary>
        private void SetXCenterProperty(double newValue)
        {
            CenterPoint = new DoublePoint(newValue, YCenter);
        }
        public event PropertyChangedEventHandler XCenterChanged;
        public double XCenter
        {
            get { return (double)GetValue(XCenterProperty); }
            set { SetValue(XCenterProperty, value); }
        }
        #endregion
        #region "YCenter"
        public static readonly DependencyProperty YCenterProperty =
            DependencyProperty.Register("YCenter", typeof(double), typeof(FigText), new PropertyMetadata(0.0, OnYCenterPropertyChanged));
        private static void OnYCenterPropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            target.OnYCenterPropertyChanged(oldValue, newValue);
        }
        private void OnYCenterPropertyChanged(double oldValue, double newValue)
        {
            SetYCenterProperty(newValue);

            try
            {
                if (YCenterChanged != null)
                {
                    YCenterChanged(this, new PropertyChangedEventArgs("YCenter"));
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Mirror of SetXCenterProperty: pairs the current XCenter with the new Y value.
        /// </summary>
        private void SetYCenterProperty(double newValue)
        {
            CenterPoint = new DoublePoint(XCenter, newValue);
        }
        public event PropertyChangedEventHandler YCenterChanged;
        public double YCenter
        {
            get { return (double)GetValue(YCenterProperty); }
            set { SetValue(YCenterProperty, value); }
        }
        #endregion
        #region "CenterPoint"
        public static readonly DependencyProperty CenterPointProperty =
            DependencyProperty.Register("CenterPoint", typeof(DoublePoint), typeof(FigText),
            new PropertyMetadata(new DoublePoint(0.0, 0.0), OnCenterPointPropertyChanged));

        private static void OnCenterPointPropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            DoublePoint oldValue = (DoublePoint)e.OldValue;
            DoublePoint newValue = (DoublePoint)e.NewValue;
            target.OnCenterPointPropertyChanged(oldValue, newValue);
        }
        private void OnCenterPointPropertyChanged(DoublePoint oldValue, DoublePoint newValue)
        {
            SetCenterPointProperty(newValue);

            try
            {
                if (CenterPointChanged != null)
                {
                    CenterPointChanged(this, new PropertyChangedEventArgs("CenterPoint"));
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Only repositions the marker. MaintenanceLocationSize itself also returns early until
        /// AddToChart has set Parent.
        /// </summary>
        private void SetCenterPointProperty(DoublePoint newValue)
        {
            if (_figure != null)
            {
                MaintenanceLocationSize();
            }
        }
        public event PropertyChangedEventHandler CenterPointChanged;
        public DoublePoint CenterPoint
        {
            get { return (DoublePoint)GetValue(CenterPointProperty); }
            set { SetValue(CenterPointProperty, value); }
        }
        #endregion
        #region "BindToXAxis"
        public static readonly DependencyProperty BindToXAxisProperty =
           DependencyProperty.Register("BindToXAxis", typeof(Boolean), typeof(FigText), new PropertyMetadata(false, OnBindToXAxisPropertyChanged));
        private static void OnBindToXAxisPropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            Boolean oldValue = (Boolean)e.OldValue;
            Boolean newValue = (Boolean)e.NewValue;
            target.OnBindToXAxisPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Only raises the event. BindToXAxis is read just once, in NewFigText, so changing it
        /// after the marker exists has no effect on that marker.
        /// </summary>
        private void OnBindToXAxisPropertyChanged(Boolean oldValue, Boolean newValue)
        {
            try
            {
                if (BindToXAxisChanged != null)
                {
                    BindToXAxisChanged(this, new PropertyChangedEventArgs("BindToXAxis"));
                }
            }
            catch (Exception) { throw; }

        }
        public event PropertyChangedEventHandler BindToXAxisChanged;
        public Boolean BindToXAxis
        {
            get { return (Boolean)GetValue(BindToXAxisProperty); }
            set { SetValue(BindToXAxisProperty, value); }
        }
        #endregion
        #region "BindToYAxis"
        public static readonly DependencyProperty BindToYAxisProperty =
            DependencyProperty.Register("BindToYAxis", typeof(Boolean), typeof(FigText), new PropertyMetadata(false, OnBindToYAxisPropertyChanged));
        private static void OnBindToYAxisPropertyChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {

            FigText target = (FigText)d;
            Boolean oldValue = (Boolean)e.OldValue;
            Boolean newValue = (Boolean)e.NewValue;
            target.OnBindToYAxisPropertyChanged(oldValue, newValue);
        }
        private void OnBindToYAxisPropertyChanged(Boolean oldValue, Boolean newValue)
        {
            SetBindToYAxisProperty(newValue);

            try
            {
                if (BindToYAxisChanged != null)
                {
                    BindToYAxisChanged(this, new PropertyChangedEventArgs("BindToYAxis"));
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Empty virtual hook. BindToYAxis takes effect only the next time MaintenanceLocationSize
        /// runs.
        /// </summary>
        protected virtual void SetBindToYAxisProperty(Boolean newValue)
        {

        }
        public event PropertyChangedEventHandler BindToYAxisChanged;
        public Boolean BindToYAxis
        {
            get { return (Boolean)GetValue(BindToYAxisProperty); }
            set { SetValue(BindToYAxisProperty, value); }
        }
        #endregion

        #region "Realization of GetObject"
        /// <summary>
        /// Returns the underlying marker, or null before it is created or after Dispose.
        /// </summary>
        internal override object LCObject()
        {
            return _figure;
        }
        #endregion

        #region "Realization of AddToChart"
        /// <summary>
        /// Returns without doing anything if an axis is missing or the figure is already attached.
        /// Parent is set before the marker is built because MaintenanceLocationSize returns early
        /// while Parent is null. RemoveFromChart leaves Parent set, so a later call here also
        /// returns early.
        /// </summary>
        internal override void AddToChart(Chart chart)
        {
            if (XAxis == null || YAxis == null || Parent != null)
            {
                return;
            }
            Parent = chart;
            LightningChartUltimate lcChart = (LightningChartUltimate)chart.LCObject();
            lcChart.BeginUpdate();
            NewFigText(chart);
            // The handler is attached before the marker is added to the chart. Dispose detaches it
            // with an equal delegate, which matches because the target and method are the same.
            _figure.MovedByMouse += new MouseEventHandler(_figure_MovedByMouse);

            lcChart.ViewXY.ChartEventMarkers.Add(_figure);

            lcChart.EndUpdate();
            // This positioning runs before FirstRendering is set to true, so it uses whatever
            // FirstRendering held until then.
            MaintenanceLocationSize();
            FirstRendering = true;
        }

        /// <summary>
        /// Builds the marker from the current property values. The X offset is always 0. When
        /// BindToXAxis is false, the Y offset is the pixel distance along the X axis between
        /// CenterPoint.X and the axis minimum. For example, coordinates of 250 and 100 give an
        /// offset of 150.
        /// </summary>
        protected void NewFigText(Chart chart)
        {
            LightningChartUltimate lcChart = (LightningChartUltimate)chart.LCObject();
            AxisX lcXAxis = (AxisX)XAxis.LCObject();
            AxisY lcYAxis = (AxisY)YAxis.LCObject();
            float X_Offset = 0;
            float Y_Offset = BindToXAxis ? 0 : (float)(lcXAxis.ValueToCoord(CenterPoint.X, true) - lcXAxis.ValueToCoord(lcXAxis.Minimum, true));

            //это смещения относительно координаты которую указали 
            _figure = new ChartEventMarker(lcChart.ViewXY, new PointShapeStyle { Shape = Shape.Competition, Width = 10, Height = 10, Color1 = System.Drawing.Color.Transparent, GradientFill = GradientFillPoint.Solid }, ChartEventMarkerVerticalPosition.AboveTop,
                                                        BindToXAxis, lcXAxis, CenterPoint.X, Util.ConvertTextStyleEvent(Text), new PointInt((int)X_Offset, (int)Y_Offset));
            // Copies the inherited display flags and MoveByMouse onto the new marker. Later
            // changes reach it through the property callbacks.
            _figure.ClipInsideXRange = false;
            _figure.ClipInsideGraph = ClipInsideGraph;
            _figure.Visible = Visible;
            _figure.MouseInteraction = MouseInteraction;
            _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
            _figure.MoveByMouse = MoveByMouse;
        }
        #endregion

        #region AnchorPoint Drag'n drop routine
        public event MouseEventHandler MovedByMouse;
        /// <summary>
        /// Runs after the user drags the marker. X is read back from the marker's own XValue. Y
        /// comes from converting the mouse's vertical pixel position through the Y axis.
        /// CenterPoint is assigned directly, so XCenter and YCenter keep their previous values.
        /// </summary>
        protected void _figure_MovedByMouse(object sender, MouseEventArgs e)
        {
            BeginBigUpdate();

            AxisY lcYAxis = (AxisY)YAxis.LCObject();

            Point contextMenuCoordinates = new Point(e.Location.X, e.Location.Y);
            Point graphAreaMouseDownLocation = new Point(contextMenuCoordinates.X, contextMenuCoordinates.Y);
            double X = _figure.XValue;
            double Y = 0; lcYAxis.CoordToValue((float)graphAreaMouseDownLocation.Y, out Y, true);
            // This assignment already repositions the marker through the CenterPoint callback. The
            // explicit MaintenanceLocationSize call below does it again, still inside the same
            // BeginBigUpdate block.
            CenterPoint = new DoublePoint(X, Y);

            //maintenance location
            MaintenanceLocationSize();

            // The update block is closed before subscribers are notified, so handlers see the
            // marker in its new position.
            EndBigUpdate();
            try
            {
                if (MovedByMouse != null)
                {
                    MovedByMouse(this, e);
                }
            }
            catch (Exception) { throw; }
        }
        #endregion
        #region "Realization of RemoveFromChart"
        /// <summary>
        /// Removes the marker from the chart's event-marker list but does not dispose it and does
        /// not clear Parent.
        /// </summary>
        internal override void RemoveFromChart(Chart chart)
        {
            LightningChartUltimate lcChart = (LightningChartUltimate)chart.LCObject();
            lcChart.BeginUpdate();

            lcChart.ViewXY.ChartEventMarkers.Remove(_figure);

            lcChart.EndUpdate();
        }
        #endregion
        #region "Realization of MaintenanceLocationSize"
        /// <summary>
        /// Does nothing until the figure is attached with both axes set. After ResetLocation, the X
        /// offset is kept as it is and only the Y offset is recomputed.
        /// </summary>
        internal override void MaintenanceLocationSize()
        {
            if (XAxis == null || YAxis == null || Parent == null)
            {
                return;
            }

            LightningChartUltimate lcChart = (LightningChartUltimate)Parent.LCObject();
            lcChart.BeginUpdate();
            _figure.ResetLocation();

            AxisY lcYAxis = (AxisY)YAxis.LCObject();
            float Y_Offset = 0;
            try
            {
                // When BindToYAxis is true, or FirstRendering is still false, the Y offset is the
                // pixel distance from the Y axis minimum to CenterPoint.Y, plus 0.5 before
                // truncation to int. For example, 219.7 becomes 220.2 and then 220. Otherwise the
                // marker's current Y offset is kept. If a conversion throws, the exception is
                // swallowed and the offset stays 0.
                Y_Offset = BindToYAxis || !FirstRendering ? (float)(lcYAxis.ValueToCoord(CenterPoint.Y, true) - lcYAxis.ValueToCoord(lcYAxis.Minimum, true) + 0.5)
                                                       : _figure.Offset.Y;
            }
            catch (Exception)
            {
            }
            AxisX lcXAxis = (AxisX)XAxis.LCObject();
            float X_Offset = _figure.Offset.X;
            // Both offsets are cast to int, which truncates toward zero.
            _figure.Offset = new PointIntXY((int)X_Offset, (int)Y_Offset);

            lcChart.EndUpdate();
        }
        #endregion
        #region "Realization of Dispose"
        /// <summary>
        /// The base class is disposed first. The marker is then detached from the drag handler,
        /// removed from the chart Parent points to, disposed, and cleared, so a second call skips
        /// all of this.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
            if (_figure != null)
            {
                _figure.MovedByMouse -= new MouseEventHandler(_figure_MovedByMouse);

                RemoveFromChart(Parent);
                _figure.Dispose();
                _figure = null;
            }
        }
        #endregion
        #region "Realization of IRegion"
        /// <summary>
        /// Euclidean distance between CenterPoint and the given point. Both are used in the same
        /// units, so the point must be in axis values. For example, a center at (3, 4) and a point
        /// at (0, 0) give 5.
        /// </summary>
        public override double Distance(Point point)
        {
            double X1 = this.CenterPoint.X - point.X;
            double Y1 = this.CenterPoint.Y - point.Y;
            double result = Math.Sqrt(X1 * X1 + Y1 * Y1);

            return result;
        }

        /// <summary>
        /// Absolute horizontal gap to CenterPoint.X. For example, a center X of 2 and an xvalue of
        /// 5 give 3.
        /// </summary>
        public override double DistanceX(double xvalue)
        {

            double distX = Math.Abs(CenterPoint.X - xvalue);

            return distX;
        }

        /// <summary>
        /// Absolute vertical gap to CenterPoint.Y. It is computed the same way as DistanceX.
        /// </summary>
        public override double DistanceY(double yvalue)
        {
            double distY = Math.Abs(CenterPoint.Y - yvalue);

            return distY;
        }
        #endregion
    }
}
