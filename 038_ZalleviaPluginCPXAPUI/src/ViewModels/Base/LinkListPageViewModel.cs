/*
 * Holds the link categories shown by a link-list page and raises a property change only when the
 * collection instance is replaced. Edits inside the collection notify through the
 * ObservableCollection itself.
 */
using System.Collections.ObjectModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.Base
{
	public class LinkListPageViewModel : PageViewModelBase, ILinkCategoriesControlViewModel
	{
		#region Member

		private ObservableCollection<LinkCategory> _linkCategories;

		#endregion

		#region Properties

		/// <inheritdoc />
		public ObservableCollection<LinkCategory> LinkCategories
		{
			get => _linkCategories;
			set
			{
				// This is a reference comparison, so assigning the same collection again raises no
				// notification.
				if (_linkCategories == value)
				{
					return;
				}

				_linkCategories = value;
				OnPropertyChanged(nameof(LinkCategories));
			}
		}

		#endregion
	}
}
