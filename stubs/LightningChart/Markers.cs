// Stand-in for LightningChart's annotations and event markers (Arction): plain holders of the
// position, style and text that GraphLib gives them. Nothing is drawn.
using System;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Titles;

namespace Arction.WinForms.Charting.Annotations
{
    public enum TextShadowStyle { None }
    public enum ArrowStyle { None = 0, Square = 1, Arrow = 2, Circle = 3, Caliper = 4 }

    public class TextShadow { public TextShadowStyle Style { get; set; } }

    public class AnnotationTextStyle
    {
        public Color Color { get; set; }
        public Font Font { get; set; }
        public bool Visible { get; set; } = true;
        public AlignmentHorizontal HorizAlign { get; set; }
        public AlignmentVertical VerticalAlign { get; set; }
        public TextShadow Shadow { get; set; } = new TextShadow();
    }

    public class RotatedByMouseEventArgs : EventArgs
    {
        public AnnotationBase Annotation;
        public double NewAngle;
        public bool CancelRendering;
    }

    public abstract class AnnotationBase : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>A box or arrow placed by axis values, relative offsets or screen coordinates.</summary>
    public class AnnotationXY : AnnotationBase
    {
        public delegate void TargetChangedByMouseEventHandler(AnnotationXY sender, double xValue, double yValue, ref bool cancelRendering);
        public delegate void ResizedByMouseEventHandler(AnnotationXY sender, SizeFloat oldSize, SizeFloat newSize, double axisValueMinX, double axisValueMaxX, double axisValueMinY, double axisValueMaxY, ref bool cancelRendering);

        public AnnotationXY(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) { }

        /// <summary>
        /// None of these events is ever raised in this stub, which has no mouse input;
        /// LightningChart raises them when the user drags, resizes or rotates the annotation.
        /// </summary>
        public event MouseEventHandler MovedByMouse;
        public event TargetChangedByMouseEventHandler TargetChangedByMouse;
        public event ResizedByMouseEventHandler ResizedByMouse;
        public event EventHandler<RotatedByMouseEventArgs> RotatedByMouse;

        public AnnotationStyle Style { get; set; }
        public CoordinateSystem LocationCoordinateSystem { get; set; }
        public AnnotationTargetCoordinates TargetCoordinateSystem { get; set; }
        public AnnotationXYSizing Sizing { get; set; }
        public PointDoubleXY LocationAxisValues { get; set; } = new PointDoubleXY();
        public PointDoubleXY TargetAxisValues { get; set; } = new PointDoubleXY();
        public PointFloatXY LocationRelativeOffset { get; set; } = new PointFloatXY();
        public PointFloatXY Anchor { get; set; } = new PointFloatXY();
        public SizeFloatXY SizeScreenCoords { get; set; }
        public double RotateAngle { get; set; }
        public int CornerRoundRadius { get; set; }
        public string Text { get; set; } = "";
        public AnnotationTextStyle TextStyle { get; set; } = new AnnotationTextStyle();
        public Fill Fill { get; set; } = new Fill();
        public Shadow Shadow { get; set; } = new Shadow();
        public LineStyle BorderLineStyle { get; set; } = new LineStyle();
        public bool BorderVisible { get; set; }
        public LineStyle ArrowLineStyle { get; set; } = new LineStyle();
        public ArrowStyle ArrowStyleBegin { get; set; }
        public ArrowStyle ArrowStyleEnd { get; set; }
        public bool Visible { get; set; } = true;
        public bool ClipInsideGraph { get; set; }
        public bool Behind { get; set; }
        public bool LayerGrouping { get; set; }
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool MoveByMouse { get; set; }
        public bool ResizeByMouse { get; set; }
        public bool RotateByMouse { get; set; }
        public bool AnchorAdjustByMouse { get; set; }
        public bool TargetMoveByMouse { get; set; }
    }
}

namespace Arction.WinForms.Charting.EventMarkers
{
    public enum SeriesEventMarkerHorizontalPosition { SnapToPoints }
    public enum SeriesEventMarkerVerticalPosition { TrackSeries }

    public class PositionChangedChartEventMarkerEventArgs : EventArgs
    {
        public ChartEventMarker Marker;
        public double X;
    }

    public class PositionChangedSeriesEventMarkerEventArgs : EventArgs
    {
        public SeriesEventMarker Marker;
        public double X;
        public double Y;
        public bool CancelRendering;
    }

    /// <summary>A symbol with a label at XValue on the chart, pushed by Offset pixels.</summary>
    public class ChartEventMarker : IDisposable
    {
        public delegate void PositionChangedEventHandler(object sender, PositionChangedChartEventMarkerEventArgs e);

        /// <summary>
        /// verticalPosition, bindToXAxis and axisX are dropped here, while LightningChart's marker
        /// uses them to place itself.
        /// </summary>
        public ChartEventMarker(Views.ViewXY.ViewXY view, PointShapeStyle symbol, ChartEventMarkerVerticalPosition verticalPosition,
            bool bindToXAxis, AxisX axisX, double xValue, EventMarkerTitle label, PointInt offset)
        {
            Symbol = symbol;
            XValue = xValue;
            Label = label;
            Offset = new PointIntXY(offset.X, offset.Y);
        }

        /// <summary>
        /// Never raised in this stub; LightningChart raises these when the marker is dragged.
        /// </summary>
        public event MouseEventHandler MovedByMouse;
        public event PositionChangedEventHandler PositionChanged;

        public double XValue { get; set; }
        public PointShapeStyle Symbol { get; set; }
        public EventMarkerTitle Label { get; set; }
        public PointIntXY Offset { get; set; }
        public bool Visible { get; set; } = true;
        public bool ClipInsideGraph { get; set; }
        public bool ClipInsideXRange { get; set; }
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool MoveByMouse { get; set; }

        /// <summary>Drops a position left by dragging; the marker stays at XValue and Offset.</summary>
        public void ResetLocation() { }

        public void Dispose() { }
    }

    /// <summary>A symbol with a label at (XValue, YValue) on a series.</summary>
    public class SeriesEventMarker : IDisposable
    {
        public SeriesEventMarker(SeriesBaseXY series) { }

        /// <summary>
        /// Never raised in this stub; LightningChart raises these when the marker is dragged.
        /// </summary>
        public event MouseEventHandler MovedByMouse;
        public event EventHandler<PositionChangedSeriesEventMarkerEventArgs> PositionChanged;

        public double XValue { get; set; }
        public double YValue { get; set; }
        public PointShapeStyle Symbol { get; set; } = new PointShapeStyle();
        public EventMarkerTitle Label { get; set; } = new EventMarkerTitle();
        public PointIntXY Offset { get; set; } = new PointIntXY();
        public SeriesEventMarkerHorizontalPosition HorizontalPosition { get; set; }
        public SeriesEventMarkerVerticalPosition VerticalPosition { get; set; }
        public bool Visible { get; set; } = true;
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool MoveByMouse { get; set; }

        public void Dispose() { }
    }
}
