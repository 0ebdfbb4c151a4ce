// Stand-in for LightningChart's shared style types, points and enumerations (Arction). Plain
// value holders. Where GraphLib casts its own enums into these by number, the numbers follow
// GraphLib: LinePattern keeps the bit patterns of GraphLib's LinePattern, Shape has every name
// of GraphLib's Shape, the alignments and axis enums keep GraphLib's numbers, GradientFill 0 is
// Solid, AnnotationStyle 0 is the plain and 2 the rounded box, CoordinateSystem 2 is AxisValues
// and AnnotationXYSizing 1 sizes in screen pixels.
using System.Drawing;

namespace Arction.WinForms.Charting
{
    public enum LineAntialias { None, Normal, Auto, Disabled }

    public enum LinePattern
    {
        Solid = -1,
        Dot = 0xF0F0F0F,
        Dash = 0xFFFF,
        DashDot = 0x3F803F0,
        SmallDot = 0x55555555
    }

    public enum Alignment { Near = 1, Center = 2, Far = 3 }
    public enum AlignmentHorizontal { Left = 1, Center = 2, Right = 3 }
    public enum AlignmentVertical { Top = 3, Center = 2, Bottom = 1 }
    public enum GradientFill { Solid = 0, Linear, Cylindrical, Elliptical, ElStretched, NoGradient }
    public enum MouseOverHighlight { None, Simple, Blink }
    public enum ScaleType { Linear = 0, Logarithmic = 1 }
    public enum LogLabelsType { Regular = 0, Log10Exponential = 1, LogE_MultiplesOfNeper = 2 }
    public enum AxisValueType { Number }
    public enum SampleFormat { DoubleFloat }
    public enum AnnotationStyle { Rectangle = 0, Arrow = 1, RoundedRectangle = 2, Ellipse = 3, Triangle = 4 }
    public enum CoordinateSystem { RelativeCoordinatesToTarget = 0, RelativeScreen = 1, AxisValues = 2 }
    public enum AnnotationXYSizing { ScreenCoordinates = 1, FixedPixels = 2 }
    public enum ChartTitleAlignment
    {
        TopLeft = 0, TopLeftMargin = 1, TopCenter = 2, TopRightMargin = 3, TopRight = 4, LeftCenter = 5,
        RightCenter = 6, BottomLeft = 7, BottomLeftMargin = 8, BottomCenter = 9, BottomRightMargin = 10, BottomRight = 11
    }

    public enum GradientFillPoint { Solid = 0 }
    public enum ChartEventMarkerVerticalPosition { AboveTop, GraphBottom, YSolid }
    public enum AnnotationTargetCoordinates { AxisValues }
    public enum XAxisTitleAlignmentHorizontal { Left = 1, Center = 2, Right = 3, ToValue = 4 }
    public enum XAxisTitleAlignmentVertical { Top = 3, Center = 2, Bottom = 1 }
    public enum YAxisTitleAlignmentHorizontal { Left = 1, Center = 2, Right = 3 }
    public enum YAxisTitleAlignmentVertical { Top = 3, Center = 2, Bottom = 1, ToValue = 4 }

    public enum Shape
    {
        HollowBasicActive, HollowBasic, HollowHarmonic, HollowActiveSideband, HollowSideband,
        HollowTailedActive, HollowTailed, Rectangle, Triangle, Circle, Flag, FlagLightning,
        Cross, CrossAim, Bitmap, Competition
    }

    public class LineStyle
    {
        public LineAntialias AntiAliasing { get; set; }
        public Color Color { get; set; }
        public float Width { get; set; } = 1;
        public LinePattern Pattern { get; set; } = LinePattern.Solid;
        public float PatternScale { get; set; } = 1;
    }

    public class GridOptions
    {
        public Color Color { get; set; }
        public LinePattern Pattern { get; set; } = LinePattern.Solid;
        public float PatternScale { get; set; } = 1;
        public bool Visible { get; set; }
    }

    public class Fill
    {
        public Color Color { get; set; }
        public Color GradientColor { get; set; }
        public double GradientDirection { get; set; }
        public GradientFill GradientFill { get; set; }
    }

    /// <summary>An item the user may drag; ResetLocation drops the dragged position.</summary>
    public interface MouseMoveItem { void ResetLocation(); }

    public class Shadow { public bool Visible { get; set; } }

    public class PointShapeStyle
    {
        public bool Antialiasing { get; set; }
        public Shape Shape { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public GradientFillPoint GradientFill { get; set; }
        public Color Color1 { get; set; }
        public float Angle { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public Image BitmapImage { get; set; }
        public byte BitmapAlphaLevel { get; set; }
        public Color BitmapImageTintColor { get; set; }
    }

    public struct PointInt
    {
        public PointInt(int x, int y) { X = x; Y = y; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class PointIntXY
    {
        public PointIntXY() { }
        public PointIntXY(int x, int y) { X = x; Y = y; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class PointFloatXY
    {
        public PointFloatXY() { }
        public PointFloatXY(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class PointDoubleXY
    {
        public PointDoubleXY() { }
        public PointDoubleXY(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X;
        public float Y;
    }

    public struct SizeFloat
    {
        public float Width;
        public float Height;
    }

    public struct SizeFloatXY
    {
        public SizeFloatXY(float width, float height) { Width = width; Height = height; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
