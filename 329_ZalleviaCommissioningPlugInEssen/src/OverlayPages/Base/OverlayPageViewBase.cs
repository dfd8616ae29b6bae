/*
 * Each overlay view starts with the shared control template stored under the application resource
 * key OverlayPageViewBaseControlTemplate. FindResource throws if the key is missing, and a
 * resource that is not a ControlTemplate leaves Template null.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base
{
	[ExcludeFromCodeCoverage]
	public abstract class OverlayPageViewBase : UserControlWithDisabledInfoTextControlBase
	{
		protected OverlayPageViewBase()
		{
			var controlTemplate = Application.Current.FindResource( "OverlayPageViewBaseControlTemplate" );
			Template = controlTemplate as ControlTemplate;
		}
	}
}
