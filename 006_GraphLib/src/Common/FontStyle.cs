/*
 * Holds the font settings used to draw graph and grid text as four dependency properties on a
 * Freezable: a System.Drawing font family, a point size, and bold and italic flags. Each property
 * is registered with a static change callback. That callback casts the sender and the old and new
 * values, then hands them to an instance method, which raises that property's own event with the
 * property name. Because the values live in the dependency property system, a frozen instance
 * throws on every setter, and a clone gets the property values but none of the event subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Drawing;

namespace GraphLib.Common
{
    /// <summary>
    /// グラフ、グリッドで使用するフォントクラス。
    /// </summary>
    public class FontStyle : Freezable
    {
        /// <summary>
        /// Freezable calls this factory to make the blank instance that Clone fills with copied
        /// property values. The constructor runs first, so its defaults are then overwritten by the
        /// copied values.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new FontStyle();
        }
        /// <summary>
        /// The registered default for Family is null, so assigning a family here fires the change
        /// callback. No handler can be attached yet inside the constructor, so no event is raised.
        /// Size 12 and false for both flags equal their registered defaults, so those assignments
        /// store local values without calling back. The System.Drawing family constructor throws
        /// ArgumentException if the named font is not installed.
        /// </summary>
        public FontStyle()
        {
            this.Family = new FontFamily("MS UI Gothic");
            this.Size = 12;
            this.Bold = false;
            this.Italic = false;
        }

        /// <summary>
        /// フォント属性
        /// </summary>
        public FontFamily Family
        {
            get { return (FontFamily)GetValue(FamilyProperty); }
            set { SetValue(FamilyProperty, value); }
        }
        /// <summary>
        /// Registered with a null default, so an instance whose Family was never set reports null.
        /// The old value seen by the first callback is therefore null, which the reference-type
        /// cast accepts.
        /// </summary>
        public static readonly DependencyProperty FamilyProperty =
            DependencyProperty.Register(
            "Family", typeof(FontFamily), typeof(FontStyle),
            new PropertyMetadata(null,
                  new PropertyChangedCallback(OnFamilyPropertyChanged)));

        private static void OnFamilyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FontStyle p = (FontStyle)d;
            System.Drawing.FontFamily oldValue = (System.Drawing.FontFamily)e.OldValue;
            System.Drawing.FontFamily newValue = (System.Drawing.FontFamily)e.NewValue;
            p.OnFamilyPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Copies the event to a local before the null test, so the delegate that was checked is
        /// the one invoked. Any exception thrown by a handler propagates to the code that set
        /// Family.
        /// </summary>
        private void OnFamilyPropertyChanged(System.Drawing.FontFamily oldValue, System.Drawing.FontFamily newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.FamilyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Family"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Raised after the new value is already stored, with this FontStyle as sender and "Family"
        /// as the property name. Subscribers must read the value back from the instance.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler FamilyChanged;

        /// <summary>
        /// ポイントサイズを取得または設定します
        /// </summary>
        public double Size
        {
            get { return (double)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }
        /// <summary>
        /// The default of 12 matches the constructor, so the callback runs only when a different
        /// size is set: for example, 12 to 14 raises SizeeChanged once, and setting 14 again raises
        /// nothing. No range is enforced, so zero or negative sizes are stored as given.
        /// </summary>
        public static readonly DependencyProperty SizeProperty =
            DependencyProperty.Register(
                  "Size", typeof(double), typeof(FontStyle),
                  new PropertyMetadata((double)12,
                        new PropertyChangedCallback(OnSizePropertyChanged)));
        private static void OnSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FontStyle p = (FontStyle)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            p.OnSizePropertyChanged(oldValue, newValue);
        }
        private void OnSizePropertyChanged(double oldValue, double newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.SizeeChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Size"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Subscribers must use this exact event name to hear about Size changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler SizeeChanged;


        public bool Bold
        {
            get { return (bool)GetValue(BoldProperty); }
            set { SetValue(BoldProperty, value); }
        }
        /// <summary>
        /// Bold and Italic both default to false, so only a real false-to-true or true-to-false
        /// transition reaches the callback and its event.
        /// </summary>
        public static readonly DependencyProperty BoldProperty =
           DependencyProperty.Register(
               "Bold", typeof(bool), typeof(FontStyle),
               new PropertyMetadata(false,
                     new PropertyChangedCallback(OnBoldPropertyChanged)));
        private static void OnBoldPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FontStyle p = (FontStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            p.OnBoldPropertyChanged(oldValue, newValue);
        }
        private void OnBoldPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.BoldChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Bold"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler BoldChanged;

        public bool Italic
        {
            get { return (bool)GetValue(ItalicProperty); }
            set { SetValue(ItalicProperty, value); }
        }
        public static readonly DependencyProperty ItalicProperty =
                   DependencyProperty.Register(
                   "Italic", typeof(bool), typeof(FontStyle),
                   new PropertyMetadata(false,
                         new PropertyChangedCallback(OnItalicPropertyChanged)));
        private static void OnItalicPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FontStyle p = (FontStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            p.OnItalicPropertyChanged(oldValue, newValue);
        }
        private void OnItalicPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.ItalicChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Italic"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler ItalicChanged;
    }
}
