/*
 * Adapts a method parameter definition to the grid-row interface by reading its name, description,
 * data type and address, and by searching its additional attributes for the first one of a wanted
 * type. Many device-related members, such as the safety flags, roles, reinit group, storage id and
 * external mappings, return fixed false or null values. The limit and default text properties
 * build a new ObservableCollection on every read. A plain scalar attribute gives one entry;
 * otherwise a per-quantity attribute gives one "value (symbol)" entry for each listed quantity.
 * Because the class keeps no state of its own beyond the wrapped definition, each value reflects
 * the definition at the moment it is read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    /// <summary>
    /// A wrapper for the MethodParameterDefinition to be shown in gridlists.
    /// </summary>
    public class MethodParameterDefinitionWrapper : PropertyDefinitionWrapper, IParameterDefinitionWrapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MethodParameterDefinitionWrapper(Guid? highestPriorityId, IMethodParameterDefinition methodParameterDefinition) : base(highestPriorityId, methodParameterDefinition) => MethodParameterDefinition = methodParameterDefinition;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the MethodParameterDefinition of this wrapper.
        /// </summary>
        public IMethodParameterDefinition MethodParameterDefinition { get; }

        #endregion

        #region IParameterDefinitionWrapper Members

        /// <inheritdoc />
        public string PhysicalQuantityDefinitionType => MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().FirstOrDefault()?.PhysicalQuantityDefinition?.GetType()
        .ToString();

        /// <inheritdoc />
        public string Name => MethodParameterDefinition?.Name.Value;

        /// <inheritdoc />
        public string Description => MethodParameterDefinition?.Description.Value;

        /// <inheritdoc />
        public bool HasExternalMapping => false;

        /// <inheritdoc />
        public IEnumerable<IGrouping<string, TechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings => null;

        /// <inheritdoc />
        public uint? DataStorageId => null;

        /// <inheritdoc />
        public IEnumerable<ITechnologyTypeSpecificParameterMappingDefinition> GetTechnologyTypeSpecificMappingDefinitions()
        {
            // Only the first mapping attribute is used. The result is null when the definition,
            // its attribute list or a mapping attribute is absent.
            return MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>().FirstOrDefault()?.MappingDefinitions;
        }

        /// <inheritdoc />
        public IDataTypeDefinition DataTypeDefinition => MethodParameterDefinition?.DataTypeDefinition;

        /// <inheritdoc />
        public Type ValueType => DataTypeDefinition?.Type;

        /// <inheritdoc />
        public bool IsWritable => true;

        /// <inheritdoc />
        public bool IsReadable => true;

        /// <inheritdoc />
        public string ShortName => MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ShortNameDefinitionAttribute>().FirstOrDefault()?.ShortName.Value ?? Name;

        /// <inheritdoc />
        public bool IsSafetyParameter => false;

        /// <inheritdoc />
        public bool IsSafetyCrc => false;

        /// <inheritdoc />
        public IReInitGroupDefinition ReInitGroup => null;

        /// <inheritdoc />
        public bool ReInitIconVisible => false;

        /// <inheritdoc />
        public bool RebootIconVisible => false;

        /// <inheritdoc />
        public bool StoreOnDeviceIconVisible => false;

        /// <inheritdoc />
        public IAddress Address => MethodParameterDefinition?.Address;

        /// <inheritdoc />
        public string PhysicalQuantitySymbol => MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().FirstOrDefault()?.PhysicalQuantityDefinition?.Symbol.Value;

        /// <inheritdoc />
        public IEnumerable<IRoleDefinition> WriteRoles => null;

        /// <inheritdoc />
        public IEnumerable<IRoleDefinition> ReadRoles => null;

        /// <inheritdoc />
        public IEnumerable<string> AdditionalAttributes => MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes
        ?.Where(x => x is not ReadRoleRestrictionDefinitionAttribute && x is not WriteRoleRestrictionDefinitionAttribute)
        .Select(x => x.ToString());

        /// <inheritdoc />
        public string FullAddress
        {
            // Unlike the other members, this getter uses Address without null-conditional access,
            // so it requires a wrapped definition with a non-null address.
            get
            {
                var retVal = string.Empty;
                // Joins the segments with dots and writes a null segment as "NULL". For example,
                // segments "A", null and "C" give "A.NULL.C", and an address with zero segments
                // gives an empty string.
                for (var i = 0; i < Address.SegmentCount; i++)
                {
                    retVal += Address[i] ?? "NULL";
                    // The dot is skipped after the last segment, so the result never ends with a
                    // separator.
                    if (i < Address.SegmentCount - 1)
                    {
                        retVal += ".";
                    }
                }
                return retVal;
            }
        }

        /// <inheritdoc />
        public ObservableCollection<string> MinimumTexts
        {
            get
            {
                var retVal = new ObservableCollection<string>();
                // Scalar limits take precedence, and the quantity attribute is only consulted when
                // no scalar limits attribute exists. If neither exists, the returned collection is
                // empty.
                if (MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().Any() == true)
                {
                    // A scalar attribute whose minimum is null still adds one null entry, so the
                    // collection holds a single item either way.
                    retVal.Add(MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault()?.MinimumValue?.ToString());
                }
                else if (MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().Any() == true)
                {
                    // A quantity attribute with a null list leaves the collection empty rather
                    // than falling back to anything else.
                    var minimumValueList = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList;
                    if (minimumValueList != null)
                    {
                        foreach (var minimumValue in minimumValueList)
                        {
                            // Each entry pairs the value with its quantity's symbol, so a minimum
                            // of 5 for a quantity with symbol "mm" becomes "5 (mm)". Entries
                            // follow the enumeration order of the list.
                            retVal.Add(string.Format("{0} ({1})", minimumValue.Value.MinimumValue, minimumValue.Key.Symbol.Value));
                        }
                    }
                }
                return retVal;
            }
        }

        /// <inheritdoc />
        public ObservableCollection<string> MaximumTexts
        {
            get
            {
                var retVal = new ObservableCollection<string>();
                // Uses the same precedence as MinimumTexts: scalar limits first, then per-quantity
                // limits, otherwise an empty collection.
                if (MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().Any() == true)
                {
                    // A missing maximum adds a null entry, just as a missing minimum does.
                    retVal.Add(MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault()?.MaximumValue?.ToString());
                }
                else if (MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().Any() == true)
                {
                    var maximumValueList = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList;
                    if (maximumValueList != null)
                    {
                        foreach (var maximumValue in maximumValueList)
                        {
                            // For example, a maximum of 20 for symbol "mm" gives "20 (mm)".
                            retVal.Add(string.Format("{0} ({1})", maximumValue.Value.MaximumValue, maximumValue.Key.Symbol.Value));
                        }
                    }
                }
                return retVal;
            }
        }

        /// <inheritdoc />
        public ObservableCollection<string> DefaultTexts
        {
            get
            {
                var retVal = new ObservableCollection<string>();
                // A plain default attribute wins over a per-quantity default attribute, even when
                // both are present.
                if (MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().Any() == true)
                {
                    // If the attribute's default value is null, a null entry is added, which also
                    // stops the data type fallback below from running.
                    retVal.Add(MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValue?.ToString());
                }
                else if (MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().Any() == true)
                {
                    var defaultValueList = MethodParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueList;
                    if (defaultValueList != null)
                    {
                        foreach (var defaultValue in defaultValueList)
                        {
                            // One "value (symbol)" entry is added per quantity, e.g. a default of
                            // 1 for symbol "V" gives "1 (V)".
                            retVal.Add(string.Format("{0} ({1})", defaultValue.Value.DefaultValue, defaultValue.Key.Symbol.Value));
                        }
                    }
                }
                // The fallback runs whenever no entry was produced. This includes the case where
                // no default attribute exists and the case where a per-quantity attribute has a
                // null or empty list.
                if (!retVal.Any())
                {
                    // If the data type has no known default, GetDataTypeDefaultValue returns null
                    // and a single null entry is added, so this collection is never empty.
                    retVal.Add(GetDataTypeDefaultValue()?.ToString());
                }
                return retVal;
            }
        }

        /// <inheritdoc />
        public string DataTypeDefinitionType => this.DataTypeDefinition?.GetType().Name;

        /// <summary>
        /// Maps the data type's Type to a boxed zero of exactly that type, so ToString yields "0",
        /// or "False" for bool. This accesses DataTypeDefinition without a null check, so that
        /// definition must be set whenever DefaultTexts reaches the fallback.
        /// </summary>
        private object GetDataTypeDefaultValue()
        {
            // Each check compares Type for exact equality, so a type not listed here, such as
            // decimal or char, matches none of them.
            if (DataTypeDefinition.Type == typeof(bool))
            {
                return false;
            }
            if (DataTypeDefinition.Type == typeof(byte))
            {
                return (byte)0;
            }
            if (DataTypeDefinition.Type == typeof(sbyte))
            {
                return (sbyte)0;
            }
            if (DataTypeDefinition.Type == typeof(short))
            {
                return (short)0;
            }
            if (DataTypeDefinition.Type == typeof(ushort))
            {
                return (ushort)0;
            }
            if (DataTypeDefinition.Type == typeof(int))
            {
                return 0;
            }
            if (DataTypeDefinition.Type == typeof(uint))
            {
                return 0U;
            }
            if (DataTypeDefinition.Type == typeof(long))
            {
                return 0L;
            }
            if (DataTypeDefinition.Type == typeof(ulong))
            {
                return 0UL;
            }
            if (DataTypeDefinition.Type == typeof(float))
            {
                return 0f;
            }
            if (DataTypeDefinition.Type == typeof(double))
            {
                return 0d;
            }
            // Strings default to empty, which shows as a blank cell rather than "0".
            if (DataTypeDefinition.Type == typeof(string))
            {
                return string.Empty;
            }
            // The enum check comes after all the Type comparisons. An enum definition whose Type
            // equals one of the types above therefore returns that zero value rather than an
            // entry.
            if (DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // Returns the first enum entry, or null when the definition has no entries. The
                // shown text is then whatever that entry's ToString produces.
                return enumDataTypeDefinition.EnumEntries.FirstOrDefault();
            }
            // Any other data type has no default here, and the caller adds null in its place.
            return null;
        }

        #endregion
    }
}
