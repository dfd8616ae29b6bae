/*
 * Filters parameter rows by unit using a list of checkable unit entries. ConfigureFilterSetup
 * collects the distinct, sorted units of the unit-filtered items and assigns them to UnitsList.
 * UnitsList rebuilds UnitsCollection, keeping earlier selections, and the UnitsCollection setter
 * moves change subscriptions to the new wrappers. Any single wrapper change recomputes the
 * tri-state SelectAll, while setting SelectAll pushes one value to all wrappers. FilterApply
 * passes an item when every unit is selected or its unit is one of the selected ones. SaveData and
 * RecoverData snapshot and restore the selection flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.Localization.Localization;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;

public class ParameterUnitFilterViewModel : BaseFilterViewModel
{
    #region Props

    /// <summary>
    /// Holds separate wrapper copies, so toggling live wrappers after SaveData does not change the
    /// snapshot.
    /// </summary>
    private readonly ObservableCollection<UnitSelectionWrapper> _savedUnitsCollection = new();

    private IEnumerable<object>? _unitsList;

    /// <summary>
    /// Starts as an empty collection, so the first UnitsList assignment goes through the merge
    /// branch with no old values and every unit starts selected.
    /// </summary>
    private ObservableCollection<UnitSelectionWrapper>? _unitsCollection = new();

    /// <summary>
    /// True means all units are selected, false means none, and null means a mixed selection.
    /// </summary>
    private bool? _selectAll;

    /// <summary>
    /// While true, per-wrapper change handlers skip recomputing SelectAll, so a bulk toggle does
    /// not rewrite SelectAll halfway through its loop.
    /// </summary>
    private bool _isInMassSelection;

    #endregion

    #region Ctor

    public ParameterUnitFilterViewModel()
    {
        Title = LocalizedTexts.ParameterListUnitColumnText;
    }

    #endregion

    #region General

    public IEnumerable<object>? UnitsList
    {
        get => _unitsList;
        set
        {
            var isListNew = _unitsCollection is null;
            _unitsList = value;
            if (_unitsList is not null && isListNew)
            {
                UnitsCollection =
                    new ObservableCollection<UnitSelectionWrapper>(new List<object>(_unitsList).Select(x =>
                        new UnitSelectionWrapper(x, true)));
            }
            else if (_unitsList is not null)
            {
                var helpList = new ObservableCollection<UnitSelectionWrapper>();

                // Merges by unit equality. For example, an old list {bar off, psi on} and a new
                // list {bar, kPa} give bar off and kPa on.
                foreach (var unit in _unitsList)
                {
                    //check for old values
                    var oldValue = _unitsCollection?.FirstOrDefault(x => Equals(x.Unit, unit));
                    if (oldValue is not null)
                    {
                        helpList.Add(new UnitSelectionWrapper(unit, oldValue.Selected));
                    }
                    else
                    {
                        helpList.Add(new UnitSelectionWrapper(unit, true));
                    }
                }

                UnitsCollection = helpList;
            }
            else //List is empty because e.g. product was deselected
            {
                // An empty collection makes UpdateSelectAll set SelectAll to false, because All is
                // vacuously true on no elements.
                UnitsCollection = new ObservableCollection<UnitSelectionWrapper>();
            }

            OnPropertyChanged(nameof(UnitsList));
        }
    }

    public ObservableCollection<UnitSelectionWrapper>? UnitsCollection
    {
        get { return _unitsCollection; }
        private set
        {
            // Detaches from the outgoing wrappers before replacing them, so stale wrappers can no
            // longer trigger SelectAll updates.
            DeregisterOnPropertyChanges(_unitsCollection);
            _unitsCollection = value;
            OnPropertyChanged(nameof(UnitsCollection));
            RegisterOnPropertyChanges(_unitsCollection);
            UpdateSelectAll();
        }
    }

    private void RegisterOnPropertyChanges(ObservableCollection<UnitSelectionWrapper>? unitsCollection)
    {
        if (unitsCollection is null)
        {
            return;
        }

        foreach (var wrapper in unitsCollection)
        {
            if (wrapper is not null)
            {
                wrapper.PropertyChanged += UnitSelectionWrapperOnPropertyChanged;
            }
        }
    }

    private void UnitSelectionWrapperOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_isInMassSelection)
        {
            return;
        }

        UpdateSelectAll();
    }

    /// <summary>
    /// Checks none-selected first, so an empty collection yields false rather than true. A null
    /// collection yields null.
    /// </summary>
    private void UpdateSelectAll()
    {
        if (UnitsCollection is not null && UnitsCollection.All(x => !x.Selected))
        {
            SelectAll = false;
        }
        else if (UnitsCollection is not null && UnitsCollection.All(x => x.Selected))
        {
            SelectAll = true;
        }
        else
        {
            SelectAll = null;
        }
    }

    private void DeregisterOnPropertyChanges(ObservableCollection<UnitSelectionWrapper>? unitsCollection)
    {
        if (unitsCollection is null)
        {
            return;
        }

        foreach (var wrapper in unitsCollection)
        {
            if (wrapper is not null)
            {
                wrapper.PropertyChanged -= UnitSelectionWrapperOnPropertyChanged;
            }
        }
    }

    public bool? SelectAll
    {
        get { return _selectAll; }
        set
        {
            //adding however woldn't mean on actual draw it won't get called then this would cause endless loop
            if (_selectAll == value)
            {
                return;
            }

            // Null leaves each wrapper as it is, so only true or false touch the units.
            _isInMassSelection = true;
            _selectAll = value;
            if (_selectAll == true)
            {
                SelectAllUnits();
            }
            else if (_selectAll == false)
            {
                DeselectAllUnits();
            }

            _isInMassSelection = false;
            OnPropertyChanged(nameof(SelectAll));
        }
    }

    private void SelectAllUnits()
    {
        // Assumes UnitsCollection is non-null whenever SelectAll is set to true or false.
        foreach (var wrapper in UnitsCollection!)
        {
            wrapper.Selected = true;
        }
    }

    private void DeselectAllUnits()
    {
        foreach (var wrapper in UnitsCollection!)
        {
            wrapper.Selected = false;
        }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Each wrapper change here runs UpdateSelectAll, because no mass-selection flag is set, so
    /// SelectAll ends as true.
    /// </summary>
    public override void ResetFilter()
    {
        if (_unitsCollection is not null)
        {
            foreach (var wrapper in _unitsCollection)
            {
                wrapper.Selected = true;
            }
        }

        base.ResetFilter();
    }

    /// <summary>
    /// IsFilterActive is recomputed on every call. An item that is not IUnitFilteredItem is
    /// compared as a null unit. For example, with bar selected and psi deselected, a psi item fails
    /// and a bar item passes.
    /// </summary>
    public override bool FilterApply(object item)
    {
        //Check if item fulfills conditions
        var wrapper = item as IUnitFilteredItem;
        IsFilterActive = UnitsCollection is not null && UnitsCollection.Any(x => !x.Selected);
        if (IsFilterActive && UnitsCollection is not null)
        {
            if (!UnitsCollection.Where(x => x.Selected).Any(x => Equals(x.Unit, wrapper?.Unit)))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Copies each unit and its flag into new wrappers, and expects _unitsCollection to be
    /// non-null.
    /// </summary>
    public override void SaveData()
    {
        _savedUnitsCollection.Clear();
        foreach (var unit in _unitsCollection)
        {
            _savedUnitsCollection.Add(new UnitSelectionWrapper(unit.Unit, unit.Selected));
        }

        base.SaveData();
    }

    public override void RecoverData()
    {
        foreach (var oldValue in _savedUnitsCollection)
        {
            if (oldValue is not null)
            {
                // A saved null unit matches a live null unit. Saved units missing from the current
                // list are skipped.
                var unit = _unitsCollection?.FirstOrDefault(x => x.Unit?.Equals(oldValue.Unit) ?? oldValue.Unit is null);
                if (unit is not null)
                {
                    unit.Selected = oldValue.Selected;
                }
            }
        }

        base.RecoverData();
    }

    /// <summary>
    /// Grouping by Unit yields each distinct unit once, and OrderBy sorts them with the default
    /// comparer. For example, items with psi, bar, psi give [bar, psi]. Null input makes UnitsList
    /// null, which clears the collection.
    /// </summary>
    public override void ConfigureFilterSetup(IEnumerable<IFilteredItem>? filteredItems)
    {
        var filterTypeList = filteredItems is not null
            ? from item in filteredItems.OfType<IUnitFilteredItem>()
                group item by item.Unit
            : null;
        UnitsList = filterTypeList?.Select(item => item?.Key).OrderBy(item => item);
    }

    #endregion
}
