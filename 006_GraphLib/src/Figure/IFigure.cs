/*
 * Defines the contract for a graph figure: the axes it is bound to, given both as string IDs and
 * as axis objects, its visibility and mouse behaviour, its data source, a search flag, and
 * distance queries against a point or a single coordinate. Each settable member except ItemsSource
 * has its own PropertyChangedEventHandler event instead of one shared PropertyChanged. Three
 * separate opt-in interfaces mark figures that the mouse can move, resize or rotate.
 */
using GraphLib.Axis;
using GraphLib.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Figure
{
    public interface IFigure
    {   //Base Attributes
        FigureType Type { get; }
        /// <summary>
        /// The ID and the axis object are declared separately, and the interface does not tie one
        /// to the other.
        /// </summary>
        string XAxisID { get; set; }
        event PropertyChangedEventHandler XAxisIDChanged;
        string YAxisID { get; set; }
        event PropertyChangedEventHandler YAxisIDChanged;

        AxisX XAxis { get; set; }
        event PropertyChangedEventHandler XAxisChanged;
        AxisY YAxis { get; set; }
        event PropertyChangedEventHandler YAxisChanged;
        bool Visible { get; set; }
        event PropertyChangedEventHandler VisibleChanged;
        bool MouseInteraction { get; set; }
        event PropertyChangedEventHandler MouseInteractionChanged;
        MouseOverHighlight MouseHighlight { get; set; }
        event PropertyChangedEventHandler MouseHighlightChanged;
        /// <summary>
        /// ItemsSource is the only settable member here with no matching change event.
        /// </summary>
        IEnumerable ItemsSource { get; set; }
        bool SearchEnabled { get; set; }
        event PropertyChangedEventHandler SearchEnabledChanged;

        /// <summary>
        /// Distance takes a full Point, while DistanceX and DistanceY each take a value along one
        /// axis only.
        /// </summary>
        double Distance(Point point);
        double DistanceX(double xvalue);
        double DistanceY(double yvalue);
            
    }

    /// <summary>
    /// These interfaces do not extend IFigure, so a class implements them alongside it.
    /// </summary>
    public interface IMovedFigure
    {
        //Interaction by mouse
        bool MoveByMouse { get; set; }
        event PropertyChangedEventHandler MoveByMouseChanged;
    }

    public interface IResizedFigure
    {
        
        //Interaction by mouse
        bool ResizeByMouse { get; set; }
        event PropertyChangedEventHandler ResizeByMouseChanged;
    }

    public interface IRotatedFigure
    {
        //Interaction by mouse
        bool RotateByMouse { get; set; }
        event PropertyChangedEventHandler RotateByMouseChanged;
    }
}
