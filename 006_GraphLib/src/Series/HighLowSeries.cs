/*
 * Wraps a charting-library high/low series as a WPF dependency object, so its high and low line
 * styles, visibility, point styles, fill color and point array can be set and bound before or
 * after the series is placed on a chart. Every dependency property follows the same path: a static
 * change callback casts the sender and unpacks the old and new values, an instance handler calls a
 * Set...Property method, and then a per-property changed event is raised. The Set methods push a
 * value to the wrapped series `_series` only after AddToChart has created it. Until then the
 * values stay in the dependency properties, and NewHighLowSeries copies them all across when the
 * series is created. The point array is also read directly for the X range and for X snapping, and
 * that code assumes the points are in increasing X order.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using GraphLib.Common;
using LP = Arction.WinForms.Charting.LightningChartUltimate;
using LSXY = Arction.WinForms.Charting.SeriesXY;
using LC = Arction.WinForms.Charting;

namespace GraphLib.Series
{
	/// <summary>
	/// <see cref="HighLowSeries"/>
	/// </summary>
	public class HighLowSeries : LineSeriesBase
    {
		// Members

		LSXY.HighLowSeries _series;

		// Constructors

		public HighLowSeries()
        {
			// Override defaults from base class
			LineVisible = true;
			// Setting these inherited flags runs the base change handlers, which this class
			// overrides. While _series is still null, those overrides only pass the value on to
			// the base class.
			PointsVisible = true;

			// New defaults
			this.FillColor = System.Drawing.Color.Transparent;

			// Own references
			this.LineStyleHigh = new LineStyle();
			// Each instance gets its own LineStyle and PointStyle objects in place of the null
			// registered defaults, so two series built by this constructor do not share style
			// objects.
			this.LineStyleLow = new LineStyle();

			this.LineVisibleHigh = true;
			this.LineVisibleLow = true;

			this.PointStyleHigh = new PointStyle();
			this.PointStyleLow = new PointStyle();

			// PointsVisibleHigh and PointsVisibleLow are registered with a default of false, so
			// these assignments are real changes and run their callbacks. LineVisibleHigh and
			// LineVisibleLow default to true, so the assignments above leave them unchanged and
			// raise no callback.
			this.PointsVisibleHigh = true;
			this.PointsVisibleLow = true;

			// Remove reference to Points array
			this.Points = null;
		}

		// Base ChartStructure overrides

		public override SeriesType Type { get { return SeriesType.HighLowSeries; } }

		// Base LineSeriesBase overrides

		protected override void OnLineStylePropertyChanged(LineStyle oldValue, LineStyle newValue)
		{
			// A null style is not pushed to the wrapped series, but the base handler is still
			// called with it.
			if (_series != null && newValue != null)
			{
				BeginUpdate();
				_series.LineStyle = Util.ConvertLineStyle(newValue);
				EndUpdate();
			}

			base.OnLineStylePropertyChanged(oldValue, newValue);
		}

		protected override void OnLineVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			// Before AddToChart there is no wrapped series. The value is kept by the property, and
			// NewHighLowSeries copies it over later.
			if (_series != null)
			{
				BeginUpdate();
				_series.LineVisible = newValue;
				EndUpdate();
			}

			base.OnLineVisiblePropertyChanged(oldValue, newValue);
		}

		protected override void OnPointStylePropertyChanged(PointStyle oldValue, PointStyle newValue)
		{
			if (_series != null && newValue != null)
			{
				BeginUpdate();
				_series.PointStyle = Util.ConvertPointStyle(newValue);
				EndUpdate();
			}

			base.OnPointStylePropertyChanged(oldValue, newValue);
		}

		protected override void OnPointsVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			if (_series != null)
			{
				BeginUpdate();
				_series.PointsVisible = newValue;
				EndUpdate();
			}

			base.OnPointsVisiblePropertyChanged(oldValue, newValue);
		}

		protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			if (_series != null)
			{
				BeginUpdate();
				_series.Visible = newValue;
				EndUpdate();
			}

			base.OnVisiblePropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
		{
			if (_series != null)
			{
				BeginUpdate();
				_series.MouseInteraction = newValue;
				EndUpdate();
			}

			base.OnMouseInteractionPropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
		{
			// The enum cast converts by underlying numeric value, so this library's
			// MouseOverHighlight and the chart library's enum must keep matching numbers.
			if (_series != null)
			{
				BeginUpdate();

				// from ChartStructure
				_series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;

				EndUpdate();
			}

			base.OnMouseHighlightPropertyChanged(oldValue, newValue);
		}

		// FillColor property

		public static readonly DependencyProperty FillColorProperty
			= DependencyProperty.Register(
				"FillColor",
				typeof(System.Drawing.Color),
				typeof(HighLowSeries),
				new PropertyMetadata(System.Drawing.Color.Transparent, OnFillColorPropertyChanged));

		/// <summary>
		/// The value is a System.Drawing.Color, the color type the wrapped series' Fill takes, even
		/// though it is held in a WPF dependency property.
		/// </summary>
		[BindableAttribute(true), CategoryAttribute("Line Appearance"), DescriptionAttribute("Fill color")]
		public System.Drawing.Color FillColor
		{
			get { return (System.Drawing.Color)GetValue(FillColorProperty); }
			set { SetValue(FillColorProperty, value); }
		}

		private static void OnFillColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// This cast holds because the property is registered with HighLowSeries as owner type.
			// The same unpacking pattern is used by every property callback below.
			HighLowSeries series = (HighLowSeries)d;
			System.Drawing.Color oldValue = (System.Drawing.Color)e.OldValue;
			System.Drawing.Color newValue = (System.Drawing.Color)e.NewValue;
			series.OnFillColorPropertyChanged(oldValue, newValue);
		}

		private void OnFillColorPropertyChanged(System.Drawing.Color oldValue, System.Drawing.Color newValue)
		{
			// The color is pushed before the event is raised, so FillColorChanged handlers see the
			// wrapped series already updated.
			SetFillColorProperty(newValue);

			if (FillColorChanged != null)
				FillColorChanged(this, new System.ComponentModel.PropertyChangedEventArgs("FillColor"));
		}

		private void SetFillColorProperty(System.Drawing.Color newValue)
		{
			if (_series != null)
			{
				BeginUpdate();
				
				LSXY.HighLowSeries series = (LSXY.HighLowSeries)_series;
				// A new Fill object with NoGradient replaces the whole fill, so any gradient
				// setting on the wrapped series' previous fill is dropped.
				series.Fill = new LC.Fill { Color = newValue, GradientFill = LC.GradientFill.NoGradient };
				
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler FillColorChanged;

		// LineStyleHigh property

		public static readonly DependencyProperty LineStyleHighProperty
			= DependencyProperty.Register(
				"LineStyleHigh",
				typeof(LineStyle),
				typeof(HighLowSeries),
				new PropertyMetadata(null, OnLineStyleHighPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Line Appearance"), DescriptionAttribute("Line style for High data line of the series")]
		public LineStyle LineStyleHigh
		{
			get { return (LineStyle)GetValue(LineStyleHighProperty); }
			set { SetValue(LineStyleHighProperty, value); }
		}

		private static void OnLineStyleHighPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			LineStyle oldValue = (LineStyle)e.OldValue;
			LineStyle newValue = (LineStyle)e.NewValue;
			series.OnLineStyleHighPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Virtual, so a subclass can change how the high line style is applied. The event is
		/// raised only after the Set method has run.
		/// </summary>
		protected virtual void OnLineStyleHighPropertyChanged(LineStyle oldValue, LineStyle newValue)
		{
			SetLineStyleHighProperty(newValue);

			if (LineStyleHighChanged != null)
				LineStyleHighChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LineStyleHigh"));
		}

		protected virtual void SetLineStyleHighProperty(LineStyle newValue)
		{
			// A null style is ignored, and the wrapped series keeps its last high line style.
			if (_series != null && newValue != null)
			{
				BeginUpdate();
				_series.LineStyleHigh = Util.ConvertLineStyle(newValue);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler LineStyleHighChanged;

		// LineStyleLow property

		public static readonly DependencyProperty LineStyleLowProperty
			= DependencyProperty.Register(
				"LineStyleLow",
				typeof(LineStyle),
				typeof(HighLowSeries),
				new PropertyMetadata(
					null,
					OnLineStyleLowPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Line Appearance"), DescriptionAttribute("Line style for Low data line of the series")]
		public LineStyle LineStyleLow
		{
			get { return (LineStyle)GetValue(LineStyleLowProperty); }
			set { SetValue(LineStyleLowProperty, value); }
		}

		private static void OnLineStyleLowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			LineStyle oldValue = (LineStyle)e.OldValue;
			LineStyle newValue = (LineStyle)e.NewValue;
			series.OnLineStyleLowPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnLineStyleLowPropertyChanged(LineStyle oldValue, LineStyle newValue)
		{
			SetLineStyleLowProperty(newValue);

			if (LineStyleLowChanged != null)
				LineStyleLowChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LineStyleLow"));
		}

		protected virtual void SetLineStyleLowProperty(LineStyle newValue)
		{
			// As with the high line, a null low style leaves the wrapped series unchanged.
			if (_series != null && newValue != null)
			{
				BeginUpdate();
				_series.LineStyleLow = Util.ConvertLineStyle(newValue);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler LineStyleLowChanged;

		// LineVisibleHigh property

		public static readonly DependencyProperty LineVisibleHighProperty
			= DependencyProperty.Register(
				"LineVisibleHigh",
				typeof(bool),
				typeof(HighLowSeries),
				new PropertyMetadata(
					true,
					OnLineVisibleHighPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Line Appearance"), DescriptionAttribute("Line visibility for High data line of the series")]
		public bool LineVisibleHigh
		{
			get { return (bool)GetValue(LineVisibleHighProperty); }
			set { SetValue(LineVisibleHighProperty, value); }
		}

		private static void OnLineVisibleHighPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			bool oldValue = (bool)e.OldValue;
			bool newValue = (bool)e.NewValue;
			series.OnLineVisibleHighPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnLineVisibleHighPropertyChanged(bool oldValue, bool newValue)
		{
			SetLineVisibleHighProperty(newValue);

			if (LineVisibleHighChanged != null)
				LineVisibleHighChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LineVisibleHigh"));
		}

		protected virtual void SetLineVisibleHighProperty(bool newValue)
		{
			// Visibility values are pushed whenever the series exists; there is no null case for a
			// bool.
			if (_series != null)
			{
				BeginUpdate();
				_series.LineVisibleHigh = newValue;
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler LineVisibleHighChanged;

		// LineVisibleLow property

		public static readonly DependencyProperty LineVisibleLowProperty
			= DependencyProperty.Register(
				"LineVisibleLow",
				typeof(bool),
				typeof(HighLowSeries),
				new PropertyMetadata(
					true,
					OnLineVisibleLowPropertyChanged));

		[System.ComponentModel.BindableAttribute(true), System.ComponentModel.CategoryAttribute("Line Appearance"), System.ComponentModel.DescriptionAttribute("Line visibility for Low data line of the series")]
		public bool LineVisibleLow
		{
			get { return (bool)GetValue(LineVisibleLowProperty); }
			set { SetValue(LineVisibleLowProperty, value); }
		}

		private static void OnLineVisibleLowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			bool oldValue = (bool)e.OldValue;
			bool newValue = (bool)e.NewValue;
			series.OnLineVisibleLowPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnLineVisibleLowPropertyChanged(bool oldValue, bool newValue)
		{
			SetLineVisibleLowProperty(newValue);

			if (LineVisibleLowChanged != null)
				LineVisibleLowChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LineVisibleLow"));
		}

		protected virtual void SetLineVisibleLowProperty(bool newValue)
		{
			if (_series != null)
			{
				BeginUpdate();
				_series.LineVisibleLow = newValue;
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler LineVisibleLowChanged;

		// PointStyleHigh property

		public static readonly DependencyProperty PointStyleHighProperty
			= DependencyProperty.Register(
				"PointStyleHigh",
				typeof(PointStyle),
				typeof(HighLowSeries),
				new PropertyMetadata(
					null,
					OnPointStyleHighPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Point Appearance"), DescriptionAttribute("Point style for High data line of the series")]
		public PointStyle PointStyleHigh
		{
			get { return (PointStyle)GetValue(PointStyleHighProperty); }
			set { SetValue(PointStyleHighProperty, value); }
		}

		private static void OnPointStyleHighPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			PointStyle oldValue = (PointStyle)e.OldValue;
			PointStyle newValue = (PointStyle)e.NewValue;
			series.OnPointStyleHighPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnPointStyleHighPropertyChanged(PointStyle oldValue, PointStyle newValue)
		{
			SetPointStyleHighProperty(newValue);

			if (PointStyleHighChanged != null)
				PointStyleHighChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PointStyleHigh"));
		}

		protected virtual void SetPointStyleHighProperty(PointStyle newValue)
		{
			// A null point style is skipped here in the same way as a null line style.
			if (_series != null && newValue != null)
			{
				BeginUpdate();
				_series.PointStyleHigh = Util.ConvertPointStyle(newValue);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PointStyleHighChanged;

		// PointStyleLow property

		public static readonly DependencyProperty PointStyleLowProperty
			= DependencyProperty.Register(
				"PointStyleLow",
				typeof(PointStyle),
				typeof(HighLowSeries),
				new PropertyMetadata(
					null,
					OnPointStyleLowPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Point Appearance"), DescriptionAttribute("Point style for Low data line of the series")]
		public PointStyle PointStyleLow
		{
			get { return (PointStyle)GetValue(PointStyleLowProperty); }
			set { SetValue(PointStyleLowProperty, value); }
		}

		private static void OnPointStyleLowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			PointStyle oldValue = (PointStyle)e.OldValue;
			PointStyle newValue = (PointStyle)e.NewValue;
			series.OnPointStyleLowPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnPointStyleLowPropertyChanged(PointStyle oldValue, PointStyle newValue)
		{
			SetPointStyleLowProperty(newValue);

			if (PointStyleLowChanged != null)
				PointStyleLowChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PointStyleLow"));
		}

		protected virtual void SetPointStyleLowProperty(PointStyle newValue)
		{
			if (_series != null && newValue != null)
			{
				BeginUpdate();
				_series.PointStyleLow = Util.ConvertPointStyle(newValue);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PointStyleLowChanged;

		// PointsVisibleHigh property

		public static readonly DependencyProperty PointsVisibleHighProperty
			= DependencyProperty.Register(
				"PointsVisibleHigh",
				typeof(bool),
				typeof(HighLowSeries),
				new PropertyMetadata(
					false,
					OnPointsVisibleHighPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Point Appearance"), DescriptionAttribute("Point visibility for High data line of the series")]
		public bool PointsVisibleHigh
		{
			get { return (bool)GetValue(PointsVisibleHighProperty); }
			set { SetValue(PointsVisibleHighProperty, value); }
		}

		private static void OnPointsVisibleHighPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			bool oldValue = (bool)e.OldValue;
			bool newValue = (bool)e.NewValue;
			series.OnPointsVisibleHighPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnPointsVisibleHighPropertyChanged(bool oldValue, bool newValue)
		{
			SetPointsVisibleHighProperty(newValue);

			if (PointsVisibleHighChanged != null)
				PointsVisibleHighChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PointsVisibleHigh"));
		}

		protected virtual void SetPointsVisibleHighProperty(bool newValue)
		{
			// The flag is pushed only once the series exists; otherwise NewHighLowSeries applies
			// it on creation.
			if (_series != null)
			{
				BeginUpdate();
				_series.PointsVisibleHigh = newValue;
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PointsVisibleHighChanged;

		// PointsVisibleLow property

		public static readonly DependencyProperty PointsVisibleLowProperty
			= DependencyProperty.Register(
				"PointsVisibleLow",
				typeof(bool),
				typeof(HighLowSeries),
				new PropertyMetadata(
					false,
					OnPointsVisibleLowPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Point Appearance"), DescriptionAttribute("Point visibility for Low data line of the series")]
		public bool PointsVisibleLow
		{
			get { return (bool)GetValue(PointsVisibleLowProperty); }
			set { SetValue(PointsVisibleLowProperty, value); }
		}

		private static void OnPointsVisibleLowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			bool oldValue = (bool)e.OldValue;
			bool newValue = (bool)e.NewValue;
			series.OnPointsVisibleLowPropertyChanged(oldValue, newValue);
		}

		protected virtual void OnPointsVisibleLowPropertyChanged(bool oldValue, bool newValue)
		{
			SetPointsVisibleLowProperty(newValue);

			if (PointsVisibleLowChanged != null)
				PointsVisibleLowChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PointsVisibleLow"));
		}

		protected virtual void SetPointsVisibleLowProperty(bool newValue)
		{
			if (_series != null)
			{
				BeginUpdate();
				_series.PointsVisibleLow = newValue;
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PointsVisibleLowChanged;

		// Points property

		public static readonly DependencyProperty PointsProperty
			= DependencyProperty.Register(
				"Points",
				typeof(HighLowPoint[]),
				typeof(HighLowSeries),
				new PropertyMetadata(
					null,
					OnPointsPropertyChanged));

		[BindableAttribute(true), CategoryAttribute("Points"), DescriptionAttribute("Array of HighLowPoints for High and Low lines of the series")]
		public HighLowPoint[] Points
		{
			get { return (HighLowPoint[])GetValue(PointsProperty); }
			set
			{
				// In the constructor Points is already null and is set to null, so this setter
				// calls the handler directly once with null. SetPointsProperty then skips the
				// series update but still runs MaintenanceMarkers. A direct call passes null as
				// the old value, not the previous array.
				HighLowPoint[] oldValue = (HighLowPoint[])GetValue(PointsProperty);
				
				SetValue(PointsProperty, value);

				// If old and new value are the same, then value changed callback isn't triggered.
				// Our points are not mathematical immutable (equals methods) objects and our comparison
				// here is always same object reference comparison.
				if (oldValue == value)
					this.OnPointsPropertyChanged(null, value);
			}
		}

		private static void OnPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HighLowSeries series = (HighLowSeries)d;
			HighLowPoint[] oldValue = (HighLowPoint[])e.OldValue;
			HighLowPoint[] newValue = (HighLowPoint[])e.NewValue;
			series.OnPointsPropertyChanged(oldValue, newValue);
		}

		private void OnPointsPropertyChanged(HighLowPoint[] oldValue, HighLowPoint[] newValue)
		{
			// The data is pushed first and PointsChanged is raised after, the same order every
			// other property uses.
			SetPointsProperty(newValue);

			if (PointsChanged != null)
				PointsChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Points"));
		}

		private void SetPointsProperty(HighLowPoint[] newValue)
		{
			// The whole update, including marker maintenance, is bracketed by
			// BeginBigUpdate/EndBigUpdate. MaintenanceMarkers runs even when no wrapped series
			// exists yet.
			BeginBigUpdate();

			if (_series != null)
			{
				BeginUpdate();
				SetPointsData(newValue);
				EndUpdate();
			}

			MaintenanceMarkers();

			EndBigUpdate();
		}

		public event System.ComponentModel.PropertyChangedEventHandler PointsChanged;

		// Overridden Axis routings from Series

		internal override double MinX
		{
			get
			{
				// With no points MinX is double.MinValue. Otherwise the first point's X is taken,
				// which is the minimum only if Points is in increasing X order. Example: X values
				// 2, 5, 9 give MinX 2.
				double xmin = double.MinValue;

				if (Points != null && Points.Length > 0)
				{
					xmin = Points[0].X;
				}

				return xmin;
			}
		}

		internal override double MaxX
		{
			get
			{
				// With no points MaxX is double.MaxValue. Otherwise the last point's X is taken,
				// so X values 2, 5, 9 give MaxX 9.
				double xmax = double.MaxValue;

				if (Points != null && Points.Length > 0)
				{
					xmax = Points[Points.Length - 1].X;
				}

				return xmax;
			}
		}

		// Base ChartNode overrides
				
		internal override object LCObject() { return _series; }

		internal override void AddToChart(Chart chart)
		{
			// The method does nothing unless both axes are set and the series has no parent yet.
			// Parent is assigned right after this check, so a second call returns here.
			if (this.XAxis == null || this.YAxis == null || this.Parent != null) return;

			this.Parent = chart;

			LP view = (LP)chart.LCObject();

			// Creating the series, loading its points and inserting it into ViewXY.HighLowSeries
			// all happen inside one BeginUpdate/EndUpdate pair on the chart view.
			view.BeginUpdate();

			// NewHighLowSeries must run first, because SetPointsData writes to _series without a
			// null check.
			NewHighLowSeries(chart);

			// Add points to HighLowSeries object if any
			SetPointsData(Points);

			view.ViewXY.HighLowSeries.Add(_series);

			view.EndUpdate();

			// Support for Markers

			// Attaching the custom coloring handler disables the line painting optimization for large datasets
			// (https://www.arction.com/lightningchart/articles/WPF/massive-datasets), so lines are painted
			// using separate line segments, which allows individual coloring.
			//
			// The same method reference is used for adding and for removing the event handler,
			// since an anonymous handler could not be removed afterwards.

			_series.CustomLinePointColoringAndShaping += LineSeriesBaseCustomLinePointColoringAndShaping;

			// base.AddToChart runs last, after the wrapped series exists, is in the view and has
			// its coloring handler attached.
			base.AddToChart(chart);
		}

		protected void NewHighLowSeries(Chart chart)
		{
			// Builds a series bound to the chart's XY view and to the wrapped objects of XAxis and
			// YAxis. It copies every current value across, both inherited and high/low, so
			// settings made before the series joined a chart take effect.
			LP view = (LP)chart.LCObject();
			LC.Axes.AxisY axisY = (LC.Axes.AxisY)YAxis.LCObject();

			var series = new LSXY.HighLowSeries(
				view.ViewXY,
				(LC.Axes.AxisX)XAxis.LCObject(),
				axisY);

			// Settings inherited from base series
			series.LineStyle = Util.ConvertLineStyle(LineStyle);
			series.LineVisible = LineVisible;
			series.PointStyle = Util.ConvertPointStyle(PointStyle);
			series.PointsVisible = PointsVisible;
			series.Visible = Visible;
			series.MouseInteraction = MouseInteraction;
			series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
						
			series.Fill = new LC.Fill { Color = this.FillColor, GradientFill = LC.GradientFill.NoGradient };
			series.LineStyleHigh = Util.ConvertLineStyle(LineStyleHigh);
			series.LineStyleLow = Util.ConvertLineStyle(LineStyleLow);
			series.LineVisibleHigh = LineVisibleHigh;
			series.LineVisibleLow = LineVisibleLow;
			series.PointStyleHigh = Util.ConvertPointStyle(PointStyleHigh);
			series.PointStyleLow = Util.ConvertPointStyle(PointStyleLow);
			series.PointsVisibleHigh = PointsVisibleHigh;
			series.PointsVisibleLow = PointsVisibleLow;

			// _series is assigned only after all settings are applied, so the change handlers see
			// either no series or a fully configured one.
			this._series = series;
		}
		
		internal override void RemoveFromChart(Chart chart)
		{
			// This only detaches the wrapped series from the view. Unhooking the coloring handler
			// and disposing _series are left to Dispose.
			LP view = (LP)chart.LCObject();

			view.BeginUpdate();
			view.ViewXY.HighLowSeries.Remove(_series);
			view.EndUpdate();			
		}

		internal double SolveYValueAtXValueSnap(ref double xvalue, bool ishigh)
		{
			// Returns the high or low Y of the point whose X is nearest to xvalue and moves xvalue
			// onto that X. The scan stops at the first point whose distance grows, which finds the
			// nearest point only when X increases. Example: X 1, 2, 3 and xvalue 2.4 give
			// distances 1.4, 0.4, 0.6, so the result is point 2's Y and xvalue becomes 2.
			double yvalue = 0;
			double minXDiff = double.MaxValue;
			double gx = xvalue;

			// A null or empty array returns 0 and leaves xvalue as given.
			if (Points == null) return yvalue;

			for (int i = 0; i < Points.Length; i++)
			{
				double xdiff = Math.Abs(Points[i].X - gx);

				// Only a strictly larger distance stops the loop, so on a tie the later point
				// wins. Example: X 2, 3 with xvalue 2.5 snaps to 3.
				if (xdiff > minXDiff)
				{
					break;
				}
				else // Points are sorted in increasing x order, and xdiff gets closer and closer until it starts getting bigger.
				{
					xvalue = Points[i].X;
					yvalue = ishigh ? Points[i].YHigh : Points[i].YLow;

					minXDiff = xdiff;
				}
			}

			return yvalue;
		}

		internal override int SolveIndexAtXValueSnap(double xvalue)
		{
			// Returns -1 for null or empty Points. Otherwise the same nearest-X scan as above
			// returns an index, with ties again going to the later point.
			if (Points == null) return -1;

			int pindex = -1;
			double minXDiff = double.MaxValue;

			for (int i = 0; i < Points.Length; i++)
			{
				double xdiff = Math.Abs(Points[i].X - xvalue);

				if (xdiff > minXDiff)
				{
					break;
				}
				else
				{
					pindex = i;
					minXDiff = xdiff;
				}
			}

			return pindex;
		}

		internal override void Dispose()
		{
			// base.Dispose runs first. The handler is then removed using the same method reference
			// it was added with, the series leaves the Parent chart, and _series is disposed and
			// set to null, so a second Dispose skips this block.
			base.Dispose();

			if (_series != null)
			{
				_series.CustomLinePointColoringAndShaping -= LineSeriesBaseCustomLinePointColoringAndShaping;

				// Parent is non-null here, because AddToChart assigns it before NewHighLowSeries
				// creates _series.
				RemoveFromChart(this.Parent);
				_series.Dispose();
				_series = null;
			}
		}

		/// <summary>
		/// Given a value, it will find nearest upper bound for it
		/// </summary>
		internal override double SnapUpperX(double value)
		{
			// Returns the X of the first point at or above value, or value itself when no point
			// qualifies. Example: X 1, 3, 5 give 3 for value 2, 3 for value 3, and 6 for value 6.
			var retvalue = value;

			if (this.Points != null && this.Points.Length > 0)
			{
				// Points sorted in increasing X by previous method UpdatePoints -> phase sortPoints
				for (int i = 0; i < this.Points.Length; i++)
				{
					if (this.Points[i].X >= value)
					{
						retvalue = this.Points[i].X;
						break;
					}
				}
			}

			return retvalue;
		}

		/// <summary>
		/// Given a value, it will find nearest lower bound for it
		/// </summary>
		internal override double SnapLowerX(double value)
		{
			// Scans the whole array and keeps the last X at or below value, which is the nearest
			// lower point when X increases. Example: X 1, 3, 5 give 3 for value 4, and 0 for value
			// 0 because no point lies at or below 0.
			var retvalue = value;

			if (this.Points != null && this.Points.Length > 0)
			{
				// Points sorted in increasing X by previous method UpdatePoints -> phase sortPoints
				for (int i = 0; i < this.Points.Length; i++)
				{
					if (this.Points[i].X <= value)
					{
						retvalue = this.Points[i].X;
					}
				}
			}

			return retvalue;
		}

		private void SetPointsData(HighLowPoint[] points)
		{
			// A null or empty array clears the chart series' existing points.
			if (points == null) points = new HighLowPoint[0];

			// Each point's X, YHigh and YLow are copied into a new array of the chart library's
			// point type, written field by field into each element.
			var sps = new LC.HighLowSeriesPoint[points.Length];

			for (int i = 0; i < points.Length; i++)
			{
				sps[i].X = points[i].X;
				sps[i].YHigh = points[i].YHigh;
				sps[i].YLow = points[i].YLow;
			}

			// The whole array is assigned at once and replaces the series' previous points.
			// Callers must make sure _series is not null first.
			_series.Points = sps;
		}
	}
}
