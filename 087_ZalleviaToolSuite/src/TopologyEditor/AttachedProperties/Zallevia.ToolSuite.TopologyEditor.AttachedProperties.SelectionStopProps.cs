/*
 * Declares a bool attached property that SelectionProps checks so that left presses starting on
 * marked elements change neither focus nor selection. Registered without metadata, so it defaults
 * to false. The getter returns false for a null element.
 */
using System.Windows;

namespace Zallevia.ToolSuite.TopologyEditor.AttachedProperties
{
	public static class SelectionStopProps
	{
		public static readonly DependencyProperty StopSelectionPropagationProperty = DependencyProperty.RegisterAttached("StopSelectionPropagation", typeof(bool), typeof(SelectionStopProps));

		public static bool GetStopSelectionPropagation(FrameworkElement frameworkElement)
		{
			if (frameworkElement == null)
			{
				return false;
			}
			return (bool)frameworkElement.GetValue(StopSelectionPropagationProperty);
		}

		public static void SetStopSelectionPropagation(FrameworkElement frameworkElement, bool value)
		{
			frameworkElement.SetValue(StopSelectionPropagationProperty, value);
		}
	}
}
