using GraphLib.Common;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Axis
{
    /// <summary>
    /// axis interface
    /// </summary>
    public interface IAxis
    {
        /// <summary>
        /// an id of this axis (e.g. "x1","x2","y1","r1")
        /// </summary>
        string ID { get; set; }

        /// <summary>
        /// occurs when the value of ID property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler IDChanged;

        /// <summary>
        /// a label style of this axis settings.
        /// </summary>
        LabelStyle Label { get; set; }

        /// <summary>
        /// occurs when the value of Label property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler LabelChanged;

        /// <summary>
        /// a axis line style of this axis settings.
        /// </summary>
        LineStyleBase LineStyle { get; set; }

        /// <summary>
        /// occurs when the value of LineStyle property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler LineStyleChanged;

        /// <summary>
        /// a minimum value of this axis settings.
        /// </summary>
        double Minimum { get; set; }

        /// <summary>
        /// occurs when the value of Minimum property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler MinimumChanged;

        /// <summary>
        /// a maximum value of this axis settings.
        /// </summary>
        double Maximum { get; set; }

        /// <summary>
        /// occurs when the value of Maximum property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler MaximumChanged;

        /// <summary>
        /// a count of major ticks on the axis
        /// </summary>
        int MajorDivCount { get; set; }

        /// <summary>
        /// occurs when the value of MajorDivCount property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler MajorDivCountChanged;

        /// <summary>
        /// a count of minor ticks on the axis
        /// </summary>
        int MinorDivCount { get; set; }

        /// <summary>
        /// occurs when the value of MinorDivCount property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler MinorDivCountChanged;

        /// <summary>
        /// a major grid style of this axis settings.
        /// </summary>
        GridOptions MajorGrid { get; set; }

        /// <summary>
        /// occurs when the value of MajorGrid property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler MajorGridChanged;

        /// <summary>
        /// a minor grid style of this axis settings.
        /// </summary>
        GridOptions MinorGrid { get; set; }

        /// <summary>
        /// occurs when the value of MinorGrid property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler MinorGridChanged;

        /// <summary>
        /// displays axis.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// occurs when the value of Visible property changed (internal use)
        /// </summary>
        event PropertyChangedEventHandler VisibleChanged;
    }
}
