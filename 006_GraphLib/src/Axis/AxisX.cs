/*
 * Wraps a LightningChart X axis in a WPF dependency object and keeps the two in step in both
 * directions. The Title, Units and Location properties, and the tick-style and mouse-scaling hooks
 * inherited from AxisBaseXY, push each new value to the chart axis inside BeginUpdate/EndUpdate,
 * but only once `_Axis` exists. Values set before Build are not lost, because NewAxisX reads every
 * current property when it creates the chart axis. After Build, range changes made inside the
 * chart flow back into Minimum and Maximum. Titles and units anchored to a pixel coordinate are
 * then converted to axis values again, and RangeChanged is raised. Dispose detaches the chart
 * handlers that Build attached.
 */
using Arction.WinForms.Charting.Axes;
using GraphLib.Common;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

namespace GraphLib.Axis
{
    /// <summary>
    /// Only the four ToCoord members make MaintenanceTitleLocation and MaintenanceUnitsLocation
    /// recompute an anchor value; every other member leaves the chart's AlignToValue untouched.
    /// </summary>
    public enum AxisXAlignmentHori {
        Left = 1,
        Center = 2,
        Right = 3,
        ToValue = 4,
        ToCoord = 5,
        ToCoordFromLeft = 6,
        ToCoordFromCenter = 7,
        ToCoordFromRight = 8
    }

    /// <summary>
    /// Uses the same numbering as AlignmentVertical: Top 3, Center 2, Bottom 1.
    /// </summary>
    public enum AxisXAlignmentVert {
        Top = 3,
        Center = 2,
        Bottom = 1
    }

    /// <summary>
    /// Top becomes chart Position 0 and Bottom becomes Position 100, both in NewAxisX and in
    /// SetLocationProperty.
    /// </summary>
    public enum AxisXLocation { Bottom = 0, Top = 1 }

    /// <summary>
    /// X-Axis
    /// </summary>
    public class AxisX : AxisBaseXY
    {
        #region -------------------------  Title  -------------------------

        /// <summary>
        /// Defaults to null, but the constructor assigns a fresh style, so Title is non-null unless
        /// a caller clears it.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
                               DependencyProperty.Register("Title", typeof(AxisXTitleStyle), typeof(AxisX),
                               new PropertyMetadata(null, new PropertyChangedCallback(OnTitlePropertyChanged)));

