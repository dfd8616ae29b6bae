/*
 * Exposes one process data item definition as a parameter value whose name, description, type,
 * address, units and enum entries are read from that definition on each access, while the
 * writable, forcable and prepared flags are fixed at construction. Default, Maximum and Minimum
 * share one lookup order: a missing definition falls back to Knowledge over all possibilities.
 * Without a physical quantity, the plain attribute value is cast to TType. With one, an entry for
 * the selected unit wins, then a default-unit value converted to the selected unit, and finally
 * Knowledge over the legal possibilities. Maximum and Minimum swap when the unit converter reports
 * an inverted display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Attributes;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.Plugin.IOLink.Logic.ProcessData
{
    /// <summary>
    ///   This class represents a <see cref="ITransientProcessDataParameter"/> instance that can be used by plugins.
    /// </summary>
    /// <remarks>
    ///   The value of the parameter is transient and can not be resolved using the parameter cache or device management. It has to be resolved by the plugin itself using one of the
    ///   platform interfaces.
    /// </remarks>
    public sealed class TransientProcessDataParameter<TType> : ParameterValueBase<TType>, ITransientProcessDataParameter
    {
        /// <summary>
        /// Source of every descriptive property and of the default and limit lookups. The
        /// constructor dereferences it in the base call before the body runs, so the argument must
        /// not be null.
        /// </summary>
        private readonly IProcessDataItemDefinition _processDataItemDefinition;

        /// <summary>
        /// The isWritable flag sets both IsWritable and IsUserWritable. The other flags and the
        /// data model id are stored unchanged.
        /// </summary>
        public TransientProcessDataParameter(IProcessDataItemDefinition processDataItemDefinition, Guid dataModelId, bool isWritable, bool isForcable, bool isPrepared)
            : base(processDataItemDefinition.AdditionalPropertyDefinitionAttributes)
        {
            _processDataItemDefinition = processDataItemDefinition;

            DataModelId = dataModelId;

            IsWritable = isWritable;
            IsForcable = isForcable;
            IsPrepared = isPrepared;

            // User writability has no argument of its own and always equals isWritable.
            IsUserWritable = isWritable;
        }

        /// <summary>
        /// Legal possibilities are the same set as all possibilities, so no enum entry is ever
        /// excluded as illegal.
        /// </summary>
        protected override IEnumerable GetContainerLegalPossibilities() => GetContainerAllPossibilities();

        /// <summary>
        /// Only enum data types supply possibilities. Any other type, for example a numeric one,
        /// makes this null.
        /// </summary>
        protected override IEnumerable GetContainerAllPossibilities() => (_processDataItemDefinition.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;

        /// <summary>
        /// Text search never matches this parameter, whatever the text or pattern.
        /// </summary>
        protected override bool SearchText(string searchText, Regex regex) => false;

        /// <summary>
        /// Assigned once in the constructor and read-only afterwards.
        /// </summary>
        public override Guid DataModelId { get; }

        /// <summary>
        /// Taken from the definition's data type on each access rather than from TType.
        /// </summary>
        public override Type ValueType => _processDataItemDefinition.DataTypeDefinition.Type;

        /// <summary>
        /// No string length limit is reported for this parameter.
        /// </summary>
        public override uint? MaxStringLength => null;

        public override IDataTypeDefinition DataTypeDefinition => _processDataItemDefinition.DataTypeDefinition;

        public override LocalizedString Name => _processDataItemDefinition.Name;

        /// <summary>
        /// The short name is the full name.
        /// </summary>
        public override LocalizedString ShortName => Name;

        public override bool IsReadable => true;

        public override bool IsWritable { [Navigation(false)] get; }

        public override IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        [Navigation(false)]
        public bool IsForcable { get; }

        [Navigation(false)]
        public bool IsPrepared { get; }

        [Navigation(false)]
        public override bool IsUserReadable => true;

        public override bool IsUserWritable { [Navigation(false)] get; }

        /// <summary>
        /// Formatted by the address object's own ToString on each access.
        /// </summary>
        [Navigation(false)]
        public override string AddressString => _processDataItemDefinition.Address.ToString();

        public override LocalizedString Description => _processDataItemDefinition.Description;

        public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition => _processDataItemDefinition?.GetDefaultPhysicalUnitDefinition();

        public override IPhysicalQuantityDefinition PhysicalQuantityDefinition => _processDataItemDefinition?.GetPhysicalQuantityDefinition();

        /// <summary>
        /// Uses the first bit offset attribute found and yields 0 when there is none or the
        /// attribute list is null.
        /// </summary>
        public uint BitOffset => _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<BitOffsetDefinitionAttribute>().FirstOrDefault()?.BitOffset ?? default(uint);

        #region Default

        public override TType Default
        {
            get
            {
                // With no definition there are no attributes to consult, so the type default is
                // taken from all possibilities instead of the legal ones.
                if (_processDataItemDefinition == null)
                {
                    return GetTypeDefaultValueFromKnowledge(AllPossibilities);
                }

                // Only the first plain default attribute is used. It is also reused below as the
                // default-unit value when a physical quantity exists.
                var defaultValueDefinitionAttributes = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();

                // Without a physical quantity the plain value is cast directly. A null value drops
                // through to the Knowledge fallback at the end.
                if (PhysicalQuantityDefinition == null)
                {
                    var defaultValue = defaultValueDefinitionAttributes?.DefaultValue;
                    if (defaultValue != null)
                    {
                        return Converter.Cast<TType>(defaultValue);
                    }
                }
                else
                {
                    // A per-unit default list is checked first for an entry keyed by the currently
                    // selected unit.
                    var scalarQuantityDefaultValueDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault();
                    if (scalarQuantityDefaultValueDefinitionAttribute?.DefaultValueList != null &&
                        scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList.Any(x => Equals(x.Key, SelectedPhysicalUnitDefinition)))
                    {
                        var defaultValueDefinitionAttribute = scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;
                        // An entry equal to the Knowledge default is treated as unset and falls
                        // through. For example, with a Knowledge default of 0, an entry of 0 moves
                        // on to the default-unit conversion below.
                        if (defaultValueDefinitionAttribute != null && !Equals(GetTypeDefaultValueFromKnowledge(LegalPossibilities), defaultValueDefinitionAttribute.DefaultValue))
                        {
                            return Converter.Cast<TType>(defaultValueDefinitionAttribute.DefaultValue);
                        }
                    }

                    // Only when no plain default attribute exists is the entry for the default
                    // unit used. SingleOrDefault throws if there is more than one scalar quantity
                    // default attribute, or more than one entry for that unit.
                    if (defaultValueDefinitionAttributes == null && DefaultPhysicalUnitDefinition != null)
                    {
                        defaultValueDefinitionAttributes = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes
                            ?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>()?.SingleOrDefault()?.DefaultValueList
                            ?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                    }

                    // The default-unit value, whether it comes from the plain attribute or from
                    // the list entry, is converted from the default unit to the selected unit.
                    // This step needs a unit converter and a default unit, and skips values equal
                    // to the Knowledge default.
                    if (UnitConverter != null && defaultValueDefinitionAttributes != null && DefaultPhysicalUnitDefinition != null &&
                        !Equals(defaultValueDefinitionAttributes.DefaultValue, GetTypeDefaultValueFromKnowledge(LegalPossibilities)))
                    {
                        return Converter.Cast<TType>(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, defaultValueDefinitionAttributes.DefaultValue));
                    }
                }

                // Reached when no attribute supplied a usable value.
                return GetTypeDefaultValueFromKnowledge(LegalPossibilities);
            }
        }

        /// <summary>
        /// Returns default(TType), for example 0 for int, when Knowledge is absent. Unlike the
        /// limit helpers, it also passes the data type definition.
        /// </summary>
        private TType GetTypeDefaultValueFromKnowledge(IEnumerable possibilities) => Knowledge == null ? default(TType) : Knowledge.GetTypeDefaultValue(possibilities, DataTypeDefinition);

        #endregion

        #region Max/Min

        /// <summary>
        /// The expression parses as (inverted ?? false) ? min : max, so a null unit converter
        /// counts as not inverted. When inverted, Maximum reports the computed minimum.
        /// </summary>
        public override TType Maximum => UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false ? GetMinimum() : GetMaximum();

        /// <summary>
        /// Mirror of Maximum: an inverted display makes Minimum report the computed maximum.
        /// </summary>
        public override TType Minimum => UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false ? GetMaximum() : GetMinimum();

        /// <summary>
        /// Follows the same lookup order as Default, using scalar value limit attributes and their
        /// MaximumValue.
        /// </summary>
        private TType GetMaximum()
        {
            if (_processDataItemDefinition == null)
            {
                return GetTypeMaximumValueFromKnowledge(AllPossibilities);
            }

            // First plain limits attribute. With a physical quantity it serves as the default-unit
            // limits.
            var scalarValueLimitsDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (PhysicalQuantityDefinition == null)
            {
                var maximumValue = scalarValueLimitsDefinitionAttribute?.MaximumValue;
                if (maximumValue != null)
                {
                    return Converter.Cast<TType>(maximumValue);
                }
            }
            else
            {
                // Per-unit limits are searched for the selected unit first.
                var scalarQuantityValueLimitsDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();
                if (scalarQuantityValueLimitsDefinitionAttribute?.ValueLimitsList != null &&
                    scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList.Any(x => Equals(x.Key, SelectedPhysicalUnitDefinition)))
                {
                    var definitionAttribute = scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;
                    // A maximum equal to the Knowledge maximum counts as unset and falls through.
                    if (definitionAttribute != null && !Equals(GetTypeMaximumValueFromKnowledge(LegalPossibilities), definitionAttribute.MaximumValue))
                    {
                        return Converter.Cast<TType>(definitionAttribute.MaximumValue);
                    }
                }

                // The list entry for the default unit is used only when no plain limits attribute
                // exists. Duplicates make SingleOrDefault throw.
                if (scalarValueLimitsDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    scalarValueLimitsDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes
                        ?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()?.SingleOrDefault()?.ValueLimitsList
                        ?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                }

                // Converts the default-unit maximum into the selected unit, skipping values equal
                // to the Knowledge maximum.
                if (UnitConverter != null && scalarValueLimitsDefinitionAttribute != null && DefaultPhysicalUnitDefinition != null &&
                    !Equals(scalarValueLimitsDefinitionAttribute.MaximumValue, GetTypeMaximumValueFromKnowledge(LegalPossibilities)))
                {
                    return Converter.Cast<TType>(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.MaximumValue));
                }
            }

            // Last resort when no attribute supplied a usable maximum.
            return GetTypeMaximumValueFromKnowledge(LegalPossibilities);
        }

        /// <summary>
        /// Returns default(TType) when Knowledge is absent. No data type definition is passed here.
        /// </summary>
        private TType GetTypeMaximumValueFromKnowledge(IEnumerable possibilities) => Knowledge == null ? default(TType) : Knowledge.GetTypeMaximumValue(possibilities);

        /// <summary>
        /// Same lookup order as GetMaximum, reading MinimumValue from the same attributes.
        /// </summary>
        private TType GetMinimum()
        {
            if (_processDataItemDefinition == null)
            {
                return GetTypeMinimumValueFromKnowledge(AllPossibilities);
            }

            var scalarValueLimitsDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (PhysicalQuantityDefinition == null)
            {
                var minimumValue = scalarValueLimitsDefinitionAttribute?.MinimumValue;
                if (minimumValue != null)
                {
                    return Converter.Cast<TType>(minimumValue);
                }
            }
            else
            {
                var scalarQuantityValueLimitsDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();
                if (scalarQuantityValueLimitsDefinitionAttribute?.ValueLimitsList != null &&
                    scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList.Any(x => Equals(x.Key, SelectedPhysicalUnitDefinition)))
                {
                    var definitionAttribute =
                        scalarQuantityValueLimitsDefinitionAttribute.ValueLimitsList
                                                                          .FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;
                    // A minimum equal to the Knowledge minimum counts as unset and falls through.
                    if (definitionAttribute != null && !Equals(GetTypeMinimumValueFromKnowledge(LegalPossibilities), definitionAttribute.MinimumValue))
                    {
                        return Converter.Cast<TType>(definitionAttribute.MinimumValue);
                    }
                }

                // The default-unit list entry is used only when no plain limits attribute exists.
                if (scalarValueLimitsDefinitionAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    scalarValueLimitsDefinitionAttribute = _processDataItemDefinition?.AdditionalPropertyDefinitionAttributes
                        ?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()?.SingleOrDefault()?.ValueLimitsList
                        ?.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;
                }

                // Converts the default-unit minimum into the selected unit, skipping values equal
                // to the Knowledge minimum.
                if (UnitConverter != null && scalarValueLimitsDefinitionAttribute != null && DefaultPhysicalUnitDefinition != null &&
                    !Equals(scalarValueLimitsDefinitionAttribute.MinimumValue, GetTypeMinimumValueFromKnowledge(LegalPossibilities)))
                {
                    return Converter.Cast<TType>(ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, DefaultPhysicalUnitDefinition, SelectedPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.MinimumValue));
                }
            }

            // Last resort when no attribute supplied a usable minimum.
            return GetTypeMinimumValueFromKnowledge(LegalPossibilities);
        }

        /// <summary>
        /// Returns default(TType) when Knowledge is absent.
        /// </summary>
        private TType GetTypeMinimumValueFromKnowledge(IEnumerable possibilities) => Knowledge == null ? default(TType) : Knowledge.GetTypeMinimumValue(possibilities);
        #endregion

        #region Methods

        /// <summary>
        /// Empty input text is accepted only when the parameter is writable.
        /// </summary>
        protected override bool IsEmptyBindableValueTextAllowed() => IsWritable;

        #endregion
    }
}
