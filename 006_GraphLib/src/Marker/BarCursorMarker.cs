/*
 * Draws a cursor on a LightningChart XY view that snaps to one data point of its parent series.
 * The cursor is a vertical line, with one tracking annotation at that point's Y value (two for
 * high-low series, at high and low) and an optional axis mark pinned to the Y axis minimum or
 * maximum. Each dependency property has a change callback that pushes the new value into the chart
 * objects and then raises that property's own event. The chart objects exist only after
 * AddToSeries, so earlier property changes are just stored and read when the objects are built.
 * Setting XValue or dragging the line clamps the position to a movable range, resolves Index
 * through the series, and redraws through a Maintenance method chosen by series type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Arction.WinForms.Charting;
using GraphLib.Common;
using GraphLib.Series;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views.ViewXY;
using LineStyle = Arction.WinForms.Charting.LineStyle;
using LinePattern = Arction.WinForms.Charting.LinePattern;
using Shape = GraphLib.Common.Shape;

namespace GraphLib.Marker
{
	/// <summary>
	/// Owns four chart objects: the cursor line, the upper track point, the optional lower track
	/// point and the axis mark. The Maintenance methods keep them in step with the properties
	/// below, and most writes are wrapped in BeginUpdate/EndUpdate so the chart redraws once per
	/// change.
	/// </summary>
	public class BarCursorMarker : MarkerBase
	{
		/// <summary>
		/// Runs before any chart object exists, so each assignment's callback finds null markers
		/// and only raises its event. BarColor and LineColor start White and TopAxisMark starts
		/// true, although their registered defaults are Transparent, Transparent and false.
		/// </summary>
		public BarCursorMarker() : base()
		{
			this.TrackPoint = new PointStyle();
			this.TrackPointOffsetX = 0;
			this.TrackPointOffsetY = 0;

			this.BarColor = Color.White;
			this.LineColor = Color.White;
			this.Index = 0;
			this.AxisMark = new PointStyle();
			this.AxisMarkVisible = false;
			this.TopAxisMark = true;
			this.AxisMarkOffsetX = 0;
			this.AxisMarkOffsetY = 0;
		}

		public override MarkerType Type
		{
			get { return MarkerType.BarCursorMarker; }
		}

		/// <summary>
		/// Only the line and the upper track point are switched together. The lower point is
		/// handled on its own because it exists only for high-low series. The axis mark stays
		/// hidden unless both the marker and AxisMarkVisible are true.
		/// </summary>
		protected override void OnVisiblePropertyChanged(Boolean oldValue, Boolean newValue)
		{
			this.BeginBigUpdate();
			if (_marker1 != null && _marker2 != null)
			{
				this.BeginUpdate();
				_marker1.Visible = newValue;
				_marker2.Visible = newValue;
				this.EndUpdate();
			}
			if (_marker3 != null)
			{
				this.BeginUpdate();
				_marker3.Visible = newValue;
				this.EndUpdate();
			}
			if (_axismark != null)
			{
				this.BeginUpdate();
				_axismark.Visible = newValue ? this.AxisMarkVisible : false;
				this.EndUpdate();
			}
			this.EndBigUpdate();
			base.OnVisiblePropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Mouse settings go only to the cursor line, because NewMakeAnnotationXY turns off all
		/// mouse handling on the annotations.
		/// </summary>
		protected override void OnMouseInteractionPropertyChanged(Boolean oldValue, Boolean newValue)
		{
			if (_marker1 != null)
			{
				this.BeginUpdate();
				_marker1.MouseInteraction = newValue;
				this.EndUpdate();
			}

			base.OnMouseInteractionPropertyChanged(oldValue, newValue);
		}

		protected override void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
		{
			if (_marker1 != null)
			{
				this.BeginUpdate();
				_marker1.MouseHighlight = GraphUtils.MouseOverHighlight_To(newValue);
				this.EndUpdate();
			}

			base.OnMouseHighlightPropertyChanged(oldValue, newValue);
		}

		protected override void OnMoveByMousePropertyChanged(Boolean oldValue, Boolean newValue)
		{
			if (_marker1 != null)
			{
				this.BeginUpdate();
				_marker1.MoveByMouse = newValue;
				this.EndUpdate();
			}

			base.OnMoveByMousePropertyChanged(oldValue, newValue);
		}

		public PointStyle TrackPoint
		{
			get { return (PointStyle)GetValue(BarCursorMarker.TrackPointProperty); }
			set { SetValue(BarCursorMarker.TrackPointProperty, value); }
		}

		public static readonly DependencyProperty TrackPointProperty = DependencyProperty.Register("TrackPoint", typeof(PointStyle), typeof(BarCursorMarker), new PropertyMetadata(null, new PropertyChangedCallback(BarCursorMarker.OnTrackPointPropertyChanged)));
		private static void OnTrackPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			PointStyle oldValue = (PointStyle)e.OldValue;
			PointStyle newValue = (PointStyle)e.NewValue;
			obj.OnTrackPointPropertyChanged(oldValue, newValue);
		}
		/// <summary>
		/// Restyles the annotations, then raises TrackPointChanged. The same call-then-notify order
		/// is used by every property callback in this class.
		/// </summary>
		private void OnTrackPointPropertyChanged(PointStyle oldValue, PointStyle newValue)
		{
			this.SetTrackPointProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.TrackPointChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("TrackPoint"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// ChangePointStyle sets visibility from Visible alone, so MaintenanceCoord is run
		/// afterwards. It brings back the rules that hide a track point outside the series X range,
		/// for an unsupported shape, or for an out-of-range Index. A null style is ignored and the
		/// old look is kept.
		/// </summary>
		private void SetTrackPointProperty(PointStyle newValue)
		{
			this.BeginBigUpdate();

			if (_marker2 != null && newValue != null)
			{
				this.BeginUpdate();
				this.ChangePointStyle(ref _marker2, newValue, false);
				this.EndUpdate();

				this.MaintenanceCoord();
			}

			if (_marker3 != null && newValue != null)
			{
				this.BeginUpdate();
				this.ChangePointStyle(ref _marker3, newValue, false);
				this.EndUpdate();

				this.MaintenanceCoord();
			}
			this.EndBigUpdate();
		}
		public event PropertyChangedEventHandler TrackPointChanged;

		public int TrackPointOffsetX
		{
			get { return (int)GetValue(BarCursorMarker.TrackPointOffsetXProperty); }
			set { SetValue(BarCursorMarker.TrackPointOffsetXProperty, value); }
		}

		public static readonly DependencyProperty TrackPointOffsetXProperty = DependencyProperty.Register("TrackPointOffsetX", typeof(int), typeof(BarCursorMarker), new PropertyMetadata(0, new PropertyChangedCallback(BarCursorMarker.OnTrackPointOffsetXPropertyChanged)));
		private static void OnTrackPointOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			obj.OnTrackPointOffsetXPropertyChanged(oldValue, newValue);
		}
		private void OnTrackPointOffsetXPropertyChanged(int oldValue, int newValue)
		{
			this.SetTrackPointOffsetXProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.TrackPointOffsetXChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("TrackPointOffsetX"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// The relative offset needs both components. The X callback therefore pairs the new X with
		/// the current TrackPointOffsetY, and the Y callback pairs the current X with the new Y.
		/// Both track points get the same offset.
		/// </summary>
		private void SetTrackPointOffsetXProperty(int newValue)
		{
			this.BeginBigUpdate();

			if (_marker2 != null)
			{
				this.BeginUpdate();
				_marker2.LocationRelativeOffset = new PointFloatXY((float)newValue, (float)this.TrackPointOffsetY);
				this.EndUpdate();
			}

			if (_marker3 != null)
			{
				this.BeginUpdate();
				_marker3.LocationRelativeOffset = new PointFloatXY((float)newValue, (float)this.TrackPointOffsetY);
				this.EndUpdate();
			}
			this.EndBigUpdate();
		}
		public event PropertyChangedEventHandler TrackPointOffsetXChanged;

		public int TrackPointOffsetY
		{
			get { return (int)GetValue(BarCursorMarker.TrackPointOffsetYProperty); }
			set { SetValue(BarCursorMarker.TrackPointOffsetYProperty, value); }
		}

		public static readonly DependencyProperty TrackPointOffsetYProperty = DependencyProperty.Register("TrackPointOffsetY", typeof(int), typeof(BarCursorMarker), new PropertyMetadata(0, new PropertyChangedCallback(BarCursorMarker.OnTrackPointOffsetYPropertyChanged)));
		private static void OnTrackPointOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			obj.OnTrackPointOffsetYPropertyChanged(oldValue, newValue);
		}
		private void OnTrackPointOffsetYPropertyChanged(int oldValue, int newValue)
		{
			this.SetTrackPointOffsetYProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.TrackPointOffsetYChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("TrackPointOffsetY"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		private void SetTrackPointOffsetYProperty(int newValue)
		{
			this.BeginBigUpdate();

			if (_marker2 != null)
			{
				this.BeginUpdate();
				_marker2.LocationRelativeOffset = new PointFloatXY((float)this.TrackPointOffsetX, (float)newValue);
				this.EndUpdate();
			}

			if (_marker3 != null)
			{
				this.BeginUpdate();
				_marker3.LocationRelativeOffset = new PointFloatXY((float)this.TrackPointOffsetX, (float)newValue);
				this.EndUpdate();
			}
			this.EndBigUpdate();
		}
		public event PropertyChangedEventHandler TrackPointOffsetYChanged;

		public Color BarColor
		{
			get { return (Color)GetValue(BarCursorMarker.BarColorProperty); }
			set { SetValue(BarCursorMarker.BarColorProperty, value); }
		}

		public static readonly DependencyProperty BarColorProperty = DependencyProperty.Register("BarColor", typeof(Color), typeof(BarCursorMarker), new PropertyMetadata(Color.Transparent, new PropertyChangedCallback(BarCursorMarker.OnBarColorPropertyChanged)));
		private static void OnBarColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			Color oldValue = (Color)e.OldValue;
			Color newValue = (Color)e.NewValue;
			obj.OnBarColorPropertyChanged(oldValue, newValue);
		}
		/// <summary>
		/// BarColor is not written to any chart object here, so setting it only raises
		/// BarColorChanged. Listeners must apply the color themselves.
		/// </summary>
		private void OnBarColorPropertyChanged(Color oldValue, Color newValue)
		{
			try
			{
				PropertyChangedEventHandler handler = this.BarColorChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("BarColor"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		public event PropertyChangedEventHandler BarColorChanged;

		public Color LineColor
		{
			get { return (Color)GetValue(BarCursorMarker.LineColorProperty); }
			set { SetValue(BarCursorMarker.LineColorProperty, value); }
		}

		public static readonly DependencyProperty LineColorProperty = DependencyProperty.Register("LineColor", typeof(Color), typeof(BarCursorMarker), new PropertyMetadata(Color.Transparent, new PropertyChangedCallback(BarCursorMarker.OnLineColorPropertyChanged)));
		private static void OnLineColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			Color oldValue = (Color)e.OldValue;
			Color newValue = (Color)e.NewValue;
			obj.OnLineColorPropertyChanged(oldValue, newValue);
		}
		private void OnLineColorPropertyChanged(Color oldValue, Color newValue)
		{
			this.SetLineColorProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.LineColorChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("LineColor"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Writes straight into the cursor line's existing LineStyle. Before AddToSeries the value
		/// is only stored, and MakeMarker1 reads it when building the line.
		/// </summary>
		private void SetLineColorProperty(Color newValue)
		{
			if (_marker1 != null)
			{
				_marker1.LineStyle.Color = (System.Drawing.Color)newValue;
			}
		}
		public event PropertyChangedEventHandler LineColorChanged;

		public int Index
		{
			get { return (int)GetValue(BarCursorMarker.IndexProperty); }
			set { SetValue(BarCursorMarker.IndexProperty, value); }
		}

		public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(BarCursorMarker), new PropertyMetadata(0, new PropertyChangedCallback(BarCursorMarker.OnIndexPropertyChanged)));
		private static void OnIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			obj.OnIndexPropertyChanged(oldValue, newValue);
		}
		private void OnIndexPropertyChanged(int oldValue, int newValue)
		{
			this.SetIndexProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.IndexChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("Index"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Index picks the data point. Changing it moves the line and track points to that point's
		/// coordinates, asks a column or bar parent to refresh bar colors, and moves the axis mark.
		/// Because a dependency property callback fires only when the value actually changes,
		/// setting the same Index again does nothing.
		/// </summary>
		private void SetIndexProperty(int newValue)
		{
			if (_marker1 != null)
			{
				this.MaintenanceCoord();
				this.MaintenanceBarColor();
				this.MaintenanceAxisMark();
			}
		}
		public event PropertyChangedEventHandler IndexChanged;

		public override Double XValue
		{
			get { return (Double)GetValue(BarCursorMarker.XValueProperty); }
			set { SetValue(BarCursorMarker.XValueProperty, value); }
		}

		public static readonly DependencyProperty XValueProperty = DependencyProperty.Register("XValue", typeof(Double), typeof(BarCursorMarker), new PropertyMetadata(0.0, new PropertyChangedCallback(BarCursorMarker.OnXValuePropertyChanged)));
		private static void OnXValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			Double oldValue = (Double)e.OldValue;
			Double newValue = (Double)e.NewValue;
			obj.OnXValuePropertyChanged(oldValue, newValue);
		}
		private void OnXValuePropertyChanged(Double oldValue, Double newValue)
		{
			this.SetXValueProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.XValueChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("XValue"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Moves the line and both track targets to the raw value first, then MaintenanceIndex
		/// clamps and snaps it to a data point. XValue itself keeps the unsnapped value, and the
		/// snapped position is read from TrackPointXValue. Example: points at X = 0, 1, 2 and
		/// XValue = 1.4 leave XValue at 1.4, while the line lands on whichever point
		/// SolveIndexAtXValueSnap returns for 1.4.
		/// </summary>
		private void SetXValueProperty(Double newValue)
		{
			if (_marker1 != null && _marker2 != null)
			{
				this.BeginBigUpdate();
				this.BeginUpdate();
				_marker1.ValueAtXAxis = newValue;
				_marker2.TargetAxisValues.X = newValue;
				if (_marker3 != null)
				{
					_marker3.TargetAxisValues.X = newValue;
				}
				this.EndUpdate();
				this.MaintenanceIndex();
				this.MaintenanceAxisMark();
				this.EndBigUpdate();
			}
		}
		public event PropertyChangedEventHandler XValueChanged;

		/// <summary>
		/// Each of these three getters returns NaN until AddToSeries has built the matching chart
		/// object. For non-high-low series TrackPointYValueLow therefore stays NaN.
		/// </summary>
		public Double TrackPointYValue
		{
			get
			{
				if (_marker2 != null)
					return _marker2.TargetAxisValues.Y;
				return Double.NaN;
			}
		}

		public Double TrackPointXValue
		{
			get
			{
				if (_marker1 != null)
					return _marker1.ValueAtXAxis;
				return Double.NaN;
			}
		}

		public Double TrackPointYValueLow
		{
			get
			{
				if (_marker3 != null)
					return _marker3.TargetAxisValues.Y;
				return Double.NaN;
			}
		}

		/// <summary>
		/// AxisMark styles the annotation placed on the Y axis limit. It is restyled with force =
		/// true, so it follows AxisMarkVisible and is shown even on dot series.
		/// </summary>
		public PointStyle AxisMark
		{
			get { return (PointStyle)GetValue(BarCursorMarker.AxisMarkProperty); }
			set { SetValue(BarCursorMarker.AxisMarkProperty, value); }
		}

		public static readonly DependencyProperty AxisMarkProperty = DependencyProperty.Register("AxisMark", typeof(PointStyle), typeof(BarCursorMarker), new PropertyMetadata(null, new PropertyChangedCallback(BarCursorMarker.OnAxisMarkPropertyChanged)));
		private static void OnAxisMarkPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			PointStyle oldValue = (PointStyle)e.OldValue;
			PointStyle newValue = (PointStyle)e.NewValue;
			obj.OnAxisMarkPropertyChanged(oldValue, newValue);
		}
		private void OnAxisMarkPropertyChanged(PointStyle oldValue, PointStyle newValue)
		{
			this.SetAxisMarkProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.AxisMarkChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("AxisMark"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		private void SetAxisMarkProperty(PointStyle newValue)
		{
			this.BeginBigUpdate();
			if (_axismark != null && newValue != null)
			{
				this.BeginUpdate();
				this.ChangePointStyle(ref _axismark, newValue, true);
				this.EndUpdate();

				this.MaintenanceAxisMark();
			}
			this.EndBigUpdate();
		}
		public event PropertyChangedEventHandler AxisMarkChanged;

		public Boolean AxisMarkVisible
		{
			get { return (Boolean)GetValue(BarCursorMarker.AxisMarkVisibleProperty); }
			set { SetValue(BarCursorMarker.AxisMarkVisibleProperty, value); }
		}

		public static readonly DependencyProperty AxisMarkVisibleProperty = DependencyProperty.Register("AxisMarkVisible", typeof(Boolean), typeof(BarCursorMarker), new PropertyMetadata(false, new PropertyChangedCallback(BarCursorMarker.OnAxisMarkVisiblePropertyChanged)));
		private static void OnAxisMarkVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			Boolean oldValue = (Boolean)e.OldValue;
			Boolean newValue = (Boolean)e.NewValue;
			obj.OnAxisMarkVisiblePropertyChanged(oldValue, newValue);
		}
		protected virtual void OnAxisMarkVisiblePropertyChanged(Boolean oldValue, Boolean newValue)
		{
			this.SetAxisMarkVisibleProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.AxisMarkVisibleChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("AxisMarkVisible"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// The axis mark is shown only while the whole marker is visible. With Visible false,
		/// setting AxisMarkVisible to true keeps the mark hidden until OnVisiblePropertyChanged
		/// shows it.
		/// </summary>
		private void SetAxisMarkVisibleProperty(Boolean newValue)
		{
			if (_axismark != null)
			{
				this.BeginUpdate();
				_axismark.Visible = this.Visible ? newValue : false;
				this.EndUpdate();
			}
		}
		public event PropertyChangedEventHandler AxisMarkVisibleChanged;

		public Boolean TopAxisMark
		{
			get { return (Boolean)GetValue(BarCursorMarker.TopAxisMarkProperty); }
			set { SetValue(BarCursorMarker.TopAxisMarkProperty, value); }
		}

		public static readonly DependencyProperty TopAxisMarkProperty = DependencyProperty.Register("TopAxisMark", typeof(Boolean), typeof(BarCursorMarker), new PropertyMetadata(false, new PropertyChangedCallback(BarCursorMarker.OnTopAxisMarkPropertyChanged)));
		private static void OnTopAxisMarkPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			Boolean oldValue = (Boolean)e.OldValue;
			Boolean newValue = (Boolean)e.NewValue;
			obj.OnTopAxisMarkPropertyChanged(oldValue, newValue);
		}
		protected virtual void OnTopAxisMarkPropertyChanged(Boolean oldValue, Boolean newValue)
		{
			this.SetTopAxisMarkProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.TopAxisMarkChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("TopAxisMark"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// TopAxisMark picks the Y axis maximum (true) or minimum (false) as the mark's Y.
		/// MaintenanceAxisMark reads it on each call, so only a reposition is needed here.
		/// </summary>
		private void SetTopAxisMarkProperty(Boolean newValue)
		{
			if (_axismark != null)
			{
				this.MaintenanceAxisMark();
			}
		}
		public event PropertyChangedEventHandler TopAxisMarkChanged;

		public int AxisMarkOffsetX
		{
			get { return (int)GetValue(BarCursorMarker.AxisMarkOffsetXProperty); }
			set { SetValue(BarCursorMarker.AxisMarkOffsetXProperty, value); }
		}

		public static readonly DependencyProperty AxisMarkOffsetXProperty = DependencyProperty.Register("AxisMarkOffsetX", typeof(int), typeof(BarCursorMarker), new PropertyMetadata(0, new PropertyChangedCallback(BarCursorMarker.OnAxisMarkOffsetXPropertyChanged)));
		private static void OnAxisMarkOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			obj.OnAxisMarkOffsetXPropertyChanged(oldValue, newValue);
		}
		private void OnAxisMarkOffsetXPropertyChanged(int oldValue, int newValue)
		{
			this.SetAxisMarkOffsetXProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.AxisMarkOffsetXChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("AxisMarkOffsetX"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Like the track point offsets, each axis mark offset callback rebuilds the full offset
		/// from the new component and the other current property. It then repositions the mark.
		/// </summary>
		private void SetAxisMarkOffsetXProperty(int newValue)
		{
			if (_axismark != null)
			{
				this.BeginUpdate();
				_axismark.LocationRelativeOffset = new PointFloatXY((float)newValue, (float)this.AxisMarkOffsetY);
				this.EndUpdate();
				this.MaintenanceAxisMark();
			}
		}
		public event PropertyChangedEventHandler AxisMarkOffsetXChanged;

		public int AxisMarkOffsetY
		{
			get { return (int)GetValue(BarCursorMarker.AxisMarkOffsetYProperty); }
			set { SetValue(BarCursorMarker.AxisMarkOffsetYProperty, value); }
		}

		public static readonly DependencyProperty AxisMarkOffsetYProperty = DependencyProperty.Register("AxisMarkOffsetY", typeof(int), typeof(BarCursorMarker), new PropertyMetadata(0, new PropertyChangedCallback(BarCursorMarker.OnAxisMarkOffsetYPropertyChanged)));
		private static void OnAxisMarkOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BarCursorMarker obj = (BarCursorMarker)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			obj.OnAxisMarkOffsetYPropertyChanged(oldValue, newValue);
		}
		private void OnAxisMarkOffsetYPropertyChanged(int oldValue, int newValue)
		{
			this.SetAxisMarkOffsetYProperty(newValue);

			try
			{
				PropertyChangedEventHandler handler = this.AxisMarkOffsetYChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("AxisMarkOffsetY"));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		private void SetAxisMarkOffsetYProperty(int newValue)
		{
			if (_axismark != null)
			{
				this.BeginUpdate();
				_axismark.LocationRelativeOffset = new PointFloatXY((float)this.AxisMarkOffsetX, (float)newValue);
				this.EndUpdate();
				this.MaintenanceAxisMark();
			}
		}
		public event PropertyChangedEventHandler AxisMarkOffsetYChanged;

		/// <summary>
		/// Cursor line returned as this marker's main chart object. The other three annotations
		/// have their own accessors, and _marker3 stays null unless the parent is a high-low
		/// series.
		/// </summary>
		private LineSeriesCursor _marker1 = null;
		internal override object LCObject()
		{
			return _marker1;
		}

		private AnnotationXY _marker2 = null;
		internal object LCObject2()
		{
			return _marker2;
		}

		private AnnotationXY _marker3 = null;
		internal object LCObject3()
		{
			return _marker3;
		}

		private AnnotationXY _axismark = null;
		internal object LCObject4()
		{
			return _axismark;
		}

		/// <summary>
		/// Attaches once: a marker that already has a Parent ignores further calls, and a series
		/// without a chart object is skipped. All four objects must exist before MaintenanceCoord
		/// runs, because it writes to the line and track points.
		/// </summary>
		internal override void AddToSeries(GraphLib.Series.ISeries series)
		{
			if (series == null || ((SeriesBase)series).LCObject() == null)
				return;

			if (this.Parent != null)
				return;

			this.Parent = series;

			this.BeginUpdate();
			this.MakeMarker1(series);
			this.MakeMarker2(series);
			this.MakeMarker3(series);
			this.MakeAxisMark(series);
			this.EndUpdate();

			this.MaintenanceCoord();
			this.MaintenanceBarColor();
		}

		/// <summary>
		/// Removes the chart objects from the view's collections but does not dispose them or clear
		/// Parent. Dispose does both after calling this.
		/// </summary>
		internal override void RemoveFromSeries(GraphLib.Series.ISeries series)
		{
			if (series == null || ((SeriesBase)series).LCObject() == null)
				return;

			this.BeginUpdate();
			LightningChartUltimate lcuobj = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();
			lcuobj.ViewXY.LineSeriesCursors.Remove(_marker1);
			lcuobj.ViewXY.Annotations.Remove(_marker2);
			if (_marker3 != null)
			{
				lcuobj.ViewXY.Annotations.Remove(_marker3);
			}
			lcuobj.ViewXY.Annotations.Remove(_axismark);
			this.EndUpdate();
		}

		/// <summary>
		/// Clamps the line into [MinMoveX, MaxMoveX], then lets the series pick the Index for that
		/// X. Example: RangeMinX 2, axis 0..10 and RangeMaxX above 10 give the range 2..10, so a
		/// drag to 12 becomes 10. If the range is empty (min &gt; max), the last coordinate saved
		/// by MaintenanceCoord is restored before clamping. MaintenanceCoord is called here even
		/// though setting Index may run it already, because the Index callback does not fire when
		/// the snapped Index is unchanged.
		/// </summary>
		internal virtual void MaintenanceIndex()
		{
			if (_marker1 == null)
				return;

			Double MinX = MinMoveX();
			Double MaxX = MaxMoveX();
			if (MinX > MaxX)
			{
				_marker1.ValueAtXAxis = _XValueSave;
			}
			_marker1.ValueAtXAxis = Math.Max(_marker1.ValueAtXAxis, MinX);
			_marker1.ValueAtXAxis = Math.Min(_marker1.ValueAtXAxis, MaxX);

			SeriesBase series = (SeriesBase)this.Parent;
			if (series != null)
			{
				this.Index =series.SolveIndexAtXValueSnap(_marker1.ValueAtXAxis);

				this.MaintenanceCoord();
			}
		}

		/// <summary>
		/// Needs Parent set. Series types not listed leave the objects untouched. The final X is
		/// saved so MaintenanceIndex can fall back to it when the movable range is empty.
		/// </summary>
		internal override void MaintenanceCoord()
		{
			switch (this.Parent.Type)
			{
				case SeriesType.SimpleLineSeries:
					this.MaintenanceSimpleLineSeries();
					break;
				case SeriesType.LineSeries:
					this.MaintenanceLineSeries();
					break;
				case SeriesType.StepSeries:
					this.MaintenanceStepSeries();
					break;
				case SeriesType.DotSeries:
					this.MaintenanceDotSeries();
					break;
				case SeriesType.HighLowSeries:
					this.MaintenanceHighLowSeries();
					break;
				case SeriesType.ColumnSeries:
					this.MaintenanceColumnSeries();
					break;
				case SeriesType.BarSeries:
					this.MaintenanceBarSeries();
					break;
			}

			_XValueSave = _marker1.ValueAtXAxis;
		}

		/// <summary>
		/// Only step, column and bar series size the line from axis pixel scale, so only they are
		/// recomputed after a resize or zoom. The axis mark is always moved because the Y axis
		/// limits may have changed.
		/// </summary>
		internal override void MaintenanceLocationSize()
		{
			switch (this.Parent.Type)
			{
				case SeriesType.StepSeries:
					this.MaintenanceStepSeries();
					break;
				case SeriesType.ColumnSeries:
					this.MaintenanceColumnSeries();
					break;
				case SeriesType.BarSeries:
					this.MaintenanceBarSeries();
					break;
			}

			this.MaintenanceAxisMark();
		}

		/// <summary>
		/// Unhooks the drag handler before removing and disposing the line, so a late MovedByMouse
		/// cannot reach a disposed marker.
		/// </summary>
		internal override void Dispose()
		{
			base.Dispose();

			if (_marker1 != null)
			{
				_marker1.MovedByMouse -= new MouseEventHandler(_marker1_MovedByMouse);

				this.RemoveFromSeries(this.Parent);
				_marker1.Dispose();
				_marker1 = null;
			}

			if (_marker2 != null)
			{
				_marker2.Dispose();
				_marker2 = null;
			}

			if (_marker3 != null)
			{
				_marker3.Dispose();
				_marker3 = null;
			}
		}

		public event MouseEventHandler MovedByMouse;

		/// <summary>
		/// Only horizontal distance counts: the cursor spans the whole height, so the point's Y is
		/// ignored and DistanceY is always 0.
		/// </summary>
		public override Double Distance(System.Windows.Point point)
		{
			Double distance = Math.Abs(_marker1.ValueAtXAxis - point.X);

			return distance;
		}

		public override Double DistanceX(Double xvalue)
		{
			Double distance = Math.Abs(_marker1.ValueAtXAxis - xvalue);

			return distance;
		}

		public override Double DistanceY(Double yvalue)
		{
			Double distance = 0.0;

			return distance;
		}

		/// <summary>
		/// Builds the vertical cursor on the series X axis from the current property values. It
		/// subscribes to its drag event and registers the cursor in the view's cursor collection.
		/// </summary>
		protected void MakeMarker1(GraphLib.Series.ISeries series)
		{
			LightningChartUltimate lcuobj = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();
			AxisX axisx = (AxisX)series.XAxis.LCObject();

			_marker1 = new LineSeriesCursor(lcuobj.ViewXY, axisx);
			_marker1.Style = CursorStyle.VerticalMarker;
			_marker1.LineStyle = new LineStyle()//바 선 두께
			{
				AntiAliasing = LineAntialias.None,
				Color = (System.Drawing.Color)this.LineColor,
				Width = 1,
			};
			_marker1.Behind = false;
			_marker1.ValueAtXAxis = this.XValue;

			_marker1.Visible = this.Visible;
			_marker1.MouseInteraction = this.MouseInteraction;
			_marker1.MouseHighlight = GraphUtils.MouseOverHighlight_To(this.MouseHighlight);
			_marker1.MoveByMouse = this.MoveByMouse;
			_marker1.SnapToPoints = this.SnapToPoints;

			_marker1.MovedByMouse += new MouseEventHandler(_marker1_MovedByMouse);
			lcuobj.ViewXY.LineSeriesCursors.Add(_marker1);
		}

		/// <summary>
		/// Copies the dragged position into XValue. If the value changed, that runs
		/// SetXValueProperty, which already snaps. The explicit MaintenanceIndex and
		/// MaintenanceAxisMark calls cover a drag that ends on the same X, where the callback does
		/// not fire. The outer big-update pair groups all of this into one refresh, and the event
		/// is then re-raised with this marker as sender.
		/// </summary>
		protected void _marker1_MovedByMouse(object sender, MouseEventArgs e)
		{
			this.BeginBigUpdate();
			this.XValue = _marker1.ValueAtXAxis;
			this.MaintenanceIndex();
			this.MaintenanceAxisMark();
			this.EndBigUpdate();

			try
			{
				MouseEventHandler handler = this.MovedByMouse;
				if (handler != null)
					handler(this, e);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		protected void MakeMarker2(GraphLib.Series.ISeries series)
		{
			LightningChartUltimate lcuobj = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();
			_marker2 = this.MakeAnnotationXY(series, this.TrackPoint, this.TrackPointOffsetX, this.TrackPointOffsetY, false);
			lcuobj.ViewXY.Annotations.Add(_marker2);
		}

		/// <summary>
		/// Maps the library's Shape to an annotation style. A triangle gets an extra 180 degrees on
		/// top of the style angle, and any other shape hides the annotation. Track points (force
		/// false) are also hidden on dot series, while the axis mark (force true) is exempt.
		/// </summary>
		private AnnotationXY MakeAnnotationXY(ISeries series, PointStyle pstyle, int offsetX, int offsetY, Boolean force)
		{
			AnnotationXY pt = this.NewMakeAnnotationXY(series, pstyle, offsetX, offsetY, force);

			switch (pstyle.Shape)
			{
				case Shape.Rectangle:
					pt.Style = AnnotationStyle.Rectangle;
					break;
				case Shape.Triangle:
					pt.Style = AnnotationStyle.Triangle;
					pt.RotateAngle += 180.0;
					break;
				case Shape.Circle:
					pt.Style = AnnotationStyle.Ellipse;
					break;
				default:
					pt.Visible = false;
					break;
			}
			if (force == false)
			{
				SeriesType type = series.Type;
				if (type == SeriesType.DotSeries)
				{
					pt.Visible = false;
				}
			}

			return pt;
		}

		/// <summary>
		/// Annotations are placed relative to their target axis value and sized in screen pixels,
		/// so their size stays the same when zooming. Mouse editing and text are switched off. The
		/// target starts at (XValue, 0) until a Maintenance method sets the real point. Clipping is
		/// turned off for the axis mark (force true), because it sits on the Y axis limit and may
		/// fall on the edge of the plot area.
		/// </summary>
		private AnnotationXY NewMakeAnnotationXY(ISeries series, PointStyle pstyle, int offsetX, int offsetY, Boolean force)
		{
			LightningChartUltimate lcuobj = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();
			AxisX axisx = (AxisX)series.XAxis.LCObject();
			AxisY axisy = (AxisY)series.YAxis.LCObject();

			AnnotationXY pt = new AnnotationXY(lcuobj.ViewXY, axisx, axisy);
			pt.Style = AnnotationStyle.Rectangle;
			pt.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
			pt.Sizing = AnnotationXYSizing.ScreenCoordinates;
			pt.Shadow = new Shadow() { Visible = false };

			pt.AnchorAdjustByMouse = false;
			pt.TargetMoveByMouse = false;
			pt.MoveByMouse = false;
			pt.ResizeByMouse = false;
			pt.RotateByMouse = false;
			pt.ClipInsideGraph = !force;

			pt.BorderLineStyle = new LineStyle()
			{
				AntiAliasing = pstyle.BorderWidth > 1.0 ? LineAntialias.Normal : LineAntialias.None,
				Width = (Single)pstyle.BorderWidth,
				Color = (System.Drawing.Color)pstyle.BorderColor,
				Pattern = LinePattern.Solid,
				PatternScale = 1
			};
			// A border narrower than 1e-06 is hidden, and antialiasing is used only above width
			// 1.0. For example, 0 gives no border, 1 gives a crisp unsmoothed border and 2 gives a
			// smoothed one.
			pt.BorderVisible = pstyle.BorderWidth < 1e-06 ? false : true;

			pt.TextStyle = new AnnotationTextStyle()
			{
				Visible = false,
			};

			pt.Fill = new Fill()//마커 칠하기 색깔 결정
			{
				GradientFill = Arction.WinForms.Charting.GradientFill.Solid,
				Color = (System.Drawing.Color)pstyle.Color
			};

			pt.RotateAngle = pstyle.Angle;

			pt.TargetAxisValues = new PointDoubleXY(this.XValue, 0.0);

			pt.SizeScreenCoords = new SizeFloatXY((Single)pstyle.Width, (Single)pstyle.Height);

			pt.LocationRelativeOffset = new PointFloatXY((Single)offsetX, (Single)offsetY);

			pt.Visible = this.Visible;
			pt.Behind = false;
			pt.MouseInteraction = false;
			pt.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;

			return pt;
		}

		/// <summary>
		/// Restyles an existing annotation in place, repeating NewMakeAnnotationXY's border, fill,
		/// size and angle rules. Visibility is decided in order: first from Visible (and
		/// AxisMarkVisible when force), then hidden for an unsupported shape, then hidden for track
		/// points on dot series. The last rule to match wins.
		/// </summary>
		private void ChangePointStyle(ref AnnotationXY axy, PointStyle pstyle, Boolean force)
		{
			axy.BorderLineStyle = new LineStyle()
			{
				AntiAliasing = pstyle.BorderWidth > 1.0 ? LineAntialias.Normal : LineAntialias.None,
				Width = (Single)pstyle.BorderWidth,
				Color = (System.Drawing.Color)pstyle.BorderColor,
				Pattern = LinePattern.Solid,
				PatternScale = 1
			};
			axy.BorderVisible = pstyle.BorderWidth < 1e-06 ? false : true;

			axy.Fill = new Fill()
			{
				GradientFill = Arction.WinForms.Charting.GradientFill.Solid,
				Color = (System.Drawing.Color)pstyle.Color
			};

			axy.RotateAngle = pstyle.Angle;

			axy.SizeScreenCoords = new SizeFloatXY((Single)pstyle.Width, (Single)pstyle.Height);

			axy.Visible = force ? (this.Visible ? this.AxisMarkVisible : false) : this.Visible;

			switch (pstyle.Shape)
			{
				case Shape.Rectangle:
					axy.Style = AnnotationStyle.Rectangle;
					break;

				case Shape.Triangle:
					axy.Style = AnnotationStyle.Triangle;
					axy.RotateAngle += 180.0;
					break;

				case Shape.Circle:
					axy.Style = AnnotationStyle.Ellipse;
					break;

				default:
					axy.Visible = false;
					break;
			}

			SeriesBase series = (SeriesBase)this.Parent;
			if (force == false)
			{
				SeriesType type = series.Type;
				if (type == SeriesType.DotSeries)
				{
					axy.Visible = false;
				}
			}
		}

		/// <summary>
		/// Creates the lower track point only for high-low series. Every other method null-checks
		/// _marker3 because it stays null in all other cases.
		/// </summary>
		protected void MakeMarker3(GraphLib.Series.ISeries series)
		{
			if (series.Type != SeriesType.HighLowSeries)
				return;

			LightningChartUltimate lcuobj = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();
			_marker3 = this.MakeAnnotationXY(series, this.TrackPoint, this.TrackPointOffsetX, this.TrackPointOffsetY, false);
			lcuobj.ViewXY.Annotations.Add(_marker3);
		}

		protected void MakeAxisMark(GraphLib.Series.ISeries series)
		{
			LightningChartUltimate lcuobj = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();

			// NewMakeAnnotationXY sets visibility from Visible alone, so it is overridden here to
			// also need AxisMarkVisible.
			_axismark = this.MakeAnnotationXY(series, this.AxisMark, this.AxisMarkOffsetX, this.AxisMarkOffsetY, true);
			_axismark.Visible = this.Visible ? this.AxisMarkVisible : false;
			lcuobj.ViewXY.Annotations.Add(_axismark);
		}

		/// <summary>
		/// Evenly spaced series: X is Xstart + Xinterval * Index, for example 0 + 0.5 * 4 = 2.0. An
		/// empty series returns without changes. An Index outside the values hides the line and
		/// track point.
		/// </summary>
		protected void MaintenanceSimpleLineSeries()
		{
			SimpleLineSeries series = (SimpleLineSeries)this.Parent;
			if (series == null || series.Values == null || series.Values.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Values.Length)
			{
				_marker1.ValueAtXAxis = series.Xstart + series.Xinterval * (Double)this.Index;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Values[this.Index];

				_marker1.Visible = this.Visible;
				// The track point shows only while its X lies within the series MinX..MaxX, and
				// only for a supported shape (checked below).
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// Point-list series: the line and track point copy the X and Y of Points[Index] directly.
		/// </summary>
		protected void MaintenanceLineSeries()
		{
			LineSeries series = (LineSeries)this.Parent;
			if (series == null || series.Points == null || series.Points.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Points.Length)
			{
				_marker1.ValueAtXAxis = series.Points[this.Index].X;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Points[this.Index].Y;

				_marker1.Visible = this.Visible;
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// The line is drawn as wide as one step, in pixels: the screen distance between axis
		/// values 0 and Xinterval. It is centered on the step, so with Xstart 0, Xinterval 2 and
		/// Index 3 the X is 0 + 6 + 1 = 7.
		/// </summary>
		protected void MaintenanceStepSeries()
		{
			StepSeries series = (StepSeries)this.Parent;
			if (series == null || series.Values == null || series.Values.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Values.Length)
			{
				AxisX axisx = (AxisX)series.XAxis.LCObject();
				Single width = (Single)(axisx.ValueToCoord(series.Xinterval, true) - axisx.ValueToCoord(0.0, true));
				_marker1.LineStyle.Width = width; ;
				_marker1.ValueAtXAxis = series.Xstart + series.Xinterval * (Double)this.Index + series.Xinterval * 0.5;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Values[this.Index];

				_marker1.Visible = this.Visible;
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// Same placement as a line series. The track point is also hidden on dot series by the
		/// annotation builders, so usually only the line shows.
		/// </summary>
		protected void MaintenanceDotSeries()
		{
			DotSeries series = (DotSeries)this.Parent;
			if (series == null || series.Points == null || series.Points.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Points.Length)
			{
				_marker1.ValueAtXAxis = series.Points[this.Index].X;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Points[this.Index].Y;

				_marker1.Visible = this.Visible;
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// Needs _marker3, which MakeMarker3 creates only for this series type. The upper point
		/// tracks YHigh and the lower point tracks YLow, and both share the same range and shape
		/// rules.
		/// </summary>
		protected void MaintenanceHighLowSeries()
		{
			HighLowSeries series = (HighLowSeries)this.Parent;
			if (series == null || series.Points == null || series.Points.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Points.Length)
			{
				_marker1.ValueAtXAxis = series.Points[this.Index].X;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Points[this.Index].YHigh;
				_marker3.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker3.TargetAxisValues.Y = series.Points[this.Index].YLow;

				_marker1.Visible = this.Visible;
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;
				_marker3.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						_marker3.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
				_marker3.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// Same placement as step series: one Xinterval wide in pixels and centered on the column,
		/// with the Y taken from Values[Index].
		/// </summary>
		protected void MaintenanceColumnSeries()
		{
			ColumnSeries series = (ColumnSeries)this.Parent;
			if (series == null || series.Values == null || series.Values.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Values.Length)
			{
				AxisX axisx = (AxisX)series.XAxis.LCObject();
				Single width = (Single)(axisx.ValueToCoord(series.Xinterval, true) - axisx.ValueToCoord(0.0, true));
				_marker1.LineStyle.Width = width; ;
				_marker1.ValueAtXAxis = series.Xstart + series.Xinterval * (Double)this.Index + series.Xinterval * 0.5;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Values[this.Index];

				_marker1.Visible = this.Visible;
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// Width comes from the series' bar width converted to pixels rather than from an interval.
		/// The line is placed at the point's own X, without a half-width shift.
		/// </summary>
		protected void MaintenanceBarSeries()
		{
			BarSeries series = (BarSeries)this.Parent;
			if (series == null || series.Points == null || series.Points.Length == 0)
				return;

			BeginUpdate();

			if (this.Index >= 0 && this.Index < series.Points.Length)
			{
				AxisX axisx = (AxisX)series.XAxis.LCObject();
				Single width = (Single)(axisx.ValueToCoord(series.BarWidthStyle.Width, true) - axisx.ValueToCoord(0.0, true));
				_marker1.LineStyle.Width = width; ;
				_marker1.ValueAtXAxis = series.Points[this.Index].X;
				_marker2.TargetAxisValues.X = _marker1.ValueAtXAxis;
				_marker2.TargetAxisValues.Y = series.Points[this.Index].Y;

				_marker1.Visible = this.Visible;
				_marker2.Visible = series.MinX <= _marker1.ValueAtXAxis && series.MaxX >= _marker1.ValueAtXAxis ? this.Visible : false;

				switch (this.TrackPoint.Shape)
				{
					case Shape.Rectangle:
					case Shape.Triangle:
					case Shape.Circle:
						break;

					default:
						_marker2.Visible = false;
						break;
				}
			}
			else
			{
				_marker1.Visible = false;
				_marker2.Visible = false;
			}

			EndUpdate();
		}

		/// <summary>
		/// Does nothing unless the parent is a column or bar series, in which case that series runs
		/// its own MaintenanceBarColor.
		/// </summary>
		protected void MaintenanceBarColor()
		{
			ColumnSeries columnseries = this.Parent as ColumnSeries;
			if (columnseries != null)
			{
				columnseries.MaintenanceBarColor();
			}

			BarSeries barseries = this.Parent as BarSeries;
			if (barseries != null)
			{
				barseries.MaintenanceBarColor();
			}
		}

		/// <summary>
		/// Pins the mark to the line's current X and to the Y axis minimum or maximum chosen by
		/// TopAxisMark. The pixel offset is applied by the annotation. It returns early until the
		/// series has both axes and a chart, and it reads _marker1 and _axismark, so it must run
		/// after AddToSeries.
		/// </summary>
		protected void MaintenanceAxisMark()
		{
			SeriesBase series = (SeriesBase)this.Parent;
			if (series == null || series.XAxis == null || series.YAxis == null || series.Parent == null)
				return;

			LightningChartUltimate lcuobj = (LightningChartUltimate)series.Parent.LCObject();
			AxisY axisy = (AxisY)series.YAxis.LCObject();

			Double xvalue = _marker1.ValueAtXAxis;
			Double yvalue;
			if (this.TopAxisMark == false)
			{
				yvalue = axisy.Minimum;
			}
			else
			{
				yvalue = axisy.Maximum;
			}

			lcuobj.BeginUpdate();
			_axismark.TargetAxisValues.X = xvalue;
			_axismark.TargetAxisValues.Y = yvalue;
			lcuobj.EndUpdate();
		}

		/// <summary>
		/// The lowest X the cursor may take: the larger of RangeMinX and the X axis minimum. For
		/// step series it is then passed through SnapUpperX. Starting from Double.MinValue makes
		/// the result RangeMinX when there is no parent.
		/// </summary>
		protected Double MinMoveX()
		{
			Double value = Double.MinValue;

			value = Math.Max(this.RangeMinX, value);

			SeriesBase series = (SeriesBase)this.Parent;
			if (series != null)
			{
				value = Math.Max(series.XAxis.Minimum, value);

				if (series.Type == SeriesType.StepSeries)
				{
					value = ((StepSeries)series).SnapUpperX(value);
				}
			}

			return value;
		}

		/// <summary>
		/// Mirror of MinMoveX: the smaller of RangeMaxX and the X axis maximum, passed through
		/// SnapLowerX for step series. If snapping pushes it below the minimum, MaintenanceIndex
		/// falls back to the saved X.
		/// </summary>
		protected Double MaxMoveX()
		{
			Double value = Double.MaxValue;

			value = Math.Min(this.RangeMaxX, value);

			SeriesBase series = (SeriesBase)this.Parent;
			if (series != null)
			{
				value = Math.Min(series.XAxis.Maximum, value);

				if (series.Type == SeriesType.StepSeries)
				{
					value = ((StepSeries)series).SnapLowerX(value);
				}
			}

			return value;
		}
	}
}
