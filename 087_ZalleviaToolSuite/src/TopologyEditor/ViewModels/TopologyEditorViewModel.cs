using System;
using System.Windows.Input;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    /// Event arguments carrying a selected topology item.
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance with the selected item.
        /// </summary>
        /// <param name="selectedItem">The selected item.</param>
        public ItemSelectedEventArgs(SelectableTopologyItemViewModelBase selectedItem)
        {
            // The selected item is stored as given; a null value is not rejected.
            SelectedItem = selectedItem;
        }
        /// <summary>
        /// Gets the selected item.
        /// </summary>
        public SelectableTopologyItemViewModelBase SelectedItem { get; }
    }

    /// <summary>
    /// Contract for view models that expose a command for selecting topology items.
    /// </summary>
    public interface ISelectItems
    {
        ICommand SelectItemCommand { get; }
    }
}
