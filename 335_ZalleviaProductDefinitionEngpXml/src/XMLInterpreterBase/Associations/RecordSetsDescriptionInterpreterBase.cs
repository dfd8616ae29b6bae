/*
 * Collects the XML key strings for the record sets description association, matched against node
 * keys by derived interpreters, with the public AssociationName used to pick associations by name.
 * The key set is the same as the transition description's plus MethodDefinitionId, so the two
 * bases differ only by that key and their association name.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations
{
    /// <summary>
    /// May interpret <see cref="AssociationDefinition"/>s of <see cref="IRecordSetsDescriptionAssociationDefinition"/>.
    /// </summary>
    public class RecordSetsDescriptionInterpreterBase
    {
       /// <summary>
       /// XML
       /// </summary>
        protected const string DataTypeName = "DataTypeName";

        /// <summary>
        /// XML 
        /// </summary>
        protected const string Value = "Value";

        /// <summary>
       /// XML
       /// </summary>
        protected const string MethodDefinitionId = "MethodDefinitionId";

        /// <summary>
        /// XML
        /// </summary>
        protected const string OptionalParameter = "OptionalParameter";
        /// <summary>
        /// XML
        /// </summary>
        protected const string  ParameterAddressSelector = "ParameterAddressSelector";
        /// <summary>
        /// XML  
        /// </summary>
        protected const string Visible = "Visible";
        /// <summary>
        /// The key values equal their member names; the XML is matched on the strings, so these
        /// must stay unchanged when members are renamed.
        /// </summary>
        protected const string Name = "Name";
        protected const string PhysicalQuantitySymbol = "PhysicalQuantitySymbol";
        protected const string Description = "Description";
        protected const string AxisId = "AxisId";
        protected const string Id = "Id";
        protected const string Indexer = "Indexer";
        protected const string ListIndexer = "ListIndexer";

        /// <summary>
        /// Default, minimum and maximum each get their own array index, instance number, data id
        /// and axis key, giving each bound a separate parameter address.
        /// </summary>
        protected const string DefaultParameterArrayIndex = "DefaultParameterArrayIndex";
        protected const string DefaultParameterInstanceNumber = "DefaultParameterInstanceNumber";
        protected const string DefaultParameterDataId = "DefaultParameterDataId";
        protected const string DefaultParameterAxis = "DefaultParameterAxis";

        protected const string MinimumParameterArrayIndex = "MinimumParameterArrayIndex";
        protected const string MinimumParameterInstanceNumber = "MinimumParameterInstanceNumber";
        protected const string MinimumParameterDataId = "MinimumParameterDataId";
        protected const string MinimumParameterAxis = "MinimumParameterAxis";
        protected const string MaximumParameterArrayIndex = "MaximumParameterArrayIndex";
        protected const string MaximumParameterInstanceNumber = "MaximumParameterInstanceNumber";
        protected const string MaximumParameterDataId = "MaximumParameterDataId";
        protected const string MaximumParameterAxis = "MaximumParameterAxis";

        /// <summary>
        /// These refuse-plugin bounds are keys of their own, apart from MinimumValue and
        /// MaximumValue.
        /// </summary>
        protected const string RefusePluginMinimumValue= "RefusePluginMinimumValue";
        protected const string RefusePluginMaximumValue = "RefusePluginMaximumValue";
        protected const string DefaultUnitSymbol = "DefaultUnitSymbol";

        protected const string DefaultValue = "DefaultValue";

        protected const string MinimumValue = "MinimumValue";
        protected const string MaximumValue = "MaximumValue";

        /// <summary>
        /// Differs from the transition description's name, so this value alone decides which of the
        /// two otherwise matching key sets an association node is read with.
        /// </summary>
        public const string AssociationName = "RecordSetTypeToMethodDescription";
    }
}
