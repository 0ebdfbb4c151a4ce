/*
 * Holds the title settings for an X axis as WPF dependency properties: its text, horizontal and
 * vertical alignment, alignment value and coordinate, distance to the axis, and three mouse
 * options. Every property follows the same chain. The public setter calls SetValue. The metadata's
 * static callback recovers the instance and the typed old and new values. An instance handler then
 * raises that property's own PropertyChangedEventHandler event, named after the property. The
 * static registrations run before any constructor, so the constructor's assignments already go
 * through this chain.
 */
using GraphLib.Common;
using System;
using System.Windows;

namespace GraphLib.Axis
{
    public class AxisXTitleStyle : LabelStyle
    {
        /// <summary>
        /// The constructor assigns local values even where they equal the registered defaults. A
        /// local value has higher precedence than style setters, so a style cannot override these
        /// seven properties on an instance unless the local value is cleared. No event handler can
        /// be attached yet, so these assignments raise no events.
        /// </summary>
        public AxisXTitleStyle()
        {
            // The registered default is null, so this assignment is a real change and runs
            // OnTextPropertyChanged. Readers of Text see "" rather than null unless null is set
            // later.
            this.Text = "";
            // Center is already the default, so WPF sees no change and skips the callback. The
            // value is still stored as a local value.
            this.HorizontalAlignment = AxisXAlignmentHori.Center;
            this.VerticalAlignment = AxisXAlignmentVert.Center;
            this.MouseInteraction = false;
            this.MouseHighlight = MouseOverHighlight.None;
            this.MoveByMouse = false;
        }
        // Using a DependencyProperty as the backing store for Text.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AxisXTitleStyle), new PropertyMetadata(null, OnTextPropertyChanged));
        /// <summary>
        /// 标签文字
        /// </summary>
        #region Text

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            // GetValue and SetValue come from DependencyObject and must be called on the thread
            // that created the instance. Setting "A" twice in a row raises TextChanged only once,
            // because WPF calls the change callback only when the effective value differs.
            set { SetValue(TextProperty, value); }
        }
        /// <summary>
        /// WPF calls this static method through the PropertyMetadata passed at registration. The
        /// owner type is AxisXTitleStyle, so d is this class or a subclass, and the cast succeeds.
        /// </summary>
        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            // The property type is string, so both OldValue and NewValue may be null, for example
            // on the first change away from the default.
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;
            _this.OnTextPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Both values are received but not forwarded. Subscribers get only the property name and
        /// must read Text again for the new value.
        /// </summary>
        private void OnTextPropertyChanged(string oldValue, string newValue)
        {
            try
            {
                // Copying the delegate to a local means that a subscriber removed between the null
                // check and the call cannot cause a NullReferenceException.
                var handler = TextChanged;
                if (handler != null)
                {
                    // The name passed here matches the name given to DependencyProperty.Register.
                    // A subscriber shared across several of these events can therefore tell them
                    // apart by PropertyName.
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("Text"));
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack. An exception thrown
                // by a subscriber therefore reaches whoever set Text, after WPF has already stored
                // the new value.
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler TextChanged;
        #endregion 标签文字

        /// <summary>
        /// The default matches the constructor's value. Instances cleared of their local value
        /// therefore still resolve to Center.
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(AxisXAlignmentHori), typeof(AxisXTitleStyle), new PropertyMetadata(AxisXAlignmentHori.Center, OnHorizontalAlignmentPropertyChanged));
        /// <summary>
        /// 横向排列方式
        /// </summary>
        #region HorizontalAlignment

        public AxisXAlignmentHori HorizontalAlignment
        {
            get { return (AxisXAlignmentHori)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }
        private static void OnHorizontalAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            // The boxed value is always an AxisXAlignmentHori, because WPF rejects values of
            // another type when SetValue is called. The unboxing cast cannot fail here.
            AxisXAlignmentHori oldValue = (AxisXAlignmentHori)e.OldValue;
            AxisXAlignmentHori newValue = (AxisXAlignmentHori)e.NewValue;
            _this.OnHorizontalAlignmentPropertyChanged(oldValue, newValue);
        }
        private void OnHorizontalAlignmentPropertyChanged(AxisXAlignmentHori oldValue, AxisXAlignmentHori newValue)
        {
            try
            {
                var handler = HorizontalAlignmentChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("HorizontalAlignment"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler HorizontalAlignmentChanged;
       
        #endregion 横向排列方式

        /// <summary>
        /// This is registered with the same pattern as HorizontalAlignment, but its events fire
        /// independently. Setting both alignments raises two separate events.
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(AxisXAlignmentVert), typeof(AxisXTitleStyle), new PropertyMetadata(AxisXAlignmentVert.Center, OnVerticalAlignmentPropertyChanged));
        /// <summary>
        /// 竖向排列方式
        /// </summary>
        #region VerticalAlignment

        public AxisXAlignmentVert VerticalAlignment
        {
            get { return (AxisXAlignmentVert)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }
        private static void OnVerticalAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            AxisXAlignmentVert oldValue = (AxisXAlignmentVert)e.OldValue;
            AxisXAlignmentVert newValue = (AxisXAlignmentVert)e.NewValue;
            _this.OnVerticalAlignmentPropertyChanged(oldValue, newValue);
        }
        private void OnVerticalAlignmentPropertyChanged(AxisXAlignmentVert oldValue, AxisXAlignmentVert newValue)
        {
            try
            {
                var handler = VerticalAlignmentChanged;
                if (handler != null)
                {
                    // This raises only VerticalAlignmentChanged. Listeners on
                    // HorizontalAlignmentChanged are not notified.
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("VerticalAlignment"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler VerticalAlignmentChanged;
        
        #endregion 竖向排列方式

        /// <summary>
        /// The default must be the double literal 0.0. Writing 0 would box an int, and WPF would
        /// throw while registering a double property. Unlike most properties here, the constructor
        /// does not set this one, so a new instance reports the default 0.0.
        /// </summary>
        public static readonly DependencyProperty AlignToValueProperty = DependencyProperty.Register("AlignToValue", typeof(double), typeof(AxisXTitleStyle), new PropertyMetadata(0.0, OnAlignToValuePropertyChanged));
        /// <summary>
        /// 对齐数据值
        /// </summary>
        #region AlignToValue

        public double AlignToValue
        {
            get { return (double)GetValue(AlignToValueProperty); }
            set { SetValue(AlignToValueProperty, value); }
        }
        private static void OnAlignToValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            double oldValue = (double)e.OldValue;
            // The value unboxes as double. Assigning double.NaN twice raises the event once,
            // because WPF compares values with Equals and NaN equals itself under Equals.
            double newValue = (double)e.NewValue;
            _this.OnAlignToValuePropertyChanged(oldValue, newValue);
        }
        private void OnAlignToValuePropertyChanged(double oldValue, double newValue)
        {
            try
            {
                var handler = AlignToValueChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("AlignToValue"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler AlignToValueChanged;
        
        #endregion 对齐数据值

        /// <summary>
        /// As with AlignToValue, the default is 0.0 and the constructor leaves it untouched. The
        /// two properties are independent, and changing one does not touch the other.
        /// </summary>
        public static readonly DependencyProperty AlignToCoordProperty = DependencyProperty.Register("AlignToCoord", typeof(double), typeof(AxisXTitleStyle), new PropertyMetadata(0.0, OnAlignToCoordPropertyChanged));
        /// <summary>
        /// 对齐像素值
        /// </summary>
        #region AlignToCoord

        public double AlignToCoord
        {
            get { return (double)GetValue(AlignToCoordProperty); }
            set { SetValue(AlignToCoordProperty, value); }
        }
        private static void OnAlignToCoordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;
            _this.OnAlignToCoordPropertyChanged(oldValue, newValue);
        }
        private void OnAlignToCoordPropertyChanged(double oldValue, double newValue)
        {
            try
            {
                var handler = AlignToCoordChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("AlignToCoord"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler AlignToCoordChanged;
        #endregion 对齐像素值

        /// <summary>
        /// Here the default is the int 0, which matches the registered type int. No range check or
        /// coercion callback is registered, so negative distances are stored as given.
        /// </summary>
        public static readonly DependencyProperty DistanceToAxisProperty = DependencyProperty.Register("DistanceToAxis", typeof(int), typeof(AxisXTitleStyle), new PropertyMetadata(0, OnDistanceToAxisPropertyChanged));
        /// <summary>
        /// 距坐标轴距离
        /// </summary>
        #region DistanceToAxis

        public int DistanceToAxis
        {
            get { return (int)GetValue(DistanceToAxisProperty); }
            set { SetValue(DistanceToAxisProperty, value); }
        }
        private static void OnDistanceToAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            _this.OnDistanceToAxisPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// This follows the same flow as the other handlers. Changing the distance from 0 to 5
        /// raises DistanceToAxisChanged once, with PropertyName "DistanceToAxis".
        /// </summary>
        private void OnDistanceToAxisPropertyChanged(int oldValue, int newValue)
        {
            try
            {
                var handler = DistanceToAxisChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("DistanceToAxis"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler DistanceToAxisChanged;
        
        #endregion 距坐标轴距离

        /// <summary>
        /// The default and the constructor both use false. The constructor's assignment only adds a
        /// local value and triggers no callback.
        /// </summary>
        public static readonly DependencyProperty MouseInteractionProperty = DependencyProperty.Register("MouseInteraction", typeof(bool), typeof(AxisXTitleStyle), new PropertyMetadata(false, OnMouseInteractionPropertyChanged));
        /// <summary>
        /// 鼠标响应开关
        /// </summary>
        #region MouseInteraction

        public bool MouseInteraction
        {
            get { return (bool)GetValue(MouseInteractionProperty); }
            set { SetValue(MouseInteractionProperty, value); }
        }
        private static void OnMouseInteractionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            _this.OnMouseInteractionPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// Unlike the alignment handlers, this one is protected virtual. A subclass override that
        /// does not call base suppresses MouseInteractionChanged.
        /// </summary>
        protected virtual void OnMouseInteractionPropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                var handler = MouseInteractionChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("MouseInteraction"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler MouseInteractionChanged;
        #endregion 鼠标响应开关

        /// <summary>
        /// The default None matches the constructor's assignment. Only later changes raise
        /// MouseHighlightChanged.
        /// </summary>
        public static readonly DependencyProperty MouseHighlightProperty = DependencyProperty.Register("MouseHighlight", typeof(MouseOverHighlight), typeof(AxisXTitleStyle), new PropertyMetadata(MouseOverHighlight.None, OnMouseHighlightPropertyChanged));
        /// <summary>
        /// 鼠标反馈样式
        /// </summary>
        #region MouseHighlight

        public MouseOverHighlight MouseHighlight
        {
            get { return (MouseOverHighlight)GetValue(MouseHighlightProperty); }
            set { SetValue(MouseHighlightProperty, value); }
        }
        private static void OnMouseHighlightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            MouseOverHighlight oldValue = (MouseOverHighlight)e.OldValue;
            MouseOverHighlight newValue = (MouseOverHighlight)e.NewValue;
            _this.OnMouseHighlightPropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// This is also virtual. An override still receives both typed values, even though the
        /// event it raises carries only the name.
        /// </summary>
        protected virtual void OnMouseHighlightPropertyChanged(MouseOverHighlight oldValue, MouseOverHighlight newValue)
        {
            try
            {
                var handler = MouseHighlightChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("MouseHighlight"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler MouseHighlightChanged;
        #endregion 鼠标反馈样式

        /// <summary>
        /// The default false matches the constructor. This property is stored separately from
        /// MouseInteraction, and nothing in this class ties the two together.
        /// </summary>
        public static readonly DependencyProperty MoveByMouseProperty = DependencyProperty.Register("MoveByMouse", typeof(bool), typeof(AxisXTitleStyle), new PropertyMetadata(false, OnMoveByMousePropertyChanged));
        /// <summary>
        /// 是否可以移动
        /// </summary>
        #region MoveByMouse

        public bool MoveByMouse
        {
            get { return (bool)GetValue(MoveByMouseProperty); }
            set { SetValue(MoveByMouseProperty, value); }
        }
        private static void OnMoveByMousePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisXTitleStyle _this = (AxisXTitleStyle)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            _this.OnMoveByMousePropertyChanged(oldValue, newValue);
        }
        /// <summary>
        /// This handler is virtual as well. Overriding it changes how a MoveByMouse change is
        /// reported without changing the stored value, which WPF has already set before this runs.
        /// </summary>
        protected virtual void OnMoveByMousePropertyChanged(bool oldValue, bool newValue)
        {
            try
            {
                var handler = MoveByMouseChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs("MoveByMouse"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// As with every other event in this class, subscribers receive the instance as sender and
        /// must read MoveByMouse for the current value.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler MoveByMouseChanged;
        #endregion 是否可以移动
    }
}
