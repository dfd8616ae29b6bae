using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zallevia.ProjectModelView.ViewModels
{
    /// <summary>
    /// ViewModel class for the buttons in the navigation area.
    /// </summary>
    public class ComputerDefaultFolderViewModel : INotifyPropertyChanged
    {
        #region Constructors
        /// <summary>
        /// Location is also passed as the command parameter when the folder is activated from
        /// ComputerView.
        /// </summary>
        public ComputerDefaultFolderViewModel(string caption, string location, ICommand defaultFolderCommand)
        {
            Location = location;
            DefaultFolderCommand = defaultFolderCommand;
            Caption=caption;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the path belonging to the folder.
        /// </summary>
        public string Location { get; }

        /// <summary>
        /// Gets the caption of the folder.
        /// </summary>
        public string Caption { get; }

        /// <summary>
        /// Gets the default folder command.
        /// </summary>
        public ICommand DefaultFolderCommand { get; }
        #endregion

        #region Methods

        #region Interface implementations
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Support functions

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // No property here raises change events, since all are get-only and set in the
            // constructor.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #endregion
    }
}
