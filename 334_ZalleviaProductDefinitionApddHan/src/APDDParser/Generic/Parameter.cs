/*
 * Describes one parameter: its id, writability, storage location, node id, data definition,
 * fieldbus settings, instance layout, profiles and a list of ConditionalParameter entries.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Parameter
    {
        #region Constructors and Destructors

        /// <summary>
        /// The nine parameters are in alphabetical order. apNodeId and storageLocation are ints at
        /// opposite ends of the list, and no argument is validated.
        /// </summary>
        public Parameter(
            int apNodeId,
            IReadOnlyList<ConditionalParameter> conditional, DataDefinition dataDefinition, FieldbusSettings fieldbusSettings,
            bool isWritable,
            uint parameterId,
            ParameterInstances parameterInstances,
            IReadOnlyList<int> profileList,
            int storageLocation)
        {
            ParameterId = parameterId;
            ParameterInstances = parameterInstances;
            IsWritable = isWritable;
            DataDefinition = dataDefinition;
            ProfileList = profileList;
            Conditional = conditional;
            ApNodeId = apNodeId;
            StorageLocation = storageLocation;
            FieldbusSettings = fieldbusSettings;
        }

        #endregion

        #region Public Properties

        public uint ParameterId { get; }
        /// <summary>
        /// ParameterInstances gives a first index and a number of instances. A ParameterReference,
        /// by contrast, names a single instance through a ParameterId plus an instance number.
        /// </summary>
        public ParameterInstances ParameterInstances { get; }
        public bool IsWritable { get; }
        /// <summary>
        /// DataDefinition keeps settable default, minimum and maximum values. If one DataDefinition
        /// instance is shared, a change made through one Parameter is seen by every holder.
        /// </summary>
        public DataDefinition DataDefinition { get; }
        public IReadOnlyList<int> ProfileList { get; }
        public IReadOnlyList<ConditionalParameter> Conditional { get; }
        public int ApNodeId { get; }
        public int StorageLocation { get; }
        public FieldbusSettings FieldbusSettings { get; }

        #endregion
    }
}
