/*
 * A minimal function view model with a fixed title, a visibility flag and a settable close
 * command. It declares PropertyChanged but never raises it.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    public class UpdateViewModel : IFunctionViewModel, INotifyPropertyChanged
    {

        #region Constructor

        /// <summary>
        /// The title is set once here and is read-only afterwards.
        /// </summary>
        public UpdateViewModel(string title)
        {
            Title = title;
        }

        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public string Title { get; }

        /// <summary>
        /// IsVisible
        /// </summary>
        public bool IsVisible { get; set; }

        #region Command

        /// <summary>
        /// Gets the close command.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        #endregion

        #endregion
    }
}
