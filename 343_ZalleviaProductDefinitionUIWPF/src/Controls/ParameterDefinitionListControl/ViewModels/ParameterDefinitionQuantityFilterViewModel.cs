/*
 * Backs a filter for the quantity column that shows each distinct physical-quantity symbol among
 * the items as a checkbox. ConfigureFilterSetup collects the symbols into UnitsList, which
 * rebuilds UnitsCollection and keeps the selection of symbols already known. A change to any unit
 * wrapper updates the three-state SelectAll, and setting SelectAll checks or clears every wrapper.
 * FilterApply lets an item through only when its symbol is selected. SaveData and RecoverData copy
 * the selections out and back, so an edit can be undone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Localization;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels
{
    public class ParameterDefinitionQuantityFilterViewModel : BaseFilterViewModel
    {
        #region Members

        /// <summary>
        /// SaveData fills this with independent copies, so checkbox changes made after a save do
        /// not alter what was saved.
        /// </summary>
        private readonly ObservableCollection<ParameterDefinitionUnitSelectionWrapper> _savedUnitsCollection = new ObservableCollection<ParameterDefinitionUnitSelectionWrapper>();

        /// <summary>
        /// Null is the mixed state, with some units selected and some not.
        /// </summary>
        private bool? _selectAll;

        private IEnumerable<object> _unitsList;

        private ObservableCollection<ParameterDefinitionUnitSelectionWrapper> _unitsCollection = new ObservableCollection<ParameterDefinitionUnitSelectionWrapper>();

        #endregion

        #region Construcor
        public ParameterDefinitionQuantityFilterViewModel()
        {
            Title = LocalizedTexts.ParameterDefinitionListQuantityColumnText;
        }
        #endregion

        #region Properties
        public IEnumerable<object> UnitsList
        {
            get => _unitsList;
            internal set
            {
                var validCollection = _unitsCollection;

                _unitsList = value;
                // validCollection is the collection before it is replaced. If it is null, every
                // unit starts selected. Otherwise each unit keeps its earlier selection.
                if (_unitsList != null && validCollection == null)
                {
                    UnitsCollection = new ObservableCollection<ParameterDefinitionUnitSelectionWrapper>(new List<object>(_unitsList).Select(x => new ParameterDefinitionUnitSelectionWrapper(x, true)));
                }
                else if (_unitsList != null)
                {
                    var tmpCollection = new ObservableCollection<ParameterDefinitionUnitSelectionWrapper>();

                    foreach (var unit in _unitsList)
                    {
                        // Units are matched with object.Equals. For example, old {m off, s on}
                        // with a new list {m, kg} gives {m off, kg on}, and s is dropped.
                        var validUnitItem = _unitsCollection.FirstOrDefault(x => object.Equals(x.Unit, unit));

                        if(validUnitItem != null)
                            tmpCollection.Add(new ParameterDefinitionUnitSelectionWrapper(unit, validUnitItem.Selected));
                        else
                            tmpCollection.Add(new ParameterDefinitionUnitSelectionWrapper(unit, true));
                    }

                    UnitsCollection = tmpCollection;
                }
                else
                {
                    // A null list leaves an empty collection, which makes SelectAll false.
                    UnitsCollection = new ObservableCollection<ParameterDefinitionUnitSelectionWrapper>();
                }

                OnPropertyChanged(nameof(UnitsList));
            }
        }

        public ObservableCollection<ParameterDefinitionUnitSelectionWrapper> UnitsCollection { get => _unitsCollection; set
        {
            // Handlers move from the old items to the new ones before SelectAll is recomputed.
            // Only items present at the moment of assignment are subscribed.
            DeregisterOnPropertyChanges(_unitsCollection);
            _unitsCollection = value;
            OnPropertyChanged(nameof(UnitsCollection));
            RegisterOnPropertyChanges(_unitsCollection);
            UpdateSelectAll();
        }
        }

        /// <summary>
        /// True while SelectAll pushes one state to every unit, so the per-item handler does not
        /// recompute SelectAll after each single change.
        /// </summary>
        private bool IsInMassSelection { get; set; }

        public bool? SelectAll
        {
            get => _selectAll;
            set
            {
                // An unchanged value returns early. When UpdateSelectAll moves this to true or
                // false, the units already hold that state, so the mass update below changes none
                // of them.
                if (_selectAll == value)
                {
                    return;
                }

                IsInMassSelection = true;
                _selectAll = value;
                // Null, the mixed state, leaves every unit as it is.
                if (_selectAll == true)
                {
                    SelectAllUnits();
                }
                else if (_selectAll == false)
                {
                    DeselectAllUnits();
                }

                IsInMassSelection = false;
                OnPropertyChanged(nameof(SelectAll));
            }
        }
        #endregion

        #region Methods

        #region RegisterOnPropertyChanges

        private void RegisterOnPropertyChanges(ObservableCollection<ParameterDefinitionUnitSelectionWrapper> unitsCollection)
        {
            if (unitsCollection == null)
            {
                return;
            }

            foreach (var item in unitsCollection)
            {
                if (item != null)
                {
                    item.PropertyChanged += UnitSelectionWrapperOnPropertyChanged;
                }
            }
        }
        #endregion

        #region UnitSelectionWrapperOnPropertyChanged

        private void UnitSelectionWrapperOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (IsInMassSelection)
            {
                return;
            }

            UpdateSelectAll();
        }
        #endregion

        #region UpdateSelectAll

        private void UpdateSelectAll()
        {
            // An empty collection passes the first test and gives false. A null item fails both
            // tests and forces the mixed state.
            if (UnitsCollection.All(x => x?.Selected == false))
            {
                SelectAll = false;
                return;
            }

            if (UnitsCollection.All(x => x?.Selected == true))
            {
                SelectAll = true;
                return;
            }

            SelectAll = null;
        }
        #endregion

        #region DeregisterOnPropertyChanges

        private void DeregisterOnPropertyChanges(ObservableCollection<ParameterDefinitionUnitSelectionWrapper> unitsCollection)
        {
            if (unitsCollection == null)
            {
                return;
            }

            foreach (var item in unitsCollection)
            {
                if (item != null)
                {
                    item.PropertyChanged -= UnitSelectionWrapperOnPropertyChanged;
                }
            }
        }
        #endregion

        #region SelectAllUnits

        private void SelectAllUnits()
        {
            foreach (var unit in UnitsCollection)
            {
                unit.Selected = true;
            }
        }
        #endregion

        #region DeselectAllUnits

        private void DeselectAllUnits()
        {
            foreach (var unit in UnitsCollection)
            {
                unit.Selected = false;
            }
        }
        #endregion

        #region ResetFilter

        public override void ResetFilter()
        {
            if (_unitsCollection != null)
            {
                // Each item that changes fires its handler, which recomputes SelectAll.
                foreach (var unit in _unitsCollection)
                {
                    unit.Selected = true;
                }
            }

            base.ResetFilter();
        }
        #endregion

        #region FilterApply

        public override bool FilterApply(object item)
        {
            var wrapper = item as IParameterDefinitionWrapper;

            // Recomputed on every call. The filter is active only while at least one unit is
            // unchecked, so with all units checked every item passes.
            IsFilterActive = UnitsCollection != null && UnitsCollection.Any(x => !x.Selected);

            if (IsFilterActive && UnitsCollection != null)
            {
                // For example, with m checked and s unchecked, an item whose symbol is s is
                // rejected. An item that is not a wrapper passes only if a null unit is checked.
                if (!UnitsCollection.Where(x => x.Selected).Any(x => object.Equals(x.Unit, wrapper?.PhysicalQuantitySymbol)))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region SaveData

        public override void SaveData()
        {
            _savedUnitsCollection.Clear();

            foreach (var item in _unitsCollection)
            {
                _savedUnitsCollection.Add(new ParameterDefinitionUnitSelectionWrapper(item.Unit, item.Selected));
            }

            base.SaveData();
        }
        #endregion

        #region RecoverData

        public override void RecoverData()
        {
            foreach (var item in _savedUnitsCollection)
            {
                if (item != null)
                {
                    // Matches by Equals, or by reference equality when the current unit is null,
                    // so a null symbol is restored too. Saved units no longer present are skipped,
                    // and new units keep their current state.
                    var currentItem = _unitsCollection.FirstOrDefault(x => x.Unit?.Equals(item.Unit) ?? x.Unit == item.Unit);

                    if (currentItem != null)
                    {
                        currentItem.Selected = item.Selected;
                    }
                }
            }

            base.RecoverData();
        }
        #endregion

        #region ConfigureFilterSetup

        public override void ConfigureFilterSetup(IEnumerable<IFilteredItem> filteredItems)
        {
            // OfType drops items that are not wrappers. Grouping yields each symbol once, null
            // included, and the keys are sorted with the default comparer. A null argument leaves
            // UnitsList null, which empties the collection.
            var groupedItems = filteredItems?.OfType<IParameterDefinitionWrapper>().GroupBy(item => item?.PhysicalQuantitySymbol);
            UnitsList = groupedItems?.Select(item => item.Key).OrderBy(item => item);
        }
        #endregion



        #endregion


    }
}
