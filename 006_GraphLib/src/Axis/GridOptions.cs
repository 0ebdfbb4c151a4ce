/*
 * Holds the appearance settings of a chart grid as four dependency properties: color, line
 * pattern, pattern scale and visibility. Each setter stores its value in the dependency property
 * system. When the effective value changes, the registered static callback casts the sender and
 * both values and passes them to an instance method, which raises that property's own event
 * carrying only the property name. Being a Freezable, an instance can be cloned or frozen, and
 * after freezing any setter throws instead of changing the value.
 */
using System;
using System.Windows;
using GraphLib.Common;
using System.ComponentModel;
using System.Drawing;

namespace GraphLib.Axis
{
    public class GridOptions : Freezable
    {
        /// <summary>
        /// Freezable requires this factory; cloning uses it to create the new GridOptions before
        /// the property values are copied onto it.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new GridOptions();
        }

        /// <summary>
        /// These assignments set local values, which take precedence over the registered defaults.
        /// Color goes from Transparent to White and Visible from false to true, so both change
        /// callbacks run, but no handler can be attached yet, so no event is raised. Pattern and
        /// PatternScale equal their registered defaults, so their callbacks do not run.
        /// </summary>
        public GridOptions()
            : base()
        {
            Color = Color.White;
            Pattern = LinePattern.Solid;
            PatternScale = 0;
            Visible = true;
        }

        #region Color
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
        /// <summary>
        /// The registered default (Transparent) differs from the constructor's White, so calling
        /// ClearValue on an instance leaves the grid color Transparent, not White.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register(
            "Color", typeof(Color), typeof(GridOptions),
            new PropertyMetadata(Color.Transparent, OnColorPropertyChanged));

        private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridOptions o = (GridOptions)d;
            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;
            o.OnColorPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Subscribers get only the property name and must read the new value from the sender. An
        /// exception thrown by a handler is rethrown unchanged, so it surfaces from the setter that
        /// caused the change.
        /// </summary>
        private void OnColorPropertyChanged(Color oldValue, Color newValue)
        {
            try
            {
                if (ColorChanged != null)
                {
                    ColorChanged(this, new PropertyChangedEventArgs("Color"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler ColorChanged;
        #endregion

        #region Pattern
        public LinePattern Pattern
        {
            get { return (LinePattern)GetValue(PatternProperty); }
            set { SetValue(PatternProperty, value); }
        }
        public static readonly DependencyProperty PatternProperty =
            DependencyProperty.Register(
            "Pattern", typeof(LinePattern), typeof(GridOptions),
            new PropertyMetadata(LinePattern.Solid, OnPatternPropertyChanged));

        private static void OnPatternPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridOptions o = (GridOptions)d;
            LinePattern oldValue = (LinePattern)e.OldValue;
            LinePattern newValue = (LinePattern)e.NewValue;
            o.OnPatternPropertyChanged(oldValue, newValue);
        }

        private void OnPatternPropertyChanged(LinePattern oldValue, LinePattern newValue)
        {
            try
            {
                if (PatternChanged != null)
                {
                    PatternChanged(this, new PropertyChangedEventArgs("Pattern"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler PatternChanged;
        #endregion

        #region PatternScale
        /// <summary>
        /// No coercion or validation is registered, so any int, including a negative one, is stored
        /// as given.
        /// </summary>
        public int PatternScale
        {
            get { return (int)GetValue(PatternScaleProperty); }
            set { SetValue(PatternScaleProperty, value); }
        }
        public static readonly DependencyProperty PatternScaleProperty =
            DependencyProperty.Register(
            "PatternScale", typeof(int), typeof(GridOptions),
            new PropertyMetadata(0, OnPatternScalePropertyChanged));

        private static void OnPatternScalePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridOptions o = (GridOptions)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            o.OnPatternScalePropertyChanged(oldValue, newValue);
        }

        private void OnPatternScalePropertyChanged(int oldValue, int newValue)
        {
            try
            {
                if (PatternScaleChanged != null)
                {
                    PatternScaleChanged(this, new PropertyChangedEventArgs("PatternScale"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler PatternScaleChanged;
        #endregion

        #region Visible
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }
        /// <summary>
        /// The registered default is false while the constructor sets true, so clearing Visible on
        /// an instance hides the grid.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register(
            "Visible", typeof(bool), typeof(GridOptions),
            new PropertyMetadata(false, OnVisiblePropertyChanged));

        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridOptions o = (GridOptions)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            o.OnVisiblePropertyChanged(oldValue, newValue);
        }

        private void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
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

        public event PropertyChangedEventHandler VisibleChanged;
        #endregion

    }
}
