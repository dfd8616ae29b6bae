/*
 * Builds a link-list page link tied to one device and keeps the linked page's name and its link
 * category titles in step with that device. The constructor subscribes to the device's
 * PropertyChanged event. When the Name property changes, the page name and every category title
 * are set to the device's DisplayName. Child links are created as DevicePageLink with the same
 * device, and disposal removes the subscription.
 */
using System;
using System.ComponentModel;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.Plugin.CPX_AP.UI.PageLinks
{
	/// <summary>
	///     Represents a LinkListPageLink, which is associated with a certain device.
	/// </summary>
	internal class DeviceLinkListPageLink : LinkListPageLink
	{
		#region Constructors and Destructors

		public DeviceLinkListPageLink(IApDevice device, INavigationService navigationService, string contextKey, string name, string pageKey, string helpFileName, string fullQualifiedHelpPageName, Action<object> resolveNeeds,
			bool keepActiveOnSuspended = false)
			: base(
				navigationService, contextKey, name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
		{
			Device = device ?? throw new ArgumentNullException(nameof(device));
			// The subscription keeps this link reachable from the device until DisposeManaged
			// removes it.
			Device.PropertyChanged += OnDevicePropertyChanged;
		}

		#endregion

		#region Properties

		/// <summary>
		///     Gets the associated device.
		/// </summary>
		public IApDevice Device { get; }

		#endregion

		#region Methods

		/// <inheritdoc />
		protected override PluginPageLink CreateLinkListPageLink(IPluginPage page)
		{
			return new DevicePageLink(page, Device);
		}

		private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Only a Name change triggers an update, yet the value written to the page and the
			// categories is DisplayName.
			if (args.PropertyName == nameof(Device.Name))
			{
				// Only a page deriving from PageBase is renamed; any other page type is left
				// unchanged.
				if (Link.PluginPage is PageBase { } subPage)
				{
					subPage.Name = Device.DisplayName;
					UpdateCategoryNames(subPage);
				}
			}
		}

		/// <summary>
		///     Updates the names of the categories to the device name
		/// </summary>
		private void UpdateCategoryNames(PageBase basePage)
		{
			// The direct cast throws InvalidCastException if the page's view model is not a
			// LinkListPageViewModel.
			var viewModel = (LinkListPageViewModel)basePage.GetOrCreateViewModel();
			foreach (LinkCategory category in viewModel.LinkCategories)
			{
				category.Title = Device.DisplayName;
			}
		}

		protected override void DisposeManaged()
		{
			// Unsubscribes before the base cleanup, so later device renames no longer reach this
			// link.
			Device.PropertyChanged -= OnDevicePropertyChanged;
			base.DisposeManaged();
		}

		#endregion
	}
}
