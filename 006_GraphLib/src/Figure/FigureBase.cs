using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows;

using GraphLib.Axis;
using GraphLib.Common;

namespace GraphLib.Figure
{
    public class FigureBase : DependencyObject, IFigure
    {
        #region     Constructor

        /// <summary>
        /// This public field is not set by the constructor, so it starts false. Nothing shown in
        /// this class reads or writes it.
        /// </summary>
        public bool FirstRendering;
        public FigureBase()
            : base()
        {
            // Parent stays null until the chart attaches the figure. BeginUpdate, EndUpdate and
            // their Big forms return early on null, so figures work while detached.
            Parent = null;

            // Assigning the values that are already the registered defaults does not raise a
            // change callback, because WPF skips equal values. These lines document the starting
            // state; removing them changes no behaviour.
            XAxisID = "";
            YAxisID = "";

            XAxis = null;
            YAxis = null;

            // Visible already defaults to true and MouseInteraction to false in their metadata,
            // and MouseHighlight to None. As with the axis IDs, these assignments fire no
            // callbacks.
            Visible = true;
            MouseInteraction = false;
            MouseHighlight = MouseOverHighlight.None;

            // The registered default for SearchEnabled is true, but this constructor sets false. A
            // new figure therefore starts with search disabled and SearchEnabledChanged has
            // already fired once. Code that reads the metadata default will see true.
            SearchEnabled = false;

        }
        #endregion


        #region     Dependency Property - IFigureBase

        /// <summary>
        /// Figure type
        /// </summary>
        virtual public FigureType Type { get { return FigureType.None; } }

        
        /// <summary>
        /// Dependency property for specifying X-axis ID
        /// </summary>
        public static readonly DependencyProperty XAxisIDProperty = DependencyProperty.Register(
            "XAxisID", typeof(string), 
            typeof(FigureBase),
            new PropertyMetadata("", new PropertyChangedCallback(OnXAxisIDPropertyChanged))
            );

        /// <summary>
        /// X-axis ID 
        /// </summary>
        public string XAxisID
        {
            get { return (string)GetValue(XAxisIDProperty); }
            set { SetValue(XAxisIDProperty, value); }
        }

        /// <summary>
        /// WPF calls this only when the stored value really changes. Assigning the current ID again
        /// raises no event.
        /// </summary>
        private static void OnXAxisIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;

