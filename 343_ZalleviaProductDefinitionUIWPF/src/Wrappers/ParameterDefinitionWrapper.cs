/*
 * Adapts one parameter definition for display in a WPF list, turning its loosely typed list of
 * additional attributes into typed properties for icons, address text, roles, limits, defaults and
 * technology mappings. Most getters filter that attribute list by attribute type and read the
 * first match, returning null, false or an empty collection when the definition, the list or the
 * match is absent. Each value is recomputed on every read and nothing is cached, so the only
 * mutable state is IsExpanded. The constructor must run first because every getter reads the
 * definition it stores.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    public class ParameterDefinitionWrapper : PropertyDefinitionWrapper,
        IParameterDefinitionWrapper,
        ISupportsReInitIcon,
        ISupportsRebootIcon,
        ISupportsStoreOnDeviceIcon,
        INameFilteredItem,
        IAddressFilteredItem
    {
        /// <summary>
        /// Starts expanded, and as a plain auto-property it raises no change notification when set.
        /// </summary>
        public bool IsExpanded { get; set; } = true;

        /// <summary>
        /// The same definition goes to the base wrapper along with the priority id, and is also
        /// kept here under its parameter type so the getters below can reach parameter-only
        /// members.
        /// </summary>
        public ParameterDefinitionWrapper(Guid? highestPriorityId, IParameterDefinition parameterDefinition)
            : base(highestPriorityId, parameterDefinition)
        {
            ParameterDefinition = parameterDefinition;
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced, so every computed property reflects
        /// the same definition object.
        /// </summary>
        public IParameterDefinition ParameterDefinition { get; }

        /// <summary>
        /// Reads the Id of the first data storage attribute, giving null when the definition, its
        /// attribute list or such an attribute is missing.
        /// </summary>
        public uint? DataStorageId =>
            (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DataStorageIdDefinitionAttribute>())?.FirstOrDefault()?.Id;

        /// <summary>
        /// Gives null both when there are no attributes and when no mapping attribute exists, so
        /// callers cannot tell those two cases apart. With several mapping attributes it takes the
        /// first, while ExternalMappings accepts only one.
        /// </summary>
        public IEnumerable<ITechnologyTypeSpecificParameterMappingDefinition> GetTechnologyTypeSpecificMappingDefinitions()
        {
            IEnumerable<IPropertyDefinitionAttribute> attributes = ParameterDefinition?.AdditionalPropertyDefinitionAttributes;

            if (attributes == null)
            {
                return null;
            }

            return
                (attributes.OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>()).FirstOrDefault()?
                .MappingDefinitions;
        }

        /// <summary>
        /// Resolved from the first re-init group attribute. The three icon flags below all depend
        /// on this lookup.
        /// </summary>
        public IReInitGroupDefinition ReInitGroup
        {
            get
            {
                IEnumerable<IPropertyDefinitionAttribute> attributes =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes;

                if (attributes == null)
                {
                    return null;
                }

                return
                        (attributes.OfType<ReInitGroupDefinitionAttribute>()).FirstOrDefault()?
                        .ReInitGroupDefinition;
            }
        }

        /// <summary>
        /// Each icon flag compares the group's Type string exactly, so a null group or any other
        /// Type value yields false. Because Type is a single string, at most one of the three flags
        /// is true at a time.
        /// </summary>
        public bool ReInitIconVisible => ReInitGroup?.Type == "DefaultReInit";

        public bool RebootIconVisible => ReInitGroup?.Type == "Reboot";

        public bool StoreOnDeviceIconVisible => ReInitGroup?.Type == "StoreOnDevice";

        public IAddress Address => ParameterDefinition?.Address;

        /// <summary>
        /// Joins every address segment with dots and writes "NULL" for a missing segment. For
        /// example, segments "A", null, "C" give "A.NULL.C", and zero segments give an empty
        /// string. Address is dereferenced without a null check, so a definition with an address is
        /// required.
        /// </summary>
        public string FullAddress
        {
            get
            {
                string addressString = string.Empty;

                for (int index = 0; index < Address.SegmentCount; ++index)
                {
                    addressString += Address[index] ?? "NULL";

                    // The dot goes only between segments, so the result never ends with a
                    // separator.
                    if (index < Address.SegmentCount - 1)
                    {
                        addressString += ".";
                    }
                }

                return addressString;
            }
        }

        /// <summary>
        /// Resolved from the first physical quantity link attribute; either a missing attribute
        /// list or a missing link yields null.
        /// </summary>
        public string PhysicalQuantitySymbol
        {
            get
            {
                IEnumerable<IPropertyDefinitionAttribute> attributes =
                ParameterDefinition?.AdditionalPropertyDefinitionAttributes;

                if (attributes == null)
                {
                    return null;
                }

                PhysicalQuantityDefinitionLinkAttribute physicalQuantityDefinitionLinkAttribute =
                    attributes.OfType<PhysicalQuantityDefinitionLinkAttribute>()
                        .FirstOrDefault();

                if (physicalQuantityDefinitionLinkAttribute == null)
                {
                    return null;
                }

                return physicalQuantityDefinitionLinkAttribute.PhysicalQuantityDefinition?.Symbol.Value;
            }
        }

        /// <summary>
        /// WriteRoles and ReadRoles each take the roles from the first matching restriction
        /// attribute. Those two attribute kinds are left out of AdditionalAttributes, so they are
        /// reported only here.
        /// </summary>
        public IEnumerable<IRoleDefinition> WriteRoles
        {
            get
            {
                IEnumerable<IPropertyDefinitionAttribute> attributes =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes;

                if (attributes == null)
                {
                    return null;
                }

                return
                        (attributes.OfType<WriteRoleRestrictionDefinitionAttribute>()).FirstOrDefault()?
                        .WriteRoles;
            }
        }

        public IEnumerable<IRoleDefinition> ReadRoles
        {
            get
            {
                IEnumerable<IPropertyDefinitionAttribute> attributes =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes;

                if (attributes == null)
                {
                    return null;
                }

                return
                        (attributes.OfType<ReadRoleRestrictionDefinitionAttribute>()).FirstOrDefault()?
                        .ReadRoles;
            }
        }

        /// <summary>
        /// Turns every other attribute into text through its own ToString, so what the text
        /// contains depends on each attribute class. The result is null rather than empty when the
        /// definition or its list is null.
        /// </summary>
        public IEnumerable<string> AdditionalAttributes => ParameterDefinition
            ?.AdditionalPropertyDefinitionAttributes?.Where(x =>
                   !(x is ReadRoleRestrictionDefinitionAttribute) && !(x is WriteRoleRestrictionDefinitionAttribute))
            .Select(x => x.ToString());

        public IDataTypeDefinition DataTypeDefinition => ParameterDefinition?.DataTypeDefinition;

        /// <summary>
        /// Null when there is no data type definition.
        /// </summary>
        public Type ValueType => DataTypeDefinition?.Type;

        /// <summary>
        /// IsWritable and IsReadable fall back to false when there is no definition.
        /// </summary>
        public bool IsWritable => ParameterDefinition?.IsWritable ?? false;

        public bool IsReadable => ParameterDefinition?.IsReadable ?? false;

        /// <summary>
        /// Non-null only when the data type is a union; for any other data type the cast fails and
        /// the result is null.
        /// </summary>
        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions =>
            (ParameterDefinition?.DataTypeDefinition as IUnionDataTypeDefinition)
                ?.ContentTypes;

        /// <summary>
        /// Resolved from the first short name attribute; a missing list or attribute yields null.
        /// </summary>
        public string ShortName
        {
            get
            {
                IEnumerable<IPropertyDefinitionAttribute> attributes =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes;

                if (attributes == null)
                {
                    return null;
                }

                ShortNameDefinitionAttribute shortNameDefinitionAttribute =
                        attributes.OfType<ShortNameDefinitionAttribute>().FirstOrDefault();

                if (shortNameDefinitionAttribute == null)
                {
                    return null;
                }

                return shortNameDefinitionAttribute.ShortName.Value;
            }
        }

        /// <summary>
        /// IsSafetyParameter and IsSafetyCrc are pure presence checks. When the attribute list is
        /// null, the chain yields null and the comparison with null gives false.
        /// </summary>
        public bool IsSafetyParameter =>
            (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyParameterDefinitionAttribute>())
            ?.FirstOrDefault() != null;

        public bool IsSafetyCrc =>
            (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyCrcDefinitionAttribute>())
            ?.FirstOrDefault() != null;

        /// <summary>
        /// Builds a new collection on every read, so a binding sees a fresh snapshot rather than
        /// live updates. A plain scalar limits attribute takes precedence and adds one entry.
        /// Otherwise a quantity limits attribute adds one entry per unit, for example "0 (mm)" and
        /// "0 (m)". With neither attribute the collection stays empty.
        /// </summary>
        public ObservableCollection<string> MinimumTexts
        {
            get
            {
                ObservableCollection<string> minimumTexts = new ObservableCollection<string>();

                if (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>()
                    .Any() == true)
                {
                    // The value is converted with ToString, so the text uses the current culture's
                    // formatting for its type.
                    minimumTexts.Add((ParameterDefinition?
                        .AdditionalPropertyDefinitionAttributes?
                        .OfType<ScalarValueLimitsDefinitionAttribute>()
                        .FirstOrDefault())?
                        .MinimumValue
                        .ToString());
                }
                else if (ParameterDefinition?
                             .AdditionalPropertyDefinitionAttributes?
                             .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                             .Any() == true)
                {
                    IReadOnlyDictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> valueLimits =
                        (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                        .OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault())
                        ?.ValueLimitsList;

                    if (valueLimits != null)
                    {
                        // Entries come in the dictionary's own enumeration order, which this code
                        // does not sort.
                        foreach (KeyValuePair<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> valueLimit in valueLimits)
                        {
                            minimumTexts.Add(
                                $"{valueLimit.Value.MinimumValue} ({valueLimit.Key.Symbol.Value})"
                            );
                        }
                    }
                }

                return minimumTexts;
            }
        }

        /// <summary>
        /// Mirrors MinimumTexts with MaximumValue: a plain scalar limits attribute gives one entry,
        /// otherwise one "value (symbol)" entry per unit.
        /// </summary>
        public ObservableCollection<string> MaximumTexts
        {
            get
            {
                ObservableCollection<string> maximumTexts = new ObservableCollection<string>();

                if (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>()
                    .Any() == true)
                {
                    maximumTexts.Add((ParameterDefinition?
                            .AdditionalPropertyDefinitionAttributes?
                            .OfType<ScalarValueLimitsDefinitionAttribute>()
                            .FirstOrDefault())?
                        .MaximumValue
                        .ToString());
                }
                else if (ParameterDefinition?
                    .AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                    .Any() == true)
                {
                    IReadOnlyDictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> valueLimits =
                        (ParameterDefinition?
                            .AdditionalPropertyDefinitionAttributes?
                            .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                            .FirstOrDefault())
                        ?.ValueLimitsList;

                    if (valueLimits != null)
                    {
                        foreach (KeyValuePair<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> valueLimit in valueLimits)
                        {
                            maximumTexts.Add(
                                $"{valueLimit.Value.MaximumValue} ({valueLimit.Key.Symbol.Value})");
                        }
                    }
                }

                return maximumTexts;
            }
        }

        /// <summary>
        /// Follows the same precedence as the limit texts. A plain default value attribute wins
        /// over the per-unit quantity defaults. Here the plain value is null-checked before
        /// conversion, so a missing default adds a null entry instead of throwing.
        /// </summary>
        public ObservableCollection<string> DefaultTexts
        {
            get
            {
                ObservableCollection<string> defaultTexts = new ObservableCollection<string>();

                if (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>()
                    .Any() == true)
                {
                    defaultTexts.Add((ParameterDefinition?
                        .AdditionalPropertyDefinitionAttributes?
                        .OfType<DefaultValueDefinitionAttribute>()
                        .FirstOrDefault())?
                        .DefaultValue
                        ?.ToString());
                }
                else if (ParameterDefinition?
                    .AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityDefaultValueDefinitionAttribute>()
                    .Any() == true)
                {
                    IReadOnlyDictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> defaultValues =
                        (ParameterDefinition?
                            .AdditionalPropertyDefinitionAttributes?
                            .OfType<ScalarQuantityDefaultValueDefinitionAttribute>()
                            .FirstOrDefault())
                        ?.DefaultValueList;

                    if (defaultValues != null)
                    {
                        foreach (KeyValuePair<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> valueLimit in defaultValues)
                        {
                            defaultTexts.Add(
                                $"{valueLimit.Value.DefaultValue} ({valueLimit.Key.Symbol.Value})");
                        }
                    }
                }

                return defaultTexts;
            }
        }

        /// <summary>
        /// Gives the runtime class name of the data type definition rather than any descriptive
        /// text.
        /// </summary>
        public string DataTypeDefinitionType => DataTypeDefinition?.GetType().Name;

        /// <summary>
        /// Gives the runtime class name of the linked physical quantity definition, or null when
        /// there is no link.
        /// </summary>
        public string PhysicalQuantityDefinitionType =>
            (ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>())?.FirstOrDefault()?.PhysicalQuantityDefinition?.GetType().Name;

        public string Name => ParameterDefinition?.Name.Value;

        public string Description => ParameterDefinition?.Description.Value;

        /// <summary>
        /// A null anywhere in the chain becomes false through GetValueOrDefault.
        /// </summary>
        public bool HasExternalMapping =>
            (ParameterDefinition?
                .AdditionalPropertyDefinitionAttributes?
                .OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>()
                .Any())
            .GetValueOrDefault();

        /// <summary>
        /// Groups the mappings by TechnologyKey. The lookup returned by ToLookup is itself a
        /// sequence of groupings, so it can be returned as one directly.
        /// </summary>
        public IEnumerable<IGrouping<string, TechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings
        {
            get
            {
                IEnumerable<IPropertyDefinitionAttribute> attributes =
                    ParameterDefinition?
                        .AdditionalPropertyDefinitionAttributes;

                if (attributes == null)
                {
                    return null;
                }

                // SingleOrDefault throws InvalidOperationException if more than one mapping
                // attribute is present, so this property requires at most one.
                TechnologyTypeSpecificParameterMappingDefinitionAttribute externalMappingsDefinition =
                    (attributes
                        .OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>()).SingleOrDefault();

                if (externalMappingsDefinition == null)
                {
                    return null;
                }

                IEnumerable<TechnologyTypeSpecificParameterMappingDefinition> externalMappings =
                    externalMappingsDefinition.MappingDefinitions;

                return externalMappings?.ToLookup(x => x.TechnologyKey);
            }
        }

        /// <summary>
        /// IsHeader and ShowNotification are constant false for parameter rows.
        /// </summary>
        public bool IsHeader => false;

        /// <summary>
        /// Creates a new header object on every read, built from the definition's component
        /// address, which may be null when the definition itself is null.
        /// </summary>
        public IListGroupingControlHeader Header => new ComponentAddressListGroupingControlHeader(ParameterDefinition?.ComponentAddress);

        public bool ShowNotification => false;
    }
}
