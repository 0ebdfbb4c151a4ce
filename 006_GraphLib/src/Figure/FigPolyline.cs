/*
 * Keeps a polyline figure's settings in dependency properties and mirrors them onto a
 * LightningChart FreeformPointLineSeries that exists only between AddToChart and Dispose. While
 * the series is missing, the change handlers find _figure null and only store values and raise
 * events. NewFigPolyline and SetPointsData then copy the stored LineStyle, display flags and
 * Points into the new series. ItemsSource is turned into Points, so every point change reaches the
 * series through the Points property and SetPointsData. The three distance methods work only on
 * Points, segment by segment, and do not need the chart.
 */
using System;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Views.ViewXY;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Axes;

using GraphLib.Common;

using LineStyle = GraphLib.Common.LineStyle;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;

namespace GraphLib.Figure
{
    /// <summary>
    /// 折れ線図形クラス
    /// </summary>
    public class FigPolyline : FigureBase
    {
        #region Fields

        /// <summary>
        /// Null until AddToChart creates it and again after Dispose; every handler checks it first,
        /// so properties set before the figure is added only change stored values.
        /// </summary>
        private FreeformPointLineSeries _figure;    // LightningChartのFreeformPointLineSeriesオブジェクト

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FigPolyline()
        {
            // Replaces the registered null default, so a figure added without an explicit
            // LineStyle still has a style for NewFigPolyline to convert; no series exists yet, so
            // only LineStyleChanged can fire here.
            LineStyle = new LineStyle();
        }

        #endregion

        /// <summary>
        /// 図形タイプ
        /// </summary>
        public override FigureType Type
        {
            get { return FigureType.FigPolyline; }
        }

        #region Property - Visible

        /// <summary>
        /// Visibleプロパティが変更された場合に呼び出されます
        /// </summary>
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            // With no series yet, only the stored value changes; NewFigPolyline copies Visible
            // into the series when it is created.
            if (_figure != null)
            {
                BeginUpdate();
                _figure.Visible = newValue;
                EndUpdate();
            }
            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        #endregion

        #region Property - MouseInteraction

        /// <summary>
        /// MouseInteractionプロパティが変更された場合に呼び出されます
        /// </summary>
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            // Same pattern as Visible: a live series is updated now, a later one receives the
            // value in NewFigPolyline.
            if (_figure != null)
            {
                BeginUpdate();
                _figure.MouseInteraction = newValue;
                EndUpdate();
            }
            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        #endregion

        #region Property - MouseHighlight

