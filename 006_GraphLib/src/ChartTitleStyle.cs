/*
 * Holds the settings of a chart title (its text, alignment, X and Y offsets and mouse behaviour)
 * as WPF dependency properties on top of the inherited label style. Every property follows the
 * same chain. The CLR wrapper calls SetValue, and WPF invokes the registered static callback when
 * the effective value changes. The callback casts the sender and the old and new values and hands
 * them to an instance method, which raises that property's own change event with the property
 * name. Consumers listen to these separate per-property events rather than to one shared
 * PropertyChanged event.
 */
using GraphLib.Common;
using System;
using System.ComponentModel;
using System.Windows;

namespace GraphLib
{
    public class ChartTitleStyle : LabelStyle
    {
        /// <summary>
        /// Registered with a null default, so if an instance's local value is cleared it reports
        /// null, not the empty string the constructor assigns.
        /// </summary>
        public static readonly DependencyProperty TextProperty =

            DependencyProperty.Register("Text", typeof(string), typeof(ChartTitleStyle),

                new PropertyMetadata(null, new PropertyChangedCallback(OnTextPropertyChanged)));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// WPF calls this only when the effective value actually changes, so assigning the same
        /// text again raises nothing. Here d is the instance being changed, and the string casts
        /// hold because the property is registered with type string.
        /// </summary>
        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;
            source.OnTextPropertyChanged(oldValue, newValue);
        }

