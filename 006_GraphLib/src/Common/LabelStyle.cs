/*
 * Holds label appearance values (color, angle, visibility and font) as dependency properties on a
 * Freezable, so they can be bound, cloned and frozen. A property change does nothing but raise the
 * matching named event carrying the property name, leaving subscribers to apply the value. The
 * registered defaults differ from what the constructor sets: Transparent versus White, false
 * versus true, and null versus a new FontStyle. CreateInstanceCore keeps clones at the runtime
 * type, which lets TextStyle extend this class.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;

namespace GraphLib.Common
{
    public class LabelStyle : Freezable
    {
        #region --- Color ---

        /// <summary>
        /// Identifies the <see cref="Color"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
                DependencyProperty.Register("Color", typeof(System.Drawing.Color), typeof(LabelStyle),
                new PropertyMetadata(System.Drawing.Color.Transparent, OnColorPropertyChanged));

        /// <summary>
        /// Gets or sets the Color of the Label Style.
        /// </summary>
        public System.Drawing.Color Color { 
            // The stored value is a System.Drawing.Color, not a System.Windows.Media color.
            get { return (System.Drawing.Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); } 
        }

        /// <summary>
        /// WPF invokes this only when the effective value changes, so assigning the same Color
        /// again raises no ColorChanged.
        /// </summary>
        private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LabelStyle labelStyle = (LabelStyle)d;
            System.Drawing.Color oldValue = (System.Drawing.Color)e.OldValue;
            System.Drawing.Color newValue = (System.Drawing.Color)e.NewValue;

            labelStyle.OnColorPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Only the property name travels with the event; subscribers read the current Color from
        /// the sender.
        /// </summary>
        private void OnColorPropertyChanged(System.Drawing.Color oldValue, System.Drawing.Color newValue)
        {            
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = ColorChanged;
                // Copying the handler into temp before the null check keeps a concurrent
                // unsubscribe from turning the invocation into a call on null.
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Color"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler ColorChanged;

        #endregion

        #region --- Angle ---

        /// <summary>
        /// Identifies the <see cref="Angle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AngleProperty =
                DependencyProperty.Register("Angle", typeof(double), typeof(LabelStyle),
                new PropertyMetadata(0.0, OnAnglePropertyChanged));

        /// <summary>
        /// Gets or sets the Angle of the Label Style.
        /// </summary>
        public double Angle
        {
            get { return (double)GetValue(AngleProperty); }
            set { SetValue(AngleProperty, value); }
        }

        /// <summary>
        /// Angle has no range check here; any double, negative or beyond 360, is stored and
        /// reported.
        /// </summary>
        private static void OnAnglePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LabelStyle labelStyle = (LabelStyle)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;

            labelStyle.OnAnglePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Like the other handlers, this raises AngleChanged and changes nothing else on the
        /// object.
        /// </summary>
        private void OnAnglePropertyChanged(double oldValue, double newValue)
        {
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = AngleChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Angle"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler AngleChanged;

        #endregion 

        #region --- Visible ---

        /// <summary>
        /// Identifies the <see cref="Visible"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty =
                DependencyProperty.Register("Visible", typeof(bool), typeof(LabelStyle),
                new PropertyMetadata(false, OnVisiblePropertyChanged));


        /// <summary>
        /// Gets or sets the visible of the Label Style.
        /// </summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Visible is registered with false, so the constructor's Visible = true runs this callback
        /// on every new instance.
        /// </summary>
        private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LabelStyle labelStyle = (LabelStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            labelStyle.OnVisiblePropertyChanged(oldValue, newValue);
        }

        private void OnVisiblePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = VisibleChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Visible"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler VisibleChanged;

        #endregion

        #region --- Font ---

        /// <summary>
        /// Identifies the <see cref="Font"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FontProperty =
                DependencyProperty.Register("Font", typeof(FontStyle), typeof(LabelStyle),
                new PropertyMetadata(null, OnFontPropertyChanged));


        /// <summary>
        /// Gets or sets the Font of the Label Style.
        /// </summary>
        public FontStyle Font
        {
            get { return (FontStyle)GetValue(FontProperty); }
            set { SetValue(FontProperty, value); }
        }

        /// <summary>
        /// The registered default is null; the constructor replaces it, but calling ClearValue on
        /// FontProperty would bring null back.
        /// </summary>
        private static void OnFontPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LabelStyle labelStyle = (LabelStyle)d;
            FontStyle oldValue = (FontStyle)e.OldValue;
            FontStyle newValue = (FontStyle)e.NewValue;

            labelStyle.OnFontPropertyChanged(oldValue, newValue);
        }

        private void OnFontPropertyChanged(FontStyle oldValue, FontStyle newValue)
        {
            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = FontChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("Font"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler FontChanged;

        #endregion

        #region --- CreateInstanceCore ---

        /// <summary>
        /// Freezable requires this override so Clone and CloneCurrentValue create an object of the
        /// same type, subclasses included.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            // GetType() yields the runtime type, so a TextStyle clones as a TextStyle; passing
            // true also lets Activator use a non-public parameterless constructor.
            return (Freezable)Activator.CreateInstance(GetType(), true);
        }

        #endregion

        /// <summary>
        /// The assignments go through the property setters, so Color, Font and Visible, which
        /// differ from their defaults, fire their callbacks during construction, before anyone can
        /// subscribe; Angle = 0 equals its default and fires none.
        /// </summary>
        public LabelStyle()
        {
            Color = System.Drawing.Color.White;
            Font = new FontStyle();

            Angle = 0;
            Visible = true;
        }
    }
}
