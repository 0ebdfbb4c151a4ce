/*
 * Declares line dash patterns, whose members carry fixed integer values, and the mouse-over
 * highlight modes None, Simple and Blink.
 */
using System.Windows;

namespace GraphLib.Common
{
    /// <summary>
    /// Line <see cref="LinePattern"/> enumeration
    /// </summary>
    public enum LinePattern
    {
        Solid = -1,
        Dot = 0xF0F0F0F,
        Dash = 0xFFFF,
        DashDot = 0x3F803F0,
        SmallDot = 0x55555555
    }

    public enum MouseOverHighlight {
        None,
        Simple,
        Blink }
}
