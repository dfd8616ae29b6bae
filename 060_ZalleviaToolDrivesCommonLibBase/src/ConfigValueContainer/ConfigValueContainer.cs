/*
 * Wraps one parameter's typed value, taking name, description, limits, unit and permissions from
 * an IParameterInfo and adding local overrides for name, description, unit text and warnings. Text
 * shown to the user passes through Knowledge with the selected physical unit, and float and double
 * values are scaled by Factor: multiplied when formatting and divided when parsing. Default,
 * Minimum and Maximum are picked for the selected unit and fall back to the primary values.
 * Setters raise property change notifications, including for derived properties such as
 * HasWarnings and ObjectValue. String input is checked against a UTF-8 byte budget.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer
{
    public class ConfigValueContainer<TType> : ParameterValueBase<TType>, IConfigValueContainer
    {
        #region Fields

        /// <summary>
        /// UTF-8 is used only by GetMaxCharactersLength, to measure how many bytes a text takes.
        /// </summary>
        private readonly Encoding _characterEncoding;
        /// <summary>
        /// Source of the descriptive properties; most members guard against it being null and then
        /// fall back to type-level values from Knowledge.
        /// </summary>
        private readonly IParameterInfo<TType> _parameterInfo;
        /// <summary>
        /// When non-null, Unit returns this instead of the base unit text.
        /// </summary>
        private readonly string _alternatveUnitText;
        private DataTypeDefinition _selectedUnionDataTypeDefinition;
        private TType _value;
        private string _nameOverride;
        private string _descriptionOverride;
        private bool _hasExternalWarnings;

        #endregion Fields

        #region Constructors

        public ConfigValueContainer(IParameterInfo<TType> parameterInfo, double factor, string alternatveUnitText = null,
            IEnumerable<DataTypeDefinition> unionDataTypeDefinitions = null)
        {
            _characterEncoding = Encoding.UTF8;
            _parameterInfo = parameterInfo;
            _alternatveUnitText = alternatveUnitText;
            UnionDataTypeDefinitions = unionDataTypeDefinitions;
            // A factor of zero, or one within double.Epsilon of zero, would make parsing divide by
            // zero, so it is replaced by 1.0; for example 0 becomes 1.0, while -2.5 is kept.
            Factor = Math.Abs(factor) > double.Epsilon ? factor : 1.0;
            // This is null when the parameter info, its physical quantity or its unit list is
            // missing, or when the list is empty; Default, Minimum and Maximum then return the
            // primary values.
            SelectedPhysicalUnitDefinition = _parameterInfo?.PhysicalQuantity?.UnitDefinitions?.FirstOrDefault();
            // These calls run after Factor and the selected unit are set, because the default is
            // chosen for the selected unit and the text built next is formatted with both.
            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        #endregion Constructors

        #region Properties

        public ParameterIdentifier ParameterIdentifier => _parameterInfo.ParameterIdentifier;

        public IParameterInfo ParameterInfo => _parameterInfo;

        public override IEnumerable LegalPossibilities => _parameterInfo?.LegalPossibilities;

        public override IPhysicalQuantity PhysicalQuantity => _parameterInfo?.PhysicalQuantity;

        public override Type ValueType => typeof(TType);

        public override IDataTypeDefinition DataTypeDefinition => ParameterInfo?.DataTypeDefinition;

        public override string AddressString => ParameterIdentifier?.ToString();

        public override object ObjectDefault => Default;

        public override object ObjectMaximum => Maximum;

        public override object ObjectMinimum => Minimum;

        public override object ObjectValue
        {
            get => Value;
            set
            {
                // For a Nullable TType, a null object clears the value, since default(TType) is
                // null.
                if (value == null && Nullable.GetUnderlyingType(typeof(TType)) != null)
                {
                    Value = default(TType);  
                }
                else
                {
                    // IsAssignableFrom returns false for a null argument, so null for a
                    // non-nullable TType is ignored without error. A value of another type is
                    // ignored too, for example a boxed int when TType is long.
                    if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo()))
                    {
                        Value = (TType)value;
                    }
                }
            }
        }

        /// <summary>
        /// Warnings set from outside through HasExternalWarnings count alongside the warnings the
        /// base class derives.
        /// </summary>
        public override bool HasWarnings => HasExternalWarnings || base.HasWarnings;

        public bool HasExternalWarnings
        {
            get => _hasExternalWarnings;
            set
            {
                _hasExternalWarnings = value;
                // HasWarnings depends on this flag, so both are announced to bindings.
                OnPropertyChanged(nameof(HasExternalWarnings));
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        public override string Unit
        {
            get
            {
                // A non-null alternative text wins, even when it is empty.
                if (_alternatveUnitText != null)
                    return _alternatveUnitText;
                else
                    return base.Unit;
            }
        }

        public override string Name
        {
            get
            {
                // The precedence is a name set by SetNameOverride, then the translated name if it
                // is not blank, then the XML name.
                if (_nameOverride != null)
                    return _nameOverride;
                else if (!string.IsNullOrWhiteSpace(_parameterInfo?.NameTranslation))
                    return _parameterInfo?.NameTranslation;
                else
                    return _parameterInfo?.XmlName;
            }
        }

        public override string ShortName
        {
            get
            {
                // This falls back to Name, so a name override also shows as the short name when no
                // short translation exists.
                if (string.IsNullOrWhiteSpace(_parameterInfo?.ShortNameTranslation))
                    return Name;
                else
                    return _parameterInfo?.ShortNameTranslation;
            }
        }

        public override bool IsReadable => _parameterInfo != null && _parameterInfo.IsReadable;

        public override bool IsWriteable => _parameterInfo != null && _parameterInfo.IsWriteable;

        public override bool IsUserReadable => IsReadable;

        public override bool IsUserWriteable => IsWriteable;

        public override string Description
        {
            get
            {
                if (_descriptionOverride != null)
                    return _descriptionOverride;
                // The order is the override, then the translated name when it is not blank, then
                // the XML description.
                if (!string.IsNullOrWhiteSpace(ParameterInfo?.NameTranslation))
                    return ParameterInfo.NameTranslation;
                else
                    return ParameterInfo?.XmlDescription;
            }
        }

        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition => _parameterInfo?.PrimaryExtremaPhysicalUnitDefinition;

        public override TType Value
        {
            get => _value;
            set
            {
                // Equals is checked first, so setting the same value raises no notifications and
                // leaves IsEditedByUser unchanged.
                if (Equals(_value, value))
                    return;

                _value = value;
                ValueToString(Value, false);
                ApplyValueToBindableValueText();
                // A value set in code is not a user edit, so the flag is cleared after the bound
                // text is rebuilt.
                IsEditedByUser = false;
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
            }
        }

        /// <summary>
        /// Without parameter info, this returns the type default from Knowledge. When either unit
        /// is missing, or both units share an XmlSymbol, it returns the primary default. Otherwise
        /// it uses the first AlternativeValueExtremaPerUnitList entry with the selected symbol. For
        /// example, with primary unit "mm", selected unit "m" and no "m" entry, the primary default
        /// is returned as it is, without conversion.
        /// </summary>
        public override TType Default
        {
            get
            {
                if (_parameterInfo == null)
                    return Knowledge.GetTypeDefaultValue(LegalPossibilities);

                if (ExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null)
                    return _parameterInfo.PrimaryDefault;
                //skip conversion if units are the same as in xml
                if (ExtremaPhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol)
                    return _parameterInfo.PrimaryDefault;
                //try alternative specified units.
                if (_parameterInfo.AlternativeValueExtremaPerUnitList != null &&
                    _parameterInfo.AlternativeValueExtremaPerUnitList.Any())
                {
                    // FirstOrDefault is used, so if several entries share a symbol, only the first
                    // counts.
                    var alternativeValueExtremaPerUnit = _parameterInfo.AlternativeValueExtremaPerUnitList
                        .FirstOrDefault(x => x.PhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol);
                    if (alternativeValueExtremaPerUnit != null)
                        return alternativeValueExtremaPerUnit.DefaultValue;
                }
                return _parameterInfo.PrimaryDefault;
            }
        }

        /// <summary>
        /// This uses the same selection as Default and returns the matching entry's MaximumValue,
        /// or the type maximum from Knowledge when there is no parameter info.
        /// </summary>
        public override TType Maximum
        {
            get
            {
                if (_parameterInfo == null)
                    return Knowledge.GetTypeMaximumValue(LegalPossibilities);

                if (ExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null)
                    return _parameterInfo.PrimaryMaximum;
                //skip conversion if units are the same as in xml descriptor file
                if (ExtremaPhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol)
                    return _parameterInfo.PrimaryMaximum;
                //try alternative specified units.
                if (_parameterInfo.AlternativeValueExtremaPerUnitList != null &&
                    _parameterInfo.AlternativeValueExtremaPerUnitList.Any())
                {
                    var alternativeValueExtremaPerUnit = _parameterInfo.AlternativeValueExtremaPerUnitList
                        .FirstOrDefault(x => x.PhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol);
                    if (alternativeValueExtremaPerUnit != null)
                        return alternativeValueExtremaPerUnit.MaximumValue;
                }
                return _parameterInfo.PrimaryMaximum;
            }
        }

        /// <summary>
        /// This uses the same selection as Default and returns the matching entry's MinimumValue,
        /// or the type minimum from Knowledge when there is no parameter info.
        /// </summary>
        public override TType Minimum
        {
            get
            {
                if (_parameterInfo == null)
                    return Knowledge.GetTypeMinimumValue(LegalPossibilities);

                if (ExtremaPhysicalUnitDefinition == null || SelectedPhysicalUnitDefinition == null)
                    return _parameterInfo.PrimaryMinimum;
                if (ExtremaPhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol)
                    return _parameterInfo.PrimaryMinimum;
                if (_parameterInfo.AlternativeValueExtremaPerUnitList != null &&
                    _parameterInfo.AlternativeValueExtremaPerUnitList.Any())
                {
                    var alternativeValueExtremaPerUnit = _parameterInfo.AlternativeValueExtremaPerUnitList
                        .FirstOrDefault(x => x.PhysicalUnitDefinition.XmlSymbol == SelectedPhysicalUnitDefinition.XmlSymbol);
                    if (alternativeValueExtremaPerUnit != null)
                        return alternativeValueExtremaPerUnit.MinimumValue;
                }
                return _parameterInfo.PrimaryMinimum;
            }
        }

        /// <summary>
        /// This is always false; the container never reports itself as locked.
        /// </summary>
        public bool Locked => false;

        /// <summary>
        /// <para>Contains the currently selected type in a UnionDataTypeDefinition if this ConfigValueContainer is based on union. This might (NOT) be the same as the ParameterInfos <see cref="ParameterInfo"/> SelectedDataTypeDefinition.</para>
        /// </summary>
        public DataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => _selectedUnionDataTypeDefinition;
            set
            {
                _selectedUnionDataTypeDefinition = value;
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
        }

        /// <summary>
        /// <para>Contains the possible datatypedefinitions in a union<see cref="UnionDefinition"/>if this ConfigValueContainer is based on union.</para>
        /// </summary>
        public IEnumerable<DataTypeDefinition> UnionDataTypeDefinitions { get; }

        /// <summary>
        /// This is null when there is no parameter info; GetMaxCharactersLength reads .Value and
        /// needs it set.
        /// </summary>
        public override System.Nullable<System.UInt32> MaxStringLength => ParameterInfo?.MaxLengthWithTerminationSign;
        #endregion Properties

        #region Methods

        public void Dispose()
        {
        }

        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition, null);
        }

        protected override bool TryParse(string text, ref TType returnValue)
        {
            // The text is parsed in the selected unit first, and only then are float and double
            // results divided by Factor, which undoes the scaling ValueToString applies. For
            // example, with Factor 1000 the text "500" stores 0.5. The cast through object is
            // needed to convert between TType and a concrete type in generic code. Other types are
            // returned unscaled.
            var return0 = Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
            var value = returnValue;
            if (typeof(TType) == typeof(float))
            {
                returnValue = (TType)(object)(float)((float)(object)value / Factor);
                // The success flag from Knowledge is returned unchanged, so a failed parse still
                // has its out value divided.
                return return0;
            }
            if (typeof(TType) == typeof(double))
            {
                returnValue = (TType)(object)((double)(object)value / Factor);
                return return0;
            }
            return return0;
        }

        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            var fValue = value;
            if (typeof(TType) == typeof(float))
            {
                // This scales the value for display: with Factor 1000, a stored 0.5 is formatted
                // as 500 in the selected unit.
                fValue = (TType)(object)(float)((float)(object)fValue * Factor);
            }
            else if (typeof(TType) == typeof(double))
            {
                fValue = (TType)(object)((double)(object)fValue * Factor);
            }
            return Knowledge.ValueToString(fValue, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        /// <summary>
        /// Changing Factor later raises no notification and does not rebuild the bound text.
        /// </summary>
        public double Factor { get; set; }

        public override void SetNameOverride(string nameOverride)
        {
            // The override replaces Name until ResetNameOverride sets it back to null.
            _nameOverride = nameOverride;
            OnPropertyChanged(nameof(Name));
        }

        public override void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        public override void ResetNameOverride()
        {
            _nameOverride = null;
            OnPropertyChanged(nameof(Name));
        }

        public override void ResetDescriptionOverride()
        {
            _descriptionOverride = null;
            OnPropertyChanged(nameof(Description));
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }

        protected override void UserUnitConverterInitialised()
        { }

        /// <summary>
        /// Returns how many characters of text fit the UTF-8 byte budget MaxStringLength.
        /// MaxStringLength must have a value and text must not be null.
        /// </summary>
        public int GetMaxCharactersLength(string text)
        {
            int currentByteCount = _characterEncoding.GetByteCount(text);
            // For UTF-8, GetMaxCharCount(n) is n + 1, so this equals text.Length.
            int result = _characterEncoding.GetMaxCharCount(text.Length) - 1;
            // When the text already uses the whole byte budget, characters are counted one by one
            // until their summed UTF-8 byte count reaches MaxStringLength; e.g. with 5 bytes
            // allowed, "aä€" gives 1+2+3 bytes, so only 2 characters fit.
            if (MaxStringLength.Value <= currentByteCount)
            {
                //protect against stupid UTF-8 input. 4 bytes max per input character.
                int result1 = 0;
                int temp1 = 0;
                foreach (char stringchar in text)
                {
                    temp1 += _characterEncoding.GetByteCount(stringchar.ToString());

                    if ((long)temp1 >= (long)(MaxStringLength ?? 0))
                        return result1;

                    result1++;
                }

                return result1;
            }
            // This is the count of bytes still free, which is added to the current length at the
            // end. For example, a 10-byte limit with the text "ab" (2 bytes) gives 2 + 8 = 10
            // characters allowed.
            int result2 = _characterEncoding.GetMaxCharCount((int)MaxStringLength.Value - currentByteCount) - 1;
            return _characterEncoding.GetMaxCharCount(result + result2) - 1;
        }

        /// <summary>
        /// Returns (hasWarnings, anyInvalidCharacter). Only too-long text is detected here, so
        /// anyInvalidCharacter stays false.
        /// </summary>
        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            var anyInvalidCharacter = false;
            var hasWarnings = false;

            // does it fits in the String?
            switch (this)
            {
                // Only a string container is length-checked against the budget from
                // GetMaxCharactersLength.
                case ConfigValueContainer<string> expr:
                    {
                        int text = bindableValueText.Length;
                        int? maxCharactersLength = this is ConfigValueContainer<string> vc ? (int?)vc.GetMaxCharactersLength(bindableValueText) : null;
                        if (text > maxCharactersLength)
                        {
                            // The error key is added only once, and hasWarnings is true only on
                            // the call that adds it, not when the key is already present.
                            if (!ParseErrors.Any(x => x.Equals("ParameterValueBaseStringTooManyCharacters")))
                            {
                                ParseErrors.Add("ParameterValueBaseStringTooManyCharacters");
                                hasWarnings = true;
                            }
                        }
                        break;
                    }
            }

            switch (_parameterInfo?.DataTypeDefinition)
            {
                // For a union parameter whose concrete info is ParameterInfo<object> with string
                // selected, text longer than one character gets the same too-many-characters
                // error.
                case UnionDefinition _:
                    {
                        Zallevia.Tool.XMLHandler.XMLInterpreter.Data.ParameterInfo<object> info;
                        if ((info = _parameterInfo as Zallevia.Tool.XMLHandler.XMLInterpreter.Data.ParameterInfo<object>) != null)
                        {
                            if (info.SelectedDataTypeDefinition.Type == typeof(string) &&
                                bindableValueText.Length > 1)
                            {
                                if (!ParseErrors.Any(x => x.Equals("ParameterValueBaseStringTooManyCharacters")))
                                {
                                    ParseErrors.Add("ParameterValueBaseStringTooManyCharacters");
                                    hasWarnings = true;
                                }
                            }
                        }
                        break;
                    }
            }

            return new Tuple<bool, bool>(hasWarnings, anyInvalidCharacter);
        }

        #endregion Methods
    }
}
