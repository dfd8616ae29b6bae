/*
 * Combines several prioritized versions of one property definition, taken from different product
 * definitions, into a single merged view. The constructor sorts the versions by descending
 * Priority, keeps the top one as the leading definition and stores a conflict flag computed by the
 * subclass. Equality and hashing then follow that leading definition. UpdateMergeMetaInfo records,
 * for each product definition id, whether that source gave a version, then passes the same ids to
 * a subclass hook. The protected helpers merge localized texts, additional attributes and method
 * parameters, and use a MergedObjectProvider to swap referenced quantities, units, enum types,
 * roles and data types for their merged counterparts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Merge.Implementations;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Guid = System.Guid;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions
{
    /// <summary>
    /// Base for merged property definitions. Subclasses supply HasConflict and may override two
    /// virtual hooks: one for sub-element meta info and one for attribute types that the shared
    /// merge below does not handle.
    /// </summary>
    internal abstract class
        MergedPropertyDefinition : ObservableBase
        ,
            IMergedPropertyDefinition
    {
        /// <summary>
        /// Created once in the constructor with the conflict flag. Within this class it changes
        /// later only through the origin entries that UpdateMergeMetaInfo adds.
        /// </summary>
        private readonly MergeMetaInfo _mergeMetaInfo;
        /// <summary>
        /// Called from the base constructor after PropertyDefinitions and LeadingDefinition are
        /// set. An override therefore runs before the subclass constructor body, and can rely only
        /// on state the base has already assigned.
        /// </summary>
        protected abstract bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions);
        protected MergedPropertyDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // Sorting by descending Priority puts the highest-priority version first.
            // OrderByDescending is stable, so versions with equal priority keep their input order.
            PropertyDefinitions = mergeablePropertyDefinitions
                .OrderByDescending(x => x.Priority)
                .ToList();

            // First() throws InvalidOperationException when the input is empty, so at least one
            // version is required.
            LeadingDefinition = PropertyDefinitions.First().PropertyDefinition;
            _mergeMetaInfo = new MergeMetaInfo(HasConflict(PropertyDefinitions));
        }

        protected IPropertyDefinition LeadingDefinition { get; }
        public IReadOnlyList<MergeablePropertyDefinition> PropertyDefinitions { get; }
        public IMergeMetaInfo MergeMetaInfo => _mergeMetaInfo;

        public void UpdateMergeMetaInfo(IEnumerable<Guid> productDefinitionIds)
        {
            // The ids are materialized once, so the loop and the sub-element hook see the same
            // sequence even if the caller passed a lazy query.
            var productDefinitionIdsList = productDefinitionIds.ToList();
            foreach (Guid productDefinitionId in productDefinitionIdsList)
            {
                // An id counts as present when some version in PropertyDefinitions came from it.
                // For example, with versions from ids A and B and input A, B, C, the recorded
                // flags are true, true and false.
                var isPresent =
                    PropertyDefinitions.Any(x =>
                        x.ProductDefinitionId == productDefinitionId);
                // One origin entry is added per input id, in input order, so a repeated id causes
                // a second call.
                _mergeMetaInfo.AddDeviceDefinitionOriginMergeInfo(
                    new ProductDefinitionOriginMergeInfo(productDefinitionId, isPresent));
            }
            UpdateSubElementsMergeMetaInfo(productDefinitionIdsList);
        }

        /// <summary>
        /// Does nothing here. An override receives the same materialized id list that was used for
        /// this definition's own origin entries.
        /// </summary>
        protected virtual void UpdateSubElementsMergeMetaInfo(IEnumerable<Guid> productDefinitionIds)
        {
        }

        /// <summary>
        /// Produces one merged attribute for each distinct runtime attribute type in the input, in
        /// the order each type first appears. Entries whose product definition id is Guid.Empty are
        /// ignored. A null input, or one holding only such entries, returns an empty list. Within a
        /// type group, most branches use the first entry in input order as the template, so callers
        /// set precedence by the order they pass.
        /// </summary>
        protected IEnumerable<IPropertyDefinitionAttribute> GetMergedAdditionalPropertyDefinitionAttributes(
            IEnumerable<(Guid ProductDefinitionId, IPropertyDefinitionAttribute Attributes)>?
                mergeablePropertyDefinitionAttributes, MergedObjectProvider mergedObjectProvider)
        {
            var mergedPropertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            (Guid ProductDefinitionId, IPropertyDefinitionAttribute Attributes)[]? propertyDefinitionAttributes =
                mergeablePropertyDefinitionAttributes?.ToArray();
            ILookup<Type?, (Guid ProductDefinitionId, IPropertyDefinitionAttribute Attributes)>? typesSortedByDataType =
                null;
            // The lookup is built only when at least one entry has a non-empty id. Otherwise it
            // stays null and the early return below is taken.
            if (propertyDefinitionAttributes != null
                &&
                propertyDefinitionAttributes.Any(x => x.ProductDefinitionId != Guid.Empty))
            {
                // Grouping by GetType() separates attributes by concrete type, so a subclass of a
                // handled attribute type goes to the generic branch. A null attribute is grouped
                // under a null key.
                typesSortedByDataType =
                    propertyDefinitionAttributes
                        .Where(x => x.ProductDefinitionId != Guid.Empty)
                        .ToLookup(x => x.Attributes?.GetType());
            }

            if (typesSortedByDataType == null)
            {
                return mergedPropertyDefinitionAttributes;
            }

            foreach (IGrouping<Type?, (Guid ProductDefinitionId, IPropertyDefinitionAttribute Attributes)> grouping in
                     typesSortedByDataType)
            {
                // Short names are the one case that combines every entry: the default text comes
                // from the first entry and translations come from all of them.
                if (grouping.Key == typeof(ShortNameDefinitionAttribute))
                {
                    LocalizedString mergedShortName = MergeLocalizedString(grouping.Select(x =>
                        ((ShortNameDefinitionAttribute)x.Attributes).ShortName));
                    mergedPropertyDefinitionAttributes.Add(new ShortNameDefinitionAttribute(mergedShortName));
                }
                else if (grouping.Key == typeof(PhysicalQuantityDefinitionLinkAttribute))
                {
                    // Only the first entry is used. Its physical quantity is replaced by the
                    // merged counterpart, and a missing counterpart stops the whole merge with
                    // ProductDefinitionMergeException.
                    var physicalQuantityDefinitionLinkAttribute = (PhysicalQuantityDefinitionLinkAttribute)grouping
                        .First()
                        .Attributes;

                    IPhysicalQuantityDefinition? mergedPhysicalQuantityDefinition =
                        mergedObjectProvider.GetMergedObject(
                            physicalQuantityDefinitionLinkAttribute.PhysicalQuantityDefinition);
                    if (mergedPhysicalQuantityDefinition == null)
                    {
                        throw new ProductDefinitionMergeException("mergedPhysicalQuantityDefinition is null");
                    }

                    mergedPropertyDefinitionAttributes.Add(
                        new PhysicalQuantityDefinitionLinkAttribute(mergedPhysicalQuantityDefinition));
                }
                else if (grouping.Key == typeof(QuantityDefaultPhysicalUnitDefinitionAttribute))
                {
                    var physicalQuantityDefinitionLinkAttribute =
                        (QuantityDefaultPhysicalUnitDefinitionAttribute)grouping.First().Attributes;

                    IPhysicalQuantityDefinition? mergedPhysicalQuantityDefinition =
                        mergedObjectProvider.GetMergedObject(
                            physicalQuantityDefinitionLinkAttribute.DefaultPhysicalUnitDefinition
                                .PhysicalQuantityDefinition);
                    if (mergedPhysicalQuantityDefinition == null)
                    {
                        throw new ProductDefinitionMergeException("mergedPhysicalQuantityDefinition is null");
                    }

                    // The default unit is swapped for the equal unit instance inside the merged
                    // quantity, so the attribute points into the merged graph. If the merged
                    // quantity has no unit list or no equal unit, the original unit object is
                    // kept.
                    mergedPropertyDefinitionAttributes.Add(
                        new QuantityDefaultPhysicalUnitDefinitionAttribute(
                            mergedPhysicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                                x.Equals(physicalQuantityDefinitionLinkAttribute.DefaultPhysicalUnitDefinition)) ??
                            physicalQuantityDefinitionLinkAttribute.DefaultPhysicalUnitDefinition));
                }
                else if (grouping.Key == typeof(ScalarQuantityDefaultValueDefinitionAttribute))
                {
                    var scalarQuantityDefaultValueDefinitionAttribute =
                        (ScalarQuantityDefaultValueDefinitionAttribute)grouping.First().Attributes;

                    // Each default value key is remapped the same way as the default unit above,
                    // while the value objects are carried over unchanged.
                    var mergedDefaultValueDictionary =
                        new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();

                    foreach (var defaultValueItem in scalarQuantityDefaultValueDefinitionAttribute.DefaultValueList)
                    {
                        IPhysicalQuantityDefinition? mergedPhysicalQuantityDefinition =
                            mergedObjectProvider.GetMergedObject(
                                defaultValueItem.Key.PhysicalQuantityDefinition);
                        if (mergedPhysicalQuantityDefinition == null)
                        {
                            throw new ProductDefinitionMergeException("mergedPhysicalQuantityDefinition is null");
                        }

                        // Dictionary.Add throws ArgumentException if two original units resolve to
                        // the same merged unit key.
                        mergedDefaultValueDictionary.Add
                        (
                            mergedPhysicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                                x.Equals(defaultValueItem.Key)) ?? defaultValueItem.Key,
                            defaultValueItem.Value
                        );
                    }

                    mergedPropertyDefinitionAttributes.Add(
                        new ScalarQuantityDefaultValueDefinitionAttribute(
                            scalarQuantityDefaultValueDefinitionAttribute.ValueType,
                            mergedDefaultValueDictionary
                        )
                    );
                }
                else if (grouping.Key == typeof(ValidEnumEntriesDefinitionAttribute))
                {
                    var validEnumEntriesDefinitionAttribute =
                        (ValidEnumEntriesDefinitionAttribute)grouping.First().Attributes;

                    var mergedValidEnumDefinitionList = new List<EnumEntry>();
                    // The merged enum type is found through the parent of the first valid entry.
                    // With an empty entry list, null is passed to the provider. A result that is
                    // not an IEnumDataTypeDefinition becomes null through the as cast and causes
                    // the exception below.
                    var mergedEnumDataTypeDefinition =
                        mergedObjectProvider.GetMergedObject((IDataTypeDefinition?)validEnumEntriesDefinitionAttribute.ValidEnumEntries
                            .FirstOrDefault()?.Parent) as IEnumDataTypeDefinition;
                    if (mergedEnumDataTypeDefinition == null)
                    {
                        throw new ProductDefinitionMergeException("mergedEnumDataTypeDefinition is null");
                    }

                    foreach (var validEnumEntry in validEnumEntriesDefinitionAttribute
                                 .ValidEnumEntries)
                    {
                        // Each entry is replaced by the equal entry of the merged enum type,
                        // falling back to the original entry when none matches.
                        mergedValidEnumDefinitionList.Add(
                            mergedEnumDataTypeDefinition.EnumEntries
                                .FirstOrDefault(x => x.Equals(validEnumEntry)) ?? validEnumEntry);
                    }

                    mergedPropertyDefinitionAttributes.Add(
                        new ValidEnumEntriesDefinitionAttribute(mergedValidEnumDefinitionList));
                }
                else if (grouping.Key == typeof(ExecuteRoleRestrictionDefinitionAttribute))
                {
                    // Unlike units and enum entries, roles have no fallback: every execute role
                    // must have a merged counterpart or the merge fails. Only the first entry's
                    // role list is used.
                    var executeRoleRestrictionDefinitionAttribute =
                        (ExecuteRoleRestrictionDefinitionAttribute)grouping.First().Attributes;

                    var mergedExecuteRoleDefinitionList = new List<IRoleDefinition>();

                    foreach (var executeRoleDefinition in executeRoleRestrictionDefinitionAttribute.ExecuteRoles)
                    {
                        IRoleDefinition? mergedExecuteRoleDefinition =
                            mergedObjectProvider.GetMergedObject(executeRoleDefinition);
                        if (mergedExecuteRoleDefinition == null)
                        {
                            throw new ProductDefinitionMergeException("mergedExecuteRoleDefinition is null");
                        }

                        mergedExecuteRoleDefinitionList.Add(mergedExecuteRoleDefinition);
                    }

                    mergedPropertyDefinitionAttributes.Add(
                        new ExecuteRoleRestrictionDefinitionAttribute(mergedExecuteRoleDefinitionList));
                }
                else if (grouping.Key == typeof(ReadRoleRestrictionDefinitionAttribute))
                {
                    // Same rule as for execute roles, applied to the first entry's read roles.
                    var readRoleRestrictionDefinitionAttribute =
                        (ReadRoleRestrictionDefinitionAttribute)grouping.First().Attributes;

                    var mergedReadRoleDefinitionList = new List<IRoleDefinition>();

                    foreach (var readRoleRestriction in readRoleRestrictionDefinitionAttribute.ReadRoles)
                    {
                        IRoleDefinition? mergedReadRoleDefinition =
                            mergedObjectProvider.GetMergedObject(readRoleRestriction);
                        if (mergedReadRoleDefinition == null)
                        {
                            throw new ProductDefinitionMergeException("mergedReadRoleDefinition is null");
                        }

                        mergedReadRoleDefinitionList.Add(mergedReadRoleDefinition);
                    }

                    mergedPropertyDefinitionAttributes.Add(
                        new ReadRoleRestrictionDefinitionAttribute(mergedReadRoleDefinitionList));
                }
                else if (grouping.Key == typeof(WriteRoleRestrictionDefinitionAttribute))
                {
                    // Same rule as for execute roles, applied to the first entry's write roles.
                    var writeRoleRestrictionDefinitionAttribute =
                        (WriteRoleRestrictionDefinitionAttribute)grouping.First().Attributes;

                    var mergedWriteRoleDefinitionList = new List<IRoleDefinition>();

                    foreach (var writeRoleDefinition in writeRoleRestrictionDefinitionAttribute.WriteRoles)
                    {
                        IRoleDefinition? mergedWriteRoleDefinition =
                            mergedObjectProvider.GetMergedObject(writeRoleDefinition);
                        if (mergedWriteRoleDefinition == null)
                        {
                            throw new ProductDefinitionMergeException("mergedWriteRoleDefinition is null");
                        }

                        mergedWriteRoleDefinitionList.Add(mergedWriteRoleDefinition);
                    }

                    mergedPropertyDefinitionAttributes.Add(
                        new WriteRoleRestrictionDefinitionAttribute(mergedWriteRoleDefinitionList));
                }
                else if (grouping.Key == typeof(GlobalSelectedUnitDefinitionAttribute))
                {
                    // The first entry's attribute object itself is updated and returned, not a
                    // copy. Its selected unit is overwritten by the first entry in group order
                    // that has WasManipulated set, so a manual selection in a later entry wins
                    // over an untouched first entry. If no entry is manipulated, the first entry
                    // stays as it is.
                    var globalSelectedUnitDefinitionAttribute =
                        (GlobalSelectedUnitDefinitionAttribute)grouping.First().Attributes;
                    foreach ((Guid _, IPropertyDefinitionAttribute Attributes) propertyDefinitionAttribute in grouping)
                    {
                        var globalSelectedUnitDefinitionAttr =
                            (GlobalSelectedUnitDefinitionAttribute)propertyDefinitionAttribute.Attributes;
                        if (globalSelectedUnitDefinitionAttr.WasManipulated)
                        {
                            globalSelectedUnitDefinitionAttribute
                                .SetSelectedUnitDefinitionWithOutRecalculationRequest(
                                    globalSelectedUnitDefinitionAttr
                                        .SelectedUnitDefinition);
                            break;
                        }
                    }

                    mergedPropertyDefinitionAttributes.Add(globalSelectedUnitDefinitionAttribute);
                }
                else if (grouping.Key == typeof(GlobalSelectedDataTypeDefinitionAttribute))
                {
                    // Same first-manipulated-wins rule as for the selected unit, applied to the
                    // selected data type, again changing the first entry's object in place.
                    var globalSelectedDataTypeDefinitionAttribute =
                        (GlobalSelectedDataTypeDefinitionAttribute)grouping.First().Attributes;
                    foreach ((Guid _, IPropertyDefinitionAttribute Attributes) in grouping)
                    {
                        var globalSelectedDataTypeDefinitionAttr =
                            (GlobalSelectedDataTypeDefinitionAttribute)Attributes;
                        if (globalSelectedDataTypeDefinitionAttr.WasManipulated)
                        {
                            globalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition =
                                globalSelectedDataTypeDefinitionAttr.SelectedDataTypeDefinition;
                            break;
                        }
                    }

                    mergedPropertyDefinitionAttributes.Add(globalSelectedDataTypeDefinitionAttribute);
                }
                else if (grouping.Key == typeof(GlobalSelectedReInitGroupDefinitionAttribute))
                {
                    // Same first-manipulated-wins rule, applied to the selected re-init group and
                    // changing the first entry's object in place.
                    var globalSelectedReInitGroupDefinitionAttribute =
                        (GlobalSelectedReInitGroupDefinitionAttribute)grouping.First().Attributes;
                    foreach ((Guid _, IPropertyDefinitionAttribute Attributes) in grouping)
                    {
                        var globalSelectedReInitGroupDefinitionAttr =
                            (GlobalSelectedReInitGroupDefinitionAttribute)Attributes;
                        if (globalSelectedReInitGroupDefinitionAttr.WasManipulated)
                        {
                            globalSelectedReInitGroupDefinitionAttribute.SelectedReInitGroupDefinition =
                                globalSelectedReInitGroupDefinitionAttr.SelectedReInitGroupDefinition;
                            break;
                        }
                    }

                    mergedPropertyDefinitionAttributes.Add(globalSelectedReInitGroupDefinitionAttribute);
                }
                else
                {
                    // Any other type goes to the subclass hook. When the hook returns null, the
                    // first entry's attribute is passed through unchanged.
                    IPropertyDefinitionAttribute? mergedPropertyDefinitionAttribute =
                        MergeAdditionalPropertyDefinitionAttribute(grouping.Key!, grouping.AsEnumerable(),
                            mergedObjectProvider);
                    if (mergedPropertyDefinitionAttribute != null)
                    {
                        mergedPropertyDefinitionAttributes.Add(mergedPropertyDefinitionAttribute);
                    }
                    else
                    {
                        mergedPropertyDefinitionAttributes.Add(grouping.First().Attributes);
                    }
                }
            }

            return mergedPropertyDefinitionAttributes;
        }


        /// <summary>
        /// Returning null means the type has no special merge, and the caller then keeps the first
        /// entry's attribute.
        /// </summary>
        protected virtual IPropertyDefinitionAttribute? MergeAdditionalPropertyDefinitionAttribute(Type type,
            IEnumerable<(Guid productDefinitionId, IPropertyDefinitionAttribute propertyDefinitionAttribute)>
                propertyDefinitionAttributes, MergedObjectProvider mergedObjectProvider)
        {
            return null;
        }


        /// <summary>
        /// Takes the default text from the first input. For each distinct translation key (the
        /// first tuple element), it keeps the first translation seen in input order. For example,
        /// inputs ("Speed", [(k1,"x")]) and ("Velocity", [(k1,"y"), (k2,"z")]) give "Speed" with
        /// (k1,"x") and (k2,"z"). An empty input makes First() throw InvalidOperationException.
        /// </summary>
        protected static LocalizedString MergeLocalizedString(IEnumerable<LocalizedString> texts)
        {
            // Materialized because the sequence is enumerated twice below, once for the default
            // value and once for the translations.
            texts = texts.ToList();
            string defaultValue = texts.First().DefaultValue;

            var translations = texts
                .SelectMany(x => x.GetTranslations())
                .ToLookup(x => x.Item1, x => x.Item2)
                .Select(x => (x.Key, x.First())).ToArray();

            return new LocalizedString(defaultValue, translations);
        }

        /// <summary>
        /// Builds one merged parameter for each entry of highestPriorityDefinitions, in that order.
        /// All versions matching a parameter are fetched from the lookup by key equality. A
        /// parameter missing from the lookup yields an empty group, and MergeLocalizedString then
        /// throws. The address comes only from the highest-priority parameter, name and description
        /// are merged across versions, and the data type must resolve through the provider.
        /// </summary>
        protected IEnumerable<IMethodParameterDefinition> MergeMethodParameterDefinitions(
            IEnumerable<IMethodParameterDefinition> highestPriorityDefinitions,
            ILookup<IMethodParameterDefinition, (Guid, IMethodParameterDefinition)> methodParameterDefinitions,
            MergedObjectProvider mergedObjectProvider)
        {
            var mergedMethodParameterDefinitionList = new List<IMethodParameterDefinition>();
            foreach (var methodParameterDefinition in highestPriorityDefinitions)
            {
                var toBeMergedDefinition = methodParameterDefinitions[methodParameterDefinition].ToList();
                var mergedName = MergeLocalizedString(toBeMergedDefinition.Select(x => (x.Item2).Name));
                var mergedDescription =
                    MergeLocalizedString(toBeMergedDefinition.Select(x => (x.Item2).Description));

                // Each attribute is paired with the id of the product definition it came from, so
                // the attribute merge can drop entries with an empty id. A version without an
                // attribute list contributes nothing.
                IEnumerable<(Guid productDefinitionId, IPropertyDefinitionAttribute propertyDefinitionAttribute)>
                    mergeablePropertyDefinitionAttributes = toBeMergedDefinition.SelectMany(x =>
                        x.Item2?.AdditionalPropertyDefinitionAttributes?.Select(y => (x.Item1, y)) ?? Enumerable.Empty<(Guid ProductDefinitionId,IPropertyDefinitionAttribute)>());
                var mergedPropertyDefinitionAttributes =
                    GetMergedAdditionalPropertyDefinitionAttributes(mergeablePropertyDefinitionAttributes,
                        mergedObjectProvider);

                // The data type is taken from the highest-priority parameter and mapped to its
                // merged counterpart.
                IDataTypeDefinition? mergedDataTypeDefinition =
                    mergedObjectProvider.GetMergedObject(methodParameterDefinition.DataTypeDefinition);
                if (mergedDataTypeDefinition == null)
                {
                    throw new ProductDefinitionMergeException("mergedDataTypeDefinition is null");
                }

                mergedMethodParameterDefinitionList.Add(
                    new
                        global::Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.MethodParameterDefinition(
                            mergedDataTypeDefinition,
                            methodParameterDefinition.Address,
                            mergedName,
                            mergedDescription,
                            mergedPropertyDefinitionAttributes)
                );
            }

            return mergedMethodParameterDefinitionList;
        }

        /// <summary>
        /// Equality is delegated to the leading definition, so a merged definition equals whatever
        /// its highest-priority version equals. GetHashCode below uses the same object so that
        /// hashing stays consistent with equality.
        /// </summary>
        public virtual bool Equals(IPropertyDefinition other)
        {
            return LeadingDefinition.Equals(other);
        }

        public override bool Equals(object obj)
        {
            return LeadingDefinition.Equals(obj);
        }

        public override int GetHashCode()
        {
            return LeadingDefinition.GetHashCode();
        }
    }
}
