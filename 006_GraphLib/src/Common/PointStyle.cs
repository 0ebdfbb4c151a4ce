/*
 * Stores the values that make up a point's drawing style as dependency properties on a Freezable:
 * shape, width, height, fill color, angle, border color and width, and a bitmap string with alpha
 * level and tint color. Each property is registered with a default value and a static change
 * callback. WPF calls that callback only when the effective value changes. The callback forwards
 * to an instance method, which raises a per-property event carrying just the property name.
 * Subscribers live in private delegate fields that the event accessors update with lock-free
 * compare-and-swap loops. Once an instance is frozen, every setter throws
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows;

namespace GraphLib.Common {
    public class PointStyle : Freezable {
        /// <summary>
        /// Each of these ten fields holds the subscribers of one public event below. A field is
        /// null until a handler is added and goes back to null when the last one is removed; the
        /// matching instance change method reads it to raise the event.
        /// </summary>
        private PropertyChangedEventHandler ShapeChangedEvent;
        private PropertyChangedEventHandler WidthChangedEvent;
        private PropertyChangedEventHandler HeightChangedEvent;
        private PropertyChangedEventHandler ColorChangedEvent;
        private PropertyChangedEventHandler AngleChangedEvent;
        private PropertyChangedEventHandler BorderColorChangedEvent;
        private PropertyChangedEventHandler BorderWidthChangedEvent;
        private PropertyChangedEventHandler BitmapImageChangedEvent;
        private PropertyChangedEventHandler BitmapAlphaLevelChangedEvent;
        private PropertyChangedEventHandler BitmapImageTintColorChangedEvent;

        /// <summary>
        /// Freezable requires this factory. Clone and the other copy operations call it to get a
        /// blank instance and then copy the dependency property values into it. The copy starts
        /// with no event subscribers, because the delegates are plain fields and not dependency
        /// properties.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new PointStyle();
        }

        /// <summary>
        /// Color and BorderColor are registered with Transparent as their default, so setting them
        /// to White here changes the effective value and runs their callbacks; no handler can be
        /// attached yet, so no event fires. Shape, Width, Height, Angle and BorderWidth are set to
        /// their registered defaults and trigger nothing.
        /// </summary>
        public PointStyle() {
            Shape = Shape.Circle;
            Width = 1;
            Height = 1;
            Color = Color.White;
            Angle = 0;
            BorderColor = Color.White;
            BorderWidth = 1;
        }

        /// <summary>
        /// The name "Shape" must be unique for the owner type PointStyle, or Register throws.
        /// Shape.Circle is what GetValue returns for an instance on which nothing has set the
        /// property.
        /// </summary>
        public static readonly DependencyProperty ShapeProperty =
            DependencyProperty.Register("Shape", typeof(Shape), typeof(PointStyle),
                new PropertyMetadata( Shape.Circle, OnShapePropertyChanged));
        /// <summary>
        /// The wrapper only calls GetValue and SetValue. Bindings, styles and animations can set
        /// the value through ShapeProperty directly without passing through this setter, so logic
        /// added here would be skipped; put it in the change callback instead.
        /// </summary>
        public Shape Shape { 
            get {
                return (Shape)GetValue(ShapeProperty);
            }
            set { 
                SetValue(ShapeProperty, value); 
            }
        }
        /// <summary>
        /// Because the property is registered with PointStyle as owner, d is always a PointStyle
        /// here. The old and new values arrive boxed and are unboxed to Shape before being
        /// forwarded.
        /// </summary>
        private static void OnShapePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (Shape)e.OldValue;
            var newValue = (Shape)e.NewValue;
            sender.OnShapePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Runs synchronously on the thread that called SetValue, before SetValue returns. The old
        /// and new values are not passed to subscribers, so handlers must read Shape to see the new
        /// value.
        /// </summary>
        private void OnShapePropertyChanged(Shape oldValue, Shape newValue) {
            try {
                // The catch block rethrows, so an exception thrown by any handler propagates out
                // of SetValue to the code that set the property, and later handlers in the list do
                // not run.
                if (ShapeChangedEvent != null) ShapeChangedEvent(this, new PropertyChangedEventArgs("Shape"));
            } catch (Exception) {
                throw;
            }            
        }
        /// <summary>
        /// The add and remove accessors replace the stored delegate without taking a lock, so
        /// handlers can be attached or detached from several threads at once without losing an
        /// update.
        /// </summary>
        public event PropertyChangedEventHandler ShapeChanged {
            add {
                // Takes a snapshot of the current subscriber list, which may be null.
                PropertyChangedEventHandler ShapeChangedEventTemp = ShapeChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = ShapeChangedEventTemp;
                    // Delegate.Combine builds a new delegate and leaves comparand untouched. With
                    // a null comparand it returns value itself, and adding the same handler twice
                    // puts it in the list twice, so it is then invoked twice per change.
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    // The new list is stored only if the field still equals the snapshot.
                    // CompareExchange returns what the field held, so if another thread changed it
                    // in between, that newer value becomes the next snapshot and the loop retries.
                    ShapeChangedEventTemp = Interlocked.CompareExchange(ref ShapeChangedEvent, value2, comparand);    
                }
                while (ShapeChangedEventTemp != comparand);
            }
            // Delegate.Remove drops the last occurrence of value. If the handler was never added,
            // the result equals comparand, the exchange succeeds and the list is unchanged.
            // Removing the only handler stores null.
            remove {
                PropertyChangedEventHandler ShapeChangedEventTemp = ShapeChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = ShapeChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    ShapeChangedEventTemp = Interlocked.CompareExchange(ref ShapeChangedEvent, value2, comparand);
                }
                while (ShapeChangedEventTemp != comparand);
            }
        } 

        /// <summary>
        /// The default is written as 1.0 because metadata defaults must match the registered type
        /// exactly; an int literal 1 would make Register throw ArgumentException when the static
        /// fields are initialised.
        /// </summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(PointStyle),
                new PropertyMetadata(1.0, OnWidthPropertyChanged));
        /// <summary>
        /// No validation or coercion callback is registered, so zero, negative values, NaN and
        /// infinity are all stored as given.
        /// </summary>
        public double Width { 
            get { 
                return (double)GetValue(WidthProperty); 
            }
            set { 
                SetValue(WidthProperty, value); 
            }
        }
        /// <summary>
        /// For example, changing Width from 1.0 to 3.0 calls this with old 1.0 and new 3.0; setting
        /// it to 3.0 again calls nothing, because the effective value did not change.
        /// </summary>
        private static void OnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            sender.OnWidthPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Subscribers receive only the name "Width" and must read Width for the new value.
        /// </summary>
        private void OnWidthPropertyChanged(double oldValue, double newValue) {
            try {
                if (WidthChangedEvent != null) WidthChangedEvent(this, new PropertyChangedEventArgs("Width"));
            } catch (Exception) {
                throw;
            }            
        }
        /// <summary>
        /// Same lock-free pattern as ShapeChanged: snapshot, build a new list, then publish it only
        /// if no other thread replaced the field meanwhile.
        /// </summary>
        public event PropertyChangedEventHandler WidthChanged {
            add {
                PropertyChangedEventHandler WidthChangedEventTemp = WidthChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = WidthChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    WidthChangedEventTemp = Interlocked.CompareExchange(ref WidthChangedEvent, value2, comparand);    
                }
                while (WidthChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler WidthChangedEventTemp = WidthChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = WidthChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    WidthChangedEventTemp = Interlocked.CompareExchange(ref WidthChangedEvent, value2, comparand);
                }
                while (WidthChangedEventTemp != comparand);
            }
        } 

        /// <summary>
        /// As with Width, the default must be the double 1.0 to match the registered type.
        /// </summary>
        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(PointStyle),
                new PropertyMetadata(1.0, OnHeightPropertyChanged));
        /// <summary>
        /// Any double is accepted, including zero or negative values.
        /// </summary>
        public double Height { 
            get { 
                return (double)GetValue(HeightProperty); 
            }
            set { 
                SetValue(HeightProperty, value); 
            }
        }
        /// <summary>
        /// Only runs when Height's effective value changes, so assigning the current value raises
        /// no event.
        /// </summary>
        private static void OnHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            sender.OnHeightPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Exceptions from handlers propagate to the caller of the Height setter.
        /// </summary>
        private void OnHeightPropertyChanged(double oldValue, double newValue) {
            try {
                if (HeightChangedEvent != null) HeightChangedEvent(this, new PropertyChangedEventArgs("Height"));
            } catch (Exception) {
                throw;
            }        
        }
        /// <summary>
        /// Handlers added here are not carried over to clones made through CreateInstanceCore.
        /// </summary>
        public event PropertyChangedEventHandler HeightChanged {
            add {
                PropertyChangedEventHandler HeightChangedEventTemp = HeightChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = HeightChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    HeightChangedEventTemp = Interlocked.CompareExchange(ref HeightChangedEvent, value2, comparand);    
                }
                while (HeightChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler HeightChangedEventTemp = HeightChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = HeightChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    HeightChangedEventTemp = Interlocked.CompareExchange(ref HeightChangedEvent, value2, comparand);
                }
                while (HeightChangedEventTemp != comparand);
            }
        } 


        /// <summary>
        /// The registered default is Transparent, but the constructor sets White. An instance
        /// therefore reads White unless ClearValue removes the local value, after which it falls
        /// back to Transparent and raises ColorChanged.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(PointStyle),
                new PropertyMetadata(Color.Transparent, OnColorPropertyChanged));
        /// <summary>
        /// The value is a System.Drawing.Color struct, stored boxed in the property system.
        /// </summary>
        public Color Color { 
            get { 
                return (Color)GetValue(ColorProperty); 
            }
            set { 
                SetValue(ColorProperty, value); 
            }
        }
        /// <summary>
        /// System.Drawing.Color equality also compares the color's name and state. Changing
        /// Color.White to Color.FromArgb(255, 255, 255, 255) counts as a change and reaches this
        /// callback, even though the channel values match.
        /// </summary>
        private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (Color)e.OldValue;
            var newValue = (Color)e.NewValue;
            sender.OnColorPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Handlers get only the name "Color"; the old color is not available to them.
        /// </summary>
        private void OnColorPropertyChanged(Color oldValue, Color newValue) {
            try {
                if (ColorChangedEvent != null) ColorChangedEvent(this, new PropertyChangedEventArgs("Color"));
            } catch (Exception) {
                throw;
            }         
        }
        /// <summary>
        /// Attaching the same handler twice means ColorChanged invokes it twice per change until it
        /// is removed twice.
        /// </summary>
        public event PropertyChangedEventHandler ColorChanged {
            add {
                PropertyChangedEventHandler ColorChangedEventTemp = ColorChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = ColorChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    ColorChangedEventTemp = Interlocked.CompareExchange(ref ColorChangedEvent, value2, comparand);    
                }
                while (ColorChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler ColorChangedEventTemp = ColorChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = ColorChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    ColorChangedEventTemp = Interlocked.CompareExchange(ref ColorChangedEvent, value2, comparand);
                }
                while (ColorChangedEventTemp != comparand);
            }
        }

        /// <summary>
        /// 0.0 is typed as double to match the registered type; no unit or range is enforced, so
        /// 720 or -45 are stored as given.
        /// </summary>
        public static readonly DependencyProperty AngleProperty =
            DependencyProperty.Register("Angle", typeof(double), typeof(PointStyle),
                new PropertyMetadata(0.0, OnAnglePropertyChanged));
        public double Angle { 
            get { 
                return (double)GetValue(AngleProperty); 
            }
            set { 
                SetValue(AngleProperty, value); 
            }
        }
        /// <summary>
        /// Unboxing to double is sound because the property's registered type is double.
        /// </summary>
        private static void OnAnglePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            sender.OnAnglePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Raises AngleChanged with the name "Angle" on the thread that set the value.
        /// </summary>
        private void OnAnglePropertyChanged(double oldValue, double newValue) {
            try {
                if (AngleChangedEvent != null) AngleChangedEvent(this, new PropertyChangedEventArgs("Angle"));
            } catch (Exception) {
                throw;
            }             
        }
        /// <summary>
        /// Same compare-and-swap loop as the other events; a failed exchange repeats with the newer
        /// delegate.
        /// </summary>
        public event PropertyChangedEventHandler AngleChanged {
            add {
                PropertyChangedEventHandler AngleChangedEventTemp = AngleChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = AngleChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    AngleChangedEventTemp = Interlocked.CompareExchange(ref AngleChangedEvent, value2, comparand);    
                }
                while (AngleChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler AngleChangedEventTemp = AngleChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = AngleChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    AngleChangedEventTemp = Interlocked.CompareExchange(ref AngleChangedEvent, value2, comparand);
                }
                while (AngleChangedEventTemp != comparand);
            }
        } 

        /// <summary>
        /// Like Color, the registered default is Transparent while the constructor sets White, so
        /// clearing the local value makes it read Transparent.
        /// </summary>
        public static readonly DependencyProperty BorderColorProperty =
            DependencyProperty.Register("BorderColor", typeof(Color), typeof(PointStyle), 
                new PropertyMetadata(Color.Transparent, OnBorderColorPropertyChanged));
        public Color BorderColor { 
            get { 
                return (Color)GetValue(BorderColorProperty); 
            }
            set { 
                SetValue(BorderColorProperty, value); 
            }
        }
        /// <summary>
        /// Reached only when BorderColor's effective value differs by System.Drawing.Color
        /// equality.
        /// </summary>
        private static void OnBorderColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (Color)e.OldValue;
            var newValue = (Color)e.NewValue;
            sender.OnBorderColorPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Exceptions from BorderColorChanged handlers propagate to whoever set BorderColor.
        /// </summary>
        private void OnBorderColorPropertyChanged(Color oldValue, Color newValue) {
            try {
                if (BorderColorChangedEvent != null) BorderColorChangedEvent(this, new PropertyChangedEventArgs("BorderColor"));
            } catch (Exception) {
                throw;
            }        
        }
        /// <summary>
        /// Removing a handler that was never added leaves the subscriber list unchanged.
        /// </summary>
        public event PropertyChangedEventHandler BorderColorChanged {
            add {
                PropertyChangedEventHandler BorderColorChangedEventTemp = BorderColorChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BorderColorChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    BorderColorChangedEventTemp = Interlocked.CompareExchange(ref BorderColorChangedEvent, value2, comparand);    
                }
                while (BorderColorChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler BorderColorChangedEventTemp = BorderColorChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BorderColorChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    BorderColorChangedEventTemp = Interlocked.CompareExchange(ref BorderColorChangedEvent, value2, comparand);
                }
                while (BorderColorChangedEventTemp != comparand);
            }
        }

        /// <summary>
        /// The default 1.0 matches the value the constructor sets, so that assignment raises no
        /// callback.
        /// </summary>
        public static readonly DependencyProperty BorderWidthProperty =
            DependencyProperty.Register("BorderWidth", typeof(double), typeof(PointStyle),
                new PropertyMetadata(1.0, OnBorderWidthPropertyChanged));
        /// <summary>
        /// No range check, so a zero or negative border width is kept as given.
        /// </summary>
        public double BorderWidth { 
            get { 
                return (double)GetValue(BorderWidthProperty); 
            }
            set { 
                SetValue(BorderWidthProperty, value); 
            }
        }
        /// <summary>
        /// Forwards only when BorderWidth's effective value has changed.
        /// </summary>
        private static void OnBorderWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            sender.OnBorderWidthPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Handlers must read BorderWidth themselves; only the property name is passed.
        /// </summary>
        private void OnBorderWidthPropertyChanged(double oldValue, double newValue) {
            try {
                if (BorderWidthChangedEvent != null) BorderWidthChangedEvent(this, new PropertyChangedEventArgs("BorderWidth"));
            } catch (Exception) {
                throw;
            }        
        }
        /// <summary>
        /// Lock-free add and remove, as for the other events.
        /// </summary>
        public event PropertyChangedEventHandler BorderWidthChanged {
            add {
                PropertyChangedEventHandler BorderWidthChangedEventTemp = BorderWidthChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BorderWidthChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    BorderWidthChangedEventTemp = Interlocked.CompareExchange(ref BorderWidthChangedEvent, value2, comparand);    
                }
                while (BorderWidthChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler BorderWidthChangedEventTemp = BorderWidthChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BorderWidthChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    BorderWidthChangedEventTemp = Interlocked.CompareExchange(ref BorderWidthChangedEvent, value2, comparand);
                }
                while (BorderWidthChangedEventTemp != comparand);
            }
        } 

        /// <summary>
        /// The string is stored as given, and its default is null; nothing in this class checks
        /// what it refers to.
        /// </summary>
        public static readonly DependencyProperty BitmapImageProperty =
            DependencyProperty.Register("BitmapImage", typeof(string), typeof(PointStyle),
                new PropertyMetadata(null, OnBitmapImagePropertyChanged));
        /// <summary>
        /// The value can be null or empty; callers reading it must handle both.
        /// </summary>
        public string BitmapImage { 
            get {
                return (string)GetValue(BitmapImageProperty);
            }
            set {
                SetValue(BitmapImageProperty, value);
            }
        }
        /// <summary>
        /// On the first assignment oldValue is null; casting null to string is valid, so this does
        /// not throw.
        /// </summary>
        private static void OnBitmapImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (string)e.OldValue;
            var newValue = (string)e.NewValue;
            sender.OnBitmapImagePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// This method is protected, so a derived class can call it to raise BitmapImageChanged
        /// without the value changing; both arguments are ignored.
        /// </summary>
        protected void OnBitmapImagePropertyChanged(string oldValue, string newValue) {
            try {
                // The event args carry only "BitmapImage", not the old or new string.
                if (BitmapImageChangedEvent != null) BitmapImageChangedEvent(this, new PropertyChangedEventArgs("BitmapImage"));
            } catch (Exception) {
                throw;
            }            
        }
        /// <summary>
        /// Handlers are held in BitmapImageChangedEvent and updated with the same compare-and-swap
        /// loop.
        /// </summary>
        public event PropertyChangedEventHandler BitmapImageChanged {
            add {
                PropertyChangedEventHandler BitmapImageChangedEventTemp = BitmapImageChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BitmapImageChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    BitmapImageChangedEventTemp = Interlocked.CompareExchange(ref BitmapImageChangedEvent, value2, comparand);    
                }
                while (BitmapImageChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler BitmapImageChangedEventTemp = BitmapImageChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BitmapImageChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    BitmapImageChangedEventTemp = Interlocked.CompareExchange(ref BitmapImageChangedEvent, value2, comparand);
                }
                while (BitmapImageChangedEventTemp != comparand);
            }
        } 

        /// <summary>
        /// The default 255 is an int to match the registered type. No validation is registered, so
        /// values outside 0 to 255 are stored unchanged.
        /// </summary>
        public static readonly DependencyProperty BitmapAlphaLevelProperty =
            DependencyProperty.Register("BitmapAlphaLevel", typeof(int), typeof(PointStyle), 
                new PropertyMetadata(255, OnBitmapAlphaLevelPropertyChanged));
        public int BitmapAlphaLevel {
            get {
                return (int)GetValue(BitmapAlphaLevelProperty);
            }
            set {
                SetValue(BitmapAlphaLevelProperty, value);
            }
        }
        /// <summary>
        /// The int unboxing is sound because the property is registered as int.
        /// </summary>
        private static void OnBitmapAlphaLevelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            sender.OnBitmapAlphaLevelPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Protected like the BitmapImage method, and the old and new values are not forwarded.
        /// </summary>
        protected void OnBitmapAlphaLevelPropertyChanged(int oldValue, int newValue) {
            try {
                if (BitmapAlphaLevelChangedEvent != null) BitmapAlphaLevelChangedEvent(this, new PropertyChangedEventArgs("BitmapAlphaLevel"));
            } catch (Exception) {
                throw;
            }            
        }
        /// <summary>
        /// Same lock-free subscription as the other events.
        /// </summary>
        public event PropertyChangedEventHandler BitmapAlphaLevelChanged {
            add {
                PropertyChangedEventHandler BitmapAlphaLevelChangedEventTemp = BitmapAlphaLevelChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BitmapAlphaLevelChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    BitmapAlphaLevelChangedEventTemp = Interlocked.CompareExchange(ref BitmapAlphaLevelChangedEvent, value2, comparand);    
                }
                while (BitmapAlphaLevelChangedEventTemp != comparand);
            }
            remove {
                PropertyChangedEventHandler BitmapAlphaLevelChangedEventTemp = BitmapAlphaLevelChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BitmapAlphaLevelChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    BitmapAlphaLevelChangedEventTemp = Interlocked.CompareExchange(ref BitmapAlphaLevelChangedEvent, value2, comparand);
                }
                while (BitmapAlphaLevelChangedEventTemp != comparand);
            }
        } 

        /// <summary>
        /// The change callback is BitmapImageTintColorPropertyChanged, without the On prefix used
        /// by the other static callbacks. The constructor does not set this property, so new
        /// instances read the registered default White.
        /// </summary>
        public static readonly DependencyProperty BitmapImageTintColorProperty =
            DependencyProperty.Register("BitmapImageTintColor", typeof(Color), typeof(PointStyle), 
                new PropertyMetadata(Color.White, BitmapImageTintColorPropertyChanged));
        public Color BitmapImageTintColor {
            get {
                return (Color)GetValue(BitmapImageTintColorProperty);
            }
            set {
                SetValue(BitmapImageTintColorProperty, value);
            }
        }
        /// <summary>
        /// Forwards to the protected instance method only when the tint color's effective value
        /// changes.
        /// </summary>
        private static void BitmapImageTintColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var sender = (PointStyle)d;
            var oldValue = (Color)e.OldValue;
            var newValue = (Color)e.NewValue;
            sender.OnBitmapImageTintColorPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Exceptions from BitmapImageTintColorChanged handlers propagate to the code that set the
        /// tint.
        /// </summary>
        protected void OnBitmapImageTintColorPropertyChanged(Color oldValue, Color newValue) {
            try {
                if (BitmapImageTintColorChangedEvent != null) BitmapImageTintColorChangedEvent(this, new PropertyChangedEventArgs("BitmapImageTintColor"));
            } catch (Exception) {
                throw;
            }            
        }
        /// <summary>
        /// As with every event here, handlers are not copied to clones and run on the thread that
        /// set the property.
        /// </summary>
        public event PropertyChangedEventHandler BitmapImageTintColorChanged {
            add {
                PropertyChangedEventHandler BitmapImageTintColorChangedEventTemp = BitmapImageTintColorChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BitmapImageTintColorChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    BitmapImageTintColorChangedEventTemp = Interlocked.CompareExchange(ref BitmapImageTintColorChangedEvent, value2, comparand);    
                }
                while (BitmapImageTintColorChangedEventTemp != comparand);
            }
            // If another thread swaps the list between snapshot and exchange, the removal is
            // retried on the newer list, so neither update is lost.
            remove {
                PropertyChangedEventHandler BitmapImageTintColorChangedEventTemp = BitmapImageTintColorChangedEvent;
                PropertyChangedEventHandler comparand;
                do {
                    comparand = BitmapImageTintColorChangedEventTemp;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    BitmapImageTintColorChangedEventTemp = Interlocked.CompareExchange(ref BitmapImageTintColorChangedEvent, value2, comparand);
                }
                while (BitmapImageTintColorChangedEventTemp != comparand);
            }
        } 
    }
}
