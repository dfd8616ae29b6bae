using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.FunctionViewModels
{
    /// <summary>
    /// ViewModel for the function to show the existing devices.
    /// </summary>
    internal class MainListViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        #region [ INotifyPropertyChanged ]

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Title property of this view model.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// IsVisible property of this view model.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// CloseCommand property of this view model.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// Title is never set, so it stays null; IsVisible and CloseCommand raise no change events.
        /// </summary>
        public MainListViewModel() { }
    }
}
