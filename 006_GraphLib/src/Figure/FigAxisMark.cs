/*
 * Keeps a chart axis mark as a set of WPF dependency properties and mirrors them onto one
 * LightningChart event marker held in _figure. Before AddToChart the properties are only stored.
 * AddToChart builds the marker from their current values, hooks its drag and move events and adds
 * it to the chart's ViewXY event markers. After that, each property change pushes its value onto
 * the marker and then raises that property's own changed event. The marker's X comes from XValue,
 * while its vertical place is a pixel offset that MaintenanceLocationSize recomputes from the Y
 * axis after changes of value, binding, offset or position.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Arction.WinForms.Charting;
using AxisX = Arction.WinForms.Charting.Axes.AxisX;
using AxisY = Arction.WinForms.Charting.Axes.AxisY;
using E = Arction.WinForms.Charting.EventMarkers;

namespace GraphLib.Figure
{
    /// <summary>
    /// 軸マークを表す図形
    /// </summary>
    public class FigAxisMark : FigureBase, IMovedFigure
    {
        #region private member variables

        /// <summary>
        /// The LightningChart marker this figure drives; it is null until AddToChart creates it and
        /// again after Dispose, so every handler that touches it checks for null first.
        /// </summary>
        private E.ChartEventMarker _figure;

        #endregion

        #region constructor

        /// <summary>
        /// Binding, OffsetX, OffsetY, Value and MoveByMouse are set to their registered defaults,
        /// so WPF runs no change callback for them. Label and Symbol default to null, so their
        /// handlers do run; with _figure still null they only raise LabelChanged and SymbolChanged.
        /// </summary>
        public FigAxisMark()
        {
            Binding = AxisBinding.XAxis;
            Label = new GraphLib.Common.TextStyle();
            Symbol = new GraphLib.Common.PointStyle();
            OffsetX = 0;
            OffsetY = 0;
            Value = 0;
            MoveByMouse = false;
        }

        #endregion

        /// <summary>
		/// 図形種類を取得
		/// </summary>
		public override FigureType Type
		{
			get { return FigureType.FigAxisMark; }
		}

        /// <summary>
        /// 図形の Visible プロパティの値に変更時の処理
        /// </summary>
        /// <param name="oldValue">古い値</param>
        /// <param name="newValue">新しい値</param>
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            // Before the marker exists the new value is only stored; NewFigAxisMark copies Visible
            // onto the marker when it is created, so the value is not lost.
            if (_figure != null)
            {
                this.BeginUpdate();
                _figure.Visible = newValue;
                this.EndUpdate();
            }
            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// 図形の ClipInsideGraph プロパティの値に変更時の処理
        /// </summary>
        /// <param name="oldValue">古い値</param>
        /// <param name="newValue">新しい値</param>
        protected override void OnClipInsideGraphPropertyChanged(bool oldValue, bool newValue)
        {
            if (_figure != null)
            {
                this.BeginUpdate();
                _figure.ClipInsideGraph = newValue;
                this.EndUpdate();
            }
            base.OnClipInsideGraphPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// 図形の MouseInteraction プロパティの値に変更時の処理
        /// </summary>
        /// <param name="oldValue">古い値</param>
        /// <param name="newValue">新しい値</param>
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (_figure != null)
            {
                this.BeginUpdate();
                _figure.MouseInteraction = newValue;
                this.EndUpdate();
            }
            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// 図形の MouseHighlight プロパティの値に変更時の処理
        /// </summary>
        /// <param name="oldValue">古い値</param>
        /// <param name="newValue">新しい値</param>
        protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            if (_figure != null)
            {
                this.BeginUpdate();
                // The cast keeps the numeric value of the enum member, so the GraphLib and library
                // MouseOverHighlight enums must use matching values for the mode to carry over.
                _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                this.EndUpdate();
            }
            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }


        #region properties

        /// <summary>
        /// マウスドラッグで移動可能かどうかを表します。
        /// </summary>
        public bool MoveByMouse
        {
            get { return (bool)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }
        public static readonly DependencyProperty MoveByMouseProperty =
            DependencyProperty.Register("MoveByMouse",
                typeof(bool),
                typeof(FigAxisMark),
                new PropertyMetadata(false, OnMoveByMousePropertyChanged));

        private static void OnMoveByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            obj.OnMoveByMousePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Protected virtual, like SetMoveByMouseProperty, so a derived class can change how the
        /// value reaches the marker; the marker is updated before MoveByMouseChanged is raised, so
        /// listeners see it already applied.
        /// </summary>
        protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            this.SetMoveByMouseProperty(newValue);
            try
            {
                if (MoveByMouseChanged != null)
                    MoveByMouseChanged(this, new PropertyChangedEventArgs("MoveByMouse"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// With no marker yet the value waits until NewFigAxisMark copies MoveByMouse onto the new
        /// marker.
        /// </summary>
        protected virtual void SetMoveByMouseProperty(bool newValue)
        {
            if (_figure != null)
            {
                this.BeginUpdate();
                _figure.MoveByMouse = newValue;
                this.EndUpdate();
            }
        }

        public event PropertyChangedEventHandler MoveByMouseChanged;
        

        /// <summary>
        /// 軸との関連付けを表します。
        /// </summary>
        public AxisBinding Binding
        {
            get { return (AxisBinding)GetValue(BindingProperty); }
            set { SetValue(BindingProperty, value); }
        }
        public static readonly DependencyProperty BindingProperty =
            DependencyProperty.Register("Binding",
                typeof(AxisBinding),
                typeof(FigAxisMark),
                new PropertyMetadata(AxisBinding.XAxis, OnBindingPropertyChanged));

        private static void OnBindingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            AxisBinding oldValue = (AxisBinding)e.OldValue;
            AxisBinding newValue = (AxisBinding)e.NewValue;
            obj.OnBindingPropertyChanged(oldValue, newValue);
        }

        private void OnBindingPropertyChanged(AxisBinding oldValue, AxisBinding newValue)
        {
            this.SetBindingProperty(newValue);
            try
            {
                if (BindingChanged != null)
                    BindingChanged(this, new PropertyChangedEventArgs("Binding"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switching to XAxis writes Value into the marker's XValue at once. Switching to YAxis
        /// leaves XValue here and lets MaintenanceLocationSize move it to the X axis minimum or
        /// maximum and turn Value into a vertical pixel offset. For example, a mark with Value 5
        /// switched to YAxis on a left Y axis with X range 0 to 100 ends at X 0, at the height of 5
        /// on the Y axis.
        /// </summary>
        private void SetBindingProperty(AxisBinding newValue)
        {
            if (_figure != null)
            {
                if (newValue == AxisBinding.XAxis)
                    _figure.XValue = Value;
                this.MaintenanceLocationSize();
            }
        }

        public event PropertyChangedEventHandler BindingChanged;


        /// <summary>
		/// 図形の凡例のテキスト・スタイルを表します。
		/// </summary>
		public GraphLib.Common.TextStyle Label
		{
			get { return (GraphLib.Common.TextStyle)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}
        /// <summary>
        /// Registered under the name "Text" although the CLR property is Label, and LabelChanged
        /// also passes "Text" as the property name, so handlers keyed on the name must look for
        /// "Text".
        /// </summary>
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Text",
                typeof(GraphLib.Common.TextStyle),
                typeof(FigAxisMark),
                new PropertyMetadata(null, OnLabelPropertyChanged));

        private static void OnLabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            GraphLib.Common.TextStyle oldValue = (GraphLib.Common.TextStyle)e.OldValue;
            GraphLib.Common.TextStyle newValue = (GraphLib.Common.TextStyle)e.NewValue;
            obj.OnLabelPropertyChanged(oldValue, newValue);
        }

        private void OnLabelPropertyChanged(GraphLib.Common.TextStyle oldValue, GraphLib.Common.TextStyle newValue)
        {
            this.SetLabelProperty(newValue);
            try
            {
                if (LabelChanged != null)
                    LabelChanged(this, new PropertyChangedEventArgs("Text"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetLabelProperty(GraphLib.Common.TextStyle newValue)
        {
            if (_figure != null)
            {
                this.BeginUpdate();
                // The same conversion is used by NewFigAxisMark when the marker is first built, so
                // a label set before and after AddToChart reaches the marker the same way.
                var ts = GraphLib.Common.Util.ConvertTextStyleEvent(newValue);
                _figure.Label = ts;
                this.EndUpdate();
            }
        }

        public event PropertyChangedEventHandler LabelChanged;


        /// <summary>
        /// 目印を表す記号のスタイルを表します。
        /// </summary>
        public GraphLib.Common.PointStyle Symbol
        {
            get { return (GraphLib.Common.PointStyle)GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }
        }
        public static readonly DependencyProperty SymbolProperty =
            DependencyProperty.Register("Symbol",
                typeof(GraphLib.Common.PointStyle),
                typeof(FigAxisMark),
                new PropertyMetadata(null, OnSymbolPropertyChanged));

        private static void OnSymbolPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            GraphLib.Common.PointStyle oldValue = (GraphLib.Common.PointStyle)e.OldValue;
            GraphLib.Common.PointStyle newValue = (GraphLib.Common.PointStyle)e.NewValue;
            obj.OnSymbolPropertyChanged(oldValue, newValue);
        }

        private void OnSymbolPropertyChanged(GraphLib.Common.PointStyle oldValue, GraphLib.Common.PointStyle newValue)
        {
            this.SetSymbolProperty(newValue);
            try
            {
                if (SymbolChanged != null)
                    SymbolChanged(this, new PropertyChangedEventArgs("Symbol"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetSymbolProperty(GraphLib.Common.PointStyle newValue)
        {
            if (_figure != null)
            {
                this.BeginUpdate();
                var ps = GraphLib.Common.Util.ConvertPointStyle(newValue);
                _figure.Symbol = ps;
                this.EndUpdate();
            }
        }

        public event PropertyChangedEventHandler SymbolChanged;
       

        /// <summary>
        /// 目印を表す記号の表示位置をピクセルで表わす時の、X座標のオフセットを表します。
        /// </summary>
        public int OffsetX
        {
            get { return (int)GetValue(OffsetXProperty); }
            set { SetValue(OffsetXProperty, value); }
        }
        /// <summary>
        /// The default must be an int here and 0.0 for Value, because WPF rejects a registered
        /// default whose type differs from the property type.
        /// </summary>
        public static readonly DependencyProperty OffsetXProperty =
            DependencyProperty.Register("OffsetX",
                typeof(int),
                typeof(FigAxisMark),
                new PropertyMetadata(0, OnOffsetXPropertyChanged));

        private static void OnOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            obj.OnOffsetXPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetXPropertyChanged(int oldValue, int newValue)
        {
            this.SetOffsetXProperty(newValue);
            try
            {
                if (OffsetXChanged != null)
                    OffsetXChanged(this, new PropertyChangedEventArgs("OffsetX"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// OffsetX is not written to the marker here; MaintenanceLocationSize rebuilds the whole
        /// Offset from OffsetX, OffsetY and the Y axis, so both offset properties share that one
        /// path.
        /// </summary>
        private void SetOffsetXProperty(int newValue)
        {
            if (_figure != null)
            {
                this.MaintenanceLocationSize();
            }

        }

        public event PropertyChangedEventHandler OffsetXChanged;


        /// <summary>
        /// 目印を表す記号の表示位置をピクセルで表わす時の、Y座標のオフセットを表します。
        /// </summary>
        public int OffsetY
        {
            get { return (int)GetValue(OffsetYProperty); }
            set { SetValue(OffsetYProperty, value); }
        }
        public static readonly DependencyProperty OffsetYProperty =
            DependencyProperty.Register("OffsetY",
                typeof(int),
                typeof(FigAxisMark),
                new PropertyMetadata(0, OnOffsetYPropertyChanged));

        private static void OnOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            obj.OnOffsetYPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetYPropertyChanged(int oldValue, int newValue)
        {
            this.SetOffsetYProperty(newValue);
            try
            {
                if (OffsetYChanged != null)
                    OffsetYChanged(this, new PropertyChangedEventArgs("OffsetY"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// OffsetY is added to the Y-axis-derived pixel offset inside MaintenanceLocationSize, the
        /// same way SetOffsetXProperty handles OffsetX.
        /// </summary>
        private void SetOffsetYProperty(int newValue)
        {
            if (_figure != null)
            {
                this.MaintenanceLocationSize();
            }

        }

        public event PropertyChangedEventHandler OffsetYChanged;


        /// <summary>
        /// BindType=XAxisの場合（X軸に関連付いている場合）は、X軸目盛の値を表わし、BindType=YAxisの場合（Y軸に関連付いている
        /// 場合）は、Y軸目盛の値を表します。
        /// </summary>
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value",
                typeof(double),
                typeof(FigAxisMark),
                new PropertyMetadata(0.0, OnValuePropertyChanged));

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FigAxisMark obj = (FigAxisMark)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            obj.OnValuePropertyChanged(oldValue, newValue);
        }

        private void OnValuePropertyChanged(double oldValue, double newValue)
        {
            this.SetValueProperty(newValue);
            try
            {
                if (ValueChanged != null)
                    ValueChanged(this, new PropertyChangedEventArgs("Value"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// For an X-bound mark the value becomes the marker's XValue directly; for a Y-bound mark
        /// it is only stored, and MaintenanceLocationSize turns it into the vertical pixel offset.
        /// </summary>
        private void SetValueProperty(double newValue)
        {
            if (_figure != null)
            {
                if (Binding == AxisBinding.XAxis)
                    _figure.XValue = newValue;
                this.MaintenanceLocationSize();
            }
        }

        public event PropertyChangedEventHandler ValueChanged;
        

        #endregion

        #region private method

        /// <summary>
        /// 図形のLightningChartUltimateのオブジェクトを返します。
        /// </summary>
        /// <returns>図形のChartNodeオブジェクト</returns>
        internal override object LCObject()
        {
            // Returns the marker as object; the result is null before AddToChart and after
            // Dispose.
            return _figure;
        }

        #endregion

        #region public method

        /// <summary>
        /// 図形をグラフに加えます。
        /// </summary>
        /// <param name="chart">図形を加えるChart</param>
        internal override void AddToChart(Chart chart)
        {
            // Without both axes the marker cannot be placed, and a set Parent means the figure is
            // already in a chart, so a second call adds nothing.
            if (XAxis == null) return;
            if (YAxis == null) return;
            if (Parent != null) return;

            // Parent is set before the marker is built because MaintenanceLocationSize below reads
            // the chart through Parent and returns early without it.
            this.Parent = chart;
            var lc = (LightningChartUltimate)(chart.LCObject());
            lc.BeginUpdate();

            NewFigAxisMark(chart);
            _figure.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_figure_MovedByMouse);
            _figure.PositionChanged += new Arction.WinForms.Charting.EventMarkers.ChartEventMarker.PositionChangedEventHandler(_figure_PositionChanged);
            lc.ViewXY.ChartEventMarkers.Add(_figure);

            lc.EndUpdate();
            // Runs after the chart update pair to replace the marker's start offset, which holds
            // only OffsetX and OffsetY, with one that includes the Y axis position of the mark.
            MaintenanceLocationSize();
            this.FirstRendering = true;
        }

        /// <summary>
        /// 全ての軸、原点、位置（オフセット）情報が既存であるということを前提に、 FigAxisMark 図形を生成します
        /// </summary>
        /// <param name="chart"></param>
        protected void NewFigAxisMark(Chart chart)
        {
            LightningChartUltimate lc = (LightningChartUltimate)(chart.LCObject());

            double xvalue = 0;
            double yvalue = 0;
            // GetXYValues already puts Value on the bound axis and the axis edge on the other.
            // After these lines xvalue is Value for an X-bound mark and the X axis minimum or
            // maximum for a Y-bound one.
            GetXYValues(ref xvalue, ref yvalue);

            if (Binding == AxisBinding.XAxis)
                xvalue = Value;
            else
                yvalue = Value;

            AxisX axisx = (AxisX)XAxis.LCObject();
            var axisy = (AxisY)YAxis.LCObject();

            // The marker starts at the graph bottom with a vertical offset of only OffsetY; the Y
            // axis part is added when AddToChart calls MaintenanceLocationSize.
            float offsety = 0;
            _figure = new E.ChartEventMarker(lc.ViewXY,
                GraphLib.Common.Util.ConvertPointStyle(this.Symbol),
                ChartEventMarkerVerticalPosition.GraphBottom, true,
                axisx, xvalue,
                GraphLib.Common.Util.ConvertTextStyleEvent(this.Label),
                new PointInt((int)OffsetX, (int)offsety + (int)OffsetY));

            // The handlers of Visible, ClipInsideGraph, MouseInteraction, MouseHighlight and
            // MoveByMouse skip the marker while it does not exist, so their current values are
            // copied here once it does.
            _figure.ClipInsideXRange = false;
            _figure.ClipInsideGraph = ClipInsideGraph;
            _figure.Visible = Visible;
            _figure.MouseInteraction = MouseInteraction;
            _figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
            _figure.MoveByMouse = MoveByMouse;

        }


        /// <summary>
		/// FigAxisMark にマウスイベントがあった時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void _figure_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // BeginBigUpdate is paired with EndBigUpdate below, which runs before MovedByMouse is
            // raised, so listeners run after the batch is closed.
            this.BeginBigUpdate();

            AxisY axisy = (AxisY)YAxis.LCObject();
            Point p = new System.Windows.Point(e.Location.X, e.Location.Y);
            // The marker's XValue already holds the dragged X position, while Y comes from
            // converting the mouse's pixel Y through the Y axis. Only the value on the bound axis
            // is kept; for example, a Y-bound mark dropped at a pixel the Y axis maps to 7.5 gets
            // Value 7.5.
            double xvalue = _figure.XValue;
            double yvalue = 0;
            axisy.CoordToValue((float)p.Y, out yvalue, true);
            switch (Binding)
            {
                case AxisBinding.XAxis:
                    // Assigning a new Value runs SetValueProperty, which already calls
                    // MaintenanceLocationSize. WPF runs no callback for an unchanged value, so the
                    // explicit call below still refreshes the offset in that case.
                    Value = xvalue;
                    break;
                case AxisBinding.YAxis:
                    Value = yvalue;
                    break;
            }
            // インポート直後のものは、オフセット値が大きく狂っていることがある
            // ここで再計算する
            MaintenanceLocationSize();

            this.EndBigUpdate();
            try
            {
                if (MovedByMouse != null)
                    MovedByMouse(this, e);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards the library event to the overload below; the marker and X value it passes are
        /// not used there.
        /// </summary>
        private void _figure_PositionChanged(object sender, E.PositionChangedChartEventMarkerEventArgs e)
        {
            _figure_PositionChanged(e.Marker, e.X);
        }

        /// <summary>
        /// 図形が移動した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x"></param>
        protected void _figure_PositionChanged(E.ChartEventMarker sender, double x)
        {
            // Whenever the library reports a position change, this resets XValue for a Y-bound
            // mark and the offset from the stored properties.
            this.MaintenanceLocationSize();
        }

        /// <summary>
        /// 図形の表す関連付けをChartから削除します。
        /// </summary>
        /// <param name="chart">図形を削除するChart</param>
        internal override void RemoveFromChart(Chart chart)
        {
            // Only the marker is removed from ViewXY.ChartEventMarkers; Parent and _figure stay
            // set here, and Dispose clears _figure after calling this.
            var lc = (LightningChartUltimate)(chart.LCObject());
            lc.BeginUpdate();
            lc.ViewXY.ChartEventMarkers.Remove(_figure);
            lc.EndUpdate();
        }

        /// <summary>
        /// 図形位置のオフセット再計算
        /// </summary>
        internal override void MaintenanceLocationSize()
        {
            // Does nothing until the figure has both axes and has been added to a chart.
            if (XAxis == null) return;
            if (YAxis == null) return;
            if (Parent == null) return;

            var lc = (LightningChartUltimate)(this.Parent.LCObject());

            double xvalue = 0;
            double yvalue = 0;
            GetXYValues(ref xvalue, ref yvalue);

            lc.BeginUpdate();
            _figure.ResetLocation();

            // For a Y-bound mark the X value is the X axis minimum or maximum from GetXYValues;
            // for an X-bound mark the X value is written by SetValueProperty, SetBindingProperty or
            // by dragging, so it is left alone here.
            switch (Binding)
            {
                case AxisBinding.YAxis:
                    _figure.XValue = xvalue;
                    break;
            }

            AxisY axisy = (AxisY)YAxis.LCObject();
            float offsety = 0;
            try
            {
                // The offset is the pixel distance between yvalue and the Y axis minimum; for an
                // X-bound mark, yvalue is the Y minimum or maximum from GetXYValues. For example,
                // with yvalue at 250.0 px and the minimum at 400.0 px, -150.0 + 0.5 = -149.5,
                // which the int cast below truncates to -149. If either conversion throws, offsety
                // stays 0.
                offsety = (float)(axisy.ValueToCoord(yvalue, true) - axisy.ValueToCoord(axisy.Minimum, true) + 0.5);
            }
            catch (Exception)
            {
            }
            // OffsetX and OffsetY are pixel shifts added on top; for example, OffsetY 10 with the
            // -149 above gives a vertical offset of -139.
            _figure.Offset = new PointIntXY((int)OffsetX, (int)offsety + (int)OffsetY);

            lc.EndUpdate();
        }

        /// <summary>
        /// 図形に使用されているリソースの参照を外します。
        /// </summary>
        internal override void Dispose()
        {
            // base.Dispose runs first. The marker's handlers are then removed with new delegates,
            // which compare equal to the ones added because they share target and method.
            base.Dispose();

            if (_figure != null)
            {
                _figure.MovedByMouse -= new System.Windows.Forms.MouseEventHandler(_figure_MovedByMouse);
                _figure.PositionChanged -= new Arction.WinForms.Charting.EventMarkers.ChartEventMarker.PositionChangedEventHandler(_figure_PositionChanged);

                // Relies on Parent being the chart the marker was added to; AddToChart sets Parent
                // before it creates _figure.
                this.RemoveFromChart(this.Parent);
                _figure.Dispose();
                _figure = null;
            }
        }


        /// <summary>
        /// Raised after a drag has updated Value and the offset, with the library's mouse arguments
        /// passed on unchanged.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler MovedByMouse;


        /// <summary>
        /// 図形とのX、Y方向の距離を返します。
        /// BindType=XAxisの場合は、X軸方向の距離を返します。
        /// BindType=YAxisの場合は、Y軸方向の距離を返します。
        /// </summary>
        /// <param name="point">点</param>
        /// <returns>X、Y方向の距離</returns>
        public override double Distance(Point point)
        {
            // Value and the point are compared in axis units, on the bound axis only; for an
            // X-bound mark with Value 3, point (5, 8) gives 2. For any other Binding the result
            // stays 0.
            double ret = 0;
            switch (Binding)
            {
                case AxisBinding.XAxis:
                    ret = Math.Abs(Value - point.X);
                    break;
                case AxisBinding.YAxis:
                    ret = Math.Abs(Value - point.Y);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 図形とのX方向の距離を返します。
        /// </summary>
        /// <param name="xvalue">点のX座標</param>
        /// <returns>X方向の距離</returns>
        public override double DistanceX(double xvalue)
        {
            // A Y-bound mark gives 0 here, the same as an X-bound mark lying exactly at xvalue;
            // DistanceY does the same for the Y axis.
            double ret = 0;
            switch (Binding)
            {
                case AxisBinding.XAxis:
                    ret = Math.Abs(Value - xvalue);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 図形とのY方向の距離を返します。
        /// </summary>
        /// <param name="yvalue">点のY座標</param>
        /// <returns>Y方向の距離</returns>
        public override double DistanceY(double yvalue)
        {
            double ret = 0;
            switch (Binding)
            {
                case AxisBinding.YAxis:
                    ret = Math.Abs(Value - yvalue);
                    break;
                default:
                    break;
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Both ref arguments are written only for the two handled Binding values; otherwise they
        /// keep what the caller passed, which is 0 in this class.
        /// </summary>
        protected void GetXYValues(ref double xvalue, ref double yvalue)
        {
            // Fills the data point the marker sits on: the bound axis gets Value, the other axis
            // gets its minimum or maximum. For an X-bound mark, an X axis at the bottom gives the Y
            // axis minimum, otherwise its maximum; for example Value 3 with Y range 0 to 10 gives
            // (3, 0) or (3, 10).
            switch (Binding)
            {
                case AxisBinding.XAxis:
                    xvalue = Value;
                    if ((XAxis.Location == GraphLib.Axis.AxisXLocation.Bottom))
                        yvalue = YAxis.Minimum;
                    else
                        yvalue = YAxis.Maximum;
                    break;
                case AxisBinding.YAxis:
                    if ((YAxis.Location == GraphLib.Axis.AxisYLocation.Left))
                        xvalue = XAxis.Minimum;
                    else
                        xvalue = XAxis.Maximum;
                    yvalue = Value;
                    break;
            }
        }
    }
}
