/*
 * Wraps a LightningChartUltimate control in a DependencyObject, so that title, colors, margins and
 * graph-area gradient can be set as dependency properties, and exposes observable collections of
 * axes, series and figures that are mirrored onto the control. Each property change callback
 * writes the new value into the control between BeginUpdate and EndUpdate, then raises a matching
 * ...Changed event. Adding items to the collections links them to this chart: axes go into fixed
 * slots of the control's XY view, and series and figures are bound to axes by matching IDs.
 * CreateChart must run before anything else, because every setter writes straight to the control.
 * BeginBigUpdate and EndBigUpdate batch many changes, and a resize or the ChartsCreated event
 * re-runs the layout maintenance of axis titles, markers and figures.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;                  // Registry
using System.Windows;
using System.Collections.Specialized;   // NotifyCollectionChangedAction
using System.Diagnostics;               // Debug

using System.IO;
using System.Drawing.Imaging;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views;

using GraphLib.Common;
using GraphLib.Axis;
using GraphLib.Series;
using GraphLib.Marker;
using GraphLib.Figure;
using AxisX = GraphLib.Axis.AxisX;
using AxisY = GraphLib.Axis.AxisY;

namespace GraphLib
{
    /// <summary>
    /// Holds one underlying control in _chart, created by the constructor through CreateChart and
    /// released by Dispose or the finalizer.
    /// </summary>
    public class Chart : DependencyObject
    {
        /// <summary>
        /// Raised from the control's BeforeRendering with this wrapper in place of the control,
        /// plus the render width and height.
        /// </summary>
        public delegate void BeforeRenderingHandler(Chart chart, int width, int height);
        public delegate void AfterRenderingHandler(Chart chart);
        /// <summary>
        /// Compared with the control's own error event, the error type and source object are
        /// dropped; only the description, details, this wrapper and the time stamp are passed on.
        /// </summary>
        public delegate void ChartErrorHandler(string errorDescription, string details, Chart chart, DateTime timeStamp);
        /// <summary>
        /// Signature of the internal ChartsCreated event, which carries no data.
        /// </summary>
        internal delegate void ChartsCreatedEventHandler();

        /// <summary>
        /// The wrapped control. It is null before CreateChart and after Dispose, and BeginUpdate,
        /// EndUpdate and the big-update pair check for that.
        /// </summary>
        LightningChartUltimate _chart = null;

        /// <summary>
        /// Nesting depth of BeginBigUpdate calls. While it is above zero, BeginUpdate and EndUpdate
        /// skip their calls, so individual setters open no update brackets of their own inside a
        /// batch.
        /// </summary>
        int _duringBigUpdateCount = 0;
        /// <summary>
        /// Gates the resize handler. It is set at the end of InitializeLightningChart and again
        /// after the ChartsCreated maintenance.
        /// </summary>
        bool _loaded = false;

        // (FR) : Ajout d'un constructeur
        public Chart(Control parent) { CreateChart(parent); }

        // (FR) : Ajout d'un destructeur
        ~Chart() { Dispose(); }

        #region Dependency Properties

        /// <summary>
        /// The default is null, so Title has no style until InitializeLightningChart assigns a new
        /// ChartTitleStyle. WPF runs the callback only when the stored value changes, so
        /// reassigning the same instance does nothing.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(ChartTitleStyle), typeof(Chart),
            new PropertyMetadata(null, OnTitlePropertyChanged));

        public ChartTitleStyle Title
        {
            get { return (ChartTitleStyle)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Registered in TitleProperty's metadata. WPF calls it with the boxed old and new values,
        /// and it unboxes them and forwards to the instance overload; the other properties below
        /// follow the same pattern.
        /// </summary>
        static void OnTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            ChartTitleStyle oldValue = (ChartTitleStyle)e.OldValue;
            ChartTitleStyle newValue = (ChartTitleStyle)e.NewValue;

            chart.OnTitlePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The control is updated first and listeners are notified afterwards, so TitleChanged
        /// handlers see the new title already applied. The catch rethrows unchanged, so a handler's
        /// exception reaches whoever set Title.
        /// </summary>
        private void OnTitlePropertyChanged(ChartTitleStyle oldValue, ChartTitleStyle newValue)
        {
            SetTitleProperty(newValue);
            try
            {
                if (TitleChanged != null)
                {
                    TitleChanged(this, new PropertyChangedEventArgs("Title"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// Copies every field of the style onto the control's title, so newValue must not be null.
        /// A null Text becomes an empty string. Alignment and MouseHighlight are cast to the
        /// control's enums, so their numeric values must line up. The title drag handler also calls
        /// this directly, because changing the existing style does not fire the property callback.
        /// </summary>
        void SetTitleProperty(ChartTitleStyle newValue)
        {
            BeginUpdate();
            _chart.Title.Color = newValue.Color;
            _chart.Title.Font = GraphLib.Common.Util.ConvertFontStyle(newValue.Font);
            _chart.Title.Angle = newValue.Angle;
            _chart.Title.Visible = newValue.Visible;
            _chart.Title.Text = newValue.Text == null ? "" : newValue.Text;
            _chart.Title.Align = (Arction.WinForms.Charting.ChartTitleAlignment)newValue.Alignment;
            _chart.Title.Offset.X = newValue.OffsetX;
            _chart.Title.Offset.Y = newValue.OffsetY;
            _chart.Title.MouseInteraction = newValue.MouseInteraction;
            _chart.Title.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue.MouseHighlight;
            _chart.Title.MoveByMouse = newValue.MoveByMouse;
            EndUpdate();
        }

        /// <summary>
        /// Raised after each change applied through the Title property. Title drags do not raise
        /// it; they raise TitleMovedByMouse instead.
        /// </summary>
        public event PropertyChangedEventHandler TitleChanged;


        // (FR) : Font du Background du composant
        // Par défaut : Color.Transparent
        public static readonly DependencyProperty BackColorProperty = DependencyProperty.Register("BackColor", typeof(Color), typeof(Chart),
            new PropertyMetadata(Color.Transparent, OnBackColorPropertyChanged));

        /// <summary>
        /// Colors the control's whole background. InitializeLightningChart changes it from the
        /// Transparent default to Black, which runs the callback.
        /// </summary>
        public Color BackColor
        {
            get { return (Color)GetValue(BackColorProperty); }
            set { SetValue(BackColorProperty, value); }
        }

        static void OnBackColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;

            chart.OnBackColorPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Same apply-then-notify order as Title; the existing comment below refers to the
        /// BackColorChanged event.
        /// </summary>
        private void OnBackColorPropertyChanged(Color oldValue, Color newValue)
        {
            SetBackColorProperty(newValue);

            // (FR) : Raise the PropertyChanged event, so the UI knows which value is changing.
            try
            {
                if (BackColorChanged != null)
                {
                    BackColorChanged(this, new PropertyChangedEventArgs("BackColor"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// Writes the control's outer Background.Color, whereas GraphColor writes the XY view's
        /// GraphBackground.Color.
        /// </summary>
        void SetBackColorProperty(Color newValue)
        {
            BeginUpdate();
            _chart.Background.Color = newValue;
            EndUpdate();
        }

        public event PropertyChangedEventHandler BackColorChanged;


        // (FR) : Background en lui même du composant
        // Par défaut : Color.Transparent
        public static readonly DependencyProperty GraphColorProperty = DependencyProperty.Register("GraphColor", typeof(Color), typeof(Chart),
            new PropertyMetadata(Color.Transparent, OnGraphColorPropertyChanged));

        /// <summary>
        /// Color of the XY view's graph area. Startup sets it to Black;
        /// GraphBackgroundGradientColor sets the second color of the same background.
        /// </summary>
        public Color GraphColor
        {
            get { return (Color)GetValue(GraphColorProperty); }
            set { SetValue(GraphColorProperty, value); }
        }

        static void OnGraphColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;

            chart.OnGraphColorPropertyChanged(oldValue, newValue);
        }

        private void OnGraphColorPropertyChanged(Color oldValue, Color newValue)
        {
            SetGraphColorProperty(newValue);
            try
            {
                if (GraphColorChanged != null)
                {
                    GraphColorChanged(this, new PropertyChangedEventArgs("GraphColor"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        void SetGraphColorProperty(Color newValue)
        {
            BeginUpdate();
            _chart.ViewXY.GraphBackground.Color = newValue;
            EndUpdate();
        }

        public event PropertyChangedEventHandler GraphColorChanged;


        // (FR) : Border du Background (le rectangle en lui même)
        // Par défaut : Color.Transparent
        public static readonly DependencyProperty GraphBorderColorProperty = DependencyProperty.Register("GraphBorderColor", typeof(Color), typeof(Chart),
            new PropertyMetadata(Color.Transparent, OnGraphBorderColorPropertyChanged));

        /// <summary>
        /// Startup sets this to White. Because GraphBordersOverSeries is enabled at startup, the
        /// border is drawn over the series.
        /// </summary>
        public Color GraphBorderColor
        {
            get { return (Color)GetValue(GraphBorderColorProperty); }
            set { SetValue(GraphBorderColorProperty, value); }
        }

        static void OnGraphBorderColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;

            chart.OnGraphBorderColorPropertyChanged(oldValue, newValue);
        }

        private void OnGraphBorderColorPropertyChanged(Color oldValue, Color newValue)
        {
            SetGraphBorderColorProperty(newValue);
            try
            {
                if (GraphBorderColorChanged != null)
                {
                    GraphBorderColorChanged(this, new PropertyChangedEventArgs("GraphBorderColor"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        void SetGraphBorderColorProperty(Color newValue)
        {
            BeginUpdate();
            _chart.ViewXY.GraphBorderColor = newValue;
            EndUpdate();
        }

        public event PropertyChangedEventHandler GraphBorderColorChanged;


        // (FR) : Margin du Background
        public static readonly DependencyProperty MarginsProperty = DependencyProperty.Register("Margins", typeof(Padding), typeof(Chart),
            new PropertyMetadata(new Padding(), OnMarginsPropertyChanged));

        /// <summary>
        /// Assigned as a whole Padding to ViewXY.Margins. Startup sets 50 on each side and also
        /// turns AutoAdjustMargins off.
        /// </summary>
        public Padding Margins
        {
            get { return (Padding)GetValue(MarginsProperty); }
            set { SetValue(MarginsProperty, value); }
        }

        static void OnMarginsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            Padding oldValue = (Padding)e.OldValue;
            Padding newValue = (Padding)e.NewValue;

            chart.OnMarginsPropertyChanged(oldValue, newValue);
        }

        private void OnMarginsPropertyChanged(Padding oldValue, Padding newValue)
        {
            SetMarginsProperty(newValue);
            try
            {
                if (MarginsChanged != null)
                {
                    MarginsChanged(this, new PropertyChangedEventArgs("Margins"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        void SetMarginsProperty(Padding newValue)
        {
            BeginUpdate();
            _chart.ViewXY.Margins = newValue;
            EndUpdate();
        }

        public event PropertyChangedEventHandler MarginsChanged;

        #endregion // Dependency Properties

        #region Axes (XAxes/YAxes)

        /// <summary>
        /// Assigned in InitializeCollections as an ObservableCollectionEx, so adding or removing
        /// through XAxes raises xaxes_CollectionChanged. The field is null before that.
        /// </summary>
        Collection<AxisX> _xaxes;
        public Collection<AxisX> XAxes { get { return _xaxes; } }

        /// <summary>
        /// New axes are attached and placed before removed ones are hidden; series and figures use
        /// the opposite order. OfType skips items that are not AxisX. Parent is set before
        /// AddXAxisToChartArea, so it is already in place when SetXAxis calls Build.
        /// </summary>
        void xaxes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AxisX axis in e.NewItems.OfType<AxisX>())
                {
                    axis.Parent = this;
                    AddXAxisToChartArea(axis);
                }
            }

            if (e.OldItems != null)
            {
                foreach (AxisX axis in e.OldItems.OfType<AxisX>())
                {
                    RemoveXAxisFromChartArea(axis);
                }
            }
        }

        /// <summary>
        /// Subscribes before placing, so later changes to Location move the axis through
        /// AxisXLocationChanged.
        /// </summary>
        void AddXAxisToChartArea(AxisX xaxis)
        {
            xaxis.LocationChanged += AxisXLocationChanged;

            SetXAxis(xaxis);
        }

        /// <summary>
        /// Removal only hides the underlying axis object and stops listening for location changes.
        /// It does not clear the slot in the control's XAxes, so the hidden object stays there
        /// until another axis takes that location.
        /// </summary>
        void RemoveXAxisFromChartArea(AxisX xaxis)
        {
            ((Arction.WinForms.Charting.Axes.AxisBase)xaxis.LCObject()).Visible = false;

            xaxis.LocationChanged -= AxisXLocationChanged;
        }

        /// <summary>
        /// The control's view holds two X axis slots, created hidden in InitializeLightningChart:
        /// index 0 for Bottom and index 1 for Top. Build runs before LCObject is read, and the
        /// result replaces whatever sat in the slot. A second axis with the same Location therefore
        /// displaces the first, and any other Location leaves the view untouched.
        /// </summary>
        void SetXAxis(AxisX xaxis)
        {
            xaxis.Build();

            BeginUpdate();
            switch (xaxis.Location)
            {
                case AxisXLocation.Bottom:  _chart.ViewXY.XAxes[0] = (Arction.WinForms.Charting.Axes.AxisX)xaxis.LCObject(); break;
                case AxisXLocation.Top:     _chart.ViewXY.XAxes[1] = (Arction.WinForms.Charting.Axes.AxisX)xaxis.LCObject(); break;
            }
            EndUpdate();
        }

        /// <summary>
        /// Re-places the axis under its new Location. The slot it left still holds the same object,
        /// now also reachable from the new slot.
        /// </summary>
        void AxisXLocationChanged(object sender, PropertyChangedEventArgs args)
        {
            AxisX xaxis = (AxisX)sender;
            SetXAxis(xaxis);
        }

        /// <summary>
        /// The Y counterpart of _xaxes, assigned in InitializeCollections and null before that.
        /// </summary>
        Collection<AxisY> _yaxes;
        public Collection<AxisY> YAxes { get { return _yaxes; } }

        /// <summary>
        /// Handles new axes before old ones, like the X handler. Items that are not AxisY are
        /// skipped.
        /// </summary>
        void yaxes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AxisY axis in e.NewItems.OfType<AxisY>())
                {
                    axis.Parent = this;
                    AddYAxisToChartArea(axis);
                }
            }

            if (e.OldItems != null)
            {
                foreach (AxisY axis in e.OldItems.OfType<AxisY>())
                {
                    RemoveYAxisFromChartArea(axis);
                }
            }
        }

        /// <summary>
        /// Unlike the X version, this places the axis before subscribing; no location change can
        /// arrive in between, so the result is the same.
        /// </summary>
        void AddYAxisToChartArea(AxisY yaxis)
        {
            SetYAxis(yaxis);

            yaxis.LocationChanged += AxisYLocationChanged;
        }

        /// <summary>
        /// Hides the underlying object and leaves it in its slot in the control's YAxes.
        /// </summary>
        void RemoveYAxisFromChartArea(AxisY yaxis)
        {
            yaxis.LocationChanged -= AxisYLocationChanged;

            ((Arction.WinForms.Charting.Axes.AxisBase)yaxis.LCObject()).Visible = false;
        }

        /// <summary>
        /// Slot 0 is Left and slot 1 is Right, the two hidden placeholders added at startup. Any
        /// other Location places nothing, and an axis with a location already taken replaces the
        /// occupant.
        /// </summary>
        void SetYAxis(AxisY yaxis)
        {
            yaxis.Build();

            BeginUpdate();
            switch (yaxis.Location)
            {
                case AxisYLocation.Left:    _chart.ViewXY.YAxes[0] = (Arction.WinForms.Charting.Axes.AxisY)yaxis.LCObject(); break;
                case AxisYLocation.Right:   _chart.ViewXY.YAxes[1] = (Arction.WinForms.Charting.Axes.AxisY)yaxis.LCObject(); break;
            }
            EndUpdate();
        }

        /// <summary>
        /// Moves the axis to the slot for its new Location; the old slot is not cleared.
        /// </summary>
        void AxisYLocationChanged(object sender, PropertyChangedEventArgs args)
        {
            AxisY yaxis = (AxisY)sender;
            SetYAxis(yaxis);
        }

        #endregion // Axes (XAxes/YAxes)

        #region Series / Figures

        /// <summary>
        /// Observable collection of series. Each item must derive from SeriesBase, because the
        /// change handler and MaintenanceMarkerAndFigureSize cast to it.
        /// </summary>
        Collection<ISeries> _series;
        public Collection<ISeries> Series { get { return _series; } }

        /// <summary>
        /// Old items are detached before new ones are attached, so a replaced series has dropped
        /// its handlers before its successor binds. Only items listed in OldItems are detached, so
        /// an event without OldItems detaches nothing. For any action except Replace,
        /// OnGlobalSeriesIndexesInvalidated is called; it has an empty body.
        /// </summary>
        void series_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ISeries series in e.OldItems)
                {
                    RemoveSeriesFromChart(series);
                    ((SeriesBase)series).RemoveFromChart(this);
                }
            }

            if (e.NewItems != null)
            {
                foreach (ISeries series in e.NewItems)
                {
                    AddSeriesToChart(series);
                    ((SeriesBase)series).AddToChart(this);
                }
            }

            if (e.Action != NotifyCollectionChangedAction.Replace)
            {
                OnGlobalSeriesIndexesInvalidated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only unsubscribes the ID handlers. The series keeps whatever XAxis and YAxis it was last
        /// given.
        /// </summary>
        void RemoveSeriesFromChart(ISeries series)
        {
            series.XAxisIDChanged -= SeriesXAxisIDChanged;
            series.YAxisIDChanged -= SeriesYAxisIDChanged;
        }

        /// <summary>
        /// Binds the axes first, then listens for ID changes. Only axes already in XAxes and YAxes
        /// can be found, and adding a matching axis later does not rebind series that are already
        /// present.
        /// </summary>
        void AddSeriesToChart(ISeries series)
        {
            SetXAxisToSeries(series);
            SetYAxisToSeries(series);
            series.XAxisIDChanged += SeriesXAxisIDChanged;
            series.YAxisIDChanged += SeriesYAxisIDChanged;
        }

        void OnGlobalSeriesIndexesInvalidated(object sender, EventArgs args)
        {
            // This event will be triggered after tag series have been removed from the collection.
        }

        void SeriesXAxisIDChanged(object sender, PropertyChangedEventArgs args)
        {
            ISeries series = (ISeries)sender;
            SetXAxisToSeries(series);
        }

        /// <summary>
        /// Searches XAxes in order for the first axis whose ID equals XAxisID, using C# ordinal
        /// string equality. A null or empty ID returns at once, and no match leaves series.XAxis
        /// unchanged. Example: with XAxisID "A" and axis IDs "B", "A", "A", the second axis is
        /// bound.
        /// </summary>
        void SetXAxisToSeries(ISeries series)
        {
            string ID = series.XAxisID;
            if (ID == null || ID == "") return;
            foreach (AxisX xaxis in _xaxes)
            {
                if (ID == xaxis.ID)
                {
                    series.XAxis = xaxis;
                    break;
                }
            }
        }

        /// <summary>
        /// Rebinds when a series reports a new YAxisID; a miss keeps the previous Y axis.
        /// </summary>
        void SeriesYAxisIDChanged(object sender, PropertyChangedEventArgs args)
        {
            ISeries series = (ISeries)sender;
            SetYAxisToSeries(series);
        }

        /// <summary>
        /// Same search over YAxes: the first equal ID wins, and a null or empty ID or no match
        /// changes nothing.
        /// </summary>
        void SetYAxisToSeries(ISeries series)
        {
            string ID = series.YAxisID;
            if (ID == null || ID == "") return;
            foreach (AxisY yaxis in _yaxes)
            {
                if (ID == yaxis.ID)
                {
                    series.YAxis = yaxis;
                    break;
                }
            }
        }

        /// <summary>
        /// Observable collection of figures. Each item must derive from FigureBase, because of the
        /// casts in the change handler and in MaintenanceMarkerAndFigureSize.
        /// </summary>
        Collection<IFigure> _figures;
        public Collection<IFigure> Figures { get { return _figures; } }

        /// <summary>
        /// Same shape as the series handler: detach old items, attach new ones, then call the empty
        /// index hook for anything but Replace.
        /// </summary>
        void figures_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (IFigure figure in e.OldItems)
                {
                    RemoveFigureFromChart(figure);
                    ((FigureBase)figure).RemoveFromChart(this);
                }
            }

            if (e.NewItems != null)
            {
                foreach (IFigure figure in e.NewItems)
                {
                    AddFigureToChart(figure);
                    ((FigureBase)figure).AddToChart(this);
                }
            }

            if (e.Action != NotifyCollectionChangedAction.Replace)
            {
                OnGlobalFigureIndexesInvalidated(this, new EventArgs());
            }
        }

        void RemoveFigureFromChart(IFigure figure)
        {
            figure.XAxisIDChanged -= FigureXAxisIDChanged;
            figure.YAxisIDChanged -= FigureYAxisIDChanged;
        }

        /// <summary>
        /// Binds axes by ID before subscribing. As with series, axes added later are not matched
        /// until the figure's ID changes.
        /// </summary>
        void AddFigureToChart(IFigure figure)
        {
            SetXAxisToFigure(figure);
            SetYAxisToFigure(figure);
            figure.XAxisIDChanged += FigureXAxisIDChanged;
            figure.YAxisIDChanged += FigureYAxisIDChanged;
        }

        void OnGlobalFigureIndexesInvalidated(object sender, EventArgs args)
        {
            // This event will be triggered after tag figure have been removed from the collection.
        }

        void FigureXAxisIDChanged(object sender, PropertyChangedEventArgs args)
        {
            IFigure figure = (IFigure)sender;
            SetXAxisToFigure(figure);
        }

        /// <summary>
        /// Unlike the series version, there is no null or empty check. A null XAxisID matches an
        /// axis whose ID is also null, an empty ID matches an axis with an empty ID, and no match
        /// leaves figure.XAxis unchanged.
        /// </summary>
        void SetXAxisToFigure(IFigure figure)
        {
            string ID = figure.XAxisID;
            foreach (AxisX xaxis in _xaxes)
            {
                if (ID == xaxis.ID)
                {
                    figure.XAxis = xaxis;
                    break;
                }
            }
        }

        void FigureYAxisIDChanged(object sender, PropertyChangedEventArgs args)
        {
            IFigure figure = (IFigure)sender;
            SetYAxisToFigure(figure);
        }

        /// <summary>
        /// Same search as SetXAxisToFigure, over YAxes: the first equal ID wins, and null IDs
        /// compare equal to each other.
        /// </summary>
        void SetYAxisToFigure(IFigure figure)
        {
            string ID = figure.YAxisID;
            foreach (AxisY yaxis in _yaxes)
            {
                if (ID == yaxis.ID)
                {
                    figure.YAxis = yaxis;
                    break;
                }
            }
        }

        #endregion // Figures

        #region GraphBackground

        // (FR) : Gradient Color du Background, la couleur pour le second dégradé dans le milieu
        // Par défaut : Color.Transparent
        public static readonly DependencyProperty GraphBackgroundGradientColorProperty = DependencyProperty.Register("GraphBackgroundGradientColor", typeof(Color), typeof(Chart),
            new PropertyMetadata(Color.Transparent, OnGraphBackgroundGradientColorPropertyChanged));

        /// <summary>
        /// Written to GraphBackground.GradientColor, alongside GraphColor, which goes to
        /// GraphBackground.Color.
        /// </summary>
        public Color GraphBackgroundGradientColor
        {
            get { return (Color)GetValue(GraphBackgroundGradientColorProperty); }
            set { SetValue(GraphBackgroundGradientColorProperty, value); }
        }

        static void OnGraphBackgroundGradientColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;

            chart.OnGraphBackgroundGradientColorPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Applies the color, then raises GraphBackgroundGradientColorChanged.
        /// </summary>
        private void OnGraphBackgroundGradientColorPropertyChanged(Color oldValue, Color newValue)
        {
            SetGraphBackgroundGradientColorProperty(newValue);
            try
            {
                if (GraphBackgroundGradientColorChanged != null)
                {
                    GraphBackgroundGradientColorChanged(this, new PropertyChangedEventArgs("GraphBackgroundGradientColor"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        void SetGraphBackgroundGradientColorProperty(Color newValue)
        {
            BeginUpdate();
            _chart.ViewXY.GraphBackground.GradientColor = newValue;
            EndUpdate();
        }

        public event PropertyChangedEventHandler GraphBackgroundGradientColorChanged;

        // (FR) : Gradient Direction in DEGREES, soit les degré dans lequel on doit afficher le rectangle en dégradé
        // Par défaut : 0
        public static readonly DependencyProperty GraphBackgroundGradientDirectionProperty = DependencyProperty.Register("GraphBackgroundGradientDirection", typeof(double), typeof(Chart),
            new PropertyMetadata(0.0, OnGraphBackgroundGradientDirectionPropertyChanged));

        /// <summary>
        /// The registration default is written as 0.0 because WPF rejects a default whose type
        /// differs from the registered double. There is no range check; the value reaches the
        /// control unchanged.
        /// </summary>
        public double GraphBackgroundGradientDirection
        {
            get { return (double)GetValue(GraphBackgroundGradientDirectionProperty); }
            set { SetValue(GraphBackgroundGradientDirectionProperty, value); }
        }

        static void OnGraphBackgroundGradientDirectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;

            chart.OnGraphBackgroundGradientDirectionPropertyChanged(oldValue, newValue);
        }

        private void OnGraphBackgroundGradientDirectionPropertyChanged(double oldValue, double newValue)
        {
            SetGraphBackgroundGradientDirectionProperty(newValue);
            try
            {
                if (GraphBackgroundGradientDirectionChanged != null)
                {
                    GraphBackgroundGradientDirectionChanged(this, new PropertyChangedEventArgs("GraphBackgroundGradientDirection"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        void SetGraphBackgroundGradientDirectionProperty(double newValue)
        {
            BeginUpdate();
            _chart.ViewXY.GraphBackground.GradientDirection = newValue;
            EndUpdate();
        }

        public event PropertyChangedEventHandler GraphBackgroundGradientDirectionChanged;

        // (FR) : Gradient Pattern, soit le Type de dégradé
        // Par défaut : Soild
        public static readonly DependencyProperty GraphBackgroundGradientFillProperty = DependencyProperty.Register("GraphBackgroundGradientFill", typeof(GradientPattern), typeof(Chart),
            new PropertyMetadata(GradientPattern.Soild, OnGraphBackgroundGradientFillPropertyChanged));

        public GradientPattern GraphBackgroundGradientFill
        {
            get { return (GradientPattern)GetValue(GraphBackgroundGradientFillProperty); }
            set { SetValue(GraphBackgroundGradientFillProperty, value); }
        }

        static void OnGraphBackgroundGradientFillPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Chart chart = (Chart)d;

            GradientPattern oldValue = (GradientPattern)e.OldValue;
            GradientPattern newValue = (GradientPattern)e.NewValue;

            chart.OnGraphBackgroundGradientFillPropertyChanged(oldValue, newValue);
        }

        private void OnGraphBackgroundGradientFillPropertyChanged(GradientPattern oldValue, GradientPattern newValue)
        {
            SetGraphBackgroundGradientFillProperty(newValue);
            try
            {
                if (GraphBackgroundGradientFillChanged != null)
                {
                    GraphBackgroundGradientFillChanged(this, new PropertyChangedEventArgs("GraphBackgroundGradientFill"));
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// Translates GraphLib's GradientPattern into the control's GradientFill. Radial becomes
        /// Elliptical and RadialStretched becomes ElStretched; the others map by name. A value
        /// outside the five cases leaves the current fill as it was. Startup sets Solid on the
        /// control directly, matching the Soild default here, so this callback runs only once a
        /// different pattern is assigned.
        /// </summary>
        void SetGraphBackgroundGradientFillProperty(GradientPattern newValue)
        {
            BeginUpdate();
            switch (newValue)
            {
                case GradientPattern.Cylindrical: _chart.ViewXY.GraphBackground.GradientFill = GradientFill.Cylindrical; break;
                case GradientPattern.Linear: _chart.ViewXY.GraphBackground.GradientFill = GradientFill.Linear; break;
                case GradientPattern.Radial: _chart.ViewXY.GraphBackground.GradientFill = GradientFill.Elliptical; break;
                case GradientPattern.RadialStretched: _chart.ViewXY.GraphBackground.GradientFill = GradientFill.ElStretched; break;
                case GradientPattern.Soild: _chart.ViewXY.GraphBackground.GradientFill = GradientFill.Solid; break;
            }
            EndUpdate();
        }

        public event PropertyChangedEventHandler GraphBackgroundGradientFillChanged;

        #endregion GraphBackground

        /// <summary>
        /// Exposes the wrapped control as object to other GraphLib types; it is null after Dispose.
        /// </summary>
        internal object LCObject() { return _chart; }

        /// <summary>
        /// Brackets a single property write. It does nothing when there is no control or while a
        /// BeginBigUpdate batch is open.
        /// </summary>
        internal void BeginUpdate()
        {
            if (_chart == null || _duringBigUpdateCount > 0) return;
            _chart.BeginUpdate();
        }

        /// <summary>
        /// Mirrors BeginUpdate with the same conditions, so each pair either reaches the control
        /// together or not at all, provided the batch state does not change in between.
        /// </summary>
        internal void EndUpdate()
        {
            if (_chart == null || _duringBigUpdateCount > 0) return;
            _chart.EndUpdate();
        }

        /// <summary>
        /// Opens a batch. Calls may nest, and each one opens its own update on the control for
        /// EndBigUpdate to close. Example: Begin, Begin, End, End moves the count 1, 2, 1, 0, with
        /// two BeginUpdate and two EndUpdate calls reaching the control.
        /// </summary>
        public void BeginBigUpdate()
        {
            if (_chart == null) return;
            _duringBigUpdateCount++;
            if (_duringBigUpdateCount > 0)
            {
                _chart.BeginUpdate();
            }
        }

        /// <summary>
        /// Closes one level while the count is positive. An unmatched call at 0 makes no call on
        /// the control; the count drops to -1 and is reset to 0, so later batches still start from
        /// zero.
        /// </summary>
        public void EndBigUpdate()
        {
            if (_chart == null) return;
            if (_duringBigUpdateCount > 0)
            {
                _chart.EndUpdate();
            }
            _duringBigUpdateCount--;
            if (_duringBigUpdateCount == -1) _duringBigUpdateCount = 0;
        }

        /// <summary>
        /// Converts a screen point to axis values: X goes through xaxis and Y through yaxis,
        /// independently. Both axes must be non-null.
        /// </summary>
        public System.Windows.Point CoordToValue(System.Windows.Point coord, AxisX xaxis, AxisY yaxis)
        {
            System.Windows.Point pt = new System.Windows.Point(xaxis.CoordToValue(coord.X), yaxis.CoordToValue(coord.Y));
            return pt;
        }

        /// <summary>
        /// A repeat call finds _chart null and only suppresses finalization again. It is also
        /// called at the start of CreateChart and by the finalizer.
        /// </summary>
        public void Dispose()
        {
            if (_chart != null) { _chart.Dispose(); _chart = null; }
            GC.SuppressFinalize(this);
        }

        // (FR) : Export du ChartGraph au format BMP (Convertisseur)
        public System.Drawing.Image ExportToBmp(int width, int height)
        {
            // The control writes its current image to the stream. Position is reset to 0 so that
            // Image.FromStream reads from the start rather than from the end of the written data.
            MemoryStream stream = new MemoryStream();
            _chart.SaveToStream(stream);
            stream.Position = 0;

            Image image = Image.FromStream(stream);
            // Returns a new Bitmap scaled to width by height, whatever size the control rendered
            // at.
            return new Bitmap(image, width, height);
        }

        #region LightningChartUltimate

        /// <summary>
        /// Order matters: any previous control is released, the new one is parented,
        /// InitializeLightningChart configures it and applies the default property values, and only
        /// then are the axis, series and figure collections created.
        /// </summary>
        protected void CreateChart(Control parent)
        {
            Dispose();
            _chart = new LightningChartUltimate(LicenseKeyStrings.LightningChartUltimate);
            _chart.Parent = parent;
            InitializeLightningChart();
            InitializeCollections();
        }

        /// <summary>
        /// Configuration writes are bracketed by one BeginUpdate/EndUpdate pair. The
        /// dependency-property values are assigned after EndUpdate; each one brackets its own write
        /// through its Set...Property method.
        /// </summary>
        protected void InitializeLightningChart()
        {
            BeginUpdate();

            _chart.Dock = DockStyle.Fill;
            _chart.RenderOptions.FontsQuality = FontsRenderingQuality.HighestStandard;
            // Chosen from the Windows version in the registry by GetFittestRenderingDeviceType.
            _chart.RenderOptions.DeviceType = GetFittestRenderingDeviceType();

            // ViewXY        
            _chart.ViewXY.ZoomPanOptions.MouseWheelZooming = MouseWheelZooming.Disabled;
            // Mouse-button, wheel and modifier-key zoom and pan are all switched off, and
            // InitializeLightningChart_ZoomAndPan sets several of these again.
            _chart.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            _chart.ViewXY.ZoomPanOptions.RightMouseButtonAction = MouseButtonAction.None;
            _chart.ViewXY.ZoomPanOptions.AltEnabled = false;
            _chart.ViewXY.ZoomPanOptions.CtrlEnabled = false;
            _chart.ViewXY.ZoomPanOptions.AxisMouseWheelAction = AxisMouseWheelAction.None;

            // Automatic margin adjustment and axis title placement are off. Margins therefore
            // comes from the Margins property, and axis titles are handled by the wrappers'
            // MaintenanceTitleLocation on load and resize.
            _chart.ViewXY.AxisLayout.AutoAdjustMargins = false;
            _chart.ViewXY.AxisLayout.XAxisAutoPlacement = XAxisAutoPlacement.TopAndBottom;
            _chart.ViewXY.AxisLayout.YAxisAutoPlacement = YAxisAutoPlacement.LeftAndRight;
            _chart.ViewXY.AxisLayout.XAxisTitleAutoPlacement = false;
            _chart.ViewXY.AxisLayout.YAxisTitleAutoPlacement = false;

            _chart.ViewXY.DropOldSeriesData = false;

            _chart.Background.GradientFill = GradientFill.Solid;
            _chart.ViewXY.GraphBackground.GradientFill = GradientFill.Solid;

            _chart.ViewXY.LegendBox.Visible = false;

            // Two hidden placeholder axes per direction are created, so SetXAxis and SetYAxis can
            // assign indexes 0 and 1 without the lists growing.
            _chart.ViewXY.XAxes.Clear();
            _chart.ViewXY.XAxes.Add(new Arction.WinForms.Charting.Axes.AxisX(_chart.ViewXY) { Visible = false });
            _chart.ViewXY.XAxes.Add(new Arction.WinForms.Charting.Axes.AxisX(_chart.ViewXY) { Visible = false });

            _chart.ViewXY.YAxes.Clear();
            _chart.ViewXY.YAxes.Add(new Arction.WinForms.Charting.Axes.AxisY(_chart.ViewXY) { Visible = false });
            _chart.ViewXY.YAxes.Add(new Arction.WinForms.Charting.Axes.AxisY(_chart.ViewXY) { Visible = false });

            _chart.ViewXY.GraphBordersOverSeries = true;

            InitializeLightningChart_ZoomAndPan();

            EndUpdate();

            // Each assignment differs from its registered default (null, Transparent, an empty
            // Padding), so each one runs its change callback and writes through to the control.
            Title = new ChartTitleStyle();
            BackColor = Color.Black;
            GraphColor = Color.Black;
            GraphBorderColor = Color.White;
            Margins = new Padding(50);

            InitializeLightningChart_EventDefinitions();

            // Load-time maintenance waits for the ChartsCreated event, which fires only when
            // RaiseChartsCreatedEvent is called.
            ChartsCreated += new ChartsCreatedEventHandler(_chart_Loaded);
            _loaded = true;
        }

        /// <summary>
        /// Opens the Windows version key read-only, and a missing key gives WindowsForms. A
        /// CurrentMajorVersionNumber of 10 or more gives Direct2D; when that value is absent, the
        /// default -1 falls through. Every other path, including a CurrentVersion of "6.1", returns
        /// WindowsForms.
        /// </summary>
        RendererDeviceType GetFittestRenderingDeviceType()
        {
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", false);
            if (rk == null) return RendererDeviceType.WindowsForms;

            int defaultValue = -1;
            int majorVersion = (int)rk.GetValue("CurrentMajorVersionNumber", defaultValue);
            if (majorVersion >= 10) return RendererDeviceType.Direct2D;

            string notFoundStr = "NotFound";
            string versionStr = (string)rk.GetValue("CurrentVersion", notFoundStr);
            if (versionStr.Equals("6.1")) return RendererDeviceType.WindowsForms;

            return RendererDeviceType.WindowsForms;
        }

        // Zoom, Pan
        void InitializeLightningChart_ZoomAndPan()
        {
            // Leaves the aspect ratio free and disables Y auto-fit, zero-skipping in log fits,
            // touch gestures, right-to-left zoom and every modifier key. PanDirection is Both, but
            // no mouse button is assigned a pan or zoom action.
            _chart.ViewXY.ZoomPanOptions.AltEnabled = false;
            _chart.ViewXY.ZoomPanOptions.AspectRatioOptions.AspectRatio = ViewAspectRatio.Free;
            _chart.ViewXY.ZoomPanOptions.AutoYFit.Enabled = false;
            _chart.ViewXY.ZoomPanOptions.CtrlEnabled = false;
            _chart.ViewXY.ZoomPanOptions.IgnoreZerosInLogFit = false;
            _chart.ViewXY.ZoomPanOptions.LeftMouseButtonAction = MouseButtonAction.None;
            _chart.ViewXY.ZoomPanOptions.MouseWheelZooming = MouseWheelZooming.Disabled;
            _chart.ViewXY.ZoomPanOptions.MultiTouchPanEnabled = false;
            _chart.ViewXY.ZoomPanOptions.MultiTouchZoomEnabled = false;
            _chart.ViewXY.ZoomPanOptions.PanDirection = PanDirection.Both;
            _chart.ViewXY.ZoomPanOptions.RightToLeftZoomAction = RightToLeftZoomActionXY.None;
            _chart.ViewXY.ZoomPanOptions.ShiftEnabled = false;
        }

        /// <summary>
        /// Forwards the control's rendering and error events to this wrapper's events, watches
        /// resizes for layout maintenance, and hooks the title drag.
        /// </summary>
        void InitializeLightningChart_EventDefinitions()
        {
            _chart.BeforeRendering += new LightningChartUltimate.BeforeRenderingEventHandler(_chart_BeforeRendering);
            _chart.AfterRendering += new LightningChartUltimate.AfterRenderingEventHandler(_chart_AfterRendering);
            _chart.ChartError += new LightningChartUltimate.ChartErrorHandler(_chart_ChartError);

            _chart.SizeChanged += new EventHandler(_chart_SizeChanged);

            _chart.Title.MouseDown += _chart_Title_MouseDown;
            _chart.Title.MovedByMouse += _chart_Title_MovedByMouse;
        }

        /// <summary>
        /// Last mouse position seen on the title, in control pixels; each drag step measures its
        /// delta from it.
        /// </summary>
        System.Windows.Point _mousepoint = new System.Windows.Point();
        void _chart_Title_MouseDown(object sender, MouseEventArgs e) { _mousepoint = new System.Windows.Point(e.Location.X, e.Location.Y); }

        /// <summary>
        /// ResetLocation is called on the control's title, and the drag is kept as offsets in the
        /// Title style instead. Example: mouse down at (100, 40) and a move at (112, 35) add 12 to
        /// OffsetX and -5 to OffsetY. Then _mousepoint becomes (112, 35), so the next step is
        /// measured from there. SetTitleProperty is called directly because Title is the same
        /// instance, so no callback or TitleChanged follows.
        /// </summary>
        protected void _chart_Title_MovedByMouse(object sender, MouseEventArgs e)
        {
            System.Windows.Point m = new System.Windows.Point(e.Location.X, e.Location.Y);

            ((MouseMoveItem)_chart.Title).ResetLocation();

            Title.OffsetX += (int)(m.X - _mousepoint.X);
            Title.OffsetY += (int)(m.Y - _mousepoint.Y);
            SetTitleProperty(Title);

            _mousepoint = m;

            try
            {
                if (TitleMovedByMouse != null)
                {
                    TitleMovedByMouse(this, e);
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// Raised after each drag step has been applied, carrying the control's mouse arguments.
        /// </summary>
        public event MouseEventHandler TitleMovedByMouse;

        /// <summary>
        /// Adapts the control's event arguments to the wrapper's signature. The control is passed
        /// to the overload, but the event is raised with this wrapper as the chart.
        /// </summary>
        void _chart_BeforeRendering(object sender, BeforeRenderingEventArgs e)
        {
            _chart_BeforeRendering(e.Chart, e.Width, e.Height);
        }

        void _chart_BeforeRendering(LightningChartUltimate chart, int width, int height)
        {
            try
            {
                if (BeforeRendering != null)
                {
                    BeforeRendering(this, width, height);
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// Adapts the control's event arguments and passes the rendering chart to the overload
        /// below.
        /// </summary>
        void _chart_AfterRendering(object sender, AfterRenderingEventArgs e)
        {
            _chart_AfterRendering(e.Chart);
        }

        void _chart_AfterRendering(LightningChartUltimate chart)
        {
            try
            {
                if (AfterRendering != null)
                {
                    AfterRendering(this);
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// The event is raised only when ChartError has subscribers; otherwise the error goes no
        /// further than this method.
        /// </summary>
        void _chart_ChartError(ErrorType errorType, string errorDescription, string details, LightningChartUltimate chart, object source, DateTime timeStamp)
        {
            try
            {
                if (ChartError != null)
                {
                    ChartError(errorDescription, details, this, timeStamp);
                }
            }
            catch (System.Exception ex) { throw; }
        }

        /// <summary>
        /// Each collection is an ObservableCollectionEx with its change handler attached before it
        /// is stored. Until this runs, XAxes, YAxes, Series and Figures return null.
        /// </summary>
        protected void InitializeCollections()
        {
            ObservableCollectionEx<AxisX> xaxes = new ObservableCollectionEx<AxisX>();
            xaxes.CollectionChanged += xaxes_CollectionChanged;
            _xaxes = xaxes;

            ObservableCollectionEx<AxisY> yaxes = new ObservableCollectionEx<AxisY>();
            yaxes.CollectionChanged += yaxes_CollectionChanged;
            _yaxes = yaxes;

            ObservableCollectionEx<ISeries> series = new ObservableCollectionEx<ISeries>();
            series.CollectionChanged += series_CollectionChanged;
            _series = series;

            ObservableCollectionEx<IFigure> figures = new ObservableCollectionEx<IFigure>();
            figures.CollectionChanged += figures_CollectionChanged;
            _figures = figures;
        }

        /// <summary>
        /// Raised around each render and on control errors, always with this wrapper rather than
        /// the control.
        /// </summary>
        public event BeforeRenderingHandler BeforeRendering;
        public event AfterRenderingHandler AfterRendering;
        public event ChartErrorHandler ChartError;

        #endregion //LightningChartUltimate

        #region EventHandling

        /// <summary>
        /// Runs when ChartsCreated fires. It recomputes axis title and unit placement and marker
        /// and figure sizes inside one batch, then asks the control for a full repaint.
        /// </summary>
        void _chart_Loaded()
        {
            BeginBigUpdate();
            MaintenanceAxisTitleUnits();
            MaintenanceMarkerAndFigureSize();
            EndBigUpdate();
            _chart.FullRepaint();
            _loaded = true;
        }

        /// <summary>
        /// Repeats the same maintenance on every resize once _loaded is true; resizes before that
        /// are ignored.
        /// </summary>
        void _chart_SizeChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                BeginBigUpdate();
                MaintenanceAxisTitleUnits();
                MaintenanceMarkerAndFigureSize();
                EndBigUpdate();
            }
        }

        #endregion //EventHandling

        #region ReservedMethods

        /// <summary>
        /// Walks every X axis and then every Y axis, updating title placement before units
        /// placement. Its own Begin/EndBigUpdate nests inside the caller's batch, so the counter
        /// goes from 1 to 2 and back to 1.
        /// </summary>
        internal void MaintenanceAxisTitleUnits()
        {
            BeginBigUpdate();
            foreach (AxisX xaxis in XAxes)
            {
                xaxis.MaintenanceTitleLocation();
                xaxis.MaintenanceUnitsLocation();
            }
            foreach (AxisY yaxis in YAxes)
            {
                yaxis.MaintenanceTitleLocation();
                yaxis.MaintenanceUnitsLocation();
            }
            EndBigUpdate();
        }

        /// <summary>
        /// InitializeLightningChart subscribes _chart_Loaded here.
        /// </summary>
        internal event ChartsCreatedEventHandler ChartsCreated;
        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        public void RaiseChartsCreatedEvent()
        {
            if (ChartsCreated == null) { return; }
            ChartsCreated();
        }

        /// <summary>
        /// Updates each series and then each of its markers, then every figure, all inside one
        /// batch. Series must derive from SeriesBase, markers from MarkerBase and figures from
        /// FigureBase, or the casts throw.
        /// </summary>
        internal void MaintenanceMarkerAndFigureSize()
        {
            BeginBigUpdate();
            foreach (ISeries series in Series)
            {
                ((SeriesBase)series).MaintenanceLocationSize();
                foreach (IMarker marker in ((SeriesBase)series).Markers)
                {
                    ((MarkerBase)marker).MaintenanceLocationSize();
                }
            }
            foreach (IFigure figure in Figures)
            {
                ((FigureBase)figure).MaintenanceLocationSize();
            }
            EndBigUpdate();
        }

        #endregion //Reserved
    }
}