            // OldValue and NewValue are boxed as object; the casts need the registered string
            // type, and null is allowed.
            o.OnXAxisIDPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when XAxisID is changed
        /// </summary>
        /// <param name="oldValue">old X-axis ID</param>
        /// <param name="newValue">new X-axis ID</param>
        protected void OnXAxisIDPropertyChanged(string oldValue, string newValue)
        {
            // The catch only rethrows, so any exception from a handler goes back to the caller of
            // SetValue. Handlers that run after the one that threw are skipped.
            try
            {
                // The event argument carries the new ID value, not the property name "XAxisID"
                // that the other events pass. Handlers reading PropertyName get the axis ID, which
                // may be the empty string.
                if (XAxisIDChanged != null)
                    XAxisIDChanged(this, new System.ComponentModel.PropertyChangedEventArgs(newValue));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when XAxisID is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler XAxisIDChanged;

        /// <summary>
        /// Dependency property for specifying Y-axis ID
        /// </summary>
        public static readonly DependencyProperty YAxisIDProperty = DependencyProperty.Register(
            "YAxisID", typeof(string), 
            typeof(FigureBase),
            new PropertyMetadata("", new PropertyChangedCallback(OnYAxisIDPropertyChanged))
            );
        /// <summary>
        /// Y-axis ID 
        /// </summary>
        public string YAxisID
        {
            get { return (string)GetValue(YAxisIDProperty); }
            set { SetValue(YAxisIDProperty, value); }
        }

        private static void OnYAxisIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;

            o.OnYAxisIDPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when YAxisID is changed
        /// </summary>
        /// <param name="oldValue">old Y-axis ID</param>
        /// <param name="newValue">new Y-axis ID</param>
        protected void OnYAxisIDPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                // As with XAxisIDChanged, PropertyName holds the new Y-axis ID rather than
                // "YAxisID".
                if (YAxisIDChanged != null)
                    YAxisIDChanged(this, new System.ComponentModel.PropertyChangedEventArgs(newValue));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when YAxisID is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler YAxisIDChanged;

        /// <summary>
        /// Dependency property for specifying X-axis as an instance
        /// </summary>
        public static readonly DependencyProperty XAxisProperty = DependencyProperty.Register(
            "XAxis", typeof(AxisX), 
            typeof(FigureBase),
            new PropertyMetadata(null, new PropertyChangedCallback(OnXAxisPropertyChanged))
            );

        /// <summary>
        /// X-axis as an instance
        /// </summary>
        public AxisX XAxis
        {
            get { return (AxisX)GetValue(XAxisProperty); }
            set { SetValue(XAxisProperty, value); }
        }

        /// <summary>
        /// The registered default is null, so clearing the axis passes null as newValue. Handlers
        /// must allow a figure with no axis.
        /// </summary>
        private static void OnXAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            AxisX oldValue = (AxisX)e.OldValue;
            AxisX newValue = (AxisX)e.NewValue;

            o.OnXAxisPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when XAxis is changed
        /// </summary>
        /// <param name="oldValue">old X-axis</param>
        /// <param name="newValue">new X-axis</param>
        protected void OnXAxisPropertyChanged(AxisX oldValue, AxisX newValue)
        {
            try
            {
                // The event uses a fixed property name and does not carry the axis itself.
                // Handlers read XAxis from the sender to get the new instance.
                if (XAxisChanged != null)
                    XAxisChanged(this, new System.ComponentModel.PropertyChangedEventArgs("XAxis"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when XAxis is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler XAxisChanged;

        /// <summary>
        /// Dependency property for specifying Y-axis as an instance
        /// </summary>
        public static readonly DependencyProperty YAxisProperty = DependencyProperty.Register(
            "YAxis", typeof(AxisY), 
            typeof(FigureBase),
            new PropertyMetadata(null, new PropertyChangedCallback(OnYAxisPropertyChanged))
            );

        /// <summary>
        /// Y-axis as an instance
        /// </summary>
        public AxisY YAxis
        {
            get { return (AxisY)GetValue(YAxisProperty); }
            set { SetValue(YAxisProperty, value); }
        }

        private static void OnYAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            AxisY oldValue = (AxisY)e.OldValue;
            AxisY newValue = (AxisY)e.NewValue;

            o.OnYAxisPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when YAxis is changed
        /// </summary>
        /// <param name="oldValue">old Y-axis</param>
        /// <param name="newValue">new Y-axis</param>
        protected void OnYAxisPropertyChanged(AxisY oldValue, AxisY newValue)
        {
            try
            {
                // Same rule as XAxisChanged: handlers read YAxis from the sender.
                if (YAxisChanged != null)
                    YAxisChanged(this, new System.ComponentModel.PropertyChangedEventArgs("YAxis"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when YAxis is chaned
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler YAxisChanged;

        /// <summary>
        /// Dependency property for showing this figure
        /// </summary>
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(
            "Visible", typeof(bool), 
            typeof(FigureBase),
            new PropertyMetadata(true, new PropertyChangedCallback(OnVisiblePropertyChanged))
            );

        /// <summary>
        /// Showing state (default : True)
        /// </summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Unboxing to bool is safe because the property is registered as bool with a non-null
        /// default.
        /// </summary>
        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            o.OnVisiblePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when Visible is changed
        /// </summary>
        /// <param name="oldValue">old Visible</param>
        /// <param name="newValue">new Visible</param>
        protected virtual void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (VisibleChanged != null)
                    VisibleChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Visible"));

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when Visible is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler VisibleChanged;


        /// <summary>
        /// Dependency property for enabling clip inside graph
        /// </summary>
        public static readonly DependencyProperty ClipInsideGraphProperty = DependencyProperty.Register(
            "ClipInsideGraph", typeof(bool), 
            typeof(FigureBase),
            new PropertyMetadata(false, new PropertyChangedCallback(OnClipInsideGraphPropertyChanged))
            );

        /// <summary>
        /// Clip inside graph or not (default : False)
        /// </summary>
        public bool ClipInsideGraph
        {
            get { return (bool)GetValue(ClipInsideGraphProperty); }
            set { SetValue(ClipInsideGraphProperty, value); }
        }
        private static void OnClipInsideGraphPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            o.OnClipInsideGraphPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when ClipInsideGraph is changed
        /// </summary>
        /// <param name="oldValue">old ClipInsideGraph</param>
        /// <param name="newValue">new ClipInsideGraph</param>
        protected virtual void OnClipInsideGraphPropertyChanged(bool oldValue, bool newValue)
        {
            // The callback sets the same property again inside a BeginUpdate/EndUpdate pair on the
            // parent chart. WPF drops a SetValue whose value equals the current one, so this call
            // does not fire the callback a second time. Removing the pair means no parent update
            // cycle runs when clipping changes.
            BeginUpdate();
            ClipInsideGraph = newValue;
            EndUpdate();

            try
            {
                if (ClipInsideGraphChanged != null)
                    ClipInsideGraphChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ClipInsideGraph"));

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when ClipInsideGraph is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler ClipInsideGraphChanged;

        /// <summary>
        /// Dependency property for using mouse interaction for that instance
        /// </summary>
        public static readonly DependencyProperty MouseInteractionProperty = DependencyProperty.Register(
            "MouseInteraction", typeof(bool), 
            typeof(FigureBase),
            new PropertyMetadata(false, new PropertyChangedCallback(OnMouseInteractionPropertyChanged))
            );

        /// <summary>
        /// Mouse interaction for this instance (default : False)
        /// </summary>
        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }

        private static void OnMouseInteractionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            o.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when MouseInteraction is changed
        /// </summary>
        /// <param name="oldValue">old MouseInteraction</param>
        /// <param name="newValue">new MouseInteraction</param>
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (MouseInteractionChanged != null)
                    MouseInteractionChanged(this, new System.ComponentModel.PropertyChangedEventArgs("MouseInteraction"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised when MouseInteraction is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler MouseInteractionChanged;

        /// <summary>
        /// Dependency property for specifying mouse over higlihting
        /// /// </summary>
        public static readonly DependencyProperty MouseHighlightProperty = DependencyProperty.Register(
            "MouseHighlight", typeof(MouseOverHighlight), 
            typeof(FigureBase),
            new PropertyMetadata(MouseOverHighlight.None, new PropertyChangedCallback(OnMouseHighlightPropertyChanged))
            );

        /// <summary>
        /// Mouse over highlighting (default : None)
        /// </summary>
        public MouseOverHighlight MouseHighlight
        {
            get { return (MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }

        private static void OnMouseHighlightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            MouseOverHighlight oldValue = (MouseOverHighlight)e.OldValue;
            MouseOverHighlight newValue = (MouseOverHighlight)e.NewValue;

            o.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Called when MouseHighlight is changed
        /// </summary>
        /// <param name="oldValue">old MouseHighlight</param>
        /// <param name="newValue">new MouseHighlight</param>
        protected virtual void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            try
            {
                if (MouseHighlightChanged != null)
                    MouseHighlightChanged(this, new System.ComponentModel.PropertyChangedEventArgs("MouseHighlight"));

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raiwsed when MouseHighlight is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler MouseHighlightChanged;

        /// <summary>
        /// Dependency property for specifying search enabled
        /// </summary>
        public static readonly DependencyProperty SearchEnabledProperty =
            DependencyProperty.Register("SearchEnabled", typeof(bool),
            typeof(FigureBase), new PropertyMetadata(true, new PropertyChangedCallback(OnSearchEnabledPropertyChanged)));

        /// <summary>
        /// Search enabled
        /// </summary>
        public bool SearchEnabled
        {
            get { return (bool)GetValue(SearchEnabledProperty); }
            set { SetValue(SearchEnabledProperty, value); }
        }

        private static void OnSearchEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigureBase o = (FigureBase)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            o.OnSearchEnabledPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Called when SearchEnabled is changed
        /// </summary>
        /// <param name="oldValue">old SearchEnabled</param>
        /// <param name="newValue">new SearchEnabled</param>
        protected virtual void OnSearchEnabledPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (SearchEnabledChanged != null)
                    SearchEnabledChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SearchEnabled"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raised when SearchEnabled is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler SearchEnabledChanged;

        #endregion


        #region     Dependency Property - IFigureSeries

        /// <summary>
        /// A parent instance to which this instance is attached
        /// </summary>
        internal virtual Chart Parent { get; set; }

        /// <summary>
        /// Dependency property for specifying source data as IENumerable type
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", 
            typeof(System.Collections.IEnumerable), 
            typeof(FigureBase),
            new PropertyMetadata(new PropertyChangedCallback(OnItemsSourceChanged)));


        /// <summary>
        /// Source data as IEnumerable type, such as ObservableCollection of item types list
        /// </summary>
        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }


        /// <summary>
        /// Casting to IEnumerable lets any collection be used. Setting null passes null to the
        /// virtual handler, which must allow for it.
        /// </summary>
        private static void OnItemsSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            FigureBase rcsi = (FigureBase)o;
            rcsi.OnItemsSourceChanged((System.Collections.IEnumerable)e.OldValue,
                (System.Collections.IEnumerable)e.NewValue);
        }

        /// <summary>
        /// The base does nothing. Subclasses that bind data override this to unhook from oldValue
        /// and hook to newValue; either one may be null.
        /// </summary>
        virtual protected void OnItemsSourceChanged(System.Collections.IEnumerable oldValue,
            System.Collections.IEnumerable newValue)
        {
 
        }


        #endregion


        #region     Public Method

        /// <summary>
        /// The base returns null, meaning no underlying chart object. Callers must check for null
        /// before using it.
        /// </summary>
        virtual internal object LCObject()
        {
            return null;
        }

        /// <summary>
        /// These are no-op hooks for subclasses that own chart objects. The base figure can be
        /// added or removed without side effects.
        /// </summary>
        virtual internal void AddToChart(Chart chart)
        {

        }
        virtual internal void RemoveFromChart(Chart chart)
        {

        }
        virtual internal void MaintenanceLocationSize()
        {

        }
        virtual internal void Dispose()
        {
        }


        /// <summary>
        /// Every distance method returns 0 in the base. If a search compares distances, all base
        /// figures tie at zero.
        /// </summary>
        virtual public double Distance(Point point)
        {
            return 0;
        }
        /// <summary>
        /// Distance between x value and mid X of sereis
        /// </summary>
        /// <param name="xvalue">X value</param>
        /// <returns>distance between x value and mid x of series</returns>
        virtual public double DistanceX(double xvalue)
        {
            return 0;
        }
        /// <summary>
        /// Distance between y value and mid Y of sereis
        /// </summary>
        /// <param name="yvalue">Y value</param>
        /// <returns>distance between y value and mid Y of series</returns>
        virtual public double DistanceY(double yvalue)
        {
            return 0;
        }

        #endregion


        #region     Protected Methods


        /// <summary>
        /// Begin LCObject data update for stopping screen update
        /// </summary>
        protected void BeginUpdate()
        {
            if (Parent == null)
                return;
            Parent.BeginUpdate();
        }

        /// <summary>
        /// End LCObject data update for redraw screen update
        /// </summary>
        protected void EndUpdate()
        {
            if (Parent == null)
                return;
            Parent.EndUpdate();
        }


        /// <summary>
        /// This is the same null-parent rule as BeginUpdate, but it goes to the parent's
        /// BeginBigUpdate. It must be paired with EndBigUpdate, not EndUpdate.
        /// </summary>
        protected void BeginBigUpdate()
        {
            if (Parent == null)
                return;
            Parent.BeginBigUpdate();
        }

        protected void EndBigUpdate()
        {
            if (Parent == null)
                return;
            Parent.EndBigUpdate();
        }

        #endregion

    }
}