        /// <summary>
        /// MouseHighlightプロパティが変更された場合に呼び出されます
        /// </summary>
        protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            if (_figure != null)
            {
                BeginUpdate();
                // Casting one enum to the other maps members by underlying numeric value, so the
                // two enums must keep matching values.
                _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        #endregion

        #region Property - LineStyle

        /// <summary>
        /// 線のスタイルを取得または設定します。
        /// </summary>
        /// <value>LineStyleクラスのオブジェクト。設定可能な値はLineStyleクラスの定義を参照してください。新しい値が NULL の場合は使用されません。</value>
        public LineStyle LineStyle
        {
            get { return (LineStyle)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }
        }

        /// <summary>
        /// LineStyleプロパティのDependencyPropertyオブジェクト
        /// </summary>
        public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register(
            "LineStyle", typeof(LineStyle), typeof(FigPolyline),
                new PropertyMetadata(null, new PropertyChangedCallback(OnLineStylePropertyChanged)));

        /// <summary>
        /// DependencyPropertyオブジェクトが変更された場合のコールバック
        /// </summary>
        private static void OnLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Static callback required by DependencyProperty.Register; it only casts the arguments
            // and forwards them to the instance handler.
            FigPolyline o = (FigPolyline) d;
            LineStyle oldValue = (LineStyle)e.OldValue;
            LineStyle newValue = (LineStyle)e.NewValue;
            o.OnLineStylePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// LineStyleプロパティが変更された場合に呼び出されます
        /// </summary>
        private void OnLineStylePropertyChanged(LineStyle oldValue, LineStyle newValue)
        {
            // The series is updated before LineStyleChanged is raised, so subscribers see the
            // chart already showing the new style.
            SetLineStyleProperty(newValue);
            try
            {
                PropertyChangedEventHandler h = LineStyleChanged;
                if (h != null) h(this, new PropertyChangedEventArgs("LineStyle"));
            }
            catch
            {
                // A bare throw rethrows the original exception, so an exception from a subscriber
                // reaches the setter's caller unchanged.
                throw; // ライブラリの処理で例外をキャッチしたら rethrow すること
            }
        }

        /// <summary>
        /// LineStyleプロパティが変更された場合に LightningChart オブジェクトを設定します
        /// </summary>
        private void SetLineStyleProperty(LineStyle newValue)
        {
            // A null style is ignored and the series keeps its previous one; the stored property
            // value still becomes null.
            if (_figure != null && newValue != null)
            {
                BeginUpdate();
                _figure.LineStyle = Util.ConvertLineStyle(newValue);
                EndUpdate();
            }
        }

        /// <summary>
        /// LineStyleプロパティがUIでまたはコード上で明示的に更新された場合に呼び出されます
        /// </summary>
        public event PropertyChangedEventHandler LineStyleChanged;

        #endregion

        #region Property - Points

        /// <summary>
        /// Pointsプロパティ
        /// </summary>
        public DoublePoint[] Points
        {
            get { return (DoublePoint[])GetValue(PointsProperty); }
            set
            {
                // SetValue runs the change callback only when the new array differs from the
                // stored one, and the explicit call below runs regardless. A new array therefore
                // updates the series and raises PointsChanged twice. Reassigning the same array,
                // for example after editing it in place, still pushes it to the series once.
                SetValue(PointsProperty, value);
                OnPointsPropertyChanged(null, value);
            }
        }

        /// <summary>
        /// PointsプロパティのDependencyPropertyオブジェクト
        /// </summary>
        public static readonly DependencyProperty PointsProperty = DependencyProperty.Register(
            "Points", typeof(DoublePoint[]), typeof(FigPolyline),
                new PropertyMetadata(null, new PropertyChangedCallback(OnPointsPropertyChanged)));

        /// <summary>
        /// DependencyPropertyオブジェクトが変更された場合のコールバック
        /// </summary>
        private static void OnPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Also reached when PointsProperty is set directly through SetValue, which bypasses
            // the explicit call in the Points setter.
            FigPolyline o = (FigPolyline)d;
            DoublePoint[] oldValue = (DoublePoint[])e.OldValue;
            DoublePoint[] newValue = (DoublePoint[])e.NewValue;
            o.OnPointsPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Pointsプロパティが変更された場合に呼び出されます
        /// </summary>
        private void OnPointsPropertyChanged(DoublePoint[] oldValue, DoublePoint[] newValue)
        {
            // The series is refreshed before PointsChanged is raised, so subscribers see the chart
            // already holding the new points.
            SetPointsProperty(newValue);
            try
            {
                PropertyChangedEventHandler h = PointsChanged;
                if (h != null) h(this, new PropertyChangedEventArgs("Points"));
            }
            catch
            {
                throw; // ライブラリの処理で例外をキャッチしたら rethrow すること
            }
        }

        /// <summary>
        /// Pointsプロパティが変更された場合に LightningChart オブジェクトを設定します
        /// </summary>
        private void SetPointsProperty(DoublePoint[] newValue)
        {
            // newValue goes unused; SetPointsData reads Points, which already returns the new
            // value when this callback runs.
            if (_figure != null)
            {
                BeginUpdate();
                SetPointsData();
                EndUpdate();
            }
        }

        /// <summary>
        /// Pointsプロパティがコード上で明示的に更新された場合に呼び出されます
        /// </summary>
        public event PropertyChangedEventHandler PointsChanged;

        #endregion

        #region Property - ItemsSource

        /// <summary>
        /// ItemsSourceプロパティが変更された場合に呼び出されます
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // Points is updated first, so PointsChanged is raised before ItemsSourceChanged.
            UpdateShapeFromPoints(newValue);
            try
            {
                PropertyChangedEventHandler h = ItemsSourceChanged;
                if (h != null) h(this, new PropertyChangedEventArgs("ItemsSource"));
            }
            catch
            {
                throw; // ライブラリの処理で例外をキャッチしたら rethrow すること
            }
        }

