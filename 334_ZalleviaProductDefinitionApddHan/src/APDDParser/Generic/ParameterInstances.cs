/*
 * Describes a parameter's instances by the index of the first one, the number of instances and a
 * type code.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ParameterInstances
    {
        #region Constructors and Destructors

        /// <summary>
        /// All three arguments are adjacent ushorts, so swapping any two still compiles. Whether
        /// FirstIndex plus NumberOfInstances stays within range is not checked.
        /// </summary>
        public ParameterInstances(ushort firstIndex, ushort numberOfInstances, ushort type)
        {
            FirstIndex = firstIndex;
            NumberOfInstances = numberOfInstances;
            Type = type;
        }

        #endregion

        #region Public Properties

        public ushort FirstIndex { get; }
        public ushort NumberOfInstances { get; }
        public ushort Type { get; }

        #endregion
    }
}
