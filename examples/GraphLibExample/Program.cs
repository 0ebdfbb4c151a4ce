// Example host for the GraphLib library: a form with one chart, an X axis, a Y axis and a line
// series (a sine over 0..10).
using System;
using System.Windows.Forms;
using GraphLib;
using GraphLib.Axis;
using GraphLib.Common;
using GraphLib.Series;

namespace GraphLibExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "GraphLib example", Width = 640, Height = 480 };
            var chart = new Chart(form);
            chart.XAxes.Add(new AxisX { ID = "x", Minimum = 0, Maximum = 10 });
            chart.YAxes.Add(new AxisY { ID = "y", Minimum = -1, Maximum = 1 });

            var points = new DoublePoint[101];
            for (int i = 0; i < points.Length; i++)
                points[i] = new DoublePoint(i / 10.0, Math.Sin(i / 10.0));
            chart.Series.Add(new LineSeries { XAxisID = "x", YAxisID = "y", Points = points });
            chart.RaiseChartsCreatedEvent();

            Application.Run(form);
            chart.Dispose();
        }
    }
}
