/*
 * Extends LabelStyle with the text itself and its horizontal and vertical alignment, again as
 * dependency properties whose only reaction to a change is raising a named event. Nothing is
 * written through to a chart here; listeners on TextChanged, HorizontalAlignmentChanged or
 * VerticalAlignmentChanged must apply the values. Cloning through the base CreateInstanceCore
 * yields a TextStyle, and Freezable copies these three properties along with the inherited ones.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using System;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Common
{
    public class TextStyle : LabelStyle
    {
        #region --- Text ---

        /// <summary>
        /// Identifies the <see cref="Text"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TextStyle),
            new PropertyMetadata(null, OnTextPropertyChanged));

        /// <summary>
        /// Gets or sets the Text of the Text Style.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Only effective value changes reach here: Text going from null to an empty string counts
        /// as a change, but setting an empty string twice does not.
        /// </summary>
        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextStyle textStyle = (TextStyle)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;

            textStyle.OnTextPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Raises this class's own TextChanged, so subscribers to the base events such as
        /// ColorChanged hear nothing about text changes.
        /// </summary>
        private void OnTextPropertyChanged(string oldValue, string newValue)
        {           
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = TextChanged;
                // The snapshot in temp keeps an unsubscribe between the check and the call from
                // producing a null invocation.
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Text"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler TextChanged;

        #endregion

        #region --- HorizontalAlignment ---

        /// <summary>
        /// Identifies the <see cref="HorizontalAlignment"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty =
            DependencyProperty.Register("HorizontalAlignment", typeof(AlignmentHorizontal), typeof(TextStyle),
            new PropertyMetadata(AlignmentHorizontal.Center, OnHorizontalAlignmentPropertyChanged));

        /// <summary>
        /// Gets or sets the horizontal alignment of the Text Style.
        /// </summary>
        public AlignmentHorizontal HorizontalAlignment
        {
            get { return (AlignmentHorizontal)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// No validation callback is registered, so any value of the enum type is accepted and
        /// passed on unchanged.
        /// </summary>
        private static void OnHorizontalAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextStyle textStyle = (TextStyle)d;
            AlignmentHorizontal oldValue = (AlignmentHorizontal)e.OldValue;
            AlignmentHorizontal newValue = (AlignmentHorizontal)e.NewValue;

            textStyle.OnHorizontalAlignmentPropertyChanged(oldValue, newValue);
        }

        private void OnHorizontalAlignmentPropertyChanged(AlignmentHorizontal oldValue, AlignmentHorizontal newValue)
        {
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = HorizontalAlignmentChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("HorizontalAlignment"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler HorizontalAlignmentChanged;

        #endregion

        #region --- VerticalAlignment ---

        /// <summary>
        /// Identifies the <see cref="VerticalAlignment"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty =
            DependencyProperty.Register("VerticalAlignment", typeof(AlignmentVertical), typeof(TextStyle),
            new PropertyMetadata(AlignmentVertical.Center, OnVerticalAlignmentPropertyChanged));

        /// <summary>
        /// Gets or sets the vertical alignment of the Text Style.
        /// </summary>
        public AlignmentVertical VerticalAlignment
        {
            get { return (AlignmentVertical)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }

        private static void OnVerticalAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextStyle textStyle = (TextStyle)d;
            AlignmentVertical oldValue = (AlignmentVertical)e.OldValue;
            AlignmentVertical newValue = (AlignmentVertical)e.NewValue;

            textStyle.OnVerticalAlignmentPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Same pattern as the horizontal handler: the snapshot of VerticalAlignmentChanged is
        /// invoked with the property name only.
        /// </summary>
        private void OnVerticalAlignmentPropertyChanged(AlignmentVertical oldValue, AlignmentVertical newValue)
        {
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = VerticalAlignmentChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("VerticalAlignment"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler VerticalAlignmentChanged;

        #endregion
        
        /// <summary>
        /// The base constructor runs first and sets color, font, angle and visibility; here only
        /// Text = "" changes an effective value, because Center is already the registered default
        /// for both alignments, so their callbacks do not run.
        /// </summary>
        public TextStyle()
        {
            Text = "";
            HorizontalAlignment = AlignmentHorizontal.Center;
            VerticalAlignment = AlignmentVertical.Center;
        }
    }
}
