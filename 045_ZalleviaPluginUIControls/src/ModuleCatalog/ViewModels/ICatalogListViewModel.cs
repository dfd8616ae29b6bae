/*
 * Contract for a catalog list view model whose selection can be cleared.
 */
using System.Windows;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;

public interface ICatalogListViewModel
{
    void ClearSelection();
}
