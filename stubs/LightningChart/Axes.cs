// Stand-in for LightningChart's XY axes (Arction). An axis keeps its settings, sets its range
// with SetRange (raising RangeChanged) and converts values and pixels linearly over the graph
// area of its view. Only the members that GraphLib calls are present.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.WinForms.Charting.Titles;

namespace Arction.WinForms.Charting.Axes
{
    public class AxisTickStyle
    {
        public Alignment Alignment { get; set; }
        public Color Color { get; set; }
        public int LineLength { get; set; }
        public bool Visible { get; set; }
    }

    public class CustomAxisTick : IDisposable
    {
        public CustomAxisTick(AxisBase axis) { }

        public double AxisValue { get; set; }
        public string LabelText { get; set; }
        public Color Color { get; set; }

        public void Dispose() { }
    }

    public abstract class AxisBase
    {
        public delegate void RangeChangedEventHandler(double newMin, double newMax, AxisBase axis, ref bool cancelRendering);

        protected readonly Views.ViewXY.ViewXY View;

        protected AxisBase(Views.ViewXY.ViewXY view) { View = view; }

        public event RangeChangedEventHandler RangeChanged;

        public Color LabelsColor { get; set; }
        public Font LabelsFont { get; set; }
        public double LabelsAngle { get; set; }
        public bool LabelsVisible { get; set; }
        public string LabelsNumberFormat { get; set; }
        public Color AxisColor { get; set; }
        public double AxisThickness { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public int MajorDivCount { get; set; }
        public int MinorDivCount { get; set; }
        public GridOptions MajorGrid { get; set; } = new GridOptions();
        public GridOptions MinorGrid { get; set; } = new GridOptions();
        public AxisTickStyle MajorDivTickStyle { get; set; } = new AxisTickStyle();
        public AxisTickStyle MinorDivTickStyle { get; set; } = new AxisTickStyle();
        public bool CustomTicksEnabled { get; set; }
        public List<CustomAxisTick> CustomTicks { get; } = new List<CustomAxisTick>();
        public bool Visible { get; set; } = true;
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public ScaleType ScaleType { get; set; }
        public double LogBase { get; set; }
        public LogLabelsType LogLabelsType { get; set; }
        public double LogZeroClamp { get; set; }
        public AxisValueType ValueType { get; set; }
        public bool AutoDivSpacing { get; set; }
        public bool AutoFormatLabels { get; set; }
        public bool DivisionReduction { get; set; }
        public bool PanningEnabled { get; set; }
        public bool ZoomingEnabled { get; set; }
        public double Position { get; set; }

        /// <summary>Sets both ends and raises RangeChanged.</summary>
        public void SetRange(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
            bool cancelRendering = false;
            RangeChanged?.Invoke(minimum, maximum, this, ref cancelRendering);
        }

        /// <summary>
        /// Does nothing in this stub, unlike LightningChart, where it makes the edited CustomTicks
        /// take effect on the next render.
        /// </summary>
        public void InvalidateCustomTicks() { }

        /// <summary>The graph area's extent along this axis, in pixels: start and length.</summary>
        internal abstract void Extent(out double start, out double length);

        /// <summary>The pixel of a value, counted from the start of the graph area.</summary>
        public float ValueToCoord(double value, bool flag)
        {
            // Always linear here, with ScaleType and LogBase ignored, while LightningChart maps a
            // logarithmic axis logarithmically; the flag is ignored too.
            Extent(out double start, out double length);
            double fraction = (value - Minimum) / (Maximum - Minimum);
            return (float)(start + (this is AxisY ? 1 - fraction : fraction) * length);
        }

        /// <summary>The value at a pixel; false when the axis has no range or no extent.</summary>
        protected bool CoordToValue(double coord, out double value)
        {
            Extent(out double start, out double length);
            value = 0;
            if (length <= 0 || Maximum == Minimum) return false;
            double fraction = (coord - start) / length;
            value = Minimum + (this is AxisY ? 1 - fraction : fraction) * (Maximum - Minimum);
            return true;
        }
    }

    public abstract class AxisXYBase : AxisBase
    {
        protected AxisXYBase(Views.ViewXY.ViewXY view) : base(view) { }

        public bool MouseScaling { get; set; }
        public bool MouseScrolling { get; set; }
    }

    public class AxisX : AxisXYBase
    {
        public AxisX(Views.ViewXY.ViewXY view) : base(view) { }

        public AxisXTitle Title { get; set; } = new AxisXTitle();
        public AxisXTitle Units { get; set; } = new AxisXTitle();
        public AlignmentVertical VerticalAlign { get; set; }
        public Alignment LabelsPosition { get; set; }

        internal override void Extent(out double start, out double length)
        {
            Rectangle graph = View.GraphRectangle();
            start = graph.Left;
            length = graph.Width;
        }

        public bool CoordToValue(int coord, out double value, bool flag1, bool flag2)
        {
            return CoordToValue((double)coord, out value);
        }
    }

    public class AxisY : AxisXYBase
    {
        public AxisY(Views.ViewXY.ViewXY view) : base(view) { }

        public AxisYTitle Title { get; set; } = new AxisYTitle();
        public AxisYTitle Units { get; set; } = new AxisYTitle();
        public AlignmentHorizontal Alignment { get; set; }

        internal override void Extent(out double start, out double length)
        {
            Rectangle graph = View.GraphRectangle();
            start = graph.Top;
            length = graph.Height;
        }

        public bool CoordToValue(float coord, out double value, bool flag)
        {
            return CoordToValue((double)coord, out value);
        }
    }
}
