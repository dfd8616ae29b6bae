/*
 * Wraps one internal parameter definition as an editable, bindable value of type TType. Name,
 * description, limits, default and legal values come from the InternalParameterInfo, while the
 * current value is kept here. The inherited ParameterValueBase logic turns that value to and from
 * text through Knowledge, in the selected physical unit. On the way out and back in, float and
 * double values are scaled by Factor, so the text shows the value times Factor. Name and
 * description can be overridden at runtime, and external warnings are added on top of the base
 * ones.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer
{
    public class InternalConfigValueContainer<TType> : ParameterValueBase<TType>, IInternalConfigValueContainer, IDisposable
    {
        private readonly InternalParameterInfo<TType> _parameterInfo;

        private readonly string _alternatveUnitText;

        private DataTypeDefinition _selectedUnionDataTypeDefinition;
        private TType _value;
        private string _nameOverride;
        private string _descriptionOverride;
        private bool _hasExternalWarnings;

        /// <summary>
        /// A factor whose magnitude is at most double.Epsilon, including 0, is replaced by 1, so
        /// TryParse never divides by it here. The unit is set to the quantity's first unit
        /// definition, or null when there is none. Factor and the unit are both set before the
        /// reset and the text refresh, because ValueToString, TryParse and ClearText in this class
        /// read them.
        /// </summary>
        public InternalConfigValueContainer(InternalParameterInfo<TType> parameterInfo, double factor, string alternatveUnitText = null, IEnumerable<DataTypeDefinition> unionDataTypeDefinitions = null)
        {
            _parameterInfo = parameterInfo;
            _alternatveUnitText = alternatveUnitText;

            UnionDataTypeDefinitions = unionDataTypeDefinitions;

            Factor = Math.Abs(factor) > double.Epsilon ? factor : 1;
            SelectedPhysicalUnitDefinition = _parameterInfo?.PhysicalQuantity?.UnitDefinitions?.FirstOrDefault();
            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        public IInternalParameterInfo ParameterInfo => _parameterInfo;
        public override IEnumerable LegalPossibilities => _parameterInfo?.LegalPossibilities;
        public override IPhysicalQuantity PhysicalQuantity => _parameterInfo?.PhysicalQuantity;
        public override Type ValueType { get; } = typeof(TType);
        public override IDataTypeDefinition DataTypeDefinition => ParameterInfo?.DataTypeDefinition;
        public override string AddressString => ParameterInfo?.InternalParameterAddress.ToString();
        public override object ObjectDefault => Default;
        public override object ObjectMaximum => Maximum;
        public override object ObjectMinimum => Minimum;
        public override object ObjectValue
        {
            get { return Value; }
            // A null clears the value only when TType is a Nullable<T>. A null for any other
            // TType, or an object not assignable to TType, is ignored without error.
            set
            {
                if (value == null && Nullable.GetUnderlyingType(typeof(TType)) != null)
                {
                    Value = default;
                    return;
                }

                if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo()))
                    Value = (TType)value;
            }
        }
        public override bool HasWarnings => HasExternalWarnings || base.HasWarnings;
        public bool HasExternalWarnings
        {
            get { return _hasExternalWarnings; }
            // Raises notifications for this property and for HasWarnings on every set, even when
            // the value is unchanged, since HasWarnings combines this flag with the base warnings.
            set
            {
                _hasExternalWarnings = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(HasWarnings));
            }
        }
        public override string Unit => _alternatveUnitText ?? base.Unit;
        public override string Name
        {
            // Order of precedence: a set override, then NameTranslation unless it is null or
            // whitespace, then XmlName. For example, a translation of "  " with XmlName "Speed"
            // gives "Speed".
            get
            {
                if (_nameOverride != null)
                    return _nameOverride;
                return !string.IsNullOrWhiteSpace(ParameterInfo?.NameTranslation) ? ParameterInfo.NameTranslation : ParameterInfo?.XmlName;
            }
        }
        public override string ShortName => Name;
        public override bool IsReadable => _parameterInfo != null && _parameterInfo.IsUserReadable;
        public override bool IsWriteable => _parameterInfo != null && _parameterInfo.IsUserWritable;
        public override bool IsUserReadable => IsReadable;
        public override bool IsUserWriteable => IsWriteable;

        public override string Description
        {
            get
            {
                if (_descriptionOverride != null)
                    return _descriptionOverride;
                return !string.IsNullOrWhiteSpace(ParameterInfo?.DescriptionTranslation) ? ParameterInfo.DescriptionTranslation : ParameterInfo?.XmlDescription;
            }
        }
        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition => SelectedPhysicalUnitDefinition;
        public override TType Value
        {
            get { return _value; }
            // An equal value returns early, so no notification fires and IsEditedByUser keeps its
            // state. A real change refreshes the bound text, clears IsEditedByUser and notifies
            // both Value and ObjectValue.
            set
            {
                if (Equals(_value, value))
                    return;

                _value = value;
                ValueToString(Value, false);
                ApplyValueToBindableValueText();
                IsEditedByUser = false;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ObjectValue));
            }
        }

        public override TType Default => _parameterInfo.Default;
        public override TType Maximum => _parameterInfo.Maximum;
        public override TType Minimum => _parameterInfo.Minimum;
        /// <summary>
        /// Non-null only when the parameter info is an InternalParameterInfo&lt;string&gt;. For
        /// every other TType it is null, which leaves the length check in
        /// CheckBindableValueForImplementationSpecifics inactive.
        /// </summary>
        public override uint? MaxStringLength => (ParameterInfo as InternalParameterInfo<string>)?.MaxStringLength;

        public bool Locked => false;
        public DataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => _selectedUnionDataTypeDefinition;
            set
            {
                _selectedUnionDataTypeDefinition = value;
                OnPropertyChanged();
            }
        }
        public IEnumerable<DataTypeDefinition> UnionDataTypeDefinitions { get; }

        public void Dispose()
        {
            // Nothing to do here.
        }

        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Parses in display terms, then divides float and double results by Factor, the inverse of
        /// ValueToString. For example, Factor 1000 and text "250" store 0.25. Other types are
        /// returned unscaled. The success flag from Knowledge is returned unchanged, and the
        /// division runs even when parsing failed.
        /// </summary>
        protected override bool TryParse(string text, ref TType returnValue)
        {
            var success = Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
            var result = returnValue;
            if (typeof(TType) == typeof(float))
                returnValue = (TType)(object)(float)((float)(object)result / Factor);
            else if (typeof(TType) == typeof(double))
                returnValue = (TType)(object)((double)(object)result / Factor);

            return success;
        }

        /// <summary>
        /// Multiplies float and double values by Factor before formatting. For example, 0.5 with
        /// Factor 1000 is shown as 500 in the selected unit. The stored value itself is not
        /// changed.
        /// </summary>
        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            var transferValue = value;
            if (typeof(TType) == typeof(float))
                transferValue = (TType)(object)(float)((float)(object)transferValue * Factor);
            else if (typeof(TType) == typeof(double))
                transferValue = (TType)(object)((double)(object)transferValue * Factor);

            return Knowledge.ValueToString(transferValue, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        /// <summary>
        /// Changing the factor does not re-render the bound text by itself; only later formatting
        /// and parsing use the new factor.
        /// </summary>
        public double Factor { get; set; }

        /// <summary>
        /// Each override setter and reset raises a change for Name or Description so bindings pick
        /// up the new text. A null override means falling back to the parameter info.
        /// </summary>
        public override void SetNameOverride(string nameOverride)
        {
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

        protected override string ClearText(string value) => Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);

        protected override void UserUnitConverterInitialised() { }

        /// <summary>
        /// Only string values are checked. A text longer than MaxStringLength adds the error key
        /// once, and tooManyCharacters is true only on the call that adds it, so a later call with
        /// the key already present returns false. When MaxStringLength is null the comparison is
        /// false and nothing is added. The second item, overShootingMaximum, is always false here.
        /// </summary>
        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            var overShootingMaximum = false;
            var tooManyCharacters = false;

            if (ValueType == typeof(string))
            {
                if (bindableValueText.Length > MaxStringLength)
                {
                    if (ParseErrors.All(x => !x.Equals("ParameterValueBaseStringTooManyCharacters")))
                    {
                        ParseErrors.Add("ParameterValueBaseStringTooManyCharacters");
                        tooManyCharacters = true;
                    }
                }
            }

            return new Tuple<bool, bool>(tooManyCharacters, overShootingMaximum);
        }
    }
}
