namespace GraphLib.Common
{
    /// <summary>
    /// Maps GraphLib's values onto the chart library's own.
    /// </summary>
    internal static class GraphUtils
    {
        /// <summary>
        /// Both enumerations list None, Simple and Blink in the same order, so the value is cast by
        /// number.
        /// </summary>
        internal static Arction.WinForms.Charting.MouseOverHighlight MouseOverHighlight_To(MouseOverHighlight value)
        {
            return (Arction.WinForms.Charting.MouseOverHighlight)value;
        }
    }
}
