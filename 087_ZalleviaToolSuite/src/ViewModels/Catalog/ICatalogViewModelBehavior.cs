#region

using System;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Data;

#endregion
namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    /// <summary>
    /// Defines the properties and methods for the ICatalogViewModelBehavior.
    /// </summary>
    public interface ICatalogViewModelBehavior
    {
        /// <summary>
        /// Returns the title for the ICatalogViewModelBehavior.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Returns true if the ICatalogViewModelBehavior can execute.
        /// </summary>
        /// <param name="o">The object as parameter.</param>
        bool CanExecute(object o);

        /// <summary>
        /// Event that is raised when a CanExecute of a action changes.
        /// </summary>
        event EventHandler CanExecuteChanged;

        /// <summary>
        /// Returns true if the ICatalogViewModelBehavior has DragDrop enabled.
        /// </summary>
        bool IsDragDropEnabled { get; }

        /// <summary>
        /// Tells whether a catalog category path can be used under this behaviour; Refresh
        /// re-evaluates this for the categories.
        /// </summary>
        bool IsCategoryEnabled(CatalogPath categoryPath);
               
        /// <summary>
        /// Executes a Search on the ICatalogViewModelBehavior with the selected object.
        /// </summary>
        /// <param name="o">The object as parameter.</param>
        void ExecuteSearchBoxAndEnter(object o);

        /// <summary>
        /// Executes a Search on the ICatalogViewModelBehavior with the selected object.
        /// </summary>
        /// <param name="o">The object as parameter.</param>
        void ExecuteListAndEnter(object o);

        /// <summary>
        /// Executes an action on the ICatalogViewModelBehavior with the selected object.
        /// </summary>
        /// <param name="o">The object as parameter.</param>
        void ExecuteHeroButton(object o);

        /// <summary>
        /// Executes a double click on the ICatalogViewModelBehavior with the selected object.
        /// </summary>
        /// <param name="o">The object as parameter.</param>
        void ExecuteDoubleClick(object o);

        /// <summary>
        /// Executes a drag-and-drop on the ICatalogViewModelBehavior with the selected object.
        /// </summary>
        /// <param name="o">The object as parameter.</param>
        void ExecuteDrop(object o);

        /// <summary>
        /// Refreshes the ICatalogViewModelBehavior by settings the IsCategoryEnabled.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Task of the action currently being carried out, which callers can await before starting
        /// another action.
        /// </summary>
        Task ExecutionTask { get; }
    }
}
