/*
 * Represents an association parameter definition as an editable parameter value of type TType,
 * optionally shown under another address and a different unit text. Most metadata (data type,
 * value type, unit, physical quantity, legal possibilities, default, minimum, maximum, string
 * length) is read first from the parameter that the address selector currently points at. When
 * nothing is selected, it falls back to parameters resolved through the referenced-parameter
 * callback, then to the definition's additional attributes, and finally to the type knowledge of
 * the base class. A change of the selected parameter or of the global selected unit arrives
 * through events and copies the new data type, unit and converter into this instance. For float
 * and double values, text is scaled by Factor on display and unscaled on parsing, while name,
 * description and address text can be overridden at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters.TransientAssociationVarParameter;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.Commissioning.DataModel.EngpXml.Parameters.TransientAssociationParameter
{
    public class TransientAssociationParameter<TType> : ParameterValueBase<TType>,
                                                        ITransientAssociationParameter
    {
        /// <summary>
        /// Used as the displayed address when not null; otherwise DisplayParameterAddress falls
        /// back to the definition's own association address.
        /// </summary>
        private readonly IParameterAddress _alternativeParameterAddress;
        /// <summary>
        /// Unit returns this text only when no parameter is selected; when it is null, the base
        /// unit is used.
        /// </summary>
        private readonly string            _alternativeUnitText;
        /// <summary>
        /// Null means no override, so Name and ShortName fall back to the definition's name.
        /// </summary>
        private          string            _nameOverride;
        /// <summary>
        /// Null means no override, so Description falls back to the definition's description.
        /// </summary>
        private          string            _descriptionOverride;
        /// <summary>
        /// Null means no override, so AddressString is built from DisplayParameterAddress.
        /// </summary>
        private          string            _addressStringOverride;

        /// <summary>
        /// Backing field of ParameterAddressSelector; its setter keeps exactly one PropertyChanged
        /// subscription on the current selector.
        /// </summary>
        private IParameterAddressSelector                     _parameterAddressSelector;
        /// <summary>
        /// Backing field of GlobalSelectedUnitDefinitionAttribute; its setter moves the two
        /// unit-change event handlers from the old attribute to the new one.
        /// </summary>
        private GlobalSelectedUnitDefinitionAttribute         _globalSelectedUnitDefinitionAttribute;
        /// <summary>
        /// Holds the selected data type only when the definition has no global selected data type
        /// attribute to store it in.
        /// </summary>
        private IDataTypeDefinition                           _localSelectedDataTypeDefinition;

        /// <summary>
        /// Delegates with no alternative address and no technology mapping, so the base receives
        /// just the definition's additional attributes (null when the definition is null).
        /// </summary>
        public TransientAssociationParameter(Guid                                               dataModelId,
                                             IAssociationParameterDefinition                   associationParameterDefinition,
                                             IParameterAddressSelector                  parameterAddressSelector,
                                             Func<IParameterAddress, IParameter> referencedParameterRequest,
                                             double                                             factor              = 1,
                                             string                                             alternativeUnitText = null)
            : this(dataModelId, associationParameterDefinition, null, null, parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText)
        {
        }

        /// <summary>
        /// An association parameter shown under another parameter address, with the technology-specific mapping that the
        /// parameter at that address has (it is found among the additional attributes, before the definition's own).
        /// </summary>
        public TransientAssociationParameter(Guid                                               dataModelId,
                                             IAssociationParameterDefinition                   associationParameterDefinition,
                                             IParameterAddress                                  alternativeParameterAddress,
                                             TechnologyTypeSpecificParameterMappingDefinitionAttribute technologyTypeSpecificParameterMappingDefinition,
                                             IParameterAddressSelector                  parameterAddressSelector,
                                             Func<IParameterAddress, IParameter> referencedParameterRequest,
                                             double                                             factor              = 1,
                                             string                                             alternativeUnitText = null)
            : base(technologyTypeSpecificParameterMappingDefinition == null
                ? associationParameterDefinition?.AdditionalPropertyDefinitionAttributes
                : new IPropertyDefinitionAttribute[] { technologyTypeSpecificParameterMappingDefinition }.Concat(associationParameterDefinition?.AdditionalPropertyDefinitionAttributes ?? Enumerable.Empty<IPropertyDefinitionAttribute>()).ToArray())
        {
            // At this point the base holds either the definition's attributes, or the mapping
            // attribute placed first followed by the definition's attributes; with a mapping and a
            // null definition, the array holds only the mapping.
            _alternativeParameterAddress     = alternativeParameterAddress;
            DataModelId                      = dataModelId;
            AssociationParameterDefinition   = associationParameterDefinition;
            // Assigning through the property subscribes to the attribute's unit events and copies
            // its selected unit and converter. When the definition is null, the value equals the
            // still-null field, so the setter returns at once and leaves unit and converter
            // untouched.
            GlobalSelectedUnitDefinitionAttribute = AssociationParameterDefinition?.GetGlobalSelectedUnitDefinitionAttribute();
            // Union knowledge receives the definition's global data type attribute, so the
            // selected union member is shared through that attribute rather than kept only in this
            // instance.
            if(Knowledge is UnionDefinitionKnowledge unionDefinitionKnowledge)
            {
                unionDefinitionKnowledge.GlobalSelectedDataTypeDefinitionAttribute = AssociationParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute();
            }
            // Assigning through the setter subscribes to the selector and immediately runs the
            // change handler with an empty property name. That handler copies the selected
            // parameter's data type and unit into this instance.
            ParameterAddressSelector         = parameterAddressSelector;
            ReferencedParameterRequest       = referencedParameterRequest;
            _alternativeUnitText             = alternativeUnitText;
            // A factor whose magnitude is at most double.Epsilon, such as 0, is replaced by 1 so
            // that TryParse never divides by zero; for example, 0 becomes 1, while 1000 or -2 are
            // kept.
            Factor                           = Math.Abs(factor) > double.Epsilon ? factor : 1;

            // Runs last, once the definition, selector, callback and factor are all in place,
            // because Default reads every one of them.
            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        /// <summary>
        /// Resolves an address to a parameter and is used to read referenced default, maximum and
        /// minimum values. It may be null, so every call goes through ?.Invoke.
        /// </summary>
        protected Func<IParameterAddress, IParameter> ReferencedParameterRequest { get; }

        public override Guid DataModelId { get; }

        /// <summary>
        /// The setter ignores an equal value, so an attribute is never subscribed twice. Otherwise
        /// it unsubscribes from the old attribute, subscribes to the new one and copies the new
        /// attribute's selected unit and converter; assigning null clears both.
        /// </summary>
        private GlobalSelectedUnitDefinitionAttribute GlobalSelectedUnitDefinitionAttribute
        {
            get => _globalSelectedUnitDefinitionAttribute;
            set
            {
                if(Equals(value, _globalSelectedUnitDefinitionAttribute)) return;

                var globalSelectedUnitDefinitionAttribute = _globalSelectedUnitDefinitionAttribute;
                if(globalSelectedUnitDefinitionAttribute != null)
                {
                    globalSelectedUnitDefinitionAttribute.SelectedUnitDefinitionChanged -= OnParameterInfoOnSelectedUnitDefinitionChanged;
                    globalSelectedUnitDefinitionAttribute.SelectedUnitDefinitionChangedAndRecalculationRequest -= OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
                }

                _globalSelectedUnitDefinitionAttribute = value;

                if(value != null)
                {
                    value.SelectedUnitDefinitionChanged                     += OnParameterInfoOnSelectedUnitDefinitionChanged;
                    value.SelectedUnitDefinitionChangedAndRecalculationRequest += OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
                }

                OnPropertyChanged(nameof(GlobalSelectedUnitDefinitionAttribute));
                SelectedPhysicalUnitDefinition =  value?.SelectedUnitDefinition;
                UnitConverter                  =  value?.UnitConverter;
            }
        }

        /// <summary>
        /// The setter ignores the same reference, swaps the PropertyChanged subscription, then
        /// forces a refresh with an empty property name. When the selector becomes null, that
        /// refresh only raises a general property change, because UpdateSelectorProperties does
        /// nothing without a selector.
        /// </summary>
        public IParameterAddressSelector ParameterAddressSelector
        {
            get => _parameterAddressSelector;
            private set
            {
                if(ParameterAddressSelector == value) return;

                if(_parameterAddressSelector != null) _parameterAddressSelector.PropertyChanged -= ParameterAddressSelectorOnPropertyChanged;

                _parameterAddressSelector = value;

                if(_parameterAddressSelector != null) _parameterAddressSelector.PropertyChanged += ParameterAddressSelectorOnPropertyChanged;

                ParameterAddressSelectorOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Reacts only to an empty property name (meaning "everything changed") or to
        /// SelectedParameter. It raises a general property change so that bindings re-read every
        /// selector-derived property, then copies the data type and unit of the new selection.
        /// </summary>
        private void ParameterAddressSelectorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(Equals(e?.PropertyName, string.Empty) || Equals(e?.PropertyName, nameof(ParameterAddressSelector.SelectedParameter)))
            {
                OnPropertyChanged(string.Empty);
                UpdateSelectorProperties(AssociationParameterDefinition, ParameterAddressSelector);
            }
        }

        /// <summary>
        /// The data type is copied only when a definition exists, and that assignment resets the
        /// value and revalidates. The unit is copied with recalculation whenever a selector exists,
        /// so a null selection passes a null unit.
        /// </summary>
        private void UpdateSelectorProperties(IAssociationParameterDefinition parameterDefinition,
                                              IParameterAddressSelector        parameterAddressSelector)
        {
            if(parameterAddressSelector != null)
            {
                if(parameterDefinition != null)
                {
                    SelectedDataTypeDefinition = parameterAddressSelector.SelectedParameter?.DataTypeDefinition;
                }

                SetSelectedPhysicalUnitDefinitionWithCalculation(parameterAddressSelector.SelectedParameter?.SelectedPhysicalUnitDefinition);
            }
        }

        /// <summary>
        /// Stored in the definition's global data type attribute when one exists, so every user of
        /// that attribute sees it; otherwise it is kept in the local field. The setter has no
        /// equality check, so every assignment resets the value to its default, rebuilds the text,
        /// validates and raises a general property change.
        /// </summary>
        public IDataTypeDefinition SelectedDataTypeDefinition
        {
            get => AssociationParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute()?.SelectedDataTypeDefinition ?? _localSelectedDataTypeDefinition;
            set
            {
                var globalSelectedDataTypeDefinitionAttribute = AssociationParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute();
                if(globalSelectedDataTypeDefinitionAttribute != null) globalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition = value;
                else _localSelectedDataTypeDefinition = value;
                ResetValueToDefault(false);
                ApplyValueToBindableValueText();
                OnBindableValueTextIsApplied();
                Validate();
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Zero when there is no definition.
        /// </summary>
        public uint TargetParameterId => AssociationParameterDefinition?.TargetParameterId ?? 0;

        public IAssociationParameterDefinition AssociationParameterDefinition { get; }
        public IAssociationParameterAddress    AssociationParameterAddress    => AssociationParameterDefinition?.Address;
        /// <summary>
        /// The alternative address takes precedence; with neither an alternative address nor a
        /// definition, the result is null.
        /// </summary>
        public IParameterAddress               DisplayParameterAddress        => _alternativeParameterAddress ?? AssociationParameterAddress;

        /// <summary>
        /// Sources in order: the selected parameter's legal possibilities, then the enum entries of
        /// the definition's data type, then GetContainerAllPossibilities. For a non-enum data type
        /// with nothing selected, the result is therefore null.
        /// </summary>
        protected override IEnumerable GetContainerLegalPossibilities()
        {
            if(ParameterAddressSelector?.SelectedParameter != null) return ParameterAddressSelector?.SelectedParameter?.LegalPossibilities;

            var associationEnumPossibilities = (AssociationParameterDefinition?.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;

            return associationEnumPossibilities ?? GetContainerAllPossibilities();
        }

        /// <summary>
        /// Uses DataTypeDefinition, which itself prefers the selected parameter, and yields null
        /// for any non-enum data type.
        /// </summary>
        protected override IEnumerable GetContainerAllPossibilities() => (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;

        /// <summary>
        /// A selected parameter takes precedence; otherwise the quantity comes from the definition,
        /// and null means the value has no physical quantity, which Default, Minimum and Maximum
        /// use to choose their plain, unit-free branch.
        /// </summary>
        public override IPhysicalQuantityDefinition PhysicalQuantityDefinition
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null) return selectedParameter.PhysicalQuantityDefinition;
                return AssociationParameterDefinition?.GetPhysicalQuantityDefinition();
            }
        }

        /// <summary>
        /// With a selection, this can differ from TType; MaxStringLength compares against it.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null) return selectedParameter.ValueType;
                return typeof(TType);
            }
        }

        /// <summary>
        /// A selected parameter takes precedence over the definition's own data type.
        /// </summary>
        public override IDataTypeDefinition DataTypeDefinition
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null) return selectedParameter.DataTypeDefinition;
                return AssociationParameterDefinition?.DataTypeDefinition;
            }
        }

        /// <summary>
        /// A plain stored value, not derived from the selector or the definition.
        /// </summary>
        public override IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// The override wins over the address text; with no displayed address, the result is null.
        /// </summary>
        public override string AddressString
        {
            get
            {
                if(_addressStringOverride != null) return _addressStringOverride;
                return DisplayParameterAddress?.ToString();
            }
        }

        /// <summary>
        /// Order: the selected parameter's unit, then the alternative unit text, then the base
        /// unit.
        /// </summary>
        public override string Unit
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null) return selectedParameter.Unit;
                if(_alternativeUnitText != null) return _alternativeUnitText;
                return base.Unit;
            }
        }

        /// <summary>
        /// The override string is cast to LocalizedString; with no definition and no override, the
        /// default LocalizedString is returned.
        /// </summary>
        public override LocalizedString Name
        {
            get
            {
                if(_nameOverride != null) return (LocalizedString)_nameOverride;
                return AssociationParameterDefinition?.Name ?? default;
            }
        }

        /// <summary>
        /// Always the same as Name, which is why both notifications are raised when the name
        /// override changes.
        /// </summary>
        public override LocalizedString ShortName => Name;

        /// <summary>
        /// Reading and writing are both possible only while a definition exists.
        /// </summary>
        public override bool IsReadable => AssociationParameterDefinition != null;
        public override bool IsWritable => AssociationParameterDefinition != null;

        public override    bool IsUserReadable => IsReadable;
        public override    bool IsUserWritable => IsWritable;

        public override LocalizedString Description
        {
            get
            {
                if(_descriptionOverride != null) return (LocalizedString)_descriptionOverride;
                return AssociationParameterDefinition?.Description ?? default;
            }
        }

        /// <summary>
        /// Unit in which unit-dependent defaults and limits are stored when no entry matches the
        /// selected unit; values are converted from it into SelectedPhysicalUnitDefinition.
        /// </summary>
        public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition => AssociationParameterDefinition?.GetDefaultPhysicalUnitDefinition();

        /// <summary>
        /// Tries each source in order and returns the first one found: the selected parameter, the
        /// parameter at the definition's default-value address, then the definition's default
        /// attributes, converted between units when a physical quantity exists, and finally the
        /// type default from Knowledge.
        /// </summary>
        public override TType Default
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null)
                {
                    // If the selected parameter has an additional default, only that one is
                    // considered. When it is not a TType, the search moves on to the referenced
                    // parameter instead of trying ObjectDefault.
                    if(selectedParameter.AdditionalDefaultExists)
                    {
                        if(selectedParameter.ObjectAdditionalDefault is TType returnValue) return returnValue;
                    }
                    else if(selectedParameter.ObjectDefault is TType returnValue2) return returnValue2;
                }

                // A referenced parameter's value read as TType wins; a null read falls through to
                // the attributes.
                var defaultValueParameterAddress = AssociationParameterDefinition?.GetDefaultValueParameterAddress();

                if(defaultValueParameterAddress != null)
                {
                    var defaultValueParameter = ReferencedParameterRequest?.Invoke(defaultValueParameterAddress);
                    if(defaultValueParameter != null)
                    {
                        var returnValue3 = defaultValueParameter.GetAs<TType>();
                        if(returnValue3 != null) return returnValue3;
                    }
                }

                // When there is no definition, or its data type cannot be assigned to TType, the
                // attribute values could not be cast to TType, so the type default is returned.
                if(AssociationParameterDefinition == null || !typeof(TType).IsAssignableFrom(AssociationParameterDefinition.DataTypeDefinition.Type))
                {
                    return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
                }

                // Only the first plain default attribute is used.
                var additionalDefaultValueAttribute = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();

                // A value without a physical quantity uses the plain default as it is.
                if(PhysicalQuantityDefinition == null)
                {
                    var defaultValue = additionalDefaultValueAttribute?.DefaultValue;
                    if(defaultValue != null) return defaultValue.Cast<TType>();
                }
                else
                {
                    // An entry stored for the currently selected unit is used directly, except
                    // when it equals the type default, which is treated as not set. For example,
                    // an entry of 0 where the type default is also 0 is skipped, and the later
                    // steps run.
                    var scalarQuantityDefaultValueDefinitionAttribute = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault();

                    if (scalarQuantityDefaultValueDefinitionAttribute?.DefaultValueList != null
                        && scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList.Any())
                    {
                        var unitDependingDefaultValueList = scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList
                            .FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;

                        if(unitDependingDefaultValueList != null
                            && !Equals(Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition), unitDependingDefaultValueList.DefaultValue))
                        {
                            return unitDependingDefaultValueList.DefaultValue.Cast<TType>();
                        }
                    }

                    // When there is no plain default, the entry for the default unit is taken
                    // instead. SingleOrDefault throws InvalidOperationException if the definition
                    // carries more than one such attribute, or if more than one entry matches the
                    // default unit.
                    if(additionalDefaultValueAttribute == null && DefaultPhysicalUnitDefinition != null)
                    {
                        var scalarQuantityDefaultValueDefinitionAttribute2 = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().SingleOrDefault();
                        additionalDefaultValueAttribute = scalarQuantityDefaultValueDefinitionAttribute2?.DefaultValueList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                    }

                    // A default stored in the default unit is converted into the selected unit. A
                    // value equal to the type default is not converted, and a null conversion
                    // result falls through to the type default.
                    if(UnitConverter != null
                       && additionalDefaultValueAttribute != null
                       && DefaultPhysicalUnitDefinition        != null)
                    {
                        if(!Equals(additionalDefaultValueAttribute.DefaultValue, Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition)))
                        {
                            var returnValue = ConvertToOtherUnit<object>(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, additionalDefaultValueAttribute.DefaultValue);

                            if(returnValue != null) return returnValue.Cast<TType>();
                        }
                    }
                }

                // Reached whenever no earlier source gave a value.
                return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            }
        }

        public override TType Maximum => GetMaximum();
        
        /// <summary>
        /// Follows the same order as Default, with two differences: the referenced maximum comes
        /// from a value-limits attribute read with SingleOrDefault, so duplicate attributes throw,
        /// and union data types skip the attribute steps entirely.
        /// </summary>
        private TType GetMaximum()
        {
            var selectedParameter = ParameterAddressSelector?.SelectedParameter;
            if (selectedParameter != null)
            {
                if(selectedParameter.AdditionalMaximumExists)
                {
                    if(selectedParameter.ObjectAdditionalMaximum is TType returnValue) return returnValue;
                }
                else if(selectedParameter.ObjectMaximum is TType returnValue2) return returnValue2;
            }

            // The maximum-value address is null when there is no referenced-limits attribute or it
            // names no maximum; then this step is skipped.
            var maximumValueParameterAddress = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>().SingleOrDefault()
                                                                             ?.MaximumValueParameterAddress;

            if(maximumValueParameterAddress != null)
            {
                var maximumValueParameter = ReferencedParameterRequest?.Invoke(maximumValueParameterAddress);
                if(maximumValueParameter != null)
                {
                    var returnValue = maximumValueParameter.GetAs<TType>();
                    if(returnValue != null) return returnValue;
                }
            }

            if(AssociationParameterDefinition == null || !typeof(TType).IsAssignableFrom(AssociationParameterDefinition.DataTypeDefinition.Type))
            {
                return Knowledge.GetTypeMaximumValue(LegalPossibilities);
            }

            // Scalar limit attributes are not applied to union data types; the type maximum of the
            // legal possibilities is used instead.
            if(AssociationParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return Knowledge.GetTypeMaximumValue(LegalPossibilities);
            }

            var additionalScalarValueLimitsDefinitionAttribute = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                                                                 .OfType<ScalarValueLimitsDefinitionAttribute>()
                                                                 .FirstOrDefault();

            // Without a physical quantity, the first plain limits attribute's maximum is cast to
            // TType when it is not null.
            if(PhysicalQuantityDefinition == null)
            {
                var valueLimit = additionalScalarValueLimitsDefinitionAttribute?.MaximumValue;
                if(valueLimit != null) return valueLimit.Cast<TType>();
            }
            else
            {
                var scalarQuantityValueLimitsDefinitionAttribute = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                                                                    .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                                                                    .FirstOrDefault();

                // A limit stored for the selected unit wins unless it equals the type maximum,
                // which counts as not set.
                if(scalarQuantityValueLimitsDefinitionAttribute?.ValueLimitsList != null && scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList.Any())
                {
                    var unitDependingValueLimitsDefinitionAttribute = scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList
                                                                                                                  .FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;

                    if(unitDependingValueLimitsDefinitionAttribute != null && !Equals(Knowledge.GetTypeMaximumValue(LegalPossibilities), unitDependingValueLimitsDefinitionAttribute.MaximumValue))
                    {
                        return unitDependingValueLimitsDefinitionAttribute.MaximumValue.Cast<TType>();
                    }
                }

                // When there is no plain limits attribute, the entry for the default unit is used.
                // As with Default, duplicates make SingleOrDefault throw.
                if(additionalScalarValueLimitsDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    var scalarQuantityValueLimitsDefinitionAttribute2 = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                                                                         .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                                                                         .SingleOrDefault();
                    additionalScalarValueLimitsDefinitionAttribute = scalarQuantityValueLimitsDefinitionAttribute2?.ValueLimitsList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                }

                // The default-unit maximum is converted into the selected unit unless it equals
                // the type maximum; a null result falls through.
                if(UnitConverter != null
                   && additionalScalarValueLimitsDefinitionAttribute != null
                   && DefaultPhysicalUnitDefinition                        != null)
                {
                    if(!Equals(additionalScalarValueLimitsDefinitionAttribute.MaximumValue, Knowledge.GetTypeMaximumValue(LegalPossibilities)))
                    {
                        var returnValue = ConvertToOtherUnit<object>(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, additionalScalarValueLimitsDefinitionAttribute.MaximumValue);

                        if(returnValue != null) return returnValue.Cast<TType>();
                    }
                }
            }

            return Knowledge.GetTypeMaximumValue(LegalPossibilities);
        }

        /// <summary>
        /// Mirrors GetMaximum step for step, using minimum values, the minimum-value address and
        /// GetTypeMinimumValue in place of their maximum counterparts.
        /// </summary>
        public override TType Minimum
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null)
                {
                    // An additional minimum on the selected parameter excludes ObjectMinimum; when
                    // that additional minimum is not a TType, the search continues with the
                    // referenced parameter.
                    if(selectedParameter.AdditionalMinimumExists)
                    {
                        if(selectedParameter.ObjectAdditionalMinimum is TType returnValue) return returnValue;
                    }
                    else if(selectedParameter.ObjectMinimum is TType returnValue2) return returnValue2;
                }
                
                var minimumValueParameterAddress = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>().SingleOrDefault()
                                                                                 ?.MinimumValueParameterAddress;

                if(minimumValueParameterAddress != null)
                {
                    var minimumValueParameter = ReferencedParameterRequest?.Invoke(minimumValueParameterAddress);
                    if(minimumValueParameter != null)
                    {
                        var returnValue = minimumValueParameter.GetAs<TType>();
                        if(returnValue != null) return returnValue;
                    }
                }

                // Without a definition or an assignable data type, only the type minimum can be
                // returned.
                if(AssociationParameterDefinition == null || !typeof(TType).IsAssignableFrom(AssociationParameterDefinition.DataTypeDefinition.Type))
                {
                    return Knowledge.GetTypeMinimumValue(LegalPossibilities);
                }

                // Union data types ignore scalar limit attributes.
                if(AssociationParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
                {
                    return Knowledge.GetTypeMinimumValue(LegalPossibilities);
                }

                var additionalScalarValueLimitsDefinitionAttribute = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                                                                     .OfType<ScalarValueLimitsDefinitionAttribute>()
                                                                     .FirstOrDefault();

                if(PhysicalQuantityDefinition == null)
                {
                    var valueLimit = additionalScalarValueLimitsDefinitionAttribute?.MinimumValue;
                    if(valueLimit != null) return valueLimit.Cast<TType>();
                }
                else
                {
                    var scalarQuantityValueLimitsDefinitionAttribute = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                                                                        .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                                                                        .FirstOrDefault();

                    // The selected unit's minimum wins unless it equals the type minimum.
                    if(scalarQuantityValueLimitsDefinitionAttribute?.ValueLimitsList != null && scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList.Any())
                    {
                        var unitDependingValueLimitsDefinitionAttribute = scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList
                                                                                                                      .FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;

                        if(unitDependingValueLimitsDefinitionAttribute != null && !Equals(Knowledge.GetTypeMinimumValue(LegalPossibilities), unitDependingValueLimitsDefinitionAttribute.MinimumValue))
                        {
                            return unitDependingValueLimitsDefinitionAttribute.MinimumValue.Cast<TType>();
                        }
                    }

                    // Falls back to the entry for the default unit; duplicate attributes or
                    // entries throw from SingleOrDefault.
                    if(additionalScalarValueLimitsDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                    {
                        var scalarQuantityValueLimitsDefinitionAttribute2 = AssociationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                                                                             .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                                                                             .SingleOrDefault();
                        additionalScalarValueLimitsDefinitionAttribute = scalarQuantityValueLimitsDefinitionAttribute2?.ValueLimitsList?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                    }

                    if(UnitConverter != null
                       && additionalScalarValueLimitsDefinitionAttribute != null
                       && DefaultPhysicalUnitDefinition                        != null)
                    {
                        // The default-unit minimum is converted only when it differs from the type
                        // minimum.
                        if(!Equals(additionalScalarValueLimitsDefinitionAttribute.MinimumValue, Knowledge.GetTypeMinimumValue(LegalPossibilities)))
                        {
                            var returnValue = ConvertToOtherUnit<object>(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, additionalScalarValueLimitsDefinitionAttribute.MinimumValue);

                            if(returnValue != null) return returnValue.Cast<TType>();
                        }
                    }
                }

                return Knowledge.GetTypeMinimumValue(LegalPossibilities);
            }
        }

        /// <summary>
        /// The selected parameter's limit wins, even when it is null. Otherwise string values are
        /// unlimited (uint.MaxValue), and every other type gets null.
        /// </summary>
        public override uint? MaxStringLength
        {
            get
            {
                var selectedParameter = ParameterAddressSelector?.SelectedParameter;
                if(selectedParameter != null)
                {
                    return selectedParameter.MaxStringLength;
                }

                if(ValueType == typeof(string)) return uint.MaxValue;

                return null;
            }
        }

        /// <summary>
        /// Assigning null through both setters removes the unit-event and PropertyChanged
        /// subscriptions, so the attribute and selector no longer call into this disposed instance.
        /// The selector setter still raises one last refresh with a null selector, and the unit
        /// setter clears the unit and converter.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            GlobalSelectedUnitDefinitionAttribute = null;
            ParameterAddressSelector = null;
        }
        
        /// <summary>
        /// The parsed number is divided by Factor, so the text is in displayed units and the stored
        /// value is not. For example, with Factor 1000 the text "2.5" is stored as 0.0025. For
        /// float, the quotient is computed in double and narrowed back to float. Other types are
        /// returned as parsed, and the base result flag is passed through unchanged.
        /// </summary>
        protected override bool TryParse(string text, ref TType returnValue)
        {
            var result = base.TryParse(text, ref returnValue);

            if(typeof(TType) == typeof(float))
            {
                returnValue = (TType)(object)(float)((float)(object)returnValue / Factor);
                return result;
            }

            if(typeof(TType) == typeof(double))
            {
                returnValue = (TType)(object)((double)(object)returnValue / Factor);
            }
            return result;
        }

        /// <summary>
        /// The inverse of TryParse: float and double values are multiplied by Factor before
        /// formatting. For example, a stored 0.0025 with Factor 1000 is shown as 2.5; other types
        /// are formatted unchanged.
        /// </summary>
        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            var internalValue = value;

            if(typeof(TType) == typeof(float))
            {
                internalValue = (TType)(object)(float)((float)(object)value * Factor);
            }
            else if(typeof(TType) == typeof(double))
            {
                internalValue = (TType)(object)((double)(object)value * Factor);
            }

            return base.ValueToString(internalValue, exponentialAllowed, getFullValue);
        }

        /// <summary>
        /// Returns false for any search text or pattern, so this parameter never matches a search.
        /// </summary>
        protected override bool SearchText(string searchText, Regex regex) => false;
    
        /// <summary>
        /// Scale between stored and displayed float or double values; only the constructor replaces
        /// a zero factor with 1.
        /// </summary>
        public double Factor { get; set; }

        /// <summary>
        /// Because the getters test the override for null, passing null here has the same effect as
        /// ResetNameOverride.
        /// </summary>
        public void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        /// <summary>
        /// Passing null is equivalent to ResetDescriptionOverride.
        /// </summary>
        public void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        /// <summary>
        /// Passing null is equivalent to ResetAddressStringOverride.
        /// </summary>
        public void SetAddressStringOverride(string addressStringOverride)
        {
            _addressStringOverride = addressStringOverride;
            OnPropertyChanged(nameof(AddressString));
        }

        /// <summary>
        /// Both notifications are raised because ShortName returns Name.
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

        /// <summary>
        /// Handles a plain unit change: it copies the converter and unit from the attribute
        /// currently held, not from the sender, and does not recalculate.
        /// </summary>
        private void OnParameterInfoOnSelectedUnitDefinitionChanged(object sender, EventArgs args)
        {
            UnitConverter = GlobalSelectedUnitDefinitionAttribute.UnitConverter;
            SetSelectedPhysicalUnitDefinitionWithOutCalculation(GlobalSelectedUnitDefinitionAttribute.SelectedUnitDefinition);
        }

        /// <summary>
        /// Handles a unit change that asks for recalculation. The converter is copied before the
        /// unit, so the calculation uses the converter that belongs to the new unit.
        /// </summary>
        private void OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest(object sender, EventArgs e)
        {
            UnitConverter = GlobalSelectedUnitDefinitionAttribute.UnitConverter;
            SetSelectedPhysicalUnitDefinitionWithCalculation(GlobalSelectedUnitDefinitionAttribute.SelectedUnitDefinition);
        }
    }
}
