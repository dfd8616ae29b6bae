/*
 * Exposes the titled link categories that a link list view binds to.
 */
using System.Collections.ObjectModel;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl
{
    public interface ILinkCategoriesControlViewModel
    {
		ObservableCollection<LinkCategory> LinkCategories { get; }
	}
}
