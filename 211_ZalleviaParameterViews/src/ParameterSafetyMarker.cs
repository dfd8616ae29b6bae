/*
 * Defines a lookless control that exposes one boolean flag and takes its appearance from a default
 * style keyed to this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
	public class ParameterSafetyMarker : Control
	{
		/// <summary>
		/// AddOwner reuses the ParameterProperties identifier, so this and that property are one
		/// dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSafetyParameterProperty = ParameterProperties.IsSafetyParameterProperty.AddOwner(typeof(ParameterSafetyMarker));

		public bool IsSafetyParameter
		{
			get
			{
				return (bool)GetValue(IsSafetyParameterProperty);
			}
			set
			{
				SetValue(IsSafetyParameterProperty, value);
			}
		}

		static ParameterSafetyMarker()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterSafetyMarker), new FrameworkPropertyMetadata(typeof(ParameterSafetyMarker)));
		}
	}
}
