/*
 * Wraps a LightningChart XY axis held in the inherited _Axis field. It exposes mouse scaling,
 * mouse scrolling and range setting as WPF dependency properties and methods. Each property change
 * goes from its static callback to a virtual instance handler. That handler first writes the value
 * onto the wrapped AxisXYBase and then raises the matching changed event. Every write to the chart
 * axis is bracketed by BeginUpdate and EndUpdate, which forward to the owning Chart in Parent and
 * do nothing while Parent is null. While _Axis is null, values stay only in the dependency
 * properties.
 */
using System;
using System.ComponentModel;
using System.Windows;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;

 using GraphLib.Common;
 using Util = GraphLib.Common.Util;

namespace GraphLib.Axis
{
    public class AxisBaseXY : AxisBase 
    {
        /// <summary>
        /// Both properties are registered with a default of true, so these assignments are real
        /// changes and run their change handlers; if _Axis is still null at that moment, only the
        /// stored value changes.
        /// </summary>
        public AxisBaseXY()
        {
            //Mouse scaling is disabled by default.
            MouseScaling = false;
            MouseScrolling = false;

            // Initializing tick color with nicer colors
            MajorTickStyle.Color = System.Drawing.Color.FromArgb(200, 255, 255, 255); // white, 20% transparent
            MinorTickStyle.LineLength = 6;
            MinorTickStyle.Color = System.Drawing.Color.FromArgb(100, 255, 255, 255); // white, 60% transparent
        }

        #region MouseScaling

        public bool MouseScaling
        {
            get { return (bool)GetValue(MouseScalingProperty); }
            set { SetValue(MouseScalingProperty, value); }
        }

        public static readonly DependencyProperty MouseScalingProperty =
            DependencyProperty.Register("MouseScaling", typeof(bool), typeof(AxisBaseXY),
            new PropertyMetadata(true, new PropertyChangedCallback(OnMouseScalingPropertyChanged)));

        private static void OnMouseScalingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBaseXY src = (AxisBaseXY)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            src.OnMouseScalingPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Virtual so subclasses can extend the reaction. The chart axis is updated before
        /// MouseScalingChanged fires, so subscribers already see the new state on the axis, and any
        /// exception from a subscriber propagates to whoever set the property.
        /// </summary>
        protected virtual void OnMouseScalingPropertyChanged(bool oldValue, bool newValue)
        {
            this.SetMouseScalingProperty(newValue);

            try
            {
                if (MouseScalingChanged != null)
                {
                    this.MouseScalingChanged(this, new PropertyChangedEventArgs("MouseScaling"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Casts _Axis to AxisXYBase, so the wrapped axis must be of that type; a null _Axis is
        /// skipped without error.
        /// </summary>
        protected virtual void SetMouseScalingProperty(bool newValue)
        {
            if (this._Axis != null)
            {
                this.BeginUpdate();

                AxisXYBase axis = (AxisXYBase)this._Axis;
                axis.MouseScaling = newValue;

                this.EndUpdate();
            }
        }

        public event PropertyChangedEventHandler MouseScalingChanged;
        #endregion

        #region MouseScrolling

        public bool MouseScrolling
        {
            get { return (bool)GetValue(MouseScrollingProperty); }
            set { SetValue(MouseScrollingProperty, value); }
        }

        public static readonly DependencyProperty MouseScrollingProperty =
            DependencyProperty.Register("MouseScrolling", typeof(bool), typeof(AxisBaseXY),
            new PropertyMetadata(true, new PropertyChangedCallback(OnMouseScrollingPropertyChanged)));

        private static void OnMouseScrollingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AxisBaseXY src = (AxisBaseXY)d;
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;
            src.OnMouseScrollingPropertyChanged(oldValue, newValue);
        }

        /// <summary>
        /// Mirrors the MouseScaling handler: the chart axis is updated first, then
        /// MouseScrollingChanged is raised.
        /// </summary>
        protected virtual void OnMouseScrollingPropertyChanged(bool oldValue, bool newValue)
        {
            this.SetMouseScrollingProperty(newValue);

            try
            {
                if (MouseScrollingChanged != null)
                {
                    this.MouseScrollingChanged(this, new PropertyChangedEventArgs("MouseScrolling"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected virtual void SetMouseScrollingProperty(bool newValue)
        {
            if (this._Axis != null)
            {
                this.BeginUpdate();

                AxisXYBase axis = (AxisXYBase)this._Axis;
                axis.MouseScrolling = newValue;

                this.EndUpdate();
            }
        }

        public event PropertyChangedEventHandler MouseScrollingChanged;
        #endregion

        /// <summary>
        /// Owning chart; while it is null, every update bracket below is a no-op.
        /// </summary>
        internal virtual Chart Parent { get; set; }

        /// <summary>
        /// Does nothing before the chart axis exists, and the range is not stored, so a call made
        /// before the axis is created has no lasting effect.
        /// </summary>
        public void SetRange(double minimum, double maximum)
        {
            if (this._Axis != null)
            {
                this.BeginUpdate();

                this._Axis.SetRange(minimum, maximum);

                this.EndUpdate();
            }
        }

        protected override void BeginUpdate()
        {
            if (Parent != null)
            {
                Parent.BeginUpdate();
            }
        }

        protected override void EndUpdate()
        {
            if (Parent != null)
            {
                Parent.EndUpdate();
            }
        }

        /// <summary>
        /// Forwards to the chart's big-update bracket; each call must be paired with EndBigUpdate.
        /// </summary>
        protected void BeginBigUpdate()
        {
            if (Parent != null)
            {
                Parent.BeginBigUpdate();
            }
        }

        protected void EndBigUpdate()
        {
            if (Parent != null)
            {
                Parent.EndBigUpdate();
            }
        }
    }

}
