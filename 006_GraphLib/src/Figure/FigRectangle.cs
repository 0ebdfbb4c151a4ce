/*
 * Keeps a rectangle, defined by four edges in axis values (XLeft, XRight, YBottom, YTop), in step
 * with a LightningChart AnnotationXY. Each setting is a WPF dependency property whose static
 * change callback forwards to an instance method. That method pushes the value onto the annotation
 * when one exists, then raises a matching change event. AddToChart builds the annotation from the
 * current values, subscribes to its mouse move, resize and rotate events, adds it to the chart's
 * annotations, and sizes it. The annotation is placed by its centre in axis values but sized in
 * screen pixels, so MaintenanceLocationSize recomputes the pixel size whenever an edge changes.
 * The mouse handlers turn the annotation's new centre, pixel size or angle back into edges and
 * angle, and the distance methods measure from a value to the rectangle.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Color = System.Drawing.Color;

namespace GraphLib.Figure
{
    /// <summary>
    /// 矩形
    /// </summary>
    public class FigRectangle : FigureBase, IMovedFigure, IResizedFigure, IRotatedFigure
    {
        /// <summary>
        /// LCチャート フィギュア矩形
        /// </summary>
        private AnnotationXY _figure;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FigRectangle()
        {
            // Border and Text are registered with null defaults, but SetBorderProperty,
            // SetTextProperty and NewFigRectangle read their members without a null check, so real
            // instances are assigned here. _figure is still null at this point, so these
            // assignments only store values and raise change events.
            Border = new Common.BorderLineStyle();
            Text = new Common.TextStyle();
            // The remaining assignments equal the registered defaults, so they leave the effective
            // values unchanged.
            FillColor = Color.Transparent;
            CornerRoundRadius = 0;
            RotateAngle = 0;
            XLeft = 0;
            YBottom = 0;
            XRight = 0;
            YTop = 0;
            MoveByMouse = false;
            ResizeByMouse = false;
            RotateByMouse = false;
        }

        /// <summary>
        /// フィギュアタイプ
        /// </summary>
        public override FigureType Type
        {
            // Fixed per class, so callers can tell this figure kind apart without a type test.
            get { return FigureType.FigRectangle; }
        }

        #region Visible

        /// <summary>
        /// Before AddToChart, _figure is null and only the stored value changes; NewFigRectangle
        /// later copies Visible onto the new annotation. The same null-guard pattern is used by
        /// every property setter below.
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

        #endregion

        #region MouseInteraction

        /// <summary>
        /// Forwards the new interaction flag to the annotation, inside an update bracket, before
        /// letting the base class handle the change.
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

        #endregion

        #region MouseHighlight

        protected override void OnMouseHighlightPropertyChanged(Common.MouseOverHighlight oldValue, Common.MouseOverHighlight newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                // The cast maps by underlying integer value, so the members of the library's own
                // MouseOverHighlight enum and the library's enum must line up value for value.
                _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        #endregion

        #region MoveByMouse

        /// <summary>
        /// Defaults to false; each change runs OnMoveByMousePropertyChanged, which drives the
        /// annotation's own MoveByMouse flag.
        /// </summary>
        public static readonly DependencyProperty MoveByMouseProperty =
            DependencyProperty.Register("MoveByMouse", typeof(bool), typeof(FigRectangle),
                new PropertyMetadata(false, OnMoveByMousePropertyChanged));

        public bool MoveByMouse
        {
            get { return (bool)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }

        /// <summary>
        /// Static callback required by the dependency property system; it unboxes the old and new
        /// values and forwards them to the instance overload. The cast is valid because the
        /// property is registered with FigRectangle as owner.
        /// </summary>
        private static void OnMoveByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            figure.OnMoveByMousePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The annotation is updated before MoveByMouseChanged is raised, so handlers already see
        /// the new state on the chart.
        /// </summary>
        protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            SetMoveByMouseProperty(newValue);
            try
            {
                var handler = MoveByMouseChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("MoveByMouse"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// With no annotation yet, the value stays only in the property and is applied by
        /// NewFigRectangle when the figure is added to a chart.
        /// </summary>
        protected virtual void SetMoveByMouseProperty(bool newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.MoveByMouse = newValue;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler MoveByMouseChanged;

        #endregion

        #region ResizeByMouse

        /// <summary>
        /// Defaults to false; each change reaches the annotation's ResizeByMouse flag, which
        /// decides whether the chart raises the ResizedByMouse event handled below.
        /// </summary>
        public static readonly DependencyProperty ResizeByMouseProperty =
            DependencyProperty.Register("ResizeByMouse", typeof(bool), typeof(FigRectangle),
                new PropertyMetadata(false, OnResizeByMousePropertyChanged));

        public bool ResizeByMouse
        {
            get { return (bool)GetValue(ResizeByMouseProperty); }
            set { SetValue(ResizeByMouseProperty, value); }
        }

        private static void OnResizeByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            figure.OnResizeByMousePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Applies the flag first, then raises ResizeByMouseChanged with the property name.
        /// </summary>
        protected virtual void OnResizeByMousePropertyChanged(bool oldValue, bool newValue)
        {
            SetResizeByMouseProperty(newValue);
            try
            {
                var handler = ResizeByMouseChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("ResizeByMouse"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Writes the flag onto the annotation inside an update bracket when the annotation exists.
        /// </summary>
        protected virtual void SetResizeByMouseProperty(bool newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.ResizeByMouse = newValue;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler ResizeByMouseChanged;

        #endregion

        #region RotateByMouse

        /// <summary>
        /// Defaults to false; each change reaches the annotation's RotateByMouse flag, which
        /// decides whether RotatedByMouse can fire.
        /// </summary>
        public static readonly DependencyProperty RotateByMouseProperty =
            DependencyProperty.Register("RotateByMouse", typeof(bool), typeof(FigRectangle),
                new PropertyMetadata(false, OnRotateByMousePropertyChanged));

        public bool RotateByMouse
        {
            get { return (bool)GetValue(RotateByMouseProperty); }
            set { SetValue(RotateByMouseProperty, value); }
        }

        private static void OnRotateByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            figure.OnRotateByMousePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Applies the flag first, then raises RotateByMouseChanged with the property name.
        /// </summary>
        protected virtual void OnRotateByMousePropertyChanged(bool oldValue, bool newValue)
        {
            SetRotateByMouseProperty(newValue);
            try
            {
                var handler = RotateByMouseChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("RotateByMouse"));
            }
            catch (Exception) { throw; }
        }

        protected virtual void SetRotateByMouseProperty(bool newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.RotateByMouse = newValue;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler RotateByMouseChanged;

        #endregion

        #region BorderLineStyle

        /// <summary>
        /// The null default is replaced in the constructor.
        /// </summary>
        public static readonly DependencyProperty BorderProperty =
            DependencyProperty.Register("Border", typeof(Common.BorderLineStyle), typeof(FigRectangle),
                new PropertyMetadata(null, OnBorderPropertyChanged));

        public Common.BorderLineStyle Border
        {
            get { return (Common.BorderLineStyle)GetValue(BorderProperty); }
            set { SetValue(BorderProperty, value); }
        }

        private static void OnBorderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (Common.BorderLineStyle)e.OldValue;
            var newValue = (Common.BorderLineStyle)e.NewValue;
            figure.OnBorderPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Pushes the style to the annotation, then raises BorderChanged.
        /// </summary>
        private void OnBorderPropertyChanged(Common.BorderLineStyle oldValue, Common.BorderLineStyle newValue)
        {
            SetBorderProperty(newValue);
            try
            {
                var handler = BorderChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("Border"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// newValue must not be null, since Visible is read from it directly. The style is
        /// converted into the chart library's line style by Common.Util, and the visibility flag is
        /// copied separately.
        /// </summary>
        private void SetBorderProperty(Common.BorderLineStyle newValue)
        {
            if (_figure != null)
            {
                _figure.BorderLineStyle = Common.Util.ConvertLineStyle(newValue);
                _figure.BorderVisible = newValue.Visible;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler BorderChanged;

        #endregion

        #region TextStyle

        /// <summary>
        /// The null default is replaced in the constructor.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(Common.TextStyle), typeof(FigRectangle),
                new PropertyMetadata(null, OnTextPropertyChanged));

        public Common.TextStyle Text
        {
            get { return (Common.TextStyle)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (Common.TextStyle)e.OldValue;
            var newValue = (Common.TextStyle)e.NewValue;
            figure.OnTextPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Pushes the style and string to the annotation, then raises TextChanged.
        /// </summary>
        private void OnTextPropertyChanged(Common.TextStyle oldValue, Common.TextStyle newValue)
        {
            SetTextProperty(newValue);
            try
            {
                var handler = TextChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("Text"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// newValue must not be null. Its formatting and its string are written to the annotation
        /// as two separate settings.
        /// </summary>
        private void SetTextProperty(Common.TextStyle newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.TextStyle = Common.Util.ConvertTextStyleAnnotation(newValue);
                // A null string is shown as an empty string.
                _figure.Text = newValue.Text == null ? "" : newValue.Text;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler TextChanged;

        #endregion

        #region FillColor

        /// <summary>
        /// Defaults to Color.Transparent, so a new rectangle has no visible fill until a colour is
        /// set.
        /// </summary>
        public static readonly DependencyProperty FillColorProperty =
            DependencyProperty.Register("FillColor", typeof(Color), typeof(FigRectangle),
                new PropertyMetadata(Color.Transparent, OnFillColorPropertyChanged));

        public Color FillColor
        {
            get { return (Color)GetValue(FillColorProperty); }
            set { SetValue(FillColorProperty, value); }
        }

        private static void OnFillColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (Color)e.OldValue;
            var newValue = (Color)e.NewValue;
            figure.OnFillColorPropertyChanged(oldValue, newValue);
        }

        private void OnFillColorPropertyChanged(Color oldValue, Color newValue)
        {
            SetFillColorProperty(newValue);
            try
            {
                var handler = FillColorChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("FillColor"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Changes only the colour of the annotation's existing Fill object, which NewFigRectangle
        /// creates.
        /// </summary>
        private void SetFillColorProperty(Color newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.Fill.Color = newValue;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler FillColorChanged;

        #endregion

        #region CornerRoundRadius

        /// <summary>
        /// Defaults to 0; the sign of the radius chooses between two annotation styles.
        /// </summary>
        public static readonly DependencyProperty CornerRoundRadiusProperty =
            DependencyProperty.Register("CornerRoundRadius", typeof(int), typeof(FigRectangle),
                new PropertyMetadata(0, OnCornerRoundRadiusPropertyChanged));

        public int CornerRoundRadius
        {
            get { return (int)GetValue(CornerRoundRadiusProperty); }
            set { SetValue(CornerRoundRadiusProperty, value); }
        }

        private static void OnCornerRoundRadiusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            figure.OnCornerRoundRadiusPropertyChanged(oldValue, newValue);
        }

        private void OnCornerRoundRadiusPropertyChanged(int oldValue, int newValue)
        {
            SetCornerRoundRadiusProperty(newValue);
            try
            {
                var handler = CornerRoundRadiusChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("CornerRoundRadius"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Any positive radius selects one style and 0 or a negative value selects the other. The
        /// style is set before the radius is written.
        /// </summary>
        private void SetCornerRoundRadiusProperty(int newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.Style = newValue > 0 ? (AnnotationStyle)2 : (AnnotationStyle)0;
                _figure.CornerRoundRadius = newValue;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler CornerRoundRadiusChanged;

        #endregion

        #region RotateAngle

        /// <summary>
        /// Angle is passed unchanged to the annotation; the mouse rotation handler also writes this
        /// property.
        /// </summary>
        public static readonly DependencyProperty RotateAngleProperty =
            DependencyProperty.Register("RotateAngle", typeof(double), typeof(FigRectangle),
                new PropertyMetadata(0.0, OnRotateAnglePropertyChanged));

        public double RotateAngle
        {
            get { return (double)GetValue(RotateAngleProperty); }
            set { SetValue(RotateAngleProperty, value); }
        }

        private static void OnRotateAnglePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            figure.OnRotateAnglePropertyChanged(oldValue, newValue);
        }

        private void OnRotateAnglePropertyChanged(double oldValue, double newValue)
        {
            SetRotateAngleProperty(newValue);
            try
            {
                var handler = RotateAngleChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("RotateAngle"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Also runs when a mouse rotation assigns RotateAngle, writing back the angle the
        /// annotation already holds.
        /// </summary>
        private void SetRotateAngleProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.RotateAngle = newValue;
                EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler RotateAngleChanged;

        #endregion

        #region XLeft

        /// <summary>
        /// Left edge in x-axis values; together with XRight it sets both the annotation's centre
        /// and its pixel width.
        /// </summary>
        public static readonly DependencyProperty XLeftProperty =
            DependencyProperty.Register("XLeft", typeof(double), typeof(FigRectangle),
                new PropertyMetadata(0.0, OnXLeftPropertyChanged));

        public double XLeft
        {
            get { return (double)GetValue(XLeftProperty); }
            set { SetValue(XLeftProperty, value); }
        }

        private static void OnXLeftPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            figure.OnXLeftPropertyChanged(oldValue, newValue);
        }

        private void OnXLeftPropertyChanged(double oldValue, double newValue)
        {
            SetXLeftProperty(newValue);
            try
            {
                var handler = XLeftChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("XLeft"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// The centre x uses the incoming value for this edge and the stored values for the others;
        /// for example, XLeft 2 and XRight 6 give a centre x of 4. Because moving one edge shifts
        /// the centre and changes the width, MaintenanceLocationSize must follow to recompute the
        /// pixel size.
        /// </summary>
        private void SetXLeftProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.LocationAxisValues = new PointDoubleXY((newValue + XRight) / 2, (YBottom + YTop) / 2);
                EndUpdate();

                MaintenanceLocationSize();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler XLeftChanged;

        #endregion

        #region YBottom

        /// <summary>
        /// Bottom edge in y-axis values; together with YTop it sets the centre y and the pixel
        /// height.
        /// </summary>
        public static readonly DependencyProperty YBottomProperty =
            DependencyProperty.Register("YBottom", typeof(double), typeof(FigRectangle),
                new PropertyMetadata(0.0, OnYBottomPropertyChanged));

        public double YBottom
        {
            get { return (double)GetValue(YBottomProperty); }
            set { SetValue(YBottomProperty, value); }
        }

        private static void OnYBottomPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            figure.OnYBottomPropertyChanged(oldValue, newValue);
        }

        private void OnYBottomPropertyChanged(double oldValue, double newValue)
        {
            SetYBottomProperty(newValue);
            try
            {
                var handler = YBottomChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("YBottom"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Same centre calculation as SetXLeftProperty, using the new bottom; YBottom 1 and YTop 5
        /// give a centre y of 3.
        /// </summary>
        private void SetYBottomProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.LocationAxisValues = new PointDoubleXY((XLeft + XRight) / 2, (newValue + YTop) / 2);
                EndUpdate();

                MaintenanceLocationSize();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler YBottomChanged;

        #endregion

        #region XRight

        /// <summary>
        /// Right edge in x-axis values.
        /// </summary>
        public static readonly DependencyProperty XRightProperty =
            DependencyProperty.Register("XRight", typeof(double), typeof(FigRectangle),
                new PropertyMetadata(0.0, OnXRightPropertyChanged));

        public double XRight
        {
            get { return (double)GetValue(XRightProperty); }
            set { SetValue(XRightProperty, value); }
        }

        private static void OnXRightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            figure.OnXRightPropertyChanged(oldValue, newValue);
        }

        private void OnXRightPropertyChanged(double oldValue, double newValue)
        {
            SetXRightProperty(newValue);
            try
            {
                var handler = XRightChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("XRight"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Centre x from the stored left edge and the new right edge, followed by a size refresh.
        /// </summary>
        private void SetXRightProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.LocationAxisValues = new PointDoubleXY((XLeft + newValue) / 2, (YBottom + YTop) / 2);
                EndUpdate();

                MaintenanceLocationSize();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler XRightChanged;

        #endregion

        #region YTop

        /// <summary>
        /// Top edge in y-axis values.
        /// </summary>
        public static readonly DependencyProperty YTopProperty =
            DependencyProperty.Register("YTop", typeof(double), typeof(FigRectangle),
                new PropertyMetadata(0.0, OnYTopPropertyChanged));

        public double YTop
        {
            get { return (double)GetValue(YTopProperty); }
            set { SetValue(YTopProperty, value); }
        }

        private static void OnYTopPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var figure = (FigRectangle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            figure.OnYTopPropertyChanged(oldValue, newValue);
        }

        private void OnYTopPropertyChanged(double oldValue, double newValue)
        {
            SetYTopProperty(newValue);
            try
            {
                var handler = YTopChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("YTop"));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Centre y from the stored bottom edge and the new top edge, followed by a size refresh.
        /// </summary>
        private void SetYTopProperty(double newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                _figure.LocationAxisValues = new PointDoubleXY((XLeft + XRight) / 2, (YBottom + newValue) / 2);
                EndUpdate();

                MaintenanceLocationSize();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler YTopChanged;

        #endregion

        /// <summary>
        /// Returns null before AddToChart and after Dispose.
        /// </summary>
        internal override object LCObject()
        {
            return _figure;
        }

        /// <summary>
        /// Does nothing without both axes, or when the figure already has a Parent, so a second
        /// call does not add a second annotation. Parent is set first because
        /// MaintenanceLocationSize, called at the end, returns early without it. The size is set
        /// last because it needs both the annotation and its axes in place.
        /// </summary>
        internal override void AddToChart(Chart chart)
        {
            if (XAxis == null || YAxis == null) return;
            if (Parent != null) return;
            Parent = chart;
            var c = (LightningChartUltimate)chart.LCObject();
            c.BeginUpdate();

            NewFigRectangle(chart);

            // Mouse events are wired before the annotation joins the chart, and they are removed
            // again in Dispose.
            _figure.MovedByMouse += _figure_MovedByMouse;
            _figure.ResizedByMouse += _figure_ResizedByMouse;
            _figure.RotatedByMouse += _figure_RotatedByMouse;

            c.ViewXY.Annotations.Add(_figure);

            c.EndUpdate();

            MaintenanceLocationSize();
        }

        /// <summary>
        /// Builds a new annotation bound to the figure's axes and copies every current setting onto
        /// it, so values set before the figure was added are not lost. The pixel size is not set
        /// here; AddToChart calls MaintenanceLocationSize for that.
        /// </summary>
        protected void NewFigRectangle(Chart chart)
        {
            var c = (LightningChartUltimate)chart.LCObject();
            var xAxis = (AxisX)XAxis.LCObject();
            var yAxis = (AxisY)YAxis.LCObject();
            var f = this;

            var annotationXY = new AnnotationXY(c.ViewXY, xAxis, yAxis);
            annotationXY.Style = CornerRoundRadius > 0 ? (AnnotationStyle)2 : (AnnotationStyle)0;
            annotationXY.LocationCoordinateSystem = (CoordinateSystem)2;
            annotationXY.Sizing = (AnnotationXYSizing)1;
            annotationXY.Shadow = new Shadow { Visible = false };
            // Only moving, resizing and rotating the box itself is left under the control of the
            // mouse flags; the anchor and target are fixed.
            annotationXY.AnchorAdjustByMouse = false;
            annotationXY.TargetMoveByMouse = false;
            annotationXY.BorderLineStyle = Common.Util.ConvertLineStyle(Border);
            annotationXY.BorderVisible = Border.Visible;
            annotationXY.TextStyle = Common.Util.ConvertTextStyleAnnotation(Text);
            annotationXY.Text = Text.Text == null ? "" : Text.Text;
            // A new Fill object is built here; SetFillColorProperty later changes only its Color.
            annotationXY.Fill = new Fill { GradientFill = (GradientFill)0, Color = FillColor };
            annotationXY.RotateAngle = RotateAngle;
            // Placed at the centre of the edges; edges X 2 to 6 and Y 1 to 5 put it at (4, 3).
            annotationXY.LocationAxisValues = new PointDoubleXY((XLeft + XRight) / 2, (YBottom + YTop) / 2);
            annotationXY.Visible = Visible;
            annotationXY.MouseInteraction = MouseInteraction;
            annotationXY.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
            annotationXY.MoveByMouse = MoveByMouse;
            annotationXY.ResizeByMouse = ResizeByMouse;
            annotationXY.RotateByMouse = RotateByMouse;
            annotationXY.ClipInsideGraph = ClipInsideGraph;
            // _figure is assigned only after the annotation is fully set up.
            f._figure = annotationXY;

            // A radius is written only when positive; otherwise the annotation keeps its own
            // default.
            if (CornerRoundRadius > 0)
            {
                _figure.CornerRoundRadius = CornerRoundRadius;
            }
        }

        /// <summary>
        /// The annotation reports its new centre, and the shift from the old centre (taken from the
        /// edges) is added to all four edges. For example, with edges X 2 to 6 (centre 4) and a new
        /// centre x of 5, movex is 1 and the edges become 3 to 7. Each edge assignment fires its
        /// setter, which rewrites the centre from partly updated edges (after XLeft becomes 3 it is
        /// 4.5), and the final one restores 5. MovedByMouse is raised after the edges are updated.
        /// </summary>
        protected void _figure_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BeginBigUpdate();
            var lastxm = (XLeft + XRight) / 2;
            var lastym = (YBottom + YTop) / 2;
            var nowxm = _figure.LocationAxisValues.X;
            var nowym = _figure.LocationAxisValues.Y;
            var movex = nowxm - lastxm;
            var movey = nowym - lastym;
            XLeft = XLeft + movex;
            XRight = XRight + movex;
            YBottom = YBottom + movey;
            YTop = YTop + movey;
            EndBigUpdate();
            try
            {
                var handler = MovedByMouse;
                if (handler != null) handler(this, e);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// The chart gives the new size in pixels; it is turned into axis spans by converting the
        /// pixel length and pixel 0 to values and subtracting. The edges are then placed
        /// symmetrically around the annotation's current centre; a centre x of 4 and a span of 6
        /// give XLeft 1 and XRight 7. The handler then receives the old and new pixel sizes.
        /// </summary>
        protected void _figure_ResizedByMouse(AnnotationXY sender, SizeFloat oldSize, SizeFloat newSize, double axisValueMinX, double axisValueMaxX, double axisValueMinY, double axisValueMaxY, ref bool cancelRendering)
        {
            BeginBigUpdate();
            var xAxis = (AxisX)XAxis.LCObject();
            var yAxis = (AxisY)YAxis.LCObject();
            double xValueWidth;
            double xValueBottom;
            xAxis.CoordToValue((int)Math.Round(newSize.Width), out xValueWidth, false, true);
            xAxis.CoordToValue(0, out xValueBottom, false, true);
            var xValue = xValueWidth - xValueBottom;
            double yValueHeight;
            double yValueBottom;
            yAxis.CoordToValue(newSize.Height, out yValueHeight, true);
            yAxis.CoordToValue(0f, out yValueBottom, true);
            // Subtracted in the opposite order to x, so a screen coordinate that grows downward
            // still gives a positive span in y values.
            var yValue = yValueBottom - yValueHeight;
            var centerX = _figure.LocationAxisValues.X;
            var centerY = _figure.LocationAxisValues.Y;
            XLeft = centerX - (0.5 * xValue);
            XRight = centerX + (0.5 * xValue);
            YBottom = centerY - (0.5 * yValue);
            YTop = centerY + (0.5 * yValue);
            EndBigUpdate();
            try
            {
                var handler = ResizedByMouse;
                if (handler != null)
                    handler(this, oldSize.Width, oldSize.Height, newSize.Width, newSize.Height, ref cancelRendering);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Adapts the library's event arguments to the ref-based overload; CancelRendering is
        /// passed by reference, so a subscriber's change flows back into e.
        /// </summary>
        private void _figure_RotatedByMouse(object sender, RotatedByMouseEventArgs e)
        {
            _figure_RotatedByMouse(e.Annotation, e.NewAngle, ref e.CancelRendering);
        }

        /// <summary>
        /// Assigning RotateAngle keeps the property in step with the annotation and raises
        /// RotateAngleChanged before RotatedByMouse is raised.
        /// </summary>
        protected void _figure_RotatedByMouse(AnnotationBase sender, double newAngle, ref bool cancelRendering)
        {
            RotateAngle = newAngle;
            try
            {
                var handler = RotatedByMouse;
                if (handler != null) handler(this, newAngle, ref cancelRendering);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Takes the annotation out of the chart's annotation list; it does not unsubscribe events
        /// or clear _figure, which Dispose does.
        /// </summary>
        internal override void RemoveFromChart(Chart chart)
        {
            var c = (LightningChartUltimate)chart.LCObject();
            c.BeginUpdate();
            c.ViewXY.Annotations.Remove(_figure);
            c.EndUpdate();
        }

        /// <summary>
        /// Returns early until the figure has axes and a parent chart. The pixel width is the
        /// absolute distance between the converted edges, so the result does not depend on which
        /// edge is larger; for example, coordinates 100 and 250 give a width of 150. The height
        /// stays 0 if the y conversion throws. Callers call this only when _figure exists.
        /// </summary>
        internal override void MaintenanceLocationSize()
        {
            if (XAxis == null || YAxis == null || Parent == null) return;
            var c = (LightningChartUltimate)Parent.LCObject();
            c.BeginUpdate();
            var xAxis = (AxisX)XAxis.LCObject();
            var yAxis = (AxisY)YAxis.LCObject();
            var width = (float)(Math.Abs(xAxis.ValueToCoord(XRight, true) - xAxis.ValueToCoord(XLeft, true)));
            float height = 0;
            try
            {
                height = (float)(Math.Abs(yAxis.ValueToCoord(YTop, true) - yAxis.ValueToCoord(YBottom, true)));
            }
            catch (Exception) { }

            _figure.SizeScreenCoords = new SizeFloatXY(width, height);

            c.EndUpdate();
        }

        /// <summary>
        /// Mouse events are unsubscribed before the annotation is removed from Parent and disposed.
        /// Clearing _figure makes later property setters skip the chart and makes LCObject return
        /// null.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
            if (_figure != null)
            {
                _figure.MovedByMouse -= _figure_MovedByMouse;
                _figure.ResizedByMouse -= _figure_ResizedByMouse;
                _figure.RotatedByMouse -= _figure_RotatedByMouse;

                RemoveFromChart(Parent);
                _figure.Dispose();
                _figure = null;
            }
        }

        /// <summary>
        /// Raised after a mouse move has shifted all four edges.
        /// </summary>
        public event MouseEventHandler MovedByMouse;

        /// <summary>
        /// The sizes are the screen-pixel sizes reported by the chart, not axis values.
        /// </summary>
        public delegate void ResizedByMouseHandler(FigRectangle sender, float oldWidth, float oldHeight, float newWidth, float newHeight, ref bool cancelRendering);

        public event ResizedByMouseHandler ResizedByMouse;

        public delegate void RotatedByMouseHandler(FigRectangle sender, double newAngle, ref bool cancelRendering);

        /// <summary>
        /// Raised after RotateAngle has taken the new angle; a subscriber can set cancelRendering
        /// through the reference.
        /// </summary>
        public event RotatedByMouseHandler RotatedByMouse;

        /// <summary>
        /// Euclidean distance in axis values from the point to the nearest part of the rectangle,
        /// and 0 when the point lies inside or on it. It assumes XLeft &lt;= XRight and YBottom
        /// &lt;= YTop. For edges X 0 to 4 and Y 0 to 2, the point (7, 6) gives dx 3 and dy 4, so
        /// the distance is 5.
        /// </summary>
        public override double Distance(Point point)
        {
            var dx = 0.0;
            var dy = 0.0;

            if (point.X < XLeft)
            {
                dx = XLeft - point.X;
            }
            else if (point.X > XRight)
            {
                dx = point.X - XRight;
            }

            if (point.Y < YBottom)
            {
                dy = YBottom - point.Y;
            }
            else if (point.Y > YTop)
            {
                dy = point.Y - YTop;
            }

            var distance = Math.Sqrt(dx * dx + dy * dy);
            return distance;
        }

        /// <summary>
        /// Horizontal gap only, 0 between the edges; with edges 0 to 4, the value 6 gives 2 and the
        /// value -1 gives 1.
        /// </summary>
        public override double DistanceX(double xvalue)
        {
            var dx = 0.0;

            if (xvalue < XLeft)
            {
                dx = XLeft - xvalue;
            }
            else if (xvalue > XRight)
            {
                dx = xvalue - XRight;
            }

            return dx;

        }

        /// <summary>
        /// Vertical gap only, 0 between the edges; with edges 0 to 2, the value 5 gives 3.
        /// </summary>
        public override double DistanceY(double yvalue)
        {
            var dy = 0.0;

            if (yvalue < YBottom)
            {
                dy = YBottom - yvalue;
            }
            else if (yvalue > YTop)
            {
                dy = yvalue - YTop;
            }

            return dy;
        }
    }
}
