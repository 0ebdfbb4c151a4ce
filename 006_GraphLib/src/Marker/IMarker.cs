/*
 * Defines the contract for a marker: its kind, visibility, mouse options, search flag and distance
 * queries, much like a figure. Unlike a figure, its axes are read-only, it has no axis IDs and it
 * carries an XValue position. Opt-in interfaces cover moving and resizing by mouse. MarkerType
 * lists the marker kinds, and ZoneAxisBinding lists axis choices that include top and bottom X
 * axes.
 */
using GraphLib.Axis;
using GraphLib.Common;
using System;
using System.ComponentModel;
using System.Windows;


namespace GraphLib.Marker
{
    public interface IMarker
    {
        MarkerType Type { get; }
        bool Visible { get; set; }
        event PropertyChangedEventHandler VisibleChanged;
        bool MouseInteraction { get; set; }
        event PropertyChangedEventHandler MouseInteractionChanged;
        MouseOverHighlight MouseHighlight { get; set; }
        event PropertyChangedEventHandler MouseHighlightChanged;
        /// <summary>
        /// Both axes are get-only, so the axes cannot be assigned through this interface.
        /// </summary>
        AxisX XAxis { get; }
        AxisY YAxis { get; }
        /// <summary>
        /// XValue is the only settable member with no change event.
        /// </summary>
        double XValue { get; set; }
        bool SearchEnabled { get; set; }
        event PropertyChangedEventHandler SearchEnabledChanged;
        double Distance(Point point);
        double DistanceX(double xvalue);
        double DistanceY(double yvalue);

    }

    public interface IMovedMarker
    {
        //Interaction by mouse
        bool MoveByMouse { get; set; }
        event PropertyChangedEventHandler MoveByMouseChanged;
    }

    /// <summary>
    /// Markers have move and resize interfaces but no rotate interface.
    /// </summary>
    public interface IResizedMarker
    {
        
        //Interaction by mouse
        bool ResizeByMouse { get; set; }
        event PropertyChangedEventHandler ResizeByMouseChanged;
    }

    /// <summary>
    /// None = 0 is also the value of an uninitialised MarkerType.
    /// </summary>
    public enum MarkerType
    {
        None = 0,
        FixedMarker = 1,
        IndexMarker = 2,
        ZoneMarker = 3,
        SpotMarker = 4,
        CursorMarker = 5,
        BarCursorMarker = 6,
    }

    public enum ZoneAxisBinding
    {
        XAxis = 0,
        YAxis = 1,
        XAxisTop = 2,
        XAxisBottom = 3,
    }
}
