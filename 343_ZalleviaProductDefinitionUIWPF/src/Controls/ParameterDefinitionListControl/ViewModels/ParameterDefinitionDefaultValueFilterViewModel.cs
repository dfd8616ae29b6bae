/*
 * Holds the settings of a filter for the default-value column of a parameter definition list. Five
 * checkboxes each let one data-type category through, and two optional numeric bounds are typed as
 * text. FilterApply uses the checkboxes to decide whether each parameter passes, and on every call
 * it also recomputes IsFilterActive from all seven settings. SaveData copies the settings into the
 * _saved fields and RecoverData writes them back through the public setters, so settings saved
 * before an edit can be restored. ResetFilter checks every box again and clears both bounds.
 */
using System;
using System.Globalization;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Localization;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels
{
    public class ParameterDefinitionDefaultValueFilterViewModel : BaseFilterViewModel
    {
        #region Members
        /// <summary>
        /// These two flags change only through the bound text setters, which turn a bound on when
        /// its text parses and off when the text is cleared.
        /// </summary>
        private bool _filterByNumericMaxValue;

        private bool _filterByNumericMinValue;

        /// <summary>
        /// All five categories start checked, so a new filter lets every type through and reports
        /// itself inactive.
        /// </summary>
        private bool _isBooleanValueChecked = true;

        private bool _isNumericValueChecked = true;

        private bool _isTextualValueChecked = true;

        private bool _isUnionValueChecked = true;

        private bool _isVarietyValueChecked = true;

        /// <summary>
        /// The last parsed bounds. Clearing the text turns a bound off but leaves its number here,
        /// so NumericMinValue and NumericMaxValue still return it.
        /// </summary>
        private double _numericMaxValue;

        private double _numericMinValue;

        /// <summary>
        /// Each holds an empty or null string, or the parsed number formatted again in the current
        /// culture, never the raw user input.
        /// </summary>
        private string _numericMaxValueText = string.Empty;
        private string _numericMinValueText = string.Empty;

        /// <summary>
        /// The defaults match the initial settings, so calling RecoverData before any SaveData
        /// restores the unfiltered state.
        /// </summary>
        private bool _savedIsBooleanValueChecked = true;

        private bool _savedIsNumericValueChecked = true;

        private bool _savedIsTextualValueChecked = true;

        private bool _savedIsUnionValueChecked = true;

        private bool _savedIsVarietyValueChecked = true;

        private string _savedNumericMaxValueText = string.Empty;
        private string _savedNumericMinValueText = string.Empty;

        #endregion

        #region Constructors
        public ParameterDefinitionDefaultValueFilterViewModel()
        {
            Title = LocalizedTexts.ParameterDefinitionListDefaultValueColumnText;
        }
        #endregion

        #region Properties

        #region Checkbox-Filter

        public bool IsNumericValueChecked
        {
            get => _isNumericValueChecked;
            set
            {
                _isNumericValueChecked = value;
                OnPropertyChanged(nameof(IsNumericValueChecked));
            }
        }

        public bool IsUnionValueChecked
        {
            get => _isUnionValueChecked;
            set
            {
                _isUnionValueChecked = value;
                OnPropertyChanged(nameof(IsUnionValueChecked));
            }
        }

        public bool IsTextualValueChecked
        {
            get => _isTextualValueChecked;
            set
            {
                _isTextualValueChecked = value;
                OnPropertyChanged(nameof(IsTextualValueChecked));
            }
        }

        public bool IsBooleanValueChecked
        {
            get => _isBooleanValueChecked;
            set
            {
                _isBooleanValueChecked = value;
                OnPropertyChanged(nameof(IsBooleanValueChecked));
            }
        }

        public bool IsVarietyValueChecked
        {
            get => _isVarietyValueChecked;
            set
            {
                _isVarietyValueChecked = value;
                OnPropertyChanged(nameof(IsVarietyValueChecked));
            }
        }
        #endregion

        #region Value-Filter

        public string NumericMinValueText
        {
            get => _numericMinValueText;
            set
            {
                // Null or empty text turns the lower bound off and is stored as given, so after a
                // null assignment the getter returns null.
                if (string.IsNullOrEmpty(value))
                {
                    FilterByNumericMinValue = false;
                    _numericMinValueText = value;
                }
                else
                {
                    // Text that does not parse keeps the previous number, stored text and
                    // whether the bound is on. For example, typing "abc" after "5" leaves 5 as
                    // the minimum.
                    if (double.TryParse(value, out var numValue))
                    {
                        FilterByNumericMinValue = true;
                        _numericMinValue = numValue;
                        // The formatted number is stored instead of the input. TryParse also uses
                        // the current culture, so in en-US "5.50" parses to 5.5 and is shown as
                        // "5.5".
                        _numericMinValueText = _numericMinValue.ToString(CultureInfo.CurrentCulture);
                    }
                }

                // Both notifications fire even when the text did not parse, so a bound text box
                // reads the kept text back.
                OnPropertyChanged(nameof(NumericMinValueText));
                OnPropertyChanged(nameof(NumericMinValue));
            }
        }

        public string NumericMaxValueText
        {
            get => _numericMaxValueText;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FilterByNumericMaxValue = false;
                    _numericMaxValueText = value;
                }
                else
                {
                    // Same rule as the minimum: unparsable text keeps the previous value and
                    // whether the bound is on.
                    if (double.TryParse(value, out var numValue))
                    {
                        FilterByNumericMaxValue = true;
                        _numericMaxValue = numValue;
                        _numericMaxValueText = _numericMaxValue.ToString(CultureInfo.CurrentCulture);
                    }
                }

                OnPropertyChanged(nameof(NumericMaxValueText));
                OnPropertyChanged(nameof(NumericMaxValue));
            }
        }

        public bool FilterByNumericMinValue
        {
            get => _filterByNumericMinValue;
            private set
            {
                _filterByNumericMinValue = value;
                OnPropertyChanged(nameof(FilterByNumericMinValue));
            }
        }

        public bool FilterByNumericMaxValue
        {
            get => _filterByNumericMaxValue;
            private set
            {
                _filterByNumericMaxValue = value;
                OnPropertyChanged(nameof(FilterByNumericMaxValue));
            }
        }

        public double NumericMinValue => _numericMinValue;

        public double NumericMaxValue => _numericMaxValue;
        #endregion

        #endregion

        #region Methods

        /// <inheritdoc />
        #region ResetFilter

        public override void ResetFilter()
        {
            // Clearing both texts goes through the text setters, which also turn both numeric
            // bounds off. The base reset runs last.
            IsNumericValueChecked = true;
            IsBooleanValueChecked = true;
            IsVarietyValueChecked = true;
            IsTextualValueChecked = true;
            IsUnionValueChecked = true;
            NumericMinValueText = string.Empty;
            NumericMaxValueText = string.Empty;
            base.ResetFilter();
        }
        #endregion

        #region FilterApply

        public override bool FilterApply(object item)
        {
            // An item that is not an IParameterDefinitionWrapper gives a null type below, fails
            // every category test and is let through.
            var wrapper = item as IParameterDefinitionWrapper;

            // calculate if any filter is active
            IsFilterActive = !IsNumericValueChecked || !IsBooleanValueChecked || !IsVarietyValueChecked || !IsTextualValueChecked || !IsUnionValueChecked || FilterByNumericMinValue || FilterByNumericMaxValue;

            var valueType = wrapper?.DataTypeDefinition;


            // The bool and enum-entry tests are separate from the chain below. A type that falls
            // in none of the five categories passes.
            if (valueType?.Type == typeof(bool) && !IsBooleanValueChecked)
            {
                return false;
            }

            if (valueType?.Type == typeof(Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry) && !IsVarietyValueChecked)
            {
                return false;
            }

            // Ten built-in integral and floating-point types count as numeric. An int parameter,
            // for example, is dropped only when the numeric box is unchecked.
            if (valueType?.Type == typeof(int) || valueType?.Type == typeof(uint) || valueType?.Type == typeof(short) || valueType?.Type == typeof(ushort) || valueType?.Type == typeof(long) || valueType?.Type == typeof(ulong) || valueType?.Type == typeof(float) || valueType?.Type == typeof(double) || valueType?.Type == typeof(byte) || valueType?.Type == typeof(sbyte))
            {
                if (!IsNumericValueChecked)
                {
                    return false;
                }
            }
            else if (valueType?.Type == typeof(string))
            {
                if (!IsTextualValueChecked)
                {
                    return false;
                }
            }
            else if (valueType is Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition.IUnionDataTypeDefinition && !IsUnionValueChecked)
            {
                // The union test checks the definition object itself rather than its Type. It is
                // reached only when the Type is neither numeric nor string.
                return false;
            }

            return true;
        }
        #endregion

        #region SaveData

        public override void SaveData()
        {
            // Fields are copied directly, so saving raises no notifications. Only the texts are
            // saved, because the numbers and flags are rebuilt from them on recovery.
            _savedIsBooleanValueChecked = _isBooleanValueChecked;
            _savedIsNumericValueChecked = _isNumericValueChecked;
            _savedIsVarietyValueChecked = _isVarietyValueChecked;
            _savedIsTextualValueChecked = _isTextualValueChecked;
            _savedIsUnionValueChecked = _isUnionValueChecked;
            _savedNumericMaxValueText = _numericMaxValueText;
            _savedNumericMinValueText = _numericMinValueText;
            base.SaveData();
        }
        #endregion

        #region RecoverData

        public override void RecoverData()
        {
            // Values go back through the public setters so bound controls refresh. Setting the
            // saved texts again parses them, which turns each bound on or off to match.
            IsBooleanValueChecked = _savedIsBooleanValueChecked;
            IsNumericValueChecked = _savedIsNumericValueChecked;
            IsVarietyValueChecked = _savedIsVarietyValueChecked;
            IsTextualValueChecked = _savedIsTextualValueChecked;
            IsUnionValueChecked = _savedIsUnionValueChecked;
            NumericMaxValueText = _savedNumericMaxValueText;
            NumericMinValueText = _savedNumericMinValueText;
            base.RecoverData();
        }
        #endregion

        #endregion
    }
}
