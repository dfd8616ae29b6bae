/*
 * Subclasses CheckBox only so WPF looks up a default style keyed to ParameterCheckBox rather than
 * CheckBox.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
	public class ParameterCheckBox : CheckBox
	{
		static ParameterCheckBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterCheckBox), new FrameworkPropertyMetadata(typeof(ParameterCheckBox)));
		}
	}
}
