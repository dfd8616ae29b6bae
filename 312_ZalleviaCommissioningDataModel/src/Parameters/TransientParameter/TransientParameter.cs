/*
 * Wraps one parameter definition as a value object that parses, formats and checks user text and
 * works out its default, minimum and maximum. Each limit lookup tries a per-unit entry for the
 * selected physical unit first, then a plain or default-unit entry converted into the selected
 * unit, and finally the type's own limit from the base knowledge. Floating-point values are scaled
 * by a fixed factor: parsing divides by it and formatting multiplies by it, so the stored value
 * and the shown text differ by that factor. String values are checked against a byte budget in
 * UTF-8 that is turned into a character count. Name, description and address text can each be
 * overridden and reset, and every change raises the matching property-changed notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;


namespace Zallevia.Commissioning.DataModel.Parameters.TransientParameter
{
    /// <summary>
    /// Everything about the value's shape comes from the optional parameter definition; when it is
    /// null, the limits and default fall back to the unrestricted possibilities and most
    /// descriptive properties return empty or false.
    /// </summary>
    [DebuggerDisplay("{ParameterAddress}, {Name.Value}: ObjectValue = {ObjectValue}")]
    public class TransientParameter<TType> : ParameterValueBase<TType>, ITransientParameter
    {
        #region private readonly fields

        /// <summary>
        /// When set, this text replaces the unit text that the base class would report, whatever
        /// physical unit is selected.
        /// </summary>
        private readonly string _alternativeUnitText;

        #endregion

        #region private variables

        /// <summary>
        /// UTF-8 is used to measure string length in bytes, because the maximum string length of a
        /// definition is compared with byte counts and not with character counts.
        /// </summary>
        private readonly Encoding _characterEncoding = Encoding.UTF8;

        /// <summary>
        /// Takes precedence over the definition's address text while it is not null.
        /// </summary>
        private string? _addressStringOverride;

        /// <summary>
        /// Takes precedence over the definition's description while it is not null.
        /// </summary>
        private string? _descriptionOverride;

        /// <summary>
        /// Takes precedence over both Name and ShortName while it is not null.
        /// </summary>
        private string? _nameOverride;

        private IDataTypeDefinition? _selectedUnionDataTypeDefinition;

        #endregion

        /// <summary>
        /// The order of steps matters: the definition, union selection, factor and selected unit
        /// must all be set before ResetValueToDefault, because Default reads each of them, and the
        /// bindable text can only be built once a value exists.
        /// </summary>
        public TransientParameter(Guid dataModelId, IParameterDefinition parameterDefinition,
            IPhysicalUnitDefinition? currentUnitDefinition, double factor = 1, string? alternativeUnitText = null) :
            base(parameterDefinition?.AdditionalPropertyDefinitionAttributes)
        {
            DataModelId = dataModelId;
            ParameterDefinition = parameterDefinition;
            _alternativeUnitText = alternativeUnitText;

            // The union member chosen by the definition's global attribute becomes the initial
            // selection; the setter raises a property-changed event even here, during
            // construction.
            SelectedUnionDataTypeDefinition = ParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute()?.SelectedDataTypeDefinition;

            // Union knowledge receives the same global attribute, so it can resolve the member
            // type on its own.
            if (Knowledge is UnionDefinitionKnowledge unionDefinitionKnowledge && ParameterDefinition != null)
                unionDefinitionKnowledge.GlobalSelectedDataTypeDefinitionAttribute = ParameterDefinition.GetGlobalSelectedDataTypeDefinitionAttribute();

            // A factor whose magnitude is not above double.Epsilon, zero included, is replaced by
            // 1, so the later divisions in TryParse never divide by zero; for example a factor of
            // 0 behaves as 1, while -2 is kept.
            Factor = Math.Abs(factor) > double.Epsilon ? factor : 1;
            SelectedPhysicalUnitDefinition = currentUnitDefinition;

            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        #region public properties

        /// <summary>
        /// Resolves the default in a fixed order: a per-unit default for the selected unit that
        /// differs from the type default is returned as it stands; otherwise a plain default, or
        /// the default unit's entry, is converted from the default unit into the selected unit;
        /// otherwise the type default is used.
        /// </summary>
        public override TType Default
        {
            get
            {
                if (ParameterDefinition == null)
                {
                    // Without a definition nothing restricts the value, so the type default is
                    // taken from all possibilities and not from the legal ones.
                    return Knowledge.GetTypeDefaultValue(AllPossibilities, DataTypeDefinition);
                }

                // The Default of a parameter with union data type has no physical unit, the pattern may not be applied.
                // In this specific case, we return the default value directly.
                if (ParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
                {
                    return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
                }

                // The plain default attribute is read here because both branches below use it: as
                // it stands when there is no physical quantity, and as a value in the default unit
                // when there is one.
                var defaultValue = ParameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
                if (PhysicalQuantityDefinition == null)
                {
                    if (defaultValue?.DefaultValue != null)
                    {
                        // No physical quantity means no unit to convert, so the plain default is
                        // cast straight to TType.
                        return Converter.Cast<TType>(defaultValue.DefaultValue);
                    }
                }
                else
                {
                    var scalarQuantityDefaultValueDefinitionAttribute = ParameterDefinition.AdditionalPropertyDefinitionAttributes
                        ?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault();
                    if (scalarQuantityDefaultValueDefinitionAttribute?.DefaultValueList != null &&
                        scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList.Any())
                    {
                        // FirstOrDefault on key/value pairs yields a default pair whose Value is
                        // null when no entry matches the selected unit, so the null check below
                        // also covers a missing entry.
                        var defaultAttributeOfSpecificSelectedPhysicalUnit = scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList
                            .FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;
                        // A per-unit default equal to the type default counts as "not set", so the
                        // lookup moves on to the converted fallback below.
                        if (defaultAttributeOfSpecificSelectedPhysicalUnit != null &&
                            !Equals(Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition),
                                defaultAttributeOfSpecificSelectedPhysicalUnit.DefaultValue))
                        {
                            return Converter.Cast<TType>(defaultAttributeOfSpecificSelectedPhysicalUnit.DefaultValue);
                        }
                    }

                    // The default-unit entry is used only when no plain default attribute exists;
                    // SingleOrDefault throws if the definition carries more than one such
                    // attribute or more than one entry for that unit.
                    if (defaultValue == null && DefaultPhysicalUnitDefinition != null)
                    {
                        // has no default on current selected unit, try to get one on the default unit
                        var defaultAttributeOfUnspecificDefaultPhysicalUnit =
                            ParameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().SingleOrDefault()
                                ?.DefaultValueList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition));
                        if (defaultAttributeOfUnspecificDefaultPhysicalUnit?.Value != null)
                        {
                            defaultValue = defaultAttributeOfUnspecificDefaultPhysicalUnit.Value.Value;
                        }
                    }

                    // Conversion needs a converter and a default unit, and is skipped when the
                    // candidate already equals the type default, which then falls through
                    // unchanged.
                    if (UnitConverter != null && defaultValue != null && DefaultPhysicalUnitDefinition != null &&
                        !Equals(defaultValue.DefaultValue, Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition)))
                    {
                        // The candidate is always treated as being in the default unit and
                        // converted into the selected one; for example a default of 1 in metres
                        // with millimetres selected becomes whatever the converter returns for
                        // that pair.
                        var converted = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition,
                            SelectedPhysicalUnitDefinition, defaultValue.DefaultValue);
                        return Converter.Cast<TType>(converted);
                    }
                }

                // Reached when no attribute supplied a usable value or when conversion was not
                // possible.
                return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            }
        }

        /// <summary>
        /// For units the converter reports as visually inverted, the larger shown number comes from
        /// the lower limit, so Maximum and Minimum swap their sources.
        /// </summary>
        public override TType? Maximum
        {
            get
            {
                if (UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false)
                {
                    return GetMinimum();
                }

                return GetMaximum();
            }
        }

        public override TType? Minimum
        {
            get
            {
                // Mirrors Maximum: with an inverted unit the shown minimum comes from the upper
                // limit.
                if (UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false)
                {
                    return GetMaximum();
                }

                return GetMinimum();
            }
        }

        /// <summary>
        /// Null unless the data type is a union; then it lists the member types the union can hold.
        /// </summary>
        public IEnumerable<IDataTypeDefinition>? UnionDataTypeDefinitions => ((DataTypeDefinition as IUnionDataTypeDefinition)?.ContentTypes);

        /// <summary>
        /// Set once in the constructor and never zero; see the guard there.
        /// </summary>
        private double Factor { get; }

        /// <summary>
        /// Depends on the current value's text, so OnValueChanged raises a change for it; ToString
        /// is used here, not ValueToString, so the factor plays no part.
        /// </summary>
        public uint MaxCharactersLength
        {
            get
            {
                var value = Value;
                return GetMaxCharactersLength(value != null ? value.ToString() : null);
            }
        }

        public override Guid DataModelId { get; }

        public IParameterAddress? ParameterAddress => ParameterDefinition?.Address;

        public IParameterDefinition? ParameterDefinition { get; }

        public IComponentAddress? ComponentAddress => ParameterDefinition?.ComponentAddress;

        /// <summary>
        /// True only when at least one technology-specific configuration key exists; a null key
        /// list counts as false.
        /// </summary>
        public bool IsConfigurationForExternalSources => ConfigurationForExternalSourceKeys?.Any() == true;

        /// <summary>
        /// Null when there is no definition; otherwise one technology key for each
        /// technology-specific configuration definition.
        /// </summary>
        public IEnumerable<string>? ConfigurationForExternalSourceKeys
        {
            get
            {
                if (ParameterDefinition == null)
                    return null;

                return ParameterDefinition.GetTechnologySpecificConfigurationParameterDefinitions()
                    ?.Select(x => x.TechnologyKey);
            }
        }

        public override IPhysicalQuantityDefinition? PhysicalQuantityDefinition => ParameterDefinition?.GetPhysicalQuantityDefinition();

        public override Type? ValueType => DataTypeDefinition?.Type;

        public override IDataTypeDefinition? DataTypeDefinition => ParameterDefinition?.DataTypeDefinition;

        /// <summary>
        /// The override wins; without it the text comes from the definition's address, or null if
        /// there is none.
        /// </summary>
        public override string? AddressString => _addressStringOverride ?? ParameterAddress?.ToString();

        public override string? Unit => _alternativeUnitText ?? base.Unit;

        /// <summary>
        /// A non-null override is converted to a LocalizedString; otherwise the definition's name
        /// is used, or an empty LocalizedString when there is no definition.
        /// </summary>
        public override LocalizedString Name => _nameOverride != null ? (LocalizedString)_nameOverride : ParameterDefinition?.Name ?? new LocalizedString();

        /// <summary>
        /// An override beats everything; a short name is used only if it has a translation for the
        /// current UI culture, otherwise the full Name is returned, which may itself come from the
        /// definition.
        /// </summary>
        public override LocalizedString ShortName
        {
            get
            {
                if (_nameOverride is not null)
                {
                    return _nameOverride;
                }

                var shortName = ParameterDefinition?.GetShortName();
                if (shortName is not null && shortName.HasTranslationFor(CultureInfo.CurrentUICulture))
                {
                    return shortName;
                }

                return Name;
            }
        }

        public override bool IsReadable => ParameterDefinition?.IsReadable ?? false;

        public override bool IsWritable => ParameterDefinition?.IsWritable ?? false;

        /// <summary>
        /// Is overwritten by the real implementation.
        /// </summary>
        public override bool IsUserReadable => IsReadable;

        /// <summary>
        /// Is overwritten by the real implementation
        /// </summary>
        public override bool IsUserWritable => IsWritable;

        public override LocalizedString Description => _descriptionOverride != null ? (LocalizedString)_descriptionOverride : ParameterDefinition?.Description ?? new LocalizedString();

        public override IPhysicalUnitDefinition? DefaultPhysicalUnitDefinition => ParameterDefinition?.GetDefaultPhysicalUnitDefinition();

        public override uint? MaxStringLength => ParameterDefinition?.GetMaxLength();

        /// <summary>
        /// Setting raises a property-changed event even when the same definition is set again.
        /// </summary>
        public override IDataTypeDefinition? SelectedUnionDataTypeDefinition
        {
            get { return _selectedUnionDataTypeDefinition; }
            set
            {
                _selectedUnionDataTypeDefinition = value;
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Raises changes for both Name and ShortName because ShortName also returns the override
        /// first.
        /// </summary>
        public void SetNameOverride(string? nameOverride)
        {
            _nameOverride = nameOverride;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        public void SetDescriptionOverride(string? descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        public void SetAddressStringOverride(string? addressStringOverride)
        {
            _addressStringOverride = addressStringOverride;
            OnPropertyChanged(nameof(AddressString));
        }

        /// <summary>
        /// Clearing also raises both events, so bound views fall back to the definition's names.
        /// </summary>
        public void ResetNameOverride()
        {
            _nameOverride = null;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        public void ResetDescriptionOverride()
        {
            _descriptionOverride = null;
            OnPropertyChanged(nameof(Description));
        }

        public void ResetAddressStringOverride()
        {
            _addressStringOverride = null;
            OnPropertyChanged(nameof(AddressString));
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Valid enum entries declared on the definition take priority; when there are none, every
        /// entry of the enum type is legal.
        /// </summary>
        protected override IEnumerable? GetContainerLegalPossibilities()
        {
            IEnumerable? enumEntriesInParameterDefinition = ParameterDefinition?.GetValidEnumEntries();
            
            return enumEntriesInParameterDefinition ?? GetContainerAllPossibilities();
        }

        /// <summary>
        /// For a union, the entries come from the currently selected member, and the result is null
        /// unless that member is an enum; otherwise the data type itself must be an enum for a
        /// non-null result.
        /// </summary>
        protected override IEnumerable? GetContainerAllPossibilities()
        {
            if (DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return (SelectedUnionDataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
            }

            return (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
        }

        /// <summary>
        /// Raising MaxCharactersLength after the base handling keeps bound views in step, since the
        /// remaining character budget depends on the new value's text.
        /// </summary>
        protected override void OnValueChanged(TType? oldValue, TType? value)
        {
            base.OnValueChanged(oldValue, value);

            //Update bulletin value because changes to string have been made
            OnPropertyChanged(nameof(MaxCharactersLength));
        }

        #endregion

        #region private methods

        /// <summary>
        /// Same lookup order as Default, but over the limits attributes: a per-unit maximum for the
        /// selected unit, then a plain or default-unit maximum converted from the default unit,
        /// then the type maximum.
        /// </summary>
        private TType? GetMaximum()
        {
            if (ParameterDefinition == null)
            {
                // Without a definition the type maximum is taken over all possibilities.
                return Knowledge.GetTypeMaximumValue(AllPossibilities);
            }

            // The maximum of a parameter with union data type has no physical unit, the pattern may not be applied.
            // In this specific case, we return the maximum value directly.
            if (ParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return Knowledge.GetTypeMaximumValue(LegalPossibilities);
            }

            // One limits attribute supplies both minimum and maximum, so a plain maximum of null
            // here does not rule out a plain minimum.
            var maximumValue = ParameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            if (PhysicalQuantityDefinition == null)
            {
                if (maximumValue?.MaximumValue != null)
                {
                    return Converter.Cast<TType?>(maximumValue.MaximumValue);
                }
            }
            else
            {
                var scalarQuantityValueMaximumLimitsDefinitionAttribute = ParameterDefinition.AdditionalPropertyDefinitionAttributes
                    ?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();
                if (scalarQuantityValueMaximumLimitsDefinitionAttribute?.ValueLimitsList != null &&
                    scalarQuantityValueMaximumLimitsDefinitionAttribute.ValueLimitsList.Any())
                {
                    var maximumValueAttributeOfSpecificSelectedPhysicalUnit =
                        scalarQuantityValueMaximumLimitsDefinitionAttribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition))
                            .Value;
                    // A per-unit maximum equal to the type maximum is ignored, so the converted
                    // fallback is tried next.
                    if (maximumValueAttributeOfSpecificSelectedPhysicalUnit != null &&
                        !Equals(Knowledge.GetTypeMaximumValue(LegalPossibilities), maximumValueAttributeOfSpecificSelectedPhysicalUnit.MaximumValue))
                    {
                        return Converter.Cast<TType?>(maximumValueAttributeOfSpecificSelectedPhysicalUnit.MaximumValue);
                    }
                }

                // SingleOrDefault throws if more than one unit-specific limits attribute, or more
                // than one entry for the default unit, is present.
                if (maximumValue == null && DefaultPhysicalUnitDefinition != null)
                {
                    // has no maximum value on current selected unit, try to get one on the default unit
                    var maximumValueAttributeOfUnspecificDefaultPhysicalUnit =
                        ParameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().SingleOrDefault()
                            ?.ValueLimitsList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition));
                    if (maximumValueAttributeOfUnspecificDefaultPhysicalUnit?.Value != null)
                    {
                        maximumValue = maximumValueAttributeOfUnspecificDefaultPhysicalUnit.Value.Value;
                    }
                }

                // Conversion from the default unit to the selected unit runs only when a converter
                // and a default unit exist and the candidate differs from the type maximum.
                if (UnitConverter != null && maximumValue != null && DefaultPhysicalUnitDefinition != null &&
                    !Equals(maximumValue.MaximumValue, Knowledge.GetTypeMaximumValue(LegalPossibilities)))
                {
                    var converted = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition,
                        SelectedPhysicalUnitDefinition, maximumValue.MaximumValue);
                    return Converter.Cast<TType?>(converted);
                }
            }

            return Knowledge.GetTypeMaximumValue(LegalPossibilities);
        }

        /// <summary>
        /// Counterpart of GetMaximum that reads the minimum side of the same attributes in the same
        /// order.
        /// </summary>
        private TType? GetMinimum()
        {
            if (ParameterDefinition == null)
            {
                return Knowledge.GetTypeMinimumValue(AllPossibilities);
            }

            // The minimum of a parameter with union data type has no physical unit, the pattern may not be applied.
            // In this specific case, we return the minimum value directly.
            if (ParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return Knowledge.GetTypeMinimumValue(LegalPossibilities);
            }

            var minimumValue = ParameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            if (PhysicalQuantityDefinition == null)
            {
                if (minimumValue?.MinimumValue != null)
                {
                    return Converter.Cast<TType?>(minimumValue.MinimumValue);
                }
            }
            else
            {
                var scalarQuantityValueMinimumLimitsDefinitionAttribute = ParameterDefinition.AdditionalPropertyDefinitionAttributes
                    ?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();
                if (scalarQuantityValueMinimumLimitsDefinitionAttribute?.ValueLimitsList != null &&
                    scalarQuantityValueMinimumLimitsDefinitionAttribute.ValueLimitsList.Any())
                {
                    var minimumValueAttributeOfSpecificSelectedPhysicalUnit =
                        scalarQuantityValueMinimumLimitsDefinitionAttribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition))
                            .Value;
                    // A per-unit minimum equal to the type minimum is treated as not set.
                    if (minimumValueAttributeOfSpecificSelectedPhysicalUnit != null &&
                        !Equals(Knowledge.GetTypeMinimumValue(LegalPossibilities), minimumValueAttributeOfSpecificSelectedPhysicalUnit.MinimumValue))
                    {
                        return Converter.Cast<TType?>(minimumValueAttributeOfSpecificSelectedPhysicalUnit.MinimumValue);
                    }
                }

                if (minimumValue == null && DefaultPhysicalUnitDefinition != null)
                {
                    // has no minimum value on current selected unit, try to get one on the default unit
                    var minimumValueAttributeOfUnspecificDefaultPhysicalUnit =
                        ParameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().SingleOrDefault()
                            ?.ValueLimitsList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition));
                    if (minimumValueAttributeOfUnspecificDefaultPhysicalUnit?.Value != null)
                    {
                        minimumValue = minimumValueAttributeOfUnspecificDefaultPhysicalUnit.Value.Value;
                    }
                }

                // Converts the fallback minimum from the default unit into the selected unit under
                // the same conditions as the maximum.
                if (UnitConverter != null && minimumValue != null && DefaultPhysicalUnitDefinition != null &&
                    !Equals(minimumValue.MinimumValue, Knowledge.GetTypeMinimumValue(LegalPossibilities)))
                {
                    var converted = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition,
                        SelectedPhysicalUnitDefinition, minimumValue.MinimumValue);
                    return Converter.Cast<TType?>(converted);
                }
            }

            return Knowledge.GetTypeMinimumValue(LegalPossibilities);
        }

        /// <summary>
        /// Parses with the base rules, rejects text longer than the character budget, then divides
        /// float or double results by Factor; other types are not scaled.
        /// </summary>
        protected override bool TryParse(string? text, ref TType? returnValue)
        {
            var success = base.TryParse(text, ref returnValue);

            // calculate maximum allowed character length for a string
            var currentCharacterCount = GetMaxCharactersLength(text);
            // With null text the lifted comparison is false, so only the base result decides; for
            // non-string types the budget is uint.MaxValue and never fails.
            if (currentCharacterCount < text?.Length)
            {
                // handle max characters
                success = false;
            }

            if (!success)
            {
                return false;
            }

            var returnValueBeforeFactor = returnValue;
            try
            {
                // Example: with Factor 1000, the text "2.5" parses to 2.5 and is stored as 0.0025,
                // and ValueToString multiplies it back to 2.5 for display.
                if (typeof(TType) == typeof(float))
                {
                    returnValue = (TType)(object)(float)((float)(object)returnValueBeforeFactor / Factor);
                }
                else if (typeof(TType) == typeof(double))
                {
                    returnValue = (TType)(object)((double)(object)returnValueBeforeFactor / Factor);
                }
            }
            catch (Exception)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// The inverse of the scaling in TryParse: float and double values are multiplied by Factor
        /// before the base formats them, so the stored value itself is left unchanged.
        /// </summary>
        protected override string? ValueToString(TType? value, bool exponentialAllowed, bool getFullValue = false)
        {
            if (typeof(TType) == typeof(float))
            {
                value = (TType)(object)(float)((float)(object)value! * Factor);
            }
            else if (typeof(TType) == typeof(double))
            {
                value = (TType)(object)((double)(object)value! * Factor);
            }

            return base.ValueToString(value, exponentialAllowed, getFullValue);
        }

        /// <summary>
        /// Returns how many characters the text may have under the definition's byte limit;
        /// uint.MaxValue means unlimited, and with null text the byte limit itself is returned.
        /// </summary>
        public uint GetMaxCharactersLength(string? text)
        {
            var maxStringLength = MaxStringLength;
            if (ValueType != typeof(string))
            {
                return uint.MaxValue;
            }

            // A string parameter without a defined maximum length is not limited, so it reports
            // uint.MaxValue as well.
            if (maxStringLength == null)
            {
                return uint.MaxValue;
            }

            if (text == null)
            {
                return maxStringLength.Value;
            }

            // The byte count in UTF-8 is what the limit is measured against; one character such as
            // "ä" takes two bytes.
            var byteCount = _characterEncoding.GetByteCount(text);
            // For UTF-8, GetMaxCharCount(n) is n + 1, so subtracting one gives the text's own
            // character count.
            var MaxCharCount = _characterEncoding.GetMaxCharCount(text.Length) - 1;

            // When the text already uses the whole byte budget or more, the characters are counted
            // one by one until the budget runs out.
            if ((int)maxStringLength.Value <= byteCount)
            {
                //Special handling if maxStringLength < byteCount
                //string may contain some chars with more than 1 Byte

                uint count = 0;
                var computedByteCount = 0;
                // Example: limit 4 and text "aäb" give running byte counts of 1, 3 and 4; none
                // exceeds 4, so 3 is returned, while "aääb" stops at the second "ä" (running count
                // 5) and returns 2.
                foreach (var c in text)
                {
                    computedByteCount += _characterEncoding.GetByteCount(c.ToString(NumberFormatInfo.InvariantInfo));
                    if (computedByteCount > maxStringLength)
                    {
                        return count;
                    }
                    count++;
                }

                return count;
            }
            
            // Both expressions again rely on n + 1 minus one, so the result is text length + limit
            // − byte count; for example limit 10 with "ä" (length 1, 2 bytes) allows 9 characters.
            var MaxByteOutOfString = _characterEncoding.GetMaxCharCount((int)maxStringLength.Value - byteCount) - 1;
            var maxCharsToIncrement = _characterEncoding.GetMaxCharCount(MaxCharCount + MaxByteOutOfString) - 1;
            // A negative result is reported as zero so that the cast to uint cannot wrap around.
            if (maxCharsToIncrement < 0)
            {
                return 0;
            }
            return (uint)maxCharsToIncrement;
        }

        /// <summary>
        /// Adds the max-characters error on top of the base checks; it is added at most once, and
        /// hasErrors is raised only when this call adds it.
        /// </summary>
        protected override (bool HasErrors, bool HasWarnings) CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            var (hasErrors, hasWarnings) = base.CheckBindableValueForImplementationSpecifics(bindableValueText);

            // Null text gives a false comparison, so no error is added for it.
            if (bindableValueText?.Length > GetMaxCharactersLength(bindableValueText))
            {
                if (!ParseErrors.Any(x => Equals(x, IssueCause.ValueForMaxCharactersError)))
                {
                    ParseErrors.Add(IssueCause.ValueForMaxCharactersError);
                    hasErrors = true;
                }
            }

            // For a union whose globally selected member is a string, any text longer than one
            // character is reported with the same max-characters error.
            if (ParameterDefinition?.DataTypeDefinition is IUnionDataTypeDefinition && ParameterDefinition.GetGlobalSelectedDataTypeDefinitionAttribute()?.SelectedDataTypeDefinition.Type == typeof(string) && bindableValueText?.Length > 1)
            {
                if (!ParseErrors.Any(x => Equals(x, IssueCause.ValueForMaxCharactersError)))
                {
                    ParseErrors.Add(IssueCause.ValueForMaxCharactersError);
                    hasErrors = true;
                }
            }

            return (hasErrors, hasWarnings);
        }

        /// <summary>
        /// Matches the regex against the component address path and against the address's string
        /// form; it returns false when there is no regex or no component address.
        /// </summary>
        protected override bool SearchText(string? searchText, Regex? regex)
        {
            var address = ComponentAddress;
            if (regex != null && address != null)
            {
                if (regex.IsMatch(address.GetPath().Value!)) return true;
                if (regex.IsMatch(address.ToString()!)) return true;
            }

            return false;
        }

        #endregion
    }
}
