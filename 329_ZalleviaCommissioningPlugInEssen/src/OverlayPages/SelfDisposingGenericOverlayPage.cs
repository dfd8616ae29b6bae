/*
 * A generic overlay page whose only addition is the ISelfDisposingOverlayPage marker, which makes
 * OverlayPageManager dispose it when it is removed from the manager's list.
 */
using System;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages
{
	/// <summary>
	/// The base constructor receives the name and callback unchanged, with false as its third
	/// argument.
	/// </summary>
	public class SelfDisposingGenericOverlayPage<TView, TViewModel> : GenericOverlayPage<TView, TViewModel>, ISelfDisposingOverlayPage
		where TView : OverlayPageViewBase, new()
		where TViewModel : PageViewModelBase, OverlayPages.Interfaces.IOverlayPageViewModel, new()
	{
		public SelfDisposingGenericOverlayPage( string name, Action<object> resolveNeeds ) : base( name, resolveNeeds, false )
		{
		}
	}
}
