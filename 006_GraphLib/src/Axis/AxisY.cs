/*
 * Wraps a LightningChart Y axis in a dependency-object facade: Build creates the chart axis from
 * the current wrapper properties, and afterwards each property-changed callback pushes the new
 * value onto that axis inside a BeginUpdate/EndUpdate pair and then raises a matching .NET event.
 * Title and Units placement depends on the axis range, so MaintenanceTitleLocation and
 * MaintenanceUnitsLocation run after building, after a Title or Units change, and whenever the
 * chart reports a new range. Chart-side range changes and title or units drags are forwarded as
 * RangeChanged, TitleMovedByMouse and UnitsMovedByMouse. Dispose unsubscribes what Build
 * subscribed.
 */
using System;
using System.Windows;
using GraphLib.Common;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using AlignmentHorizontal = Arction.WinForms.Charting.AlignmentHorizontal;

namespace GraphLib.Axis
{
    /// <summary>
    /// The chart axis is held in the inherited _Axis field, typed as a general axis and cast to the
    /// chart's AxisY wherever Y-specific members such as Title, Units, Position or Alignment are
    /// touched.
    /// </summary>
    public class AxisY : AxisBaseXY
    {
        /// <summary>
        /// While no chart axis exists, the property callbacks below skip every chart update because
        /// of their _Axis guards, and they only raise the change events.
        /// </summary>
        public AxisY()
        {
            // Title and Units get separate style instances, so editing one never changes the
            // other.
            this.Title = new AxisYTitleStyle();
            this.Units = new AxisYTitleStyle();
            // Left is also the registered default, and a dependency property only raises its
            // changed callback when the value actually differs, so this assignment normally
            // triggers no callback.
            this.Location = AxisYLocation.Left;
        }

        #region Title

        /// <summary>
        /// The default is null, but the constructor replaces it, so Title is non-null unless a
        /// caller sets null; SetTitleProperty ignores null values.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(AxisYTitleStyle), typeof(AxisY),
            new PropertyMetadata(null, new PropertyChangedCallback(OnTitlePropertyChanged)));

        public AxisYTitleStyle Title
        {
            get
            {
                return (AxisYTitleStyle) base.GetValue(TitleProperty);
            }
            set
            {
                base.SetValue(TitleProperty, value);
            }
        }

