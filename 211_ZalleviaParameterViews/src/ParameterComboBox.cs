/*
 * Subclasses ComboBox only so WPF resolves its default style by the ParameterComboBox type key.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
	public class ParameterComboBox : ComboBox
	{
		static ParameterComboBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterComboBox), new FrameworkPropertyMetadata(typeof(ParameterComboBox)));
		}
	}
}
