// Stand-in for LightningChart's XY series (Arction): each series keeps its style and its
// points as GraphLib hands them over, and reads Y values off its points by linear
// interpolation. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.EventMarkers;
using Arction.WinForms.Charting.Titles;

namespace Arction.WinForms.Charting
{
    public enum PointColoringTarget { None, Points, PointColor, SeriesColor }
    public enum BarsGrouping { ByIndex, ByLocation }
    public enum AxisBinding { XAxis, YAxis }

    public struct SeriesPoint
    {
        public double X;
        public double Y;
        public Color PointColor;
    }

    public struct HighLowSeriesPoint
    {
        public double X;
        public double YHigh;
        public double YLow;
    }

    public struct PointDouble2D
    {
        public double X;
        public double Y;
    }

    public class BarSeriesValue
    {
        public BarSeriesValue(double location, double value, string text)
        {
            Location = location;
            Value = value;
            Text = text;
        }

        public double Location { get; set; }
        public double Value { get; set; }
        public string Text { get; set; }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public struct LineSeriesValueSolveResult
    {
        public double YMax;
        public double YMin;
    }

    public class CustomLinePointColoringAndShapingEventArgs : EventArgs
    {
        public PointLineSeriesBase Series;
        public PointFloat[] Coords;
        public int[] Colors;
        public bool CanModifyCoords;
        public bool CanModifyColors;
    }

    public class BandResizedByMouseEventArgs : EventArgs
    {
        public Band Band;
        public double ValueBegin;
        public double ValueEnd;
        public bool CancelRendering;
    }

    public abstract class SeriesBaseXY : IDisposable
    {
        readonly AxisX _axisX;
        readonly AxisY _axisY;

        protected SeriesBaseXY(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY)
        {
            OwnerView = view;
            _axisX = axisX;
            _axisY = axisY;
        }

        public Views.ViewXY.ViewXY OwnerView { get; }
        /// <summary>
        /// Read-only here and fixed by the axes passed to the constructor, while LightningChart
        /// lets a series be reassigned by setting this index.
        /// </summary>
        public int AssignXAxisIndex { get { return OwnerView.XAxes.IndexOf(_axisX); } }
        public int AssignYAxisIndex { get { return OwnerView.YAxes.IndexOf(_axisY); } }
        public bool Visible { get; set; } = true;
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool Behind { get; set; }
        public SeriesTitle Title { get; set; } = new SeriesTitle();

        public void Dispose() { }

        /// <summary>Y at x on the polyline through the points; NaN outside them.</summary>
        internal static double Interpolate(IList<double> xs, IList<double> ys, double x)
        {
            for (int i = 0; i < xs.Count; i++)
            {
                if (xs[i] == x) return ys[i];
                if (i + 1 < xs.Count && (xs[i] - x) * (xs[i + 1] - x) < 0)
                    return ys[i] + (ys[i + 1] - ys[i]) * (x - xs[i]) / (xs[i + 1] - xs[i]);
            }
            return double.NaN;
        }
    }

    public abstract class PointLineSeriesBase : SeriesBaseXY
    {
        public delegate void CustomLinePointColoringAndShapingEventHandler(object sender, CustomLinePointColoringAndShapingEventArgs e);

        protected PointLineSeriesBase(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        /// <summary>
        /// Never raised in this stub, since nothing is rendered; LightningChart raises it while
        /// drawing the series.
        /// </summary>
        public event CustomLinePointColoringAndShapingEventHandler CustomLinePointColoringAndShaping;

        public LineStyle LineStyle { get; set; } = new LineStyle();
        public PointShapeStyle PointStyle { get; set; } = new PointShapeStyle();
        public bool LineVisible { get; set; } = true;
        public bool PointsVisible { get; set; }
        public List<SeriesEventMarker> SeriesEventMarkers { get; } = new List<SeriesEventMarker>();
    }

    public class PointLineSeries : PointLineSeriesBase
    {
        public PointLineSeries(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        public SeriesPoint[] Points { get; set; } = new SeriesPoint[0];
        public PointColoringTarget IndividualPointColoring { get; set; }

        public LineSeriesValueSolveResult SolveYValueAtXValue(double x)
        {
            // Outside the points the stub gives NaN in both YMax and YMin, while LightningChart
            // reports a failed solve through a status in its result.
            double y = Interpolate(Array.ConvertAll(Points, p => p.X), Array.ConvertAll(Points, p => p.Y), x);
            return new LineSeriesValueSolveResult { YMax = y, YMin = y };
        }
    }

