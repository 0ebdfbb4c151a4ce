/*
 * Wraps a LightningChart ChartEventMarker as a chart figure whose position, label, symbol and
 * mouse behaviour are held in WPF dependency properties. Each property's change callback first
 * pushes the new value to the marker, if one exists, and then raises a matching change event.
 * Before AddToChart runs, the marker is null, so values are only stored; NewFigMark copies them
 * into the marker when it builds it. The position lives in Point. XValue and YValue feed it, the
 * marker takes X directly, and MaintenanceLocationSize turns Y into a pixel offset from the Y axis
 * minimum. A mouse drag writes back into Point and is forwarded through MovedByMouse.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.EventMarkers;
using GraphLib.Common;
using MouseOverHighlight = GraphLib.Common.MouseOverHighlight;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GraphLib.Figure
{
	public class FigMark : FigureBase, IMovedFigure
	{
		/// <summary>
		/// Null until NewFigMark runs and again after Dispose; the property setters test it before
		/// touching the chart.
		/// </summary>
		private ChartEventMarker _figure;

		#region MoveByMouse
		/// <summary>
		/// WPF calls the change callback only when the value really changes, so assigning the
		/// default false in the constructor raises nothing.
		/// </summary>
		public static readonly DependencyProperty MoveByMouseProperty = DependencyProperty.Register("MoveByMouse", typeof(bool), 
			typeof(FigMark), new PropertyMetadata(false, OnMoveByMousePropertyChanged));

		/// <summary>
		/// Assignments equal to a property's default, such as the zero offsets and false, run no
		/// callback. Label and Symbol move away from their null defaults, so their callbacks do
		/// run, but with _figure still null they only raise LabelChanged and SymbolChanged.
		/// </summary>
		public FigMark()
		{
			Label = new GraphLib.Common.TextStyle();
			Symbol = new PointStyle();
			OffsetX = 0;
			OffsetY = 0;
			XValue = 0;
			YValue = 0;
			Point = new DoublePoint(0, 0);
			MoveByMouse = false;
		}

		public override FigureType Type
		{
			get{return FigureType.FigMark;}
		}
		/// <summary>
		/// Each of these overrides mirrors one base property onto the marker inside
		/// BeginUpdate/EndUpdate and then lets the base class finish; without a marker, the value
		/// waits in the property until NewFigMark copies it.
		/// </summary>
		protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				_figure.Visible = newValue;
				EndUpdate();
			}
			base.OnVisiblePropertyChanged(oldValue, newValue);
		}	
		protected override void OnClipInsideGraphPropertyChanged(bool oldValue, bool newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				_figure.ClipInsideGraph = newValue;
				EndUpdate();
			}
			base.OnClipInsideGraphPropertyChanged(oldValue, newValue);
		}	
		protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				_figure.MouseInteraction = newValue;
				EndUpdate();
			}
			base.OnMouseInteractionPropertyChanged(oldValue, newValue);
		}
		protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				// The cast maps by numeric value, so GraphLib's MouseOverHighlight members must
				// carry the same numbers as the chart library's enum.
				_figure.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
				EndUpdate();
			}
			base.OnMouseHighlightPropertyChanged(oldValue, newValue);
		}

		public bool MoveByMouse
		{
			get { return (bool)GetValue(MoveByMouseProperty); }
			set { SetValue(MoveByMouseProperty, value); }

		}
		private static void OnMoveByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnMoveByMousePropertyChanged((bool)e.OldValue, (bool)e.NewValue);
		}
		/// <summary>
		/// Virtual so a subclass can change how the flag reaches the marker; the marker is updated
		/// before MoveByMouseChanged is raised, so handlers already see the chart in step.
		/// </summary>
		protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
		{
			SetMoveByMouseProperty(newValue);
			try {
				if (MoveByMouseChanged != null) {
					MoveByMouseChanged(this, new System.ComponentModel.PropertyChangedEventArgs("MoveByMouse"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		protected virtual void SetMoveByMouseProperty(bool newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				_figure.MoveByMouse = newValue;
				EndUpdate();
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler MoveByMouseChanged;
		#endregion 

		#region Label
		/// <summary>
		/// Registered under the name "Text", and LabelChanged reports "Text" as well, so handlers
		/// receive that name rather than "Label".
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Text", typeof(TextStyle), typeof(FigMark),
			new PropertyMetadata(null, OnLabelPropertyChanged));

		public TextStyle Label
		{
			get { return (TextStyle)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }

		}
		private static void OnLabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnLabelPropertyChanged((TextStyle)e.OldValue, (TextStyle)e.NewValue);
		}
		private void OnLabelPropertyChanged(TextStyle oldValue, TextStyle newValue)
		{
			SetLabelProperty(newValue);
			try {
				if (LabelChanged != null) {
					LabelChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Text"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		private void SetLabelProperty(TextStyle newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				// The TextStyle is converted into the chart library's label type on each change.
				_figure.Label = Util.ConvertTextStyleEvent(newValue);
				EndUpdate();
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler LabelChanged;
		#endregion

		#region Symbol
		public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register("Symbol", typeof(PointStyle), typeof(FigMark),
			new PropertyMetadata(null, OnSymbolPropertyChanged));

		public PointStyle Symbol
		{
			get { return (PointStyle)GetValue(SymbolProperty); }
			set { SetValue(SymbolProperty, value); }

		}
		private static void OnSymbolPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnSymbolPropertyChanged((PointStyle)e.OldValue, (PointStyle)e.NewValue);
		}
		private void OnSymbolPropertyChanged(PointStyle oldValue, PointStyle newValue)
		{
			SetSymbolProperty(newValue);
			try {
				if (SymbolChanged != null) {
					SymbolChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Symbol"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		private void SetSymbolProperty(PointStyle newValue)
		{
			if (_figure != null)
			{
				BeginUpdate();
				// Same pattern as the label: the PointStyle is converted to the chart's symbol
				// type and assigned inside an update block.
				_figure.Symbol = Util.ConvertPointStyle(newValue);
				EndUpdate();
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler SymbolChanged;
		#endregion

		#region OffsetX
		public static readonly DependencyProperty OffsetXProperty = DependencyProperty.Register("OffsetX", typeof(int), typeof(FigMark),
			new PropertyMetadata(0, OnOffsetXPropertyChanged));

		public int OffsetX
		{
			get { return (int)GetValue(OffsetXProperty); }
			set { SetValue(OffsetXProperty, value); }

		}
		private static void OnOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnOffsetXPropertyChanged((int)e.OldValue, (int)e.NewValue);
		}
		private void OnOffsetXPropertyChanged(int oldValue, int newValue)
		{
			SetOffsetXProperty(newValue);
			try {
				if (OffsetXChanged != null) {
					OffsetXChanged(this, new System.ComponentModel.PropertyChangedEventArgs("OffsetX"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		/// <summary>
		/// An offset change only redoes the placement; MaintenanceLocationSize reads OffsetX and
		/// OffsetY itself rather than using newValue.
		/// </summary>
		private void SetOffsetXProperty(int newValue)
		{
			if (_figure != null)
			{
				MaintenanceLocationSize();
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler OffsetXChanged;
		#endregion

		#region OffsetY
		public static readonly DependencyProperty OffsetYProperty = DependencyProperty.Register("OffsetY", typeof(int), typeof(FigMark),
			new PropertyMetadata(0, OnOffsetYPropertyChanged));

		public int OffsetY
		{
			get { return (int)GetValue(OffsetYProperty); }
			set { SetValue(OffsetYProperty, value); }

		}
		private static void OnOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnOffsetYPropertyChanged((int)e.OldValue, (int)e.NewValue);
		}
		private void OnOffsetYPropertyChanged(int oldValue, int newValue)
		{
			SetOffsetYProperty(newValue);
			try {
				if (OffsetYChanged != null) {
					OffsetYChanged(this, new System.ComponentModel.PropertyChangedEventArgs("OffsetY"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		/// <summary>
		/// Same as OffsetX: the whole offset is recomputed from Point.Y and both offset properties.
		/// </summary>
		private void SetOffsetYProperty(int newValue)
		{
			if (_figure != null)
			{
				MaintenanceLocationSize();
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler OffsetYChanged;
		#endregion

		#region XValue
		public static readonly DependencyProperty XValueProperty = DependencyProperty.Register("XValue", typeof(double), 
			typeof(FigMark), new PropertyMetadata(0.0, OnXValuePropertyChanged));

		public double XValue
		{
			get { return (double)GetValue(XValueProperty); }
			set { SetValue(XValueProperty, value); }

		}
		private static void OnXValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnXValuePropertyChanged((double)e.OldValue, (double)e.NewValue);
		}
		private void OnXValuePropertyChanged(double oldValue, double newValue)
		{
			SetXValueProperty(newValue);
			try {
				if (XValueChanged != null) {
					XValueChanged(this, new System.ComponentModel.PropertyChangedEventArgs("XValue"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		private void SetXValueProperty(double newValue)
		{
			// XValue and YValue are not updated from Point. Setting Point directly, including the
			// mouse drag, leaves XValue and YValue at their old values, so the current Y is taken
			// from Point.
			Point = new DoublePoint(newValue, Point.Y);
		}
		public event System.ComponentModel.PropertyChangedEventHandler XValueChanged;
		#endregion

		#region YValue
		public static readonly DependencyProperty YValueProperty = DependencyProperty.Register("YValue", typeof(double), 
			typeof(FigMark), new PropertyMetadata(0.0, OnYValuePropertyChanged));

		public double YValue
		{
			get { return (double)GetValue(YValueProperty); }
			set { SetValue(YValueProperty, value); }

		}
		private static void OnYValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnYValuePropertyChanged((double)e.OldValue, (double)e.NewValue);
		}
		private void OnYValuePropertyChanged(double oldValue, double newValue)
		{
			SetYValueProperty(newValue);
			try {
				if (YValueChanged != null) {
					YValueChanged(this, new System.ComponentModel.PropertyChangedEventArgs("YValue"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		private void SetYValueProperty(double newValue)
		{
			// X is taken from the XValue property, whereas SetXValueProperty keeps Point.Y.
			Point = new DoublePoint(XValue, newValue);
		}
		public event System.ComponentModel.PropertyChangedEventHandler YValueChanged;
		#endregion

		#region Point
		/// <summary>
		/// Point starts at (0, 0), the same as the XValue and YValue defaults.
		/// </summary>
		public static readonly DependencyProperty PointProperty = DependencyProperty.Register("Point", typeof(DoublePoint), 
			typeof(FigMark), new PropertyMetadata(new DoublePoint(0, 0), OnPointPropertyChanged));

		public DoublePoint Point
		{
			get { return (DoublePoint)GetValue(PointProperty); }
			set { SetValue(PointProperty, value); }

		}
		private static void OnPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((FigMark)d).OnPointPropertyChanged((DoublePoint)e.OldValue, (DoublePoint)e.NewValue);
		}
		private void OnPointPropertyChanged(DoublePoint oldValue, DoublePoint newValue)
		{
			SetPointProperty(newValue);
			try {
				if (PointChanged != null) {
					PointChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Point"));
				}
			}
			catch (Exception) {
				throw;
			}
		}
		/// <summary>
		/// X goes straight to the marker's XValue; Y has no marker property here, so
		/// MaintenanceLocationSize encodes it as a vertical pixel offset.
		/// </summary>
		private void SetPointProperty(DoublePoint newValue)
		{
			if (_figure != null)
			{
				_figure.XValue = newValue.X;
				MaintenanceLocationSize();
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler PointChanged;
		#endregion

		/// <summary>
		/// Returns null before AddToChart and after Dispose.
		/// </summary>
		internal override object LCObject()
		{
			return _figure;
		}
		/// <summary>
		/// Both axes are needed to place the marker, and the Parent == null test makes a second
		/// call on an already added figure do nothing.
		/// </summary>
		internal override void AddToChart(Chart chart)
		{
			if ((XAxis != null) && (YAxis != null) && (Parent == null))
			{
				Parent = chart;
				LightningChartUltimate lcObject = (LightningChartUltimate)chart.LCObject();
				lcObject.BeginUpdate();
				// NewFigMark assigns _figure, which the subscription and the Add on the next lines
				// depend on.
				NewFigMark(chart);
				_figure.MovedByMouse += new System.Windows.Forms.MouseEventHandler(_figure_MovedByMouse);
				lcObject.ViewXY.ChartEventMarkers.Add(_figure);
				lcObject.EndUpdate();

				// Runs after EndUpdate because NewFigMark places the marker with a Y offset built
				// from yLoc 0; this replaces that offset with the one derived from Point.Y.
				MaintenanceLocationSize();

				FirstRendering = true;
			}
		}
		protected void NewFigMark(Chart chart)
		{
			LightningChartUltimate lcObject = (LightningChartUltimate)chart.LCObject();
			AxisX xAxis = (AxisX)XAxis.LCObject();
			AxisY yAxis = (AxisY)YAxis.LCObject();
			xAxis.ValueToCoord(this.Point.X, true);
			xAxis.ValueToCoord(xAxis.Minimum, true);
			// Kept at 0, so the marker is first placed at (OffsetX, OffsetY) until
			// MaintenanceLocationSize applies the real vertical offset.
			var yLoc = 0.0f;
			ChartEventMarker marker = new ChartEventMarker(lcObject.ViewXY, Util.ConvertPointStyle(Symbol),
				ChartEventMarkerVerticalPosition.YSolid, true, xAxis, this.Point.X,
				Util.ConvertTextStyleEvent(Label), new Arction.WinForms.Charting.PointInt(OffsetX, (int)yLoc + OffsetY));
			// Apart from ClipInsideXRange, which is switched off, these flags copy the figure's
			// current properties, the values stored while no marker existed.
			marker.ClipInsideXRange = false;
			marker.ClipInsideGraph = ClipInsideGraph;
			marker.Visible = Visible;
			marker.MouseInteraction = MouseInteraction;
			marker.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;
			marker.MoveByMouse = MoveByMouse;
			this._figure = marker;
		}

		/// <summary>
		/// Called by the chart after the user drags the marker. The new X is read back from the
		/// marker, and the new Y comes from the mouse position.
		/// </summary>
		protected void _figure_MovedByMouse(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			AxisY yaxis = (AxisY)YAxis.LCObject();
			System.Windows.Point loc = new System.Windows.Point(e.Location.X, e.Location.Y);
			double newX = _figure.XValue;
			double newY = 0;
			// Converts the mouse Y pixel into a Y axis value; a failure here is not caught and
			// reaches the chart's event.
			yaxis.CoordToValue((float)loc.Y, out newY, true);
			// Setting Point runs SetPointProperty, which writes X back and recomputes the Y
			// offset, and raises PointChanged before MovedByMouse below; XValue and YValue keep
			// their old values.
			Point = new DoublePoint(newX, newY);

			try
			{
				if (MovedByMouse != null) {
					MovedByMouse(this, e);
				}
			}
			catch (Exception) {
				throw;
			}
		}
		/// <summary>
		/// Parent is left set, so a later AddToChart on this figure is skipped by its Parent ==
		/// null test.
		/// </summary>
		internal override void RemoveFromChart(Chart chart)
		{
			LightningChartUltimate lcObject = (LightningChartUltimate)chart.LCObject();
			lcObject.BeginUpdate();
			lcObject.ViewXY.ChartEventMarkers.Remove(_figure);
			lcObject.EndUpdate();
		}
		/// <summary>
		/// Positions the marker vertically by a pixel offset. The offset is the distance from the Y
		/// axis minimum to Point.Y in screen coordinates, plus OffsetY. OffsetX is used unchanged.
		/// </summary>
		internal override void MaintenanceLocationSize()
		{
			if ((XAxis != null) && (YAxis != null) && (Parent != null))
			{
				LightningChartUltimate lcObject = (LightningChartUltimate)this.Parent.LCObject();
				lcObject.BeginUpdate();
				_figure.ResetLocation();
				AxisY yAxis = (AxisY)YAxis.LCObject();
				float yLoc = 0.0f;
				try
				{
					// For example, if Point.Y maps to pixel 120 and the axis minimum to pixel 400,
					// yLoc is -280, and with OffsetY 5 the marker's Y offset becomes -275. If the
					// conversion throws, yLoc stays 0 and only the offset properties apply.
					yLoc = (float)(yAxis.ValueToCoord(Point.Y, true) - yAxis.ValueToCoord(yAxis.Minimum, true));
				}
				catch(Exception)
				{
					// Nothing to do...
				}
				// The cast truncates toward zero, so a yLoc of -280.7 becomes -280.
				_figure.Offset = new Arction.WinForms.Charting.PointIntXY(OffsetX, (int)yLoc + OffsetY);
				lcObject.EndUpdate();
			}
		}
		/// <summary>
		/// _figure is only assigned by NewFigMark, which AddToChart calls after setting Parent, so
		/// in that path Parent is the chart that holds the marker.
		/// </summary>
		internal override void Dispose()
		{
			base.Dispose();
			if (_figure != null)
			{
				// A new delegate removes the earlier one because delegates compare equal by target
				// and method.
				_figure.MovedByMouse -= new System.Windows.Forms.MouseEventHandler(_figure_MovedByMouse);

				RemoveFromChart(Parent);
				_figure.Dispose();
				// Clearing the field makes a second Dispose skip this block and turns the setters'
				// null checks back into no-ops.
				_figure = null;
			}
		}

		#region IMovedFigure Members
		/// <summary>
		/// Raised from _figure_MovedByMouse after Point has been updated, passing the chart's own
		/// mouse arguments.
		/// </summary>
		public event System.Windows.Forms.MouseEventHandler MovedByMouse;
		#endregion
		/// <summary>
		/// This is the Euclidean distance in axis units between the point and Point. For
		/// example, a mark at (3,4) and a point at (0,0) give 5.
		/// </summary>
		public override double Distance(System.Windows.Point point)
		{
			double delta_x = this.Point.X - point.X;
			double delta_y = this.Point.Y - point.Y;
			double distance = Math.Sqrt(delta_x * delta_x + delta_y * delta_y);
			return distance;
		}
		/// <summary>
		/// Measures from the XValue property rather than Point.X; for example, XValue 2 and xvalue
		/// 5 give 3.
		/// </summary>
		public override double DistanceX(double xvalue)
		{
			double delta_x = Math.Abs(this.XValue - xvalue);
			return delta_x;
		}
		/// <summary>
		/// Uses Point.Y; for example, Point.Y -1 and yvalue 2 give 3.
		/// </summary>
		public override double DistanceY(double yvalue)
		{
			double delta_y = Math.Abs(this.Point.Y - yvalue);
			return delta_y;
		}
	}
}
