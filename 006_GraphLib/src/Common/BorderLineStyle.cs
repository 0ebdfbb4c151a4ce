using System;
using System.Windows;
using System.ComponentModel;

namespace GraphLib.Common
{
    /// <summary>
    /// Describes how will series border look. 
    /// </summary>
    public class BorderLineStyle : LineStyle
    {
        /// <summary>
        /// Creates new instance.
        /// </summary>
        public BorderLineStyle()
        {
            // The registered default for Visible is false, so this assignment raises the change
            // callback during construction. Instances created through this constructor report
            // true, while the metadata default is still false.
            this.Visible = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether border is visible.
        /// </summary>
        public bool Visible
        {
            // ClearValue(VisibleProperty) returns the metadata default of false, not the true set
            // in the constructor.
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Identifies the Visible dependency property.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(
            "Visible",
            typeof(bool),
            typeof(BorderLineStyle),
            new PropertyMetadata(false, OnVisiblePropertyChanged));

        /// <summary>
        /// Handles property changes.
        /// </summary>
        /// <param name="d">The <see cref="DependencyObject"/> whose property changed.</param>
        /// <param name="e">Describes the property that changed, as well as old and new values.</param>
        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Visible is registered only on BorderLineStyle, so a plain LineStyle instance can
            // never reach this cast.
            BorderLineStyle o = (BorderLineStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            o.OnVisiblePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Handles property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the property.</param>
        /// <param name="newValue">New value of the property.</param>
        private void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                // The event fires only when the effective value changes, so setting Visible to its
                // current value raises nothing.
                PropertyChangedEventHandler temp = VisibleChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Visible"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raises when Visible property is changed.
        /// </summary>
        public event PropertyChangedEventHandler VisibleChanged;
    }
}
