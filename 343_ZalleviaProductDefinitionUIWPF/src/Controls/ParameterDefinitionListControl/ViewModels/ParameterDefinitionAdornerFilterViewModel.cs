/*
 * Filters parameter definition rows on three independent criteria: a fuzzy, case-insensitive
 * description match, a semicolon-separated list of storage ids that counts only in debug mode, and
 * per-segment values of a chosen field-bus address type. ConfigureFilterSetup builds the field-bus
 * types from the items being filtered and should run before FilterApply. FilterApply is then
 * called for each row and passes it only if every active criterion accepts it. SaveData and
 * RecoverData snapshot and restore the entered texts, ResetFilter clears them, and the reflected
 * GetSegmentAs method is shared by every field-bus check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Extensions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Localization;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels
{
    #region Class

    public class ParameterDefinitionAdornerFilterViewModel : BaseFilterViewModel
    {
        #region Constructors

        public ParameterDefinitionAdornerFilterViewModel()
        {
            Title = LocalizedTexts.ParameterDefinitionListStatusColumnText;
            // Finds the GetSegmentAs overload that takes a single string segment key.
            // FieldbusAddressFilterApply closes it over each segment's ValueType, so the segment
            // value comes back boxed as that type and can be compared with the parsed input.
            _getSegmentAsMethodInfo = typeof(IAddress)
                .GetMethods()
                .FirstOrDefault(x => x.Name == "GetSegmentAs" &&
                    x.GetParameters().Length == 1 &&
                    x.GetParameters()[0].ParameterType == typeof(string));
        }

        #endregion

        #region Public properties

        public string DescriptionFilterText
        {
            get => _descriptionFilterText;
            set
            {
                // There is no equality check, so every assignment raises both this notification
                // and the one for IsDescriptionFilterActive, which is derived from this text.
                _descriptionFilterText = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsDescriptionFilterActive));
            }
        }
        public bool IsDescriptionFilterActive => !string.IsNullOrEmpty(_descriptionFilterText);

        public string StorageIdFilterText
        {
            get => _storageIdFilterText;
            set
            {
                _storageIdFilterText = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsStorageIdFilterActive));
            }
        }
        /// <summary>
        /// Storage-id filtering counts only in debug mode. Outside it the text can still be set but
        /// never activates the filter.
        /// </summary>
        public bool IsStorageIdFilterActive => !string.IsNullOrEmpty(_storageIdFilterText) && IsDebug;

        /// <summary>
        /// Only the selected field-bus type counts. Text entered in segments of other types is kept
        /// but does not activate the filter.
        /// </summary>
        public bool IsFieldbusAddressFilterActive =>
            SelectedFieldbusAddressType?.FieldbusAddressFormatInformation?.Any(x => !string.IsNullOrEmpty(x.BindableValueText)) ?? false;

        public ObservableCollection<AdornerFilterFieldbusAddressMappingViewModel> FieldbusAddressTypes
        {
            get => _fieldbusAddressTypes;
            private set
            {
                if (Equals(value, _fieldbusAddressTypes))
                {
                    return;
                }

                _fieldbusAddressTypes = value;
                // Keeps the user's choice across a rebuild by matching the old FieldbusKey
                // ordinally in the new collection. With no previous selection the first type is
                // chosen. If the old key is missing the selection becomes null, e.g. a selection
                // of "A" with new keys "B" and "C" gives null.
                SelectedFieldbusAddressType = SelectedFieldbusAddressType == null ?
                    FieldbusAddressTypes?.FirstOrDefault() :
                    FieldbusAddressTypes?.FirstOrDefault(x => string.Equals(x.FieldbusKey, SelectedFieldbusAddressType.FieldbusKey, StringComparison.Ordinal));
                
                OnPropertyChanged();
            }
        }
        public AdornerFilterFieldbusAddressMappingViewModel SelectedFieldbusAddressType
        {
            get => _selectedFieldbusAddressType;
            set
            {
                if (Equals(value, _selectedFieldbusAddressType))
                {
                    return;
                }

                _selectedFieldbusAddressType = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Public methods

        public override void ResetFilter()
        {
            StorageIdFilterText = string.Empty;
            DescriptionFilterText = string.Empty;
            // Clears segment texts in every field-bus type, not just the selected one, so
            // switching types afterwards shows no stale values.
            foreach (var filterItem in FieldbusAddressTypes ?? Enumerable.Empty<AdornerFilterFieldbusAddressMappingViewModel>())
            {
                foreach (var innerItem in filterItem.FieldbusAddressFormatInformation ?? Enumerable.Empty<FieldbusAddressFormatInformationItemViewModel>())
                {
                    innerItem.BindableValueText = null;
                }
            }

            base.ResetFilter();
        }
        /// <summary>
        /// Recomputes IsFilterActive on every call so it follows the current texts. With nothing
        /// active every row passes; otherwise each check can reject the row. An item that is not an
        /// IParameterDefinitionWrapper reaches the checks as null.
        /// </summary>
        public override bool FilterApply(object item)
        {
            var wrapper = item as IParameterDefinitionWrapper;

            IsFilterActive =
                IsFieldbusAddressFilterActive ||
                IsDescriptionFilterActive ||
                IsStorageIdFilterActive;
            
            if (!IsFilterActive)
            {
                return true;
            }

            if (!FieldbusAddressFilterApply(wrapper))
            {
                return false;
            }

            if (!StorageIdFilterApply(wrapper))
            {
                return false;
            }

            if (!DescriptionFilterApply(wrapper))
            {
                return false;
            }

            return true;
        }

        private bool DescriptionFilterApply(IParameterDefinitionWrapper wrapper)
        {
            var description = wrapper?.Description;
            // Empty or null filter text passes every row, while a null description fails whenever
            // filter text is set.
            return DescriptionFilterText?.Length is > 0 ?
                CheckDescriptionForMatch(description) : true;
        }

        private bool StorageIdFilterApply(IParameterDefinitionWrapper wrapper)
        {
            if (!IsDebug)
            {
                return true;
            }

            var value = StorageIdFilterText;
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            // A row without a storage id passes even when ids are entered.
            var dataStorageId = wrapper?.DataStorageId?.ToString(); 
            if (dataStorageId is null)
            {
                return true;
            }

            // Each semicolon-separated entry is trimmed and compared case-sensitively with the id
            // text, so "12; 15" matches rows whose id is 12 or 15.
            return value
                .Split(new[] { ';' })
                .Any(x => Equals(x.Trim(), dataStorageId));
        }

        private bool FieldbusAddressFilterApply(IParameterDefinitionWrapper wrapper)
        {
            // Only segments of the selected type that have entered text take part; if there are
            // none, the field-bus check passes every row.
            var values = SelectedFieldbusAddressType
                ?.FieldbusAddressFormatInformation
                ?.Where(x => !string.IsNullOrEmpty(x.BindableValueText))
                .ToList();

            if (values is not {Count: > 0})
            {
                return true;
            }

            // Collects the addresses of this row's mappings for the selected technology. A null
            // mapping result fails the row, and an empty list fails it at the first Exists below.
            var definitions = wrapper
                .GetTechnologyTypeSpecificMappingDefinitions()
                ?.OfType<IFieldbusTypeSpecificParameterMappingDefinition>()
                .Where(x => x.TechnologyKey == SelectedFieldbusAddressType.FieldbusKey)
                .Select(x => x.FieldbusAddress)
                .ToList();

            if (definitions is null)
            {
                return false;
            }

            // Each entered segment is checked on its own with Exists, so two segments may be
            // satisfied by two different addresses of the same row.
            foreach (var itemViewModel in values)
            {
                var methodInfo = _getSegmentAsMethodInfo.MakeGenericMethod(itemViewModel.ValueType);

                bool Predicate(IFieldBusParameterAddress x)
                {
                    // Reads the segment as the item's ValueType. An address that yields null here
                    // does not match.
                    var value = methodInfo.Invoke(x, new object[] {itemViewModel.AddressSegmentKey});
                    if (value is null)
                    {
                        return false;
                    }

                    (bool success, object parsedValue) = ParseValue(itemViewModel.BindableValueText, itemViewModel.StringFormat, itemViewModel.ValueType);
                    // Text that cannot be parsed as ValueType matches no address and so fails the
                    // row, e.g. "1A" for an int segment without a hexadecimal format.
                    if (!success)
                    {
                        return false;
                    }

                    // Compares boxed values with Equals, so the parsed type must be exactly the
                    // segment type. With ValueType byte, format "X2" and text "1A", ParseValue
                    // yields byte 26, which matches an address whose segment reads as byte 26. The
                    // text is parsed again for every address.
                    if (!Equals(value, parsedValue))
                    {
                        return false;
                    }

                    return true;
                }

                if (!definitions.Exists(Predicate))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Parses the text into a boxed value of exactly the given type. The eight integer types
        /// use TryParse with invariant culture and a style chosen from the format, and strings pass
        /// through unchanged. Any other type goes through Convert.ChangeType, where an exception
        /// becomes (false, null). A failed TryParse returns a false flag alongside the type's
        /// default value.
        /// </summary>
        private static (bool, object) ParseValue(string input, string format, Type type)
        {
            if (type == typeof(int))
            {
                var result = int.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out int parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(uint))
            {
                var result = uint.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out uint parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(byte))
            {
                var result = byte.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out byte parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(sbyte))
            {
                var result = sbyte.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out sbyte parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(long))
            {
                var result = long.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out long parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(ulong))
            {
                var result = ulong.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out ulong parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(short))
            {
                var result = short.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out short parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(ushort))
            {
                var result = ushort.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out ushort parsedValue);
                return (result, parsedValue);
            }
            else if (type == typeof(string))
            {
                return (true, input);
            }

            try
            {
                var value = Convert.ChangeType(input, type, CultureInfo.InvariantCulture);
                return (true, value);
            }
            catch
            {
                return (false, null);
            }
        }
        /// <summary>
        /// Maps a .NET format string to a parse style. Null or empty gives Integer, and a leading x
        /// or X gives HexNumber, which takes bare hex digits without a 0x prefix, so "X4" parses
        /// "00FF" as 255. The other standard numeric letters give Number, and anything else gives
        /// Any.
        /// </summary>
        private static NumberStyles GetNumberStylesForFormatString(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return NumberStyles.Integer;
            }

            return char.ToUpperInvariant(format[0]) switch
            {
                'X' => NumberStyles.HexNumber,
                'C' or 'D' or 'E' or 'F' or 'G' or 'N' or 'P' => NumberStyles.Number,
                _ => NumberStyles.Any
            };
        }

        private bool CheckDescriptionForMatch(string description)
        {
            if (description is null)
            {
                return false;
            }

            // Starts with the distance to the whole description, so a description shorter than the
            // filter, where the loop below never runs, is still judged.
            int matchingDistance = LevenshteinDistance.Compute(description.ToUpperInvariant(), DescriptionFilterText.ToUpperInvariant());

            // Slides a window of the filter's length over the description and keeps the smallest
            // distance, so the filter can match anywhere inside it.
            for (int lineIndex = 0; lineIndex <= description.Length - DescriptionFilterText.Length; lineIndex++)
            {
                int distance = LevenshteinDistance.Compute(description.Substring(lineIndex, DescriptionFilterText.Length).ToUpperInvariant(), DescriptionFilterText.ToUpperInvariant());
                if (distance < matchingDistance)
                {
                    matchingDistance = distance;
                }
            }

            // The allowed distance grows with filter length: up to 5 characters need distance 0, 6
            // to 8 allow 1, and 9 to 11 allow 2.
            if (matchingDistance > Math.Max(0, (DescriptionFilterText.Length / 3) - 1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Snapshots the entered texts and field-bus segment values for RecoverData. The field-bus
        /// snapshot stays null when no types exist.
        /// </summary>
        public override void SaveData()
        {
            _recoverDescriptionFilterText = DescriptionFilterText;
            _recoverStorageIdFilterText = StorageIdFilterText;
            _recoverFieldbusAddressFormatInformation = FieldbusAddressTypes?.CreateRecoverData();

            base.SaveData();
        }
        public override void RecoverData()
        {
            DescriptionFilterText = _recoverDescriptionFilterText;
            StorageIdFilterText = _recoverStorageIdFilterText;
            // Segment values are restored only into the current types. When FieldbusAddressTypes
            // is null they are dropped.
            FieldbusAddressTypes?.RecoverData(_recoverFieldbusAddressFormatInformation);
            
            base.RecoverData();
        }

        public override void ConfigureFilterSetup(IEnumerable<IFilteredItem> filteredItems)
        {
            // Groups the field-bus mappings of all filtered items by technology key. Items without
            // mappings contribute nothing, and a null item sequence leaves the result null.
            var definitions = filteredItems
                ?.OfType<IParameterDefinitionWrapper>()
                .SelectMany(item => item.GetTechnologyTypeSpecificMappingDefinitions() ?? Array.Empty<ITechnologyTypeSpecificParameterMappingDefinition>())
                .OfType<IFieldbusTypeSpecificParameterMappingDefinition>()
                .ToLookup(x => x.TechnologyKey);

            // Each key becomes one selectable type whose segment layout comes from the first
            // mapping's address in that group.
            var filterItems = definitions
                ?.Select(x => new AdornerFilterFieldbusAddressMappingViewModel(x.Key,
                    x.FirstOrDefault()?.FieldbusAddress?.AddressFormatInformation))
                .ToList();
            
            if (filterItems is {Count: > 0 })
            {
                // The new item view models replace the old ones, so previously entered segment
                // texts are discarded, while the selected key is kept if it is still present. With
                // no types the property is set to null.
                FieldbusAddressTypes = new ObservableCollection<AdornerFilterFieldbusAddressMappingViewModel>(filterItems);
            }
            else
            {
                FieldbusAddressTypes = null;
            }
        }

        #endregion

        #region Private fields

        private string _descriptionFilterText = string.Empty;
        private string _storageIdFilterText = string.Empty;

        private ObservableCollection<AdornerFilterFieldbusAddressMappingViewModel> _fieldbusAddressTypes;
        private AdornerFilterFieldbusAddressMappingViewModel _selectedFieldbusAddressType;

        private readonly MethodInfo _getSegmentAsMethodInfo;

        private string _recoverDescriptionFilterText = string.Empty;
        private string _recoverStorageIdFilterText = string.Empty;
        /// <summary>
        /// Holds the field-bus snapshot from CreateRecoverData until RecoverData hands it back.
        /// </summary>
        private IList<(string, IList<(string, string)>)> _recoverFieldbusAddressFormatInformation;

        #endregion
    }

    #endregion
}