        public AxisXTitleStyle Title
        {
            get { return (AxisXTitleStyle)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Static callback for the dependency property system; it casts the owner to AxisX and
        /// forwards to the instance overload.
        /// </summary>
        private static void OnTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisX axis = (AxisX)d;
            AxisXTitleStyle oldValue = (AxisXTitleStyle)e.OldValue;
            AxisXTitleStyle newValue = (AxisXTitleStyle)e.NewValue;
            axis.OnTitlePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The chart is updated before TitleChanged fires, so handlers already see the new style on
        /// the chart axis; the catch rethrows, so handler exceptions reach the setter's caller.
        /// </summary>
        private void OnTitlePropertyChanged(AxisXTitleStyle oldValue, AxisXTitleStyle newValue)
        {
            SetTitleProperty(newValue);
            try { if (TitleChanged != null) TitleChanged(this, new PropertyChangedEventArgs("Title")); } catch (Exception) { throw; }
        }

        private void SetTitleProperty(AxisXTitleStyle newValue)
        {
            // Skipped before Build, while `_Axis` is null, and when Title is set to null; in the
            // null case the chart keeps its previous title.
            if (_Axis != null && newValue != null)
            {
                BeginUpdate();
                // The chart axis's existing title object is handed to the converter by ref rather
                // than built anew, as NewAxisX does.
                Arction.WinForms.Charting.Titles.AxisXTitle title = ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Title;

                Util.ConvertAxisTitleStyleX(newValue, ref title);

                // Re-anchored after every style change, because the new style may carry a
                // different HorizontalAlignment or AlignToCoord.
                MaintenanceTitleLocation();

                EndUpdate();
            }
        }

        /// <summary>
        /// occurs when the value of Title property changed
        /// </summary>
        public event PropertyChangedEventHandler TitleChanged;

        #endregion

        #region -------------------------  Units  -------------------------

        /// <summary>
        /// Units reuses AxisXTitleStyle and follows the same path as Title, through
        /// SetUnitsProperty and MaintenanceUnitsLocation.
        /// </summary>
        public static readonly DependencyProperty UnitsProperty =
                               DependencyProperty.Register("Units", typeof(AxisXTitleStyle), typeof(AxisX),
                               new PropertyMetadata(null, new PropertyChangedCallback(OnUnitsPropertyChanged)));

        public AxisXTitleStyle Units
        {
            get { return (AxisXTitleStyle)GetValue(UnitsProperty); }
            set { SetValue(UnitsProperty, value); }
        }

        private static void OnUnitsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisX axis = (AxisX)d;
            AxisXTitleStyle oldValue = (AxisXTitleStyle)e.OldValue;
            AxisXTitleStyle newValue = (AxisXTitleStyle)e.NewValue;
            axis.OnUnitsPropertyChanged(oldValue, newValue);
        }

        private void OnUnitsPropertyChanged(AxisXTitleStyle oldValue, AxisXTitleStyle newValue)
        {
            SetUnitsProperty(newValue);
            try { if (UnitsChanged != null) UnitsChanged(this, new PropertyChangedEventArgs("Units")); } catch (Exception) { throw; }
        }

        private void SetUnitsProperty(AxisXTitleStyle newValue)
        {
            if (_Axis != null && newValue != null)
            {
                BeginUpdate();
                // Same as for Title: the chart's existing Units object is handed to the converter
                // by ref.
                Arction.WinForms.Charting.Titles.AxisXTitle unit = ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Units;

                Util.ConvertAxisTitleStyleX(newValue, ref unit);

                MaintenanceUnitsLocation();

                EndUpdate();
            }
        }

        /// <summary>
        /// occurs when the value of Units property changed
        /// </summary>
        public event PropertyChangedEventHandler UnitsChanged;

        #endregion

        #region -------------------------  Major Tick Style  -------------------------

        /// <summary>
        /// Applies the style to the chart first, then lets the base class run its own handling.
        /// </summary>
        protected override void OnMajorTickStylePropertyChanged(AxisTickStyle oldValue, AxisTickStyle newValue)
        {
            SetMajorTickStyleProperty(newValue);

            base.OnMajorTickStylePropertyChanged(oldValue, newValue);
        }

        private void SetMajorTickStyleProperty(AxisTickStyle newValue)
        {
            if (_Axis != null && newValue != null)
            {
                BeginUpdate();
                // The tick direction flag is true only for Top; it is read from Location at the
                // moment of the call.
                bool isTicksPointStart = (Location == AxisXLocation.Top) ? true : false;
                _Axis.MajorDivTickStyle = Util.ConvertAxisTickStyle(newValue, isTicksPointStart);
                EndUpdate();
            }
        }

        #endregion

        #region -------------------------  Minor Tick Style  -------------------------

        protected override void OnMinorTickStylePropertyChanged(AxisTickStyle oldValue, AxisTickStyle newValue)
        {
            SetMinorTickStyleProperty(newValue);

            base.OnMinorTickStylePropertyChanged(oldValue, newValue);
        }

        private void SetMinorTickStyleProperty(AxisTickStyle newValue)
        {
            if (_Axis != null && newValue != null)
            {
                BeginUpdate();
                bool isTicksPointStart = (Location == AxisXLocation.Top) ? true : false;
                _Axis.MinorDivTickStyle = Util.ConvertAxisTickStyle(newValue, isTicksPointStart);
                EndUpdate();
            }
        }

        #endregion

        #region -------------------------  MouseScaling  -------------------------

        protected override void OnMouseScalingPropertyChanged(bool oldValue, bool newValue)
        {
            SetMouseScalingProperty(newValue);

            base.OnMouseScalingPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The MouseScaling flag sits on the chart's AxisX type, so `_Axis` is cast before the
        /// assignment.
        /// </summary>
        protected override void SetMouseScalingProperty(bool newValue)
        {
            if (_Axis != null)
            {
                BeginUpdate();
                ((Arction.WinForms.Charting.Axes.AxisX)_Axis).MouseScaling = newValue;
                EndUpdate();
            }
        }

        #endregion
               
        #region -------------------------  Location  -------------------------

        /// <summary>
        /// Defaults to Bottom.
        /// </summary>
        public static readonly DependencyProperty LocationProperty =
                               DependencyProperty.Register("Location", typeof(AxisXLocation), typeof(AxisX),
                               new PropertyMetadata(AxisXLocation.Bottom, new PropertyChangedCallback(OnLocationPropertyChanged)));

        public AxisXLocation Location
        {
            get { return (AxisXLocation)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        private static void OnLocationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisX axis = (AxisX)d;
            AxisXLocation oldValue = (AxisXLocation)e.OldValue;
            AxisXLocation newValue = (AxisXLocation)e.NewValue;
            axis.OnLocationPropertyChanged(oldValue, newValue);
        }

        private void OnLocationPropertyChanged(AxisXLocation oldValue, AxisXLocation newValue)
        {
            SetLocationProperty(newValue);
            try { if (LocationChanged != null) LocationChanged(this, new PropertyChangedEventArgs("Location")); } catch (Exception) { throw; }
        }

        private void SetLocationProperty(AxisXLocation newValue)
        {
            if (_Axis != null)
            {
                BeginUpdate();
                ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Position = (newValue == AxisXLocation.Top) ? 0 : 100;
                // Chart Position alone does not flip the title, axis alignment and label side;
                // SetLocationInfo sets those to match.
                SetLocationInfo(newValue);
                EndUpdate();
            }
        }

        /// <summary>
        /// occurs when the value of Location property changed
        /// </summary>
        public event PropertyChangedEventHandler LocationChanged;

        #endregion        

        /// <summary>
        /// Giving Title and Units non-null styles here lets NewAxisX and the Maintenance methods
        /// read HorizontalAlignment without null checks. `_Axis` is still null at this point, so
        /// none of these assignments reaches a chart. Bottom equals the property default, so no
        /// change callback fires for Location.
        /// </summary>
        public AxisX()
        {
            this.Title = new AxisXTitleStyle();
            this.Units = new AxisXTitleStyle();
            this.Location = AxisXLocation.Bottom;
        }

        /// <summary>
        /// Creates the chart axis and subscribes to its range and mouse events.
        /// </summary>
        internal override void Build()
        {
            // Creation, custom ticks and title placement are grouped in one big update.
            BeginBigUpdate();

            NewAxisX();

            BuildCustomTicks();

            // Placing the title needs `_Axis` and the final Minimum and Maximum, so it runs only
            // after NewAxisX.
            MaintenanceTitleLocation();
            MaintenanceUnitsLocation();

            EndBigUpdate();

            // Handlers are attached after the update block ends; Dispose removes these exact
            // three.
            _Axis.RangeChanged += new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(_Axis_RangeChanged);

            ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Title.MovedByMouse += new MouseEventHandler(_Axis_Title_MovedByMouse);
            ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Units.MovedByMouse += new MouseEventHandler(_Axis_Units_MovedByMouse);
        }

        /// <summary>
        /// create X-Axis
        /// </summary>
        Arction.WinForms.Charting.Axes.AxisX NewAxisX()
        {
            // The axis is attached to the ViewXY of the parent's chart, which must be a
            // LightningChartUltimate, or the cast throws.
            Arction.WinForms.Charting.LightningChartUltimate scp = (Arction.WinForms.Charting.LightningChartUltimate)Parent.LCObject();
            bool isTicksPointStart = (Location == AxisXLocation.Top) ? true : false;

            // Automatic spacing, label formatting, division reduction, panning and zooming are
            // off, so the chart shows the wrapper's division counts and LabelsNumberFormat as
            // given.
            Arction.WinForms.Charting.Axes.AxisX axis = new Arction.WinForms.Charting.Axes.AxisX(scp.ViewXY)
            {
                AutoDivSpacing = false,
                AutoFormatLabels = false,
                DivisionReduction = false,
                PanningEnabled = false,
                ZoomingEnabled = false,

                Title = Util.ConvertAxisTitleStyleX(Title),
                Units = Util.ConvertAxisTitleStyleX(Units),

                LabelsFont = Util.ConvertFontStyle(Label.Font),
                LabelsColor = Label.Color,
                LabelsAngle = Label.Angle,
                LabelsVisible = Label.Visible,

                AxisColor = LineStyle.Color,
                AxisThickness = LineStyle.Width,

                Minimum = Minimum,
                Maximum = Maximum,

                MajorDivCount = MajorDivCount,
                MinorDivCount = MinorDivCount,

                MajorGrid = Util.ConvertGridOptions(MajorGrid),
                MinorGrid = Util.ConvertGridOptions(MinorGrid),

                MajorDivTickStyle = Util.ConvertAxisTickStyle(MajorTickStyle, isTicksPointStart),
                MinorDivTickStyle = Util.ConvertAxisTickStyle(MinorTickStyle, isTicksPointStart),

                LabelsNumberFormat = LabelsNumberFormat,
                CustomTicksEnabled = CustomTicksEnabled,

                Visible = Visible,

                MouseInteraction = MouseInteraction,
                MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight,
                MouseScaling = MouseScaling,
                MouseScrolling = MouseScrolling,

                Position = (Location == AxisXLocation.Top) ? 0 : 100,
                ValueType = Arction.WinForms.Charting.AxisValueType.Number,
                ScaleType = Arction.WinForms.Charting.ScaleType.Linear,
            };
            // The range is assigned again after every other initializer setting has been applied.
            axis.Minimum = Minimum;
            axis.Maximum = Maximum;

            // SetLocationInfo reads `_Axis`, so the field must be set before the call below.
            _Axis = axis;

            SetLocationInfo(Location);

            return axis;
        }
        
        /// <summary>
        /// Handles range changes made inside the chart by mouse or code. It mirrors the new range
        /// into Minimum and Maximum and re-anchors the titles, because the pixel-to-value mapping
        /// has changed. It then asks the parent to resize markers and figures. Last, it forwards
        /// the chart's own ref flag, so a subscriber that sets cancelRendering changes what the
        /// chart sees.
        /// </summary>
        protected void _Axis_RangeChanged(double newMin, double newMax, Arction.WinForms.Charting.Axes.AxisBase axis, ref bool cancelRendering)
        {
            BeginBigUpdate();

            Minimum = newMin;
            Maximum = newMax;

            MaintenanceTitleLocation();
            MaintenanceUnitsLocation();

            Parent.MaintenanceMarkerAndFigureSize();

            EndBigUpdate();

            try { if (RangeChanged != null) RangeChanged(this, newMin, newMax, ref cancelRendering); } catch (Exception) { throw; }
        }        

        /// <summary>
        /// Re-raises the chart's event with this AxisX as sender; the MouseEventArgs are passed on
        /// unchanged.
        /// </summary>
        protected void _Axis_Title_MovedByMouse(object sender, MouseEventArgs e)
        {
            try { if (TitleMovedByMouse != null) TitleMovedByMouse(this, e); } catch (Exception) { throw; }
        }
        protected void _Axis_Units_MovedByMouse(object sender, MouseEventArgs e)
        {
            try { if (UnitsMovedByMouse != null) UnitsMovedByMouse(this, e); } catch (Exception) { throw; }
        }        

        /// <summary>
        /// New delegates built from the same instance and method compare equal to the ones added in
        /// Build, so these lines detach those handlers.
        /// </summary>
        internal override void Dispose()
        {
            if (_Axis != null)
            {
                _Axis.RangeChanged -= new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(_Axis_RangeChanged);
                ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Title.MovedByMouse -= new MouseEventHandler(_Axis_Title_MovedByMouse);
                ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Units.MovedByMouse -= new MouseEventHandler(_Axis_Units_MovedByMouse);
            }

            base.Dispose();
        }

        /// <summary>
        /// Calculate and set the title location .
        /// </summary>
        internal void MaintenanceTitleLocation()
        {
            // Turns Title.AlignToCoord, a pixel, into the chart's AlignToValue. With ToCoord, both
            // offsets stay 0, so the result is just the value at that pixel. The FromLeft,
            // FromCenter and FromRight modes take the value span between pixel 0 and the pixel,
            // then add it to Minimum, the midpoint or Maximum. Example: pixel 0 maps to -20, pixel
            // 150 maps to 50, Minimum is 0, giving 50 + 0 - (-20) = 70. Requires `_Axis` to exist
            // whenever a ToCoord mode is chosen.
            bool isMaintenance = false;
            bool getInitialCurrentMin = false;
            double initialCurrentMin = 0d;

            switch (Title.HorizontalAlignment)
            {
                case AxisXAlignmentHori.ToCoord:
                    {
                        isMaintenance = true;
                    }
                    break;
                case AxisXAlignmentHori.ToCoordFromLeft:
                    {
                        isMaintenance = getInitialCurrentMin = true;
                        initialCurrentMin = Minimum;
                    }
                    break;
                case AxisXAlignmentHori.ToCoordFromCenter:
                    {
                        isMaintenance = getInitialCurrentMin = true;
                        initialCurrentMin = (Minimum + Maximum) * 0.5;
                    }
                    break;
                case AxisXAlignmentHori.ToCoordFromRight:
                    {
                        isMaintenance = getInitialCurrentMin = true;
                        initialCurrentMin = Maximum;
                    }
                    break;
                default: break;
            }

            if ( isMaintenance)
            {
                Arction.WinForms.Charting.Axes.AxisX axisx = _Axis as Arction.WinForms.Charting.Axes.AxisX;
                double initialCurrentMinValue = 0d;

                // Value at control pixel 0, used only to measure the span between pixel 0 and
                // AlignToCoord.
                if (getInitialCurrentMin) axisx.CoordToValue(0, out initialCurrentMinValue, false, true);

                double  x1;
                // AlignToCoord is rounded to a whole pixel; if the conversion fails, the title
                // keeps its previous AlignToValue.
                if (axisx.CoordToValue((int)System.Math.Round(Title.AlignToCoord), out x1, false, true))
                {
                    axisx.Title.AlignToValue = (x1 + initialCurrentMin - initialCurrentMinValue);
                }
            }
        }

        /// <summary>
        /// Calculate and set the units location.
        /// </summary>
        internal void MaintenanceUnitsLocation()
        {
            // Same calculation as MaintenanceTitleLocation, driven by Units.HorizontalAlignment
            // and Units.AlignToCoord and written to the chart's Units.
            bool isMaintenance = false;
            bool getInitialCurrentMin = false;
            double initialCurrentMin = 0d;

            switch (Units.HorizontalAlignment)
            {
                case AxisXAlignmentHori.ToCoord:
                    {
                        isMaintenance = true;
                    }
                    break;
                case AxisXAlignmentHori.ToCoordFromLeft:
                    {
                        isMaintenance = getInitialCurrentMin = true;
                        initialCurrentMin = Minimum;
                    }
                    break;
                case AxisXAlignmentHori.ToCoordFromCenter:
                    {
                        isMaintenance = getInitialCurrentMin = true;
                        initialCurrentMin = (Minimum + Maximum) * 0.5;
                    }
                    break;
                case AxisXAlignmentHori.ToCoordFromRight:
                    {
                        isMaintenance = getInitialCurrentMin = true;
                        initialCurrentMin = Maximum;
                    }
                    break;
                default: break;
            }

            if (isMaintenance)
            {
                Arction.WinForms.Charting.Axes.AxisX axisx = _Axis as Arction.WinForms.Charting.Axes.AxisX;
                double initialCurrentMinValue = 0d;

                if (getInitialCurrentMin) axisx.CoordToValue(0, out initialCurrentMinValue, false, true);

                double x2;
                // A failed conversion leaves Units.AlignToValue unchanged.
                if (axisx.CoordToValue((int)System.Math.Round(Units.AlignToCoord), out x2, false, true))
                {
                    axisx.Units.AlignToValue = (x2 + initialCurrentMin - initialCurrentMinValue);
                }
            }
        }

        /// <summary>
        /// Calculates the axis value corresponding to the given physical coordinate (pixels).
        /// </summary>
        /// <param name="xcoord">Physical coordinate value (in screen pixels)</param>
        /// <returns>Axis value, or NaN if it cannot be calculated</returns>
        public double CoordToValue(double xcoord)
        {
            // NaN is the result whenever the chart cannot map the pixel; `_Axis` must already be
            // built, because the cast result is used without a check.
            double xvalue = double.NaN;
            double x;
            Arction.WinForms.Charting.Axes.AxisX axisx = _Axis as Arction.WinForms.Charting.Axes.AxisX;
            // Math.Round rounds halves to even, so 100.5 becomes 100 and 101.5 becomes 102.
            if (axisx.CoordToValue((int)System.Math.Round(xcoord), out x, false, true))
            {
                xvalue = x;
            }

            return xvalue;
        }

        /// <summary>
        /// occurs when the X-Axis Range changed according to any events
        /// </summary>
        public event RangeChangedHandler RangeChanged;
        /// <summary>
        /// cancelRendering is by ref, so the value a handler leaves in it flows back through
        /// _Axis_RangeChanged to the chart.
        /// </summary>
        public delegate void RangeChangedHandler(AxisX sender, double newMin, double newMax, ref bool cancelRendering);

        /// <summary>
        /// occurs when the Title moved by mouse
        /// </summary>
        public event MouseEventHandler TitleMovedByMouse;

        /// <summary>
        /// occurs when the Units moved by mouse
        /// </summary>
        public event MouseEventHandler UnitsMovedByMouse;

        /// <summary>
        /// Sets the location information of the axis by location (Top ot Bottom)
        /// </summary>
        private void SetLocationInfo(AxisXLocation location)
        {
            // Top puts the title and axis at the top with labels Near; Bottom puts them at the
            // bottom with labels Far. Any other cast value changes nothing.
            switch (location)
            {
                case AxisXLocation.Top:
                    ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Title.VerticalAlign = Arction.WinForms.Charting.XAxisTitleAlignmentVertical.Top;
                    ((Arction.WinForms.Charting.Axes.AxisX)_Axis).VerticalAlign = Arction.WinForms.Charting.AlignmentVertical.Top;
                    ((Arction.WinForms.Charting.Axes.AxisX)_Axis).LabelsPosition = Arction.WinForms.Charting.Alignment.Near;
                    break;
                case AxisXLocation.Bottom:
                    ((Arction.WinForms.Charting.Axes.AxisX)_Axis).Title.VerticalAlign = Arction.WinForms.Charting.XAxisTitleAlignmentVertical.Bottom;
                    ((Arction.WinForms.Charting.Axes.AxisX)_Axis).VerticalAlign = Arction.WinForms.Charting.AlignmentVertical.Bottom;
                    ((Arction.WinForms.Charting.Axes.AxisX)_Axis).LabelsPosition = Arction.WinForms.Charting.Alignment.Far;
                    break;
                default:
                    break;
            }
        }
    }
}
