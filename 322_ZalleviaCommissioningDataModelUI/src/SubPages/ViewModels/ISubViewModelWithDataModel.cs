using System.ComponentModel;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.ViewModels
{
    /// <summary>
    ///     ViewModel for sub page with data base for diagnosis library.
    /// </summary>
    /// <seealso cref="ISubViewModel" />
    /// <seealso cref="INotifyPropertyChanged" />
    public interface ISubViewModelWithDataModel : ISubViewModel, INotifyPropertyChanged
    {
        /// <summary>
        ///     Gets a value indicating whether this instance has items.
        /// </summary>
        /// <value>
        ///     True if this instance has items, otherwise false.
        /// </value>
        bool HasItems { get; }

        /// <summary>
        ///     Updates all header information of the list view.
        /// </summary>
        void UpdateItems();
    }
}
