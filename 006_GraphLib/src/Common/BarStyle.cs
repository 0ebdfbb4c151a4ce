/*
 * Describes how a bar is drawn (fill colour, border colour and border width) as dependency
 * properties on a Freezable, so a style can be cloned and frozen. Each property follows the same
 * path: the wrapper calls SetValue, WPF invokes the static callback when the effective value
 * changes, and an instance method raises that property's own change event with its name. The
 * colours are System.Drawing.Color values, not WPF media colours.
 */
using System;
using GraphLib;
using GraphLib.Common;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Common
{
    public class BarStyle : System.Windows.Freezable
    {
        /// <summary>
        /// Freezable requires this override. Clone and the related copy operations call it to
        /// obtain a fresh instance and then copy the source's property values into it. Event
        /// subscribers are not dependency properties, so a clone starts with none.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new BarStyle();
        }

        /// <summary>
        /// The metadata default is Transparent while the constructor sets White, so clearing the
        /// local value makes Color read Transparent.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =

            DependencyProperty.Register("Color", typeof(System.Drawing.Color), typeof(BarStyle),

                new PropertyMetadata(System.Drawing.Color.Transparent,

                    new PropertyChangedCallback(OnColorPropertyChanged)));

        public System.Drawing.Color Color
        {
            get { return (System.Drawing.Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        private static void OnColorPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            BarStyle source = (BarStyle)d;
            System.Drawing.Color oldValue = (System.Drawing.Color)e.OldValue;
            System.Drawing.Color newValue = (System.Drawing.Color)e.NewValue;
            source.OnColorPropertyChanged(oldValue, newValue);
        }

        private void OnColorPropertyChanged(System.Drawing.Color oldValue, System.Drawing.Color newValue)
        {
            try
            {
                // Copying the delegate to a local avoids invoking a null handler if the last
                // subscriber detaches between the check and the call. An exception from a
                // subscriber is rethrown to whatever code set Color.
                PropertyChangedEventHandler handler = this.ColorChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Color"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler ColorChanged;

        public static readonly DependencyProperty BorderColorProperty =

            DependencyProperty.Register("BorderColor", typeof(System.Drawing.Color), typeof(BarStyle),

                new PropertyMetadata(System.Drawing.Color.Transparent,

                    new PropertyChangedCallback(OnBorderColorPropertyChanged)));

        public System.Drawing.Color BorderColor
        {
            get { return (System.Drawing.Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        private static void OnBorderColorPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            BarStyle source = (BarStyle)d;
            System.Drawing.Color oldValue = (System.Drawing.Color)e.OldValue;
            System.Drawing.Color newValue = (System.Drawing.Color)e.NewValue;
            source.OnBorderColorPropertyChanged(oldValue, newValue);
        }

        private void OnBorderColorPropertyChanged(System.Drawing.Color oldValue, System.Drawing.Color newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.BorderColorChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("BorderColor"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler BorderColorChanged;

        /// <summary>
        /// Stored as a double with default 1 and no validation callback, so zero or negative widths
        /// are accepted.
        /// </summary>
        public static readonly DependencyProperty BorderWidthProperty =

            DependencyProperty.Register("BorderWidth", typeof(double), typeof(BarStyle),

                new PropertyMetadata(1d, new PropertyChangedCallback(OnBorderWidthPropertyChanged)));

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        private static void OnBorderWidthPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            BarStyle source = (BarStyle)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            source.OnBorderWidthPropertyChanged(oldValue, newValue);
        }

        private void OnBorderWidthPropertyChanged(double oldValue, double newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.BorderWidthChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("BorderWidth"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler BorderWidthChanged;

        /// <summary>
        /// Both colour assignments change the value from Transparent to White and reach their
        /// callbacks. BorderWidth = 1 is widened to 1.0 by the double setter and equals the
        /// default, so no callback runs for it. Once an instance is frozen, any further property
        /// set throws InvalidOperationException.
        /// </summary>
        public BarStyle()
        {
            Color = System.Drawing.Color.White;
            BorderColor = System.Drawing.Color.White;
            BorderWidth = 1;
        }
    }
}
