using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;

namespace Zallevia.DeviceServices.View.CustomDataGrid.ViewModels
{
    /// <summary>
    /// Abstract class used to create the filters for the custom Filter Popup
    /// </summary>
    public abstract class BaseFilterViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private bool _isFilterActive;
        /// <summary>
        /// This starts true, so RecoverData before any SaveData turns the filter on.
        /// </summary>
        private bool _saveIsFilterActive = true;

        /// <summary>
        /// Evaluates the given list item against the filter. The return value
        /// decides whether the item is added to the filtered list.
        /// </summary>
        public abstract bool FilterApply(ListItemDeviceViewModel wrapper);

        /// <summary>
        /// Gets if the filter based on a boolean to check if the filter is selected.
        /// Use this filter inside FilterApply to use in a filter.
        /// </summary>
        public bool IsFilterActive
        {
            get 
            {
                return _isFilterActive;
            }
            set
            {
                _isFilterActive = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Title of the Filter to be shown in the header of the Custom DataGrid
        /// </summary>
        public string Title
        {
            get { return _title; }
            set 
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        string _title;
        bool _isOnlineValue;


        public bool IsOnlineValue
        {
            get { return _isOnlineValue; }
            set
            {
                _isOnlineValue = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Clear method to reset the actual filter value to its background value. 
        /// In this case "false" for Checkbox.
        /// </summary>
        public virtual void ResetFilter()
        {
            IsFilterActive = false;
        }

        /// <summary>
        /// Saves to a temp bool field the state of the filter added on top.
        /// </summary>
        public virtual void SaveData()
        {
            // This keeps only IsFilterActive. Subclasses with more state must override it to save
            // theirs as well.
            _saveIsFilterActive = IsFilterActive;
        }

        /// <summary>
        /// Recover the the saved state of the filter added on top.
        /// </summary>
        public virtual void RecoverData()
        {
            IsFilterActive = _saveIsFilterActive;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
