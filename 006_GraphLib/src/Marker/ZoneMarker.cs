/*
 * Keeps a zone marker on a LightningChart XY view as two chart objects: a Band that draws the zone
 * edges, title and border and handles mouse move and resize, and a PolygonSeries that draws the
 * filled area. Settings live in dependency properties, and each change callback pushes the new
 * value into the band, the polygon or both, then raises a matching change event. The band and
 * polygon exist only after AddToSeries has run, so earlier changes are just stored and later
 * copied in by MakeMarker1 and MakeMarker2. Mouse drags on the band are copied back into
 * ValueBegin and ValueEnd, whose callbacks rebuild the polygon. Move limits come from
 * RangeMinX/RangeMaxX and the parent series' axis limits, and MaintenanceLocationSize recomputes
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using GraphLib.Common;
using GraphLib.Series;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;

namespace GraphLib.Marker
{
	/// <summary>
	/// Represents a vertical zone line or a horizontal zone line marker on the XY-plot.
	/// </summary>
	public class ZoneMarker : MarkerBase, IResizedMarker
	{
		// ////////////////////////////////////////////////////////////
		// Variables ///////////////////////////////////////////////////

		private Band _marker1 = null;				// zone line and zone area for the marker 1
		/// <summary>
		/// Filled rectangle for the zone area, kept in step with the band's begin and end values;
		/// null under the same conditions as the band.
		/// </summary>
		private PolygonSeries _marker2 = null;		// zone area for the marker 2

		// ////////////////////////////////////////////////////////////
		// Property Variables //////////////////////////////////////////

		public static readonly DependencyProperty ResizeByMouseProperty =
			DependencyProperty.Register("ResizeByMouse", typeof(bool), typeof(ZoneMarker),
				new PropertyMetadata(false, OnResizeByMousePropertyChanged));

		/// <summary>
		/// Chooses which axis the zone runs along; XAxisTop and XAxisBottom draw the fill only as a
		/// strip at the top or bottom of the Y range.
		/// </summary>
		public static readonly DependencyProperty BindingProperty =
			DependencyProperty.Register("Binding", typeof(ZoneAxisBinding), typeof(ZoneMarker),
				new PropertyMetadata(ZoneAxisBinding.XAxis, OnBindingPropertyChanged));

		public static readonly DependencyProperty BorderProperty =
			DependencyProperty.Register("Border", typeof(BorderLineStyle), typeof(ZoneMarker),
				new PropertyMetadata(null, OnBorderPropertyChanged));

		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register("Title", typeof(TitleStyle), typeof(ZoneMarker),
				new PropertyMetadata(null, OnTitlePropertyChanged));

		public static readonly DependencyProperty FillColorProperty =
			DependencyProperty.Register("FillColor", typeof(System.Drawing.Color), typeof(ZoneMarker),
				new PropertyMetadata(System.Drawing.Color.Transparent, OnFillColorPropertyChanged));

		/// <summary>
		/// Thickness of the XAxisTop/XAxisBottom strip in Y axis units; the XAxis and YAxis
		/// rectangles ignore it.
		/// </summary>
		public static readonly DependencyProperty HeightProperty =
			DependencyProperty.Register("Height", typeof(double), typeof(ZoneMarker),
				new PropertyMetadata(0.0, OnHeightPropertyChanged));

		/// <summary>
		/// The metadata default is 1.0, but the constructor sets 0.0, so a new marker spans 0 to 1.
		/// </summary>
		public static readonly DependencyProperty ValueBeginProperty =
			DependencyProperty.Register("ValueBegin", typeof(double), typeof(ZoneMarker),
				new PropertyMetadata(1.0, OnValueBeginPropertyChanged));

		public static readonly DependencyProperty ValueEndProperty =
			DependencyProperty.Register("ValueEnd", typeof(double), typeof(ZoneMarker),
				new PropertyMetadata(1.0, OnValueEndPropertyChanged));

		/// <summary>
		/// Center of the zone; setting it moves the zone and keeps its width, see
		/// SetXValueProperty.
		/// </summary>
		public static readonly DependencyProperty XValueProperty =
			DependencyProperty.Register("XValue", typeof(double), typeof(ZoneMarker),
				new PropertyMetadata(0.0, OnXValuePropertyChanged));

		// ////////////////////////////////////////////////////////////
		// Constructor /////////////////////////////////////////////////

		public ZoneMarker()
		{
			// Dependency properties raise no change callback when the value equals the metadata
			// default, so only the assignments that differ reach a callback, and those raise only
			// the change events because the chart objects do not exist yet.
			Binding = ZoneAxisBinding.XAxis;
			Border = new BorderLineStyle();
			Title = new TitleStyle();
			FillColor = System.Drawing.Color.Transparent;
			Height = 0.0;
			ValueBegin = 0.0;
			ValueEnd = 1.0;
			ResizeByMouse = false;
		}

		// ////////////////////////////////////////////////////////////
		// Properties //////////////////////////////////////////////////

		/// <summary>
		/// Gets the type of this marker.
		/// </summary>
		public override MarkerType Type
		{
			get { return MarkerType.ZoneMarker; }
		}

		/// <summary>
		/// Both chart objects must exist; the polygon's visibility is tied to the marker's just
		/// like the band's.
		/// </summary>
		protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			if ((_marker1 != null) && (_marker2 != null))
			{
				BeginUpdate();
				_marker1.Visible = newValue;
				_marker2.Visible = newValue;
				EndUpdate();
			}
			base.OnVisiblePropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
		{
			// Only the band is updated because the polygon is created with MouseInteraction off.
			if (_marker1 != null)
			{
				BeginUpdate();
				_marker1.MouseInteraction = newValue;
				EndUpdate();
			}
			base.OnMouseInteractionPropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
		{
			if (_marker1 != null)
			{
				BeginUpdate();
				// The library enum and the GraphLib enum share a name; the cast maps them by
				// numeric value.
				_marker1.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
				EndUpdate();
			}
			base.OnMouseHighlightPropertyChanged(oldValue, newValue);
		}

		protected override void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
		{
			if (_marker1 != null)
			{
				BeginUpdate();
				_marker1.MoveByMouse = newValue;
				EndUpdate();
			}
			base.OnMoveByMousePropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Gets or sets whether this marker is allowed to be resized by the user with mouse.
		/// </summary>
		public bool ResizeByMouse
		{
			get { return (bool)GetValue(ResizeByMouseProperty); }
			set { SetValue(ResizeByMouseProperty, value); }
		}

		private static void OnResizeByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (bool)(e.OldValue);
			var newValue = (bool)(e.NewValue);

			m.OnResizeByMousePropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Virtual so derived markers can change how the resize flag reaches the chart; the band is
		/// updated before the event fires, so handlers see the new chart state.
		/// </summary>
		protected virtual void OnResizeByMousePropertyChanged(bool oldValue, bool newValue)
		{
			SetResizeByMouseProperty(newValue);

			try
			{
				var handler = ResizeByMouseChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("ResizeByMouse"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		protected virtual void SetResizeByMouseProperty(bool newValue)
		{
			// MouseResize lets the user drag the band's edges; the resulting values come back
			// through _marker1_ResizedByMouse.
			if (_marker1 != null)
			{
				BeginUpdate();
				_marker1.MouseResize = newValue;
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler ResizeByMouseChanged;

		/// <summary>
		/// Gets or sets the binding.
		/// </summary>
		public ZoneAxisBinding Binding
		{
			get { return (ZoneAxisBinding)GetValue(BindingProperty); }
			set { SetValue(BindingProperty, value); }
		}

		private static void OnBindingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (ZoneAxisBinding)(e.OldValue);
			var newValue = (ZoneAxisBinding)(e.NewValue);

			m.OnBindingPropertyChanged(oldValue, newValue);
		}

		private void OnBindingPropertyChanged(ZoneAxisBinding oldValue, ZoneAxisBinding newValue)
		{
			SetBindingProperty(newValue);

			try
			{
				var handler = BindingChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("Binding"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetBindingProperty(ZoneAxisBinding newValue)
		{
			// Both chart objects must exist, because MaintenanceLocationSize reads both of them.
			if ((_marker1 != null) && (_marker2 != null))
			{
				BeginUpdate();
				SetBindingToMarker1(newValue);
				SetBindingToMarker2(newValue);
				EndUpdate();
				// The move limits and the polygon follow the new binding.
				MaintenanceLocationSize();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler BindingChanged;

		/// <summary>
		/// Gets or sets the border style settings of this marker.
		/// </summary>
		public BorderLineStyle Border
		{
			get { return (BorderLineStyle)GetValue(BorderProperty); }
			set { SetValue(BorderProperty, value); }
		}

		private static void OnBorderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (BorderLineStyle)(e.OldValue);
			var newValue = (BorderLineStyle)(e.NewValue);

			m.OnBorderPropertyChanged(oldValue, newValue);
		}

		private void OnBorderPropertyChanged(BorderLineStyle oldValue, BorderLineStyle newValue)
		{
			SetBorderProperty(newValue);

			try
			{
				var handler = BorderChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("Border"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetBorderProperty(BorderLineStyle newValue)
		{
			if (_marker1 != null)
			{
				// A hidden border is drawn with a transparent color instead of being removed, and
				// the width is applied either way.
				_marker1.BorderColor = (newValue.Visible) ? (Border.Color) : (System.Drawing.Color.Transparent);
				_marker1.BorderWidth = (float)(newValue.Width);
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler BorderChanged;

		/// <summary>
		/// Gets or sets the title settings of this marker.
		/// </summary>
		public TitleStyle Title
		{
			get { return (TitleStyle)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		private static void OnTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (TitleStyle)(e.OldValue);
			var newValue = (TitleStyle)(e.NewValue);

			m.OnTitlePropertyChanged(oldValue, newValue);
		}

		private void OnTitlePropertyChanged(TitleStyle oldValue, TitleStyle newValue)
		{
			SetTitleProperty(newValue);

			try
			{
				var handler = TitleChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("Title"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetTitleProperty(TitleStyle newValue)
		{
			if (_marker1 != null)
			{
				// The band's title is rebuilt from the GraphLib style object on every change.
				_marker1.Title = Util.ConvertTitleStyle(newValue);
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler TitleChanged;

		/// <summary>
		/// Gets or sets the color of the zone area.
		/// </summary>
		public System.Drawing.Color FillColor
		{
			get { return (System.Drawing.Color)GetValue(FillColorProperty); }
			set { SetValue(FillColorProperty, value); }
		}

		private static void OnFillColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (System.Drawing.Color)(e.OldValue);
			var newValue = (System.Drawing.Color)(e.NewValue);

			m.OnFillColorPropertyChanged(oldValue, newValue);
		}

		private void OnFillColorPropertyChanged(System.Drawing.Color oldValue, System.Drawing.Color newValue)
		{
			SetFillColorProperty(newValue);

			try
			{
				var handler = FillColorChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("FillColor"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetFillColorProperty(System.Drawing.Color newValue)
		{
			if ((_marker1 != null) && (_marker2 != null))
			{
				BeginUpdate();
				// The band's own fill takes the color only for the XAxis and YAxis bindings; for
				// the top and bottom strips it is left alone (SetBindingToMarker1 makes it
				// transparent), so only the polygon shows the color.
				switch (Binding)
				{
					case ZoneAxisBinding.XAxis :
					case ZoneAxisBinding.YAxis :
						_marker1.Fill.Color = newValue;
						break;
					default :	// XAxisTop or XAxisBottom
						break;
				}
				_marker2.Fill.Color = newValue;
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler FillColorChanged;

		/// <summary>
		/// Gets or sets the height of the zone area.
		/// </summary>
		public double Height
		{
			get { return (double)GetValue(HeightProperty); }
			set { SetValue(HeightProperty, value); }
		}

		private static void OnHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (double)(e.OldValue);
			var newValue = (double)(e.NewValue);

			m.OnHeightPropertyChanged(oldValue, newValue);
		}

		private void OnHeightPropertyChanged(double oldValue, double newValue)
		{
			SetHeightProperty(newValue);

			try
			{
				var handler = HeightChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("Height"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetHeightProperty(double newValue)
		{
			// Height changes only the polygon; the current ValueBegin and ValueEnd are passed so
			// the strip keeps its extent along the axis.
			if (_marker2 != null)
			{
				BeginUpdate();
				SetPolygonXValuesToMarker2(ValueBegin, ValueEnd, newValue);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler HeightChanged;

		/// <summary>
		/// Gets or sets the begin position of the zone.
		/// </summary>
		public double ValueBegin
		{
			get { return (double)GetValue(ValueBeginProperty); }
			set { SetValue(ValueBeginProperty, value); }
		}

		private static void OnValueBeginPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (double)(e.OldValue);
			var newValue = (double)(e.NewValue);

			m.OnValueBeginPropertyChanged(oldValue, newValue);
		}

		private void OnValueBeginPropertyChanged(double oldValue, double newValue)
		{
			SetValueBeginProperty(newValue);

			try
			{
				var handler = ValueBeginChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("ValueBegin"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetValueBeginProperty(double newValue)
		{
			if ((_marker1 != null) && (_marker2 != null))
			{
				BeginUpdate();
				// The band and the polygon are updated together; the polygon gets the new begin
				// and the stored end.
				_marker1.ValueBegin = newValue;
				SetPolygonXValuesToMarker2(newValue, ValueEnd, Height);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler ValueBeginChanged;

		/// <summary>
		/// Gets or sets the end position of the zone.
		/// </summary>
		public double ValueEnd
		{
			get { return (double)GetValue(ValueEndProperty); }
			set { SetValue(ValueEndProperty, value); }
		}

		private static void OnValueEndPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (double)(e.OldValue);
			var newValue = (double)(e.NewValue);

			m.OnValueEndPropertyChanged(oldValue, newValue);
		}

		private void OnValueEndPropertyChanged(double oldValue, double newValue)
		{
			SetValueEndProperty(newValue);

			try
			{
				var handler = ValueEndChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("ValueEnd"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetValueEndProperty(double newValue)
		{
			if ((_marker1 != null) && (_marker2 != null))
			{
				BeginUpdate();
				// Mirror of SetValueBeginProperty: the new end plus the stored begin and Height.
				_marker1.ValueEnd = newValue;
				SetPolygonXValuesToMarker2(ValueBegin, newValue, Height);
				EndUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler ValueEndChanged;

		/// <summary>
		/// Gets or sets the X value of this marker.
		/// </summary>
		public override double XValue
		{
			get { return (double)GetValue(XValueProperty); }
			set { SetValue(XValueProperty, value); }
		}

		private static void OnXValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var m = (ZoneMarker)d;
			var oldValue = (double)(e.OldValue);
			var newValue = (double)(e.NewValue);

			m.OnXValuePropertyChanged(oldValue, newValue);
		}

		private void OnXValuePropertyChanged(double oldValue, double newValue)
		{
			SetXValueProperty(newValue);

			try
			{
				var handler = XValueChanged;
				if (handler != null)
				{
					handler(this, new System.ComponentModel.PropertyChangedEventArgs("XValue"));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetXValueProperty(double newValue)
		{
			// Has no effect for the YAxis binding; the center is moved only along X.
			if ((_marker1 != null) && (Binding != ZoneAxisBinding.YAxis))
			{
				// Keeps the width and clamps the zone into the move limits. Example: begin 2, end
				// 6 gives width 4 and half 2; XValue 1 gives -1 to 3, and with a lower limit of 0
				// it becomes 0 to 4. If the width is larger than the limit range, only the lower
				// clamp applies and the end can still pass lmax.
				double distance = _marker1.ValueEnd - _marker1.ValueBegin;
				double half = distance * 0.5;
				double vmin = newValue - half;
				double vmax = newValue + half;

				double lmin = MinMoveX();
				double lmax = MaxMoveX();
				if (vmin < lmin)
				{
					vmin = lmin;
					vmax = vmin + distance;
				}
				else if (vmax > lmax)
				{
					vmax = lmax;
					vmin = vmax - distance;
				}

				BeginBigUpdate();
				// Each write goes through its own property callback, which updates the band and
				// rebuilds the polygon.
				ValueBegin = vmin;
				ValueEnd = vmax;
				EndBigUpdate();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler XValueChanged;
		
		protected override void OnRangeMinXPropertyChanged(double oldValue, double newValue)
		{
			// Only X bindings use RangeMinX; the Y limits come from the axis alone.
			if ((_marker1 != null) && (Binding != ZoneAxisBinding.YAxis))
			{
				BeginUpdate();
				_marker1.MinLimit = MinMoveX();
				EndUpdate();
			}
			base.OnRangeMinXPropertyChanged(oldValue, newValue);
		}

		protected override void OnRangeMaxXPropertyChanged(double oldValue, double newValue)
		{
			// Same as OnRangeMinXPropertyChanged, for the upper limit.
			if ((_marker1 != null) && (Binding != ZoneAxisBinding.YAxis))
			{
				BeginUpdate();
				_marker1.MaxLimit = MaxMoveX();
				EndUpdate();
			}
			base.OnRangeMaxXPropertyChanged(oldValue, newValue);
		}

		internal override object LCObject()
		{
			// Returns the band; LCObject2 returns the polygon. Both are null before AddToSeries.
			return (_marker1);
		}

		internal object LCObject2()
		{
			return (_marker2);
		}

		/// <summary>
		/// Adds this marker to the given series.
		/// </summary>
		/// <param name="series">The series to which this marker is added.</param>
		internal override void AddToSeries(ISeries series)
		{
			// A null series, or one without a chart object, is ignored. A marker already attached
			// to a series is not added again.
			if ((series == null) || (((SeriesBase)series).LCObject() == null))
				return;
			if (Parent != null)
				return;			// already added to a series

			// Parent is set before the chart objects are built, because MinMoveX, MinMoveY and
			// SetPolygonXValuesToMarker2 read the parent's axes.
			Parent = series;

			BeginUpdate();
			MakeMarker1(series);
			MakeMarker2(series);
			EndUpdate();
		}

		/// <summary>
		/// Removes this marker from the given series.
		/// </summary>
		/// <param name="series">The series from which this marker is removed.</param>
		internal override void RemoveFromSeries(ISeries series)
		{
			if ((series == null) || (((SeriesBase)series).LCObject() == null))
				return;

			BeginUpdate();
			// Removes both objects from the chart's collections without disposing them. Parent is
			// left as it is, so AddToSeries will not attach the marker again.
			LightningChartUltimate lcu = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());			
			lcu.ViewXY.Bands.Remove(_marker1);
			lcu.ViewXY.PolygonSeries.Remove(_marker2);
			EndUpdate();
		}

		/// <summary>
		/// Maintenance ranges, such as minimum and maximum limits of this marker, in accordance with the size of the chart.
		/// </summary>
		internal override void MaintenanceLocationSize()
		{
			// Expects both chart objects to exist; its callers in this class call it only after
			// checking that they do.
			BeginBigUpdate();
			switch (Binding)
			{
				// All three X bindings use the X move limits, and the polygon is then rebuilt from
				// the band's current values so it matches the new limits and axis range.
				case ZoneAxisBinding.XAxis :
				case ZoneAxisBinding.XAxisTop :
				case ZoneAxisBinding.XAxisBottom :
					// Marker 1
					BeginUpdate();
					_marker1.MinLimit = MinMoveX();
					_marker1.MaxLimit = MaxMoveX();
					EndUpdate();
					break;
				case ZoneAxisBinding.YAxis :
					// Marker 1
					BeginUpdate();
					_marker1.MinLimit = MinMoveY();
					_marker1.MaxLimit = MaxMoveY();
					EndUpdate();
					break;
			}
			// Marker 2
			SetPolygonXValuesToMarker2(_marker1.ValueBegin, _marker1.ValueEnd, Height);
			EndBigUpdate();
		}

		internal override void Dispose()
		{
			// Event handlers are detached before disposal so the disposed band cannot call back
			// into this marker.
			base.Dispose();

			if (_marker1 != null)
			{
				_marker1.MovedByMouse -= new System.Windows.Forms.MouseEventHandler(_marker1_MovedByMouse);
				_marker1.ResizedByMouse -= new Band.ResizedByMouseEventHandler(_marker1_ResizedByMouse);
				// The objects are taken out of the chart collections before they are disposed.
				// RemoveFromSeries returns early when Parent is null.
				RemoveFromSeries(Parent);
				_marker1.Dispose();
				_marker1 = null;
			}
			if (_marker2 != null)
			{
				_marker2.Dispose();
				_marker2 = null;
			}
		}

		/// <summary>
		/// Occurs by MouseMove event when the marker is moved by mouse.
		/// </summary>
		public event System.Windows.Forms.MouseEventHandler MovedByMouse;

		/// <summary>
		/// Occurs after resizing the marker by mouse.
		/// </summary>
		public event ResizedByMouseHandler ResizedByMouse;

		/// <summary>
		/// Gets the distance in the X and Y values from the Point object to this marker.
		/// </summary>
		/// <param name="point">Points</param>
		/// <returns>Distance</returns>
		public override double Distance(Point point)
		{
			// Returns 0 when the coordinate lies inside the zone, otherwise the gap to the nearer
			// edge along the bound axis. Example: zone 2 to 6, X 8 gives 2; X 4 gives 0.
			double distance = 0;
			switch (Binding)
			{
				case ZoneAxisBinding.XAxis:
				case ZoneAxisBinding.XAxisTop:
				case ZoneAxisBinding.XAxisBottom:
					if (point.X < _marker1.ValueBegin)
					{
						distance = _marker1.ValueBegin - point.X;
					}
					else if (point.X > _marker1.ValueEnd)
					{
						distance = point.X - _marker1.ValueEnd;
					}
					break;
				case ZoneAxisBinding.YAxis:
					if (point.Y < _marker1.ValueBegin)
					{
						distance = _marker1.ValueBegin - point.Y;
					}
					else if (point.Y > _marker1.ValueEnd)
					{
						distance = point.Y - _marker1.ValueEnd;
					}
					break;
			}
			return (distance);
		}

		/// <summary>
		/// Gets the distance in the X value from the given X value to the marker zone.
		/// </summary>
		/// <param name="xvalue">X value</param>
		/// <returns>Distance</returns>
		public override double DistanceX(double xvalue)
		{
			// Returns 0 for the YAxis binding, because that zone has no extent along X.
			double distance = 0;
			switch (Binding)
			{
				case ZoneAxisBinding.XAxis:
				case ZoneAxisBinding.XAxisTop:
				case ZoneAxisBinding.XAxisBottom:
					if (xvalue < _marker1.ValueBegin)
					{
						distance = _marker1.ValueBegin - xvalue;
					}
					else if (xvalue > _marker1.ValueEnd)
					{
						distance = xvalue - _marker1.ValueEnd;
					}
					break;
			}
			return (distance);
		}

		/// <summary>
		/// Gets the distance in the Y value from the given Y value to the marker zone.
		/// </summary>
		/// <param name="yvalue">Y value</param>
		/// <returns>Distance</returns>
		public override double DistanceY(double yvalue)
		{
			// Returns 0 for any X binding, because only a YAxis zone has an extent along Y.
			double distance = 0;
			switch (Binding)
			{
				case ZoneAxisBinding.YAxis:
					if (yvalue < _marker1.ValueBegin)
					{
						distance = _marker1.ValueBegin - yvalue;
					}
					else if (yvalue > _marker1.ValueEnd)
					{
						distance = yvalue - _marker1.ValueEnd;
					}
					break;
			}
			return (distance);
		}

		// ////////////////////////////////////////////////////////////
		// Methods /////////////////////////////////////////////////////

		protected void MakeMarker1(ISeries series)
		{
			// The chart and axes are taken from the series' chart objects; the series and its
			// parent must already be attached to a chart.
			LightningChartUltimate lcu = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());
			AxisX axisX = (AxisX)(series.XAxis.LCObject());
			AxisY axisY = (AxisY)(series.YAxis.LCObject());

			_marker1 = new Band(lcu.ViewXY, axisX, axisY);
			_marker1.Title = Util.ConvertTitleStyle(Title);
			_marker1.Visible = Visible;
			_marker1.MouseInteraction = MouseInteraction;
			_marker1.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
			_marker1.MoveByMouse = MoveByMouse;
			_marker1.MouseResize = ResizeByMouse;
			_marker1.BorderColor = (Border.Visible) ? (Border.Color) : (System.Drawing.Color.Transparent);
			_marker1.BorderWidth = (float)(Border.Width);
			_marker1.ValueBegin = ValueBegin;
			_marker1.ValueEnd = ValueEnd;
			// The limits follow the binding, and UseLimits keeps mouse drags inside them.
			_marker1.MinLimit = (Binding == ZoneAxisBinding.YAxis) ? (MinMoveY()) : (MinMoveX());
			_marker1.MaxLimit = (Binding == ZoneAxisBinding.YAxis) ? (MaxMoveY()) : (MaxMoveX());
			_marker1.UseLimits = true;

			// This call clears the band's fill to transparent, so the zone color comes from the
			// polygon when the marker is created.
			SetBindingToMarker1(Binding);

			_marker1.Fill.GradientFill = GradientFill.Solid;

			_marker1.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_marker1_MovedByMouse);
			_marker1.ResizedByMouse += new Band.ResizedByMouseEventHandler(_marker1_ResizedByMouse);
			
			// Behind makes the band draw behind the data series.
			_marker1.Behind = true;
			lcu.ViewXY.Bands.Add(_marker1);
		}

		protected void _marker1_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Copies the dragged values back into the properties; their callbacks write the same
			// values to the band and rebuild the polygon so the fill follows the drag.
			BeginBigUpdate();
			this.ValueBegin = _marker1.ValueBegin;
			this.ValueEnd = _marker1.ValueEnd;
			EndBigUpdate();

			try
			{
				if (MovedByMouse != null)
				{
					MovedByMouse(this, e);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void _marker1_ResizedByMouse(object sender, BandResizedByMouseEventArgs e)
		{
			// Unpacks the library event arguments; the ref to the args field lets subscribers'
			// cancel choice flow back to the chart.
			_marker1_ResizedByMouse(e.Band, e.ValueBegin, e.ValueEnd, ref e.CancelRendering);
		}

		/// <summary>
		/// The parameters share the property names, which is why the properties are written through
		/// this.
		/// </summary>
		protected void _marker1_ResizedByMouse(Band sender, double ValueBegin, double ValueEnd, ref bool cancelRendering)
		{
			BeginBigUpdate();
			this.ValueBegin = ValueBegin;
			this.ValueEnd = ValueEnd;
			EndBigUpdate();

			try
			{
				if (ResizedByMouse != null)
				{
					ResizedByMouse(this, ValueBegin, ValueEnd, ref cancelRendering);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		protected void MakeMarker2(ISeries series)
		{
			LightningChartUltimate lcu = (LightningChartUltimate)(((SeriesBase)series).Parent.LCObject());
			AxisX axisX = (AxisX)(series.XAxis.LCObject());
			AxisY axisY = (AxisY)(series.YAxis.LCObject());

			// The polygon is display only: no mouse interaction, no border and no title. Its
			// corners need Parent, which AddToSeries has already set.
			_marker2 = new PolygonSeries(lcu.ViewXY, axisX, axisY);
			_marker2.MouseInteraction = false;
			_marker2.BorderVisible = false;
			_marker2.Title.Visible = false;
			_marker2.Fill.GradientFill = GradientFill.Solid;
			_marker2.Fill.Color = FillColor;

			SetBindingToMarker2(Binding);
			SetPolygonXValuesToMarker2(ValueBegin, ValueEnd, Height);

			_marker2.Behind = true;
			lcu.ViewXY.PolygonSeries.Add(_marker2);
		}

		protected double MinMoveX()
		{
			// Starts at double.MinValue and keeps the tighter of RangeMinX and the X axis minimum.
			// Example: RangeMinX -5 and axis minimum 0 give 0.
			double lmin = double.MinValue;
			lmin = Math.Max(RangeMinX, lmin);

			SeriesBase sbase = (SeriesBase)Parent;
			if (sbase != null)
			{
				lmin = Math.Max(sbase.XAxis.Minimum, lmin);
			}
			return (lmin);
		}

		protected double MaxMoveX()
		{
			// Mirror of MinMoveX: the smaller of RangeMaxX and the X axis maximum.
			double lmax = double.MaxValue;
			lmax = Math.Min(RangeMaxX, lmax);

			SeriesBase sbase = (SeriesBase)Parent;
			if (sbase != null)
			{
				lmax = Math.Min(sbase.XAxis.Maximum, lmax);
			}
			return (lmax);
		}

		protected double MinMoveY()
		{
			// Unlike MinMoveX, RangeMinX is not used; without a parent the result is
			// double.MinValue.
			double lmin = double.MinValue;

			SeriesBase sbase = (SeriesBase)Parent;
			if (sbase != null)
			{
				lmin = Math.Max(sbase.YAxis.Minimum, lmin);
			}
			return (lmin);
		}

		protected double MaxMoveY()
		{
			// Axis maximum only; without a parent the result is double.MaxValue.
			double lmax = double.MaxValue;

			SeriesBase sbase = (SeriesBase)Parent;
			if (sbase != null)
			{
				lmax = Math.Min(sbase.YAxis.Maximum, lmax);
			}
			return (lmax);
		}

		private void SetBindingToMarker1(ZoneAxisBinding binding)
		{
			// Maps the four zone bindings onto the band's two axis bindings, so top and bottom
			// strips use an X band. Every branch clears the band's fill to transparent.
			switch (binding)
			{
				case ZoneAxisBinding.XAxis:
					_marker1.Binding = AxisBinding.XAxis;
					_marker1.Fill.Color = System.Drawing.Color.Transparent;
					break;
				case ZoneAxisBinding.YAxis:
					_marker1.Binding = AxisBinding.YAxis;
					_marker1.Fill.Color = System.Drawing.Color.Transparent;
					break;
				case ZoneAxisBinding.XAxisTop:
					_marker1.Binding = AxisBinding.XAxis;
					_marker1.Fill.Color = System.Drawing.Color.Transparent;
					break;
				case ZoneAxisBinding.XAxisBottom:
					_marker1.Binding = AxisBinding.XAxis;
					_marker1.Fill.Color = System.Drawing.Color.Transparent;
					break;
			}
		}

		private void SetBindingToMarker2(ZoneAxisBinding binding)
		{
			// Every binding gives the polygon the marker's current visibility.
			switch (binding)
			{
				case ZoneAxisBinding.XAxis:
				case ZoneAxisBinding.YAxis:
					// Marker 2
					_marker2.Visible = Visible;
					break;
				case ZoneAxisBinding.XAxisTop:
				case ZoneAxisBinding.XAxisBottom:
					// Marker 2
					_marker2.Visible = Visible;
					break;
			}
		}

		private void SetPolygonXValuesToMarker2(double xmin, double xmax, double height)
		{
			// Builds a four-corner rectangle. xmin and xmax are the begin and end along the bound
			// axis, which for YAxis are Y values, and the other side spans the full range of the
			// other axis.
			PointDouble2D[] newvalues = new PointDouble2D[4];

			switch (Binding)
			{
				case ZoneAxisBinding.XAxis:
					// Upper left corner.
					newvalues[0].X = xmin;
					newvalues[0].Y = this.Parent.YAxis.Minimum;
					// Upper right corner.
					newvalues[1].X = xmax;
					newvalues[1].Y = this.Parent.YAxis.Minimum;
					// Lower right corner.
					newvalues[2].X = xmax;
					newvalues[2].Y = this.Parent.YAxis.Maximum;
					// Lower left corner.
					newvalues[3].X = xmin;
					newvalues[3].Y = this.Parent.YAxis.Maximum;
					break;
				case ZoneAxisBinding.YAxis:
					// Upper left corner.
					newvalues[0].X = this.Parent.XAxis.Minimum;
					newvalues[0].Y = xmin;
					// Upper right corner.
					newvalues[1].X = this.Parent.XAxis.Maximum;
					newvalues[1].Y = xmin;
					// Lower right corner.
					newvalues[2].X = this.Parent.XAxis.Maximum;
					newvalues[2].Y = xmax;
					// Lower left corner.
					newvalues[3].X = this.Parent.XAxis.Minimum;
					newvalues[3].Y = xmax;
					break;
				// Example: Y axis 0 to 100 with height 10 gives a strip from 90 to 100;
				// XAxisBottom would give 0 to 10.
				case ZoneAxisBinding.XAxisTop:
					// Upper left corner.
					newvalues[0].X = xmin;
					newvalues[0].Y = this.Parent.YAxis.Maximum - height;
					// Upper right corner.
					newvalues[1].X = xmax;
					newvalues[1].Y = this.Parent.YAxis.Maximum - height;
					// Lower right corner.
					newvalues[2].X = xmax;
					newvalues[2].Y = this.Parent.YAxis.Maximum;
					// Lower left corner.
					newvalues[3].X = xmin;
					newvalues[3].Y = this.Parent.YAxis.Maximum;
					break;
				case ZoneAxisBinding.XAxisBottom:
					// Upper left corner.
					newvalues[0].X = xmin;
					newvalues[0].Y = this.Parent.YAxis.Minimum;
					// Upper right corner.
					newvalues[1].X = xmax;
					newvalues[1].Y = this.Parent.YAxis.Minimum;
					// Lower right corner.
					newvalues[2].X = xmax;
					newvalues[2].Y = this.Parent.YAxis.Minimum + height;
					// Lower left corner.
					newvalues[3].X = xmin;
					newvalues[3].Y = this.Parent.YAxis.Minimum + height;
					break;
			}
			// A new array is assigned on every call, replacing the previous points.
			_marker2.Points = newvalues;
		}

		/// <summary>
		/// cancelRendering is passed by reference so a handler's choice reaches the chart's resize
		/// event arguments.
		/// </summary>
		public delegate void ResizedByMouseHandler(ZoneMarker sender, double ValueBegin, double ValueEnd, ref bool cancelRendering);
	}
}
