using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter
{
    /// <summary>
    /// Input value of one device method parameter. Name, description, unit, default and limits come
    /// from the method parameter definition and are converted to the globally selected physical
    /// unit. Name, description and address text can be overridden.
    /// </summary>
    [DebuggerDisplay("{AddressString}, {Name.Value}: ObjectValue = {ObjectValue}")]
    public sealed class TransientMethodParameter<TType> : ParameterValueBase<TType>, ITransientMethodParameter
    {
        private readonly IParameterAddress _alternativeParameterAddress;
        private readonly string _alternativeUnitText;

        private string _nameOverride;
        private string _descriptionOverride;
        private string _addressStringOverride;

        private GlobalSelectedUnitDefinitionAttribute _globalSelectedUnitDefinitionAttribute;

        public TransientMethodParameter(Guid dataModelId, IComponentAddress componentAddress, IMethodParameterDefinition methodParameterDefinition, string alternativeUnitText = null)
            : this(dataModelId, componentAddress, methodParameterDefinition, null, null, alternativeUnitText)
        {
        }

        /// <summary>
        /// A method parameter shown under another parameter address, with the technology-specific mapping that the
        /// parameter at that address has (it is found among the additional attributes, before the definition's own).
        /// </summary>
        public TransientMethodParameter(Guid dataModelId, IComponentAddress componentAddress, IMethodParameterDefinition methodParameterDefinition, IParameterAddress alternativeParameterAddress, TechnologyTypeSpecificParameterMappingDefinitionAttribute technologyTypeSpecificParameterMappingDefinition, string alternativeUnitText = null)
            : base(technologyTypeSpecificParameterMappingDefinition == null
                ? methodParameterDefinition?.AdditionalPropertyDefinitionAttributes
                : new IPropertyDefinitionAttribute[] { technologyTypeSpecificParameterMappingDefinition }.Concat(methodParameterDefinition?.AdditionalPropertyDefinitionAttributes ?? Enumerable.Empty<IPropertyDefinitionAttribute>()).ToArray())
        {
            _alternativeParameterAddress = alternativeParameterAddress;
            DataModelId = dataModelId;
            ComponentAddress = componentAddress;
            MethodParameterDefinition = methodParameterDefinition;
            // This must run before ResetValueToDefault below. Default, Minimum and Maximum read
            // SelectedPhysicalUnitDefinition and UnitConverter, and both are set by this
            // property's setter.
            GlobalSelectedUnitDefinitionAttribute = MethodParameterDefinition?.GetGlobalSelectedUnitDefinitionAttribute();

            this._alternativeUnitText = alternativeUnitText;

            // The first value is the definition's default, converted to the selected unit. The
            // bindable text is then filled from that value, so the two agree from construction on.
            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        public override Guid DataModelId { get; }

        private GlobalSelectedUnitDefinitionAttribute GlobalSelectedUnitDefinitionAttribute
        {
            get => _globalSelectedUnitDefinitionAttribute;
            set
            {
                // Assigning the same attribute again returns here. Without this check the handlers
                // would be subscribed a second time and each unit change would be handled twice.
                if (Equals(value, _globalSelectedUnitDefinitionAttribute))
                {
                    return;
                }

                // Handlers are removed from the old attribute before it is replaced. Otherwise
                // that attribute would keep this parameter alive and keep changing its unit.
                if (_globalSelectedUnitDefinitionAttribute != null)
                {
                    _globalSelectedUnitDefinitionAttribute.SelectedUnitDefinitionChanged -= OnParameterInfoOnSelectedUnitDefinitionChanged;
                    _globalSelectedUnitDefinitionAttribute.SelectedUnitDefinitionChangedAndRecalculationRequest -= OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
                }

                _globalSelectedUnitDefinitionAttribute = value;

                if (value != null)
                {
                    value.SelectedUnitDefinitionChanged += OnParameterInfoOnSelectedUnitDefinitionChanged;
                    value.SelectedUnitDefinitionChangedAndRecalculationRequest += OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
                }

                OnPropertyChanged(nameof(this.GlobalSelectedUnitDefinitionAttribute));

                // When the attribute is null, both the selected unit and the converter become
                // null. The limit and default getters then fall back to the type values.
                this.SelectedPhysicalUnitDefinition = value?.SelectedUnitDefinition;
                this.UnitConverter = value?.UnitConverter;
            }
        }

        public IMethodParameterDefinition MethodParameterDefinition { get; }

        protected override IEnumerable GetContainerLegalPossibilities()
        {
            // A list of valid enum entries from the definition takes precedence. When it is null,
            // all entries of the enum type are offered.
            var enumerable = MethodParameterDefinition?.GetValidEnumEntries();

            // When this container is not the owner of legal possibilities, the container all possibilities are are returned
            return enumerable ?? GetContainerAllPossibilities();
        }

        protected override IEnumerable GetContainerAllPossibilities()
        {
            // This is null when the data type is not an enum.
            return (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
        }

        protected override bool SearchText(string searchText, System.Text.RegularExpressions.Regex regex)
        {
            var componentAddress = ComponentAddress;
            // Only the component address is matched: first its path, then its string form. A null
            // regex or a missing component address never matches.
            if (regex != null && componentAddress != null)
            {
                if (regex.IsMatch(componentAddress.GetPath().Value))
                {
                    return true;
                }

                if (regex.IsMatch(componentAddress.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This is null when the parameter has no physical quantity. The default and limit getters
        /// then take the plain, unconverted attributes.
        /// </summary>
        public override IPhysicalQuantityDefinition PhysicalQuantityDefinition => MethodParameterDefinition?.GetPhysicalQuantityDefinition();

        public override Type ValueType => typeof(TType);

        /// <summary>
        /// Get the data type definition of this parameter.
        /// </summary>
        public override IDataTypeDefinition DataTypeDefinition => MethodParameterDefinition?.DataTypeDefinition;


        public override IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        public override string Unit
        {
            get
            {
                // The alternative unit text wins over the unit derived from the selected physical
                // unit. A unit change does not alter the displayed text then.
                if (_alternativeUnitText != null)
                {
                    return _alternativeUnitText;
                }

                return base.Unit;
            }
        }

        public override LocalizedString Name
        {
            get
            {
                // An empty string is still an override, because only null falls back to the
                // definition's name.
                if (_nameOverride != null)
                {
                    return (LocalizedString)_nameOverride;
                }

                // With no definition, this is the default LocalizedString.
                return MethodParameterDefinition?.Name ?? default;
            }
        }

        /// <summary>
        /// ShortName always mirrors Name. Both are therefore raised together when the override
        /// changes.
        /// </summary>
        public override LocalizedString ShortName => Name;

        public override string AddressString
        {
            get
            {
                if (_addressStringOverride != null)
                {
                    return _addressStringOverride;
                }

                // This is null when neither an alternative address nor a method parameter address
                // exists.
                return DisplayParameterAddress?.ToString();
            }
        }

        /// <summary>
        /// Read and write access depend only on whether a definition is present. The user variants
        /// follow them unchanged.
        /// </summary>
        public override bool IsReadable => MethodParameterDefinition != null;

        public override bool IsWritable => MethodParameterDefinition != null;

        public override bool IsUserReadable => IsReadable;

        public override bool IsUserWritable => IsWritable;

        public override LocalizedString Description
        {
            get
            {
                if (_descriptionOverride != null)
                {
                    return (LocalizedString)_descriptionOverride;
                }

                return MethodParameterDefinition?.Description ?? default;
            }
        }

        public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition => MethodParameterDefinition?.GetDefaultPhysicalUnitDefinition();

        public override TType Default
        {
            get
            {
                // If the definition's type cannot be assigned to TType, no attribute value is
                // cast. The type default is used instead.
                if (MethodParameterDefinition == null || !typeof(TType).IsAssignableFrom(MethodParameterDefinition.DataTypeDefinition.Type))
                {
                    return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
                }

                var defaultValueDefinitionAttribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();

                // Non-physical types use the plain default attribute as it is, with no unit
                // conversion.
                if (PhysicalQuantityDefinition == null)
                {
                    // types
                    if (defaultValueDefinitionAttribute?.DefaultValue != null)
                    {
                        return Converter.Cast<TType>(defaultValueDefinitionAttribute.DefaultValue);
                    }
                }
                else
                {
                    // Physical quantity types
                    var attribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault();
                    // A default given directly for the selected unit is used without conversion.
                    // An entry equal to the type default counts as unset. In that case the value
                    // falls through to conversion from the default unit.
                    if (attribute?.DefaultValueList != null && attribute.DefaultValueList.Any())
                    {
                        // see if any default value is specified for the selected unit that differs from default of type
                        var attributeKeyValuePair = attribute.DefaultValueList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition));
                        if (attributeKeyValuePair.Value != null &&
                            !Equals(Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition), attributeKeyValuePair.Value.DefaultValue))
                        {
                            return Converter.Cast<TType>(attributeKeyValuePair.Value.DefaultValue);
                        }
                    }

                    // method parameter has no default attribute specified and has a different default unit than the currently selected unit
                    if (defaultValueDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                    {
                        // if no value attribute does not exists it means that base value definition should be used instead. in order to convert base definition alongside with unit correct we need to find it manually
                        defaultValueDefinitionAttribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().SingleOrDefault()?.DefaultValueList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                    }

                    // UnitConverter may be null if there was an error with the physical quantity definition
                    // and the min/max was not converted when the TransientMethodParameter was created
                    if (UnitConverter != null && defaultValueDefinitionAttribute != null && DefaultPhysicalUnitDefinition != null && !Equals(defaultValueDefinitionAttribute.DefaultValue, Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition)))
                    {
                        // The default is stored in the definition's default unit and converted to
                        // the selected unit. The fallback lookup above uses SingleOrDefault, so
                        // more than one quantity default attribute, or more than one entry for the
                        // default unit, throws InvalidOperationException. A default equal to the
                        // type default is not converted.
                        return Converter.Cast<TType>(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, defaultValueDefinitionAttribute.DefaultValue));
                    }
                }

                // This is reached when no attribute applies or no converter exists. The type
                // default is then used in the selected unit as it stands.
                return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            }
        }

        public override TType Maximum
        {
            get
            {
                // When the selected unit shows numbers inverted, the two limits swap. The
                // displayed maximum is then the converted minimum, and Minimum does the reverse.
                if (this.UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false)
                {
                    return GetMinimum();
                }

                return GetMaximum();
            }
        }

        private TType GetMaximum()
        {
            if (MethodParameterDefinition == null || !typeof(TType).IsAssignableFrom(MethodParameterDefinition.DataTypeDefinition.Type))
            {
                return Knowledge.GetTypeMaximumValue(LegalPossibilities);
            }

            // in case of an union datatype, it may be not valid for the declared datatype at all...
            if (MethodParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return Knowledge.GetTypeMaximumValue(LegalPossibilities);
            }

            var valueLimitsDefinitionAttribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (PhysicalQuantityDefinition == null)
            {
                // types
                if (valueLimitsDefinitionAttribute?.MaximumValue != null)
                {
                    return Converter.Cast<TType>(valueLimitsDefinitionAttribute.MaximumValue);
                }
            }
            else
            {
                // Physical quantity types
                var attribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();
                // A limit given for the selected unit is used directly. A limit equal to the type
                // maximum counts as unset and falls through to conversion from the default unit.
                if (attribute?.ValueLimitsList != null && attribute.ValueLimitsList.Any())
                {
                    // see if any limit is specified for the selected unit that differs from the limit
                    var attributeKeyValuePair = attribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition));
                    if (attributeKeyValuePair.Value != null &&
                        !Equals(Knowledge.GetTypeMaximumValue(LegalPossibilities), attributeKeyValuePair.Value.MaximumValue))
                    {
                        return Converter.Cast<TType>(attributeKeyValuePair.Value.MaximumValue);
                    }
                }

                // method parameter has no limit attribute specified and has a different default unit than the currently selected unit
                if (valueLimitsDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    // if no value attribute does not exists it means that base value definition should be used instead. in order to convert base definition alongside with unit correct we need to find it manually
                    valueLimitsDefinitionAttribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().SingleOrDefault()?.ValueLimitsList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                }

                // UnitConverter may be null if there was an error with the physical quantity definition
                // and the min/max was not converted when the TransientMethodParameter was created
                if (UnitConverter != null && valueLimitsDefinitionAttribute != null && DefaultPhysicalUnitDefinition != null && !Equals(valueLimitsDefinitionAttribute.MaximumValue, Knowledge.GetTypeMaximumValue(LegalPossibilities)))
                {
                    // The maximum from the default unit is converted into the selected unit. The
                    // SingleOrDefault lookups above throw if duplicate attributes or duplicate
                    // entries for the default unit exist.
                    return Converter.Cast<TType>(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, valueLimitsDefinitionAttribute.MaximumValue));
                }
            }

            return Knowledge.GetTypeMaximumValue(LegalPossibilities);
        }

        public override TType Minimum
        {
            get
            {
                if (this.UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false)
                {
                    return GetMaximum();
                }
                return GetMinimum();
            }
        }

        private TType GetMinimum()
        {
            if (MethodParameterDefinition == null || !typeof(TType).IsAssignableFrom(MethodParameterDefinition.DataTypeDefinition.Type))
            {
                return Knowledge.GetTypeMinimumValue(LegalPossibilities);
            }

            // in case of an union datatype, it may be not valid for the declared datatype at all...
            if (MethodParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return Knowledge.GetTypeMinimumValue(LegalPossibilities);
            }

            var valueLimitsDefinitionAttribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (PhysicalQuantityDefinition == null)
            {
                // types
                if (valueLimitsDefinitionAttribute?.MinimumValue != null)
                {
                    return Converter.Cast<TType>(valueLimitsDefinitionAttribute.MinimumValue);
                }
            }
            else
            {
                // Physical quantity types
                var attribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();
                // This mirrors GetMaximum. A per-unit minimum equal to the type minimum counts as
                // unset.
                if (attribute?.ValueLimitsList != null && attribute.ValueLimitsList.Any())
                {
                    // see if any limit is specified for the selected unit that differs from the limit
                    var attributeKeyValuePair = attribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition));
                    if (attributeKeyValuePair.Value != null &&
                        !Equals(Knowledge.GetTypeMinimumValue(LegalPossibilities), attributeKeyValuePair.Value.MinimumValue))
                    {
                        return Converter.Cast<TType>(attributeKeyValuePair.Value.MinimumValue);
                    }
                }

                // method parameter has no limit attribute specified and has a different default unit than the currently selected unit
                if (valueLimitsDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    // if no value attribute does not exists it means that base value definition should be used instead. in order to convert base definition alongside with unit correct we need to find it manually
                    valueLimitsDefinitionAttribute = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().SingleOrDefault()?.ValueLimitsList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                }

                // UnitConverter may be null if there was an error with the physical quantity definition
                // and the min/max was not converted when the TransientMethodParameter was created
                if (UnitConverter != null && valueLimitsDefinitionAttribute != null && DefaultPhysicalUnitDefinition != null && !Equals(valueLimitsDefinitionAttribute.MinimumValue, Knowledge.GetTypeMinimumValue(LegalPossibilities)))
                {
                    // The minimum from the default unit is converted into the selected unit. With
                    // no converter or no matching attribute, the type minimum is returned below.
                    return Converter.Cast<TType>(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, valueLimitsDefinitionAttribute.MinimumValue));
                }
            }

            return Knowledge.GetTypeMinimumValue(LegalPossibilities);
        }

        /// <summary>
        /// No string length limit is imposed by this parameter.
        /// </summary>
        public override uint? MaxStringLength => null;

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Setting null unsubscribes from the unit events, so a disposed parameter no longer
            // reacts to unit changes.
            GlobalSelectedUnitDefinitionAttribute = null;
        }

        /// <summary>
        /// The component address this parameter is attached to
        /// </summary>
        public IComponentAddress ComponentAddress { get; }

        public IMethodParameterAddress MethodParameterAddress => MethodParameterDefinition?.Address;

        /// <summary>
        /// The parameter address to display (e.g. Cc56 or 320.10)
        /// </summary>
        public IParameterAddress DisplayParameterAddress => (IParameterAddress) _alternativeParameterAddress ?? MethodParameterAddress;

        /// <summary>
        /// Allows for overriding the name
        /// </summary>
        /// <param name="nameOverride"></param>
        public void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;
            // ShortName is derived from Name, so it changes as well.
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        /// <summary>
        /// Allows for overriding the description
        /// </summary>
        /// <param name="descriptionOverride"></param>
        public void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        /// <summary>
        /// Allows for overriding the AddressString
        /// </summary>
        /// <param name="addressStringOverride"></param>
        public void SetAddressStringOverride(string addressStringOverride)
        {
            _addressStringOverride = addressStringOverride;
            OnPropertyChanged(nameof(AddressString));
        }

        public void ResetNameOverride()
        {
            // Clearing to null restores the definition's name.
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

        private void OnParameterInfoOnSelectedUnitDefinitionChanged(object sender, EventArgs args)
        {
            // The converter is refreshed before the unit is set, so any later use reads the new
            // converter. The value is kept as it is and is not recalculated into the new unit.
            this.UnitConverter = GlobalSelectedUnitDefinitionAttribute?.UnitConverter;
            SetSelectedPhysicalUnitDefinitionWithOutCalculation(GlobalSelectedUnitDefinitionAttribute?.SelectedUnitDefinition);
        }

        private void OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest(object sender, EventArgs e)
        {
            // The converter must be current before the recalculating setter runs, because that
            // setter converts the value into the new unit.
            this.UnitConverter = GlobalSelectedUnitDefinitionAttribute?.UnitConverter;

            SetSelectedPhysicalUnitDefinitionWithCalculation(GlobalSelectedUnitDefinitionAttribute?.SelectedUnitDefinition);
        }
    }
}
