/*
 * Defines the contract for a data series: its kind, axis binding by ID and by object, visibility,
 * mouse options, data source, and an attached marker collection. Unlike IFigure and IMarker, it
 * declares no distance queries and no search flag. SeriesType lists the series kinds.
 */
using GraphLib.Axis;
using GraphLib.Common;
using GraphLib.Figure;
using GraphLib.Marker;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Series
{
    public interface ISeries
    {
        SeriesType Type { get; }
        string XAxisID { get; set; }
        event PropertyChangedEventHandler XAxisIDChanged;
        string YAxisID { get; set; }
        event PropertyChangedEventHandler YAxisIDChanged;

        bool Visible { get; set; }
        event PropertyChangedEventHandler VisibleChanged;
        bool MouseInteraction { get; set; }
        event PropertyChangedEventHandler MouseInteractionChanged;
        MouseOverHighlight MouseHighlight { get; set; }
        event PropertyChangedEventHandler MouseHighlightChanged;
        AxisX XAxis { get; set; }
        event PropertyChangedEventHandler XAxisChanged;
        AxisY YAxis { get; set; }
        event PropertyChangedEventHandler YAxisChanged;
        IEnumerable ItemsSource { get; set; }
       
        /// <summary>
        /// Markers is get-only, so callers change the returned collection in place rather than
        /// replacing it.
        /// </summary>
        Collection<IMarker> Markers { get; }
    }

    /// <summary>
    /// The numbers are explicit, and None = 0 is also the value of an uninitialised SeriesType.
    /// </summary>
    public enum SeriesType
    {
        None = 0,
        SimpleLineSeries = 1,
        LineSeries = 2,
        StepSeries = 3,
        DotSeries = 4,
        HighLowSeries = 5,
        ColumnSeries = 6,
        BarSeries = 7,
    }
}
