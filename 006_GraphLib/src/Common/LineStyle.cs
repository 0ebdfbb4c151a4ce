using System;
using System.Windows;
using System.ComponentModel;

namespace GraphLib.Common
{
    /// <summary>
    /// Describes how will data point visualized. 
    /// </summary>
    public class LineStyle : LineStyleBase
    {
        /// <summary>
        /// Creates new instance.
        /// </summary>
        public LineStyle()
        {
            // Pattern already defaults to Solid in its metadata, so this assignment sets a local
            // value that matches the default. DependencyProperty only raises its change callback
            // when the effective value differs, so no PatternChanged event fires here.
            this.Pattern = LinePattern.Solid;
            // The registered default for PatternScale is 0, so this assignment changes the
            // effective value and triggers OnPatternScalePropertyChanged during construction,
            // before any handler can be attached to PatternScaleChanged.
            this.PatternScale = 1;
        }

        #region Pattern

        /// <summary>
        /// Gets or sets value, which defines line style.
        /// </summary>
        public LinePattern Pattern
        {
            // The cast is safe because the property is registered as LinePattern, so the
            // dependency system rejects values of any other type.
            get { return (LinePattern)GetValue(PatternProperty); }
            set { SetValue(PatternProperty, value); }
        }

        /// <summary>
        /// Identifies the Pattern dependency property.
        /// </summary>
        public static readonly DependencyProperty PatternProperty = DependencyProperty.Register(
            "Pattern",
            typeof(LinePattern),
            typeof(LineStyle),
            new PropertyMetadata(LinePattern.Solid, OnPatternPropertyChanged));

        /// <summary>
        /// Handles property changes.
        /// </summary>
        /// <param name="d">The <see cref="DependencyObject"/> whose property changed.</param>
        /// <param name="e">Describes the property that changed, as well as old and new values.</param>
        private static void OnPatternPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only with owner type LineStyle, so d is always a
            // LineStyle or a derived type such as BorderLineStyle.
            LineStyle o = (LineStyle)d;
            LinePattern oldValue = (LinePattern)e.OldValue;
            LinePattern newValue = (LinePattern)e.NewValue;
            o.OnPatternPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Handles property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the property.</param>
        /// <param name="newValue">New value of the property.</param>
        private void OnPatternPropertyChanged(LinePattern oldValue, LinePattern newValue)
        {
            try
            {
                // Copying the delegate to a local first means a handler removed on another thread
                // between the null check and the call cannot cause a NullReferenceException.
                PropertyChangedEventHandler temp = PatternChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Pattern"));
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace, so the catch leaves
                // exceptions from handlers unchanged and they reach the SetValue caller.
                throw;
            }
        }

        /// <summary>
        /// Raises when Pattern property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PatternChanged;

        #endregion

        #region PatternScale

        /// <summary>
        /// Gets or sets scale of the line.
        /// </summary>
        public int PatternScale
        {
            // SetValue accepts any int, including zero and negative values, because no validation
            // callback or coercion is registered for this property.
            get { return (int)GetValue(PatternScaleProperty); }
            set { SetValue(PatternScaleProperty, value); }
        }

        /// <summary>
        /// Identifies the PatternScale dependency property.
        /// </summary>
        public static readonly DependencyProperty PatternScaleProperty = DependencyProperty.Register(
            "PatternScale",
            typeof(int),
            typeof(LineStyle),
            new PropertyMetadata(0, OnPatternScalePropertyChanged));

        /// <summary>
        /// Handles property changes.
        /// </summary>
        /// <param name="d">The <see cref="DependencyObject"/> whose property changed.</param>
        /// <param name="e">Describes the property that changed, as well as old and new values.</param>
        private static void OnPatternScalePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The dependency system boxes the old and new values as int, which matches the
            // registered type, so these unboxing casts cannot fail.
            LineStyle o = (LineStyle)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            o.OnPatternScalePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Handles property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the property.</param>
        /// <param name="newValue">New value of the property.</param>
        private void OnPatternScalePropertyChanged(int oldValue, int newValue)
        {
            try
            {
                // Handlers run synchronously on the thread that called SetValue, and that thread
                // must own the object's dispatcher.
                PropertyChangedEventHandler temp = PatternScaleChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("PatternScale"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raises when PatternScale property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PatternScaleChanged;

        #endregion
    }
}
