/*
 * Holds the settings for colouring around reference lines as dependency properties on a Freezable:
 * an upper and a lower ID string, an upper and a lower StandardLine, a System.Drawing colour for
 * each side, and an Enable flag. Every property follows the same path. A static callback
 * registered with the property casts the sender and the old and new values, then calls an instance
 * method, which raises that property's own event carrying the property name. Nothing here links
 * the properties to one another or validates them. Each value is only stored and announced, so
 * keeping an ID consistent with its line or colour is left to the code that sets them.
 */
using System;
using System.Drawing;
using System.Windows;
using System.ComponentModel;

namespace GraphLib.Series
{
    /// <summary>
    /// 基準線の色の操作クラスです。
    /// </summary>
    public class StandardProcess : Freezable
    {
        /// <summary>
        /// Freezable uses this factory when cloning. The fresh instance is built by the
        /// constructor, and then the stored dependency property values are copied in. Event
        /// subscriptions are plain CLR delegates and are not carried over to the copy.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new StandardProcess();
        }

        /// <summary>
        /// Every value assigned here equals the default in its registration: null IDs and lines,
        /// Transparent colours and false. As a result, none of the change callbacks fire during
        /// construction, and no event can reach a subscriber anyway, since none can exist yet.
        /// </summary>
        public StandardProcess()
        {
            this.UpperStandardID = null;
            this.LowerStandardID = null;
            this.UpperStandard = null;
            this.LowerStandard = null;
            // Color here is the System.Drawing struct, not the WPF media colour. Transparent is
            // also its registered default.
            this.UpperColor = Color.Transparent;
            this.LowerColor = Color.Transparent;
            this.Enable = false;
        }
        /// <summary>
        /// 上基準ID
        /// </summary>
        public string UpperStandardID
        {
            get { return (string)GetValue(UpperStandardIDProperty); }
            set { SetValue(UpperStandardIDProperty, value); }
        }
        /// <summary>
        /// Null default: the first real assignment arrives with a null old value, which the string
        /// cast in the callback accepts.
        /// </summary>
        public static readonly DependencyProperty UpperStandardIDProperty = DependencyProperty.Register(
            "UpperStandardID", typeof(string), typeof(StandardProcess),
            new PropertyMetadata(null,
                  new PropertyChangedCallback(OnUpperStandardIDPropertyChanged)));
        /// <summary>
        /// Runs only when the effective value actually changes. Assigning the same string again
        /// does not reach the instance handler or the event.
        /// </summary>
        private static void OnUpperStandardIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;
            p.OnUpperStandardIDPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Reads the event into a local before the null test, so the delegate tested is the one
        /// invoked. An exception from a handler is rethrown to whoever called the setter.
        /// </summary>
        private void OnUpperStandardIDPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.UpperStandardIDChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("UpperStandardID"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raised with this StandardProcess as sender and "UpperStandardID" as the name. The new
        /// value is already stored when handlers run.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler UpperStandardIDChanged;



        /// <summary>
        /// 下基準ID
        /// </summary>
        public string LowerStandardID
        {
            get { return (string)GetValue(LowerStandardIDProperty); }
            set { SetValue(LowerStandardIDProperty, value); }
        }
        public static readonly DependencyProperty LowerStandardIDProperty = DependencyProperty.Register(
         "LowerStandardID", typeof(string), typeof(StandardProcess),
         new PropertyMetadata(null,
               new PropertyChangedCallback(OnLowerStandardIDPropertyChanged)));
        private static void OnLowerStandardIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;
            p.OnLowerStandardIDPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Declared protected, so a derived class can call it directly. Doing so raises
        /// LowerStandardIDChanged without changing the stored ID, just as a real change would.
        /// </summary>
        protected void OnLowerStandardIDPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.LowerStandardIDChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("LowerStandardID"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler LowerStandardIDChanged;

        /// <summary>
        /// 上基準
        /// </summary>
        public StandardLine UpperStandard
        {
            get { return (StandardLine)GetValue(UpperStandardProperty); }
            set { SetValue(UpperStandardProperty, value); }
        }
        /// <summary>
        /// Stores a StandardLine reference with a null default. A fresh instance has no upper line
        /// until one is assigned, and the first callback sees a null old value.
        /// </summary>
        public static readonly DependencyProperty UpperStandardProperty = DependencyProperty.Register(
         "UpperStandard", typeof(StandardLine), typeof(StandardProcess),
         new PropertyMetadata(null,
               new PropertyChangedCallback(OnUpperStandardPropertyChanged)));
        private static void OnUpperStandardPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            StandardLine oldValue = (StandardLine)e.OldValue;
            StandardLine newValue = (StandardLine)e.NewValue;
            p.OnUpperStandardPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Same path as the ID handlers: the event is copied to a local, checked, and raised with
        /// the name "UpperStandard". Handler exceptions propagate to the setter's caller.
        /// </summary>
        private void OnUpperStandardPropertyChanged(StandardLine oldValue, StandardLine newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.UpperStandardChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("UpperStandard"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler UpperStandardChanged;
        
        /// <summary>
        /// 下基準
        /// </summary>
        public StandardLine LowerStandard
        {
            get { return (StandardLine)GetValue(LowerStandardProperty); }
            set { SetValue(LowerStandardProperty, value); }
        }
        public static readonly DependencyProperty LowerStandardProperty = DependencyProperty.Register(
          "LowerStandard", typeof(StandardLine), typeof(StandardProcess),
          new PropertyMetadata(null,
                new PropertyChangedCallback(OnLowerStandardPropertyChanged)));
        private static void OnLowerStandardPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            StandardLine oldValue = (StandardLine)e.OldValue;
            StandardLine newValue = (StandardLine)e.NewValue;
            p.OnLowerStandardPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Protected like the lower ID and colour handlers, so a subclass can raise
        /// LowerStandardChanged itself without assigning a new line.
        /// </summary>
        protected void OnLowerStandardPropertyChanged(StandardLine oldValue, StandardLine newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.LowerStandardChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("LowerStandard"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler LowerStandardChanged;


        /// <summary>
        /// 上色
        /// </summary>
        public Color UpperColor
        {
            get { return (Color)GetValue(UpperColorProperty); }
            set { SetValue(UpperColorProperty, value); }
        }
        /// <summary>
        /// Because Color is a value type, the registered default is a boxed Transparent. The
        /// property can never hold null, since SetValue rejects null for a value-typed property, so
        /// the unboxing casts in the callback always have a value to unbox.
        /// </summary>
        public static readonly DependencyProperty UpperColorProperty = DependencyProperty.Register(
         "UpperColor", typeof(Color), typeof(StandardProcess),
         new PropertyMetadata(Color.Transparent,
               new PropertyChangedCallback(OnUpperColorPropertyChanged)));
        /// <summary>
        /// Example: setting UpperColor to Red on a fresh instance gives an old value of Transparent
        /// and a new value of Red, and raises UpperColorChanged once. Setting Red again compares
        /// equal and raises nothing.
        /// </summary>
        private static void OnUpperColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;
            p.OnUpperColorPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Protected, so a derived class may raise UpperColorChanged directly. The stored colour is
        /// untouched when it does.
        /// </summary>
        protected void OnUpperColorPropertyChanged(Color oldValue, Color newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.UpperColorChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("UpperColor"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler UpperColorChanged;
        /// <summary>
        /// 下色
        /// </summary>
        public Color LowerColor
        {
            get { return (Color)GetValue(LowerColorProperty); }
            set { SetValue(LowerColorProperty, value); }
        }
        public static readonly DependencyProperty LowerColorProperty = DependencyProperty.Register(
        "LowerColor", typeof(Color), typeof(StandardProcess),
        new PropertyMetadata(Color.Transparent,
              new PropertyChangedCallback(OnLowerColorPropertyChanged)));
        /// <summary>
        /// Mirrors the upper colour callback. Both values unbox to Color because the property
        /// always holds a Color.
        /// </summary>
        private static void OnLowerColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            Color oldValue = (Color)e.OldValue;
            Color newValue = (Color)e.NewValue;
            p.OnLowerColorPropertyChanged(oldValue, newValue);
        }

        protected void OnLowerColorPropertyChanged(Color oldValue, Color newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.LowerColorChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("LowerColor"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler LowerColorChanged;

        
        /// <summary>
        /// 有効
        /// </summary>
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }
        /// <summary>
        /// Defaults to false, matching the constructor, so a fresh instance reports disabled
        /// without ever raising EnableChanged.
        /// </summary>
        public static readonly DependencyProperty EnableProperty = DependencyProperty.Register(
      "Enable", typeof(bool), typeof(StandardProcess),
      new PropertyMetadata(false,
            new PropertyChangedCallback(OnEnablePropertyChanged)));
        private static void OnEnablePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StandardProcess p = (StandardProcess)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            p.OnEnablePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Raises EnableChanged with the name "Enable" once the new flag is stored. Like the other
        /// handlers, it rethrows anything a subscriber throws.
        /// </summary>
        private void OnEnablePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.EnableChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Enable"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Each of the seven properties has its own event like this one, so a listener that needs
        /// every change must subscribe to each event separately.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler EnableChanged;


    }
}