    public class FreeformPointLineSeries : PointLineSeriesBase
    {
        public FreeformPointLineSeries(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        public SeriesPoint[] Points { get; set; } = new SeriesPoint[0];
        public PointColoringTarget IndividualPointColoring { get; set; }
    }

    /// <summary>Samples spaced 1 / SamplingFrequency apart from FirstSampleTimeStamp.</summary>
    public class SampleDataSeries : PointLineSeriesBase
    {
        public SampleDataSeries(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        public double[] SamplesDouble { get; set; } = new double[0];
        public double FirstSampleTimeStamp { get; set; }
        public double SamplingFrequency { get; set; } = 1;
        public SampleFormat SampleFormat { get; set; }

        public LineSeriesValueSolveResult SolveYValueAtXValue(double x)
        {
            var xs = new double[SamplesDouble.Length];
            for (int i = 0; i < xs.Length; i++) xs[i] = FirstSampleTimeStamp + i / SamplingFrequency;
            double y = Interpolate(xs, SamplesDouble, x);
            return new LineSeriesValueSolveResult { YMax = y, YMin = y };
        }
    }

    public class HighLowSeries : PointLineSeriesBase
    {
        public HighLowSeries(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        public HighLowSeriesPoint[] Points { get; set; } = new HighLowSeriesPoint[0];
        public Fill Fill { get; set; } = new Fill();
        public LineStyle LineStyleHigh { get; set; } = new LineStyle();
        public LineStyle LineStyleLow { get; set; } = new LineStyle();
        public bool LineVisibleHigh { get; set; }
        public bool LineVisibleLow { get; set; }
        public PointShapeStyle PointStyleHigh { get; set; } = new PointShapeStyle();
        public PointShapeStyle PointStyleLow { get; set; } = new PointShapeStyle();
        public bool PointsVisibleHigh { get; set; }
        public bool PointsVisibleLow { get; set; }

        public LineSeriesValueSolveResult SolveYValueAtXValue(double x)
        {
            double[] xs = Array.ConvertAll(Points, p => p.X);
            return new LineSeriesValueSolveResult
            {
                YMax = Interpolate(xs, Array.ConvertAll(Points, p => p.YHigh), x),
                YMin = Interpolate(xs, Array.ConvertAll(Points, p => p.YLow), x)
            };
        }
    }

    public class BarSeries : SeriesBaseXY
    {
        public BarSeries(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        public BarSeriesValue[] Values { get; set; } = new BarSeriesValue[0];
        public Fill Fill { get; set; } = new Fill();
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public int BarThickness { get; set; }
    }

    public class PolygonSeries : SeriesBaseXY
    {
        public PolygonSeries(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        public PointDouble2D[] Points { get; set; } = new PointDouble2D[0];
        public Fill Fill { get; set; } = new Fill();
        public bool BorderVisible { get; set; }
    }

    /// <summary>A band between two values on one axis, kept within MinLimit..MaxLimit when UseLimits is set.</summary>
    public class Band : SeriesBaseXY
    {
        public delegate void ResizedByMouseEventHandler(object sender, BandResizedByMouseEventArgs e);

        public Band(Views.ViewXY.ViewXY view, AxisX axisX, AxisY axisY) : base(view, axisX, axisY) { }

        /// <summary>
        /// Never raised in this stub, and nothing here keeps ValueBegin and ValueEnd within the
        /// limits; LightningChart raises these and applies UseLimits when the band is moved or
        /// resized by mouse.
        /// </summary>
        public event MouseEventHandler MovedByMouse;
        public event ResizedByMouseEventHandler ResizedByMouse;

        public double ValueBegin { get; set; }
        public double ValueEnd { get; set; }
        public double MinLimit { get; set; }
        public double MaxLimit { get; set; }
        public bool UseLimits { get; set; }
        public AxisBinding Binding { get; set; }
        public Fill Fill { get; set; } = new Fill();
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public bool MoveByMouse { get; set; }
        public bool MouseResize { get; set; }
    }
}

namespace Arction.WinForms.Charting.Views.ViewXY
{
    public enum CursorStyle { VerticalMarker, LineX_NotSnappingToPoints }

    /// <summary>A vertical cursor line at ValueAtXAxis.</summary>
    public class LineSeriesCursor : IDisposable
    {
        public LineSeriesCursor(ViewXY view, Axes.AxisX axisX) { }

        public event MouseEventHandler MovedByMouse;

        public double ValueAtXAxis { get; set; }
        public CursorStyle Style { get; set; }
        public LineStyle LineStyle { get; set; } = new LineStyle();
        public bool Visible { get; set; } = true;
        public bool SnapToPoints { get; set; }
        public bool MoveByMouse { get; set; }
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool Behind { get; set; }

        public void Dispose() { }
    }
}
