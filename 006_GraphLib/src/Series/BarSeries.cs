/*
 * Draws a set of points as a bar chart in LightningChart, with one chart bar series per point, and
 * each of those series holds a single bar. Setting Points, either directly or through ItemsSource,
 * rebuilds or updates the bars once a parent chart is attached. Setting BarWidthStyle, Visible,
 * MouseInteraction or MouseHighlight pushes the new value onto every bar already in the chart.
 * AddToChart creates the bars, and RemoveFromChart or Dispose detach them. Bar widths are set in
 * pixels from BarWidthStyle.Width in X-axis units, so they are recomputed whenever the chart
 * layout changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;

using GraphLib.Common;
using GraphLib.Marker;

using System.Collections.ObjectModel;

using SeriesBarColor = System.Drawing.Color;

using BarSeriesXY = Arction.WinForms.Charting.SeriesXY.BarSeries;

namespace GraphLib.Series
{
	//-------------------------------------------------------------------
	//
	// BarSeriesクラス
	//
	//-------------------------------------------------------------------
	public class BarSeries : SeriesBase
	{
		//---------------------------
		// BarWidthStyle プロパティ
		//---------------------------
		public static readonly DependencyProperty BarWidthStyleProperty =
			DependencyProperty.Register(
				"BarWidthStyle", typeof(BarWidthStyle), typeof(ColumnSeries),
				new PropertyMetadata(null, OnBarWidthStylePropertyChanged));

		public BarWidthStyle BarWidthStyle
		{
			get { return (BarWidthStyle)GetValue(BarWidthStyleProperty); }
			set { SetValue(BarWidthStyleProperty, value); }
		}

		private static void OnBarWidthStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarSeries bar = (BarSeries)d;
			BarWidthStyle oldValue = (BarWidthStyle)e.OldValue;
			BarWidthStyle newValue = (BarWidthStyle)e.NewValue;
			bar.OnBarWidthStylePropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Applies the new style to the existing bars first, then raises BarWidthStyleChanged, so
		/// handlers see the updated chart.
		/// </summary>
		protected virtual void OnBarWidthStylePropertyChanged(BarWidthStyle oldValue, BarWidthStyle newValue)
		{
			SetBarWidthStyleProperty(newValue);

			try
			{
				// The handler is copied to a local so that an unsubscribe between the null test
				// and the call cannot leave it null.
				PropertyChangedEventHandler handler = BarWidthStyleChanged;
				if (handler != null)
				{
					handler(this, new PropertyChangedEventArgs("BarWidthStyle"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Does nothing until bars exist. Every bar's fill becomes the style color, including bars
		/// whose point had a ColorNo. The thickness is then recomputed because Width may have
		/// changed.
		/// </summary>
		private void SetBarWidthStyleProperty(BarWidthStyle newValue)
		{
			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				BeginBigUpdate();
				BeginUpdate();

				foreach (BarSeriesXY bs in _barseries)
				{
					bs.Fill.Color = newValue.Color;
					bs.BorderColor = newValue.BorderColor;
				}

				EndUpdate();

				// 棒グラフの幅を調整する
				MaintenanceBarThickness();
				EndBigUpdate();
			}
		}

		// PropertyChanged event
		public event PropertyChangedEventHandler BarWidthStyleChanged;

		//---------------------------
		// Points プロパティ
		//---------------------------
		public static readonly DependencyProperty PointsProperty =
			DependencyProperty.Register(
				"Points", typeof(DoubleColorPoint[]), typeof(BarSeries),
				new PropertyMetadata(null, OnPointsPropertyChanged));

		public DoubleColorPoint[] Points
		{
			get { return (DoubleColorPoint[])GetValue(PointsProperty); }
			set
			{
				// SetValue does not fire the property callback when the same array instance is
				// assigned again. Comparing references lets in-place edits to the array still
				// reach the chart.
				DoubleColorPoint[] oldValue = (DoubleColorPoint[])GetValue(PointsProperty);
				SetValue(PointsProperty, value);
				if (oldValue == value)
				{
					// 同じ配列の場合は変更通知されないため、直接反映する
					OnPointsPropertyChanged(null, value);
				}
			}
		}

		private static void OnPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarSeries bar = (BarSeries)d;
			DoubleColorPoint[] oldValue = (DoubleColorPoint[])e.OldValue;
			DoubleColorPoint[] newValue = (DoubleColorPoint[])e.NewValue;
			bar.OnPointsPropertyChanged(oldValue, newValue);
		}

		private void OnPointsPropertyChanged(DoubleColorPoint[] oldValue, DoubleColorPoint[] newValue)
		{
			SetPointsProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = PointsChanged;
				if (handler != null)
				{
					handler(this, new PropertyChangedEventArgs("Points"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Does nothing while Parent is unset. If the bar count equals the point count, only values
		/// and colors change. Otherwise all bars are disposed and rebuilt from Points, which
		/// already holds newValue at this point. A null newValue clears the bars and builds none.
		/// </summary>
		private void SetPointsProperty(DoubleColorPoint[] newValue)
		{
			if (null != Parent)
			{
				BeginBigUpdate();

				if (_barseries != null &&
					 null != newValue &&
					 _barseries.Length == newValue.Length)
				{
					BeginUpdate();

					// 棒グラフ個数が同じであるため、値のみ変更する
					for (int i = 0; i < newValue.Length; i++)
					{
						// Each bar holds exactly one value, created in CreateColumnSeries, so
						// index 0 is its only value.
						_barseries[i].Values[0].Location = newValue[i].X;
						_barseries[i].Values[0].Value = newValue[i].Y;
						// 色情報 (ColorNo が null の場合、個別の色設定なし)
						_barseries[i].Fill.Color =
							(newValue[i].ColorNo == null)
							? BarWidthStyle.Color
							: Colors[newValue[i].ColorNo.Value];
					}

					EndUpdate();
				}
				else
				{
					// 系列の作成し直し
					ClearBarSeries(Parent);
					CreateColumnSeries(Parent);
				}

				// マーカ表示の再調整
				MaintenanceMarkers();

				EndBigUpdate();
			}
		}

		// PropertyChanged event
		public event PropertyChangedEventHandler PointsChanged;

		//---------------------
		//ItemsSourceが変更されたら
		//---------------------
		protected override void OnItemsSourceChanged(IEnumerable oldValue,
			IEnumerable newValue)
		{
			// Points are rebuilt before ItemsSourceChanged fires, so handlers see the chart
			// already updated.
			UpdateShapeFromPoints(newValue);

			try
			{
				PropertyChangedEventHandler handler = ItemsSourceChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("ItemsSource"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		// PropertyChanged event
		public event PropertyChangedEventHandler ItemsSourceChanged;

		//------------------------------------------------
		//Pointsを再生成する
		//------------------------------------------------
		protected void UpdateShapeFromPoints(IEnumerable points)
		{
			if (points != null)//ItemsSourceがnullでないなら、
			{
				List<Point> p = new List<Point>();

				foreach (Point pp in points)
				{
					p.Add(pp);
				}

				DoubleColorPoint[] newValue = new DoubleColorPoint[p.Count];
				for (int i = 0; i < p.Count; i++)
				{
					newValue[i].X = p[i].X;
					newValue[i].Y = p[i].Y;
					newValue[i].ColorNo = null;
				}

				Points = newValue;	// SetPointsプロパティでグラフ表示
			}
			else
				Points = null;
		}

		//---------------------
		//for private property
		//---------------------

		private Collection<SeriesBarColor> _colors;
		public Collection<SeriesBarColor> Colors
		{
			get
			{
				return _colors;
			}
		}

		private void colors_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
		}

		private BarSeriesXY[] _barseries;

		/// <summary>
		/// BarWidthStyle is set before any bars exist, so its callback changes nothing on the
		/// chart. Assigning null to Points goes through the same-reference path in the setter and
		/// does nothing while Parent is unset.
		/// </summary>
		public BarSeries()
			: base()
		{
			BarWidthStyle = new BarWidthStyle();
			Points = null;

			//---------------------
			//for private property
			//---------------------

			ObservableCollectionEx<SeriesBarColor> colors =
				new ObservableCollectionEx<SeriesBarColor>();
			colors.CollectionChanged +=
				new System.Collections.Specialized.NotifyCollectionChangedEventHandler(colors_CollectionChanged);
			_colors = colors;
		}

		public override SeriesType Type
		{
			get { return SeriesType.BarSeries; }
		}

		/// <summary>
		/// Bars are updated before the base handler runs. The same order is used for mouse
		/// interaction and highlight.
		/// </summary>
		protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				BeginUpdate();

				foreach (BarSeriesXY bs in _barseries)
				{
					bs.Visible = newValue;
				}

				EndUpdate();
			}
			base.OnVisiblePropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
		{
			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				BeginUpdate();

				foreach (BarSeriesXY bs in _barseries)
				{
					bs.MouseInteraction = newValue;
				}

				EndUpdate();
			}
			base.OnMouseInteractionPropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
		{
			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				BeginUpdate();

				foreach (BarSeriesXY bs in _barseries)
				{
					bs.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
				}

				EndUpdate();
			}
			base.OnMouseHighlightPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Takes the first point's X, so it is the minimum only when points are in ascending X
		/// order. With no points it returns double.MinValue, and MaxX likewise returns
		/// double.MaxValue.
		/// </summary>
		internal override double MinX
		{
			get
			{
				double ret = double.MinValue;
				if (Points != null &&
					 0 < Points.Length)
				{
					ret = Points[0].X;
				}
				return ret;
			}
		}

		internal override double MaxX
		{
			get
			{
				double ret = double.MaxValue;
				if (Points != null &&
					 0 < Points.Length)
				{
					ret = Points[Points.Length - 1].X;
				}
				return ret;
			}
		}

		/// <summary>
		/// Exposes only the first bar as the underlying chart object, or null when there are no
		/// bars.
		/// </summary>
		internal override object LCObject()
		{
			return (_barseries != null &&
					  0 < _barseries.Length)
					  ? _barseries[0]
					  : null;
		}

		/// <summary>
		/// Only acts when both axes are set and the series is not already attached. Parent is
		/// assigned before CreateColumnSeries because the thickness pass reads Parent.LCObject().
		/// </summary>
		internal override void AddToChart(Chart chart)
		{
			if (XAxis != null &&
				 YAxis != null &&
				 Parent == null)
			{
				Parent = chart;
				// 棒グラフ作成
				CreateColumnSeries(chart);
				base.AddToChart(chart);
			}
		}

		// 棒グラフの作成
		protected void CreateColumnSeries(Chart chart)
		{
			// Builds one chart series per point. For example, points (1,5) and (2,7) become two
			// series, each with one bar valued at its X location.
			LightningChartUltimate lc = (LightningChartUltimate)chart.LCObject();

			if (Points != null &&
				 0 < Points.Length)
			{
				BeginBigUpdate();
				BeginUpdate();

				// 棒グラフの重なりを固定する
				lc.ViewXY.BarViewOptions.Grouping = BarsGrouping.ByLocation;	// XValue

				_barseries = new BarSeriesXY[Points.Length];
				for (int i = 0; i < Points.Length; i++)
				{
					// 座標設定
					BarSeriesValue[] bsvs = new BarSeriesValue[1];
					bsvs[0] = new BarSeriesValue(Points[i].X, Points[i].Y, "");

					// 棒グラフの作成し系列に追加
					_barseries[i] = new BarSeriesXY(lc.ViewXY,
						(AxisX)XAxis.LCObject(), (AxisY)YAxis.LCObject())
						{
							Fill = new Arction.WinForms.Charting.Fill
							{
								GradientFill = Arction.WinForms.Charting.GradientFill.Solid,
								// 色情報 (ColorNo が null の場合、個別の色設定なし)
								Color = ((Points[i].ColorNo == null) ? BarWidthStyle.Color : Colors[Points[i].ColorNo.Value])
							},
							BorderColor = BarWidthStyle.BorderColor,
							BorderWidth = (float)BarWidthStyle.BorderWidth,
							Values = bsvs,
							MouseInteraction = MouseInteraction,
							MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight,
							Visible = Visible
						};
					lc.ViewXY.BarSeries.Add(_barseries[i]);
				}

				EndUpdate();

				// 棒グラフの幅を調整する
				MaintenanceBarThickness();
				EndBigUpdate();
			}
		}

		internal override void RemoveFromChart(Chart chart)
		{
			ClearBarSeries(chart);
			Parent = null;
		}

		/// <summary>
		/// バーグラフ用の棒の削除
		/// </summary>
		protected void ClearBarSeries(Chart chart)
		{
			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				LightningChartUltimate lc = (LightningChartUltimate)chart.LCObject();
				lc.BeginUpdate();

				for (int i = 0; i < _barseries.Length; i++)
				{
					// 棒グラフの削除
					lc.ViewXY.BarSeries.Remove(_barseries[i]);
					_barseries[i].Dispose();
					_barseries[i] = null;
				}

				lc.EndUpdate();
			}
			_barseries = null;
		}

		//--------------------------------------------------
		// 軸の規定値を取得する ※マーカ表示用
		//--------------------------------------------------
		internal double SolveYValueAtXValueSnap(ref double xvalue)
		{
			// Returns the Y value of the nearest point and snaps xvalue to that point's X. The
			// loop stops at the first distance that grows, so X values must ascend. For example,
			// with X = 0,1,2 and xvalue 1.4, the distances are 1.4, 0.4 and 0.6, so the loop stops
			// at index 1 and xvalue becomes 1. On equal distances the later point wins. With no
			// points it returns -1 and leaves xvalue unchanged.
			if (Points == null || Points.Length == 0) return -1;
			int index = -1;
			double mindiff = double.MaxValue;
			for (int i = 0; i < Points.Length; i++)
			{
				double diff = System.Math.Abs(Points[i].X - xvalue);
				if (diff > mindiff)//差分が最小を超える
				{
					break;
				}

				index = i;			//母集団を更新
				mindiff = diff;	//差分の最小値
			}

			xvalue = Points[index].X;
			return Points[index].Y;
		}

		internal override int SolveIndexAtXValueSnap(double xvalue)
		{
			// Uses the same early-stop search but returns the index, which is -1 for a null or
			// empty array.
			if (Points == null) return -1;
			int index = -1;
			double mindiff = double.MaxValue;
			for (int i = 0; i < Points.Length; i++)
			{
				double diff = System.Math.Abs(Points[i].X - xvalue);
				if (diff > mindiff)//差分が最小を超える
				{
					break;
				}

				index = i;			//母集団を更新
				mindiff = diff;	//差分の最小値
			}
			return index;
		}

		//--------------------------------------------------
		internal override void Dispose()
		{
			// Removes the bars from whichever chart Parent refers to.
			base.Dispose();
			ClearBarSeries(Parent);
		}

		/// <summary>
		/// Called when the layout changes, because the pixel width of one X-axis unit changes with
		/// the axis size.
		/// </summary>
		internal override void MaintenanceLocationSize()
		{
			// 棒グラフの幅を調整する
			MaintenanceBarThickness();
		}

		/// <summary>
		/// First restores each bar's per-point or style color. Then each visible BarCursorMarker
		/// whose Index is within range paints its bar with BarColor, so if two markers share an
		/// index, the later one wins. Points must have the same length as _barseries.
		/// </summary>
		public void MaintenanceBarColor()
		{
			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				BeginUpdate();
				// 棒グラフの色位置
				for (int i = 0; i < _barseries.Length; i++)
				{
					BarSeriesXY bs = _barseries[i];
					// 色情報 (ColorNo が null の場合、個別の色設定なし)
					bs.Fill.Color =
						(Points[i].ColorNo == null)
						? BarWidthStyle.Color
						: Colors[Points[i].ColorNo.Value];
				}

				foreach (IMarker m in Markers)
				{
					BarCursorMarker bm = m as BarCursorMarker;
					if (bm != null &&
						 bm.Visible &&
						 0 <= bm.Index && bm.Index < Points.Length)
					{
						// 指定している対象の棒グラフの色のみ
						_barseries[bm.Index].Fill.Color = bm.BarColor;
					}
				}

				EndUpdate();
			}
		}

		/// <summary>
		/// Parent and XAxis must be set, because both are used before the _barseries check.
		/// </summary>
		private void MaintenanceBarThickness()
		{
			LightningChartUltimate lc = (LightningChartUltimate)Parent.LCObject();
			AxisX xAxis = (AxisX)XAxis.LCObject();

			if (_barseries != null &&
				 0 < _barseries.Length)
			{
				BeginUpdate();

				// Converts BarWidthStyle.Width from axis units to pixels. For example, if one unit
				// spans 12.3 px and Width is 1, bs1 is 12.3, and adding 0.5 before the int cast
				// rounds it to 12.
				float bs1 = xAxis.ValueToCoord(this.BarWidthStyle.Width, true) - xAxis.ValueToCoord(0, true);
				for (int i = 0; i < _barseries.Length; i++)
				{
					_barseries[i].BarThickness = (int)(bs1 + 0.5);
				}

				// A spacing equal to minus the thickness is set here. The comment on this line
				// states that this keeps the chart from sizing the bars automatically.
				lc.ViewXY.BarViewOptions.BarSpacing = -(int)(bs1 + 0.5); //棒グラフのサイズを自動調整しない

				EndUpdate();
			}
		}
	}
}
