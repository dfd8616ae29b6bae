namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces
{
    using System.Collections.Generic;
    using System.Linq;
    using Commissioning.Common.Interfaces;
    using Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.ToolGroups;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using ProductDefinition.EngpXmlHandling.Interfaces;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

    /// <summary>
    /// Defines a set of methods and properties that a data model
    /// must implement to provide the functionality to act as galaxy project model.
    /// </summary>
    public interface IEngpXmlBaseDataModel : IDataModel, INeedMessenger, IHaveDataModelId,  INeedInitialization
    {
        /// <summary>
        /// Gets the safety parameter hash. 
        /// </summary>
        byte[] SafetyParameterHash { get; }

        /// <summary>
        /// Returns a <see cref="IRecordSetDefinition"/> for the provided <see cref="EnumEntry"/>.
        /// </summary>
        /// <param name="recordTypeEnumEntry"> The record type enum entry. </param>
        /// <returns>
        /// Returns a <see cref="IRecordSetDefinition"/> .
        /// </returns>
        IRecordSetDefinition GetRecordSetDefinitionByEnumEntry(EnumEntry recordTypeEnumEntry);
        
        /// <summary>
        /// Gets the list of record type grouping information.
        /// </summary>
        /// <returns> A collection of <see cref="IRecordSetGroupContainer"/></returns>
        IEnumerable<IRecordSetGroupContainer> GetRecordTypeGroupingInformation();

        /// <summary>
        /// Returns a <see cref="IRecordSetTransitionDefinition"/> for the provided <see cref="EnumEntry"/>.
        /// </summary>
        /// <param name="transitionTypeEnumEntry"> The transition type enum entry. </param>
        /// <returns>
        /// Returns a <see cref="IRecordSetTransitionDefinition"/> .
        /// </returns>
        IRecordSetTransitionDefinition GetRecordTransitionDefinitionByEnumEntry(EnumEntry transitionTypeEnumEntry);

        /// <summary>
        /// Gets the legal record transition enum possibilities.
        /// </summary>
        /// <returns>All record transition possibilities.</returns>
        IEnumerable<EnumEntry> GetLegalRecordTransitionEnumPossibilities();

        /// <summary>
        /// Gets the legal record set enum possibilities.
        /// </summary>
        /// <returns>All record set possibilities.</returns>
        IEnumerable<EnumEntry> GetLegalRecordSetEnumPossibilities();

        /// <summary>
        /// Gets the record sets description for the current association definition of this datamodel.
        /// </summary>
        /// <param name="productDescriptionKey"> An optional product description key to use when looking up the data. 
        /// Is used for example for SafetyTableData. </param>
        /// <returns>
        /// Returns the record sets definition.
        /// </returns>
        IRecordSetsDefinition GetRecordSetsDescription(string productDescriptionKey = null);

        /// <summary>
        /// Gets the record transitions description for the current association definition of this datamodel.
        /// </summary>
        /// <param name="productDescriptionKey"> An optional product description key to use when looking up the data. 
        /// Is used for example for SafetyTableData. </param>
        /// <returns>
        /// Returns the record transitions definition.
        /// </returns>
        IRecordSetTransitionsDefinition GetRecordTransitionsDescription(string productDescriptionKey = null);

        /// <summary>
        /// Gets the trace common signals definition for the current association definition of this datamodel.
        /// </summary>
        /// <returns>Returns the trace common signals definition.</returns>
        ITraceCommonSignalsDefinition GetTraceCommonSignalsDefinition();

        /// <summary>
        /// Gets the compatibility flags description for the current association definition of this datamodel.
        /// </summary>
        /// <returns>Returns the compatibility flags definition.</returns>
        ICompatibilityFlagsDefinition GetCompatibilityFlagsDescription();

        /// <summary>
        /// Returns a <see cref="IEngpXmlRoleDefinition"/> for the provided <see cref="EnumEntry"/>.
        /// </summary>
        /// <param name="roleEnumEntry"> The role enum entry. </param>
        /// <returns>
        /// Returns a <see cref="IEngpXmlRoleDefinition"/> .
        /// </returns>
        IEngpXmlRoleDefinition GetRoleDefinitionByEnumEntry(EnumEntry roleEnumEntry);
        
        /// <summary>
        /// Gets the tool group definitions.
        /// </summary>
        /// <returns> A collection of <see cref="IToolGroupDefinition"/>s . </returns>
        IEnumerable<IToolGroupDefinition> GetToolGroupDefinitions();

        /// <summary>
        /// Gets the tool group definition by identifier.
        /// </summary>
        /// <param name="toolGroupId"> The tool group identifier. </param>
        /// <returns> A <see cref="IToolGroupDefinition"/>. </returns>
        IToolGroupDefinition GetToolGroupDefinitionById(uint toolGroupId);

        /// <summary>
        /// Gets the tool groups.
        /// </summary>
        /// <returns> A collection of <see cref="IToolGroup"/>s. </returns>
        IReadOnlyList<IToolGroup> GetToolGroups();

        /// <summary>
        /// Creates a tool group which is not based on any tool group definition. To achieve this a tool group is instantiated with a dummy id.
        /// This is used for the Tool group "PLC Alias" which is not part of the json definition.
        /// </summary>
        /// <param name="identifier">Unique identifier for this tool group.</param>
        /// <param name="name">Name of the tool group.</param>
        /// <returns>The newly created tool group.</returns>
        IToolGroup CreateDefinitionFreeToolGroup(string identifier, Common.Interfaces.Types.LocalizedString name);

        /// <summary>
        /// Removes a definition free tool group.
        /// </summary>
        /// <param name="identifier">Unique identifier of the tool group to be removed.</param>
        /// <returns>True if tool group was removed successfully.</returns>
        bool RemoveDefinitionFreeToolGroup(string identifier);

        /// <summary>
        /// Gets the tool groups.
        /// </summary>
        /// <param name="toolGroupDefinition">The definition of the tool group to get.</param>
        /// <returns>A <see cref="IToolGroup"/>.</returns>
        IToolGroup GetToolGroup(IToolGroupDefinition toolGroupDefinition);

        /// <summary>
        /// Gets the parameters by tool group.
        /// </summary>
        /// <param name="filteredByRole">
        /// A boolean value which indicates whether the parameters should already
        /// be filtered by role (<c>true</c>) or not (<c>false</c>).
        /// </param>
        /// <returns>A lookup of parameters mapped to their tool group.</returns>
        ILookup<IToolGroupDefinition, Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter> GetParametersByToolGroupLookup(bool filteredByRole);       
    }
}