        /// <summary>
        /// ItemsSourceプロパティがコード上で明示的に更新された場合に呼び出されます
        /// </summary>
        public event PropertyChangedEventHandler ItemsSourceChanged;

        /// <summary>
        /// ItemsSourceから Pointsのプロパティを更新します
        /// </summary>
        protected void UpdateShapeFromPoints(IEnumerable points)
        {
            if (points != null)
            {
                // The items are buffered first because IEnumerable gives no count for sizing the
                // array. The foreach casts each item to Point, so an item of another type throws
                // InvalidCastException.
                List<Point> list = new List<Point>();
                foreach (Point p in points)
                    list.Add(p);
                // Copies coordinates one by one; for example, items (1,2) and (3,4) give a
                // two-element Points array holding the same coordinates in the same order.
                DoublePoint[] outParray = new DoublePoint[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    outParray[i].X = list[i].X;
                    outParray[i].Y = list[i].Y;
                }
                // Assigning through the property rather than SetValue runs the series update and
                // PointsChanged.
                this.Points = outParray;
            }
            else
            {
                // A null source clears Points, and SetPointsData then gives the series an empty
                // point array.
                this.Points = null;
            }
        }

        #endregion

        /// <summary>
        /// LightningChartのオブジェクトを返します
        /// </summary>
        internal override object LCObject()
        {
            // Null before AddToChart and after Dispose.
            return _figure;
        }

        /// <summary>
        /// 図形をチャートに追加します
        /// </summary>
        internal override void AddToChart(Chart chart)
        {
            // Both axes are needed to build the series. A non-null Parent means the figure was
            // already added, so a repeated call does nothing.
            if (XAxis == null || YAxis == null || Parent != null)
                return;

            Parent = chart;
            LightningChartUltimate lc = (LightningChartUltimate)chart.LCObject();
            // Creation, point copy and insertion fall inside one chart BeginUpdate/EndUpdate pair.
            lc.BeginUpdate();

            // The series is built and filled before it joins the view's collection; SetPointsData
            // needs _figure, which NewFigPolyline sets.
            NewFigPolyline(chart);
            SetPointsData();
            lc.ViewXY.FreeformPointLineSeries.Add(_figure);

            lc.EndUpdate();

            MaintenanceLocationSize();
        }

        /// <summary>
        /// LightningChartの FreeformPointLineSeries オブジェクトを生成します
        /// </summary>
        protected void NewFigPolyline(Chart chart)
        {
            LightningChartUltimate lc = (LightningChartUltimate)chart.LCObject();
            // The series is bound to the LightningChart axes behind XAxis and YAxis, so Points are
            // plotted in those axes' units.
            _figure = new FreeformPointLineSeries(
                lc.ViewXY, (AxisX)XAxis.LCObject(), (AxisY)YAxis.LCObject());

            // Current property values are copied here because earlier change handlers ran while
            // _figure was null.
            _figure.LineStyle      = Util.ConvertLineStyle(LineStyle);
            _figure.Visible        = this.Visible;
            _figure.MouseInteraction = this.MouseInteraction;
            _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)this.MouseHighlight;
        }

        /// <summary>
        /// 図形をチャートから削除します
        /// </summary>
        internal override void RemoveFromChart(Chart chart)
        {
            // Neither Parent nor _figure is cleared here, so AddToChart still sees the figure as
            // added.
            LightningChartUltimate lc = (LightningChartUltimate)chart.LCObject();
            lc.BeginUpdate();

            lc.ViewXY.FreeformPointLineSeries.Remove(_figure);

            lc.EndUpdate();
        }

        /// <summary>
        /// LightningChartのオブジェクトを破棄します
        /// </summary>
        internal override void Dispose()
        {
            // The series branch passes this.Parent to RemoveFromChart, which depends on the Parent
            // set in AddToChart.
            base.Dispose();

            if (_figure != null)
            {
                RemoveFromChart(this.Parent);
                _figure.Dispose();
                // After this, property handlers skip the series again and LCObject returns null.
                _figure = null;
            }
        }

