using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace GraphLib.Common
{
	/// <summary>
	/// Title style which is related to the title of Axis and Series.
	/// </summary>
	public class TitleStyle : TextStyle
	{
		/// <summary>
		/// Gets or sets the title offset in x direction.
		/// </summary>
		public int OffsetX
		{
			// The offset is an int, so sub-pixel offsets cannot be expressed.
			get { return (int)GetValue(OffsetXProperty); }
			set { SetValue(OffsetXProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Common.TitleStyle.OffsetX" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Common.TitleStyle.OffsetX" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty OffsetXProperty = DependencyProperty.Register("OffsetX", typeof(int), typeof(TitleStyle), new PropertyMetadata(0, OnOffsetXPropertyChanged));

		private static void OnOffsetXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TitleStyle modelBase = (TitleStyle)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			modelBase.OnOffsetXPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Only the property name is passed on. Subscribers must read OffsetX from the sender to
		/// get the new value.
		/// </summary>
		private void OnOffsetXPropertyChanged(int oldValue, int newValue)
		{
			try
			{
				// An exception thrown by a subscriber propagates out of the OffsetX setter.
				this.offsetXChanged?.Invoke(this, new PropertyChangedEventArgs("OffsetX"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		private PropertyChangedEventHandler offsetXChanged;

		/// <summary>
		/// Occurs when the OffsetX property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler.
		/// </returns>
		public event PropertyChangedEventHandler OffsetXChanged
		{
			add
			{
				// Lock-free add: the retry loop repeats until CompareExchange confirms that no
				// other thread changed the list between the read and the swap.
				PropertyChangedEventHandler propertyChangedEventHandler = this.offsetXChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.offsetXChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.offsetXChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.offsetXChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Gets or sets the title offset in y direction.
		/// </summary>
		public int OffsetY
		{
			get { return (int)GetValue(OffsetYProperty); }
			set { SetValue(OffsetYProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="P:GraphLib.Common.TitleStyle.OffsetY" /> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="P:GraphLib.Common.TitleStyle.OffsetY" /> dependency property.
		/// </returns>
		public static readonly DependencyProperty OffsetYProperty = DependencyProperty.Register("OffsetY", typeof(int), typeof(TitleStyle), new PropertyMetadata(0, OnOffsetYPropertyChanged));

		private static void OnOffsetYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TitleStyle modelBase = (TitleStyle)d;
			int oldValue = (int)e.OldValue;
			int newValue = (int)e.NewValue;
			modelBase.OnOffsetYPropertyChanged(oldValue, newValue);
		}

		/// <summary>
		/// Only the property name is passed on. Subscribers must read OffsetY from the sender.
		/// </summary>
		private void OnOffsetYPropertyChanged(int oldValue, int newValue)
		{
			try
			{
				this.offsetYChanged?.Invoke(this, new PropertyChangedEventArgs("OffsetY"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		private PropertyChangedEventHandler offsetYChanged;

		/// <summary>
		/// Occurs when the OffsetY property value changes.
		/// </summary>
		/// <returns>
		/// The property changed event handler.
		/// </returns>
		public event PropertyChangedEventHandler OffsetYChanged
		{
			add
			{
				// Same lock-free add loop as for OffsetXChanged.
				PropertyChangedEventHandler propertyChangedEventHandler = this.offsetYChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.offsetYChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.offsetYChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.offsetYChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Creates a new instance of GraphLib.Common.TitleStyle.
		/// </summary>
		public TitleStyle()
			: base()
		{
			// Both values equal the registered default of 0, so these assignments trigger no
			// change notification.
			OffsetX = 0;
			OffsetY = 0;
		}
	}
}
