#region

#endregion

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    /// <summary>
    /// Defines the properties and methods for the ICatalogListViewModel.
    /// </summary>
    public interface ICatalogListViewModel
    {
        /// <summary>
        /// Clears the selected CatalogEntry.
        /// </summary>
        void ClearSelection();
    }
}