        /// <summary>
        /// 線分の中で指定された座標点から一番短い距離（dot/inch）を計算
        /// </summary>
        public override double Distance(Point point)
        {
            // Takes the minimum over each pair of consecutive points; for three points it checks
            // segments 0–1 and 1–2.
            double result = double.MaxValue;
            // With a null Points or fewer than two points the loop never runs and double.MaxValue
            // is returned, meaning no segment is near.
            for (int i = 0; Points != null && i < Points.Length - 1; i++)
            {
                DoublePoint p1 = Points[i];
                DoublePoint p2 = Points[i + 1];
                double dist = GeoUtil.DistanceLineToPoint(
                    new Point(p1.X, p1.Y), new Point(p2.X, p2.Y), point);
                if (dist < result)
                    result = dist;
            }
            return result;
        }

        /// <summary>
        /// 指定されたX軸の値から頂点までのX軸方向の距離を計算する
        /// </summary>
        public override double DistanceX(double xvalue)
        {
            // Per segment the distance is zero when xvalue lies within the segment's X range and
            // otherwise the gap to the nearer end. For points (0,0),(2,5),(6,1) and xvalue 8 the
            // segments give 6 and 2, so the result is 2; xvalue 3 gives 0. Null Points or fewer
            // than two points return double.MaxValue.
            double result = double.MaxValue;
            for (int i = 0; Points != null && i < Points.Length - 1; i++)
            {
                DoublePoint p1 = Points[i];
                DoublePoint p2 = Points[i + 1];
                double minx = Math.Min(p1.X, p2.X);
                double maxx = Math.Max(p1.X, p2.X);
                double dist = 0.0;
                if (xvalue < minx)
                    dist = minx - xvalue;
                else if (xvalue > maxx)
                    dist = xvalue - maxx;
                if (dist < result)
                    result = dist;
            }
            return result;
        }

        /// <summary>
        /// 指定されたY軸の値から頂点までのY軸方向の距離を計算する
        /// </summary>
        public override double DistanceY(double yvalue)
        {
            // The Y counterpart of DistanceX. For points (0,0),(2,5),(6,1) and yvalue -3 the
            // segment Y ranges [0,5] and [1,5] give 3 and 4, so the result is 3.
            double result = double.MaxValue;
            for (int i = 0; Points != null && i < Points.Length - 1; i++)
            {
                DoublePoint p1 = Points[i];
                DoublePoint p2 = Points[i + 1];
                double miny = Math.Min(p1.Y, p2.Y);
                double maxy = Math.Max(p1.Y, p2.Y);
                double dist = 0.0;
                if (yvalue < miny)
                    dist = miny - yvalue;
                else if (yvalue > maxy)
                    dist = yvalue - maxy;
                if (dist < result)
                    result = dist;
            }
            return result;
        }

        #region Protected Method - SetPointsData

        /// <summary>
        /// LightingChartの Pointsのデータを設定する
        /// </summary>
        protected void SetPointsData()
        {
            // A null or empty Points empties the series' points, so clearing Points also clears
            // the drawn line.
            if (Points == null || Points.Length == 0)
            {
                // Callers must ensure _figure is non-null; SetPointsProperty checks it, and
                // AddToChart calls this only after NewFigPolyline.
                _figure.Points = new SeriesPoint[0];
                return;
            }

            // The series' existing array is reused when its length equals Points.Length and is
            // replaced otherwise; going from 3 points to 3 reuses it, going from 3 to 4 allocates
            // four new entries.
            SeriesPoint[] pts = (_figure.Points == null ||
                _figure.Points.Length != Points.Length) ?
                new SeriesPoint[Points.Length] : _figure.Points;

            for (int i = 0; i < Points.Length; i++)
            {
                pts[i].X = Points[i].X;
                pts[i].Y = Points[i].Y;
            }

            // Assigned back even when the array was reused, so the series receives the changed
            // values.
            _figure.Points = pts;
        }

        #endregion
    }
}
