/*
 * Draws a straight arrow on a LightningChart XY view through one AnnotationXY in arrow style,
 * whose location is the arrow's begin point and whose target is its end point, both in axis
 * values. Each setting is a WPF dependency property whose change callback writes the value into
 * the annotation, if it exists, inside BeginUpdate/EndUpdate, and then raises that property's
 * changed event. AddToChart builds the annotation from the stored values and hooks its mouse
 * events; before that, changes are only stored. Mouse drags copy coordinates back into the
 * properties and raise ResizedByMouse, and Dispose unhooks, removes and disposes the annotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using Arction.WinForms.Charting.Annotations;

namespace GraphLib.Figure
{
    /// <summary>
    /// Class FigArrow represents Figure for straight Arrow
    /// </summary>
    public class FigArrow : FigureBase, IResizedFigure
    {

        #region Properties

        /// <summary>
        /// Defaults to false, so a new arrow cannot be dragged until this is set; its callback
        /// copies the one flag onto both the annotation's MoveByMouse and its TargetMoveByMouse.
        /// </summary>
        public static readonly DependencyProperty ResizeByMouseProperty =
        DependencyProperty.Register(
            "ResizeByMouse",
            typeof(bool),
            typeof(FigArrow),
            new PropertyMetadata(false, OnResizeByMousePropertyChanged)
            );

        /// <summary>
        /// The metadata default is null, but the constructor replaces it with a new LineStyle, so
        /// ConvertLineStyle normally receives an instance.
        /// </summary>
        public static readonly DependencyProperty LineStyleProperty =
            DependencyProperty.Register(
                "LineStyle",
                typeof(GraphLib.Common.LineStyle),
                typeof(FigArrow),
                new PropertyMetadata(null, OnLineStylePropertyChanged)
            );

        /// <summary>
        /// Registered default is None; the value reaches the chart by a numeric cast to the
        /// library's ArrowStyle, so the two enums must keep matching underlying values.
        /// </summary>
        public static readonly DependencyProperty ArrowStyleBeginProperty =
            DependencyProperty.Register(
                "ArrowStyleBegin",
                typeof(ArrowStyle),
                typeof(FigArrow),
                new PropertyMetadata(ArrowStyle.None, OnArrowStyleBeginPropertyChanged)
            );

        /// <summary>
        /// Same numeric-cast rule as ArrowStyleBegin, applied to the annotation's ArrowStyleEnd.
        /// </summary>
        public static readonly DependencyProperty ArrowStyleEndProperty =
            DependencyProperty.Register(
                "ArrowStyleEnd",
                typeof(ArrowStyle),
                typeof(FigArrow),
                new PropertyMetadata(ArrowStyle.None, OnArrowStyleEndPropertyChanged)
            );

        /// <summary>
        /// The four coordinates are axis values, because NewFigArrow sets both the location and the
        /// target coordinate systems to AxisValues; XBegin and YBegin feed the location, XEnd and
        /// YEnd the target.
        /// </summary>
        public static readonly DependencyProperty XBeginProperty =
            DependencyProperty.Register(
                "XBegin",
                typeof(double),
                typeof(FigArrow),
                new PropertyMetadata(0.0, OnXBeginPropertyChanged)
            );

        public static readonly DependencyProperty YBeginProperty =
            DependencyProperty.Register(
                "YBegin",
                typeof(double),
                typeof(FigArrow),
                new PropertyMetadata(0.0, OnYBeginPropertyChanged)
            );

        public static readonly DependencyProperty XEndProperty =
            DependencyProperty.Register(
                "XEnd",
                typeof(double),
                typeof(FigArrow),
                new PropertyMetadata(0.0, OnXEndPropertyChanged)
            );

        public static readonly DependencyProperty YEndProperty =
            DependencyProperty.Register(
                "YEnd",
                typeof(double),
                typeof(FigArrow),
                new PropertyMetadata(0.0, OnYEndPropertyChanged)
            );


        //ResizeByMouse (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The ResizeByMouse is property is used only when the target of Arrow is using by the mouse
        /// </summary>
        public bool ResizeByMouse
        {
            get { return (bool)GetValue(ResizeByMouseProperty); }
            set { SetValue(ResizeByMouseProperty, value); }
        }

        /// <summary>
        /// WPF calls this static callback only when the effective value changes; it unboxes the old
        /// and new values and forwards them to the instance overload, the pattern every property
        /// below repeats.
        /// </summary>
        private static void OnResizeByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            bool oValue = (bool)e.OldValue;
            bool nValue = (bool)e.NewValue;
            o.OnResizeByMousePropertyChanged(oValue, nValue);
        }


        /// <summary>
        /// Virtual, unlike the other handlers, so a subclass can replace the reaction. The
        /// annotation is updated before ResizeByMouseChanged fires, so subscribers see the chart
        /// already changed; the catch rethrows unchanged, so a subscriber's exception reaches
        /// whoever set the property.
        /// </summary>
        protected virtual void OnResizeByMousePropertyChanged(bool oldValue, bool newValue)
        {
            SetResizeByMouseProperty(newValue);
            try
            {
                if (ResizeByMouseChanged != null)
                    ResizeByMouseChanged(this, new PropertyChangedEventArgs("ResizeByMouse"));
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// Does nothing before AddToChart because _figure is still null; NewFigArrow later reads
        /// the stored ResizeByMouse instead, so no value set early is lost.
        /// </summary>
        protected virtual void SetResizeByMouseProperty(bool newValue)
        {
            if (_figure != null)
                {
                    BeginUpdate();
                    _figure.MoveByMouse = newValue;
                    _figure.TargetMoveByMouse = newValue;
                    EndUpdate();
                }
        }


        public event System.ComponentModel.PropertyChangedEventHandler ResizeByMouseChanged;

        //LineStyle (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The LineStyle is a line property
        /// </summary>
        public GraphLib.Common.LineStyle LineStyle
        {
            get { return (GraphLib.Common.LineStyle)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }
        }

        private static void OnLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            GraphLib.Common.LineStyle oValue = (GraphLib.Common.LineStyle)e.OldValue;
            GraphLib.Common.LineStyle nValue = (GraphLib.Common.LineStyle)e.NewValue;
            o.OnLineStylePropertyChanged(oValue, nValue);
        }


        /// <summary>
        /// Same order as the other handlers: annotation first, then the LineStyleChanged event.
        /// </summary>
        private void OnLineStylePropertyChanged(GraphLib.Common.LineStyle oldValue, GraphLib.Common.LineStyle newValue)
        {
            SetLineStyleProperty(newValue);
            try
            {
                if (LineStyleChanged != null)
                    LineStyleChanged(this, new PropertyChangedEventArgs("LineStyle"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads the LineStyle property rather than newValue; inside a WPF change callback GetValue
        /// already returns the new value, so the two are the same.
        /// </summary>
        private void SetLineStyleProperty(GraphLib.Common.LineStyle newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.ArrowLineStyle = GraphLib.Common.Util.ConvertLineStyle(LineStyle);
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler LineStyleChanged;

        //ArrowStyleBegin (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The ArrowStyleBegin is use to define the begin of the arrow
        /// </summary>
        public ArrowStyle ArrowStyleBegin
        {
            get { return (ArrowStyle)GetValue(ArrowStyleBeginProperty); }
            set { SetValue(ArrowStyleBeginProperty, value); }
        }

        private static void OnArrowStyleBeginPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            ArrowStyle oValue = (ArrowStyle)e.OldValue;
            ArrowStyle nValue = (ArrowStyle)e.NewValue;
            o.OnArrowStyleBeginPropertyChanged(oValue, nValue);
        }


        private void OnArrowStyleBeginPropertyChanged(ArrowStyle oldValue, ArrowStyle newValue)
        {
            SetArrowStyleBeginProperty(newValue);
            try
            {
                if (ArrowStyleBeginChanged != null)
                    ArrowStyleBeginChanged(this, new PropertyChangedEventArgs("ArrowStyleBegin"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Only the begin style changes here; the end style and coordinates of the annotation stay
        /// as they were.
        /// </summary>
        private void SetArrowStyleBeginProperty(ArrowStyle newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.ArrowStyleBegin = (Arction.WinForms.Charting.Annotations.ArrowStyle)newValue;
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler ArrowStyleBeginChanged;

        //ArrowStyleEnd (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The ArrowStyleEnd is use to define the end of the arrow
        /// </summary>
        public ArrowStyle ArrowStyleEnd
        {
            get { return (ArrowStyle)GetValue(ArrowStyleEndProperty); }
            set { SetValue(ArrowStyleEndProperty, value); }
        }

        private static void OnArrowStyleEndPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            ArrowStyle oValue = (ArrowStyle)e.OldValue;
            ArrowStyle nValue = (ArrowStyle)e.NewValue;
            o.OnArrowStyleEndPropertyChanged(oValue, nValue);
        }


        private void OnArrowStyleEndPropertyChanged(ArrowStyle oldValue, ArrowStyle newValue)
        {
            SetArrowStyleEndProperty(newValue);
            try
            {
                if (ArrowStyleEndChanged != null)
                    ArrowStyleEndChanged(this, new PropertyChangedEventArgs("ArrowStyleEnd"));
            }
            catch (Exception) { throw; }
        }

        private void SetArrowStyleEndProperty(ArrowStyle newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.ArrowStyleEnd = (Arction.WinForms.Charting.Annotations.ArrowStyle)newValue;
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler ArrowStyleEndChanged;

        //XBegin (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The XBegin represent the X axis offset of the Origin of the Arrow
        /// </summary>
        public double XBegin
        {
            get { return (double)GetValue(XBeginProperty); }
            set { SetValue(XBeginProperty, value); }
        }

        private static void OnXBeginPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            double oValue = (double)e.OldValue;
            double nValue = (double)e.NewValue;
            o.OnXBeginPropertyChanged(oValue, nValue);
        }


        private void OnXBeginPropertyChanged(double oldValue, double newValue)
        {
            SetXBeginProperty(newValue);
            try
            {
                if (XBeginChanged != null)
                    XBeginChanged(this, new PropertyChangedEventArgs("XBegin"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// The annotation's location is one point, so it is rebuilt from the new X and the current
        /// YBegin; for example, with YBegin 4, setting XBegin to 10 makes the location (10, 4).
        /// </summary>
        private void SetXBeginProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.LocationAxisValues = new Arction.WinForms.Charting.PointDoubleXY(newValue, YBegin);
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler XBeginChanged;

        //YBegin (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The YBegin represent the Y axis offset of the Origin of the Arrow
        /// </summary>
        public double YBegin
        {
            get { return (double)GetValue(YBeginProperty); }
            set { SetValue(YBeginProperty, value); }
        }

        private static void OnYBeginPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            double oValue = (double)e.OldValue;
            double nValue = (double)e.NewValue;
            o.OnYBeginPropertyChanged(oValue, nValue);
        }


        private void OnYBeginPropertyChanged(double oldValue, double newValue)
        {
            SetYBeginProperty(newValue);
            try
            {
                if (YBeginChanged != null)
                    YBeginChanged(this, new PropertyChangedEventArgs("YBegin"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Mirror of SetXBeginProperty: with XBegin 10, setting YBegin to 7 makes the location (10,
        /// 7).
        /// </summary>
        private void SetYBeginProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.LocationAxisValues = new Arction.WinForms.Charting.PointDoubleXY(XBegin, newValue);
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler YBeginChanged;

        //XEnd (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The XEnd represent the X axis offset of the End of the Arrow
        /// </summary>
        public double XEnd
        {
            get { return (double)GetValue(XEndProperty); }
            set { SetValue(XEndProperty, value); }
        }

        private static void OnXEndPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            double oValue = (double)e.OldValue;
            double nValue = (double)e.NewValue;
            o.OnXEndPropertyChanged(oValue, nValue);
        }


        private void OnXEndPropertyChanged(double oldValue, double newValue)
        {
            SetXEndProperty(newValue);
            try
            {
                if (XEndChanged != null)
                    XEndChanged(this, new PropertyChangedEventArgs("XEnd"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Rebuilds the target point from the new X and the current YEnd; for example, with YEnd 8,
        /// setting XEnd to 3 makes the target (3, 8).
        /// </summary>
        private void SetXEndProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.TargetAxisValues = new Arction.WinForms.Charting.PointDoubleXY(newValue, YEnd);
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler XEndChanged;

        //YEnd (DependencyProperty, Getter, Setter and PropertyChanged handler)
        /// <summary>
        /// The YEnd represent the Y axis offset of the End of the Arrow
        /// </summary>
        public double YEnd
        {
            get { return (double)GetValue(YEndProperty); }
            set { SetValue(YEndProperty, value); }
        }

        private static void OnYEndPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigArrow o = (FigArrow)d;
            double oValue = (double)e.OldValue;
            double nValue = (double)e.NewValue;
            o.OnYEndPropertyChanged(oValue, nValue);
        }


        private void OnYEndPropertyChanged(double oldValue, double newValue)
        {
            SetYEndProperty(newValue);
            try
            {
                if (YEndChanged != null)
                    YEndChanged(this, new PropertyChangedEventArgs("YEnd"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Mirror of SetXEndProperty for the target's Y; with XEnd 3, setting YEnd to 1 makes the
        /// target (3, 1).
        /// </summary>
        private void SetYEndProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.TargetAxisValues = new Arction.WinForms.Charting.PointDoubleXY(XEnd, newValue);
                EndUpdate();
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler YEndChanged;


        #endregion

        #region Public methods

        /// <summary>
        /// Assignments that equal the registered defaults (None styles, zero coordinates,
        /// ResizeByMouse false) leave the effective value unchanged, so WPF runs no callback for
        /// them. LineStyle does change from null, but _figure is still null here, so nothing
        /// reaches a chart.
        /// </summary>
        public FigArrow()
            : base()
        {
            LineStyle = new Common.LineStyle();
            ArrowStyleBegin = ArrowStyle.None;
            ArrowStyleEnd = ArrowStyle.None;
            XBegin = 0F;
            YBegin = 0F;
            XEnd = 0F;
            YEnd = 0F;
            Visible = true;
            ResizeByMouse = false;
        }

        public override FigureType Type { get { return FigureType.FigArrow; } }


        /// <summary>
        /// Pushes visibility into the annotation before the base handler runs; before AddToChart
        /// only the base handler acts.
        /// </summary>
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.Visible = newValue;
                EndUpdate();
            }
            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Keeps the annotation's clipping in step with the figure's ClipInsideGraph once the
        /// annotation exists.
        /// </summary>
        protected override void OnClipInsideGraphPropertyChanged(bool oldValue, bool newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.ClipInsideGraph = newValue;
                EndUpdate();
            }
            base.OnClipInsideGraphPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Passes MouseInteraction through to the annotation; this is separate from ResizeByMouse,
        /// which controls dragging.
        /// </summary>
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.MouseInteraction = newValue;
                EndUpdate();
            }
            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The highlight mode is cast by underlying value to the library's MouseOverHighlight, so
        /// both enums must keep the same numbering.
        /// </summary>
        protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }


       

        #endregion

        #region Internal methods

        /// <summary>
        /// Returns the wrapped annotation, which is null before AddToChart and after Dispose.
        /// </summary>
        internal override object LCObject() { return _figure; }
        /// <summary>
        /// Returns early when either axis is missing or when Parent is already set, so a second
        /// call cannot create a second annotation. Parent is assigned first, and the annotation is
        /// created, hooked and added between the chart's BeginUpdate and EndUpdate so the chart
        /// applies it as one batch; MaintenanceLocationSize runs after that batch closes.
        /// </summary>
        internal override void AddToChart(Chart chart)
        {
            if (XAxis == null || YAxis == null) return;
            if (Parent != null) return;
            Parent = chart;
            Arction.WinForms.Charting.LightningChartUltimate chartLC = (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();
            chartLC.BeginUpdate();
            NewFigArrow(chart);
            _figure.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_figure_MovedByMouse);
            _figure.TargetChangedByMouse += new Arction.WinForms.Charting.Annotations.AnnotationXY.TargetChangedByMouseEventHandler(_figure_TargetChangedByMouse);
            chartLC.ViewXY.Annotations.Add(_figure);
            chartLC.EndUpdate();
            MaintenanceLocationSize();
        }

        /// <summary>
        /// Casts the chart and both axes' LCObject results to LightningChart types, so the chart
        /// and axes passed in must wrap those types. Every current property value is copied in, so
        /// changes made before AddToChart take effect here. The annotation's own ResizeByMouse is
        /// forced off; this class's ResizeByMouse instead drives MoveByMouse and TargetMoveByMouse.
        /// </summary>
        protected void NewFigArrow(Chart chart)
        {
            Arction.WinForms.Charting.LightningChartUltimate chartLC = (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();
            Arction.WinForms.Charting.Axes.AxisX axisLCX = (Arction.WinForms.Charting.Axes.AxisX)XAxis.LCObject();
            Arction.WinForms.Charting.Axes.AxisY axisLCY = (Arction.WinForms.Charting.Axes.AxisY)YAxis.LCObject();
            _figure = new AnnotationXY(chartLC.ViewXY, axisLCX, axisLCY)
            {
                Style = Arction.WinForms.Charting.AnnotationStyle.Arrow,
                LocationCoordinateSystem = Arction.WinForms.Charting.CoordinateSystem.AxisValues,
                TargetCoordinateSystem = Arction.WinForms.Charting.AnnotationTargetCoordinates.AxisValues,
                ClipInsideGraph = this.ClipInsideGraph,
                //----------------------------------------------------------------
                //There is no support for shadow
                Shadow = new Arction.WinForms.Charting.Shadow() { Visible = false },
                //No text for this type of the figure
                TextStyle = new Arction.WinForms.Charting.Annotations.AnnotationTextStyle() { Visible = false },
                //----------------------------------------------------------------
                //This properties are true by default
                AnchorAdjustByMouse = false,
                ResizeByMouse = false,
                ArrowLineStyle = Common.Util.ConvertLineStyle(this.LineStyle),
                ArrowStyleEnd = (Arction.WinForms.Charting.Annotations.ArrowStyle)this.ArrowStyleEnd,
                ArrowStyleBegin = (Arction.WinForms.Charting.Annotations.ArrowStyle)this.ArrowStyleBegin,
                Anchor = new Arction.WinForms.Charting.PointFloatXY(float.MinValue, float.MinValue),
                LocationAxisValues = new Arction.WinForms.Charting.PointDoubleXY(XBegin, YBegin),
                TargetAxisValues = new Arction.WinForms.Charting.PointDoubleXY(XEnd, YEnd),
                Visible = this.Visible,
                MouseInteraction = this.MouseInteraction,
                MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)this.MouseHighlight,
                MoveByMouse = this.ResizeByMouse,
                TargetMoveByMouse = this.ResizeByMouse

            };
        }

        /// <summary>
        /// Runs when the user drags the arrow's location. Copying it into XBegin and YBegin fires
        /// each property's callback, which writes the location back into the annotation and raises
        /// XBeginChanged or YBeginChanged; the BeginBigUpdate/EndBigUpdate pair surrounds those two
        /// assignments. ResizedByMouse then reports all four coordinates.
        /// </summary>
        protected void _figure_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BeginBigUpdate();
            Arction.WinForms.Charting.PointDoubleXY location = _figure.LocationAxisValues;
            XBegin = location.X;
            YBegin = location.Y;
            EndBigUpdate();
            try
            {
                if (ResizedByMouse != null)
                {
                    // This flag is a local that starts false and is not read after the event
                    // returns.
                    bool cancelRendering = false;
                    ResizedByMouse(this, XBegin, YBegin, XEnd, YEnd, ref cancelRendering);
                }
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// Runs when the arrow's tip is dragged; the library supplies the new target values
        /// directly. cancelRendering is passed by reference from the library through to
        /// ResizedByMouse subscribers, so a subscriber that sets it changes the library's flag.
        /// </summary>
        protected void _figure_TargetChangedByMouse(Arction.WinForms.Charting.Annotations.AnnotationXY sender, double xValue, double yValue, ref bool cancelRendering)
        {
            BeginBigUpdate();
            XEnd = xValue;
            YEnd = yValue;
            EndBigUpdate();
            try
            {
                if (ResizedByMouse != null)
                    ResizedByMouse(this, XBegin, YBegin, XEnd, YEnd, ref cancelRendering);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Takes the annotation out of the chart's annotation list inside an update batch; it does
        /// not dispose the annotation, which Dispose does after calling here.
        /// </summary>
        internal override void RemoveFromChart(Chart chart)
        {
            Arction.WinForms.Charting.LightningChartUltimate chartLC = (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();
            chartLC.BeginUpdate();
            chartLC.ViewXY.Annotations.Remove(_figure);
            chartLC.EndUpdate();
        }


        /// <summary>
        /// Carries the arrow's begin and end coordinates in axis values after a drag;
        /// cancelRendering is by reference so subscribers can set it.
        /// </summary>
        public delegate void ResizedByMouseHandler(FigArrow sender, double xBegin, double yBegin, double xEnd, double yEnd, ref bool cancelRendering);

        public event ResizedByMouseHandler ResizedByMouse;


        /// <summary>
        /// Runs the base cleanup first. Only when an annotation exists does it unhook both mouse
        /// handlers (removing a new delegate instance works because delegates compare by target and
        /// method), remove the annotation from Parent, dispose it, and null _figure so later
        /// property changes skip the chart.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
            if (_figure != null)
            {
                _figure.MovedByMouse -= new System.Windows.Forms.MouseEventHandler(_figure_MovedByMouse);
                _figure.TargetChangedByMouse -= new Arction.WinForms.Charting.Annotations.AnnotationXY.TargetChangedByMouseEventHandler(_figure_TargetChangedByMouse);
                RemoveFromChart(Parent);
                _figure.Dispose();
                _figure = null;
            }
        }

        #endregion

        #region Geometry methods

        /// <summary>
        /// Passes the begin and end points as Points in axis values to GeoUtil.DistanceLineToPoint,
        /// so the query point must be in the same axis units.
        /// </summary>
        public override double Distance(System.Windows.Point point)
        {
            double distance = GraphLib.Common.GeoUtil.DistanceLineToPoint(new Point(XBegin, YBegin), new Point(XEnd, YEnd), point);
            return distance;
        }

        /// <summary>
        /// Distance from xvalue to the X range the arrow covers, zero inside it; Min and Max make
        /// the direction irrelevant. For example, XBegin 5 and XEnd 2 give range [2, 5]: xvalue 1
        /// gives 1, xvalue 7 gives 2, xvalue 3 gives 0.
        /// </summary>
        public override double DistanceX(double xvalue)
        {
            double minX = Math.Min(XBegin, XEnd);
            double maxX = Math.Max(XBegin, XEnd);
            double distance = 0;
            if (xvalue < minX)
                distance = minX - xvalue;
            else if (xvalue > maxX)
                distance = xvalue - maxX;

            return distance;
        }

        /// <summary>
        /// Same rule on the Y range: YBegin 8 and YEnd -2 give range [-2, 8], so yvalue 10 gives 2,
        /// yvalue -5 gives 3, and yvalue 0 gives 0.
        /// </summary>
        public override double DistanceY(double yvalue)
        {
            double minY = Math.Min(YBegin, YEnd);
            double maxY = Math.Max(YBegin, YEnd);
            double distance = 0;
            if (yvalue < minY)
                distance = minY - yvalue;
            else if (yvalue > maxY)
                distance = yvalue - maxY;

            return distance;
        }





        #endregion

        //This is private class variable
        private Arction.WinForms.Charting.Annotations.AnnotationXY _figure=null;


    }
}
