/*
 * Decides which parameter rows a list shows, based on their status flags, a fuzzy description
 * match, a storage id list that only counts in debug mode, and per-segment fieldbus address
 * values. FilterApply runs the checks in a fixed order: status, fieldbus address, storage id, then
 * description. Each check lets the row through when its own input is empty. ConfigureFilterSetup
 * builds the fieldbus choices from the current items. SaveData takes a snapshot of every filter
 * input so that RecoverData can restore it later, and ResetFilter clears the inputs.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Localization.Localization;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Extensions;
using Zallevia.ProductDefinition.UI.WPF.Helpers;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;

public class ParameterAdornerFilterViewModel : BaseFilterViewModel
{
    /// <summary>
    /// Holds one entry per fieldbus technology key that occurs in the filtered items, or null when
    /// no item has a fieldbus mapping.
    /// </summary>
    private ObservableCollection<AdornerFilterFieldbusAddressMappingViewModel>? _fieldbusAddressTypes;
    private AdornerFilterFieldbusAddressMappingViewModel? _selectedFieldbusAddressType;
    /// <summary>
    /// This is the single-string overload of IAddress.GetSegmentAs, found once here and made
    /// generic for each segment's value type when the filter runs.
    /// </summary>
    private readonly MethodInfo? _getSegmentAsMethodInfo;
    private IList<(string, IList<(string, string)>)>? _recoverFieldbusAddressFormatInformation;
    /// <summary>
    /// A true flag means rows of that status category stay visible, so the default shows every
    /// category.
    /// </summary>
    private bool _isFilterError = true;
    private bool _isFilterCritical = true;
    private bool _isFilterActiveValueIsDifferent = true;
    private bool _isFilterNormal = true;
    private string _descriptionFilterText = string.Empty;
    private string _storageIdFilterText = string.Empty;
    /// <summary>
    /// These recover fields hold the snapshot taken by SaveData and written back by RecoverData.
    /// </summary>
    private bool _recoverIsFilterError = true;
    private bool _recoverIsFilterCritical = true;
    private bool _recoverIsFilterDirty = true;
    private bool _recoverIsFilterNormal = true;
    private string _recoverDescriptionFilterText = string.Empty;
    private string _recoverStorageIdFilterText = string.Empty;

    public ParameterAdornerFilterViewModel()
    {
        Title = LocalizedTexts.AdornerVisualizationDictionaryStatusText;

        // zwischengespeichert für spätere Nutzung der Methode für alle FieldbusMappings
        _getSegmentAsMethodInfo = typeof(ProductDefinition.Interfaces.Addresses.IAddress).GetMethods().FirstOrDefault(x =>
            x is
            {
                Name: nameof(ProductDefinition.Interfaces.Addresses.IAddress.GetSegmentAs)
            } && x.GetParameters().Length == 1 &&
            x.GetParameters()[0].ParameterType == typeof(string));
    }

    public bool IsFilterError
    {
        get => _isFilterError;
        set
        {
            _isFilterError = value;
            OnPropertyChanged(nameof(IsFilterError));
        }
    }

    public bool IsFilterCritical
    {
        get => _isFilterCritical;
        set
        {
            _isFilterCritical = value;
            OnPropertyChanged(nameof(IsFilterCritical));
        }
    }

    public bool IsFilterActiveValueIsDifferent
    {
        get => _isFilterActiveValueIsDifferent;
        set
        {
            _isFilterActiveValueIsDifferent = value;
            OnPropertyChanged(nameof(IsFilterActiveValueIsDifferent));
        }
    }

    public bool IsFilterNormal
    {
        get => _isFilterNormal;
        set
        {
            _isFilterNormal = value;
            OnPropertyChanged(nameof(IsFilterNormal));
        }
    }

    public string DescriptionFilterText
    {
        get => _descriptionFilterText;
        set
        {
            _descriptionFilterText = value;
            OnPropertyChanged(nameof(DescriptionFilterText));
            OnPropertyChanged(nameof(IsDescriptionFilterActive));
        }
    }

    public bool IsDescriptionFilterActive => !string.IsNullOrEmpty(_descriptionFilterText);

    /// <summary>
    /// Gets or sets the storage id filter text.
    /// </summary>
    public string StorageIdFilterText
    {
        get => _storageIdFilterText;
        set
        {
            _storageIdFilterText = value;
            OnPropertyChanged(nameof(StorageIdFilterText));
            OnPropertyChanged(nameof(IsStorageIdFilterActive));
        }
    }

    /// <summary>
    /// The storage id text only counts as an active filter in debug mode, which matches
    /// StorageIdFilterApply ignoring it otherwise.
    /// </summary>
    public bool IsStorageIdFilterActive => !string.IsNullOrEmpty(_storageIdFilterText) && IsDebug;

    /// <summary>
    /// This is computed on each read and raises no change notification of its own, so bindings only
    /// see it change when FilterApply is called again.
    /// </summary>
    public bool IsFieldbusAddressFilterActive => SelectedFieldbusAddressType?.FieldbusAddressFormatInformation?.Any(x => !string.IsNullOrEmpty(x.BindableValueText)) == true;

    public ObservableCollection<AdornerFilterFieldbusAddressMappingViewModel>? FieldbusAddressTypes
    {
        get => _fieldbusAddressTypes;
        private set
        {
            // The comparison is by reference, so a collection newly built by ConfigureFilterSetup
            // always replaces the old one.
            if (Equals(value, _fieldbusAddressTypes))
            {
                return;
            }

            _fieldbusAddressTypes = value;

            // The selection is carried over by fieldbus key. If the previous key is not in the new
            // list, the selection becomes null, and if there was no selection the first entry is
            // taken.
            if (SelectedFieldbusAddressType is null)
            {
                SelectedFieldbusAddressType = FieldbusAddressTypes?.FirstOrDefault();
            }
            else
            {
                SelectedFieldbusAddressType = FieldbusAddressTypes?.FirstOrDefault(x => string.Equals(x.FieldbusKey, SelectedFieldbusAddressType.FieldbusKey, StringComparison.Ordinal));
            }

            OnPropertyChanged(nameof(FieldbusAddressTypes));
        }
    }

    public AdornerFilterFieldbusAddressMappingViewModel? SelectedFieldbusAddressType
    {
        get => _selectedFieldbusAddressType;
        set
        {
            if (Equals(value, _selectedFieldbusAddressType))
            {
                return;
            }

            _selectedFieldbusAddressType = value;
            OnPropertyChanged(nameof(SelectedFieldbusAddressType));
        }
    }

    /// <summary>
    /// StorageIdFilterText is not reset here.
    /// </summary>
    public override void ResetFilter()
    {
        IsFilterError = true;
        IsFilterCritical = true;
        IsFilterActiveValueIsDifferent = true;
        IsFilterNormal = true;
        DescriptionFilterText = string.Empty;

        // alle Eingaben sofort zurücksetzen, noch nicht übernommene Eingaben werden sonst nicht bei den Parametern abgeglichen
        foreach (var item in FieldbusAddressTypes ?? Enumerable.Empty<AdornerFilterFieldbusAddressMappingViewModel>())
        {
            foreach (var tmp in item.FieldbusAddressFormatInformation)
            {
                tmp.BindableValueText = null;
            }
        }

        base.ResetFilter();
    }

    public override bool FilterApply(object item)
    {
        var wrapper = item as IParameterViewerTemplateUser;

        // IsFilterActive is recomputed on every call. Any cleared status flag or any non-empty
        // text input marks the filter as active.
        IsFilterActive = !IsFilterError || !IsFilterCritical || !IsFilterActiveValueIsDifferent || !IsFilterNormal
                         || IsDescriptionFilterActive || IsStorageIdFilterActive || IsFieldbusAddressFilterActive;
        if (!IsFilterActive)
        {
            return true;
        }

        if (!AdornerFlagFilterApply(wrapper))
        {
            return false;
        }

        // An item that is not an IParameterViewerTemplateUser reaches these checks as null. The
        // status check treats it as a normal row, the fieldbus and storage id checks pass it, and
        // the description check rejects it whenever description text is set.
        if (!FieldbusAddressFilterApply(wrapper))
        {
            return false;
        }

        if (!StorageIdFilterApply(wrapper))
        {
            return false;
        }

        return DescriptionFilterApply(wrapper);
    }

    private bool DescriptionFilterApply(IParameterViewerTemplateUser? wrapper)
    {
        var description = wrapper?.Description;

        // A null or empty filter text lets every row pass.
        return !(DescriptionFilterText?.Length > 0) || CheckDescriptionForMatch(description);
    }

    private bool StorageIdFilterApply(IParameterViewerTemplateUser? wrapper)
    {
        if (!IsDebug)
        {
            return true;
        }

        var filterText = StorageIdFilterText;

        if (string.IsNullOrWhiteSpace(filterText))
        {
            // wenn es keinen Text zu Matchen gibt, dann muss das Element dargestellt werden 
            return true;
        }

        // Non-ParameterWrapper items, or wrappers without a Parameter, give null here and are
        // therefore kept.
        var dataStorageId = (wrapper as ParameterWrapper)?.Parameter?.DataStorageId.ToString();
        if (dataStorageId == null || string.IsNullOrWhiteSpace(filterText))
        {
            // Kein Text steht in den Parametern
            return true;
        }

        // The text is a semicolon-separated list of ids compared with the id's string form after
        // trimming. For example, "12; 7" matches a parameter whose DataStorageId prints as "7".
        return filterText
            .Split(';')
            .Any(x => Equals(x.Trim(), dataStorageId));
    }

    private bool FieldbusAddressFilterApply(IParameterViewerTemplateUser? wrapper)
    {
        // Only segments with entered text take part. Empty segments put no constraint on the
        // address.
        var fieldInformationFilter = SelectedFieldbusAddressType?.FieldbusAddressFormatInformation?.Where(x => !string.IsNullOrEmpty(x.BindableValueText)).ToList();
        if (fieldInformationFilter is not { Count: > 0 } || wrapper is not ParameterWrapper parameterWrapper)
        {
            return true;
        }

        // Only mapping definitions whose technology key equals the selected fieldbus key are
        // compared.
        var fieldbusAddresses = parameterWrapper.Parameter?.GetTechnologyTypeSpecificMappingDefinitions()
            ?.OfType<ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.IFieldbusTypeSpecificParameterMappingDefinition>()
            .Where(x => x.TechnologyKey == SelectedFieldbusAddressType?.FieldbusKey)
            .Select(x => x.FieldbusAddress)
            .ToList();

        // A null list means the parameter or its mapping definitions are missing, and such a row
        // is hidden while a fieldbus filter is set. An empty list also hides the row, because
        // Exists then returns false.
        if (fieldbusAddresses is null)
        {
            return false;
        }

        foreach (var itemViewModel in fieldInformationFilter)
        {
            // ValueType ist von dem zu übergebenen Generic? Typ der Methode und kann nicht einfach übergeben werden
            var generic = _getSegmentAsMethodInfo!.MakeGenericMethod(itemViewModel.ValueType);

            // prüfen ob das Item passt: Auf mindestens eine Adresse muss der Filter passen 
            if (!fieldbusAddresses.Exists(x =>
                {
                    var filterValue = generic.Invoke(x, new object?[] { itemViewModel.AddressSegmentKey });
                    if (filterValue is null)
                    {
                        return false;
                    }

                    // The entered text is parsed again for every address tried. If the text does
                    // not parse with the segment's format and type, no address can match, so the
                    // row is hidden.
                    var parsedValue = IdTupleFilterHelper.ParseValue(itemViewModel.BindableValueText, itemViewModel.StringFormat, itemViewModel.ValueType);
                    if (!parsedValue.Item1)
                    {
                        return false;
                    }

                    // The values are compared as boxed objects, so the comparison is by value for
                    // the segment's type.
                    if (!Equals(filterValue, parsedValue.Item2))
                    {
                        return false;
                    }

                    return true;
                }))
            {
                return false;
            }
        }

        // jeder Filterwert muss auf mindestens eine Adresse passen
        return true;
    }

    /// <summary>
    /// The categories are checked by priority: invalid, then warnings, then active value differs,
    /// then normal. Each row is tested only against the flag of its highest category. For example,
    /// an invalid row that also has warnings is shown whenever IsFilterError is true, whatever
    /// IsFilterCritical is set to.
    /// </summary>
    private bool AdornerFlagFilterApply(IParameterViewerTemplateUser? wrapper)
    {
        if (wrapper is { IsValid: false })
        {
            if (!IsFilterError)
            {
                return false;
            }
        }
        else if (wrapper is { HasWarnings: true })
        {
            if (!IsFilterCritical)
            {
                return false;
            }
        }
        else if (wrapper is { ActiveValueIsDifferent: true })
        {
            if (!IsFilterActiveValueIsDifferent)
            {
                return false;
            }
        }
        else if (!IsFilterNormal)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Matches case-insensitively and allows some typing errors. The smallest edit distance is
    /// taken over the whole description and over every substring of the description that is as long
    /// as the filter text.
    /// </summary>
    private bool CheckDescriptionForMatch(string? description)
    {
        if (description is null)
        {
            return false;
        }

        var distance = LevenshteinDistance.Compute(description.ToUpperInvariant(), DescriptionFilterText.ToUpperInvariant());
        // When the description is shorter than the filter text, this loop never runs, and only the
        // whole-string distance counts.
        for (var i = 0; i <= description.Length - DescriptionFilterText.Length; i++)
        {
            var diff = LevenshteinDistance.Compute(description.Substring(i, DescriptionFilterText.Length).ToUpperInvariant(), DescriptionFilterText.ToUpperInvariant());
            if (diff < distance)
            {
                distance = diff;
            }
        }

        // The allowed distance is max(0, length/3 - 1), using integer division. For "Motor" (5
        // characters) it is 0, so an exact case-insensitive substring is needed. For "Temperature"
        // (11 characters) it is 2, so "Temprature" still matches.
        return !(distance > Math.Max(0, (DescriptionFilterText.Length / 3) - 1));
    }

    public override void SaveData()
    {
        _recoverIsFilterError = IsFilterError;
        _recoverIsFilterCritical = IsFilterCritical;
        _recoverIsFilterDirty = IsFilterActiveValueIsDifferent;
        _recoverIsFilterNormal = IsFilterNormal;
        _recoverDescriptionFilterText = DescriptionFilterText;
        _recoverStorageIdFilterText = StorageIdFilterText;
        // The fieldbus segment texts are stored as recover data built from the current entries.
        // The result is null when there are no entries.
        _recoverFieldbusAddressFormatInformation = FieldbusAddressTypes?.CreateRecoverData();

        base.SaveData();
    }

    public override void RecoverData()
    {
        IsFilterError = _recoverIsFilterError;
        IsFilterCritical = _recoverIsFilterCritical;
        IsFilterActiveValueIsDifferent = _recoverIsFilterDirty;
        IsFilterNormal = _recoverIsFilterNormal;
        DescriptionFilterText = _recoverDescriptionFilterText;
        StorageIdFilterText = _recoverStorageIdFilterText;
        // The fieldbus segment texts are only restored when entries exist at the time RecoverData
        // runs.
        FieldbusAddressTypes?.RecoverData(_recoverFieldbusAddressFormatInformation);

        base.RecoverData();
    }

    public override void ConfigureFilterSetup(IEnumerable<IFilteredItem>? filteredItems)
    {
        // Collects every fieldbus mapping definition of the ParameterWrapper items and groups the
        // definitions by technology key. Parameters without definitions add nothing.
        var fieldbusAddressMappings = filteredItems
            ?.OfType<ParameterWrapper>()
            .SelectMany(item => item.Parameter?.GetTechnologyTypeSpecificMappingDefinitions()?.OfType<ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.IFieldbusTypeSpecificParameterMappingDefinition>()
                                ?? Array.Empty<ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.IFieldbusTypeSpecificParameterMappingDefinition>())
            .ToLookup(x => x.TechnologyKey);

        // Each key gets one entry whose segment layout comes from the first mapping definition in
        // that key's group. When there are no keys, or the items are null, the collection is set
        // to null instead of an empty list.
        FieldbusAddressTypes = fieldbusAddressMappings?
            .Select(x => new AdornerFilterFieldbusAddressMappingViewModel(x.Key, x.FirstOrDefault()?.FieldbusAddress?.AddressFormatInformation))
            .ToList() is { } list && list.Any() ? new ObservableCollection<AdornerFilterFieldbusAddressMappingViewModel>(list) : null;
    }
}
