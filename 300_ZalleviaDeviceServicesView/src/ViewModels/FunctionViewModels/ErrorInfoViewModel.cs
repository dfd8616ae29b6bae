using System.ComponentModel;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.FunctionViewModels
{
    /// <summary>
    /// ViewModel for the error info view.
    /// </summary>
    public class ErrorInfoViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of <see cref="ErrorInfoViewModel"/>.
        /// </summary>
        public ErrorInfoViewModel(string title)
        {
            // IsVisible and CloseCommand raise no change events, so bindings only see the values
            // they had at first read.
            Title = title;
        }

        /// <summary>
        /// Title of the view.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Shows if click at a view the side bar has to be visible.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Close command of this view.
        /// </summary>
        public ICommand CloseCommand { get; set; }
    }
}
