/*
 * Defines the common base for chart series, keeping axis IDs, axis references, visibility and
 * mouse settings as WPF dependency properties. Each property change passes through a static
 * callback that casts the owner and forwards the old and new values to an instance method, which
 * raises a matching PropertyChangedEventHandler event carrying only the property name. Markers sit
 * in an observable collection whose change handler attaches added markers to this series and
 * detaches removed ones. Data-related members such as the X range, snapping, index lookup and the
 * chart object return neutral defaults here for subclasses to override. The update helpers forward
 * Begin/End pairs to the parent Chart when one is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Windows;
using GraphLib.Axis;
using GraphLib.Common;
using GraphLib.Marker;

namespace GraphLib.Series
{
    /// <summary>
    /// Being a DependencyObject, an instance has thread affinity, so its dependency properties must
    /// be read and written on the thread that created it.
    /// </summary>
    public class SeriesBase : DependencyObject, ISeries
    {
        public SeriesBase()
        {
            // Every dependency property assigned here gets the same value as the default
            // registered in its metadata, so the effective values do not change and no change
            // callbacks or events fire during construction; the values do become local values.
            Parent = null;
            XAxisID = "";
            YAxisID = "";
            XAxis = null;
            YAxis = null;
            Visible = true;
            MouseInteraction = false;
            MouseHighlight = MouseOverHighlight.None;


            // The handler is subscribed before the collection is stored, so every marker added
            // through Markers afterwards is attached to this series.
            var markers = new ObservableCollectionEx<IMarker>();            
            markers.CollectionChanged += markers_CollectionChanged;
            _markers = markers;
        }   

        /// <summary>
        /// The base reports None; derived series override this to report their own kind.
        /// </summary>
        public virtual SeriesType Type
        {
            get
            {
                return SeriesType.None;
            }
        }
        
		/// <summary>
		/// X軸のID
		/// </summary>
        public string XAxisID
        {
            get { return (string)GetValue(XAxisIDProperty); }
            set { SetValue(XAxisIDProperty, value); }
        }
        public static readonly DependencyProperty XAxisIDProperty =
            DependencyProperty.Register("XAxisID", typeof(string), typeof(SeriesBase),
                new PropertyMetadata("", OnXAxisIDPropertyChanged));
        /// <summary>
        /// Casts the owner and passes both values to the instance overload. That overload is not
        /// virtual, so derived classes can observe an XAxisID change only through the
        /// XAxisIDChanged event.
        /// </summary>
        private static void OnXAxisIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (string)e.OldValue;
            var newValue = (string)e.NewValue;
            series.OnXAxisIDPropertyChanged(oldValue, newValue);
        }
        protected void OnXAxisIDPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                // The delegate is copied to a local before the null check, so an unsubscribe on
                // another path between the check and the call cannot leave a null delegate to
                // invoke. Exceptions thrown by handlers propagate out to the code that set the
                // property.
                var xAxisIDChanged = XAxisIDChanged;
                if (xAxisIDChanged != null)
                    xAxisIDChanged(this, new PropertyChangedEventArgs("XAxisID"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler XAxisIDChanged;


		/// <summary>
		/// Y軸のID
		/// </summary>
        public string YAxisID
        {
            get { return (string)GetValue(YAxisIDProperty); }
            set { SetValue(YAxisIDProperty, value); }
        }
        public static readonly DependencyProperty YAxisIDProperty =
            DependencyProperty.Register("YAxisID", typeof(string), typeof(SeriesBase),
                new PropertyMetadata("", OnYAxisIDPropertyChanged));
        private static void OnYAxisIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (string)e.OldValue;
            var newValue = (string)e.NewValue;
            series.OnYAxisIDPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Raises YAxisIDChanged with only the property name; subscribers read the new value from
        /// the series itself.
        /// </summary>
        protected void OnYAxisIDPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                var YAxisIDChanged = this.YAxisIDChanged;
                if (YAxisIDChanged != null)
                    YAxisIDChanged(this, new PropertyChangedEventArgs("YAxisID"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler YAxisIDChanged;

		/// <summary>
		/// 表示＆非表示
		/// </summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(SeriesBase),
                new PropertyMetadata(true, OnVisiblePropertyChanged));
        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            series.OnVisiblePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Virtual, so a derived series can react to visibility changes directly; an override that
        /// does not call the base stops VisibleChanged from being raised.
        /// </summary>
        protected virtual void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                var visibleChanged = VisibleChanged;
                if (visibleChanged != null)
                    visibleChanged(this, new PropertyChangedEventArgs("Visible"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler VisibleChanged;

		/// <summary>
		/// マウスのインタラクションを受けるか
		/// </summary>
        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }
        public static readonly DependencyProperty MouseInteractionProperty =
            DependencyProperty.Register("MouseInteraction", typeof(bool), typeof(SeriesBase),
                new PropertyMetadata(false, OnMouseInteractionPropertyChanged));
        private static void OnMouseInteractionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            series.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Same pattern as the visibility hook: overridable, and the event is raised only from this
        /// base implementation.
        /// </summary>
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                var visibleChanged = MouseInteractionChanged;
                if (visibleChanged != null)
                    visibleChanged(this, new PropertyChangedEventArgs("MouseInteraction"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler MouseInteractionChanged;


		/// <summary>
		/// マウスのインタラクションを受け、折れ線の強調表示をする種別を設定
		/// </summary>
        public MouseOverHighlight MouseHighlight
        {
            get { return (MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }
        public static readonly DependencyProperty MouseHighlightProperty =
            DependencyProperty.Register("MouseHighlight", typeof(MouseOverHighlight), typeof(SeriesBase),
                new PropertyMetadata(MouseOverHighlight.None, OnMouseHighlightPropertyChanged));
        private static void OnMouseHighlightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (MouseOverHighlight)e.OldValue;
            var newValue = (MouseOverHighlight)e.NewValue;
            series.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Runs only when the effective MouseOverHighlight value changes; setting the same enum
        /// value again raises nothing.
        /// </summary>
        protected virtual void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            try
            {
                var visibleChanged = MouseHighlightChanged;
                if (visibleChanged != null)
                    visibleChanged(this, new PropertyChangedEventArgs("MouseHighlight"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler MouseHighlightChanged;

		/// <summary>
		/// このSeriesが紐づいているChartオブジェクト
		/// </summary>
        internal virtual Chart Parent { get; set; }


		/// <summary>
		/// X軸の参照が入っている
		/// </summary>
        public AxisX XAxis
        {
            get { return (AxisX)GetValue(XAxisProperty); }
            set { SetValue(XAxisProperty, value); }
        }
        /// <summary>
        /// Default null. The axis reference and XAxisID are separate properties, and nothing here
        /// keeps them in step.
        /// </summary>
        public static readonly DependencyProperty XAxisProperty =
            DependencyProperty.Register("XAxis", typeof(AxisX), typeof(SeriesBase),
                new PropertyMetadata(null, OnXAxisPropertyChanged));
        private static void OnXAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (AxisX)e.OldValue;
            var newValue = (AxisX)e.NewValue;
            series.OnXAxisPropertyChanged(oldValue, newValue);
        }
        protected void OnXAxisPropertyChanged(AxisX oldValue, AxisX newValue)
        {
            try
            {
                var xaxisChanged = XAxisChanged;
                if (xaxisChanged != null)
                    xaxisChanged(this, new PropertyChangedEventArgs("XAxis"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler XAxisChanged;


		/// <summary>
		/// Y軸の参照が入っている
		/// </summary>
        public AxisY YAxis
        {
            get { return (AxisY)GetValue(YAxisProperty); }
            set { SetValue(YAxisProperty, value); }
        }
        /// <summary>
        /// Default null, and likewise independent of YAxisID.
        /// </summary>
        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register("YAxis", typeof(AxisY), typeof(SeriesBase),
                new PropertyMetadata(null, OnYAxisPropertyChanged));
        private static void OnYAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (SeriesBase)d;
            var oldValue = (AxisY)e.OldValue;
            var newValue = (AxisY)e.NewValue;
            series.OnYAxisPropertyChanged(oldValue, newValue);
        }
        protected void OnYAxisPropertyChanged(AxisY oldValue, AxisY newValue)
        {
            try
            {
                var yaxisChanged = YAxisChanged;
                if (yaxisChanged != null)
                    yaxisChanged(this, new PropertyChangedEventArgs("YAxis"));
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler YAxisChanged;


		/// <summary>
		/// Markersのバックアップ
		/// </summary>
        private Collection<IMarker> _markers;        
		/// <summary>
		/// マーカーアイテムの参照を返却する
		/// </summary>
        public Collection<IMarker> Markers
        {
            get
            {
                return _markers;
            }
        }
        /// <summary>
        /// New items are handled before old ones, so on a replace the incoming marker is attached
        /// before the outgoing one is detached. OfType skips any entry that is not an IMarker.
        /// </summary>
        private void markers_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IMarker marker in e.NewItems.OfType<IMarker>())
                {
                    AddMarkerToSeries(marker);
                }
            }

            if (e.OldItems != null)
            {
                foreach (IMarker oldMarker in e.OldItems.OfType<IMarker>())
                {
                    RemoveMarkerFromSeries(oldMarker);
                }
            }
        }
        /// <summary>
        /// The cast means any IMarker that does not derive from MarkerBase throws
        /// InvalidCastException when added to the collection.
        /// </summary>
        private void AddMarkerToSeries(IMarker marker)
        {
            ((MarkerBase)marker).AddToSeries(this);
        }
        private void RemoveMarkerFromSeries(IMarker marker)
        {
            ((MarkerBase)marker).RemoveFromSeries(this);
        }


        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// No default value is given, so ItemsSource starts as null.
        /// </summary>
        public readonly static DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(System.Collections.IEnumerable), typeof(SeriesBase),
            new PropertyMetadata(new PropertyChangedCallback(SeriesBase.OnItemsSourceChanged)));
        /// <summary>
        /// The callback fires only when the ItemsSource reference itself changes, not when items
        /// inside the existing collection are added or removed.
        /// </summary>
        private static void OnItemsSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((SeriesBase)o).OnItemsSourceChanged
              ((System.Collections.IEnumerable)e.OldValue,
              (System.Collections.IEnumerable)e.NewValue);
        }
        /// <summary>
        /// Empty in the base; derived series override it to load data from the new source.
        /// </summary>
        protected virtual void OnItemsSourceChanged(
          System.Collections.IEnumerable oldValue,
          System.Collections.IEnumerable newValue)
        {
        }




        /// <summary>
        /// X方向の最小値
        /// </summary>
        internal virtual double MinX { get { return double.MinValue; } }
        /// <summary>
        /// X方向の最大値
        /// </summary>
        internal virtual double MaxX { get { return double.MaxValue; } }

        /// <summary>
        /// LightningChart側のオブジェクトを返す
        /// </summary>
        internal virtual Object LCObject() { return null; }


        /// <summary>
        /// Calls AddToSeries on every marker already in the collection, including markers the
        /// change handler attached when they were added, so each of them gets AddToSeries again
        /// here. Uses the same MarkerBase cast.
        /// </summary>
        internal virtual void AddToChart(Chart chart)
        {
            foreach (IMarker mk in Markers)
            {
                ((MarkerBase)mk).AddToSeries(this);
            }
        }

        /// <summary>
        /// No-op hook in the base.
        /// </summary>
        internal virtual void RemoveFromChart(Chart chart)
        {
        }

        /// <summary>
        /// データのX位置が、指定X位置で誤差の少ないインデックスを返す
        /// </summary>
        internal virtual int SolveIndexAtXValueSnap(double xvalue)
        {
            // Minus one signals that no index was found; the base series holds no data to search.
            return -1;
        }

        /// <summary>
        /// Overload that also takes the current index and a search direction; the base likewise
        /// returns minus one.
        /// </summary>
        internal virtual int SolveIndexAtXValueSnap(double xvalue, int current, bool isIncrement = true)
        {
            return -1;
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        internal virtual void Dispose()
        {
            // Each marker is disposed while the collection is still intact, and Clear runs only
            // after the loop, because changing the collection inside the foreach would throw.
            if (Markers != null)
            {
                foreach (var markerItem in Markers)
                {
                    ((MarkerBase)markerItem).Dispose();
                }
                // The handler is removed after Clear, so any removal notification that Clear
                // raises still reaches the handler.
                Markers.Clear();
                ((ObservableCollection<IMarker>)Markers).CollectionChanged -= markers_CollectionChanged;
            }
        }

        /// <summary>
        /// Identity in the base: a value of 3.7 comes back as 3.7. Derived series can override it
        /// to move the value onto a data point.
        /// </summary>
        internal virtual double SnapUpperX(double value)
        {
            return value;
        }
        /// <summary>
        /// Lower-bound counterpart of SnapUpperX, also returning its input unchanged in the base.
        /// </summary>
        internal virtual double SnapLowerX(double value)
        {
            return value;
        }

        /// <summary>
        /// Empty hook that derived series override to recompute layout.
        /// </summary>
        internal virtual void MaintenanceLocationSize()
        {
        }

        #region Utility
        /// <summary>
        /// Callers pair this with EndUpdate. Both read Parent at call time, so if Parent changes
        /// between the two calls, the Begin and End reach different charts or only one of them.
        /// </summary>
        protected void BeginUpdate()
        {
            if (Parent == null)
            {
                return;
            }
            Parent.BeginUpdate();
        }

        /// <summary>
        /// Ends the bracket opened by BeginUpdate, on whatever Parent is set at the time of this
        /// call.
        /// </summary>
        protected void EndUpdate()
        {
            if (Parent == null)
            {
                return;
            }
            Parent.EndUpdate();
        }

        /// <summary>
        /// 描画多数時に、( )で囲んで描画抑制を実施する
        /// </summary>
        protected void BeginBigUpdate()
        {
            // Same pairing rule as BeginUpdate, with EndBigUpdate as the closing call.
            if (Parent == null)
            {
                return;
            }
            Parent.BeginBigUpdate();
        }

        /// <summary>
        /// 描画多数時に、( )で囲んで描画抑制を実施する
        /// </summary>
        protected void EndBigUpdate()
        {
            // Closing half of the BeginBigUpdate bracket; skipped when no parent is set.
            if (Parent == null)
            {
                return;
            }
            Parent.EndBigUpdate();
        }

        /// <summary>
        /// マーカーの計算
        /// </summary>
        protected void MaintenanceMarkers()
        {
            // Asks each marker to recompute its coordinates through MaintenanceCoord, relying on
            // the same MarkerBase cast as the add and remove paths.
            foreach (IMarker marker in Markers)
            {
                ((MarkerBase)marker).MaintenanceCoord();
            }
        }


        #endregion

    }
}
