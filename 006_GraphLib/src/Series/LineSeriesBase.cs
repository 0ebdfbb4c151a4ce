/*
 * Recolours a line series on a chart so that stretches above an upper standard line or below a
 * lower standard line are drawn in their own colours. Style, visibility and standard-process
 * settings are dependency properties, and each change callback raises a matching changed event.
 * The StandardProcess callback, and AddToChart after it resolves the standard lines by ID, cache
 * the line colour, the limit colours and the enabled limit lines in private fields. The coloring
 * handler reads those fields on each chart update. For each point it picks a colour by comparing
 * the point with the limit lines in screen coordinates, and inserts extra points where a segment
 * crosses a limit so the colour changes exactly at the crossing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.SeriesXY;
using GraphLib.Common;
using LineStyle = GraphLib.Common.LineStyle;
using PointStyle = GraphLib.Common.PointStyle;

namespace GraphLib.Series
{
    public class LineSeriesBase : SeriesBase
    {
        public LineSeriesBase()
        {
            // The LineStyle metadata default is null, so this assignment fires the change callback
            // and fills _linecolor before any drawing.
            LineStyle = new LineStyle();
            // This matches the registered default of true, so no change callback or
            // LineVisibleChanged event fires here; the same holds for PointsVisible = false below.
            LineVisible = true;
            PointStyle = new PointStyle();
            PointsVisible = false;
            // The metadata default is null, so this assignment runs the StandardProcess callback,
            // which caches the limit colours and the enabled limit lines from the new object.
            StandardProcess = new StandardProcess();

            // The handler is attached before the collection is exposed through StandardLines, so
            // every line added later is attached to this series as it arrives.
            ObservableCollectionEx<StandardLine> standardlines = new ObservableCollectionEx<StandardLine>();
            standardlines.CollectionChanged += standardlines_CollectionChanged;                     //add all standardlines to _standardlines 因為ObservableCollection 是非線程安全的可以使兩個執行緒對同一個 collection 執行讀取操作，但是如果其中一個執行緒對 collection 執行寫入操作，那就必須以獨佔的方式存取該 collection
            _standardlines = standardlines;
        }

        #region LineStyle

        [XmlElement]
        public LineStyle LineStyle
        {
            get { return (LineStyle)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }     //SetValue is a method of DependencyObject class. We can set the value of dependency property only through this method.
        }

        public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register

            (
                "LineStyle",
                typeof(LineStyle),
                typeof(LineSeriesBase),     //the owner
                new PropertyMetadata(null, new PropertyChangedCallback(OnLineStylePropertyChanged))
            );

        private static void OnLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because the property is registered with LineSeriesBase as owner, so
            // only instances of this class or subclasses reach the callback.
            LineSeriesBase owner = (LineSeriesBase)d;

            LineStyle oldvalue = (LineStyle)e.OldValue;     //old value
            LineStyle newvalue = (LineStyle)e.NewValue;     //new value

            owner.OnLineStylePropertyChanged(oldvalue, newvalue);
        }

        protected virtual void OnLineStylePropertyChanged(LineStyle oldValue, LineStyle newValue)
        {
            // A null style keeps the previously cached colour, so coloring keeps using the last
            // known line colour.
            if (newValue != null) _linecolor = newValue.Color;

            try
            {
                if (LineStyleChanged != null)
                {
                    LineStyleChanged(this, new PropertyChangedEventArgs("LineStyle"));        //new PropertyChangedEventArgs("LineStyle") : name of the property which value changed
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler LineStyleChanged;      // it is more appropriate to provide a public PropertyChangedEventHandler that allows notification of changes to specified properties.

        #endregion

        #region LineVisible

        [XmlAttribute("LineVisible")]           //會在 xml 中新增 LineVisible 的 attribute
        public bool LineVisible
        {
            get { return (bool)GetValue(LineVisibleProperty); }
            set { SetValue(LineVisibleProperty, value); }
        }

        public static readonly DependencyProperty LineVisibleProperty = DependencyProperty.Register

            (
                "LineVisible",  //the name of the property
                typeof(bool),   //the type of the property
                typeof(LineSeriesBase), //the owner of the property
                new PropertyMetadata(true, new PropertyChangedCallback(OnLineVisiblePropertyChanged))
            );

        private static void OnLineVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeriesBase owner = (LineSeriesBase)d;

            bool oldvalue = (bool)e.OldValue;       //old value
            bool newvalue = (bool)e.NewValue;       //new value

            owner.OnLineVisiblePropertyChanged(oldvalue, newvalue);
        }

        protected virtual void OnLineVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (LineVisibleChanged != null)
                {
                    LineVisibleChanged(this, new PropertyChangedEventArgs("LineVisible"));        //new PropertyChangedEventArgs("LineVisible") : name of the property which value changed
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler LineVisibleChanged;            // it is more appropriate to provide a public PropertyChangedEventHandler that allows notification of changes to specified properties.

        #endregion

        #region PointStyle

        [XmlElement]
        public PointStyle PointStyle
        {
            get { return (PointStyle)GetValue(PointStyleProperty); }
            set { SetValue(PointStyleProperty, value); }     //SetValue is a method of DependencyObject class. We can set the value of dependency property only through this method.
        }

        public static readonly DependencyProperty PointStyleProperty = DependencyProperty.Register

            (
                "PointStyle",
                typeof(PointStyle),
                typeof(LineSeriesBase),     //the owner
                new PropertyMetadata(null, new PropertyChangedCallback(OnPointStylePropertyChanged))
            );

        private static void OnPointStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeriesBase owner = (LineSeriesBase)d;

            PointStyle oldvalue = (PointStyle)e.OldValue;     //old value
            PointStyle newvalue = (PointStyle)e.NewValue;     //new value

            owner.OnPointStylePropertyChanged(oldvalue, newvalue);
        }

        protected virtual void OnPointStylePropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            try
            {
                if (PointStyleChanged != null)
                {
                    PointStyleChanged(this, new PropertyChangedEventArgs("PointStyle"));        //new PropertyChangedEventArgs("PointStyle") : name of the property which value changed
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler PointStyleChanged;      // it is more appropriate to provide a public PropertyChangedEventHandler that allows notification of changes to specified properties.

        #endregion

        #region PointsVisible

        [XmlAttribute("PointsVisible")]           //會在 xml 中新增 PointsVisible 的 attribute
        public bool PointsVisible
        {
            get { return (bool)GetValue(PointsVisibleProperty); }
            set { SetValue(PointsVisibleProperty, value); }
        }

        public static readonly DependencyProperty PointsVisibleProperty = DependencyProperty.Register

            (
                "PointsVisible",                    //the name of the property
                typeof(bool),                       //the type of the property
                typeof(LineSeriesBase),             //the owner of the property
                new PropertyMetadata(false, new PropertyChangedCallback(OnPointsVisiblePropertyChanged))
            );

        private static void OnPointsVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeriesBase owner = (LineSeriesBase)d;

            bool oldvalue = (bool)e.OldValue;       //old value
            bool newvalue = (bool)e.NewValue;       //new value

            owner.OnPointsVisiblePropertyChanged(oldvalue, newvalue);
        }

        protected virtual void OnPointsVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                if (PointsVisibleChanged != null)
                {
                    PointsVisibleChanged(this, new PropertyChangedEventArgs("PointsVisible"));        //new PropertyChangedEventArgs("PointsVisible") : name of the property which value changed
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler PointsVisibleChanged;            // it is more appropriate to provide a public PropertyChangedEventHandler that allows notification of changes to specified properties.

        #endregion

        #region Standard Process 

        [XmlElement]
        public StandardProcess StandardProcess
        {
            get { return (StandardProcess)GetValue(StandardProcessProperty); }
            set { SetValue(StandardProcessProperty, value); }     //SetValue is a method of DependencyObject class. We can set the value of dependency property only through this method.
        }

        public static readonly DependencyProperty StandardProcessProperty = DependencyProperty.Register

            (
                "StandardProcess",
                typeof(StandardProcess),
                typeof(LineSeriesBase),     //the owner
                new PropertyMetadata(null, new PropertyChangedCallback(OnStandardProcessPropertyChanged))   //add callback 由於StandardProcess有包含了兩條 Standard line 的 ID , 因此改其限制 在 Standardline 的setID重新分配，引用
            );

        private static void OnStandardProcessPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeriesBase owner = (LineSeriesBase)d;

            StandardProcess oldvalue = (StandardProcess)e.OldValue;     //old value
            StandardProcess newvalue = (StandardProcess)e.NewValue;     //new value

            owner.OnStandardProcessPropertyChanged(oldvalue, newvalue);
        }

        /// <summary>
        /// The cached colours and limit lines are refreshed before StandardProcessChanged fires, so
        /// the next coloring pass already uses the new settings.
        /// </summary>
        private void OnStandardProcessPropertyChanged(StandardProcess oldValue, StandardProcess newValue)
        {
            SetStandardProcessProperty(newValue);

            try
            {
                if (StandardProcessChanged != null)
                {
                    StandardProcessChanged(this, new PropertyChangedEventArgs("StandardProcess"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private void SetStandardProcessProperty(StandardProcess newValue)
        {
            // Reads the new object's members directly, so this assumes a StandardProcess instance
            // is being set.
            _uppercolor = newValue.UpperColor;
            _lowercolor = newValue.LowerColor;
            // A limit line is cached only when both the process and that line are enabled. With
            // Enable false both limits become null, and with Enable true but UpperStandard.Enable
            // false only the upper limit becomes null. A null limit is skipped by GetCrossPoint
            // and by SolveYValueAtXValueOnStandard.
            _upperstandard = newValue.Enable ? (newValue.UpperStandard != null && newValue.UpperStandard.Enable ? newValue.UpperStandard : null) : null;
            _lowerstandard = newValue.Enable ? (newValue.LowerStandard != null && newValue.LowerStandard.Enable ? newValue.LowerStandard : null) : null;
        }

        public event PropertyChangedEventHandler StandardProcessChanged;   // it is more appropriate to provide a public PropertyChangedEventHandler that allows notification of changes to specified properties.

        #endregion

        #region StandardLines

        [XmlElement]
        public Collection<StandardLine> StandardLines
        {
            get { return _standardlines; }
        }

        /// <summary>
        /// A Replace notification carries both lists, so the new line is attached first and the
        /// replaced one detached afterwards.
        /// </summary>
        private void standardlines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            //add
            if (e.NewItems != null)
            {
                foreach (StandardLine newstandardline in e.NewItems.OfType<StandardLine>())
                {
                    AddStandardLineToSeries(newstandardline);
                }
            }

            //remove
            if (e.OldItems != null)
            {
                foreach (StandardLine oldstandardline in e.OldItems.OfType<StandardLine>())
                {
                    RemoveStandardLineFromSeries(oldstandardline);
                }
            }
        }

        private void AddStandardLineToSeries(StandardLine standardline)
        {
            // Hands this series to the standard line, which attaches its own chart object;
            // AddToChart repeats this call for every line in the collection.
            standardline.AddToSeries(this);         //把standardline加進LC
        }

        private void RemoveStandardLineFromSeries(StandardLine standardline)
        {
            standardline.RemoveFromSeries(this);
        }

        #endregion

        internal override void AddToChart(Chart chart)
        {
            // The base class is expected to create this series' chart object first, because the
            // coloring code and standard lines look it up through LCObject.
            base.AddToChart(chart);

            //StandardLines
            foreach (StandardLine standardline in StandardLines)
            {
                standardline.AddToSeries(this);

                // Binds the stored IDs to actual line objects. If several lines share an ID, the
                // last one in collection order wins. Assigning members of StandardProcess does not
                // set the dependency property itself, so its callback does not run, which is why
                // the cache is refreshed explicitly after the loop.
                if(StandardProcess.UpperStandardID != null && StandardProcess.UpperStandardID == standardline.ID)
                {
                    StandardProcess.UpperStandard = standardline;
                }
                if (StandardProcess.LowerStandardID != null && StandardProcess.LowerStandardID == standardline.ID)
                {
                    StandardProcess.LowerStandard = standardline;
                }
            }
            // The lines matched above become the series' cached limits.
            SetStandardProcessProperty(StandardProcess);
        }

        internal override void RemoveFromChart(Chart chart)
        {

        }

        internal override void Dispose()
        {
            // Each standard line is disposed and the collection handler is detached, so later
            // changes to the collection no longer reach this series.
            base.Dispose();
            if (StandardLines != null)
            {
                foreach (StandardLine standardline in StandardLines)
                {
                    standardline.Dispose();
                }
                ((ObservableCollection<StandardLine>)StandardLines).CollectionChanged -= standardlines_CollectionChanged;
            }
        }

        #region Fields

        Color _linecolor;
        Color _uppercolor;
        Color _lowercolor;

        StandardLine _upperstandard;
        StandardLine _lowerstandard;

        Collection<StandardLine> _standardlines;
        #endregion

        /// <summary>
        /// Passes the event's Coords and Colors fields by ref, so arrays rebuilt by the overload
        /// are written back into the event arguments the chart reads.
        /// </summary>
        protected void LineSeriesBaseCustomLinePointColoringAndShaping(object sender, CustomLinePointColoringAndShapingEventArgs e)
        {
            LineSeriesBaseCustomLinePointColoringAndShaping(e.Series, ref e.Coords, ref e.Colors, e.CanModifyCoords, e.CanModifyColors);
        }

        /// <summary>
        /// Coordinates are screen positions of the drawn points. Colours are packed ARGB ints, one
        /// per coordinate.
        /// </summary>
        protected void LineSeriesBaseCustomLinePointColoringAndShaping(PointLineSeriesBase series, ref PointFloat[] coords, ref int[] colors, bool canModifyCoords, bool canModifyColors)
        {
            // When either array may not be changed, no crossing points can be inserted. Each
            // existing colour entry is then overwritten in place with the plain line colour, and
            // coordinates stay as they were.
            if (!canModifyColors || !canModifyCoords)
            {
                for (int i = 0; i < colors.Length; i++)
                {
                    colors[i] = IntColor(_linecolor);
                }
                return;
            }

            int clrupper = IntColor(_uppercolor);
            int clrnormal = IntColor(_linecolor);
            int clrlower = IntColor(_lowercolor);

            //Use temp lists to store new point coordnates and colors from this chart update. 
            var newCoordsList = new List<PointFloat>();
            var newColorsList = new List<int>();

            // The previous-point state starts as neither high nor low. The first point never runs
            // a crossing check, so these initial values are not used for it.
            bool pishigh = false;
            bool pislow = false;
            bool ishigh = false;
            bool islow = false;
            PointFloat pxy = new PointFloat(0.0f, 0.0f);
            for (int i = 0; i < coords.Length; i++)
            {
                var xy = coords[i];
                ishigh = IsHigh(xy, _upperstandard);
                islow = IsLow(xy, _lowerstandard);
                // High is tested first, so a point that counts as both high and low takes the
                // upper colour.
                int clrM = ishigh ? clrupper : islow ? clrlower : clrnormal;

                // Crossing points for the segment from the previous point are added before the
                // current point, so the output stays in drawing order along the line.
                if (i != 0)
                {
                    SetCoordsColors(pxy, pislow, pishigh, xy, islow, ishigh, clrlower, clrnormal, clrupper, _lowerstandard, _upperstandard, newCoordsList, newColorsList);
                }
                newCoordsList.Add(coords[i]);
                newColorsList.Add(clrM);

                // The current state becomes the previous state for the next segment's crossing
                // test.
                pishigh = ishigh;
                pislow = islow;
                pxy = xy;
            }
            // The new arrays grow by two entries for each crossing that GetCrossPoint actually
            // finds. With no crossings they hold the same points in the same order.
            coords = newCoordsList.ToArray();
            colors = newColorsList.ToArray();
        }

        #region Standard line coloring
        #region 轉換color格式

        /// <summary>
        /// Packs the channels as A&lt;&lt;24 | R&lt;&lt;16 | G&lt;&lt;8 | B. For example, opaque
        /// red (A=255, R=255, G=0, B=0) gives 0xFFFF0000, which as a signed int is -65536.
        /// </summary>
        private static int IntColor(Color color)
        {
            return (int)(color.A) << 24 | (int)(color.R) << 16 | (int)(color.G) << 8 | (int)(color.B);
        }
        #endregion

        #region 偵測point的x落於那個standardline超過了max/min
        /// <summary>
        /// 回傳point的x-coordinate是否超過隸屬於該standardline的max
        /// </summary>
        private bool IsHigh(PointFloat xy, StandardLine sline)
        {
            // The upper limit value at this X is turned into a screen Y on the series' own Y axis.
            // The point counts as high only when its Y is strictly smaller; an equal Y is not
            // high.
            var series = (PointLineSeriesBase)this.LCObject();
            var ownerview = series.OwnerView;
            var yaxis = ownerview.YAxes[series.AssignYAxisIndex];

            var value = SolveYValueAtXValueOnStandard(xy.X, sline);

            if (!(xy.Y < yaxis.ValueToCoord(value.YMax, true))) return false;

            return true;
        }
        private bool IsLow(PointFloat xy, StandardLine sline)
        {
            // Mirrors IsHigh with the limit's YMin, and the point counts as low only when its Y is
            // strictly greater than that coordinate.
            var series = (PointLineSeriesBase)this.LCObject();
            var ownerview = series.OwnerView;
            var yaxis = ownerview.YAxes[series.AssignYAxisIndex];

            var value = SolveYValueAtXValueOnStandard(xy.X, sline);

            if (!(xy.Y > yaxis.ValueToCoord(value.YMin, true))) return false;
  
            return true;
        }
        #endregion

        #region 依X坐標以及upper/lower standard的YMax,YMin(控制線)已先寫死推算回傳的standardvalue來新增cross point
        /// <summary>
        /// Compares each segment with its previous point. When Y decreases (toward the side IsHigh
        /// treats as high), leaving the low zone and entering the high zone are checked, in that
        /// order. When Y increases or stays equal, leaving high and entering low are checked. The
        /// order keeps inserted points in sequence along a segment that jumps across both limits.
        /// </summary>
        private void SetCoordsColors(PointFloat pxy, bool pisl, bool pish, PointFloat xy, bool isl, bool ish, int colorL, int colorM, int colorH, StandardLine slineL, StandardLine slineH, List<PointFloat> coords, List<int> colors)
        {
            if (pxy.Y > xy.Y)
            {//下降
                if (pisl && !isl)
                {
                    SetCrossCoordColor(pxy, xy, colorL, colorM, slineL, coords, colors);
                }

                if (!pish && ish) SetCrossCoordColor(pxy, xy, colorM, colorH, slineH, coords, colors);
            }
            else
            {//上升
                if (pish && !ish)
                {
                    SetCrossCoordColor(pxy, xy, colorH, colorM, slineH, coords, colors);
                }

                if (!pisl && isl) SetCrossCoordColor(pxy, xy, colorM, colorL, slineL, coords, colors);
            }
        }

        /// <summary>
        /// The crossing is added twice at the same position, first with the colour before it and
        /// then with the colour after it, so the colour switches sharply there. If no crossing is
        /// found, nothing is added and the colour changes between the original points.
        /// </summary>
        private void SetCrossCoordColor(PointFloat pxy, PointFloat xy, int color1, int color2, StandardLine sline, List<PointFloat> coords, List<int> colors)
        {
            double xx = 0.0;
            double yy = 0.0;
            if (GetCrossPoint(pxy, xy, sline, ref xx, ref yy))
            {
                SetCoordColor(xx, yy, color1, coords, colors);
                SetCoordColor(xx, yy, color2, coords, colors);
            }
        }

        private static void SetCoordColor(double xx, double yy, int color, List<PointFloat> coords, List<int> colors)
        {
            coords.Add(new PointFloat((float)(xx), (float)(yy)));
            colors.Add(color);
        }

        private static LineSeriesValueSolveResult SolveYValueAtXValueOnStandard(double x, StandardLine sline)
        {
            // Both results start as NaN and stay so when no limit line is cached.
            LineSeriesValueSolveResult result = new LineSeriesValueSolveResult { YMax = double.NaN, YMin = double.NaN };  //初始hasvalue = false
            if (sline != null)
            {
                var linesery = (PointLineSeries)sline.LCObject();
                var ownerview = linesery.OwnerView;
                var xaxis = ownerview.XAxes[linesery.AssignXAxisIndex];

                double xValue;
                // The screen X is rounded to a whole pixel and converted to a value on the limit
                // line's own X axis before solving the limit's Y there.
                xaxis.CoordToValue((int)Math.Round(x), out xValue, false, true);

                result = linesery.SolveYValueAtXValue(xValue);
            }

            return result;
        }

        /// <summary>
        /// Returns the first intersection found while walking the limit line's segments in order. A
        /// limit line with fewer than two points has no segments, so the result is false.
        /// </summary>
        private bool GetCrossPoint(PointFloat xy1, PointFloat xy2, StandardLine sline, ref double cxx, ref double cyy)
        {
            if (sline == null) return false;
            var series = (PointLineSeriesBase)this.LCObject();
            var ownerview = series.OwnerView;
            var xaxis = ownerview.XAxes[series.AssignXAxisIndex];
            var yaxis = ownerview.YAxes[series.AssignYAxisIndex];

            PointFloat p1;
            PointFloat p2;

            var linesery = (PointLineSeries)sline.LCObject();
            for (int i = 0; i < linesery.Points.Length - 1; i++)       //取出該standardline(controlline)的所有points座標點
            {
                //轉成float pointFloat
                p1.X = xaxis.ValueToCoord(linesery.Points[i].X, true);
                p1.Y = yaxis.ValueToCoord(linesery.Points[i].Y, true);

                p2.X = xaxis.ValueToCoord(linesery.Points[i + 1].X, true);
                p2.Y = yaxis.ValueToCoord(linesery.Points[i + 1].Y, true);

                double cx = 0.0;
                double cy = 0.0;
                // Both segments are passed end to start. This gives the same intersection point as
                // passing them start to end.
                if (CheckCrossPoint(xy2, xy1, p2, p1, ref cx, ref cy))
                {
                    cxx = cx;
                    cyy = cy;
                    return true;
                }
            }
            return false;
        }

        //判斷 (xy1~xy2)與(nxy1~nxy2)兩線段是否相交, 是否有交點, 交點(cx,cy)
        private static bool CheckCrossPoint(PointFloat xy1, PointFloat xy2, PointFloat nxy1, PointFloat nxy2, ref double cx, ref double cy)
        {
            // Solves P1 + r*(P2-P1) + s*(P4-P3) = P4 by Cramer's rule. Here r is the fraction
            // along the first segment, and s is the fraction back from the far end of the second
            // segment.
            double x1 = xy1.X;
            double y1 = xy1.Y;
            double x2 = xy2.X;
            double y2 = xy2.Y;
            double x3 = nxy1.X;
            double y3 = nxy1.Y;
            double x4 = nxy2.X;
            double y4 = nxy2.Y;

            //計算行列式
            double detfenzi1 = (y4 - y3) * (x4 - x1) - (x4 - x3) * (y4 - y1);
            double detfenzi2 = (x2 - x1) * (y4 - y1) - (y2 - y1) * (x4 - x1);
            // For parallel or collinear segments this determinant is zero. Double division then
            // gives NaN or an infinity, every range test below fails, and no crossing is reported.
            double detfenmu = (x2 - x1) * (y4 - y3) - (y2 - y1) * (x4 - x3);
                                            
            double r = detfenzi1 / detfenmu;    //計算該線段的比值
            double s = detfenzi2 / detfenmu;

            // Example: (0,0)-(2,2) against (0,2)-(2,0) gives detfenmu = -8, detfenzi1 = -4 and
            // detfenzi2 = -4, so r = s = 0.5 and the crossing is (1,1). Endpoints count as
            // crossings because both ends of the range are inclusive.
            if (r >= 0.0 && r <= 1.0 && s >= 0.0 && s <= 1.0) //比值是介於0~1為合法解
            {
                cx = x1 + r * (x2 - x1);        //帶入可取得交點
                cy = y1 + r * (y2 - y1);
                return true;
            }

            return false;
        }
        #endregion
        #endregion
    }
}
