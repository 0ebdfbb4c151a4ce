namespace GraphLib
{
    /// <summary>
    /// Alignment of the chart title.
    /// </summary>
    public enum ChartTitleAlignment
    {
        /// <summary>
        /// Margin variants sit between the corner and center positions on the same edge.
        /// </summary>
        TopLeft = 0,
        TopLeftMargin = 1,
        TopCenter = 2,
        TopRightMargin = 3,
        TopRight = 4,
        LeftCenter = 5,
        RightCenter = 6,
        BottomLeft = 7,
        BottomLeftMargin = 8,
        BottomCenter = 9,
        BottomRightMargin = 10,
        BottomRight = 11
    }

    /// <summary>
    /// Action assigned to a mouse button in a 3D view.
    /// </summary>
    public enum MouseButtonAction3D
    {
        /// <summary>
        /// None leaves the button without an action in the 3D view.
        /// </summary>
        None = 0,
        Pan = 1,
        Rotate = 2
    }
}
