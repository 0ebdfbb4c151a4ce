/*
 * Serves as the shared base for chart markers that belong to a series: it keeps marker settings as
 * WPF dependency properties and republishes each change as its own PropertyChangedEventHandler
 * event. Each property follows one chain: SetValue triggers a static callback, which casts the
 * sender back to MarkerBase and calls a protected virtual handler that raises the matching event,
 * so derived markers can override the handler to react before subscribers do. The marker reaches
 * its axes and the owning graph through Parent, which must also be a SeriesBase for the
 * update-batching helpers. Drawing, hit distance and attach/detach behaviour are empty virtual
 * hooks for derived types.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using System.Windows;

using GraphLib.Axis;
using GraphLib.Common;
using GraphLib.Series;

namespace GraphLib.Marker
{
    public class MarkerBase : DependencyObject, IMarker
    {

        #region [Field - Protected]
        /// <summary>
        /// Private storage behind the protected _XValueSave property.
        /// </summary>
        double _xValueSave;
        #endregion

        public MarkerBase()
        {
            // Parent starts unset, so XAxis and YAxis return null and the Begin/End update helpers
            // return early until a series assigns it.
            Parent = null;

            Visible = true;
            MouseInteraction = false;
            MouseHighlight = MouseOverHighlight.None;
            MoveByMouse = false;
            // RangeMinX, RangeMaxX and SearchEnabled get values that differ from their registered
            // metadata defaults, so their change callbacks run during construction. Visible,
            // MouseInteraction, MouseHighlight, MoveByMouse and SnapToPoints are set to their
            // defaults, so WPF raises no callback for them. No subscriber can be attached yet, so
            // only a derived override of a handler would observe these calls. Double.MinValue is
            // the most negative double, so together with Double.MaxValue the range starts out
            // unbounded.
            RangeMinX = Double.MinValue;
            RangeMaxX = Double.MaxValue;
            SearchEnabled = false;
            SnapToPoints = true;
        }

        #region [Field - Protected]
        /// <summary>
        /// Gives derived markers read/write access to the saved X value; this class itself never
        /// reads it.
        /// </summary>
        protected double _XValueSave
        {
            get { return _xValueSave; }
            set { _xValueSave = value; }
        }
        #endregion

        #region [Propery - Public]
        #region [Read Only Type]
        /// <summary>
        /// Derived markers override this to report their kind; the base reports MarkerType.None.
        /// </summary>
        public virtual MarkerType Type
        {
            get { return MarkerType.None; }
        }
        #endregion

        #region [Property - Read/Write]
        #region [Visible]
        /// <summary>
        /// The metadata default of true is what the property returns after ClearValue, and it
        /// matches the constructor's value.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(MarkerBase),
            new PropertyMetadata(true, OnVisiblePropertyChanged));
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// The property is registered with MarkerBase as owner, so d is a MarkerBase or a subclass
        /// and the unboxing casts match the registered bool type. The callback only runs when the
        /// effective value actually changes.
        /// </summary>
        static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            ele.OnVisiblePropertyChanged(oldValue, newValue);
        }
        protected virtual void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            // Copying the event to a local before the null check keeps an unsubscribe between the
            // check and the call from leaving a null delegate to invoke.
            try
            {
                PropertyChangedEventHandler handler = VisibleChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Visible"));
                }
            }
            catch (Exception ex)
            {
                // Debug.WriteLine only emits output in builds that define DEBUG. The bare throw
                // rethrows with the original stack, so a handler's exception still reaches whoever
                // called the Visible setter.
                Debug.WriteLine("MarkerBase:OnVisiblePropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler VisibleChanged;
        #endregion

        #region [MouseInteraction]
        /// <summary>
        /// Same callback-to-event chain as Visible, with a false default.
        /// </summary>
        public static readonly DependencyProperty MouseInteractionProperty =
            DependencyProperty.Register("MouseInteraction", typeof(bool), typeof(MarkerBase),
            new PropertyMetadata(false, OnMouseInteractionPropertyChanged));
        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }

        static void OnMouseInteractionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            ele.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = MouseInteractionChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MouseInteraction"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnMouseInteractionPropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler MouseInteractionChanged;
        #endregion

        #region [MouseHighlight]
        /// <summary>
        /// Enum-typed property; the static callback unboxes both old and new values to
        /// MouseOverHighlight before forwarding them.
        /// </summary>
        public static readonly DependencyProperty MouseHighlightProperty =
            DependencyProperty.Register("MouseHighlight", typeof(MouseOverHighlight), typeof(MarkerBase),
            new PropertyMetadata(MouseOverHighlight.None, OnMouseHighlightPropertyChanged));
        public MouseOverHighlight MouseHighlight
        {
            get { return (MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }

        static void OnMouseHighlightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            MouseOverHighlight oldValue = (MouseOverHighlight)e.OldValue;
            MouseOverHighlight newValue = (MouseOverHighlight)e.NewValue;
            ele.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = MouseHighlightChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MouseHighlight"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnMouseHighlightPropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler MouseHighlightChanged;
        #endregion

        #region [MoveByMouse]
        /// <summary>
        /// Same callback-to-event chain as Visible, with a false default.
        /// </summary>
        public static readonly DependencyProperty MoveByMouseProperty =
            DependencyProperty.Register("MoveByMouse", typeof(bool), typeof(MarkerBase), 
            new PropertyMetadata(false, OnMoveByMousePropertyChanged));
        public bool MoveByMouse
        {
            get { return (bool)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }

        static void OnMoveByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            ele.OnMoveByMousePropertyChanged(oldValue, newValue);
        }
        protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = MoveByMouseChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MoveByMouse"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnMoveByMousePropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler MoveByMouseChanged;
        #endregion

        #region [RangeMinX]
        /// <summary>
        /// The registered default is 0.0, so ClearValue on this property yields 0.0 rather than the
        /// constructor's Double.MinValue. No coercion or validation callback is registered, so any
        /// double, including one above RangeMaxX, is stored as given.
        /// </summary>
        public static readonly DependencyProperty RangeMinXProperty =
            DependencyProperty.Register("RangeMinX", typeof(double), typeof(MarkerBase),
            new PropertyMetadata(0.0, OnRangeMinXPropertyChanged));
        public double RangeMinX
        {
            get { return (double)GetValue(RangeMinXProperty); }
            set { SetValue(RangeMinXProperty, value); }
        }

        static void OnRangeMinXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            ele.OnRangeMinXPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnRangeMinXPropertyChanged(double oldValue, double newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = RangeMinXChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("RangeMinX"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnRangeMinXPropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler RangeMinXChanged;
        #endregion

        #region [RangeMaxX]
        /// <summary>
        /// Likewise reverts to 0.0 on ClearValue instead of the constructor's Double.MaxValue, and
        /// nothing here compares it with RangeMinX.
        /// </summary>
        public static readonly DependencyProperty RangeMaxXProperty =
            DependencyProperty.Register("RangeMaxX", typeof(double), typeof(MarkerBase),
            new PropertyMetadata(0.0, OnRangeMaxXPropertyChanged));
        public double RangeMaxX
        {
            get { return (double)GetValue(RangeMaxXProperty); }
            set { SetValue(RangeMaxXProperty, value); }
        }

        static void OnRangeMaxXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            ele.OnRangeMaxXPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnRangeMaxXPropertyChanged(double oldValue, double newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = RangeMaxXChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("RangeMaxX"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnRangeMaxXPropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler RangeMaxXChanged;
        #endregion

        #region [XAxis]
        /// <summary>
        /// Read-only pass-through to the owning series' axis; it holds no state, so it follows
        /// whichever series Parent currently points to.
        /// </summary>
        public AxisX XAxis
        {
            get
            {
                if (Parent != null)
                    return Parent.XAxis;

                return null;
            }
        }
        #endregion

        #region [YAxis]
        public AxisY YAxis
        {
            get
            {
                if (Parent != null)
                    return Parent.YAxis;

                return null;
            }
        }
        #endregion

        #region [XValue]
        /// <summary>
        /// A plain virtual auto-property, not a dependency property: setting it raises no event and
        /// it starts at 0 until a derived type or caller sets it.
        /// </summary>
        public virtual double XValue
        {
            get;
            set;
        }
        #endregion

        #region [SearchEnabled]
        /// <summary>
        /// Registered default is true while the constructor sets false, so a fresh marker reads
        /// false, but ClearValue brings it back to true.
        /// </summary>
        public static readonly DependencyProperty SearchEnabledProperty =
            DependencyProperty.Register("SearchEnabled", typeof(bool), typeof(MarkerBase),
            new PropertyMetadata(true, OnSearchEnabledPropertyChanged));
        public bool SearchEnabled
        {
            get { return (bool)GetValue(SearchEnabledProperty); }
            set { SetValue(SearchEnabledProperty, value); }
        }

        static void OnSearchEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            ele.OnSearchEnabledPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnSearchEnabledPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = SearchEnabledChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("SearchEnabled"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnSearchEnabledPropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler SearchEnabledChanged;
        #endregion

        #region [SnapToPoints]
        /// <summary>
        /// Default true both in metadata and in the constructor, so the constructor assignment
        /// raises no change callback.
        /// </summary>
        public static readonly DependencyProperty SnapToPointsProperty =
            DependencyProperty.Register("SnapToPoints", typeof(bool), typeof(MarkerBase),
            new PropertyMetadata(true, OnSnapToPointsPropertyChanged));
        public bool SnapToPoints
        {
            get { return (bool)GetValue(SnapToPointsProperty); }
            set { SetValue(SnapToPointsProperty, value); }
        }

        static void OnSnapToPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MarkerBase ele = d as MarkerBase;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            ele.OnSnapToPointsPropertyChanged(oldValue, newValue);
        }
        protected virtual void OnSnapToPointsPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                // Handlers run synchronously on the thread that called SetValue, which for a
                // DependencyObject must be the thread that created it.
                PropertyChangedEventHandler handler = SnapToPointsChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("SnapToPoints"));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("MarkerBase:OnSnapToPointsPropertyChanged - " + ex.Message);
                throw;
            }
        }

        public event PropertyChangedEventHandler SnapToPointsChanged;
        #endregion
        #endregion
        #endregion

        #region [Fnc Internal]
        /// <summary>
        /// Assigned by the owning series; virtual so a derived marker can react when it is attached
        /// or detached.
        /// </summary>
        internal virtual ISeries Parent
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null in the base; derived markers may override it to expose an object of their
        /// own.
        /// </summary>
        internal virtual object LCObject()
        {
            return null;
        }

        /// <summary>
        /// Empty hook called with the series the marker is being attached to; derived markers put
        /// their setup here.
        /// </summary>
        internal virtual void AddToSeries(ISeries series)
        {

        }

        internal virtual void RemoveFromSeries(ISeries series)
        {

        }

        /// <summary>
        /// Empty in the base; derived markers override these maintenance hooks to recompute their
        /// coordinates, location and size.
        /// </summary>
        internal virtual void MaintenanceCoord()
        {

        }

        internal virtual void MaintenanceLocationSize()
        {
        }

        /// <summary>
        /// Internal and empty here, not an IDisposable implementation, so only code in this
        /// assembly can call it.
        /// </summary>
        internal virtual void Dispose()
        {
        }
        #endregion

        #region [Fnc - Public]
        /// <summary>
        /// The base has no geometry, so every distance query reports 0; derived markers supply the
        /// real measure.
        /// </summary>
        public virtual double Distance(Point point)
        {
            return 0;
        }

        public virtual double DistanceX(double xvalue)
        {
            return 0;
        }

        public virtual double DistanceY(double yvalue)
        {
            return 0;
        }
        #endregion

        #region [Fnc - Protected]
        /// <summary>
        /// Forwards to the graph that owns the series. Parent is cast to SeriesBase, so an ISeries
        /// that does not derive from SeriesBase throws InvalidCastException here. When either link
        /// is missing the call is silently skipped.
        /// </summary>
        protected void BeginUpdate()
        {
            if (Parent == null || ((SeriesBase)Parent).Parent == null)
                return;

            ((SeriesBase)Parent).Parent.BeginUpdate();
        }

        /// <summary>
        /// Pair each BeginUpdate with this call while Parent is unchanged; if Parent is attached or
        /// cleared in between, one side may reach the graph while the other is skipped.
        /// </summary>
        protected void EndUpdate()
        {
            if (Parent == null || ((SeriesBase)Parent).Parent == null)
                return;

            ((SeriesBase)Parent).Parent.EndUpdate();
        }

        /// <summary>
        /// Same null checks and cast as BeginUpdate, but forwards to the graph's BeginBigUpdate.
        /// </summary>
        protected void BeginBigUpdate()
        {
            if (Parent == null || ((SeriesBase)Parent).Parent == null)
                return;

            ((SeriesBase)Parent).Parent.BeginBigUpdate();
        }

        /// <summary>
        /// Counterpart of BeginBigUpdate; the same pairing rule holds, since each side checks
        /// Parent again when it runs.
        /// </summary>
        protected void EndBigUpdate()
        {
            if (Parent == null || ((SeriesBase)Parent).Parent == null)
                return;

            ((SeriesBase)Parent).Parent.EndBigUpdate();
        }
        #endregion
    }
}
