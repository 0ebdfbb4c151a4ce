// Stand-in for LightningChart's title types (Arction): plain holders of what GraphLib sets.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.WinForms.Charting.Titles
{
    public class TitleBase
    {
        public Color Color { get; set; }
        public Font Font { get; set; }
        public double Angle { get; set; }
        public bool Visible { get; set; } = true;
        public string Text { get; set; } = "";
        public bool MouseInteraction { get; set; }
        public MouseOverHighlight MouseHighlight { get; set; }
        public bool MoveByMouse { get; set; }

        /// <summary>
        /// Never raised in this stub; LightningChart raises them on mouse interaction with the
        /// title.
        /// </summary>
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MovedByMouse;
    }

    public class ChartTitle : TitleBase, MouseMoveItem
    {
        public ChartTitleAlignment Align { get; set; }

        public void ResetLocation() { }

        public PointIntXY Offset { get; set; } = new PointIntXY();
    }

    public class AxisXTitle : TitleBase
    {
        public XAxisTitleAlignmentHorizontal HorizontalAlign { get; set; }
        public XAxisTitleAlignmentVertical VerticalAlign { get; set; }
        public double AlignToValue { get; set; }
        public int DistanceToAxis { get; set; }
    }

    public class AxisYTitle : TitleBase
    {
        public YAxisTitleAlignmentHorizontal HorizontalAlign { get; set; }
        public YAxisTitleAlignmentVertical VerticalAlign { get; set; }
        public double AlignToValue { get; set; }
        public int DistanceToAxis { get; set; }
    }

    public class SeriesTitle : TitleBase
    {
        public AlignmentHorizontal HorizontalAlign { get; set; }
        public AlignmentVertical VerticalAlign { get; set; }
        public PointIntXY Offset { get; set; } = new PointIntXY();
    }

    public class EventMarkerTitle : TitleBase
    {
        public AlignmentHorizontal HorizontalAlign { get; set; }
        public AlignmentVertical VerticalAlign { get; set; }
    }
}
