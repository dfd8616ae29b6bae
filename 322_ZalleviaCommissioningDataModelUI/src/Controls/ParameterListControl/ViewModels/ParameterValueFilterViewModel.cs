/*
 * Holds the settings of the value-column filter for a parameter list and decides for each item
 * whether it is shown. Checkbox properties pick which kinds of data type pass (bool, enum, numeric
 * primitives, string, union) and whether read-only or user-writable items pass, while two text
 * properties set optional numeric bounds. FilterApply reads all of these, recomputes
 * IsFilterActive, and then tests an item first by writability and then by data type. SaveData
 * copies the settings into a second set of fields, RecoverData writes them back through the
 * property setters, and ResetFilter returns every setting to its show-everything default.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using System;
using System.Globalization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels
{
    /// <summary>View model for the parameter value filter</summary>
    public class ParameterValueFilterViewModel : BaseFilterViewModel
    {
        /// <summary>
        /// All five type checkboxes start out true, so a new filter lets every kind of value
        /// through until the user clears one.
        /// </summary>
        private bool _isNumericValueChecked = true;
        private bool _isBooleanValueChecked = true;
        private bool _isVarietyValueChecked = true;
        private bool _isTextualValueChecked = true;
        private bool _isUnionValueChecked = true;
        /// <summary>
        /// The bounds start at zero, but they only take effect while the matching _filterByNumeric
        /// flag is set. They keep their last parsed number even after the text is cleared.
        /// </summary>
        private double _numericMaxValue;
        private double _numericMinValue;
        private bool _showReadOnlyParameters = true;
        private bool _showWritableParameters = true;
        private string _numericMinValueText = string.Empty;
        private string _numericMaxValueText = string.Empty;
        /// <summary>
        /// Only the text setters change these flags: a flag becomes true after a successful parse
        /// and false once the text is empty. FilterApply checks the flags, not the stored numbers,
        /// before it compares a value.
        /// </summary>
        private bool _filterByNumericMaxValue;
        private bool _filterByNumericMinValue;

        /// <summary>
        /// The converter is used only to clean and parse the bound text typed into the two numeric
        /// boxes.
        /// </summary>
        private readonly IDataTypeKnowledge<double> _doubleConverter = DataTypeKnowledgeFactory.GetKnowledge<double>();

        /// <summary>Initializes a new instance of the <see cref="ParameterValueFilterViewModel"/> class.</summary>
        public ParameterValueFilterViewModel() : base() =>
            this.Title = Localization.Localization.LocalizedTexts.ParameterListValueColumnText;

        /// <summary>Gets or sets a value indicating whether numeric values should be shown</summary>
        public bool IsNumericValueChecked
        {
            get => this._isNumericValueChecked;
            // This setter raises PropertyChanged on every assignment, even when the value is
            // unchanged. The other four type setters behave the same way, unlike the read-only and
            // writable setters below.
            set
            {
                this._isNumericValueChecked = value;
                this.OnPropertyChanged(nameof(this.IsNumericValueChecked));
            }
        }

        /// <summary>Gets or sets a value indicating whether union values should be shown</summary>
        public bool IsUnionValueChecked
        {
            get => this._isUnionValueChecked;
            set
            {
                this._isUnionValueChecked = value;
                this.OnPropertyChanged(nameof(this.IsUnionValueChecked));
            }
        }

        /// <summary>Gets or sets a value indicating whether textual values should be shown</summary>
        public bool IsTextualValueChecked
        {
            get => this._isTextualValueChecked;
            set
            {
                this._isTextualValueChecked = value;
                this.OnPropertyChanged(nameof(this.IsTextualValueChecked));
            }
        }

        /// <summary>Gets or sets a value indicating whether boolean values should be shown</summary>
        public bool IsBooleanValueChecked
        {
            get => this._isBooleanValueChecked;
            set
            {
                this._isBooleanValueChecked = value;
                this.OnPropertyChanged(nameof(this.IsBooleanValueChecked));
            }
        }

        /// <summary>Gets or sets a value indicating whether variety values should be shown</summary>
        public bool IsVarietyValueChecked
        {
            get => this._isVarietyValueChecked;
            set
            {
                this._isVarietyValueChecked = value;
                this.OnPropertyChanged(nameof(this.IsVarietyValueChecked));
            }
        }

        /// <summary>Gets or sets a value indicating whether read only parameters should be shown</summary>
        public bool ShowReadOnlyParameters
        {
            get => this._showReadOnlyParameters;
            set
            {
                // Assigning the current value returns early, so no change notification is raised
                // for it.
                if(value == this._showReadOnlyParameters)
                    return;
                this._showReadOnlyParameters = value;
                this.OnPropertyChanged(nameof(this.ShowReadOnlyParameters));
            }
        }

        /// <summary>Gets or sets a value indicating whether writable parameters should be shown</summary>
        public bool ShowWritableParameters
        {
            get => this._showWritableParameters;
            set
            {
                if(value == this._showWritableParameters)
                    return;
                this._showWritableParameters = value;
                this.OnPropertyChanged(nameof(this.ShowWritableParameters));
            }
        }

        /// <summary>Gets or sets the minimum value text</summary>
        public string NumericMinValueText
        {
            get => this._numericMinValueText;
            set
            {
                // Empty text switches the minimum bound off. The last parsed number stays in
                // _numericMinValue, so NumericMinValue still reports it.
                if(string.IsNullOrEmpty(value))
                {
                    this._filterByNumericMinValue = false;
                    this._numericMinValueText = value;
                }
                else
                {
                    double minimalValue = this._numericMinValue;
                    // The parse starts from the previous bound, so unparsable text leaves the
                    // number, the text and the bound filter unchanged. On success the bound filter
                    // is switched on and the text is rewritten from the parsed double in the
                    // current culture.
                    if(this._doubleConverter.TryParse(this._doubleConverter.ClearText(value), ref minimalValue))
                    {
                        this._filterByNumericMinValue = true;
                        this._numericMinValue = minimalValue;
                        // The stored text is rebuilt from the number, not kept as typed. For
                        // example, a parsed 2.5 is shown as "2.5" under en-US and as "2,5" under
                        // de-DE.
                        this._numericMinValueText = this._numericMinValue.ToString(CultureInfo.CurrentCulture);
                    }
                }
                // Both notifications are raised even when the parse failed, so a bound view reads
                // the kept text again and the rejected input is replaced by the previous text.
                this.OnPropertyChanged(nameof(this.NumericMinValueText));
                this.OnPropertyChanged(nameof(this.NumericMinValue));
            }
        }

        /// <summary>Gets or sets the maximum value text</summary>
        public string NumericMaxValueText
        {
            get => this._numericMaxValueText;
            set
            {
                // Empty text switches the maximum bound off but leaves the last parsed maximum in
                // _numericMaxValue.
                if(string.IsNullOrEmpty(value))
                {
                    this._filterByNumericMaxValue = false;
                    this._numericMaxValueText = value;
                }
                else
                {
                    double maximalValue = this._numericMaxValue;
                    // Same rule as the minimum: a failed parse keeps the old maximum, its text and
                    // whether the maximum filter is on.
                    if(this._doubleConverter.TryParse(this._doubleConverter.ClearText(value), ref maximalValue))
                    {
                        this._filterByNumericMaxValue = true;
                        this._numericMaxValue = maximalValue;
                        this._numericMaxValueText = this._numericMaxValue.ToString(CultureInfo.CurrentCulture);
                    }
                }
                this.OnPropertyChanged(nameof(this.NumericMaxValueText));
                this.OnPropertyChanged(nameof(this.NumericMaxValue));
            }
        }

        /// <summary>Gets the minimum value</summary>
        public double NumericMinValue => this._numericMinValue;

        /// <summary>Gets the maximum value</summary>
        public double NumericMaxValue => this._numericMaxValue;

        /// <inheritdoc/>
        public override void ResetFilter()
        {
            // Each setting is reset through its property so the view is notified. The empty texts
            // switch both numeric bounds off before the base reset runs.
            this.IsNumericValueChecked = true;
            this.IsBooleanValueChecked = true;
            this.IsVarietyValueChecked = true;
            this.IsTextualValueChecked = true;
            this.IsUnionValueChecked = true;
            this.ShowReadOnlyParameters = true;
            this.ShowWritableParameters = true;
            this.NumericMinValueText = string.Empty;
            this.NumericMaxValueText = string.Empty;
            base.ResetFilter();
        }

        /// <inheritdoc/>
        public override bool FilterApply(object item)
        {
            // Items that do not implement IValueFilteredItem always pass, and for them
            // IsFilterActive is not recalculated.
            if(!(item is IValueFilteredItem filteredItem))
                return true;

            // IsFilterActive is refreshed as a side effect of every filtered item. It is true as
            // soon as any checkbox is cleared or either bound text is non-empty. A bound text is
            // only non-empty after a successful parse, because rejected input never replaces it.
            this.IsFilterActive = !this.IsNumericValueChecked
                                  || !this.IsBooleanValueChecked
                                  || !this.IsVarietyValueChecked
                                  || !this.IsTextualValueChecked
                                  || !this.IsUnionValueChecked
                                  || !this.ShowReadOnlyParameters
                                  || !this.ShowWritableParameters
                                  || this.NumericMinValueText.Length > 0
                                  || this.NumericMaxValueText.Length > 0;

            //first, we make a check based on the user writable property
            if(!this.ShowReadOnlyParameters && !filteredItem.IsUserWritable)
                return false;
            // Writability is tested before the data type. If both Show flags are false, every
            // filtered item is rejected whatever its type.
            if(!this.ShowWritableParameters && filteredItem.IsUserWritable)
                return false;

            // A null definition gives a null type, which matches no branch, so the item passes.
            // The branches are tried in order: bool, then any enum definition regardless of its
            // Type, then the listed numeric primitives, then string, then union. Types that are
            // not listed, such as decimal or char, pass whatever the checkboxes say.
            var dataTypeDefinition = filteredItem.DataTypeDefinition;
            var dataType = dataTypeDefinition?.Type;
            if (dataType == typeof(bool))
            {
                if (!this.IsBooleanValueChecked) return false;
            }
            else if (dataTypeDefinition is IEnumDataTypeDefinition)
            {
                if (!this.IsVarietyValueChecked) return false;
            }
            else if (dataType == typeof(int) ||
                dataType == typeof(uint) ||
                dataType == typeof(short) ||
                dataType == typeof(ushort) ||
                dataType == typeof(long) ||
                dataType == typeof(ulong) ||
                dataType == typeof(float) ||
                dataType == typeof(double) ||
                dataType == typeof(byte) ||
                dataType == typeof(sbyte))
            {
                if (!this.IsNumericValueChecked)
                    return false;
                // The bounds are inclusive and are compared with the item's display text, not a
                // typed value. For example, with a minimum of 10, the text "5" is rejected, "10"
                // passes, and text that does not parse as a double passes the bound check.
                if (this._filterByNumericMinValue)
                {
                    // double.TryParse without a format provider uses the current culture, the same
                    // culture the bound texts are written in.
                    if (double.TryParse(filteredItem.BindableValueText, out var bindableValue) && bindableValue < this.NumericMinValue)
                        return false;
                }
                if (this._filterByNumericMaxValue)
                {
                    if (double.TryParse(filteredItem.BindableValueText, out var bindableValue) && bindableValue > this.NumericMaxValue)
                        return false;
                }
            }
            else if (dataType == typeof(string))
            {
                if (!this.IsTextualValueChecked) return false;
            }
            else if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                if (!this.IsUnionValueChecked) return false;
            }
            // An item reaches this point only when it passes the writability check and its type
            // branch, including any numeric bounds.
            return true;
        }

        /// <summary>
        /// The saved copies default to the same values as the live settings. RecoverData called
        /// before any SaveData therefore restores the show-everything state.
        /// </summary>
        private bool _savedIsNumericValueChecked = true;
        private bool _savedIsTextualValueChecked = true;
        private bool _savedIsBooleanValueChecked = true;
        private bool _savedIsVarietyValueChecked = true;
        private bool _savedIsUnionValueChecked = true;
        private bool _savedShowReadOnlyParameters = true;
        private bool _savedShowWritableParameters = true;
        private string _savedNumericMinValueText = string.Empty;
        private string _savedNumericMaxValueText = string.Empty;

        /// <inheritdoc/>
        public override void SaveData()
        {
            // The backing fields are read directly, and the bounds are saved as their text rather
            // than as numbers.
            this._savedIsBooleanValueChecked = this._isBooleanValueChecked;
            this._savedIsNumericValueChecked = this._isNumericValueChecked;
            this._savedIsVarietyValueChecked = this._isVarietyValueChecked;
            this._savedIsTextualValueChecked = this._isTextualValueChecked;
            this._savedIsUnionValueChecked = this._isUnionValueChecked;
            this._savedShowReadOnlyParameters = this._showReadOnlyParameters;
            this._savedShowWritableParameters = this._showWritableParameters;
            this._savedNumericMaxValueText = this._numericMaxValueText;
            this._savedNumericMinValueText = this._numericMinValueText;
            base.SaveData();
        }

        /// <inheritdoc/>
        public override void RecoverData()
        {
            // Values are restored through the setters so the view is notified. Assigning the bound
            // texts runs them through the parse logic again, which turns the bound flags back on
            // or off to match. Base data is recovered last.
            this.IsBooleanValueChecked = this._savedIsBooleanValueChecked;
            this.IsNumericValueChecked = this._savedIsNumericValueChecked;
            this.IsVarietyValueChecked = this._savedIsVarietyValueChecked;
            this.IsTextualValueChecked = this._savedIsTextualValueChecked;
            this.IsUnionValueChecked = this._savedIsUnionValueChecked;
            this.ShowReadOnlyParameters = this._savedShowReadOnlyParameters;
            this.ShowWritableParameters = this._savedShowWritableParameters;
            this.NumericMaxValueText = this._savedNumericMaxValueText;
            this.NumericMinValueText = this._savedNumericMinValueText;
            base.RecoverData();
        }
    }
}
