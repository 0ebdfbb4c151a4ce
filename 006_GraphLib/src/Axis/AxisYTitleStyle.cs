/*
 * Holds the settings for a Y-axis title as WPF dependency properties: its text, horizontal and
 * vertical alignment, two alignment numbers, distance to the axis, and mouse behaviour. Each
 * property follows the same chain. The CLR wrapper calls GetValue or SetValue, and the property
 * system calls the static callback when the effective value changes. That callback casts the owner
 * and forwards the old and new values to an instance method, which raises the property's own
 * PropertyChangedEventHandler event with the property name. Listeners subscribe to the
 * per-property events (TextChanged, MoveByMouseChanged and so on) rather than to a shared
 * PropertyChanged event.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;

namespace GraphLib.Axis
{
    /// <summary>
    /// All state lives in the dependency property store inherited through LabelStyle, so every
    /// value goes through GetValue and SetValue and obeys property-system precedence.
    /// </summary>
    public class AxisYTitleStyle : GraphLib.Common.LabelStyle
    {

        #region constructors
        /// <summary>
        /// Creates empty axis title style
        /// </summary>
        public AxisYTitleStyle()
            : base()
        {
            // The Text metadata default is null, so this assignment makes a new instance report an
            // empty string. It also gives Text a local value, so ClearValue(TextProperty) would
            // bring back null, not "".
            this.Text = "";

            // These four values equal their metadata defaults, so the effective values do not
            // change and no change events are raised. They still store local values, and a local
            // value takes precedence over lower-precedence sources such as style setters.
            this.HorizontalAlignment = AxisYAlignmentHori.Center;
            this.VerticalAlignment = AxisYAlignmentVert.Center;
            this.MouseInteraction = false;
            this.MouseHighlight = GraphLib.Common.MouseOverHighlight.None;
            this.MoveByMouse = false;
        }
        #endregion


        #region properties
        #region general
        /// <summary>
        /// Gets or sets the text of the title
        /// </summary>
        public string Text
        {
            // The cast is safe because the property is registered as string; an unset Text returns
            // the null default from the metadata.
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        /// <summary>
        /// Registered with AxisYTitleStyle as owner, so the property system only calls
        /// OnTextPropertyChanged for instances of this class or a derived class. That is why the
        /// unchecked cast inside the callback holds.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AxisYTitleStyle),
            new PropertyMetadata(null, OnTextPropertyChanged));
        /// <summary>
        /// The property system calls this only when the effective value actually changes. Assigning
        /// the same string twice raises TextChanged once.
        /// </summary>
        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (string)e.OldValue;
            var newValue = (string)e.NewValue;
            inst.OnTextPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// The old and new values reach this method, but the event passes on only the property
        /// name. Subscribers must read Text again to see the new value.
        /// </summary>
        private void OnTextPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                // The delegate is copied to a local before the null check, so a subscriber
                // removing itself between the check and the call cannot cause a null reference.
                PropertyChangedEventHandler handler = TextChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Text"));
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace. An exception from any
                // Text subscriber therefore escapes through SetValue to the code that assigned
                // Text.
                throw;
            }
        }
        /// <summary>
        /// Raised once for each effective change of Text, with this style as sender and "Text" as
        /// the property name.
        /// </summary>
        public event PropertyChangedEventHandler TextChanged;


        // properties >> general
        /// <summary>
        /// Gets or sets the horizontal alignment of the title
        /// </summary>
        public AxisYAlignmentHori HorizontalAlignment
        {
            get { return (AxisYAlignmentHori)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }
        /// <summary>
        /// The default is boxed as AxisYAlignmentHori.Center, matching the registered type exactly.
        /// A default of a different type would make Register throw when the class is first used.
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(AxisYAlignmentHori), typeof(AxisYTitleStyle),
            new PropertyMetadata(AxisYAlignmentHori.Center, OnHorizontalAlignmentPropertyChanged));
        private static void OnHorizontalAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (AxisYAlignmentHori)e.OldValue;
            var newValue = (AxisYAlignmentHori)e.NewValue;
            inst.OnHorizontalAlignmentPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Same pattern as Text: copy the delegate, invoke it with the property name, and let
        /// subscriber exceptions propagate to the setter's caller.
        /// </summary>
        private void OnHorizontalAlignmentPropertyChanged(AxisYAlignmentHori oldValue, AxisYAlignmentHori newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = HorizontalAlignmentChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("HorizontalAlignment"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler HorizontalAlignmentChanged;

        /// <summary>
        /// Gets or sets the vertical alignment of the title
        /// </summary>
        public AxisYAlignmentVert VerticalAlignment
        {
            get { return (AxisYAlignmentVert)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }
        /// <summary>
        /// The vertical alignment defaults to Center through the metadata, independent of the
        /// constructor's matching assignment.
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(AxisYAlignmentVert), typeof(AxisYTitleStyle),
            new PropertyMetadata(AxisYAlignmentVert.Center, OnVerticalAlignmentPropertyChanged));
        private static void OnVerticalAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (AxisYAlignmentVert)e.OldValue;
            var newValue = (AxisYAlignmentVert)e.NewValue;
            inst.OnVerticalAlignmentPropertyChanged(oldValue, newValue);
        }
        private void OnVerticalAlignmentPropertyChanged(AxisYAlignmentVert oldValue, AxisYAlignmentVert newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = VerticalAlignmentChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("VerticalAlignment"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler VerticalAlignmentChanged;

        /// <summary>
        /// Gets or sets the alignment value of the title
        /// </summary>
        public double AlignToValue
        {
            get { return (double)GetValue(AlignToValueProperty); }
            set { SetValue(AlignToValueProperty, value); }
        }
        /// <summary>
        /// The default is written as (double)0.0 because the metadata default must be a boxed
        /// double. A plain 0 would box an int and fail registration for a double property.
        /// </summary>
        public static readonly DependencyProperty AlignToValueProperty = DependencyProperty.Register("AlignToValue", typeof(double), typeof(AxisYTitleStyle),
            new PropertyMetadata((double)0.0, OnAlignToValuePropertyChanged));
        private static void OnAlignToValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            inst.OnAlignToValuePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// The event fires on any change of the double, including a change from 0.0 to -0.0 only if
        /// the property system sees the values as unequal. Subscribers get no old or new value in
        /// the arguments.
        /// </summary>
        private void OnAlignToValuePropertyChanged(double oldValue, double newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = AlignToValueChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("AlignToValue"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler AlignToValueChanged;

        /// <summary>
        /// Gets or sets the alignment coordinate of the title
        /// </summary>
        public double AlignToCoord
        {
            get { return (double)GetValue(AlignToCoordProperty); }
            set { SetValue(AlignToCoordProperty, value); }
        }
        /// <summary>
        /// The default is also a boxed double 0.0, so an instance that never sets AlignToCoord
        /// reads 0.0.
        /// </summary>
        public static readonly DependencyProperty AlignToCoordProperty = DependencyProperty.Register("AlignToCoord", typeof(double), typeof(AxisYTitleStyle),
            new PropertyMetadata((double)0.0, OnAlignToCoordPropertyChanged));
        private static void OnAlignToCoordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (double)e.OldValue;
            var newValue = (double)e.NewValue;
            inst.OnAlignToCoordPropertyChanged(oldValue, newValue);
        }
        private void OnAlignToCoordPropertyChanged(double oldValue, double newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = AlignToCoordChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("AlignToCoord"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler AlignToCoordChanged;

        /// <summary> Gets or sets distance from the axis
        /// </summary>
        public int DistanceToAxis
        {
            get { return (int)GetValue(DistanceToAxisProperty); }
            set { SetValue(DistanceToAxisProperty, value); }
        }
        /// <summary>
        /// Registered as int with a boxed int 0 default. Values are whole numbers, and the property
        /// system applies no range check, so negative distances are accepted and forwarded
        /// unchanged.
        /// </summary>
        public static readonly DependencyProperty DistanceToAxisProperty = DependencyProperty.Register("DistanceToAxis", typeof(int), typeof(AxisYTitleStyle),
            new PropertyMetadata((int)0, OnDistanceToAxisPropertyChanged));
        private static void OnDistanceToAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (int)e.OldValue;
            var newValue = (int)e.NewValue;
            inst.OnDistanceToAxisPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// The event is raised after the new int is already stored, so a handler that reads
        /// DistanceToAxis sees the new value.
        /// </summary>
        private void OnDistanceToAxisPropertyChanged(int oldValue, int newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = DistanceToAxisChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("DistanceToAxis"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler DistanceToAxisChanged;


        /// <summary>
        /// Gets or sets mouse interaction
        /// </summary>
        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }
        /// <summary>
        /// The default is false; the constructor sets false again as a local value, so there is no
        /// change from the default.
        /// </summary>
        public static readonly DependencyProperty MouseInteractionProperty = DependencyProperty.Register("MouseInteraction", typeof(bool), typeof(AxisYTitleStyle),
            new PropertyMetadata(false, OnMouseInteractionPropertyChanged));
        private static void OnMouseInteractionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            inst.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Unlike the general properties above, this handler is protected virtual. A derived class
        /// can react to the change, but an override that does not call the base method stops
        /// MouseInteractionChanged from being raised.
        /// </summary>
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = MouseInteractionChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MouseInteraction"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler MouseInteractionChanged;

        /// <summary>
        /// Gets or sets mouse highlight feature color in mouse over state.
        /// </summary>
        public GraphLib.Common.MouseOverHighlight MouseHighlight
        {
            get { return (GraphLib.Common.MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }
        /// <summary>
        /// The default is MouseOverHighlight.None, the same value the constructor assigns, so a new
        /// instance raises no MouseHighlightChanged.
        /// </summary>
        public static readonly DependencyProperty MouseHighlightProperty = DependencyProperty.Register("MouseHighlight", typeof(GraphLib.Common.MouseOverHighlight), typeof(AxisYTitleStyle),
            new PropertyMetadata(GraphLib.Common.MouseOverHighlight.None, OnMouseHighlightPropertyChanged));
        private static void OnMouseHighlightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (GraphLib.Common.MouseOverHighlight)e.OldValue;
            var newValue = (GraphLib.Common.MouseOverHighlight)e.NewValue;
            inst.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// This is a virtual hook like OnMouseInteractionPropertyChanged: overrides that skip the
        /// base call suppress MouseHighlightChanged, and subscriber exceptions still reach the code
        /// that set MouseHighlight.
        /// </summary>
        protected virtual void OnMouseHighlightPropertyChanged(GraphLib.Common.MouseOverHighlight oldValue, GraphLib.Common.MouseOverHighlight newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = MouseHighlightChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MouseHighlight"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public event PropertyChangedEventHandler MouseHighlightChanged;

        /// <summary>
        /// Gets or sets whether the title can be moved with mouse
        /// </summary>
        public bool MoveByMouse
        {
            get { return (bool)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }
        /// <summary>
        /// This boolean flag defaults to false both in the metadata and in the constructor.
        /// </summary>
        public static readonly DependencyProperty MoveByMouseProperty = DependencyProperty.Register("MoveByMouse", typeof(bool), typeof(AxisYTitleStyle),
            new PropertyMetadata(false, OnMoveByMousePropertyChanged));
        private static void OnMoveByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisYTitleStyle inst = (AxisYTitleStyle)d;
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;
            inst.OnMoveByMousePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// It is virtual like the other mouse hooks. The base version raises MoveByMouseChanged
        /// with "MoveByMouse" as the name, and any exception thrown by a subscriber propagates out
        /// of the setter.
        /// </summary>
        protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                PropertyChangedEventHandler handler = MoveByMouseChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("MoveByMouse"));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Only effective changes raise this event, so setting MoveByMouse to its current value
        /// notifies nobody.
        /// </summary>
        public event PropertyChangedEventHandler MoveByMouseChanged;
        #endregion
        #endregion

    }
}
