using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    /// <summary>
    /// Builds copies of addresses that differ only in the indexer.
    /// </summary>
    public static class AddressHelpers
    {
        /// <summary>
        /// Get a new parameter address based on a new Indexer
        /// </summary>
        public static ParameterAddress GetAddressWithNewIndexer(this ParameterAddress parameterAddress, ushort indexer)
        {
            // Keeps type, axis, id and list indexer; only the indexer changes.
            return new ParameterAddress(parameterAddress.TypeString, parameterAddress.AxisId, parameterAddress.Id, indexer, parameterAddress.ListIndexer);
        }

        /// <summary>
        /// Get a new method address based on a new Indexer
        /// </summary>
        public static MethodAddress GetAddressWithNewIndexer(this MethodAddress methodAddress, ushort indexer)
        {
            // A method address carries only axis, id and indexer.
            return new MethodAddress(methodAddress.AxisId, methodAddress.Id, indexer);
        }
    }
}
