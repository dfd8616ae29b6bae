/*
 * Adds the EngpXml product-definition layer to the DataModel base. It reads named association
 * definitions (record sets, record transitions, trace signals, compatibility flags) either from
 * the merged ProductDefinition or from one keyed entry of ProductDescriptionMapping. Enum entries
 * offered as legal are intersected across every mapped product description. Tool groups and
 * parameter-by-tool-group lookups are built lazily under DeviceDataLock and cached;
 * RemoveOldCacheLists, ResetDataModel and role changes clear different caches. Online, project and
 * saved values are copied to every parameter that shares the changed parameter's address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.EngpXml.Data;
using Zallevia.Commissioning.DataModel.EngpXml.Extensions;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.ToolGroups;
using Zallevia.Commissioning.DataModel.EngpXml.Parameters;
using Zallevia.Commissioning.DataModel.EngpXml.ToolGroups;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.Factory;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

using TimeMeasureInformation = Zallevia.Commissioning.Common.TimeMeasurement.TimeMeasureInformation;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    /// <summary>
    /// Abstract base; derived models swap the job and comparator enums, their ignore lists and the
    /// order-code address through the virtual members below.
    /// </summary>
    public abstract class EngpXmlBaseDataModel : DataModel, IEngpXmlBaseDataModel
    {
        /// <summary>
        /// Built on first use by GetToolGroupsLookup and cleared only by RemoveOldCacheLists.
        /// </summary>
        private ILookup<IToolGroupDefinition, IToolGroup> _toolGroups = null;
        /// <summary>
        /// Unfiltered parameter lookup, cleared only by ResetDataModel.
        /// </summary>
        private ILookup<IToolGroupDefinition, IParameter> _parametersByToolGroup = null;
        /// <summary>
        /// Role-filtered parameter lookup; also cleared on every active-role change so it is
        /// rebuilt against the new role.
        /// </summary>
        private ILookup<IToolGroupDefinition, IParameter> _parametersByToolGroupFilteredByRole = null;

        /// <summary>
        /// Tool groups without a definition live outside the cached lookup, so clearing _toolGroups
        /// does not drop them.
        /// </summary>
        private readonly List<DefinitionFreeToolGroup> _definitionFreeToolGroups = new List<DefinitionFreeToolGroup>();
        /// <summary>
        /// True from the start of a build until the role has been applied; _toolGroups is assigned
        /// before that step, so this flag makes other callers wait on the lock instead of getting
        /// half-initialised groups.
        /// </summary>
        private bool _creatingToolGroupList = false;

        protected EngpXmlBaseDataModel(IEnumerable<(string Identifier, uint VersionSection)> productDefinitionInitInfo, IDataModel baseDataModel = null) : base(productDefinitionInitInfo, baseDataModel)
        {
        }

        protected EngpXmlBaseDataModel(PredefinedDataModelType dataModelType, IDataModel baseDataModel = null) : base(dataModelType, baseDataModel)
        {
        }

        /// <summary>
        /// Only the order-code parameter is listed for the initial copy.
        /// </summary>
        public override IEnumerable<IParameterAddress> InitialCopyParameterAddresses => new[] { NocCodeParameterAddress };

        /// <summary>
        /// Record-set entries must belong to this enum to be accepted by
        /// GetRecordSetDefinitionByEnumEntry.
        /// </summary>
        protected virtual IEnumDataTypeDefinition MMJobType => EngpXmlBaseDataModelEnumerations.MMJobType.Definition;
        /// <summary>
        /// Entries listed here are excluded from lookups and legal possibilities; empty by default.
        /// </summary>
        protected virtual IEnumerable<EnumEntry> MMJobTypeEntryIgnoreItems => Array.Empty<EnumEntry>();
        protected virtual IEnumDataTypeDefinition MMComparatorType => EngpXmlBaseDataModelEnumerations.MMComparatorType.Definition;
        protected virtual IEnumerable<EnumEntry> MMComparatorTypeEntryIgnoreItems => Array.Empty<EnumEntry>();

        /// <summary>
        /// The parameter at this address receives InitialOrderCode when it is created.
        /// </summary>
        protected virtual IParameterAddress NocCodeParameterAddress => EngpXmlBaseDataModelParameterAddresses.P0_71_0_0;

        public byte[] SafetyParameterHash
        {
            get
            {
                if (ProductDescriptionInitInfo == null)
                {
                    return null;
                }

                // Sorts the init entries by ascending Value, resolves each key to its product
                // definition and keeps the last hash found. Example: A=1 with hash, B=2 without,
                // C=3 with hash gives C's hash; with no hash on C it gives A's. A key missing from
                // the mapping yields a default tuple, so its null definition is skipped.
                return ProductDescriptionInitInfo
                        .OrderBy(x => x.Value)
                        .Select(x => ProductDescriptionMapping.GetValueOrDefault(x.Key).productDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoSafetyParameterHash>().FirstOrDefault())
                        .Where(x => x != null)
                        .LastOrDefault()
                        ?.SafetyParameterHash;
            }
        }

        /// <summary>
        /// Returns null and logs an error unless the entry's parent is MMJobType and the entry is
        /// not in the ignore list.
        /// </summary>
        public IRecordSetDefinition GetRecordSetDefinitionByEnumEntry(EnumEntry recordTypeEnumEntry)
        {
            if (!((recordTypeEnumEntry?.Parent != null && recordTypeEnumEntry.Parent.Equals(MMJobType)) && (MMJobTypeEntryIgnoreItems?.Contains(recordTypeEnumEntry) != true)))
            {
                var logMessage = $"GetMethodDefinitionFromRecordTypeEnumEntry: recordTypeEnumEntry?.Parent == null || recordTypeEnumEntry.Parent.Id != {MMJobType.Id} ({MMJobType.Id} = {nameof(MMJobType)})";
                Messenger?.Logger?.Error(logMessage);
                return null;
            }

            // Searches the merged description only; the other descriptions count solely through
            // the legal-possibilities filter below.
            var methodsDescription = GetRecordSetsDescription();
            // A null legal list makes "!= false" true, so every matching record set is accepted.
            // The legal list is recomputed for each candidate.
            var recordSetDefinition = methodsDescription?.RecordSets?.FirstOrDefault(
                x => Equals(x.EnumEntry, recordTypeEnumEntry) && (GetLegalRecordSetEnumPossibilities()?.Contains(x.EnumEntry) != false));

            // Before the definition is returned, each association parameter's selected unit is
            // aligned with the current unit of its physical quantity without asking for a
            // recalculation.
            if (recordSetDefinition?.AssociationParameterDefinitions != null)
            {
                foreach (var parameterDefinition in recordSetDefinition.AssociationParameterDefinitions)
                {
                    // SingleOrDefault throws if a parameter carries more than one attribute of
                    // either type.
                    var selectedUnitAttribute = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>().SingleOrDefault();
                    var attribute = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault();

                    if (attribute?.PhysicalQuantityDefinition != null)
                    {
                        selectedUnitAttribute?.SetSelectedUnitDefinitionWithOutRecalculationRequest(
                            GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(attribute.PhysicalQuantityDefinition));
                    }
                }
            }

            return recordSetDefinition;
        }

        /// <summary>
        /// Returns an empty list and logs an error when MMJobType is not among the data type
        /// definitions.
        /// </summary>
        public IEnumerable<IRecordSetGroupContainer> GetRecordTypeGroupingInformation()
        {
            var recordTypeEnumDefinition = GetDataTypeDefinitions()?.FirstOrDefault(
                x => Equals(x, MMJobType)) as IEnumDataTypeDefinition;

            if (recordTypeEnumDefinition == null)
            {
                var logError = $"GetRecordTypeGroupingInformation: recordTypeEnumDefinition == null";
                Messenger?.Logger?.Error(logError);
                return new List<IRecordSetGroupContainer>();
            }

            var groupingContainers = new List<IRecordSetGroupContainer>();

            // The "as" cast makes a missing or differently typed grouping association come back as
            // null, which adds nothing here.
            var laodc = GetAssociationDefinitions()?.FirstOrDefault(x => x.Name == "RecordSetTypeToGroupDescription") as IRecordSetGroupsDefinition;
            groupingContainers.AddRange(laodc?.RecordSetGroups?.Select(x => new RecordSetGroupContainer(this, x)) ?? new List<RecordSetGroupContainer>());

            // Without configured groups, one fallback group with id 0 holds every legal record-set
            // entry.
            if (groupingContainers.Count == 0)
            {
                groupingContainers.Add(new RecordSetGroupContainer(this, new RecordSetGroup(0, recordTypeEnumDefinition, "Not categorized", GetLegalRecordSetEnumPossibilities())));
            }

            return groupingContainers;
        }

        /// <summary>
        /// Starts from the merged description's record-set entries minus ignored ones, then
        /// intersects with each mapped description. Example: merged {A,B,C}, keys giving {A,B} and
        /// {B,C} results in {B}. Returns null when the merged description has no record sets.
        /// </summary>
        public IEnumerable<EnumEntry> GetLegalRecordSetEnumPossibilities()
        {
            var probablePossibilities = GetRecordSetsDescription()?.RecordSets?.Select(x => x.EnumEntry)?.Where(x => MMJobTypeEntryIgnoreItems?.Contains(x) != true);

            if (probablePossibilities == null)
            {
                return null;
            }

            // The query is lazy, so each enumeration by a caller runs every lookup again.
            foreach (var item in ProductDescriptionMapping)
            {
                // A key without its own association definitions falls back to the merged
                // definition, so that intersection leaves the set unchanged.
                var otherProbablePossibilities = GetRecordSetsDescription(item.Key)?.RecordSets?.Select(x => x.EnumEntry)?.Where(x => MMJobTypeEntryIgnoreItems?.Contains(x) != true);
                if (otherProbablePossibilities != null)
                {
                    probablePossibilities = probablePossibilities.Intersect(otherProbablePossibilities);
                }
            }

            return probablePossibilities;
        }

        /// <summary>
        /// Same checks and unit alignment as the record-set lookup, but against MMComparatorType
        /// and without logging on a rejected entry.
        /// </summary>
        public IRecordSetTransitionDefinition GetRecordTransitionDefinitionByEnumEntry(EnumEntry transitionTypeEnumEntry)
        {
            if (!((transitionTypeEnumEntry?.Parent != null && transitionTypeEnumEntry.Parent.Equals(MMComparatorType)) && (MMComparatorTypeEntryIgnoreItems?.Contains(transitionTypeEnumEntry) != true)))
            {
                return null;
            }

            var transitionsDescription = GetRecordTransitionsDescription();
            var recordTransitionDefinition = transitionsDescription?.RecordSetTransitions?.FirstOrDefault(
                x => Equals(x.EnumEntry, transitionTypeEnumEntry) && (GetLegalRecordTransitionEnumPossibilities()?.Contains(x.EnumEntry) != false));

            if (recordTransitionDefinition?.AssociationParameterDefinitions != null)
            {
                foreach (var parameterDefinition in recordTransitionDefinition.AssociationParameterDefinitions)
                {
                    var selectedUnitAttribute = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>().SingleOrDefault();
                    var attribute = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault();

                    if (attribute?.PhysicalQuantityDefinition != null)
                    {
                        selectedUnitAttribute?.SetSelectedUnitDefinitionWithOutRecalculationRequest(
                            GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(attribute.PhysicalQuantityDefinition));
                    }
                }
            }

            return recordTransitionDefinition;
        }

        /// <summary>
        /// Unlike the record-set version, this materialises the lists and removes duplicates up
        /// front, so the result is a fixed list without repeats even when no mapping entries exist.
        /// </summary>
        public IEnumerable<EnumEntry> GetLegalRecordTransitionEnumPossibilities()
        {
            var probablePossibilities = GetRecordTransitionsDescription()?.RecordSetTransitions?.Select(x => x.EnumEntry).Where(x => MMComparatorTypeEntryIgnoreItems?.Contains(x) != true).ToList();

            if (probablePossibilities == null)
            {
                return null;
            }

            probablePossibilities = probablePossibilities.Distinct().ToList();

            foreach (var item in ProductDescriptionMapping)
            {
                var otherProbablePossibilities = GetRecordTransitionsDescription(item.Key)?.RecordSetTransitions?.Select(x => x.EnumEntry).Where(x => MMComparatorTypeEntryIgnoreItems?.Contains(x) != true);
                if (otherProbablePossibilities != null)
                {
                    probablePossibilities = probablePossibilities.Intersect(otherProbablePossibilities).ToList();
                }
            }

            return probablePossibilities.ToList();
        }

        /// <summary>
        /// A key selects that product description; null, or a key whose definition has no
        /// associations, uses the merged ProductDefinition.
        /// </summary>
        public IRecordSetsDefinition GetRecordSetsDescription(string productDescriptionKey = null)
            => GetAssociationDefinitions(productDescriptionKey)?.FirstOrDefault(x => x.Name == "RecordSetTypeToMethodDescription") as IRecordSetsDefinition;

        public IRecordSetTransitionsDefinition GetRecordTransitionsDescription(string productDescriptionKey = null)
            => GetAssociationDefinitions(productDescriptionKey)?.FirstOrDefault(x => x.Name == "RecordSetTransitionDescription") as IRecordSetTransitionsDefinition;

        public ITraceCommonSignalsDefinition GetTraceCommonSignalsDefinition()
            => GetAssociationDefinitions()?.FirstOrDefault(x => x.Name == "TraceSignalCommonListDescription") as ITraceCommonSignalsDefinition;

        public ICompatibilityFlagsDefinition GetCompatibilityFlagsDescription()
            => GetAssociationDefinitions()?.FirstOrDefault(x => x.Name == "CompatibilityFlagsDescription") as ICompatibilityFlagsDefinition;

        /// <summary>
        /// SingleOrDefault throws if the product definition holds more than one
        /// association-definitions property.
        /// </summary>
        private IReadOnlyList<IAssociationDefinition> GetAssociationDefinitionsOfProductDefinition(IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            return productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyAssociationDefinitions>().SingleOrDefault()?.GetAssociationDefinitions();
        }

        /// <summary>
        /// Falls back to the merged definition whenever the keyed one yields no association list.
        /// </summary>
        private IEnumerable<IAssociationDefinition> GetAssociationDefinitions(string productDescriptionKey = null)
        {
            IEnumerable<IAssociationDefinition> associationDefinitions = null;

            if (productDescriptionKey != null)
            {
                associationDefinitions = GetAssociationDefinitionsOfProductDefinition(ProductDescriptionMapping[productDescriptionKey].productDefinition);
            }

            if (associationDefinitions == null)
            {
                associationDefinitions = GetAssociationDefinitionsOfProductDefinition(ProductDefinition);
            }

            return associationDefinitions;
        }

        public IToolGroupDefinition GetToolGroupDefinitionById(uint toolGroupId)
            => GetToolGroupDefinitions(ProductDefinition)?.FirstOrDefault(x => x?.Id == toolGroupId);

        public IEnumerable<IToolGroupDefinition> GetToolGroupDefinitions()
            => GetToolGroupDefinitions(ProductDefinition);

        /// <summary>
        /// Takes the first tool-group-definitions property; returns null if there is none.
        /// </summary>
        private static IEnumerable<IToolGroupDefinition> GetToolGroupDefinitions(IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            return productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyToolGroupDefinitions>().FirstOrDefault()?.GetToolGroupDefinitions();
        }

        /// <summary>
        /// Double-checked lazy build under DeviceDataLock. If no tool-group definitions exist, null
        /// is returned and the cache stays empty, so the next call tries again.
        /// </summary>
        private ILookup<IToolGroupDefinition, IToolGroup> GetToolGroupsLookup()
        {
            if (_toolGroups == null || _creatingToolGroupList)
            {
                lock (DeviceDataLock)
                {
                    if (_toolGroups == null)
                    {
                        var startTicks = DateTime.UtcNow.Ticks;
                        _creatingToolGroupList = true;

                        var toolDefinitions = GetToolGroupDefinitions(ProductDefinition);
                        if (toolDefinitions == null)
                        {
                            return null;
                        }

                        var toolGroupList = new List<ToolGroup>();
                        // Each definition produces one ToolGroup, after the
                        // InitializeToolGroupOnCreate hook has run.
                        foreach (var toolDefinition in toolDefinitions)
                        {
                            var toolGroup = CreateNewToolGroup(toolDefinition);
                            if (toolGroup != null)
                            {
                                toolGroupList.Add(toolGroup);
                            }
                        }

                        // Keyed by definition; a key has several groups only if a definition
                        // appears more than once.
                        _toolGroups = toolGroupList.ToLookup(x => x.ToolGroupDefinition, x => (IToolGroup)x);

                        var toolGroups = _toolGroups?.SelectMany(x => x)?.ToList();

                        // New groups get the current RoleDefinition before the flag is cleared and
                        // waiting callers can read them.
                        UpdateActiveUserRole(toolGroups, RoleDefinition);

                        _creatingToolGroupList = false;

                        var endTicks = DateTime.UtcNow.Ticks;

                        // Build time is reported through the Messenger at Debug level under the
                        // label "CreateParameterList".
                        var measureInformation = new TimeMeasureInformation(startTicks, endTicks, "CreateParameterList");

                        Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(measureInformation, LoggingLevel.Debug, measureInformation.DisplayText));
                    }
                }
            }

            return _toolGroups;
        }

        /// <summary>
        /// Keeps separate caches for filtered and unfiltered parameters, each built once under
        /// DeviceDataLock and grouped by each parameter's tool-group definition.
        /// </summary>
        public ILookup<IToolGroupDefinition, IParameter> GetParametersByToolGroupLookup(bool filteredByRole)
        {
            if (filteredByRole)
            {
                if (_parametersByToolGroupFilteredByRole == null)
                {
                    lock (DeviceDataLock)
                    {
                        if (_parametersByToolGroupFilteredByRole == null)
                        {
                            _parametersByToolGroupFilteredByRole = GetParameters(true)?.ToLookup(x => x.GetToolGroupDefinition());
                        }
                    }
                }

                return _parametersByToolGroupFilteredByRole;
            }
            else
            {
                if (_parametersByToolGroup == null)
                {
                    lock (DeviceDataLock)
                    {
                        if (_parametersByToolGroup == null)
                        {
                            _parametersByToolGroup = GetParameters(false)?.ToLookup(x => x.GetToolGroupDefinition());
                        }
                    }
                }

                return _parametersByToolGroup;
            }
        }

        private ToolGroup CreateNewToolGroup(IToolGroupDefinition toolGroupDefinition)
        {
            var toolGroup = new ToolGroup(this, toolGroupDefinition);

            InitializeToolGroupOnCreate(toolGroupDefinition, toolGroup);

            return toolGroup;
        }

        /// <summary>
        /// Hook for derived models to configure a tool group right after it is constructed; it does
        /// nothing by default.
        /// </summary>
        protected virtual void InitializeToolGroupOnCreate(IToolGroupDefinition toolGroupDefinition, IToolGroup toolGroup)
        {
        }

        /// <summary>
        /// Returns a new list each call: definition-free groups first, then the ones built from
        /// definitions.
        /// </summary>
        public IReadOnlyList<IToolGroup> GetToolGroups()
        {
            var returnValue = new List<IToolGroup>();

            if (_definitionFreeToolGroups.Any())
            {
                returnValue.AddRange(_definitionFreeToolGroups);
            }

            var toolGroupList = GetToolGroupsLookup()?.SelectMany(x => x)?.ToList();

            if (toolGroupList?.Any() == true)
            {
                returnValue.AddRange(toolGroupList);
            }

            return returnValue;
        }

        /// <summary>
        /// An ILookup indexer gives an empty sequence for an unknown key, so an unknown definition
        /// yields null.
        /// </summary>
        public IToolGroup GetToolGroup(IToolGroupDefinition toolGroupDefinition)
            => GetToolGroupsLookup()?[toolGroupDefinition].FirstOrDefault();

        /// <summary>
        /// Returns the existing group for a known identifier and ignores the new name; otherwise
        /// creates and stores one.
        /// </summary>
        public IToolGroup CreateDefinitionFreeToolGroup(string identifier, LocalizedString name)
        {
            var definitionFreeToolGroup = _definitionFreeToolGroups.FirstOrDefault(x => x.Identifier == identifier);

            if (definitionFreeToolGroup != null)
            {
                return definitionFreeToolGroup;
            }

            definitionFreeToolGroup = new DefinitionFreeToolGroup(this, identifier, name);
            _definitionFreeToolGroups.Add(definitionFreeToolGroup);

            return definitionFreeToolGroup;
        }

        /// <summary>
        /// True if at least one group with that identifier was removed.
        /// </summary>
        public bool RemoveDefinitionFreeToolGroup(string identifier)
        {
            return _definitionFreeToolGroups.RemoveAll(x => x.Identifier == identifier) > 0;
        }

        /// <summary>
        /// Matches the enum entry's Index against the role definition Id.
        /// </summary>
        public IEngpXmlRoleDefinition GetRoleDefinitionByEnumEntry(EnumEntry roleEnumEntry)
            => GetRoleDefinitions()?.OfType<IEngpXmlRoleDefinition>().FirstOrDefault(x => roleEnumEntry.Index == x.Id);

        /// <summary>
        /// Order matters: the base role update runs first, then the filtered cache is dropped so
        /// the next filtered lookup uses the new role, then every tool group is told. If the
        /// tool-group lookup is built here, the build applies the role itself before this call
        /// applies it again.
        /// </summary>
        protected override void UpdateActiveUserRole(IRoleDefinition activeRole)
        {
            base.UpdateActiveUserRole(activeRole);
            _parametersByToolGroupFilteredByRole = null;

            var toolGroups = GetToolGroupsLookup()?.SelectMany(x => x);
            UpdateActiveUserRole(toolGroups, activeRole);
        }

        private void UpdateActiveUserRole(IEnumerable<IToolGroup> toolGroups, IRoleDefinition activeRoleDefinition)
        {
            if (toolGroups == null)
            {
                return;
            }

            foreach (var toolGroup in toolGroups)
            {
                toolGroup?.UpdateActiveUserRole(activeRoleDefinition);
            }
        }

        /// <summary>
        /// A change to OnlineValue, ProjectValue or SavedValue is copied to every parameter
        /// GetParameters returns for the same address, keeping those instances in step. Other
        /// property names only reach the base handler.
        /// </summary>
        protected override void OnParameterPropertyChangedSpecific(IParameter parameter, PropertyChangedEventArgs eventArgs)
        {
            base.OnParameterPropertyChangedSpecific(parameter, eventArgs);
            if (eventArgs.PropertyName == nameof(parameter.OnlineValue))
            {
                var parameters = GetParameters(parameter.ParameterAddress, false);

                if (parameters == null)
                {
                    return;
                }

                foreach (var p in parameters)
                {
                    p.OnlineValue = parameter.OnlineValue;
                }
            }
            else if (eventArgs.PropertyName == nameof(parameter.ProjectValue))
            {
                var parameters = GetParameters(parameter.ParameterAddress, false);

                if (parameters == null)
                {
                    return;
                }

                foreach (var p in parameters)
                {
                    p.ProjectValue = parameter.ProjectValue;
                }
            }
            else if (eventArgs.PropertyName == nameof(parameter.SavedValue))
            {
                var parameters = GetParameters(parameter.ParameterAddress, false);

                if (parameters == null)
                {
                    return;
                }

                foreach (var p in parameters)
                {
                    p.SavedValue = parameter.SavedValue;
                }
            }
        }

        protected override IProductDefinitionMergerFactory CreateProductDefinitionMergerFactory()
            => new EngpXmlProductDefinitionMergerFactory();

        /// <summary>
        /// The factory is given exactly one concrete factory, the EngpXml one.
        /// </summary>
        protected override IProductDefinitionFactory CreateProductDefinitionFactory(IProductDefinitionHandlingLogger productDefinitionHandlingLogger, Action<TimeMeasureInformation> reportProductDefinitionTimeMeasureInformation)
        {
            return new ProductDefinitionFactory(new IConcreteProductDefinitionFactory[]
            {
                new EngpXmlProductDefinitionFactory(productDefinitionHandlingLogger, reportProductDefinitionTimeMeasureInformation)
            });
        }

        protected override void InitializeParameterOnCreate(IParameterAddress address, IParameter parameter)
        {
            // Prefills the order-code parameter only when an initial order code was provided.
            if (Equals(address, NocCodeParameterAddress) && InitialOrderCode != null)
            {
                parameter?.SetAs(InitialOrderCode);
            }
        }

        /// <summary>
        /// Clears only the tool-group cache; the parameter lookups are reset in ResetDataModel.
        /// </summary>
        protected override void RemoveOldCacheLists()
        {
            base.RemoveOldCacheLists();
            _toolGroups = null;
        }

        /// <summary>
        /// After the base reset, both parameter lookups are dropped so they are rebuilt from the
        /// reset parameters.
        /// </summary>
        public override void ResetDataModel()
        {
            base.ResetDataModel();
            _parametersByToolGroup = null;
            _parametersByToolGroupFilteredByRole = null;
        }
    }
}
