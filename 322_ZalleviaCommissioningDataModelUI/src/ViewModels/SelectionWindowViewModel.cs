using Zallevia.Commissioning.Common;

namespace Zallevia.Commissioning.DataModel.UI.WPF.ViewModels
{
    /// <summary>
    /// View model for SelectionWindow.xaml
    /// </summary>
    public class SelectionWindowViewModel : ObservableBase
    {
        private int _selectedIndex;

        /// <summary>
        ///     Gets/sets the selected index used to generate a result for the selection window.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                OnPropertyChanged(nameof(SelectedIndex));
            }
        }
    }
}
