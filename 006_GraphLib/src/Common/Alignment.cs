namespace GraphLib.Common
{
    /// <summary>
    /// Horizontal alignment.
    /// </summary>
    public enum AlignmentHorizontal
    {
        /// <summary>
        /// Values match AxisXAlignmentHori and AxisYAlignmentHori for Left, Center and Right.
        /// </summary>
        Left = 1,
        Center = 2,
        Right = 3
    }

    /// <summary>
    /// Vertical alignment.
    /// </summary>
    public enum AlignmentVertical
    {
        /// <summary>
        /// Top is 3 and Bottom is 1, the same numbering as the axis vertical enums.
        /// </summary>
        Top = 3,
        Center = 2,
        Bottom = 1
    }
}
