/*
 * Wraps a chart library axis object behind WPF dependency properties, so the axis can be
 * configured, bound and watched like any WPF object. Setting a property runs a static change
 * callback. That callback casts the owner to AxisBase and forwards the old and new values to a
 * typed instance handler. Most handlers copy the new value onto the wrapped library axis, if one
 * has been assigned, between BeginUpdate and EndUpdate, and then raise that property's own changed
 * event. The wrapped axis is held in _axis, which a subclass supplies through _Axis and Dispose
 * clears; until it is set, values are only stored. Custom ticks live in an observable collection
 * whose change handler attaches ticks to this axis and detaches them.
 */
using System.Linq;
using System.Windows;
using System.ComponentModel;
using Arction.WinForms.Charting.Axes;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using GraphLib.Common;


namespace GraphLib.Axis
{
    /// <summary>
    /// Values set while no library axis is assigned stay only in the dependency properties. WPF
    /// runs change callbacks only when a value really changes, so setting the same value again will
    /// not call the Set*Property methods. Code that later assigns _Axis therefore has to carry the
    /// stored values over to the new axis itself.
    /// </summary>
    public class AxisBase : DependencyObject, IAxis
    {
        #region private/protected variable

        /// <summary>
        /// The wrapped library axis. It is null from construction until a subclass assigns _Axis,
        /// and null again after Dispose. Every Set*Property method and InvalidateCustomTicks test
        /// it and leave the chart alone while it is null.
        /// </summary>
        private Arction.WinForms.Charting.Axes.AxisBase _axis = null;

        #endregion


        #region private/protected routine

        #endregion

        #region dependency property

        /// <summary>
        /// Each default passed to PropertyMetadata must be exactly the registered type, otherwise
        /// Register throws; that is why the numeric defaults below carry explicit casts.
        /// Reference-type defaults are null, and the constructor replaces them with objects made
        /// per instance, because a metadata default object would be shared by every AxisBase.
        /// </summary>
        public static readonly DependencyProperty IDProperty =
            DependencyProperty.Register("ID", typeof(string), typeof(AxisBase),
            new PropertyMetadata(null, OnIDPropertyChanged));

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(GraphLib.Common.LabelStyle), typeof(AxisBase),
            new PropertyMetadata(null, OnLabelPropertyChanged));

        public static readonly DependencyProperty LineStyleProperty =
            DependencyProperty.Register("LineStyle", typeof(GraphLib.Common.LineStyleBase), typeof(AxisBase),
            new PropertyMetadata(null, OnLineStylePropertyChanged));


