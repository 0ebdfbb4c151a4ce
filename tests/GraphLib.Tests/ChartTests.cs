using System.Windows.Forms;
using GraphLib;
using GraphLib.Axis;
using Xunit;

// These create WinForms controls, which under Mono need an X display (xvfb-run).
public class ChartTests
{
    [Fact]
    public void AxisRangeComesBackThroughRangeChanged()
    {
        using (var host = new Control { Width = 400, Height = 300 })
        {
            var chart = new Chart(host);
            var x = new AxisX { ID = "x" };
            chart.XAxes.Add(x);
            double min = double.NaN, max = double.NaN;
            // cancel is left false, so the new range is kept.
            x.RangeChanged += (AxisX sender, double newMin, double newMax, ref bool cancel) => { min = newMin; max = newMax; };

            x.SetRange(2, 8);

            Assert.Equal(new[] { 2.0, 8.0 }, new[] { min, max });
            Assert.Equal(new[] { 2.0, 8.0 }, new[] { x.Minimum, x.Maximum });
            // Pixel 200 is the middle of the 400-pixel host, so it maps to the middle of 2..8,
            // which is 5.
            Assert.Equal(5.0, x.CoordToValue(200), 6);
            chart.Dispose();
        }
    }

    [Fact]
    public void ExportToBmpGivesAPictureOfTheAskedSize()
    {
        using (var host = new Control { Width = 400, Height = 300 })
        {
            var chart = new Chart(host);
            // The picture takes the asked size, not the host's 400×300.
            using (var image = chart.ExportToBmp(40, 30))
                Assert.Equal(new System.Drawing.Size(40, 30), image.Size);
            chart.Dispose();
        }
    }
}
