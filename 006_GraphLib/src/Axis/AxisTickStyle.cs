using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Drawing;

namespace GraphLib.Axis
{
	/// <summary>
	/// Tick line style which is related to the Axis.
	/// </summary>
	public class AxisTickStyle : Freezable
	{
		/// <summary>
		/// Gets or sets tick alignment from the Axis.
		/// </summary>
		public TickAlignment Alignment
		{
			// Reading or writing this property from a thread other than the one that created the
			// object throws, as with any DependencyObject. Writing it once the style is frozen
			// throws InvalidOperationException.
			get { return (TickAlignment)GetValue(AlignmentProperty); }
			set { SetValue(AlignmentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Axis.AxisTickStyle.Alignment" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Axis.AxisTickStyle.Alignment" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty AlignmentProperty = DependencyProperty.Register("Alignment", typeof(TickAlignment), typeof(AxisTickStyle), new PropertyMetadata(TickAlignment.Outside, OnAlignmentPropertyChanged));

		/// <summary>
		/// WPF runs this only when the effective value really changes, so setting the same value
		/// twice raises AlignmentChanged once.
		/// </summary>
		private static void OnAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AxisTickStyle modelBase = (AxisTickStyle)d;
			TickAlignment oldValue = (TickAlignment)e.OldValue;
			TickAlignment newValue = (TickAlignment)e.NewValue;
			modelBase.OnAlignmentPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// The old and new values are not used. Subscribers get only the property name and must
		/// read Alignment back from the sender.
		/// </summary>
		private void OnAlignmentPropertyChanged(TickAlignment oldValue, TickAlignment newValue)
		{
			try
			{
				// The null-conditional call reads the handler field once, so a handler removed on
				// another thread cannot cause a null call. An exception thrown by a subscriber
				// propagates out of the Alignment setter.
				this.alignmentChanged?.Invoke(this, new PropertyChangedEventArgs("Alignment"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Handlers are kept in a plain field, not a dependency property, so a Freezable Clone does
		/// not carry them to the copy.
		/// </summary>
		private PropertyChangedEventHandler alignmentChanged;

		/// <summary>
		/// Occurs when the Alignment property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler.
		/// </returns>
		public event PropertyChangedEventHandler AlignmentChanged
		{
			add
			{
				// The handler list is updated without locking. Combine builds a new delegate and
				// CompareExchange swaps it in only if no other thread replaced the field
				// meanwhile; otherwise the loop retries with the newer list.
				PropertyChangedEventHandler propertyChangedEventHandler = this.alignmentChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.alignmentChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				// Remove uses the same retry loop. Removing a handler that was never added leaves
				// the list unchanged, and removing the last handler sets the field to null.
				PropertyChangedEventHandler propertyChangedEventHandler = this.alignmentChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.alignmentChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Gets or sets the color for the tick line.
		/// </summary>
		public Color Color
		{
			get { return (Color)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Axis.AxisTickStyle.Color" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Axis.AxisTickStyle.Color" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(AxisTickStyle), new PropertyMetadata(Color.Transparent, OnColorPropertyChanged));

		private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AxisTickStyle modelBase = (AxisTickStyle)d;
			Color oldValue = (Color)e.OldValue;
			Color newValue = (Color)e.NewValue;
			modelBase.OnColorPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Color is System.Drawing.Color, the Windows Forms type, stored in a WPF dependency
		/// property. Equality is by that struct's comparison, which also compares the name, so a
		/// named and an unnamed color with the same ARGB count as a change.
		/// </summary>
		private void OnColorPropertyChanged(Color oldValue, Color newValue)
		{
			try
			{
				this.colorChanged?.Invoke(this, new PropertyChangedEventArgs("Color"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		private PropertyChangedEventHandler colorChanged;

		/// <summary>
		/// Occurs when the Color property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler.
		/// </returns>
		public event PropertyChangedEventHandler ColorChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.colorChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.colorChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.colorChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.colorChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Gets or sets the tick line length.
		/// </summary>
		public int LineLength
		{
			get { return (int)GetValue(LineLengthProperty); }
			set { SetValue(LineLengthProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Axis.AxisTickStyle.LineLength" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Axis.AxisTickStyle.LineLength" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty LineLengthProperty = DependencyProperty.Register("LineLength", typeof(int), typeof(AxisTickStyle), new PropertyMetadata(0, OnLineLengthPropertyChanged));

		private static void OnLineLengthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AxisTickStyle modelBase = (AxisTickStyle)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			modelBase.OnLineLengthPropertyChanged(oldValue, newValue);
		}

		private void OnLineLengthPropertyChanged(int oldValue, int newValue)
		{
			try
			{
				this.lineLengthChanged?.Invoke(this, new PropertyChangedEventArgs("LineLength"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		private PropertyChangedEventHandler lineLengthChanged;

		/// <summary>
		/// Occurs when the LineLength property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler.
		/// </returns>
		public event PropertyChangedEventHandler LineLengthChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.lineLengthChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.lineLengthChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.lineLengthChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.lineLengthChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Gets or sets whether to show ticks.
		/// </summary>
		public bool Visible
		{
			get { return (bool)GetValue(VisibleProperty); }
			set { SetValue(VisibleProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Axis.AxisTickStyle.Visible" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Axis.AxisTickStyle.Visible" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register("Visible", typeof(bool), typeof(AxisTickStyle), new PropertyMetadata(false, OnVisiblePropertyChanged));

		private static void OnVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AxisTickStyle modelBase = (AxisTickStyle)d;
			bool oldValue = (bool)e.OldValue;
			bool newValue = (bool)e.NewValue;
			modelBase.OnVisiblePropertyChanged(oldValue, newValue);
		}

		private void OnVisiblePropertyChanged(bool oldValue, bool newValue)
		{
			try
			{
				this.visibleChanged?.Invoke(this, new PropertyChangedEventArgs("Visible"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		private PropertyChangedEventHandler visibleChanged;

		/// <summary>
		/// Occurs when the Visible property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler.
		/// </returns>
		public event PropertyChangedEventHandler VisibleChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.visibleChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.visibleChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.visibleChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.visibleChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Implementation of However the Freezable class is abstract, any classes that derive from Freezable must override the CreateInstanceCore method in order to provide an instance of the derived class.
		/// </summary>
		/// <returns>
		/// The new Freezable instance.
		/// </returns>
		protected override Freezable CreateInstanceCore()
		{
			return new AxisTickStyle();
		}

		/// <summary>
		/// Creates a new instance of a GraphLib.Axis.AxisTickStyle object.
		/// </summary>
		public AxisTickStyle()
		{
			// These run in the constructor, before any subscriber can attach, so the change events
			// fire with no listeners.
			Alignment = TickAlignment.Outside;
			Color = Color.White;
			LineLength = 8;
			Visible = true;
		}
	}
}
