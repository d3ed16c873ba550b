/*
 * Declares two attached double properties, PositiveOpacity and NegativeOpacity, that can be set on
 * any UIElement. Each has a static Set/Get accessor pair that rejects a null element.
 */
using System;
using System.Windows;

namespace Pelberen.Windows.Controls.LineGraph
{
	public static class IndicatorButtonExtension
	{
		/// <summary>
		/// Registered without metadata, so an unset value reads as 0.0 and no change callback runs.
		/// </summary>
		public static DependencyProperty PositiveOpacityProperty =
			DependencyProperty.RegisterAttached("PositiveOpacity", typeof(double), typeof(IndicatorButtonExtension));

		public static DependencyProperty NegativeOpacityProperty =
			DependencyProperty.RegisterAttached("NegativeOpacity", typeof(double), typeof(IndicatorButtonExtension));

		#region PositiveOpacity

		public static void SetPositiveOpacity(UIElement element, double value)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			element.SetValue(PositiveOpacityProperty, value);
		}

		public static double GetPositiveOpacity(UIElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			// The cast holds because the property is registered as double, and the default value
			// is a double too.
			return (double)element.GetValue(PositiveOpacityProperty);
		}

		#endregion

		#region NegativeOpacity

		public static void SetNegativeOpacity(UIElement element, double value)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			element.SetValue(NegativeOpacityProperty, value);
		}

		public static double GetNegativeOpacity(UIElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			return (double)element.GetValue(NegativeOpacityProperty);
		}

		#endregion
	}
}
