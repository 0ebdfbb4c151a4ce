/*
 * Adds a numeric bar width, defaulting to 1, to the inherited bar style as a dependency property
 * that raises WidthChanged with the name "Width" whenever its effective value changes.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Common
{
    public class BarWidthStyle : BarStyle
    {
        #region DP

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(
            "Width", typeof(double), typeof(BarWidthStyle),
            new PropertyMetadata((double)1, OnWidthPropertyChanged));

        /// <summary>
        /// Setting Width to 1 matches the registered default, so neither the change callback nor
        /// the event fires here.
        /// </summary>
        public BarWidthStyle() : base()
        {
            this.Width = 1;
        }

        /// <summary>
        /// Cloning uses this factory, so a copy is created as a BarWidthStyle and can receive the
        /// Width value.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BarWidthStyle();
        }

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        private static void OnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BarWidthStyle o = (BarWidthStyle)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            o.OnWidthPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// No validation runs, so a zero or negative width is stored as given.
        /// </summary>
        private void OnWidthPropertyChanged(double oldValue, double newValue)
        {
            try
            {
                if (WidthChanged != null)
                {
                    WidthChanged(this, new PropertyChangedEventArgs("Width"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler WidthChanged;

        #endregion
    }
}
