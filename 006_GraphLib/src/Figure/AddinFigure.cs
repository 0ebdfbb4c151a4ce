using GraphLib.Common;
using System.Windows;

namespace GraphLib.Figure
{
    /// <summary>
    /// Specification of the axis to be attached.
    /// </summary>
    public enum AxisBinding
    {
        /// <summary>
        /// The X-Axis is specified.
        /// </summary>
        XAxis = 0,

        /// <summary>
        /// The Y-Axis is specified.
        /// </summary>
        YAxis = 1
    }

    /// <summary>
    /// An arrow style of Figure.
    /// </summary>
    public enum ArrowStyle
    {
        None = 0,
        Square = 1,
        Arrow = 2,
        Circle = 3,
        Caliper = 4
    }

    /// <summary>
    /// FigureType
    /// </summary>
    public enum FigureType
    {
        /// <summary>
        /// None means not initialized. The remaining values count from 1 in declaration order, so
        /// reordering changes their numbers.
        /// </summary>
        None = 0,		// not Initialized.
        FigPolyline,
        FigRectangle,
        FigText,
        FigArrow,
        FigMark,
        FigAxisMark
    };
}