        /// <summary>
        /// The metadata default 0.0 equals the constructor's Minimum, so that assignment is not a
        /// change and the callback does not run for it. Maximum, by contrast, goes from 0.0 to 10
        /// in the constructor and does run its callback.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(AxisBase),
            new PropertyMetadata((double)0.0, OnMinimumPropertyChanged));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(AxisBase),
            new PropertyMetadata((double)0.0, OnMaximumPropertyChanged));

        public static readonly DependencyProperty MajorDivCountProperty =
            DependencyProperty.Register("MajorDivCount", typeof(int), typeof(AxisBase),
            new PropertyMetadata((int)0, OnMajorDivCountPropertyChanged));

        public static readonly DependencyProperty MinorDivCountProperty =
            DependencyProperty.Register("MinorDivCount", typeof(int), typeof(AxisBase),
            new PropertyMetadata((int)0, OnMinorDivCountPropertyChanged));

        public static readonly DependencyProperty MajorGridProperty =
            DependencyProperty.Register("MajorGrid", typeof(GridOptions), typeof(AxisBase),
            new PropertyMetadata(null, OnMajorGridPropertyChanged));

        public static readonly DependencyProperty MinorGridProperty =
            DependencyProperty.Register("MinorGrid", typeof(GridOptions), typeof(AxisBase),
            new PropertyMetadata(null, OnMinorGridPropertyChanged));

        /// <summary>
        /// Unlike most properties, the two tick-style properties are only stored and announced.
        /// Their instance handlers write nothing to the wrapped axis.
        /// </summary>
        public static readonly DependencyProperty MajorTickStyleProperty =
            DependencyProperty.Register("MajorTickStyle", typeof(AxisTickStyle), typeof(AxisBase),
            new PropertyMetadata(null, OnMajorTickStylePropertyChanged));

        public static readonly DependencyProperty MinorTickStyleProperty =
            DependencyProperty.Register("MinorTickStyle", typeof(AxisTickStyle), typeof(AxisBase),
            new PropertyMetadata(null, OnMinorTickStylePropertyChanged));

        public static readonly DependencyProperty LabelsNumberFormatProperty =
            DependencyProperty.Register("LabelsNumberFormat", typeof(string), typeof(AxisBase),
            new PropertyMetadata(null, OnLabelsNumberFormatPropertyChanged));

        public static readonly DependencyProperty CustomTicksEnabledProperty =
            DependencyProperty.Register("CustomTicksEnabled", typeof(bool), typeof(AxisBase),
            new PropertyMetadata((bool)false, OnCustomTicksEnabledPropertyChanged));

        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(AxisBase),
            new PropertyMetadata((bool)false, OnVisiblePropertyChanged));

        public static readonly DependencyProperty MouseInteractionProperty =
            DependencyProperty.Register("MouseInteraction", typeof(bool), typeof(AxisBase),
            new PropertyMetadata((bool)false, OnMouseInteractionPropertyChanged));

        /// <summary>
        /// MouseHighlight, ScaleType and LogLabelsType reach the library by casting one enum to
        /// another, which converts by underlying number. Each GraphLib member must therefore keep
        /// the same numeric value as its library counterpart.
        /// </summary>
        public static readonly DependencyProperty MouseHighlightProperty =
            DependencyProperty.Register("MouseHighlight", typeof(GraphLib.Common.MouseOverHighlight), typeof(AxisBase),
            new PropertyMetadata(GraphLib.Common.MouseOverHighlight.None, OnMouseHighlightPropertyChanged));

        public static readonly DependencyProperty ScaleTypeProperty =
            DependencyProperty.Register("ScaleType", typeof(ScaleType), typeof(AxisBase),
            new PropertyMetadata(ScaleType.Linear, OnScaleTypePropertyChanged));

        /// <summary>
        /// Registered with 0.0 but set to 10 by the constructor, so a new axis reports a base of 10
        /// and this callback runs once during construction.
        /// </summary>
        public static readonly DependencyProperty LogBaseProperty =
            DependencyProperty.Register("LogBase", typeof(double), typeof(AxisBase),
            new PropertyMetadata((double)0.0, OnLogBasePropertyChanged));

        public static readonly DependencyProperty LogLabelsTypeProperty =
            DependencyProperty.Register("LogLabelsType", typeof(LogLabelsType), typeof(AxisBase),
            new PropertyMetadata(LogLabelsType.Log10Exponential, OnLogLabelsTypePropertyChanged));

        public static readonly DependencyProperty LogZeroClampProperty =
            DependencyProperty.Register("LogZeroClamp", typeof(double), typeof(AxisBase),
            new PropertyMetadata((double)0.0, OnLogZeroClampPropertyChanged));

        #endregion

        #region property

        /// <summary>
        /// _Axis
        /// </summary>
        protected Arction.WinForms.Charting.Axes.AxisBase _Axis
        {
            get { return _axis; }
            // Assigning here only stores the reference. No current property value is pushed onto
            // the new axis by this setter.
            set { _axis = value; }
        }


        #endregion

        /********************************************************************************/

        #region construct and destruct

        public AxisBase()
        {
            // These assignments run while _axis is still null, so each callback that fires only
            // stores the value and raises an event that has no subscribers yet. Values equal to
            // their metadata default cause no callback at all: Minimum, CustomTicksEnabled,
            // MouseInteraction, MouseHighlight, ScaleType and LogLabelsType.
            ID = "";
            // Each instance gets its own style and grid objects, so two axes never share one
            // mutable LabelStyle, LineStyleBase or GridOptions.
            Label = new GraphLib.Common.LabelStyle();
            LineStyle = new GraphLib.Common.LineStyleBase();
            Minimum = (double)0;
            Maximum = (double)10;
            MajorDivCount = (int)1;
            MinorDivCount = (int)1;
            MajorGrid = new GridOptions();
            MinorGrid = new GridOptions();
            MajorTickStyle = new AxisTickStyle();
            MinorTickStyle = new AxisTickStyle();
            LabelsNumberFormat = "0.0";
            CustomTicksEnabled = false;
            Visible = true;
            MouseInteraction = false;
            MouseHighlight = GraphLib.Common.MouseOverHighlight.None;
            ScaleType = ScaleType.Linear;
            LogBase = (double)10;
            LogLabelsType = LogLabelsType.Log10Exponential;
            LogZeroClamp = (double)1;
            // The collection is created and subscribed before anything can be added, so every
            // later insertion or removal reaches customaxistick_CollectionChanged. It is stored as
            // Collection<CustomAxisTick>, and Dispose casts it back to
            // ObservableCollection<CustomAxisTick> to unsubscribe.
            ObservableCollectionEx<CustomAxisTick> co = new ObservableCollectionEx<CustomAxisTick>();
            co.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(customaxistick_CollectionChanged);
            _customticks = co;
        }


        #endregion

        #region ID property

        public string ID
        {
            // The getters cast GetValue to the registered type. WPF stores only values of that
            // type, so the casts hold, and the value-type getters never see null.
            get { return (string)GetValue(IDProperty); }
            set { SetValue(IDProperty, value); }
        }

        /// <summary>
        /// WPF calls this only when the stored value changes. It casts the owner to AxisBase and
        /// hands typed old and new values to the instance overload of the same name. Every property
        /// below repeats this shape.
        /// </summary>
        private static void OnIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            string oldv = (string)e.OldValue;
            string newv = (string)e.NewValue;
            c.OnIDPropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Virtual and with no push to the axis: ID is only stored and announced. An override that
        /// does not call base suppresses IDChanged.
        /// </summary>
        protected virtual void OnIDPropertyChanged(string oldValue, string newValue)
        {
            // The catch rethrows unchanged, so an exception from a subscriber propagates out of
            // SetValue to whatever code set the property. The same holds for every handler below.
            try
            {
                if (IDChanged != null)
                {
                    IDChanged(this, new PropertyChangedEventArgs("ID"));
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Raised with the property name "ID". This includes the constructor's change from the null
        /// default to the empty string, though no handler can be attached that early.
        /// </summary>
        public event PropertyChangedEventHandler IDChanged;

        #endregion


        #region Label property

        public GraphLib.Common.LabelStyle Label
        {
            get { return (GraphLib.Common.LabelStyle)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        private static void OnLabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            GraphLib.Common.LabelStyle oldv = (GraphLib.Common.LabelStyle)e.OldValue;
            GraphLib.Common.LabelStyle newv = (GraphLib.Common.LabelStyle)e.NewValue;
            c.OnLabelPropertyChanged(oldv, newv);
        }

        /// <summary>
        /// The style is pushed to the axis before LabelChanged is raised, so subscribers already
        /// see the updated axis.
        /// </summary>
        private void OnLabelPropertyChanged(GraphLib.Common.LabelStyle oldValue, GraphLib.Common.LabelStyle newValue)
        {
            SetLabelProperty(newValue);

            try
            {
                if (LabelChanged != null)
                {
                    LabelChanged(this, new PropertyChangedEventArgs("Label"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Copies colour, font, angle and visibility from the style onto the axis, using the
        /// style's values at the moment this runs. Setting Label to null skips the push and leaves
        /// the axis with its previous label settings, but LabelChanged still fires.
        /// </summary>
        private void SetLabelProperty(GraphLib.Common.LabelStyle newValue)
        {
            if (_axis != null && newValue != null)
            {
                BeginUpdate();
                _axis.LabelsColor = newValue.Color;
                // Util.ConvertFontStyle turns the GraphLib font description into the font type the
                // library axis takes.
                _axis.LabelsFont = Util.ConvertFontStyle(newValue.Font);
                _axis.LabelsAngle = newValue.Angle;
                _axis.LabelsVisible = newValue.Visible;
                EndUpdate();
            }
        }


        /// <summary>
        /// Like the other per-property events, this carries the property name in
        /// PropertyChangedEventArgs and is raised after the wrapped axis has been written.
        /// </summary>
        public event PropertyChangedEventHandler LabelChanged;

        #endregion


        #region LineStyle property

        public GraphLib.Common.LineStyleBase LineStyle
        {
            get { return (GraphLib.Common.LineStyleBase)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }
        }

        private static void OnLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            GraphLib.Common.LineStyleBase oldv = (GraphLib.Common.LineStyleBase)e.OldValue;
            GraphLib.Common.LineStyleBase newv = (GraphLib.Common.LineStyleBase)e.NewValue;
            c.OnLineStylePropertyChanged(oldv, newv);
        }

        private void OnLineStylePropertyChanged(GraphLib.Common.LineStyleBase oldValue, GraphLib.Common.LineStyleBase newValue)
        {
            SetLineStyleProperty(newValue);

            try
            {
                if (LineStyleChanged != null)
                {
                    LineStyleChanged(this, new PropertyChangedEventArgs("LineStyle"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The style's Width becomes the axis line thickness. A null LineStyle is skipped in the
        /// same way as a null Label, while the event still fires.
        /// </summary>
        private void SetLineStyleProperty(GraphLib.Common.LineStyleBase newValue)
        {
            if (_axis != null && newValue != null)
            {
                BeginUpdate();
                _axis.AxisColor = newValue.Color;
                _axis.AxisThickness = newValue.Width;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler LineStyleChanged;

        #endregion


        #region Minimum property

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        private static void OnMinimumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            double oldv = (double)e.OldValue;
            double newv = (double)e.NewValue;
            c.OnMinimumPropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Minimum is not checked against Maximum here. The two bounds go to the library one at a
        /// time, each in its own BeginUpdate/EndUpdate pair. Moving a range from 0..10 to 20..30 by
        /// setting Minimum first therefore briefly gives the axis 20..10.
        /// </summary>
        private void OnMinimumPropertyChanged(double oldValue, double newValue)
        {
            SetMinimumProperty(newValue);

            try
            {
                if (MinimumChanged != null)
                {
                    MinimumChanged(this, new PropertyChangedEventArgs("Minimum"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// A value type, so there is no null test as the reference-type properties have; only the
        /// presence of the axis is checked.
        /// </summary>
        private void SetMinimumProperty(double newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.Minimum = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MinimumChanged;

        #endregion


        #region Maximum property

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        private static void OnMaximumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            double oldv = (double)e.OldValue;
            double newv = (double)e.NewValue;
            c.OnMaximumPropertyChanged(oldv, newv);
        }

        private void OnMaximumPropertyChanged(double oldValue, double newValue)
        {
            // Same order as Minimum: axis first, then MaximumChanged. See the Minimum handler for
            // what happens when both bounds move.
            SetMaximumProperty(newValue);

            try
            {
                if (MaximumChanged != null)
                {
                    MaximumChanged(this, new PropertyChangedEventArgs("Maximum"));
                }
            }
            catch
            {
                throw;
            }
        }

        private void SetMaximumProperty(double newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.Maximum = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MaximumChanged;

        #endregion


        #region MajorDivCount property

        public int MajorDivCount
        {
            get { return (int)GetValue(MajorDivCountProperty); }
            set { SetValue(MajorDivCountProperty, value); }
        }

        private static void OnMajorDivCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            int oldv = (int)e.OldValue;
            int newv = (int)e.NewValue;
            c.OnMajorDivCountPropertyChanged(oldv, newv);
        }

        private void OnMajorDivCountPropertyChanged(int oldValue, int newValue)
        {
            SetMajorDivCountProperty(newValue);

            try
            {
                if (MajorDivCountChanged != null)
                {
                    MajorDivCountChanged(this, new PropertyChangedEventArgs("MajorDivCount"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The count is passed to the library as is. Zero or negative values are not rejected here.
        /// </summary>
        private void SetMajorDivCountProperty(int newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.MajorDivCount = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MajorDivCountChanged;

        #endregion


        #region MinorDivCount property

        public int MinorDivCount
        {
            get { return (int)GetValue(MinorDivCountProperty); }
            set { SetValue(MinorDivCountProperty, value); }
        }

        private static void OnMinorDivCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            int oldv = (int)e.OldValue;
            int newv = (int)e.NewValue;
            c.OnMinorDivCountPropertyChanged(oldv, newv);
        }

        private void OnMinorDivCountPropertyChanged(int oldValue, int newValue)
        {
            SetMinorDivCountProperty(newValue);

            try
            {
                if (MinorDivCountChanged != null)
                {
                    MinorDivCountChanged(this, new PropertyChangedEventArgs("MinorDivCount"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Like MajorDivCount, forwarded without a range check. The constructor's 1 replaces the
        /// metadata default 0, so this runs once at construction with no axis yet.
        /// </summary>
        private void SetMinorDivCountProperty(int newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.MinorDivCount = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MinorDivCountChanged;

        #endregion


        #region MajorGrid

        public GridOptions MajorGrid
        {
            get { return (GridOptions)GetValue(MajorGridProperty); }
            set { SetValue(MajorGridProperty, value); }
        }

        private static void OnMajorGridPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            GridOptions oldv = (GridOptions)e.OldValue;
            GridOptions newv = (GridOptions)e.NewValue;
            c.OnMajorGridPropertyChanged(oldv, newv);
        }

        private void OnMajorGridPropertyChanged(GridOptions oldValue, GridOptions newValue)
        {
            SetMajorGridProperty(newValue);

            try
            {
                if (MajorGridChanged != null)
                {
                    MajorGridChanged(this, new PropertyChangedEventArgs("MajorGrid"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Util.ConvertGridOptions turns the GraphLib options into the library's grid type, and the
        /// result replaces the axis's major grid as a whole. A null MajorGrid is skipped.
        /// </summary>
        private void SetMajorGridProperty(GridOptions newValue)
        {
            if (_axis != null && newValue != null)
            {
                BeginUpdate();
                _axis.MajorGrid = Util.ConvertGridOptions(newValue);
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MajorGridChanged;

        #endregion


        #region MinorGrid

        public GridOptions MinorGrid
        {
            get { return (GridOptions)GetValue(MinorGridProperty); }
            set { SetValue(MinorGridProperty, value); }
        }

        private static void OnMinorGridPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            GridOptions oldv = (GridOptions)e.OldValue;
            GridOptions newv = (GridOptions)e.NewValue;
            c.OnMinorGridPropertyChanged(oldv, newv);
        }

        private void OnMinorGridPropertyChanged(GridOptions oldValue, GridOptions newValue)
        {
            SetMinorGridProperty(newValue);

            try
            {
                if (MinorGridChanged != null)
                {
                    MinorGridChanged(this, new PropertyChangedEventArgs("MinorGrid"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same conversion and null rule as the major grid, applied to the minor grid.
        /// </summary>
        private void SetMinorGridProperty(GridOptions newValue)
        {
            if (_axis != null && newValue != null)
            {
                BeginUpdate();
                _axis.MinorGrid = Util.ConvertGridOptions(newValue);
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MinorGridChanged;

        #endregion


        #region MajorTickStyle

        public AxisTickStyle MajorTickStyle
        {
            get { return (AxisTickStyle)GetValue(MajorTickStyleProperty); }
            set { SetValue(MajorTickStyleProperty, value); }
        }

        /// <summary>
        /// Protected, unlike the other static callbacks, but otherwise the same forwarder.
        /// </summary>
        protected static void OnMajorTickStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            AxisTickStyle oldv = (AxisTickStyle)e.OldValue;
            AxisTickStyle newv = (AxisTickStyle)e.NewValue;
            c.OnMajorTickStylePropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Only raises MajorTickStyleChanged; nothing is written to _axis. Any tick styling on the
        /// chart has to come from an override of this method or from code that reads
        /// MajorTickStyle.
        /// </summary>
        protected virtual void OnMajorTickStylePropertyChanged(AxisTickStyle oldValue, AxisTickStyle newValue)
        {
            try
            {
                if (MajorTickStyleChanged != null)
                {
                    MajorTickStyleChanged(this, new PropertyChangedEventArgs("MajorTickStyle"));
                }
            }
            catch
            {
                throw;
            }
        }


        public event PropertyChangedEventHandler MajorTickStyleChanged;

        #endregion

        #region MinorTickStyle

        public AxisTickStyle MinorTickStyle
        {
            get { return (AxisTickStyle)GetValue(MinorTickStyleProperty); }
            set { SetValue(MinorTickStyleProperty, value); }
        }

        private static void OnMinorTickStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            AxisTickStyle oldv = (AxisTickStyle)e.OldValue;
            AxisTickStyle newv = (AxisTickStyle)e.NewValue;
            c.OnMinorTickStylePropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Same as the major variant: the event is raised, and the axis is not written.
        /// </summary>
        protected virtual void OnMinorTickStylePropertyChanged(AxisTickStyle oldValue, AxisTickStyle newValue)
        {
            try
            {
                if (MinorTickStyleChanged != null)
                {
                    MinorTickStyleChanged(this, new PropertyChangedEventArgs("MinorTickStyle"));
                }
            }
            catch
            {
                throw;
            }
        }


        public event PropertyChangedEventHandler MinorTickStyleChanged;

        #endregion


        #region LabelsNumberFormat

        public string LabelsNumberFormat
        {
            get { return (string)GetValue(LabelsNumberFormatProperty); }
            set { SetValue(LabelsNumberFormatProperty, value); }
        }

        private static void OnLabelsNumberFormatPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            string oldv = (string)e.OldValue;
            string newv = (string)e.NewValue;
            c.OnLabelsNumberFormatPropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Virtual. An override that skips base loses both the push of the format string to the
        /// axis and the LabelsNumberFormatChanged event.
        /// </summary>
        protected virtual void OnLabelsNumberFormatPropertyChanged(string oldValue, string newValue)
        {
            SetLabelsNumberFormatProperty(newValue);

            try
            {
                if (LabelsNumberFormatChanged != null)
                {
                    LabelsNumberFormatChanged(this, new PropertyChangedEventArgs("LabelsNumberFormat"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Only _axis is null-checked, so a null format string is passed through to the library.
        /// </summary>
        private void SetLabelsNumberFormatProperty(string newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.LabelsNumberFormat = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler LabelsNumberFormatChanged;

        #endregion


        #region CustomTicksEnabled

        public bool CustomTicksEnabled
        {
            get { return (bool)GetValue(CustomTicksEnabledProperty); }
            set { SetValue(CustomTicksEnabledProperty, value); }
        }

        private static void OnCustomTicksEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            bool oldv = (bool)e.OldValue;
            bool newv = (bool)e.NewValue;
            c.OnCustomTicksEnabledPropertyChanged(oldv, newv);
        }

        /// <summary>
        /// This switches only the library's custom-tick mode. The tick list itself is kept in step
        /// through the CustomTicks collection.
        /// </summary>
        private void OnCustomTicksEnabledPropertyChanged(bool oldValue, bool newValue)
        {
            SetCustomTicksEnabledProperty(newValue);

            try
            {
                if (CustomTicksEnabledChanged != null)
                {
                    CustomTicksEnabledChanged(this, new PropertyChangedEventArgs("CustomTicksEnabled"));
                }
            }
            catch
            {
                throw;
            }
        }

        private void SetCustomTicksEnabledProperty(bool newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.CustomTicksEnabled = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler CustomTicksEnabledChanged;

        #endregion


        #region CustomTicks

        /// <summary>
        /// Created once in the constructor and never reassigned in this class. It is exposed
        /// without a setter, so callers edit its contents rather than swap the collection, which
        /// keeps the change subscription attached.
        /// </summary>
        private Collection<CustomAxisTick> _customticks = null;


        public Collection<CustomAxisTick> CustomTicks
        {
            get { return _customticks; }
        }


        /// <summary>
        /// Every new item is attached through AddToAxis and every departing item detached through
        /// RemoveFromAxis. For a Replace both lists are present, so the new tick is added before
        /// the old one is removed. OfType skips null entries. A notification with no OldItems, as a
        /// standard Reset from Clear carries, detaches nothing.
        /// </summary>
        private void customaxistick_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add Value tasks
            if (e.NewItems != null)
            {
                foreach (CustomAxisTick cat in e.NewItems.OfType<CustomAxisTick>())
                {
                    // Called whether or not a library axis exists yet. AddToAxis receives this
                    // wrapper, not the library axis.
                    cat.AddToAxis(this);
                }
            }

            // Remove value task
            if (e.OldItems != null)
            {
                foreach (CustomAxisTick cat in e.OldItems.OfType<CustomAxisTick>())
                {
                    cat.RemoveFromAxis(this);
                }
            }            
        }

        
        #endregion


        #region maintain language

        #region Visible

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            bool oldv = (bool)e.OldValue;
            bool newv = (bool)e.NewValue;
            c.OnVisiblePropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Registered with false but set to true by the constructor, so every new axis starts
        /// visible and this path runs once during construction.
        /// </summary>
        private void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            SetVisibleProperty(newValue);

            try
            {
                if (VisibleChanged != null)
                {
                    VisibleChanged(this, new PropertyChangedEventArgs("Visible"));
                }
            }
            catch
            {
                throw;
            }
        }

        private void SetVisibleProperty(bool newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.Visible = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler VisibleChanged;

        #endregion

        #region MouseInteraction

        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }

        private static void OnMouseInteractionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            bool oldv = (bool)e.OldValue;
            bool newv = (bool)e.NewValue;
            c.OnMouseInteractionPropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Both this handler and SetMouseInteractionProperty are virtual. A subclass can change how
        /// the flag reaches the library and still keep the event by calling base here.
        /// </summary>
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            SetMouseInteractionProperty(newValue);

            try
            {
                if (MouseInteractionChanged != null)
                {
                    MouseInteractionChanged(this, new PropertyChangedEventArgs("MouseInteraction"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Default push: the flag is copied straight onto the axis inside an update bracket.
        /// </summary>
        protected virtual void SetMouseInteractionProperty(bool newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.MouseInteraction = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MouseInteractionChanged;

        #endregion

        #region MouseHighlight

        public GraphLib.Common.MouseOverHighlight MouseHighlight
        {
            get { return (GraphLib.Common.MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }

        private static void OnMouseHighlightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            GraphLib.Common.MouseOverHighlight oldv = (GraphLib.Common.MouseOverHighlight)e.OldValue;
            GraphLib.Common.MouseOverHighlight newv = (GraphLib.Common.MouseOverHighlight)e.NewValue;
            c.OnMouseHighlightPropertyChanged(oldv, newv);
        }

        protected virtual void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            SetMouseHighlightProperty(newValue);

            try
            {
                if (MouseHighlightChanged != null)
                {
                    MouseHighlightChanged(this, new PropertyChangedEventArgs("MouseHighlight"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Converted by numeric cast; see the note at the MouseHighlight registration about
        /// matching enum values.
        /// </summary>
        protected virtual void SetMouseHighlightProperty(GraphLib.Common.MouseOverHighlight newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler MouseHighlightChanged;

        #endregion

        #region ScaleType

        public ScaleType ScaleType
        {
            get { return (ScaleType)GetValue(ScaleTypeProperty); }
            set { SetValue(ScaleTypeProperty, value); }
        }

        private static void OnScaleTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            ScaleType oldv = (ScaleType)e.OldValue;
            ScaleType newv = (ScaleType)e.NewValue;
            c.OnScaleTypePropertyChanged(oldv, newv);
        }

        /// <summary>
        /// Changing the scale type does not touch LogBase, LogLabelsType or LogZeroClamp. Each of
        /// those is pushed on its own whenever it changes.
        /// </summary>
        private void OnScaleTypePropertyChanged(ScaleType oldValue, ScaleType newValue)
        {
            SetScaleTypeProperty(newValue);

            try
            {
                if (ScaleTypeChanged != null)
                {
                    ScaleTypeChanged(this, new PropertyChangedEventArgs("ScaleType"));
                }
            }
            catch
            {
                throw;
            }
        }

        private void SetScaleTypeProperty(ScaleType newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                // Numeric enum cast, like MouseHighlight and LogLabelsType.
                _axis.ScaleType = (Arction.WinForms.Charting.ScaleType)newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler ScaleTypeChanged;

        #endregion

        #region LogBase

        public double LogBase
        {
            get { return (double)GetValue(LogBaseProperty); }
            set { SetValue(LogBaseProperty, value); }
        }

        private static void OnLogBasePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            double oldv = (double)e.OldValue;
            double newv = (double)e.NewValue;
            c.OnLogBasePropertyChanged(oldv, newv);
        }

        private void OnLogBasePropertyChanged(double oldValue, double newValue)
        {
            SetLogBaseProperty(newValue);

            try
            {
                if (LogBaseChanged != null)
                {
                    LogBaseChanged(this, new PropertyChangedEventArgs("LogBase"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The base is passed through without validation. For example, 1 or 0 reaches the library
        /// exactly as given.
        /// </summary>
        private void SetLogBaseProperty(double newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.LogBase = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler LogBaseChanged;

        #endregion

        #region LogLabelsType

        public LogLabelsType LogLabelsType
        {
            get { return (LogLabelsType)GetValue(LogLabelsTypeProperty); }
            set { SetValue(LogLabelsTypeProperty, value); }
        }

        private static void OnLogLabelsTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            LogLabelsType oldv = (LogLabelsType)e.OldValue;
            LogLabelsType newv = (LogLabelsType)e.NewValue;
            c.OnLogLabelsTypePropertyChanged(oldv, newv);
        }

        private void OnLogLabelsTypePropertyChanged(LogLabelsType oldValue, LogLabelsType newValue)
        {
            SetLogLabelsTypeProperty(newValue);

            try
            {
                if (LogLabelsTypeChanged != null)
                {
                    LogLabelsTypeChanged(this, new PropertyChangedEventArgs("LogLabelsType"));
                }
            }
            catch
            {
                throw;
            }
        }

        private void SetLogLabelsTypeProperty(LogLabelsType newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                // Numeric enum cast into the library's label type.
                _axis.LogLabelsType = (Arction.WinForms.Charting.LogLabelsType)newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler LogLabelsTypeChanged;

        #endregion

        #region LogZeroClamp

        public double LogZeroClamp
        {
            get { return (double)GetValue(LogZeroClampProperty); }
            set { SetValue(LogZeroClampProperty, value); }
        }

        private static void OnLogZeroClampPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBase c = (AxisBase)d;
            double oldv = (double)e.OldValue;
            double newv = (double)e.NewValue;
            c.OnLogZeroClampPropertyChanged(oldv, newv);
        }

        private void OnLogZeroClampPropertyChanged(double oldValue, double newValue)
        {
            SetLogZeroClampProperty(newValue);

            try
            {
                if (LogZeroClampChanged != null)
                {
                    LogZeroClampChanged(this, new PropertyChangedEventArgs("LogZeroClamp"));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Forwarded unchanged. The constructor's 1 replaces the metadata default 0.
        /// </summary>
        private void SetLogZeroClampProperty(double newValue)
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.LogZeroClamp = newValue;
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler LogZeroClampChanged;

        #endregion


        #endregion

        /********************************************************************************/

        #region public routine

        internal virtual object LCObject()
        {
            // Returns the wrapped library axis untyped. It is null before _Axis is assigned and
            // after Dispose.
            return _Axis;
        }


        /// <summary>
        /// Does nothing in this class. Being virtual, it leaves the work to a subclass.
        /// </summary>
        internal virtual void Build()
        {
        }

        internal virtual void Dispose()
        {
            // The reference is cleared first, so any property set during or after disposal only
            // updates stored values. Each tick is then disposed but left in the collection, and
            // the change handler is unsubscribed. Removing items afterwards therefore no longer
            // calls RemoveFromAxis. The unsubscription uses a fresh delegate, which still matches
            // because delegates compare equal when target and method match.
            _Axis = null;

            if (CustomTicks != null)
            {
                foreach (CustomAxisTick item in CustomTicks)
                {
                    // Disposes each tick while it is still in the list. The list itself is not
                    // cleared.
                    item.Dispose();
                }
                ((ObservableCollection<CustomAxisTick>)CustomTicks).CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(customaxistick_CollectionChanged);
            }
        }

        /// <summary>
        /// Asks the library to rebuild its custom ticks. This does nothing while no axis is
        /// assigned.
        /// </summary>
        public void InvalidateCustomTicks()
        {
            if (_axis != null)
            {
                BeginUpdate();
                _axis.InvalidateCustomTicks();
                EndUpdate();
            }
        }

        #endregion


        #region protected routine

        /// <summary>
        /// Empty hooks that bracket every write to the wrapped axis in this class. Overriding them
        /// wraps all axis writes in one place.
        /// </summary>
        protected virtual void BeginUpdate()
        {
        }

        protected virtual void EndUpdate()
        {
        }

        /// <summary>
        /// Walks the whole current list and passes each tick to AddToAxis in order, whereas the
        /// collection handler only sees items as they are added. Unlike that handler, it does not
        /// skip null entries, so a null in the list throws here. It does not check _axis either.
        /// </summary>
        protected virtual void BuildCustomTicks()
        {
            foreach (CustomAxisTick item in CustomTicks)
            {
                item.AddToAxis(this);
            }
        }

        #endregion
    }
}
