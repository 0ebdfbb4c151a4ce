/*
 * Wraps one chart line as a WPF Freezable whose ID, Points, LineStyle, Visible and Enable live in
 * dependency properties, each change raising its own event. Until AddToSeries runs there is no
 * chart object, so changes only raise the events. AddToSeries builds a LightningChart
 * PointLineSeries on the owning series' X and Y axes, copies the current style, visibility and
 * points into it, and adds it to the chart's XY view. After that, Points, LineStyle and Visible
 * changes are pushed into that chart series inside BeginUpdate/EndUpdate on the owning chart
 * wrapper. Dispose removes the chart series and releases it.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows;
using System.Collections.ObjectModel;


using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Annotations.Triangular;
using Arction.WinForms.Charting.ViewXY;
using Arction.WinForms.Charting.ViewPie;
using Arction.WinForms.Charting.SeriesXY;

using GraphLib.Common;
using MouseOverHighlight = Arction.WinForms.Charting.MouseOverHighlight;

namespace GraphLib.Series
{
    # region << StandardLine > >
    /// <summary>
    /// Lifecycle is construct, set LineStyle and Points, call AddToSeries once, then Dispose;
    /// property setters work at every stage but only reach the chart while attached.
    /// </summary>
    public class StandardLine : Freezable
    {
        /// <summary>
        /// Null until AddToSeries and again after Dispose; every Set*Property method checks it so
        /// unattached changes never touch the chart.
        /// </summary>
        private PointLineSeries _polyline;

        #region << Constructor >>
        public StandardLine()
            : base()
        {
            Parent = null;
            // 한번 null 시킨다
            LineStyle = null;
            // 완전 첨부터 false로 설정해줘야함
            Visible = false;
            // 완전 첨부터 false로 설정해줘야함
            Enable = false;
            // Each instance gets its own empty collection because the metadata default is null,
            // and SetPointData enumerates Points without a null check.
            Points = new Collection<StandardPoint>();
        }
        #endregion

        #region << Freezable >>
        /// <summary>
        /// Freezable needs this to create blank copies; the copy starts from the constructor's
        /// values, not this instance's.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new StandardLine();
        }
        #endregion

        #region << 1.ID >>

        //
        // ID
        //
        public static readonly DependencyProperty IDProperty = DependencyProperty.Register("ID",
                                                              typeof(string),
                                                              typeof(StandardLine),
                                                              new PropertyMetadata(null, new PropertyChangedCallback(OnIDPropertyChanged)));

        public string ID
        {
            get { return (string)GetValue(IDProperty); }
            set { SetValue(IDProperty, value); }
        }

        /// <summary>
        /// Dependency property callbacks are static, so this casts the owner and forwards to the
        /// instance overload.
        /// </summary>
        private static void OnIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardLine obj = (StandardLine)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;

            obj.OnIDPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Runs after the new value is stored, so IDChanged handlers reading ID see the new value;
        /// exceptions from handlers propagate to whoever set ID.
        /// </summary>
        protected virtual void OnIDPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                if (IDChanged != null)
                {
                    IDChanged(this, new PropertyChangedEventArgs("ID"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler IDChanged;

        #endregion

        #region << 2.Points >>
        //
        // Points
        //
        public static readonly DependencyProperty PointsProperty = DependencyProperty.Register("Points",
                                                              typeof(Collection<StandardPoint>),
                                                              typeof(StandardLine),
                                                              new PropertyMetadata(null, new PropertyChangedCallback(OnPointsPropertyChanged)));

        /// <summary>
        /// The callback fires only when a different collection instance is assigned; adding to or
        /// editing the current collection does not rebuild the chart points.
        /// </summary>
        public Collection<StandardPoint> Points
        {
            get { return (Collection<StandardPoint>)GetValue(PointsProperty); }
            set { SetValue(PointsProperty, value); }
        }

        private static void OnPointsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardLine obj = (StandardLine)d;
            Collection<StandardPoint> oldValue = (Collection<StandardPoint>)e.OldValue;
            Collection<StandardPoint> newValue = (Collection<StandardPoint>)e.NewValue;

            obj.OnPointsPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// The chart is refreshed before PointsChanged is raised, so handlers observe the chart
        /// already holding the new points.
        /// </summary>
        private void OnPointsPropertyChanged(Collection<StandardPoint> oldValue, Collection<StandardPoint> newValue)
        {
            SetPointsProperty(newValue);

            try
            {
                if (PointsChanged != null)
                {
                    PointsChanged(this, new PropertyChangedEventArgs("Points"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// newValue is not passed on; SetPointData reads Points, which already holds it. Points
        /// must be non-null whenever the line is attached.
        /// </summary>
        private void SetPointsProperty(Collection<StandardPoint> newValue)
        {
            if (_polyline != null)
            {
                BeginUpdate();

                SetPointData();

                EndUpdate();
            }
        }

        public event PropertyChangedEventHandler PointsChanged;

        #endregion

        #region << 3.LineStyle >>
        //
        // LineStyle
        //
        public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register("LineStyle",
                                                              typeof(GraphLib.Common.LineStyle),
                                                              typeof(StandardLine),
                                                              new PropertyMetadata(null, new PropertyChangedCallback(OnLineStylePropertyChanged)));

        public GraphLib.Common.LineStyle LineStyle
        {
            get { return (GraphLib.Common.LineStyle)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }
        }

        private static void OnLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardLine obj = (StandardLine)d;
            GraphLib.Common.LineStyle oldValue = (GraphLib.Common.LineStyle)e.OldValue;
            GraphLib.Common.LineStyle newValue = (GraphLib.Common.LineStyle)e.NewValue;

            obj.OnLineStylePropertyChanged(oldValue, newValue);
        }
        private void OnLineStylePropertyChanged(GraphLib.Common.LineStyle oldValue, GraphLib.Common.LineStyle newValue)
        {
            SetLineStyleProperty(newValue);
            try
            {
                if (LineStyleChanged != null)
                {
                    LineStyleChanged(this, new PropertyChangedEventArgs("LineStyle"));
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// The converted style replaces the chart series' style as a whole, whereas AddToSeries
        /// copies antialiasing, color, width, pattern and pattern scale one by one.
        /// </summary>
        private void SetLineStyleProperty(GraphLib.Common.LineStyle newValue)
        {
            if (_polyline != null)
            {
                BeginUpdate();
                _polyline.LineStyle = Util.ConvertLineStyle(newValue);
                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler LineStyleChanged;

        #endregion

        #region << 4.Visible >>
        //
        // Visible
        //
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register("Visible",
                                                              typeof(bool),
                                                              typeof(StandardLine),
                                                              new PropertyMetadata(false, new PropertyChangedCallback(OnVisiblePropertyChanged)));



        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardLine obj = (StandardLine)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            obj.OnVisiblePropertyChanged(oldValue, newValue);
        }
        private void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            SetVisibleProperty(newValue);

            try
            {
                if (VisibleChanged != null)
                {
                    VisibleChanged(this, new PropertyChangedEventArgs("Visible"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Visibility maps directly onto the chart series, bracketed by update calls so the chart
        /// redraws once.
        /// </summary>
        private void SetVisibleProperty(bool newValue)
        {
            if (_polyline != null)
            {
                BeginUpdate();

                _polyline.Visible = newValue;

                EndUpdate();
            }
        }


        public event PropertyChangedEventHandler VisibleChanged;

        #endregion

        #region << 5.Enable >>
        //
        // Enable
        //
        public static readonly DependencyProperty EnableProperty = DependencyProperty.Register("Enable",
                                                              typeof(bool),
                                                              typeof(StandardLine),
                                                              new PropertyMetadata(false, new PropertyChangedCallback(OnEnablePropertyChanged)));

        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }

        private static void OnEnablePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardLine obj = (StandardLine)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            obj.OnEnablePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Enable is only stored and announced; nothing here applies it to the chart series.
        /// </summary>
        private void OnEnablePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (EnableChanged != null)
                {
                    EnableChanged(this, new PropertyChangedEventArgs("Enable"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler EnableChanged;

        #endregion

        /// <summary>
        /// Set by AddToSeries and never cleared here; a non-null Parent makes later AddToSeries
        /// calls return early, and Begin/EndUpdate reach the chart through its Parent.
        /// </summary>
        internal ISeries Parent
        {
            get;
            set;
        }

        //
        // Static Member / Method 
        //

        #region << 1.LCObject >>
        internal virtual object LCObject()
        {
            return _polyline;
        }
        #endregion

        #region << 2.AddToSeries >>
        /// <summary>
        /// Returns without effect when series is null, its chart object does not exist yet, or this
        /// line is already attached. LineStyle must be set first, because its fields are read below
        /// without a null check.
        /// </summary>
        internal void AddToSeries(ISeries series)
        {
            if (series == null || ((SeriesBase)series).LCObject() == null || Parent != null) return;

            // Parent is assigned before BeginUpdate so that BeginUpdate can find the chart
            // wrapper.
            Parent = series;

            BeginUpdate();

            // The chart control is reached through the series' own parent wrapper.
            LightningChartUltimate chart = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();

            // The new chart series is bound to the same X and Y axes as the owning series, so its
            // points share that series' scale.
            _polyline = new PointLineSeries(chart.ViewXY, (AxisX)series.XAxis.LCObject(), (AxisY)series.YAxis.LCObject());

            _polyline.Visible = Visible;
            _polyline.LineVisible = true;
            _polyline.PointsVisible = false;
            // Mouse interaction and highlighting are turned off, so the line does not react to
            // hovering.
            _polyline.MouseInteraction = false;
            _polyline.MouseHighlight = MouseOverHighlight.None;

            // Width above 1 gets normal antialiasing; for example width 1 gives None and width 2
            // gives Normal.
            _polyline.LineStyle.AntiAliasing = (LineStyle.Width > 1) ? LineAntialias.Normal : LineAntialias.None;
            _polyline.LineStyle.Color = LineStyle.Color;
            _polyline.LineStyle.Width = (float)LineStyle.Width;
            // Direct enum cast, so the GraphLib pattern values must match the chart's LinePattern
            // numbering.
            _polyline.LineStyle.Pattern = (Arction.WinForms.Charting.LinePattern)LineStyle.Pattern;
            _polyline.LineStyle.PatternScale = LineStyle.PatternScale;

            // Points are filled before the series is added to the view, so it never appears empty.
            SetPointData();

            chart.ViewXY.PointLineSeries.Add(_polyline);

            EndUpdate();
        }
        #endregion

        
        #region << 3.RemoveFromSeries >>
        /// <summary>
        /// Detaches the chart series from the chart of the series passed in, but keeps _polyline
        /// and Parent, so a later AddToSeries still returns early.
        /// </summary>
        internal void RemoveFromSeries(ISeries series)
        {
            if (series == null || ((SeriesBase)series).LCObject() == null) return;

            BeginUpdate();

            LightningChartUltimate chart = (LightningChartUltimate)((SeriesBase)series).Parent.LCObject();
            chart.ViewXY.PointLineSeries.Remove(_polyline);

            EndUpdate();
        }
        #endregion

        //
        // Member 
        //

        #region << 1.Dispose >>
        internal void Dispose()
        {
            // Removal comes before Dispose so the chart never holds a disposed series; nulling the
            // field makes later property changes skip the chart.
            if (_polyline != null)
            {
                RemoveFromSeries(Parent);

                _polyline.Dispose();
                _polyline = null;
            }
        }
        #endregion

        #region << 2.BeginUpdate >>
        /// <summary>
        /// No-op until attached to a series that has a chart wrapper; pairs with EndUpdate so
        /// several changes cause one redraw.
        /// </summary>
        protected void BeginUpdate()
        {
            if (Parent == null || ((SeriesBase)Parent).Parent == null) return;

            ((SeriesBase)Parent).Parent.BeginUpdate();
        }
        #endregion

        #region << 3.EndUpdate >>
        protected void EndUpdate()
        {
            // Also requires the chart wrapper's control to exist before ending the update.
            if (Parent == null || ((SeriesBase)Parent).Parent == null || ((SeriesBase)Parent).Parent.LCObject() == null) return;

            ((SeriesBase)Parent).Parent.EndUpdate();
        }
        #endregion

        #region << 4.SetPointData >>
        /// <summary>
        /// Each point with Interpolate false is followed by a copy at the same X with Y = NaN,
        /// which breaks the line there. Example: (0,1,true),(1,2,false),(2,3,true) gives four
        /// points (0,1),(1,2),(1,NaN),(2,3), so no segment joins (1,2) to (2,3).
        /// </summary>
        protected void SetPointData()
        {

            // Break 되는 구간의 데이터 Count 구하기.
            int BreakCnt = 0;
            foreach (var item in Points)
            {
                if (item.Interpolate == false)
                    BreakCnt++;
            }

            // Sized as all points plus one extra per break; elements are assigned field by field
            // in place, which works because SeriesPoint is a struct.
            SeriesPoint[] new_points = new SeriesPoint[Points.Count + BreakCnt];

            // The counter is reused as the write index into the new array.
            BreakCnt = 0;
            foreach (var item in Points)
            {
                new_points[BreakCnt].X = item.X;
                new_points[BreakCnt].Y = item.Y;
                BreakCnt++;

                if (item.Interpolate == false)
                {
                    new_points[BreakCnt].X = item.X;
                    new_points[BreakCnt].Y = double.NaN;
                    BreakCnt++;
                }
            }

            // The whole array replaces the previous points; an empty Points gives an empty line.
            _polyline.Points = new_points;
        }
        #endregion
    }

    # endregion  
}
