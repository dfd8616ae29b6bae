/*
 * Base for filter view models, where each subclass decides through FilterApply whether an item
 * passes. The base keeps the shared filter state, and each of its properties raises
 * PropertyChanged only when the value actually changes. Virtual hooks let subclasses extend
 * resetting, saving and restoring, and setup from the filtered items.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels
{
    public abstract class BaseFilterViewModel : ViewModelBase
    {
        private bool _isFilterActive;

        public abstract bool FilterApply(object item);

        public bool IsFilterActive
        {
            get { return _isFilterActive; }
            set
            {
                if (_isFilterActive == value) return;
                _isFilterActive = value;
                OnPropertyChanged();
            }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value) return;
                _title = value;
                OnPropertyChanged();
            }
        }

        private bool _isOnlineValue;

        public bool IsOnlineValue
        {
            get { return _isOnlineValue; }
            set
            {
                if (_isOnlineValue == value) return;
                _isOnlineValue = value;
                // The hook runs before PropertyChanged is raised, so a subclass can update
                // dependent state before listeners react.
                OnIsOnlineValueChanged();
                OnPropertyChanged();
            }
        }

        protected virtual void OnIsOnlineValueChanged()
        {
        }

        public virtual void ResetFilter()
        {
            IsFilterActive = false;
        }

        /// <summary>
        /// Snapshot of IsFilterActive taken by SaveData. RecoverData writes it back through the
        /// setter, so listeners get PropertyChanged only if the value differs. Before any SaveData
        /// call it holds false.
        /// </summary>
        private bool _saveIsFilterActive;

        public virtual void SaveData()
        {
            _saveIsFilterActive = _isFilterActive;
        }

        public virtual void RecoverData()
        {
            IsFilterActive = _saveIsFilterActive;
        }
        
        /// <summary>
        /// Does nothing by default; subclasses override it to read the items being filtered.
        /// </summary>
        public virtual void ConfigureFilterSetup(IEnumerable<IFilteredItem> filteredItems)
        {
        }
    }
}
