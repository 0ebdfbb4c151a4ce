/*
 * Wraps a LightningChart SampleDataSeries so that evenly spaced Y samples can be shown through
 * dependency properties, with sample i drawn at Xstart + i * Xinterval. Changes to Xstart,
 * Xinterval and Values are written into the wrapped series by their change callbacks, but only
 * after AddToChart has built it through NewSimpleLineSeries. Before that the values are only
 * stored, and NewSimpleLineSeries copies them in when it creates the series. ItemsSource feeds
 * Values by copying its items into a double array, and the snap and index helpers map any X value
 * onto the sample grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using GraphLib.Common;

namespace GraphLib.Series
{
    /// <summary>
    /// This series shows data as line and point series
    /// </summary>
    public class SimpleLineSeries : LineSeriesBase
    {
        #region Member variables

        /// <summary>
        /// The wrapped chart series; null until AddToChart creates it and null again after Dispose,
        /// which is why every property callback checks it before writing to it.
        /// </summary>
        private Arction.WinForms.Charting.SeriesXY.SampleDataSeries _series;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Initial X value for series
        /// </summary>
        public double Xstart
        {
            get { return (double)GetValue(XstartProperty); }
            set { SetValue(XstartProperty, value); }
        }

        /// <summary>
        /// The default of 0 matches the constructor, so a series that is never configured starts
        /// its first sample at X = 0.
        /// </summary>
        public static readonly DependencyProperty XstartProperty =
            DependencyProperty.Register("Xstart", typeof(double), 
            typeof(SimpleLineSeries), new PropertyMetadata((double)0, OnXstartPropertyChanged));


        private static void OnXstartPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SimpleLineSeries simpleLineSeries = (SimpleLineSeries)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            simpleLineSeries.OnXstartPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The new start is pushed into the chart series before XstartChanged is raised, so
        /// listeners already see the chart at the new position; the old value is not used.
        /// </summary>
        private void OnXstartPropertyChanged(double oldValue, double newValue)
        {
            SetXstartPropert(newValue);

            try
            {
                if (XstartChanged != null)
                {
                    XstartChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Xstart"));
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        private void SetXstartPropert(double newValue)
        {
            if (_series != null)
            {
                BeginUpdate();

                // FirstSampleTimeStamp is the X position of sample 0, so changing it shifts the
                // whole curve sideways without touching the samples.
                _series.FirstSampleTimeStamp = newValue;

                EndUpdate();
            }
        }

        /// <summary>
        /// Event to notify Parent when property Xstart is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler XstartChanged;


        /// <summary>
        /// Sampling interval for series in X axis units
        /// </summary>
        public double Xinterval
        {
            get { return (double)GetValue(XintervalProperty); }
            set { SetValue(XintervalProperty, value); }
        }

        public static readonly DependencyProperty XintervalProperty =
            DependencyProperty.Register("Xinterval", typeof(double),
            typeof(SimpleLineSeries), new PropertyMetadata((double)1, OnXintervalPropertyChanged));


        private static void OnXintervalPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SimpleLineSeries simpleLineSeries = (SimpleLineSeries)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            simpleLineSeries.OnXintervalPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Same order as for Xstart: the chart series is updated first, then XintervalChanged is
        /// raised.
        /// </summary>
        private void OnXintervalPropertyChanged(double oldValue, double newValue)
        {
            SetXintervalProperty(newValue);

            try
            {
                if (XintervalChanged != null)
                {
                    XintervalChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Xinterval"));
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        private void SetXintervalProperty(double newValue)
        {
            if (_series != null)
            {
                BeginUpdate();

                // The chart series takes a rate rather than a spacing, so the interval is
                // inverted: Xinterval 0.5 gives SamplingFrequency 2, which places samples at
                // Xstart, Xstart + 0.5, Xstart + 1 and so on.
                _series.SamplingFrequency = 1 / newValue;

                EndUpdate();
            }
        }

        /// <summary>
        /// Event to notify Parent when property Xinterval is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler XintervalChanged;

        /// <summary>
        /// Array of Y-values starting form Xstart with interval Xinterval
        /// </summary>
        public double[] Values
        {
            get { return (double[])GetValue(ValuesProperty); }
            set 
            {
                // The old array is read before SetValue because WPF raises no change callback when
                // the same reference is assigned again, so changes made in place to the array
                // would never reach the chart.
                double[] oldValue = (double[])GetValue(ValuesProperty);
                SetValue(ValuesProperty, value);

                // if value is really the same we still want to clear and set values
                if (oldValue == value)
                {
                    // A null old value is enough here, because the handler passes on only the new
                    // array.
                    OnValuesPropertyChanged(null, value);
                }
            }
        }

        /// <summary>
        /// The default of null means no samples, and the sample-based helpers below treat that case
        /// specially.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty =
            DependencyProperty.Register("Values", typeof(double[]),
            typeof(SimpleLineSeries), new PropertyMetadata(null, OnValuesPropertyChanged));


        private static void OnValuesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SimpleLineSeries simpleLineSeries = (SimpleLineSeries)d;
            double[] oldValue = (double[])e.OldValue;
            double[] newValue = (double[])e.NewValue;
            simpleLineSeries.OnValuesPropertyChanged(oldValue, newValue);
        }

        private void OnValuesPropertyChanged(double[] oldValue, double[] newValue)
        {
            SetValuesProperty(newValue);

            try
            {
                if (ValuesChanged != null)
                {
                    ValuesChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Values"));
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        private void SetValuesProperty(double[] newValue)
        {
            // BeginBigUpdate and EndBigUpdate wrap both the sample swap and MaintenanceMarkers, so
            // marker upkeep also runs in this batch when no chart series exists yet.
            BeginBigUpdate();

            if (_series != null)
            {
                BeginUpdate();

                // The samples are cleared before they are assigned, so the second assignment never
                // sets the reference that is already there, even when the Values setter passes the
                // same array again.
                _series.SamplesDouble = null;
                _series.SamplesDouble = newValue;

                EndUpdate();
            }
            MaintenanceMarkers();

            EndBigUpdate();
        }

        /// <summary>
        /// Event to notify Parent when property Values is changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler ValuesChanged;

        #endregion

        #region constructors

        /// <summary>
        /// Constructs the Simple line series [default values Xstart = 0;  Xinterval = 1;]
        /// </summary>
        public SimpleLineSeries()
        {
            // These assignments run the change callbacks, but _series is still null, so they only
            // store the values and raise the Changed events.
            Xstart = 0;
            Xinterval = 1;
            Values = null;

            LineVisible = true;
            PointsVisible = false;
        }

        #endregion

        #region Event handling

        //Additional event
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // ItemsSource is turned into the Values array, so the chart refresh and ValuesChanged
            // happen through the Values setter; ItemsSourceChanged is raised afterwards.
            UpdateShapeFromPoints(newValue);

            try
            {
                if (ItemsSourceChanged != null)
                {
                    ItemsSourceChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ItemsSource"));
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Event to notify Parent when property ItemsSource is changed
        /// </summary>
        public new event System.ComponentModel.PropertyChangedEventHandler ItemsSourceChanged;

        #endregion

        #region Values and Points

        //Updating index array for value pairs
        protected void UpdateShapeFromPoints(IEnumerable values)
        {
            if (values != null)
            {
                List<double> yValueList = new List<double>();
                // The foreach casts each item from object to double, so ItemsSource must hold
                // boxed doubles; a boxed int or another type throws InvalidCastException.
                foreach (double value in values)
                {
                    yValueList.Add(value);
                }

                // If the item count equals the current Values length, the existing array is reused
                // and overwritten in place, and the Values setter then sees the same reference and
                // still forces a refresh. For example, three items over a 3-element array reuse
                // it, while four items allocate a new array.
                double[] tmpYValues = (Values == null || yValueList.Count != Values.Length)
                    ? (new double[yValueList.Count]) : (Values);
                yValueList.CopyTo(tmpYValues, 0);
                Values = tmpYValues;
            }
            else
            {
                // A null source clears the samples in the same way as assigning Values = null
                // directly.
                Values = null;
            }
        }

        #endregion

        #region Min and Max values

        //From interface
        internal override double MinX
        {
            get
            {
                // The first sample always sits at Xstart, whatever the Values array holds.
                return Xstart;
            }
        }

        //From interface
        internal override double MaxX
        {
            get
            {
                //internal Use so no height returned
                double maxX = double.MaxValue;

                if (Values != null && Values.Length > 0)
                {
                    // This is the position of the last sample: Xstart 10, Xinterval 2 and five
                    // values give 10 + 2 * 4 = 18. With no samples the result stays at
                    // double.MaxValue.
                    maxX = Xstart + Xinterval * (Values.Length - 1);
                }

                return maxX;
            }
        } 

        #endregion

        #region LightningChart integration

        //From interface
        internal override object LCObject()
        {
            return _series;
        }

        //From interface
        internal override void AddToChart(GraphLib.Chart chart)
        {
            // The chart series is built on both axes, so they must exist first, and a series that
            // already has a Parent is left alone, so a second call does nothing.
            if (XAxis == null
                || YAxis == null
                || Parent != null)
            {
                return;
            }

            // Parent is set before the series is created, because Dispose later uses it to remove
            // the series from the chart.
            Parent = chart;

            Arction.WinForms.Charting.LightningChartUltimate LC_chart =
                (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

            // Creating the series and adding it are batched so the chart redraws once.
            LC_chart.BeginUpdate();

            NewSimpleLineSeries(chart);

            LC_chart.ViewXY.SampleDataSeries.Add(_series);

            LC_chart.EndUpdate();

                // This handler is detached again in Dispose before the series is disposed.
                _series.CustomLinePointColoringAndShaping += LineSeriesBaseCustomLinePointColoringAndShaping;

            base.AddToChart(chart);
        }
        
        //Creating the _series
        protected void NewSimpleLineSeries(Chart chart)
        {
            Arction.WinForms.Charting.LightningChartUltimate LC_chart =
                (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

            SimpleLineSeries This = this;
            Arction.WinForms.Charting.SeriesXY.SampleDataSeries series
                = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(
                LC_chart.ViewXY, (Arction.WinForms.Charting.Axes.AxisX)XAxis.LCObject(), (Arction.WinForms.Charting.Axes.AxisY)YAxis.LCObject());

            //Line style and point style
            series.LineStyle = GraphLib.Common.Util.ConvertLineStyle(this.LineStyle);
            series.PointStyle = GraphLib.Common.Util.ConvertPointStyle(this.PointStyle);

            //line and point visibility
            series.LineVisible = LineVisible;
            series.PointsVisible = PointsVisible;

            //other
            series.Visible = this.Visible;
            series.MouseInteraction = this.MouseInteraction;
            series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)MouseHighlight;

            //Data
            series.FirstSampleTimeStamp = Xstart;
            series.SamplingFrequency = 1/Xinterval; //This is what makes Xstart and Xinterval to work
            // DoubleFloat matches the SamplesDouble array assigned below and in SetValuesProperty.
            series.SampleFormat = Arction.WinForms.Charting.SampleFormat.DoubleFloat;
            // Values may still be null here, which gives a series with no samples until Values is
            // set.
            series.SamplesDouble = Values;

            This._series = series;
        }

        //From interface
        internal override void RemoveFromChart(GraphLib.Chart chart)
        {
            Arction.WinForms.Charting.LightningChartUltimate LC_chart =
                (Arction.WinForms.Charting.LightningChartUltimate)chart.LCObject();

            LC_chart.BeginUpdate();
            // This only takes the series out of the chart's collection; disposing it and clearing
            // _series are left to Dispose.
            LC_chart.ViewXY.SampleDataSeries.Remove(_series);
            LC_chart.EndUpdate();
        }

        /// <summary>
        /// Finds the nearest sample and also moves the caller's xvalue onto that sample's exact
        /// position through ref. It returns -1 when there are no samples, and then xvalue is left
        /// unchanged.
        /// </summary>
        internal double SolveYValueAtXValueSnap(ref double xvalue)
        {
            if (Values == null || Values.Length == 0)
            {
                //Values have not been set
                return -1;
            }

            // Adding half an interval before the int cast rounds to the nearest sample: with
            // Xstart 0 and Xinterval 1, xvalue 2.6 gives (2.6 + 0.5) / 1 = 3.1, so index 3. The
            // cast truncates toward zero, and indices outside the array are clamped to the first
            // or last sample.
            int index = (int)((xvalue - Xstart + Xinterval * 0.5) / Xinterval);
            if (index < 0)
            {
                index = 0;
            }
            if (index >= Values.Length)
            {
                index = Values.Length - 1;
            }

            //X value has to be snaped to correct value in array
            xvalue = Xstart + index * Xinterval;
            return Values[index];
        }

        //From interface
        internal override int SolveIndexAtXValueSnap(double xvalue)
        {
            // Only null is checked here, but an empty array also ends as -1, because the upper
            // clamp sets index to Length - 1.
            if (Values == null)
            {
                //Values have not been set
                return -1;
            }

            // Uses the same round-to-nearest and clamping as SolveYValueAtXValueSnap, without
            // changing the caller's X value.
            int index = (int)((xvalue - Xstart + Xinterval * 0.5) / Xinterval);
            if (index < 0)
            {
                index = 0;
            }
            if (index >= Values.Length)
            {
                index = Values.Length - 1;
            }

            return index;
        }

        //From interface
        internal override void Dispose()
        {
            // The chart series is torn down in this order: the event handler is detached, the
            // series is removed from Parent's chart, then it is disposed and the field is cleared.
            // _series is only created inside AddToChart after Parent is set, so Parent is
            // available here.
            base.Dispose();

            if (_series != null)
            {
                _series.CustomLinePointColoringAndShaping -= LineSeriesBaseCustomLinePointColoringAndShaping;

                RemoveFromChart(Parent);

                _series.Dispose();
                _series = null;
            }
        }

        /// <summary>
        /// Walks the grid from Xstart and returns the first sample position at or above value; if
        /// there is none, value comes back unchanged. With Xstart 0, Xinterval 2 and four values
        /// (grid 0, 2, 4, 6), value 3 gives 4 and value 7 gives 7.
        /// </summary>
        internal override double SnapUpperX(double value)
        {
            double v = value;
            if (Values != null && Values.Length > 0)
            {
                //Snap upper to Xstart + Xinterval * index
                double x = Xstart;
                for (int i = 0; i < Values.Length; i++)
                {
                    if (x >= value)
                    {
                        v = x;
                        break;
                    }
                    // Grid positions are built by repeated addition rather than Xstart + i *
                    // Xinterval, so small rounding differences can build up over long arrays.
                    x += Xinterval;
                }
            }
            return v;
        }

        /// <summary>
        /// Scans every sample and keeps the last grid position at or below value, assuming a
        /// positive Xinterval. With the grid 0, 2, 4, 6, value 3 gives 2, value 9 gives 6, and
        /// value -1 is below every sample, so it comes back unchanged.
        /// </summary>
        internal override double SnapLowerX(double value)
        {
            double v = value;
            if (Values != null && Values.Length > 0)
            {
                //Snap lower to Xstart + Xinterval * index
                double x = Xstart;
                for (int i = 0; i < Values.Length; i++)
                {
                    if (x <= value)
                    {
                        v = x;
                    }

                    x += Xinterval;
                }
            }
            return v;
        }

        #endregion

        #region Series Styling

        //Type
        public override SeriesType Type
        {
            get
            {
                return SeriesType.SimpleLineSeries;
            }
        }

        //From interface
        protected override void OnLineStylePropertyChanged(LineStyle oldValue, LineStyle newValue)
        {
            // A null style skips the chart update, but the base handler is still called so the
            // base class sees every change.
            if (_series != null && newValue != null)
            {
                BeginUpdate();
                _series.LineStyle = GraphLib.Common.Util.ConvertLineStyle(newValue);
                EndUpdate();
            }

            base.OnLineStylePropertyChanged(oldValue, newValue);
        }

        //From LineSeriesBase
        protected override void OnLineVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            // Like the other style callbacks, this writes to the chart series only after
            // AddToChart; before that NewSimpleLineSeries picks up the stored value when it
            // creates the series.
            if (_series != null)
            {
                BeginUpdate();
                _series.LineVisible = newValue;
                EndUpdate();
            }

            base.OnLineVisiblePropertyChanged(oldValue, newValue);
        }

        //From interface
        protected override void OnPointStylePropertyChanged(PointStyle oldValue, PointStyle newValue)
        {
            if (_series != null && newValue != null)
            {
                BeginUpdate();
                _series.PointStyle = GraphLib.Common.Util.ConvertPointStyle(newValue);
                EndUpdate();
            }

            base.OnPointStylePropertyChanged(oldValue, newValue);
        }

        //From interface
        protected override void OnPointsVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.PointsVisible = newValue;
                EndUpdate();
            }

            base.OnPointsVisiblePropertyChanged(oldValue, newValue);
        }

        //From interface
        protected override void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.Visible = newValue;
                EndUpdate();
            }

            base.OnVisiblePropertyChanged(oldValue, newValue);
        }

        //From interface
        protected override void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                _series.MouseInteraction = newValue;
                EndUpdate();
            }

            base.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        protected override void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            if (_series != null)
            {
                BeginUpdate();
                // The two enums are converted by their underlying numeric values, so their members
                // must keep matching numbers for this cast and the one in NewSimpleLineSeries.
                _series.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)newValue;
                EndUpdate();
            }

            base.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        #endregion
    }
}
