/*
 * Draws one column per entry of Values by building one chart bar series per value, each holding a
 * single bar centred at Xstart + i * Xinterval + Xinterval / 2. The BarStyle, Xstart, Xinterval
 * and Values dependency properties route changes through static callbacks into instance handlers,
 * which patch the existing bars or rebuild them and then raise a matching event. Bars exist only
 * after AddToChart sets Parent, and ClearColumnSeries removes and disposes them. Bar thickness is
 * derived from the pixel width of one interval so neighbouring columns touch. The Solve methods
 * map an X value to a column index using the same layout.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using GraphLib.Common;
using GraphLib.Marker;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;
using BarSeriesXY = Arction.WinForms.Charting.SeriesXY.BarSeries;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Series
{
	public class ColumnSeries : SeriesBase
	{
		#region BarSeries

		/// <summary>
		/// One bar series per value, with the same index as Values; null until CreateColumnSeries
		/// runs with a parent and non-empty Values, and set back to null by ClearColumnSeries.
		/// </summary>
		private BarSeriesXY[] _barseries = null;

		#endregion

		#region BarStyle Property

		public static readonly DependencyProperty BarStyleProperty =
			DependencyProperty.Register("BarStyle", typeof(BarStyle), typeof(ColumnSeries),
			new PropertyMetadata(null, OnBarStylePropertyChanged));

		public BarStyle BarStyle
		{
			get { return (BarStyle)GetValue(BarStyleProperty); }
			set
			{
				SetValue(BarStyleProperty, value);
			}
		}

		private static void OnBarStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ColumnSeries s = (ColumnSeries)d;
			BarStyle oldBarStyle = (BarStyle)e.OldValue;
			BarStyle newBarStyle = (BarStyle)e.NewValue;
			s.OnBarStylePropertyChanged(oldBarStyle, newBarStyle);
		}

		protected virtual void OnBarStylePropertyChanged(BarStyle oldValue, BarStyle newValue)
		{
			SetBarStyleProperty(newValue);

			try { if (BarStyleChanged != null) BarStyleChanged(this, new PropertyChangedEventArgs("BarStyle")); }
			catch (Exception) { throw; }
		}

		/// <summary>
		/// Only patches bars that already exist, since CreateColumnSeries reads BarStyle itself
		/// when building. It expects a non-null style whenever bars exist, and it overwrites any
		/// per-marker colours until MaintenanceBarColor runs again.
		/// </summary>
		private void SetBarStyleProperty(BarStyle newValue)
		{
			if (_barseries != null && _barseries.Length > 0)
			{
				this.BeginUpdate();

				foreach (Arction.WinForms.Charting.SeriesXY.BarSeries bar in _barseries)
				{
					bar.Fill.Color = newValue.Color;
					bar.BorderColor = newValue.BorderColor;
					bar.BorderWidth = (float)newValue.BorderWidth;
				}

				this.EndUpdate();
			}
		}
		public event PropertyChangedEventHandler BarStyleChanged;
		#endregion

		#region Xstart Property

		public static readonly DependencyProperty XstartProperty =
			DependencyProperty.Register("Xstart", typeof(double), typeof(ColumnSeries),
			new PropertyMetadata((double)0.0, OnXstartPropertyChanged));

		public double Xstart
		{
			get { return (double)GetValue(XstartProperty); }
			set
			{
				SetValue(XstartProperty, value);
			}
		}

		private static void OnXstartPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ColumnSeries s = (ColumnSeries)d;
			double oldXstart = (double)e.OldValue;
			double newXstart = (double)e.NewValue;
			s.OnXstartPropertyChanged(oldXstart, newXstart);
		}

		private void OnXstartPropertyChanged(double oldValue, double newValue)
		{
			SetXstartProperty(newValue);

			try { if (XstartChanged != null) XstartChanged(this, new PropertyChangedEventArgs("Xstart")); }
			catch (Exception) { throw; }
		}

		private void SetXstartProperty(double newValue)
		{
			if (_barseries != null && _barseries.Length > 0)
			{
				// The callback runs after SetValue, so Xstart already holds the new value and the
				// shift is measured from bar 0's current centre. Example: Xstart 0 to 2 with
				// Xinterval 1 moves bar 0 from 0.5 to 2.5, so the offset is 2 and every bar moves
				// by 2.
				double lcOffsetX = Xstart + Xinterval * 0.5 - _barseries[0].Values[0].Location;

				this.BeginUpdate();

				foreach (Arction.WinForms.Charting.SeriesXY.BarSeries bar in _barseries)
				{
					bar.Values[0].Location = bar.Values[0].Location + lcOffsetX;
				}

				this.EndUpdate();
			}
		}
		public event PropertyChangedEventHandler XstartChanged;
		#endregion

		#region Xinterval Property

		public static readonly DependencyProperty XintervalProperty =
			DependencyProperty.Register("Xinterval", typeof(double), typeof(ColumnSeries),
			new PropertyMetadata((double)1.0, OnXintervalPropertyChanged));

		public double Xinterval
		{
			get { return (double)GetValue(XintervalProperty); }
			set
			{
				SetValue(XintervalProperty, value);
			}
		}

		private static void OnXintervalPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ColumnSeries s = (ColumnSeries)d;
			double oldXinterval = (double)e.OldValue;
			double newXinterval = (double)e.NewValue;
			s.OnXintervalPropertyChanged(oldXinterval, newXinterval);
		}

		private void OnXintervalPropertyChanged(double oldValue, double newValue)
		{
			SetXintervalProperty(newValue);

			try { if (XintervalChanged != null) XintervalChanged(this, new PropertyChangedEventArgs("Xinterval")); }
			catch (Exception) { throw; }
		}

		private void SetXintervalProperty(double newValue)
		{
			if (_barseries != null && _barseries.Length > 0)
			{
				// Unlike the Xstart path, locations are recomputed from scratch. Example: Xstart 0
				// and interval 2 put bar u=3 at 0 + 6 + 1 = 7.
				double lcdataOffsetX = Xstart;
				double interval = Xinterval;

				this.BeginBigUpdate();
				this.BeginUpdate();

				// Important: calculate XLocation for the each LC's bar because Interval has been changed.
				for (int u = 0; u < _barseries.Length; u++)
				{
					_barseries[u].Values[0].Location = lcdataOffsetX + u * interval + interval * 0.5;
				}

				this.EndUpdate();
				// The pixel width of one interval changed, so thickness and spacing must be
				// recomputed or columns would overlap or leave gaps.
				MaintenanceBarThickness();
				this.EndBigUpdate();
			}
		}
		public event PropertyChangedEventHandler XintervalChanged;
		#endregion

		#region Values Property

		public static readonly DependencyProperty ValuesProperty =
			DependencyProperty.Register("Values", typeof(double[]), typeof(ColumnSeries),
			new PropertyMetadata(null, OnValuesPropertyChanged));

		public double[] Values
		{
			get { return (double[])GetValue(ValuesProperty); }
			set
			{
				// The dependency property system skips the change callback when the same array
				// reference is stored again. Forcing the handler here lets an array edited in
				// place, as UpdateShapeFromPoints does, reach the bars. Only assignments through
				// this setter get the forced call; SetValue and bindings do not.
				double[] oldvalues = (double[])GetValue(ValuesProperty);

				SetValue(ValuesProperty, value);

				if(oldvalues == value)
				// Force ValuesPropertyChanged
				this.OnValuesPropertyChanged(null, value);
			}
		}

		private static void OnValuesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ColumnSeries s = (ColumnSeries)d;
			double[] oldValues = (double[])e.OldValue;
			double[] newValues = (double[])e.NewValue;
			s.OnValuesPropertyChanged(oldValues, newValues);
		}

		private void OnValuesPropertyChanged(double[] oldValue, double[] newValue)
		{
			SetValuesProperty(newValue);

			try { if (ValuesChanged != null) ValuesChanged(this, new PropertyChangedEventArgs("Values")); }
			catch (Exception) { throw; }
		}

		/// <summary>
		/// A null value clears the bars. An array of the same length as the current bars updates
		/// their values in place. Any other length, or no bars yet, triggers a full rebuild.
		/// Without a Parent nothing is done, and the bars are built later by AddToChart.
		/// </summary>
		private void SetValuesProperty(double[] newValue)
		{
			if (newValue == null && Parent != null)
				ClearColumnSeries(Parent);
			if (newValue != null)
			if(Parent != null)
			{
				this.BeginBigUpdate();

				// Example: going from 5 bars to a 5-element array changes only each bar's Value,
				// while going from 5 to 6 clears and recreates all of them.
				if (_barseries != null && _barseries.Length == newValue.Length)
				{
					this.BeginUpdate();

					// Important: update values only.
					for (int v = 0; v < newValue.Length; v++)
					{
						_barseries[v].Values[0].Value = newValue[v];
					}

					this.EndUpdate();
				}
				else
				{
					ClearColumnSeries(Parent);
					CreateColumnSeries(Parent);
				}

				MaintenanceMarkers();
				this.EndBigUpdate();
			}
		}
		public event PropertyChangedEventHandler ValuesChanged;
		#endregion

		#region ItemsSource PropertyChanged

		protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			UpdateShapeFromPoints(newValue);

			try { if (ItemsSourceChanged != null) ItemsSourceChanged(this, new PropertyChangedEventArgs("ItemsSource")); }
			catch (Exception) { throw; }
		}

		public event PropertyChangedEventHandler ItemsSourceChanged;

		/// <summary>
		/// Each item must unbox to double. A boxed int, for instance, throws InvalidCastException
		/// in the foreach.
		/// </summary>
		protected void UpdateShapeFromPoints(IEnumerable values)
		{
			if (values != null)
			{
				List<double> list = new List<double>();

				foreach (double v in values)
				{
					list.Add(v);
				}

				// Reuse the current array when the length is unchanged.
				double[] newValues = (Values == null || list.Count != Values.Length) ? new double[list.Count] : Values;
				list.CopyTo(newValues, 0);
				Values = newValues;
				return;
			}

			Values = null;
		}
		#endregion

		/// <summary>
		/// BarStyle's metadata default is null, so a fresh style is assigned. Xstart and Xinterval
		/// equal their defaults and fire no callbacks. Values = null goes through the forced path,
		/// but with no Parent it only raises ValuesChanged.
		/// </summary>
		public ColumnSeries() : base()
		{
			BarStyle = new BarStyle();
			Xstart = 0;
			Xinterval = 1;
			Values = null;
		}

		#region SeriesBase

		public override SeriesType Type
		{
			get { return SeriesType.ColumnSeries; }
		}

		#region properties

		/// <summary>
		/// Each bar's visibility is set before the base handler runs.
		/// </summary>
		protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			if(_barseries != null && _barseries.Length > 0)
			{
				this.BeginUpdate();

				foreach(BarSeriesXY b in _barseries)
				{
					b.Visible = newValue;
				}

				this.EndUpdate();
			}

			base.OnVisiblePropertyChanged(oldValue, newValue);
	}

		protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
		{
			if(_barseries != null && _barseries.Length > 0)
			{
				this.BeginUpdate();

				foreach(BarSeriesXY b in _barseries)
				{
					b.MouseInteraction = newValue;
				}

				this.EndUpdate();
			}

			base.OnMouseInteractionPropertyChanged(oldValue, newValue);
	}
		protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
		{
			if(_barseries != null && _barseries.Length > 0)
			{
				this.BeginUpdate();

				foreach(BarSeriesXY b in _barseries)
				{
					b.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
				}

				this.EndUpdate();
			}

			base.OnMouseHighlightPropertyChanged(oldValue, newValue);
	}
		#endregion

		#region MinX MaxX

		internal override double MinX
		{
			get { return Xstart; }
		}

		internal override double MaxX
		{
			get
			{
				// Returns double.MaxValue when there are no values. Otherwise it returns the right
				// edge of the last column, e.g. Xstart 1, interval 2 and 3 values give 7.
				double interval = double.MaxValue;
				if(Values != null && Values.Length > 0)
				{
					interval = Xstart + Xinterval * Values.Length;
				}
				return interval;
			}
		}
		#endregion

		internal override object LCObject()
		{
			// The first bar stands in as the series' chart object; this returns null when no bars
			// exist.
			if (_barseries != null && _barseries.Length > 0)
			{
				return _barseries[0];
			}
			
			return null;
		}

		internal override void AddToChart(Chart chart)
		{
			// Requires both axes and no current parent, and returns silently otherwise. Parent is
			// set before CreateColumnSeries because MaintenanceBarThickness reads it.
			if (XAxis == null || YAxis == null || this.Parent != null)
			return;

			this.Parent = chart;

			CreateColumnSeries(chart);

			base.AddToChart(chart);
		}

		protected void CreateColumnSeries(Chart chart)
		{
			LightningChartUltimate lcChart = (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

			if (Values != null && Values.Length > 0)
			{
				this.BeginBigUpdate();
				this.BeginUpdate();

				// IMPORTANT: bar grouping method must be "by location".
				lcChart.ViewXY.BarViewOptions.Grouping = BarsGrouping.ByLocation;

				this._barseries = new BarSeriesXY[Values.Length];

				for (int a = 0; a < Values.Length; a++)
				{
					BarSeriesValue[] bsvs = new BarSeriesValue[1];

					// Column centre: Xstart 0, Xinterval 1 and a=2 give 2.5.
					double xlocation = Xstart + a * Xinterval + Xinterval * 0.5;

					bsvs[0] = new BarSeriesValue(xlocation, Values[a], string.Empty);

					BarSeriesXY b = new BarSeriesXY(lcChart.ViewXY, (AxisX)XAxis.LCObject(), (AxisY)YAxis.LCObject())
					{
						Fill = new Fill {GradientFill = GradientFill.Solid, Color = BarStyle.Color},
						BorderColor = BarStyle.BorderColor,
						BorderWidth = (float)BarStyle.BorderWidth,
						Values = bsvs,
						MouseInteraction = this.MouseInteraction,
						MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)this.MouseHighlight,
						Visible = this.Visible	
					};

					_barseries[a] = b;

					lcChart.ViewXY.BarSeries.Add(_barseries[a]);
				}

				this.EndUpdate();

				MaintenanceBarThickness();

				this.EndBigUpdate();
			}
		}

		internal override void RemoveFromChart(Chart chart)
		{
			// Dropping Parent lets AddToChart accept this series again later.
			ClearColumnSeries(chart);
			Parent = null;
		}

		protected void ClearColumnSeries(Chart chart)
		{
			LightningChartUltimate lcChart = (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

			// Each bar is removed from the view before it is disposed; _barseries ends up null
			// even when it was already empty.
			if (_barseries != null && _barseries.Length > 0)
			{
				lcChart.BeginUpdate();

				for(int a=0; a<_barseries.Length; a++)
				{
					lcChart.ViewXY.BarSeries.Remove(_barseries[a]);

					// IMPORTANT: Lightning Chart does not dispose this automatically, must be done manually.
					_barseries[a].Dispose();

					_barseries[a] = null;
				}

				lcChart.EndUpdate();
			}

			_barseries = null;
		}

		/// <summary>
		/// Returns null left of Xstart or at or beyond the right edge; Values must be non-null.
		/// Example: Xstart 0, interval 2 and x 5 give index 2.
		/// </summary>
		internal double? SolveYValueAtXValue(double xvalue)
		{
			double? res = null;

			if (xvalue < Xstart)
			{
				return res;
			}

			if (xvalue >= Xstart + (Xinterval * Values.Length))
			{
				return res;
			}

			int n = (int)((xvalue - Xstart) / Xinterval);

			res = Values[n];

			return res;
		}

		internal double SolveYValueAtXValueSnap(ref double xvalue, bool outside)
		{
			double yvalue = 0.0;

			// Floor keeps points left of Xstart negative. Example: Xstart 0, interval 1 and x -0.3
			// give n -1, so the output is xvalue -0.5 and y 0 when outside is true, or n 0 and
			// xvalue 0.5 when outside is false.
			int n = (int)Math.Floor((xvalue - Xstart) / Xinterval);

			if (outside == false)
			{
				// Do not solve values that are outside from series X-range.
				if (n < 0) n = 0;
				if (n >= Values.Length) n = Values.Length - 1;
			}

			// The caller's xvalue is replaced with the centre of the chosen column.
			xvalue = Xstart + n * Xinterval + Xinterval * 0.5;

			if (0 <= n && n < Values.Length)
				yvalue = Values[n];

			return yvalue;
		}

		internal override int SolveIndexAtXValueSnap(double xvalue)
		{
			if (Values == null)
				return -1;

			// The cast truncates toward zero, so x slightly left of Xstart already gives 0. With
			// an empty array the upper clamp yields -1.
			int n = (int)((xvalue - Xstart) / Xinterval);

			if (n < 0) n = 0;
			if (n >= Values.Length) n = Values.Length - 1;

			return n;
		}

		internal override void Dispose()
		{
			// The base disposal runs first; bars are cleared only when a parent still exists.
			base.Dispose();
			// Chart bars are removed after the base disposal, when the series is on a chart.
			if (this.Parent != null)
				ClearColumnSeries(this.Parent);
		}

		#region MaintenanceLocationSize() MaintenanceValues()

		internal override void MaintenanceLocationSize()
		{
			MaintenanceBarThickness();
		}

		public void MaintenanceBarColor()
	{
			// Update the colors.
			if(_barseries != null && _barseries.Length > 0)
			{
				this.BeginUpdate();
				
				// Base colour goes on first so markers can override it.
				foreach (BarSeriesXY b in _barseries)
				{
					b.Fill.Color = BarStyle.Color;
				}

				foreach(IMarker marker in Markers)
				{
					// Only visible bar cursor markers recolour their column, and a later marker on
					// the same index wins.
					BarCursorMarker bcmarker = marker as BarCursorMarker;
					if(bcmarker != null && bcmarker.Visible)
					{
						// A marker colour only counts when its alpha is above zero; the index must
						// fall within the current values.
						if(bcmarker.BarColor.A > 0 && 0 <= bcmarker.Index && bcmarker.Index < Values.Length)
						{
							_barseries[bcmarker.Index].Fill.Color = bcmarker.BarColor;
						}
					}

				}
				this.EndUpdate();
			}
	}

		private void MaintenanceBarThickness()
	{
			// Parent is dereferenced before the bar check, so this must only run while the series
			// is on a chart.
			LightningChartUltimate chart = (Arction.WinForms.Charting.LightningChartUltimate)Parent.LCObject();

			// NOTE: all are: bars are same width so that overlap is equally
			if(_barseries != null && _barseries.Length > 0)
			{
				// Pixel width of one Xinterval, measured on the view's first X axis. Example: 24.6
				// px gives thickness 25 and BarSpacing -25, so the bars grouped at each location
				// sit on top of each other at full interval width. When the width is not positive,
				// nothing changes.
				float lcInterval = chart.ViewXY.XAxes[0].ValueToCoord(Xinterval, true) - chart.ViewXY.XAxes[0].ValueToCoord(0.0, true);
				
				// IMPORTANT: Bartthickness must be > 0
				if(lcInterval > 0.0f)
				{
				this.BeginUpdate();
				
				for(int i=0; i<_barseries.Length; i++)
				{
						_barseries[i].BarThickness = (int)(lcInterval + 0.5);
					}

					chart.ViewXY.BarViewOptions.BarSpacing = -(int)(lcInterval + 0.5);

					this.EndUpdate();
	}
		}
		}
		#endregion
		#endregion
	}
}
