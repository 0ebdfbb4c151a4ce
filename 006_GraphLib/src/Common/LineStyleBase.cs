using System;
using System.ComponentModel;
using System.Windows;
using System.Drawing;

namespace GraphLib.Common
{
	/// <summary>
	/// Line style base class.
	/// Each of Axis's major grid, minor grid, ribbon, and strip lines derive this class.
	/// </summary>
	public class LineStyleBase : Freezable
	{
		/// <summary>
		/// Gets or sets the line color.
		/// </summary>
		public Color Color
		{
			get { return (Color)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Common.LineStyleBase.Color" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Common.LineStyleBase.Color" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(LineStyleBase), new PropertyMetadata(Color.Transparent, OnColorPropertyChanged));

		private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			LineStyleBase modelBase = (LineStyleBase)d;
			Color oldValue = (Color)e.OldValue;
			Color newValue = (Color)e.NewValue;
			modelBase.OnColorPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// The old and new values are not forwarded. Subscribers get only the property name and
		/// must read Color from the sender.
		/// </summary>
		private void OnColorPropertyChanged(Color oldValue, Color newValue)
		{
			try
			{
				// An exception thrown by a subscriber propagates out of the Color setter.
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
				// Lock-free add: CompareExchange publishes the combined list only if the field
				// still holds the list that was read; otherwise the loop retries.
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
				// Lock-free remove with the same retry loop. An absent handler leaves the list
				// unchanged.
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
		/// Gets or sets the line width.
		/// </summary>
		public double Width
		{
			get { return (double)GetValue(WidthProperty); }
			set { SetValue(WidthProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Common.LineStyleBase.Width" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Common.LineStyleBase.Width" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(LineStyleBase), new PropertyMetadata(1.0, OnWidthPropertyChanged));

		private static void OnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			LineStyleBase modelBase = (LineStyleBase)d;
			double oldValue = (double)e.OldValue;
			double newValue = (double)e.NewValue;
			modelBase.OnWidthPropertyChanged(oldValue, newValue);
		}

		private void OnWidthPropertyChanged(double oldValue, double newValue)
		{
			try
			{
				// An exception thrown by a subscriber propagates out of the Width setter.
				this.widthChanged?.Invoke(this, new PropertyChangedEventArgs("Width"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Like the other handler fields, this is a plain field, so Clone does not copy subscribers
		/// to the new instance.
		/// </summary>
		private PropertyChangedEventHandler widthChanged;

		/// <summary>
		/// Occurs when the Width property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler. 
		/// </returns>
		public event PropertyChangedEventHandler WidthChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.widthChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.widthChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.widthChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.widthChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Implementation of For a new derived class you must provide an implementation of the CreateInstanceCore method. Within this implementation, you must create a new instance of the class and return it as the return value of the method.
		/// </summary>
		/// <returns>
		/// The new Freezable instance.
		/// </returns>
		protected override Freezable CreateInstanceCore()
		{
			return (Freezable)Activator.CreateInstance(GetType(), true);
		}

		/// <summary>
		/// Creates a new instance of a GraphLib.Common.LineStyleBase object.
		/// </summary>
		public LineStyleBase()
		{
			// Writing these after the object is frozen throws InvalidOperationException. This
			// constructor runs before any freeze, so it is unaffected.
			Color = Color.White;
			Width = 1.0;
		}
	}
}