        /// <summary>
        /// The static callback is required by the dependency-property system; it casts the sender
        /// and the boxed old and new values and forwards them to the instance overload.
        /// </summary>
        static void OnTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisY obj = (AxisY)d;
            AxisYTitleStyle oldValue = (AxisYTitleStyle)e.OldValue;
            AxisYTitleStyle newValue = (AxisYTitleStyle)e.NewValue;
            obj.OnTitlePropertyChanged(oldValue, newValue);
        }

        void OnTitlePropertyChanged(AxisYTitleStyle oldValue,
            AxisYTitleStyle newValue)
        {
            // The chart is updated before TitleChanged fires, so subscribers already see the
            // converted title on the chart axis.
            this.SetTitleProperty(newValue);

            try
            {
                // Any exception thrown by a subscriber is rethrown unchanged, so it reaches
                // whoever assigned Title.
                if (TitleChanged != null)
                {
                    TitleChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Title"));
                }
            }
            catch (System.Exception)
            {
                //NOTE в процессе создания компонента, не всегда известна его привязка, как следствие возможна 
                //ошибка привязки (нет привязки панели компонента и отдельной вкладки)
                throw;
            }
        }

        /// <summary>
        /// Evaluate new value of Title property
        /// </summary>
        /// <param name="newValue">New value of the Title property</param>  
        void SetTitleProperty(AxisYTitleStyle newValue)
        {
            // Both guards are needed: before Build there is no chart axis to write to, and a null
            // style has nothing to convert.
            if ((_Axis != null) && (newValue != null))
            {
                this.BeginUpdate();

                // The existing chart title object is fetched and passed by ref, so the converter
                // can update it or assign a different instance back into the local variable.
                Arction.WinForms.Charting.Titles.AxisYTitle title = ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Title;
                Common.Util.ConvertAxisTitleStyleY(newValue, ref title);

                // Placement is recomputed because the new style can carry a different
                // VerticalAlignment or AlignToCoord.
                this.MaintenanceTitleLocation();

                this.EndUpdate();
            }
        }

        /// <summary>
        /// Raised after every Title change, whether or not a chart axis existed to receive it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler TitleChanged;

        #endregion //Title

        #region Units

        public static readonly DependencyProperty UnitsProperty =
            DependencyProperty.Register("Units", typeof(AxisYTitleStyle), typeof(AxisY),
            new PropertyMetadata(null, new PropertyChangedCallback(OnUnitsPropertyChanged)));

        public AxisYTitleStyle Units
        {
            get
            {
                return (AxisYTitleStyle) base.GetValue(UnitsProperty);
            }
            set
            {
                base.SetValue(UnitsProperty, value);
            }
        }

        static void OnUnitsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisY obj = (AxisY)d;
            AxisYTitleStyle oldValue = (AxisYTitleStyle)e.OldValue;
            AxisYTitleStyle newValue = (AxisYTitleStyle)e.NewValue;
            obj.OnUnitsPropertyChanged(oldValue, newValue);
        }

        void OnUnitsPropertyChanged(AxisYTitleStyle oldValue,
            AxisYTitleStyle newValue)
        {
            this.SetUnitsProperty(newValue);

            try
            {
                if (UnitsChanged != null)
                {
                    UnitsChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Units"));
                }
            }
            catch (System.Exception)
            {
                //NOTE в процессе создания компонента, не всегда известна его привязка, как следствие возможна 
                //ошибка привязки (нет привязки панели компонента и отдельной вкладки)
                throw;
            }
        }

        /// <summary>
        /// Evaluate new value of Units property
        /// </summary>
        /// <param name="newValue">New value of the Units property</param>  
        void SetUnitsProperty(AxisYTitleStyle newValue)
        {
            // Same guards and sequence as SetTitleProperty, but applied to the Units label and its
            // placement.
            if ((_Axis != null) && (newValue != null))
            {
                this.BeginUpdate();

                Arction.WinForms.Charting.Titles.AxisYTitle units = ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Units;
                Common.Util.ConvertAxisTitleStyleY(newValue, ref units);

                this.MaintenanceUnitsLocation();
                
                this.EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler UnitsChanged;

        #endregion //Units

        #region Location

        /// <summary>
        /// Unlike Title and Units, the default here is a real value, so Location is never null.
        /// </summary>
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(AxisYLocation), typeof(AxisY),
            new PropertyMetadata(AxisYLocation.Left, new PropertyChangedCallback(OnLocationPropertyChanged)));

        public AxisYLocation Location
        {
            get
            {
                return (AxisYLocation) base.GetValue(LocationProperty);
            }
            set
            {
                base.SetValue(LocationProperty, value);
            }
        }

        static void OnLocationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisY obj = (AxisY)d;
            AxisYLocation oldValue = (AxisYLocation)e.OldValue;
            AxisYLocation newValue = (AxisYLocation)e.NewValue;
            obj.OnLocationPropertyChanged(oldValue, newValue);
        }

        void OnLocationPropertyChanged(AxisYLocation oldValue,
            AxisYLocation newValue)
        {
            // Unlike the Title and Units setters, the location setter has no null check, because
            // the value is an enum.
            this.SetLocationProperty(newValue);

            try
            {
                if (LocationChanged != null)
                {
                    LocationChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Location"));
                }
            }
            catch (System.Exception)
            {
                //NOTE в процессе создания компонента, не всегда известна его привязка, как следствие возможна 
                //ошибка привязки (нет привязки панели компонента и отдельной вкладки)
                throw;
            }
        }

        /// <summary>
        /// Evaluate new value of Location property
        /// </summary>
        /// <param name="newValue">New value of the Location property</param>  
        void SetLocationProperty(AxisYLocation newValue)
        {
            // Right maps the chart Position to 100.0 and any other location to 0.0; the same
            // mapping is used in NewAxisY.
            if (_Axis != null)
            {
                this.BeginUpdate();

                ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Position = newValue == AxisYLocation.Right ? 100.0 : 0.0;

                // The position number alone does not flip the title and label alignment;
                // SetLocationInfo does that separately.
                SetLocationInfo(newValue);

                this.EndUpdate();
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler LocationChanged;

        #endregion //Location

        #region MajorTickStyle

        protected override void OnMajorTickStylePropertyChanged(AxisTickStyle oldValue,
            AxisTickStyle newValue)
        {
            SetMajorTickStyleProperty(newValue);
            
            base.OnMajorTickStylePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Evaluate new value of MajorTickStyle property
        /// </summary>
        /// <param name="newValue">New value of the MajorTickStyle property</param>  
        void SetMajorTickStyleProperty(AxisTickStyle newValue)
        {
            if ((_Axis != null) && (newValue != null))
            {
                this.BeginUpdate();
                // The left flag passed to the tick converter comes from the current Location, so
                // tick styles are converted relative to the side the axis sits on at the time of
                // the change.
                _Axis.MajorDivTickStyle = Util.ConvertAxisTickStyle(newValue, this.Location == AxisYLocation.Left);
                this.EndUpdate();
            }
        }

        #endregion //MajorTickStyle

        #region MinorTickStyle

        protected override void OnMinorTickStylePropertyChanged(AxisTickStyle oldValue,
            AxisTickStyle newValue)
        {
            this.SetMinorTickStyleProperty(newValue);

            base.OnMinorTickStylePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Evaluate new value of MinorTickStyle property
        /// </summary>
        /// <param name="newValue">New value of the MinorTickStyle property</param>  
        void SetMinorTickStyleProperty(AxisTickStyle newValue)
        {
            if ((_Axis != null) && (newValue != null))
            {
                this.BeginUpdate();
                _Axis.MinorDivTickStyle = Util.ConvertAxisTickStyle(newValue, this.Location == AxisYLocation.Left);
                this.EndUpdate();
            }
        }

        #endregion //MinorTickStyle

        #region MouseScaling

        protected override void OnMouseScalingPropertyChanged(bool oldValue, bool newValue)
        {
            SetMouseScalingProperty(newValue);
            base.OnMouseScalingPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The flag is written through the AxisXYBase view of the chart axis; before Build the call
        /// does nothing.
        /// </summary>
        protected override void SetMouseScalingProperty(bool newValue)
        {
            if (_Axis != null)
            {
                this.BeginUpdate();
                ((AxisXYBase)(Arction.WinForms.Charting.Axes.AxisY)_Axis).MouseScaling = newValue;
                this.EndUpdate();
            }
        }

        #endregion //MouseScaling

        #region Event and Delegate

        /// <summary>
        /// cancelRendering is passed by ref, so a subscriber can set it and the value flows
        /// straight back into the chart's own RangeChanged call in _Axis_RangeChanged.
        /// </summary>
        public delegate void RangeChangedHandler(AxisY sender, double newMin, double newMax, ref bool cancelRendering);

        public event RangeChangedHandler RangeChanged;

        /// <summary>
        /// Raised with the wrapper as sender, so subscribers never see the chart's own title
        /// object.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler TitleMovedByMouse;

        public event System.Windows.Forms.MouseEventHandler UnitsMovedByMouse;

        #endregion //Event and Delegate

        #region Internal Method

        /// <summary>
        /// The chart axis must exist before custom ticks and title placement can use it, which is
        /// why NewAxisY runs first; all three steps share one big-update bracket.
        /// </summary>
        internal override void Build()
        {
            // Note: User cannot change the order of a building of AxisY

            this.BeginBigUpdate();

            // Create AxisY of LightningChart
            this.NewAxisY();

            // Create CustomTicks for AxisY of LightningChart
            BuildCustomTicks();

            // Set a position for Title
            this.MaintenanceTitleLocation();
            this.MaintenanceUnitsLocation();

            // Handlers are attached only after the axis is fully built, so the range writes made
            // inside NewAxisY cannot reach _Axis_RangeChanged.
            this.EndBigUpdate();

            // Notification about changing any property of LightningChart Axis
            _Axis.RangeChanged += new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(_Axis_RangeChanged);
            ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Title.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_Axis_Title_MovedByMouse);
            ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Units.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_Axis_Units_MovedByMouse);
        }

        Arction.WinForms.Charting.Axes.AxisY NewAxisY()
        {
            // Parent must already be attached and must provide a LightningChartUltimate; the new
            // axis is created against its ViewXY.
            Arction.WinForms.Charting.LightningChartUltimate lc = (Arction.WinForms.Charting.LightningChartUltimate)Parent.LCObject();

            bool left = this.Location == AxisYLocation.Left;

            // Every setting below is copied from the wrapper's current dependency-property values,
            // so values set before Build take effect here.
            Arction.WinForms.Charting.Axes.AxisY ret = new Arction.WinForms.Charting.Axes.AxisY(lc.ViewXY);

            // Order on changing these properties is significant

            ret.AutoDivSpacing = false;
            ret.AutoFormatLabels = false;
            ret.DivisionReduction = false;

            ret.PanningEnabled = false;
            ret.ZoomingEnabled = false;

            // Title and Units are converted into new chart objects here, whereas SetTitleProperty
            // later updates the existing objects by ref.
            ret.Title = Util.ConvertAxisTitleStyleY(Title);
            ret.Units = Util.ConvertAxisTitleStyleY(Units);

            ret.LabelsFont = Util.ConvertFontStyle(Label.Font);
            ret.LabelsColor = Label.Color;
            ret.LabelsAngle = Label.Angle;
            ret.LabelsVisible = Label.Visible;

            ret.AxisColor = LineStyle.Color;
            ret.AxisThickness = LineStyle.Width;

            // The range is set here and set again after the scale settings below.
            ret.Minimum = Minimum;
            ret.Maximum = Maximum;
            ret.MajorDivCount = MajorDivCount;
            ret.MinorDivCount = MinorDivCount;
            ret.MajorGrid = Util.ConvertGridOptions(MajorGrid);
            ret.MinorGrid = Util.ConvertGridOptions(MinorGrid);

            // Tick styles use the same left-side flag as the later tick-style callbacks, taken
            // from Location at build time.
            ret.MajorDivTickStyle = Util.ConvertAxisTickStyle(this.MajorTickStyle, left);
            ret.MinorDivTickStyle = Util.ConvertAxisTickStyle(this.MinorTickStyle, left);

            ret.LabelsNumberFormat = LabelsNumberFormat;
            ret.CustomTicksEnabled = CustomTicksEnabled;

            ret.Visible = Visible;

            ret.MouseInteraction = MouseInteraction;
            ret.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
            ret.MouseScaling = MouseScaling;
            ret.MouseScrolling = MouseScrolling;

            // Same Right-to-100, otherwise-0 mapping as SetLocationProperty.
            ret.Position = Location == AxisYLocation.Right ? 100.0 : 0.0;

            ret.ValueType = AxisValueType.Number;

            // Log
            ret.ScaleType = (Arction.WinForms.Charting.ScaleType)ScaleType;
            // The log base, label type and zero clamp are copied whatever ScaleType is.
            ret.LogBase = LogBase;
            ret.LogLabelsType = (Arction.WinForms.Charting.LogLabelsType)LogLabelsType;
            ret.LogZeroClamp = LogZeroClamp;

            // Order on changing these properties is significant
            ret.Minimum = Minimum;
            ret.Maximum = Maximum;

            // _Axis is assigned only now, so the SetLocationInfo call below, which reads _Axis,
            // must come after this line.
            base._Axis = ret;

            // Set info about Location
            SetLocationInfo(Location);

            return ret;
        }

        /// <summary>
        /// The handler which is invoked when the range of LightningChart Axis is changed. 
        /// </summary>
        protected void _Axis_RangeChanged(double newMin, double newMax,
             Arction.WinForms.Charting.Axes.AxisBase axis, ref bool cancelRendering)
        {            
            // The wrapper copies the chart's new range first, because the title and units
            // placement read Minimum and Maximum.
            this.BeginBigUpdate();

            this.Minimum = newMin;
            this.Maximum = newMax;
            // Placement modes measured from top, centre or bottom depend on the range, so they are
            // recomputed whenever the chart changes it.
            this.MaintenanceTitleLocation();
            this.MaintenanceUnitsLocation();

            // Markers and figures sized in axis units are resized by the parent after each range
            // change.
            Parent.MaintenanceMarkerAndFigureSize();

            this.EndBigUpdate();

            // Notification
            try
            {
                // The big update has already ended, so subscribers see the finished wrapper state,
                // and their exceptions are rethrown to the chart's event call.
                if (RangeChanged != null)
                {
                    RangeChanged(this, newMin, newMax, ref cancelRendering);
                }
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Forwards the chart's title-drag event with the original mouse arguments but with the
        /// wrapper as sender.
        /// </summary>
        protected void _Axis_Title_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Notification
            try
            {
                if (TitleMovedByMouse != null)
                {
                    TitleMovedByMouse(this, e);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        protected void _Axis_Units_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Notification
            try
            {
                if (UnitsMovedByMouse != null)
                {
                    UnitsMovedByMouse(this, e);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The -= calls build new delegate instances; these still detach the handlers, because
        /// delegates compare equal by target and method.
        /// </summary>
        internal override void Dispose()
        {
            if (_Axis != null)
            {
                // Notification about changing any property of LightningChart Axis
                _Axis.RangeChanged -= new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(_Axis_RangeChanged);
                ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Title.MovedByMouse -= new System.Windows.Forms.MouseEventHandler(_Axis_Title_MovedByMouse);
                ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Units.MovedByMouse -= new System.Windows.Forms.MouseEventHandler(_Axis_Units_MovedByMouse);
            }

            // Handlers are removed before base disposal, while _Axis is still set.
            base.Dispose();
        }

        internal void MaintenanceTitleLocation()
        {
            // Any VerticalAlignment not listed in the switch leaves enableAlignToCoord false, so
            // the chart title's AlignToValue is then left untouched.
            bool enableAlignToCoord = false;
            bool detectedAlignValueOffset = false;
            double alignToValueAbsOffset = 0;
            switch (this.Title.VerticalAlignment)
            {
                case AxisYAlignmentVert.ToCoord:
                    enableAlignToCoord = true;
                    break;
                case AxisYAlignmentVert.ToCoordFromTop:
                    enableAlignToCoord = detectedAlignValueOffset = true;
                    // From-top mode anchors to Maximum, centre mode to the midpoint and bottom
                    // mode to Minimum; for example, with a range from 0 to 100 the centre offset
                    // is 50.
                    alignToValueAbsOffset = this.Maximum;
                    break;
                case AxisYAlignmentVert.ToCoordFromCenter:
                    enableAlignToCoord = detectedAlignValueOffset = true;
                    alignToValueAbsOffset = (this.Minimum + this.Maximum) * 0.5;
                    break;
                case AxisYAlignmentVert.ToCoordFromBottom:
                    enableAlignToCoord = detectedAlignValueOffset = true;
                    alignToValueAbsOffset = this.Minimum;
                    break;
            }

            // Worked example for ToCoordFromTop with Maximum 100: if screen coordinate 0 converts
            // to 120 and AlignToCoord converts to 80, AlignToValue becomes 80 + 100 - 120 = 60;
            // plain ToCoord would give 80.
            if (enableAlignToCoord)
            {
                Arction.WinForms.Charting.Axes.AxisY axis = _Axis as Arction.WinForms.Charting.Axes.AxisY;
                double axisRangeYAbsValue = 0;// дополнительное смещение (см. ниже)
                // determine absolute value
                if (detectedAlignValueOffset)
                {
                    // The result of this conversion is not checked; if it fails, whatever value
                    // the out parameter receives is used as the offset.
                    axis.CoordToValue(0f, out axisRangeYAbsValue, true);
                }

                // AlignToCoord is rounded to a whole pixel first; Math.Round uses banker's
                // rounding, so 12.5 becomes 12 and 13.5 becomes 14.
                double alignToValue;
                // determine absolute value
                if (axis.CoordToValue((float)(int)Math.Round(this.Title.AlignToCoord), out alignToValue, true))
                {
                    // вычисленное значение смещается относительно начала координат (при наличии)
                    axis.Title.AlignToValue = alignToValue + alignToValueAbsOffset - axisRangeYAbsValue;
                }
            }
        }

        /// <summary>
        /// Same algorithm as MaintenanceTitleLocation, driven by the Units style and writing
        /// Units.AlignToValue.
        /// </summary>
        internal void MaintenanceUnitsLocation()
        {
            bool enableAlignToCoord = false;
            bool detectedAlignValueOffset = false;
            double alignToValueAbsOffset = 0;
            switch (this.Units.VerticalAlignment)
            {
                case AxisYAlignmentVert.ToCoord:
                    enableAlignToCoord = true;
                    break;
                case AxisYAlignmentVert.ToCoordFromTop:
                    enableAlignToCoord = detectedAlignValueOffset = true;
                    alignToValueAbsOffset = this.Maximum;
                    break;
                case AxisYAlignmentVert.ToCoordFromCenter:
                    enableAlignToCoord = detectedAlignValueOffset = true;
                    alignToValueAbsOffset = (this.Minimum + this.Maximum) * 0.5;
                    break;
                case AxisYAlignmentVert.ToCoordFromBottom:
                    enableAlignToCoord = detectedAlignValueOffset = true;
                    alignToValueAbsOffset = this.Minimum;
                    break;
            }

            if (enableAlignToCoord)
            {
                Arction.WinForms.Charting.Axes.AxisY axis = _Axis as Arction.WinForms.Charting.Axes.AxisY;
                double axisRangeYAbsValue = 0;// дополнительное смещение (см. ниже)
                // determine absolute value
                if (detectedAlignValueOffset)
                {
                    axis.CoordToValue(0f, out axisRangeYAbsValue, true);
                }

                double alignToValue;
                // determine absolute value
                if (axis.CoordToValue((float)(int)Math.Round(this.Units.AlignToCoord), out alignToValue, true))
                {
                    // вычисленное значение смещается относительно начала координат (при наличии)
                    axis.Units.AlignToValue = alignToValue + alignToValueAbsOffset - axisRangeYAbsValue;
                }
            }
        }

        /// <summary>
        /// Convert a Screen Coordinate to the Value of the Y-Axis. 
        /// </summary>
        /// <param name="ycoord">Screen Coordinate</param>
        /// <returns>Corresponding Value of the Y-Axis, or NaN if the coordinate cannot be converted</returns> 
        public double CoordToValue(double ycoord)
        {
            // NaN is the failure result, returned when the chart cannot convert the coordinate;
            // the method must only be called after Build has created the chart axis.
            double value = double.NaN;

            double result;
            Arction.WinForms.Charting.Axes.AxisY axis = _Axis as Arction.WinForms.Charting.Axes.AxisY;
            // The double coordinate is narrowed to float before conversion, so very precise inputs
            // lose digits.
            if (axis.CoordToValue((float)ycoord, out result, true))
            {
                value = result;
            }

            return value;
        }

        /// <summary>
        /// Set info about Location of the Axis
        /// </summary>
        void SetLocationInfo(AxisYLocation location)
        {
            // Only Right and Left are handled, and any other value leaves the title and axis
            // alignment as they were; the title alignment and the axis alignment are always set
            // together.
            switch (location)
            {
                case AxisYLocation.Right:
                    ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Title.HorizontalAlign = YAxisTitleAlignmentHorizontal.Right;
                    ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Alignment = AlignmentHorizontal.Right;
                    break;
                case AxisYLocation.Left:
                    ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Title.HorizontalAlign = YAxisTitleAlignmentHorizontal.Left;
                    ((Arction.WinForms.Charting.Axes.AxisY)_Axis).Alignment = AlignmentHorizontal.Left;
                    break;
            }
        }

        #endregion // Internal Methods
    }
}
