using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.ViewModels
{
    /// <summary>
    ///     Model to perform the actual automated method filtering.
    /// </summary>
    public class MethodParametersFilterViewModel : BaseFilterViewModel
    {
        #region private fields

        /// <summary>
        /// Snapshot taken by SaveData and written back by RecoverData, so edits made after a save
        /// can be rolled back.
        /// </summary>
        private int _saveMethodParameterFilterElementCount;
        private KeyValuePair<int, string> _saveFilterCountingMode;
        private KeyValuePair<bool, string> _saveCompareFilterMode;

        /// <summary>
        /// Holds a plain copy of the list, made by ToList, so later Add and Remove calls on the
        /// live collection leave the snapshot unchanged; the element objects themselves are still
        /// shared.
        /// </summary>
        private List<MethodParametersFilterElement> _saveSearchedMethodParameterList =
            new List<MethodParametersFilterElement>();

        private RelayCommand _createEmptySearchParameterItemCommand;
        private RelayCommand _removeFilterElementCommand;
        private ObservableCollection<MethodParametersFilterElement> _searchedMethodParameterList = new ObservableCollection<MethodParametersFilterElement>();
        /// <summary>
        /// Upper bound on filter rows while in AND mode, and the largest entry offered in the
        /// parameter count combo box, which lists 0 to 7 here, eight entries.
        /// </summary>
        private int _maxMethodParameterFilterElementCount = 7;
        private int _methodParameterFilterElementCount;
        /// <summary>
        /// These defaults stand only until the constructor sets the counting mode to Key 1, which
        /// turns both flags off, so the default behaviour is "greater or equal".
        /// </summary>
        private bool _filterModeIsExact = true;
        private bool _filterModeIsLessOrEqual;
        private bool _isAndCompare = true;
        private KeyValuePair<int, string> _filterCountingMode;
        private KeyValuePair<bool, string> _compareFilterMode;

        #endregion private fields

        #region Constructor

        /// <summary>
        ///     ctor
        /// </summary>
        public MethodParametersFilterViewModel()
        {
            CreateEmptySearchParameterItemCommand = new RelayCommand(CreateEmptyParameterFilterItem);
            RemoveFilterElementCommand = new RelayCommand(RemoveFilterElement);
            // Index 1 is "Greater or equal", so a new filter accepts every method until a count
            // above zero is chosen, because the count starts at 0.
            FilterCountingMode = FilterCountingModeComboBoxElements[1];
            // Index 0 is AND, which matches the true default of _isAndCompare.
            CompareFilterMode = FilterCompareModeComboBoxElements[0];
        }

        #endregion Constructor

        #region public properties

        /// <summary>
        ///     List of filter atributes
        /// </summary>
        public ObservableCollection<MethodParametersFilterElement> SearchedMethodParameterList
        {
            get => _searchedMethodParameterList;
            set
            {
                if (Equals(value, _searchedMethodParameterList))
                {
                    return;
                }
                _searchedMethodParameterList = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsAddButtonActive));
            }
        }

        /// <summary>
        ///     Creates an empty data item in collection SearchedMethodParameterList. This is called by the gui add (+) button.
        /// </summary>
        public RelayCommand CreateEmptySearchParameterItemCommand
        {
            get => _createEmptySearchParameterItemCommand;
            private set
            {
                if (Equals(value, _createEmptySearchParameterItemCommand))
                {
                    return;
                }
                _createEmptySearchParameterItemCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     removes the passed item from collection SearchedMethodParameterList. This is called by the gui remove (-) button.
        /// </summary>
        public RelayCommand RemoveFilterElementCommand
        {
            get => _removeFilterElementCommand;
            private set
            {
                if (Equals(value, _removeFilterElementCommand))
                {
                    return;
                }
                _removeFilterElementCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     the number of entries on the filter list that must match with the number of methodparameter.
        /// </summary>
        public int MethodParameterFilterElementCount
        {
            get => _methodParameterFilterElementCount;
            set
            {
                if (value == _methodParameterFilterElementCount)
                {
                    return;
                }
                _methodParameterFilterElementCount = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     FilterCountingModeComboBoxElements holds the verbal representation.
        ///     possible values: "is exact", "is less or equal", "is greater or equal"
        ///     means that not only the items in the filter list SearchedMethodParameterList must be found
        ///     but also the amount of methodparameter in an method
        ///     (Key=0) exact means that the number of methodparameter must match with MethodParameterFilterElementCount
        ///     (Key=1) greater or equal means that at least the number of MethodParameterFilterElementCount must be found in a method
        ///     (Key=2) less or equal means that at most the number of MethodParameterFilterElementCount may be found in a method
        /// </summary>
        public KeyValuePair<int, string> FilterCountingMode
        {
            get => _filterCountingMode;
            set
            {
                if (value.Equals(_filterCountingMode))
                {
                    return;
                }
                _filterCountingMode = value;
                OnPropertyChanged();

                // Only the keys 0 and 1 are tested; any other key, 2 included, selects "less or
                // equal".
                switch (value.Key)
                {
                    case (0):
                        _filterModeIsExact = true;
                        _filterModeIsLessOrEqual = false;
                        break;

                    case (1):
                        _filterModeIsExact = false;
                        _filterModeIsLessOrEqual = false;
                        break;

                    default:
                        _filterModeIsExact = false;
                        _filterModeIsLessOrEqual = true;
                        break;
                }
            }
        }

        /// <summary>
        ///     FilterCompareModeComboBoxElements holds the verbal representation how the elements in SearchedMethodParameterList must be
        ///     connected.
        ///     possible values: "and", "or"
        ///     (KeyOfmode = true) and means that all elements in SearchedMethodParameterList must be found in a method-tree-item
        ///     (KeyOfmode = false) or means that at least one
        /// </summary>
        public KeyValuePair<bool, string> CompareFilterMode
        {
            get => _compareFilterMode;
            set
            {
                if (value.Equals(_compareFilterMode))
                {
                    return;
                }
                _compareFilterMode = value;
                OnPropertyChanged();
                _isAndCompare = value.Key;
                OnPropertyChanged(nameof(IsAddButtonActive));
                // With AND every filter row must match a different parameter, so the required
                // count is raised to at least the number of rows; for example, 3 rows and a count
                // of 1 gives a count of 3. It is never lowered here.
                if (_isAndCompare && MethodParameterFilterElementCount < SearchedMethodParameterList.Count)
                {
                    MethodParameterFilterElementCount = SearchedMethodParameterList.Count;
                }
            }
        }

        /// <summary>
        ///     sets the maximum number of filter elements. It also determines the number of elements in ParameterCountComboBoxFilterElements
        /// </summary>
        public int MaxMethodParameterFilterElementCount
        {
            get => _maxMethodParameterFilterElementCount;
            set
            {
                if (value == _maxMethodParameterFilterElementCount)
                {
                    return;
                }
                _maxMethodParameterFilterElementCount = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ParameterCountComboBoxFilterElements));
                OnPropertyChanged(nameof(IsAddButtonActive));
            }
        }

        /// <summary>
        ///     returns if the add (+) button in the gui should be visible or hidden
        /// </summary>
        public bool IsAddButtonActive
        {
            get
            {
                // In OR mode the add button stays enabled, but CreateEmptyParameterFilterItem
                // still refuses to go past the maximum.
                if (_isAndCompare)
                {
                    // for must exist of all filter elements
                    return SearchedMethodParameterList.Count < MaxMethodParameterFilterElementCount;
                }

                return true;
            }
        }

        /// <summary>
        ///     Returns all numeric filter elements that are available depending on the value MaxMethodParameterFilterElementCount.
        /// </summary>
        public List<int> ParameterCountComboBoxFilterElements => CreateFilterElementsCountComboBoxElements();

        /// <summary>
        ///     Returns the the available mode selections how method parameter should be filtered.
        /// </summary>
        public List<KeyValuePair<int, string>> FilterCountingModeComboBoxElements => new List<KeyValuePair<int, string>>()
        {
            new KeyValuePair<int, string>(0, "Exact"), new KeyValuePair<int, string>(1, "Greater or equal"),
            new KeyValuePair<int, string>(2, "Less or equal")
        };

        /// <summary>
        ///     Returns the the available compare mode selections how filter elements should be compared.
        /// </summary>
        public List<KeyValuePair<bool, string>> FilterCompareModeComboBoxElements => new List<KeyValuePair<bool, string>>()
        {
            new KeyValuePair<bool, string>(true, "AND"), new KeyValuePair<bool, string>(false, "OR")
        };

        #endregion public properties

        #region private methods

        /// <summary>
        ///     Creates a list of numeric values for the selection of avialbale filter elements.
        /// </summary>
        /// <returns></returns>
        private List<int> CreateFilterElementsCountComboBoxElements()
        {
            List<int> elements = new List<int>();
            // The upper bound is inclusive, so a maximum of 7 gives the eight values 0 through 7.
            for (int i = 0; i <= MaxMethodParameterFilterElementCount; i++)
            {
                elements.Add(i);
            }

            return elements;
        }

        /// <summary>
        ///     Deletes the passed parameter item from the SearchedMethodParameterList. This is called by the (-) button in the
        ///     UI.
        ///     Parameter obj is always of type MethodParametersFilterElement.
        /// </summary>
        /// <param name="obj">The element to remove. Always of type MethodParametersFilterElement.</param>
        private void RemoveFilterElement(object obj)
        {
            if (!(obj is MethodParametersFilterElement methodParameterFilterElement))
            {
                return;
            }
            // An item that is not in the list gives -1 and is ignored, not treated as an error.
            int index = SearchedMethodParameterList.IndexOf(methodParameterFilterElement);
            if (index >= 0)
            {
                SearchedMethodParameterList.RemoveAt(index);
                OnPropertyChanged(nameof(IsAddButtonActive));
            }
        }

        /// <summary>
        ///     Creates an empty filter element item in the SearchedMethodParameterListList. This is called when the (+)
        ///     button is clicked in the UI.
        ///     Parameter obj is always of type string - an empty string "".
        /// </summary>
        /// <param name="obj">Always empty string.</param>
        private void CreateEmptyParameterFilterItem(object obj)
        {
            // The limit applies in both compare modes, even though IsAddButtonActive only enforces
            // it for AND.
            if (SearchedMethodParameterList.Count >= MaxMethodParameterFilterElementCount)
            {
                // has reached the maximum allowed method count
                return;
            }

            MethodParametersFilterElement methodParametersFilterElement = new MethodParametersFilterElement();
            SearchedMethodParameterList.Add(methodParametersFilterElement);
            OnPropertyChanged(nameof(IsAddButtonActive));
            // Same AND rule as in CompareFilterMode: the required parameter count always keeps up
            // with the number of rows.
            if (_isAndCompare && SearchedMethodParameterList.Count > MethodParameterFilterElementCount)
            {
                MethodParameterFilterElementCount = SearchedMethodParameterList.Count;
            }
        }

        /// <summary>
        ///     Resets the filter
        /// </summary>
        public override void ResetFilter()
        {
            base.ResetFilter();
            SearchedMethodParameterList.Clear();
            OnPropertyChanged(nameof(IsAddButtonActive));
        }

        /// <summary>
        ///     Checks whether the model passed should appear in the filtered list or not. See class description for more
        ///     information about deciding filtering
        /// </summary>
        /// <param name="item">
        ///     The item to check whether it should be contained in the filtered list or whether it should not.
        ///     Will not be null.
        /// </param>
        /// <returns>
        ///     True, if this item should be contained in the filtered list, false, if the given item should not appear in the
        ///     filtered list.
        /// </returns>
        public override bool FilterApply(object item)
        {
            // Items that do not expose parameters are never hidden by this filter.
            if (!(item is IMethodParametersFilteredItem wrapper))
            {
                return true; // no filter can be applied
            }
            switch (_filterModeIsExact)
            {
                case (true):
                    // the parametercounts have to exactly match the method parameter counts.
                    if (wrapper.Parameters.Count() != MethodParameterFilterElementCount)
                    {
                        // parameter numbers dont exact match
                        return false;
                    }
                    break;

                default:

                    if (_filterModeIsLessOrEqual)
                    {
                        // the filtered parameter count has to match or less.
                        if (wrapper.Parameters.Count() > MethodParameterFilterElementCount)
                        {
                            // parameter are greater than max parameter filter
                            return false;
                        }
                    }
                    else
                    {
                        // at least the filtered parameter count has to match
                        if (wrapper.Parameters.Count() < MethodParameterFilterElementCount)
                        {
                            // paramters are less than min parameter filter
                            return false;
                        }
                    }
                    break;
            }

            // A row with an empty name counts as a wildcard in both modes, so a list of only empty
            // rows leaves just the count check.
            if (_isAndCompare)
            {
                // all searched parameter names have to match
                foreach (MethodParametersFilterElement filterElement in SearchedMethodParameterList)
                {
                    // AND uses a substring match: the name "id" matches a parameter called
                    // "deviceId". The OR branch below needs exact equality instead.
                    if (!string.IsNullOrEmpty(filterElement.ParameterName) && !wrapper.Parameters.Any(x =>
                        x.Name != null && x.Name.Contains(filterElement.ParameterName)))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // at least one of the searched parameter names has to match
                if (SearchedMethodParameterList.Any(x => !string.IsNullOrEmpty(x.ParameterName)) && !SearchedMethodParameterList.Any(x => !string.IsNullOrEmpty(x.ParameterName) && wrapper.Parameters.Any(c => Equals(c.Name, x.ParameterName))))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Save the Filterdata
        /// </summary>
        public override void SaveData()
        {
            // Only the list is copied; the element instances are shared, so a name edited after
            // the save is not rolled back.
            _saveSearchedMethodParameterList = SearchedMethodParameterList.ToList();
            _saveMethodParameterFilterElementCount = MethodParameterFilterElementCount;
            _saveFilterCountingMode = FilterCountingMode;
            _saveCompareFilterMode = CompareFilterMode;
            base.SaveData();
        }

        /// <summary>
        ///     recover the filterdata
        /// </summary>
        public override void RecoverData()
        {
            //re-load all data from local buffer when really the case
            SearchedMethodParameterList =
                new ObservableCollection<MethodParametersFilterElement>(_saveSearchedMethodParameterList);
            MethodParameterFilterElementCount = _saveMethodParameterFilterElementCount;
            FilterCountingMode = _saveFilterCountingMode;
            // The compare mode is restored after the count, so in AND mode the count can be raised
            // again to the number of restored rows.
            CompareFilterMode = _saveCompareFilterMode;
            // Keeps the restored count within the range the combo box currently offers, in case
            // the maximum was lowered after the save.
            if (MethodParameterFilterElementCount > MaxMethodParameterFilterElementCount)
            {
                MethodParameterFilterElementCount = MaxMethodParameterFilterElementCount;
            }

            base.RecoverData();
        }

        #endregion private methods

        #region Nested type: MethodParametersFilterElement

        /// <summary>
        ///     a ViewModel for a serachable Methodparameter in the next coming filter
        /// </summary>
        public class MethodParametersFilterElement : ViewModelBase
        {
            #region fields

            private string _parameterName = string.Empty;

            #endregion fields

            #region properties

            /// <summary>
            ///     the parameter name binding for the view
            /// </summary>
            public string ParameterName
            {
                get => _parameterName;
                set
                {
                    if (value == _parameterName)
                    {
                        return;
                    }
                    _parameterName = value;
                    OnPropertyChanged();
                }
            }

            #endregion properties
        }

        #endregion Nested type: MethodParametersFilterElement
    }
}
