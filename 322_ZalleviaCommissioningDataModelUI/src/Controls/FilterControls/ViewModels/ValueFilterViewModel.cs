/*
 * Holds the state of a value column filter for parameter lists and decides for each item whether
 * it stays visible. Check flags choose which value categories pass: numeric, boolean, enum, text,
 * union, creator and method. Two groups of options restrict items by write access and by whether a
 * value still equals its default, and two text fields set optional numeric bounds.
 * ConfigureFilterSetup scans the current items to set the Has flags for the categories present.
 * FilterApply is then called per item and also refreshes IsFilterActive, SaveData and RecoverData
 * take and restore a snapshot of every option, and ResetFilter returns all options to their
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels
{
    /// <summary>
    /// ResetFilter, SaveData and RecoverData call their base versions last, after this class's own
    /// state is set, while FilterApply and ConfigureFilterSetup work without calling the base.
    /// </summary>
    public class ValueFilterViewModel : BaseFilterViewModel
    {
        public ValueFilterViewModel()
        {
            Title = Zallevia.Commissioning.DataModel.Localization.Localization.LocalizedTexts.ParameterListValueColumnText;
            // Each instance draws two fresh random GUID strings once, so the values differ between
            // any two filter objects and stay fixed for the life of this one.
            AccessTypesGroupGuidText = Guid.NewGuid().ToString();
            ChangedValuesGroupGuidText = Guid.NewGuid().ToString();
        }

        public string AccessTypesGroupGuidText { get; }
        public string ChangedValuesGroupGuidText { get; }

        /// <summary>
        /// Every setter in this class compares first and returns early, so assigning the current
        /// value raises no PropertyChanged, and ResetFilter and RecoverData notify only for options
        /// whose value actually changes.
        /// </summary>
        public bool IsNumericValueChecked
        {
            get { return _isNumericValueChecked; }
            set
            {
                if (_isNumericValueChecked == value)
                    return;

                _isNumericValueChecked = value;
                OnPropertyChanged(nameof(IsNumericValueChecked));
            }
        }

        public bool IsUnionValueChecked
        {
            get { return _isUnionValueChecked; }
            set
            {
                if (_isUnionValueChecked == value)
                    return;

                _isUnionValueChecked = value;
                OnPropertyChanged(nameof(IsUnionValueChecked));
            }
        }

        public bool IsTextualValueChecked
        {
            get { return _isTextualValueChecked; }
            set
            {
                if (_isTextualValueChecked == value)
                    return;

                _isTextualValueChecked = value;
                OnPropertyChanged(nameof(IsTextualValueChecked));
            }
        }

        public bool IsBooleanValueChecked
        {
            get { return _isBooleanValueChecked; }
            set
            {
                if (_isBooleanValueChecked == value)
                    return;

                _isBooleanValueChecked = value;
                OnPropertyChanged(nameof(IsBooleanValueChecked));
            }
        }

        public bool IsVarietyValueChecked
        {
            get { return _isVarietyValueChecked; }
            set
            {
                if (_isVarietyValueChecked == value)
                    return;

                _isVarietyValueChecked = value;
                OnPropertyChanged(nameof(IsVarietyValueChecked));
            }
        }

        public bool IsCreatorValueChecked
        {
            get { return _isCreatorValueChecked; }
            set
            {
                if (_isCreatorValueChecked == value)
                    return;

                _isCreatorValueChecked = value;
                OnPropertyChanged(nameof(IsCreatorValueChecked));
            }
        }

        public bool IsMethodValueChecked
        {
            get { return _isMethodValueChecked; }
            set
            {
                if (_isMethodValueChecked == value)
                    return;

                _isMethodValueChecked = value;
                OnPropertyChanged(nameof(IsMethodValueChecked));
            }
        }

        /// <summary>
        /// Equals here boxes both bools and compares them, which gives the same result as ==.
        /// ResetFilter sets this to true while setting both ShowOnly access flags to false.
        /// </summary>
        public bool ShowAllParametersAccessTypes
        {
            get { return _showAllParametersAccessTypes; }
            set
            {
                if (Equals(value, _showAllParametersAccessTypes)) return;
                _showAllParametersAccessTypes = value;
                OnPropertyChanged(nameof(ShowAllParametersAccessTypes));
            }
        }

        /// <summary>
        /// When true, FilterApply hides every value item that IsUserWritable, whatever its
        /// container type.
        /// </summary>
        public bool ShowOnlyReadOnlyParameters
        {
            get { return _showOnlyReadOnlyParameters; }
            set
            {
                if (value == _showOnlyReadOnlyParameters)
                    return;

                _showOnlyReadOnlyParameters = value;
                OnPropertyChanged(nameof(ShowOnlyReadOnlyParameters));
            }
        }

        /// <summary>
        /// When true, FilterApply hides every value item that is not IsUserWritable. If both this
        /// and ShowOnlyReadOnlyParameters are true, no value item passes.
        /// </summary>
        public bool ShowOnlyWritableParameters
        {
            get { return _showOnlyWritableParameters; }
            set
            {
                if (value == _showOnlyWritableParameters)
                    return;

                _showOnlyWritableParameters = value;
                OnPropertyChanged(nameof(ShowOnlyWritableParameters));
            }
        }

        public bool ShowAllParametersChangedValues
        {
            get { return _showAllParametersChangedValues; }
            set
            {
                if (value == _showAllParametersChangedValues)
                    return;

                _showAllParametersChangedValues = value;
                OnPropertyChanged(nameof(ShowAllParametersChangedValues));
            }
        }

        /// <summary>
        /// This flag acts only on Parameter items that are user-writable: such an item is hidden
        /// when its value differs from the current default, and read-only parameters are never
        /// hidden by it.
        /// </summary>
        public bool ShowOnlyNotChangedParameters
        {
            get { return _showOnlyNotChangedParameters; }
            set
            {
                if (value == _showOnlyNotChangedParameters)
                    return;

                _showOnlyNotChangedParameters = value;
                OnPropertyChanged(nameof(ShowOnlyNotChangedParameters));
            }
        }

        /// <summary>
        /// This is the counterpart of ShowOnlyNotChangedParameters: a user-writable parameter whose
        /// value equals the current default is hidden. With both flags true, every user-writable
        /// parameter is hidden.
        /// </summary>
        public bool ShowOnlyChangedParameters
        {
            get { return _showOnlyChangedParameters; }
            set
            {
                if (value == _showOnlyChangedParameters)
                    return;

                _showOnlyChangedParameters = value;
                OnPropertyChanged(nameof(ShowOnlyChangedParameters));
            }
        }

        /// <summary>
        /// Empty or null text turns the lower bound off. Text that parses turns it on. Text that
        /// does not parse keeps the stored number, the text and whether the bound is on, yet the
        /// change notice still fires, so bound views re-read the old text.
        /// </summary>
        public string NumericMinValueText
        {
            get { return _numericMinValueText; }
            set
            {
                // Turning the bound off leaves _numericMinValue as it was, so a later entry starts
                // TryParse from that old number.
                if (string.IsNullOrEmpty(value))
                {
                    _filterByNumericMinValue = false;
                    _numericMinValueText = value;
                }
                else
                {
                    // The working copy starts as the current bound and is passed by ref, so the
                    // stored number changes only when TryParse reports success.
                    var minValue = _numericMinValue;
                    // ClearText prepares the raw entry before parsing. On success the text is
                    // rewritten from the parsed double in the current culture, so if an entry of
                    // 5.50 parses to 5.5, the text shown becomes 5.5 under an English culture.
                    if (_doubleConverter.TryParse(_doubleConverter.ClearText(value), ref minValue))
                    {
                        _filterByNumericMinValue = true;
                        _numericMinValue = minValue;
                        _numericMinValueText = _numericMinValue.ToString(CultureInfo.CurrentCulture);
                    }
                }

                // Both notices fire on every set, including the unparsable case, so views refresh
                // the read-only NumericMinValue even though it has no setter of its own.
                OnPropertyChanged(nameof(NumericMinValueText));
                OnPropertyChanged(nameof(NumericMinValue));
            }
        }

        /// <summary>
        /// This mirrors NumericMinValueText for the upper bound. Empty turns it off, and unparsable
        /// text keeps the previous bound, text and filtering state.
        /// </summary>
        public string NumericMaxValueText
        {
            get { return _numericMaxValueText; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _filterByNumericMaxValue = false;
                    _numericMaxValueText = value;
                }
                else
                {
                    // As for the minimum, the old maximum is the TryParse starting value and is
                    // kept on failure. Nothing compares the two bounds, so with a minimum of 10
                    // and a maximum of 5, FilterApply rejects every numeric item whose text
                    // parses.
                    var maxValue = _numericMaxValue;
                    if (_doubleConverter.TryParse(_doubleConverter.ClearText(value), ref maxValue))
                    {
                        _filterByNumericMaxValue = true;
                        _numericMaxValue = maxValue;
                        _numericMaxValueText = _numericMaxValue.ToString(CultureInfo.CurrentCulture);
                    }
                }

                OnPropertyChanged(nameof(NumericMaxValueText));
                OnPropertyChanged(nameof(NumericMaxValue));
            }
        }

        /// <summary>
        /// This value changes only through NumericMinValueText. The number is kept while the bound
        /// is off, and FilterApply consults it only when _filterByNumericMinValue is set.
        /// </summary>
        public double NumericMinValue
        {
            get { return _numericMinValue; }
        }

        public double NumericMaxValue
        {
            get { return _numericMaxValue; }
        }

        /// <summary>
        /// ConfigureFilterSetup writes the Has flags from the items present. FilterApply does not
        /// read them and uses only the Is...Checked flags.
        /// </summary>
        public bool HasUnionValues
        {
            get { return _hasUnionValues; }
            set
            {
                if (value == _hasUnionValues)
                    return;

                _hasUnionValues = value;
                OnPropertyChanged(nameof(HasUnionValues));
            }
        }

        public bool HasTextualValues
        {
            get { return _hasTextualValues; }
            set
            {
                if (value == _hasTextualValues)
                    return;

                _hasTextualValues = value;
                OnPropertyChanged(nameof(HasTextualValues));
            }
        }

        public bool HasNumericValues
        {
            get { return _hasNumericValues; }
            set
            {
                if (value == _hasNumericValues)
                    return;

                _hasNumericValues = value;
                OnPropertyChanged(nameof(HasNumericValues));
            }
        }

        public bool HasVarietyValues
        {
            get { return _hasVarietyValues; }
            set
            {
                if (value == _hasVarietyValues)
                    return;

                _hasVarietyValues = value;
                OnPropertyChanged(nameof(HasVarietyValues));
            }
        }

        public bool HasBooleanValues
        {
            get { return _hasBooleanValues; }
            set
            {
                if (value == _hasBooleanValues)
                    return;

                _hasBooleanValues = value;
                OnPropertyChanged(nameof(HasBooleanValues));
            }
        }

        public bool HasCreatorValues
        {
            get { return _hasCreatorValues; }
            set
            {
                if (value == _hasCreatorValues)
                    return;

                _hasCreatorValues = value;
                OnPropertyChanged(nameof(HasCreatorValues));
            }
        }

        public bool HasMethodValues
        {
            get { return _hasMethodValues; }
            set
            {
                if (value == _hasMethodValues)
                    return;

                _hasMethodValues = value;
                OnPropertyChanged(nameof(HasMethodValues));
            }
        }

        /// <summary>
        /// Every option is set to the same value as its field initializer, and then the base resets
        /// its own state. The empty texts go through the setters, so both numeric bounds are
        /// switched off while the last bound numbers stay stored.
        /// </summary>
        public override void ResetFilter()
        {
            IsNumericValueChecked = true;
            IsBooleanValueChecked = true;
            IsVarietyValueChecked = true;
            IsTextualValueChecked = true;
            IsUnionValueChecked = true;
            IsCreatorValueChecked = true;
            IsMethodValueChecked = true;
            ShowAllParametersAccessTypes = true;
            ShowOnlyReadOnlyParameters = false;
            ShowOnlyWritableParameters = false;
            ShowAllParametersChangedValues = true;
            ShowOnlyNotChangedParameters = false;
            ShowOnlyChangedParameters = false;
            NumericMinValueText = string.Empty;
            NumericMaxValueText = string.Empty;

            base.ResetFilter();
        }

        /// <summary>
        /// Items that are not IValueFilteredItem always pass, and in that case IsFilterActive is
        /// left unchanged.
        /// </summary>
        public override bool FilterApply(object item)
        {
            var filteredItem = item as IValueFilteredItem;
            if (filteredItem == null)
                return true;

            // IsFilterActive reflects only the option state, not this item, so while the options
            // are unchanged each call recomputes the same value. It is true once any category is
            // unchecked, any ShowOnly flag is set or either bound text is non-empty.
            IsFilterActive = !IsNumericValueChecked
                            || !IsBooleanValueChecked
                            || !IsVarietyValueChecked
                            || !IsTextualValueChecked
                            || !IsUnionValueChecked
                            || !IsCreatorValueChecked
                            || !IsMethodValueChecked
                            || ShowOnlyReadOnlyParameters
                            || ShowOnlyWritableParameters
                            || ShowOnlyNotChangedParameters
                            || ShowOnlyChangedParameters
                            || NumericMinValueText.Length > 0
                            || NumericMaxValueText.Length > 0;

            // The access checks come first and apply to creators and methods as well as
            // parameters.
            if (ShowOnlyWritableParameters && !filteredItem.IsUserWritable)
                return false;

            if (ShowOnlyReadOnlyParameters && filteredItem.IsUserWritable)
                return false;

            if (filteredItem.ValueContainerType == ValueContainerType.DynamicParameterCreator && !IsCreatorValueChecked)
                return false;

            if (filteredItem.ValueContainerType == ValueContainerType.Method && !IsMethodValueChecked)
                return false;

            // Every container type other than Parameter, creators and methods included once they
            // pass their checks above, is kept from here without any data type test.
            if (filteredItem.ValueContainerType != ValueContainerType.Parameter)
                return true;

            // Read-only parameters skip both changed-value tests, so they stay visible under
            // either ShowOnly choice.
            if (ShowOnlyNotChangedParameters && filteredItem.IsUserWritable && !filteredItem.ValueIsCurrentDefaultValue)
                return false;

            if (ShowOnlyChangedParameters && filteredItem.IsUserWritable && filteredItem.ValueIsCurrentDefaultValue)
                return false;

            // With a null definition, definitionType is null and no type test below matches, so
            // the item passes at the end.
            var definition = filteredItem.DataTypeDefinition;
            var definitionType = definition?.Type;

            if (definitionType == typeof(bool) && !IsBooleanValueChecked)
                return false;

            // An enum definition that passes here is not returned yet. If its Type is one of the
            // numeric types or string, the later tests for those categories still apply to it.
            if (definition is IEnumDataTypeDefinition && !IsVarietyValueChecked)
                return false;

            // The numeric category is exactly these ten CLR types, so decimal and char are not in
            // it. ConfigureFilterSetup uses the same list to set HasNumericValues.
            if (definitionType == typeof(int)
                || definitionType == typeof(uint)
                || definitionType == typeof(short)
                || definitionType == typeof(ushort)
                || definitionType == typeof(long)
                || definitionType == typeof(ulong)
                || definitionType == typeof(float)
                || definitionType == typeof(double)
                || definitionType == typeof(byte)
                || definitionType == typeof(sbyte))
            {
                if (!IsNumericValueChecked)
                    return false;

                // BindableValueText is parsed with double.TryParse in the current culture,
                // separately for each bound. Text that does not parse passes both bounds, and the
                // bounds are inclusive: with a minimum of 10, a value of 9.5 is hidden, while 10
                // and non-numeric text are kept.
                double numericValue;
                if (_filterByNumericMinValue)
                    if (double.TryParse(filteredItem.BindableValueText, out numericValue) && numericValue < NumericMinValue)
                        return false;

                if (_filterByNumericMaxValue)
                    if (double.TryParse(filteredItem.BindableValueText, out numericValue) && numericValue > NumericMaxValue)
                        return false;
                return true;
            }

            // Numeric and string types return here, so the union test below only sees definitions
            // whose Type is neither.
            if (definitionType == typeof(string))
            {
                if (!IsTextualValueChecked)
                    return false;
                return true;
            }

            if (definition is IUnionDataTypeDefinition && !IsUnionValueChecked)
                return false;

            return true;
        }

        /// <summary>
        /// The backing fields are copied directly, so taking a snapshot raises no change notices.
        /// The parsed bound numbers and the _filterBy flags are not saved, because they are rebuilt
        /// from the saved texts on recovery.
        /// </summary>
        public override void SaveData()
        {
            _savedIsBooleanValueChecked = _isBooleanValueChecked;
            _savedIsNumericValueChecked = _isNumericValueChecked;
            _savedIsVarietyValueChecked = _isVarietyValueChecked;
            _savedIsTextualValueChecked = _isTextualValueChecked;
            _savedIsUnionValueChecked = _isUnionValueChecked;
            _savedIsCreatorValueChecked = _isCreatorValueChecked;
            _savedIsMethodValueChecked = _isMethodValueChecked;
            _savedShowAllParametersAccessTypes = _showAllParametersAccessTypes;
            _savedShowReadOnlyParameters = _showOnlyReadOnlyParameters;
            _savedShowWritableParameters = _showOnlyWritableParameters;
            _savedShowAllParametersChangedValues = _showAllParametersChangedValues;
            _savedShowOnlyNotChangedParameters = _showOnlyNotChangedParameters;
            _savedShowOnlyChangedParameters = _showOnlyChangedParameters;
            _savedNumericMaxValueText = _numericMaxValueText;
            _savedNumericMinValueText = _numericMinValueText;
            base.SaveData();
        }

        /// <summary>
        /// Values are restored through the public setters, so each option that differs from its
        /// snapshot raises PropertyChanged. The text setters re-parse the bound texts, which is how
        /// the _filterBy flags and the numbers come back.
        /// </summary>
        public override void RecoverData()
        {
            IsBooleanValueChecked = _savedIsBooleanValueChecked;
            IsNumericValueChecked = _savedIsNumericValueChecked;
            IsVarietyValueChecked = _savedIsVarietyValueChecked;
            IsTextualValueChecked = _savedIsTextualValueChecked;
            IsUnionValueChecked = _savedIsUnionValueChecked;
            IsCreatorValueChecked = _savedIsCreatorValueChecked;
            IsMethodValueChecked = _savedIsMethodValueChecked;
            ShowAllParametersAccessTypes = _savedShowAllParametersAccessTypes;
            ShowOnlyReadOnlyParameters = _savedShowReadOnlyParameters;
            ShowOnlyWritableParameters = _savedShowWritableParameters;
            ShowAllParametersChangedValues = _savedShowAllParametersChangedValues;
            ShowOnlyNotChangedParameters = _savedShowOnlyNotChangedParameters;
            ShowOnlyChangedParameters = _savedShowOnlyChangedParameters;
            NumericMaxValueText = _savedNumericMaxValueText;
            NumericMinValueText = _savedNumericMinValueText;
            base.RecoverData();
        }

        /// <summary>
        /// All seven Has flags are cleared first, so a null or empty item set leaves every one
        /// false.
        /// </summary>
        public override void ConfigureFilterSetup(IEnumerable<IFilteredItem> filteredItems)
        {
            HasBooleanValues = false;
            HasVarietyValues = false;
            HasNumericValues = false;
            HasTextualValues = false;
            HasUnionValues = false;
            HasCreatorValues = false;
            HasMethodValues = false;

            // Only IValueFilteredItem entries count; any other item is dropped before grouping by
            // container type.
            var itemTypeGroups = filteredItems?.OfType<IValueFilteredItem>().ToLookup(x => x.ValueContainerType);

            if (itemTypeGroups == null)
                return;

            if (itemTypeGroups.Contains(ValueContainerType.DynamicParameterCreator))
                HasCreatorValues = true;

            if (itemTypeGroups.Contains(ValueContainerType.Method))
                HasMethodValues = true;

            // Indexing an ILookup by an absent key yields an empty sequence. A set without
            // Parameter items therefore returns here, with at most the creator and method flags
            // set.
            var parameterFilteredItems = itemTypeGroups[ValueContainerType.Parameter].ToList();
            if (!parameterFilteredItems.Any())
                return;

            // Grouping by definition means each distinct DataTypeDefinition is tested once,
            // however many parameters share it. The tests below mirror the type tests in
            // FilterApply.
            var filteredItemsLookup = parameterFilteredItems.ToLookup(x => x.DataTypeDefinition);

            if (filteredItemsLookup.Any(x => x.Key.Type == typeof(bool)))
                HasBooleanValues = true;

            if (filteredItemsLookup.Any(x => x.Key is IEnumDataTypeDefinition))
                HasVarietyValues = true;

            if (filteredItemsLookup.Any(x => x.Key.Type == typeof(int) 
                                            || x.Key.Type == typeof(uint)
                                            || x.Key.Type == typeof(short)
                                            || x.Key.Type == typeof(ushort)
                                            || x.Key.Type == typeof(long)
                                            || x.Key.Type == typeof(ulong)
                                            || x.Key.Type == typeof(float)
                                            || x.Key.Type == typeof(double)
                                            || x.Key.Type == typeof(byte)
                                            || x.Key.Type == typeof(sbyte)))
                HasNumericValues = true;

            if (filteredItemsLookup.Any(x => x.Key.Type == typeof(string)))
                HasTextualValues = true;

            if (filteredItemsLookup.Any(x => x.Key is IUnionDataTypeDefinition))
                HasUnionValues = true;
        }

        /// <summary>
        /// This supplies ClearText and TryParse for the two bound text setters.
        /// </summary>
        private readonly IDataTypeKnowledge<double> _doubleConverter = DataTypeKnowledgeFactory.GetKnowledge<double>();
        /// <summary>
        /// The text setters set this flag. It is true only after the bound text last parsed
        /// successfully and false after empty text, and FilterApply applies a bound only while its
        /// flag is true.
        /// </summary>
        private bool _filterByNumericMaxValue;
        private bool _filterByNumericMinValue;
        private bool _savedShowReadOnlyParameters;
        private bool _savedShowWritableParameters;
        private bool _savedShowOnlyNotChangedParameters;
        private bool _savedShowOnlyChangedParameters;

        private bool _hasUnionValues;
        private bool _hasTextualValues;
        private bool _hasNumericValues;
        private bool _hasVarietyValues;
        private bool _hasBooleanValues;
        private bool _hasCreatorValues;
        private bool _hasMethodValues;

        private bool _isNumericValueChecked = true;
        private bool _isBooleanValueChecked = true;
        private bool _isVarietyValueChecked = true;
        private bool _isTextualValueChecked = true;
        private bool _isUnionValueChecked = true;
        private bool _isCreatorValueChecked = true;
        private bool _isMethodValueChecked = true;
        private bool _showAllParametersAccessTypes = true;
        private bool _showAllParametersChangedValues = true;
        private bool _showOnlyReadOnlyParameters;
        private bool _showOnlyWritableParameters;
        private bool _showOnlyNotChangedParameters;
        private bool _showOnlyChangedParameters;
        private double _numericMaxValue;
        private double _numericMinValue;

        private string _numericMinValueText = string.Empty;
        private string _numericMaxValueText = string.Empty;

        /// <summary>
        /// The saved values start equal to the live defaults, so RecoverData before any SaveData
        /// restores the default state, with both bound texts empty.
        /// </summary>
        private bool _savedIsNumericValueChecked = true;
        private bool _savedIsTextualValueChecked = true;
        private bool _savedIsBooleanValueChecked = true;
        private bool _savedIsVarietyValueChecked = true;
        private bool _savedIsUnionValueChecked = true;
        private bool _savedIsCreatorValueChecked = true;
        private bool _savedIsMethodValueChecked = true;
        private bool _savedShowAllParametersAccessTypes = true;
        private bool _savedShowAllParametersChangedValues = true;

        private string _savedNumericMinValueText = string.Empty;
        private string _savedNumericMaxValueText = string.Empty;
    }
}
