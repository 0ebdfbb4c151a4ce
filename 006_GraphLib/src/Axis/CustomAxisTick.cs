/*
 * Wraps one charting-library custom tick in a WPF dependency object, so AxisValue and LabelText
 * can be set or bound before that tick exists. AddToAxis records the owning axis in Parent. Only
 * when that axis is an AxisBaseXY does it build the library tick from the current property values
 * and add it to the axis's CustomTicks; until then, property changes only raise their events. Once
 * the tick exists, each property change is written through to it inside a BeginUpdate/EndUpdate
 * pair on the axis's owner, and then the matching changed event fires. Dispose removes and
 * releases the library tick.
 */
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Axis
{
    public class CustomAxisTick : DependencyObject
    {
        /// <summary>
        /// Library tick mirrored by this object; it is null until AddToAxis succeeds against an
        /// AxisBaseXY and null again after Dispose, and each write-through checks it first.
        /// </summary>
        private Arction.WinForms.Charting.Axes.CustomAxisTick _customTick;

        #region --- AxisValue ---

        /// <summary>
        /// Identifies the <see cref="AxisValue"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AxisValueProperty =
            DependencyProperty.Register("AxisValue", typeof(double), typeof(CustomAxisTick),
            new PropertyMetadata(0.0, OnAxisValuePropertyChanged));
              
        /// <summary>
        /// Gets or sets the Value that is translated to an CustomAxisTick.
        /// </summary>
        public double AxisValue
        {
            get { return (double)GetValue(AxisValueProperty); }
            set { SetValue(AxisValueProperty, value); }
        }

        /// <summary>
        /// WPF calls this only when the effective value changes, so assigning AxisValue its current
        /// value pushes nothing to the chart and raises no event.
        /// </summary>
        private static void OnAxisValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CustomAxisTick customAxisTick = (CustomAxisTick)d;
            double oldValue = (double)e.OldValue;
            double newValue = (double)e.NewValue;

            customAxisTick.OnAxisValuePropertyChanged(oldValue, newValue);
        }

        private void OnAxisValuePropertyChanged(double oldValue, double newValue)
        {
            // The library tick is updated before the event fires, so AxisValueChanged handlers
            // already see the new value on the chart.
            SetAxisValueProperty(newValue);

            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = AxisValueChanged;
                // The handler list was copied into temp so that an unsubscribe between the null
                // check and the call cannot leave a null delegate to invoke.
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("AxisValue"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetAxisValueProperty(double newValue)
        {
            if (_customTick != null)
            {
                // BeginUpdate and EndUpdate do nothing unless Parent is an AxisBaseXY; otherwise
                // they bracket the assignment on that axis's own Parent.
                BeginUpdate();
                _customTick.AxisValue = newValue;
                EndUpdate();
            }
        }

        /// <summary>
        /// Occurs when the AxisValue changes.
        /// </summary>
        public event PropertyChangedEventHandler AxisValueChanged;

        #endregion

        #region --- CustomAxisTickText ---

        /// <summary>
        /// Identifies the <see cref="LabelText"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LabelTextProperty =
            DependencyProperty.Register("LabelText", typeof(string), typeof(CustomAxisTick),
            new PropertyMetadata(null, OnLabelTextPropertyChanged));

        /// <summary>
        /// Gets or sets the Label Text of the CustomAxisTick.
        /// </summary>
        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        private static void OnLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CustomAxisTick customTick = (CustomAxisTick)d;
            string oldValue = (string)e.OldValue;
            string newValue = (string)e.NewValue;

            customTick.OnLabelTextPropertyChanged(oldValue, newValue);
        }

        protected virtual void OnLabelTextPropertyChanged(string oldValue, string newValue)
        {
            SetLabelTextProperty(newValue);

            try
            {
                //invoke event.
                PropertyChangedEventHandler temp = LabelTextChanged;
                if (temp != null)
                    temp(this, new PropertyChangedEventArgs("LabelText"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetLabelTextProperty(string newValue)
        {
            if (_customTick != null)
            {
                BeginUpdate();
                _customTick.LabelText = newValue;
                EndUpdate();
            }
        }

        public event PropertyChangedEventHandler LabelTextChanged;

        #endregion

        /// <summary>
        /// AxisValue = 0 equals the registered default, so its callback does not run; LabelText
        /// moves from null to an empty string and does run it, but with no tick and no subscribers
        /// yet, nothing follows.
        /// </summary>
        public CustomAxisTick()
        {
            AxisValue = 0;
            LabelText = "";
        }

        internal IAxis Parent { get; set; }

        internal virtual object LCObject()
        {
            return (object)_customTick;
        }

        internal void AddToAxis(IAxis axis)
        {
            // The axis must already have its library object; the cast assumes the IAxis passed in
            // is an AxisBase and throws InvalidCastException otherwise.
            if (axis == null || ((AxisBase)axis).LCObject() == null)
                return;

            // A tick belongs to at most one axis: once Parent is set, later calls return without
            // adding it again.
            if (Parent != null)
                return;

            // Parent is assigned before AxisParant runs, because AxisParant reads Parent to find
            // the library axis; when that axis is not an AxisBaseXY, Parent stays set and no tick
            // is created.
            Parent = axis;

            Arction.WinForms.Charting.Axes.AxisBase parentAxis = AxisParant();
            if (parentAxis == null)
                return;

            BeginUpdate();
            _customTick = new Arction.WinForms.Charting.Axes.CustomAxisTick(parentAxis);
            _customTick.AxisValue = AxisValue;
            _customTick.LabelText = LabelText ?? "";
            // Color is copied once from the axis's major grid color at creation; later grid color
            // changes are not followed here.
            _customTick.Color = parentAxis.MajorGrid.Color;

      
            parentAxis.CustomTicks.Add(_customTick);
            EndUpdate();
        }

        /// <summary>
        /// The argument only gates the call: the tick is removed from the axis reached through
        /// Parent, and Parent is left set, so a later AddToAxis returns early.
        /// </summary>
        internal void RemoveFromAxis(IAxis axis)
        {
            if (axis == null || ((AxisBase)axis).LCObject() == null)
                return;

            Arction.WinForms.Charting.Axes.AxisBase parentAxis = AxisParant();
            if (parentAxis == null)
                return;

            BeginUpdate();
            parentAxis.CustomTicks.Remove(_customTick);
            EndUpdate();
        }

        /// <summary>
        /// Runs only while a library tick exists, so a second call does nothing; the tick is
        /// removed from its axis before it is disposed.
        /// </summary>
        internal void Dispose()
        {
            if (_customTick != null)
            {
                RemoveFromAxis(Parent);
                _customTick.Dispose();
                _customTick = null;
            }
        }

        protected void BeginUpdate()
        {
            if (Parent == null)
                return;

            AxisBaseXY axisXY = Parent as AxisBaseXY;
            if (axisXY != null)
            {
                axisXY.Parent.BeginUpdate();
            }

        }

        protected void EndUpdate()
        {
            if (Parent == null)
                return;

            AxisBaseXY axisXY = Parent as AxisBaseXY;
            if (axisXY != null)
            {
                axisXY.Parent.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the library axis behind Parent, or null when Parent is null or not an
        /// AxisBaseXY.
        /// </summary>
        private Arction.WinForms.Charting.Axes.AxisBase AxisParant()
        {
            Arction.WinForms.Charting.Axes.AxisBase axisBase = null;
            AxisBaseXY axisXY = Parent as AxisBaseXY;
            if (axisXY != null)
            {
                axisBase = (Arction.WinForms.Charting.Axes.AxisBase)axisXY.LCObject();
            }

            return axisBase;
        }
    }
}