        private void OnTextPropertyChanged(string oldValue, string newValue)
        {
            // An exception thrown by any subscriber is rethrown unchanged. It surfaces at the
            // SetValue call that made the change, and later subscribers in the delegate list are
            // not called.
            try
            {
                // Copying the delegate to a local before the null check means that if a subscriber
                // detaches on another thread between the check and the call, the code never
                // invokes a null delegate.
                PropertyChangedEventHandler handler = this.TextChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Text"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Raised once for each effective change of Text, with "Text" as the property name; the old
        /// and new strings are not passed on to subscribers.
        /// </summary>
        public event PropertyChangedEventHandler TextChanged;

        /// <summary>
        /// Defaults to TopCenter, the same value the constructor assigns, so that assignment
        /// changes nothing and triggers no callback.
        /// </summary>
        public static readonly DependencyProperty AlignmentProperty =

            DependencyProperty.Register("Alignment", typeof(ChartTitleAlignment), typeof(ChartTitleStyle),

                new PropertyMetadata(ChartTitleAlignment.TopCenter,

                    new PropertyChangedCallback(OnAlignmentPropertyChanged)));

        public ChartTitleAlignment Alignment
        {
            get { return (ChartTitleAlignment)GetValue(AlignmentProperty); }
            set { SetValue(AlignmentProperty, value); }
        }

        private static void OnAlignmentPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            ChartTitleAlignment oldValue = (ChartTitleAlignment)e.OldValue;
            ChartTitleAlignment newValue = (ChartTitleAlignment)e.NewValue;
            source.OnAlignmentPropertyChanged(oldValue, newValue);
        }

        private void OnAlignmentPropertyChanged(ChartTitleAlignment oldValue, ChartTitleAlignment newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.AlignmentChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Alignment"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler AlignmentChanged;

        /// <summary>
        /// A plain integer with default 0 and no validation or coercion, so negative offsets are
        /// accepted as given.
        /// </summary>
        public static readonly DependencyProperty OffsetXProperty =

            DependencyProperty.Register("OffsetX", typeof(int), typeof(ChartTitleStyle),

                new PropertyMetadata(0, new PropertyChangedCallback(OnOffsetXPropertyChanged)));

        public int OffsetX
        {
            get { return (int)GetValue(OffsetXProperty); }
            set { SetValue(OffsetXProperty, value); }
        }

        private static void OnOffsetXPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            source.OnOffsetXPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetXPropertyChanged(int oldValue, int newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.OffsetXChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("OffsetX"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler OffsetXChanged;

        /// <summary>
        /// Registered like OffsetX (integer, default 0, no range check), and its handler raises
        /// only OffsetYChanged.
        /// </summary>
        public static readonly DependencyProperty OffsetYProperty =

            DependencyProperty.Register("OffsetY", typeof(int), typeof(ChartTitleStyle),

                new PropertyMetadata(0, new PropertyChangedCallback(OnOffsetYPropertyChanged)));

        public int OffsetY
        {
            get { return (int)GetValue(OffsetYProperty); }
            set { SetValue(OffsetYProperty, value); }
        }

        private static void OnOffsetYPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            source.OnOffsetYPropertyChanged(oldValue, newValue);
        }

        private void OnOffsetYPropertyChanged(int oldValue, int newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.OffsetYChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("OffsetY"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler OffsetYChanged;

        /// <summary>
        /// Defaults to false, matching the constructor, so a new instance starts with mouse
        /// interaction off and no change is reported for it.
        /// </summary>
        public static readonly DependencyProperty MouseInteractionProperty =

            DependencyProperty.Register("MouseInteraction", typeof(bool), typeof(ChartTitleStyle),

                new PropertyMetadata(false, new PropertyChangedCallback(OnMouseInteractionPropertyChanged)));

        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }

        private static void OnMouseInteractionPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            source.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Protected and virtual, unlike the Text, Alignment and offset handlers. A subclass that
        /// overrides it must call the base method, or MouseInteractionChanged will no longer be
        /// raised.
        /// </summary>
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.MouseInteractionChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MouseInteraction"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler MouseInteractionChanged;

        public static readonly DependencyProperty MouseHighlightProperty =

            DependencyProperty.Register("MouseHighlight", typeof(MouseOverHighlight), typeof(ChartTitleStyle),

                new PropertyMetadata(MouseOverHighlight.None, new PropertyChangedCallback(OnMouseHighlightPropertyChanged)));

        public MouseOverHighlight MouseHighlight
        {
            get { return (MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }

        private static void OnMouseHighlightPropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            MouseOverHighlight oldValue = (MouseOverHighlight)e.OldValue;
            MouseOverHighlight newValue = (MouseOverHighlight)e.NewValue;
            source.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Overridable in the same way as the mouse interaction handler; an override that skips the
        /// base call silences MouseHighlightChanged.
        /// </summary>
        protected virtual void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.MouseHighlightChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MouseHighlight"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler MouseHighlightChanged;

        /// <summary>
        /// The metadata default is true but the constructor sets false. A new instance therefore
        /// reports false, while ClearValue(MoveByMouseProperty) would turn it back to true.
        /// </summary>
        public static readonly DependencyProperty MoveByMouseProperty =

            DependencyProperty.Register("MoveByMouse", typeof(bool), typeof(ChartTitleStyle),

                new PropertyMetadata(true, new PropertyChangedCallback(OnMoveByMousePropertyChanged)));

        public bool MoveByMouse
        {
            get { return (bool)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }

        private static void OnMoveByMousePropertyChanged(DependencyObject d,

            DependencyPropertyChangedEventArgs e)
        {
            ChartTitleStyle source = (ChartTitleStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            source.OnMoveByMousePropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// The constructor moves this value from true to false, so this method runs during
        /// construction. A subclass override therefore executes inside the base constructor, before
        /// the subclass's own constructor body has run.
        /// </summary>
        protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = this.MoveByMouseChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MoveByMouse"));
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public event PropertyChangedEventHandler MoveByMouseChanged;
        /// <summary>
        /// Assigns local values, which take precedence over the metadata defaults. Only the Text
        /// assignment (null to "") and the MoveByMouse assignment (true to false) change an
        /// effective value and reach their callbacks; the other three match their defaults. Outside
        /// code cannot have subscribed yet, so these assignments deliver no events to anyone.
        /// </summary>
        public ChartTitleStyle()
        {
            Text = "";
            Alignment = ChartTitleAlignment.TopCenter;
            MouseInteraction = false;
            MouseHighlight = MouseOverHighlight.None;
            MoveByMouse = false;
        }
    }
}
