using System.Drawing;
using System.IO;
using GraphLib.Axis;
using GraphLib.Common;
using Xunit;
using Native = Arction.WinForms.Charting;

public class UtilTests
{
    [Fact]
    public void LineStyleKeepsThePatternAndSmoothsOnlyWideLines()
    {
        // The pattern passes over by its number. Width 1 turns antialiasing off, and width 2 gives
        // Normal.
        var thin = Util.ConvertLineStyle(new GraphLib.Common.LineStyle { Width = 1, Color = Color.Red, Pattern = LinePattern.DashDot });
        var wide = Util.ConvertLineStyle(new GraphLib.Common.LineStyle { Width = 2 });

        Assert.Equal(Native.LinePattern.DashDot, thin.Pattern);
        Assert.Equal(Color.Red, thin.Color);
        Assert.Equal(Native.LineAntialias.None, thin.AntiAliasing);
        Assert.Equal(Native.LineAntialias.Normal, wide.AntiAliasing);
    }

    [Fact]
    public void PointStyleTakesTheShapeByNameAndTheImageOnlyFromAFile()
    {
        // 300 does not fit a byte. A missing file gives no image, but the shape is still taken by
        // name.
        var missing = Util.ConvertPointStyle(new PointStyle { Shape = GraphLib.Common.Shape.Triangle, BitmapImage = "missing.bmp", BitmapAlphaLevel = 300 });
        Assert.Equal(Native.Shape.Triangle, missing.Shape);
        Assert.Null(missing.BitmapImage);

        string file = Path.Combine(Path.GetTempPath(), "graphlib-point.bmp");
        // A real bitmap on disk, so the image can be loaded.
        using (var bitmap = new Bitmap(2, 2)) bitmap.Save(file);
        var image = Util.ConvertPointStyle(new PointStyle { BitmapImage = file, BitmapAlphaLevel = 300 });
        Assert.NotNull(image.BitmapImage);
        // The alpha level 300 is clamped to 255.
        Assert.Equal(255, image.BitmapAlphaLevel);
    }

    [Fact]
    public void AxisTitleAlignmentsPastToValueAreClamped()
    {
        // ToCoordFromLeft lies past ToValue in GraphLib's enum and becomes ToValue.
        var x = Util.ConvertAxisTitleStyleX(new AxisXTitleStyle { HorizontalAlignment = AxisXAlignmentHori.ToCoordFromLeft });
        Assert.Equal(Native.XAxisTitleAlignmentHorizontal.ToValue, x.HorizontalAlign);

        var y = new Native.Titles.AxisYTitle();
        // The Y conversion fills a title passed by ref instead of returning a new one.
        Util.ConvertAxisTitleStyleY(new AxisYTitleStyle { VerticalAlignment = AxisYAlignmentVert.ToCoordFromTop }, ref y);
        Assert.Equal(Native.YAxisTitleAlignmentVertical.ToValue, y.VerticalAlign);
    }

    [Fact]
    public void TickAlignmentIsMirroredOnlyWhenReversed()
    {
        var tick = new GraphLib.Axis.AxisTickStyle { Alignment = TickAlignment.Inside };
        Assert.Equal(Native.Alignment.Near, Util.ConvertAxisTickStyle(tick).Alignment);
        // Inside is Near normally and Far when the reversed argument is true.
        Assert.Equal(Native.Alignment.Far, Util.ConvertAxisTickStyle(tick, true).Alignment);
    }

    [Fact]
    public void FontStyleCombinesBoldAndItalic()
    {
        var font = Util.ConvertFontStyle(new GraphLib.Common.FontStyle { Bold = true, Italic = true, Size = 9 });
        Assert.Equal(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, font.Style);
    }
}
