/*
 * Holds a title that is fixed at construction, a visibility flag and a close command for a view
 * that shows an error.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// Class to display any Exceptions that occur
    /// </summary>
    public class ErrorViewModel : IFunctionViewModel
    {
        public ErrorViewModel(string title)
        {
            Title = title;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string  Title     { get; }
        public bool   IsVisible { get; set; }
        /// <summary>
        /// Nothing here creates the command, so it stays null until the code that builds this view
        /// model assigns one.
        /// </summary>
        public ICommand CloseCommand { get; set; }
    }
}
